/*
 * Runs a full, blocking stock-data sync when the Sync button is clicked. It works through nine
 * sectors in a fixed order. For each sector it asks a StockManager to fetch that sector's
 * companies, reads the stock list back from a new StocksDB, and requests data for each listed
 * company one at a time. The status label and the circular progress bar are updated along the way,
 * and the form is repainted by hand because all of the work runs on the UI thread.
 */
using System;
using System.Data;
using System.Linq;
using DevComponents.DotNetBar;
using ZALVETIA.Stocks;
using ZALVETIA.Stocks.Model;
using MaasOne.Finance.YahooFinance;


namespace TALVERA
{
	public partial class Form2 : Office2007Form
	{
		#region Constructor, destructor et initialisation du formulaire
		/// <summary>
		/// InitializeComponent creates the controls and wires buttonX1's Click to buttonX1_Click,
		/// so the sync cannot start before this runs.
		/// </summary>
		public Form2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer's component container only on an explicit dispose; base.Dispose
		/// still runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{	components.Dispose();	}
			base.Dispose(disposing);
		}
		#endregion
		/// <summary>
		/// Everything here runs synchronously on the UI thread, so the window takes no input until
		/// the last sector is done, and an exception from any call stops the remaining sectors.
		/// </summary>
		private void buttonX1_Click(object sender, EventArgs e)
		{
			// The twenty-one steps are two or three fixed checkpoints per sector over nine
			// sectors, ending at 21 after Conglomerates. Values go up only between sectors and
			// phases, never per company.
			circularProgress1.Maximum = 21;
            circularProgress1.Value = 0;
			StockManager s = new StockManager();
			labelX2.Text = "Update Companies for Sector Basic Material";
			// The handler blocks the message loop, so without this forced repaint the new label
			// text would not show until the whole sync returned.
			this.Update();
			s.GetCompanies(Sector.Basic_Materials);
			circularProgress1.Value = 1; 
			StocksDB cs = new StocksDB();
			// ToList reads the Stocks set in full after GetCompanies has run. No sector filter is
			// applied here, so the loop covers every stored stock.
			var stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Basic Material";
			this.Update();
			circularProgress1.Value = 2; 
			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				// Data is requested for one company per call, so the label can name each company
				// just before its request.
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			// Each sector gets a fresh StockManager, and a fresh StocksDB below, before its
			// companies are fetched and read back.
			s = new StockManager();
			labelX2.Text = "Update Companies for Sector Consumer_Goods";
			this.Update();
			circularProgress1.Value = 3; 
			s.GetCompanies(Sector.Consumer_Goods);
			cs = new StocksDB();
			stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Consumer_Goods";
			this.Update();
			circularProgress1.Value = 4; 
			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			s = new StockManager();
			circularProgress1.Value = 5; 
			labelX2.Text = "Update Companies for Sector Financial";
			this.Update();
			s.GetCompanies(Sector.Financial);
			circularProgress1.Value = 6; 
			cs = new StocksDB();
			stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Financial";
			this.Update();
			circularProgress1.Value = 7; 
			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			s = new StockManager();
			circularProgress1.Value = 8; 
			labelX2.Text = "Update Companies for Sector Technology";
			this.Update();
			s.GetCompanies(Sector.Technology);
			circularProgress1.Value = 9; 
			cs = new StocksDB();
			stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Technology";
			this.Update();
			circularProgress1.Value = 10; 
			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			circularProgress1.Value = 11; 
			s = new StockManager();
			labelX2.Text = "Update Companies for Sector Health Care";
			this.Update();
			s.GetCompanies(Sector.Healthcare);
			circularProgress1.Value = 12; 
			cs = new StocksDB();
			stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Health Care";
			this.Update();
			// From Health Care onward only two progress values are set per sector, so the price
			// loop runs with no checkpoint of its own.
			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			circularProgress1.Value = 13; 
			s = new StockManager();
			labelX2.Text = "Update Companies for Sector Services";
			this.Update();
			s.GetCompanies(Sector.Services);
			circularProgress1.Value = 14; 
			cs = new StocksDB();
			stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Services";
			this.Update();
			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			circularProgress1.Value = 15; 
			s = new StockManager();
			labelX2.Text = "Update Companies for Sector Utilities";
			this.Update();
			s.GetCompanies(Sector.Utilities);
			circularProgress1.Value = 16; 
			cs = new StocksDB();
			stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Utilities";
			this.Update();
			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			circularProgress1.Value = 17; 
			s = new StockManager();
			labelX2.Text = "Update Companies for Sector Industrial_Goods";
			this.Update();
			s.GetCompanies(Sector.Industrial_Goods);
			circularProgress1.Value = 18; 
			cs = new StocksDB();
			stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Industrial_Goods";
			this.Update();

			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			circularProgress1.Value = 19; 
			s = new StockManager();
			labelX2.Text = "Update Companies for Sector Conglomerates";
			this.Update();
			s.GetCompanies(Sector.Conglomerates);
			circularProgress1.Value = 20; 
			cs = new StocksDB();
			stocks = cs.Stocks.ToList();
			labelX2.Text = "Start Update prices for sector Conglomerates";
			this.Update();

			foreach (var st in stocks)
			{
				labelX2.Text = "Update data for " + st.CompanyName;
				this.Update();
				string[] companyID =  new string[] { st.CompanyID};
				s.GetData( companyID);
			}
			// Reaches Maximum exactly. The final label and repaint only happen if every sector
			// finished without throwing.
			circularProgress1.Value = 21; 
			labelX2.Text = "Update Finished";
			this.Update();

		}
	}
}
