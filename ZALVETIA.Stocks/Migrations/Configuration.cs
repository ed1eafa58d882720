/*
 * Sets the Entity Framework migration options for StocksDB, with automatic migrations on and
 * nothing seeded.
 */
namespace ZALVETIA.Stocks.Migrations
{
    using ZALVETIA.Stocks.Model; 
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<ZALVETIA.Stocks.Model.StocksDB>
    {
        public Configuration()
        {
            // Model changes can update the schema without a hand-written migration.
            AutomaticMigrationsEnabled = true;
        }

        protected override void Seed(ZALVETIA.Stocks.Model.StocksDB context)
        {
        }
    }
}
