namespace ZALVETIA.Stocks.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.1-21010")]
    public sealed class initial : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(initial));

        string IMigrationMetadata.Id
        {
            get { return "201312101651428_initial"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            CreateTable(
                "dbo.StockDetails",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CompanyID = c.String(maxLength: 4000),
                        LastTradePrice = c.Double(nullable: false),
                        PreviousClose = c.Double(nullable: false),
                        LastTradeDate = c.String(maxLength: 4000),
                        MaxYearPrice = c.Double(),
                        MinYearPrice = c.Double(),
                        MyDate = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.Stocks",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CompanyID = c.String(maxLength: 4000),
                        CompanyName = c.String(maxLength: 4000),
                        Sector = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Stocks");
            DropTable("dbo.StockDetails");
        }
    }
}
