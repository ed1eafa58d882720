using System;
using System.Linq;
using ZALVETIA.Stocks.Model;
using DevComponents.DotNetBar;

namespace TALVERA
{
    public partial class Form3 : Office2007Form
    {
        public Form3()
        {
            InitializeComponent();
        }
        private StocksDB dbclient = new StocksDB();
        private void Form3_Load(object sender, EventArgs e)
        {
            this.FillData();
        }

        /// <summary>
        /// Lists the favourites with their company name and latest price. The inner joins leave
        /// out a favourite whose company has no Stocks or StockDetails row.
        /// </summary>
        public void FillData()
        {
            var favourites = from f in this.dbclient.Favs
                             join s in this.dbclient.Stocks on f.CompanyId equals s.CompanyID
                             join d in this.dbclient.StockDetails on f.CompanyId equals d.CompanyID
                             select new { f.Id, f.CompanyId, Name = s.CompanyName, LastPrice = d.LastTradePrice };
            this.superGridControl1.PrimaryGrid.DataSource = favourites.ToList();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            new Form7 { form3 = this, MdiParent = this.MdiParent }.Show();
        }
    }
}
