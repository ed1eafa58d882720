/*
 * Drives the application's windows the way a user would. Each test starts from a rebuilt database
 * and a shown main window, clicks buttons found by their text, takes the matching MDI child form,
 * and checks its controls and the rows read back through StocksDB. DoEvents after each show or
 * click lets pending messages run before the checks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVERA;
using Xunit;
using ZALVETIA.Stocks.Model;

namespace Talvera.Tests
{
    /// <summary>The window jobs, reached from the main window's ribbon as a user reaches them.</summary>
    public class WindowTests : IDisposable
    {
        private readonly Form1 main = new Form1();

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own main window and a
        /// newly rebuilt database.
        /// </summary>
        public WindowTests()
        {
            TestDatabase.Fresh();
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Looks at matching direct children first, then searches each child's subtree in order.
        /// The query is lazy, so it stops at the first hit, and it returns null when nothing
        /// matches.
        /// </summary>
        private static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            return root.Controls.OfType<T>().Where(match)
                .Concat(root.Controls.Cast<Control>().Select(c => Find(c, match)).Where(c => c != null)).FirstOrDefault();
        }

        private static void Click(Control root, string text)
        {
            // If no button has that text, Find returns null and this line throws.
            Find<Button>(root, b => b.Text == text).PerformClick();
            Application.DoEvents();
        }

        private T Open<T>(string ribbonButton) where T : Form
        {
            Click(main, ribbonButton);
            // Takes the last window of type T in MdiChildren, and throws if there is none.
            return main.MdiChildren.OfType<T>().Last();
        }

        private static DataGridView Grid(Control form)
        {
            // Matches any grid, so the first one in Find's search order is used.
            return Find<DataGridView>(form, g => true);
        }

        [Fact]
        public void SyncFillsStocksAndQuotesAndEndsAtTheLastStep()
        {
            var sync = Open<Form2>("Sync Data");
            Click(sync, "Sync");
            Assert.Equal("Update Finished", Find<LabelX>(sync, l => l.Name == "labelX2").Text);
            Assert.Equal(21, Find<CircularProgress>(sync, p => true).Value);
            using (var db = new StocksDB())
            {
                Assert.Equal(6, db.Stocks.Count());
                Assert.Equal(6, db.StockDetails.Count());
                Assert.Equal("Financial", db.Stocks.Single(s => s.CompanyID == "JPM").Sector);
            }
        }

        [Fact]
        public void PlanResultListsSoldPlansWithColouredProfitAndRefreshInTheRibbonReloads()
        {
            using (var db = new StocksDB())
            {
                foreach (var id in new[] { "AAPL", "MSFT" })
                {
                    db.Stocks.Add(new Stocks { CompanyID = id, CompanyName = id + " Inc." });
                    db.StockDetails.Add(new StockDetails { CompanyID = "AAPL" }); // two quote rows for AAPL, none for MSFT
                }
                // The expected profits fit Quantity × (SellPrice − PurchasePrice): 10 × (4 − 5) =
                // −10 for AAPL, shown in red, and 3 × (7 − 7) = 0 for MSFT, shown in green. The
                // unsold plan is expected to be left out, which leaves two rows.
                db.Plans.Add(new Plans { CompanyId = "AAPL", Quantity = 10, PurchasePrice = 5, SellPrice = 4, IsSell = true });
                db.Plans.Add(new Plans { CompanyId = "MSFT", Quantity = 3, PurchasePrice = 7, SellPrice = 7, IsSell = true });
                db.Plans.Add(new Plans { CompanyId = "MSFT", Quantity = 1, PurchasePrice = 1, SellPrice = 9, IsSell = false });
                db.SaveChanges();
            }
            var plans = Open<Form6>("Plan Result");
            var rows = Grid(plans).Rows.Cast<DataGridViewRow>().ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal(new object[] { "AAPL", "AAPL Inc.", -10.0 }, new[] { rows[0].Cells[1].Value, rows[0].Cells[2].Value, rows[0].Cells[6].Value });
            Assert.Equal(Color.Red, rows[0].Cells[6].Style.ForeColor);
            Assert.Equal(0.0, rows[1].Cells[6].Value);
            Assert.Equal(Color.Green, rows[1].Cells[6].Style.ForeColor);

            using (var db = new StocksDB())
            {
                // This sold plan is added after the window has loaded, and after Refresh it is
                // expected in a third row as 2 × (3 − 1) = 4.
                db.Plans.Add(new Plans { CompanyId = "MSFT", Quantity = 2, PurchasePrice = 1, SellPrice = 3, IsSell = true });
                db.SaveChanges();
            }
            var ribbon = Find<RibbonControl>(main, r => true);
            // Opening Plan Result is expected to select the Plan Results tab, which is where
            // Refresh is looked for.
            Assert.Equal("Plan Results", ribbon.SelectedTab.Text);
            Click(ribbon.SelectedTab, "Refresh");
            Assert.Equal(4.0, Grid(plans).Rows[2].Cells[6].Value);
        }

        [Fact]
        public void FavouritesAddStoresTheChosenCompanyAndReloadsTheList()
        {
            // Fills companies and the MSFT quote before the windows open, so the add window can
            // offer MSFT and the grid can show its details.
            new ZALVETIA.Stocks.StockManager().GetCompanies(MaasOne.Finance.YahooFinance.Sector.Technology);
            new ZALVETIA.Stocks.StockManager().GetData(new[] { "MSFT" });
            var favourites = Open<Form3>("Favourites");
            Click(favourites, "Add");
            var add = main.MdiChildren.OfType<Form7>().Single();
            var combo = Find<ComboBoxEx>(add, c => true);
            // The combo box holds Stocks objects, not strings, so the item is picked by its
            // CompanyID.
            combo.SelectedIndex = combo.Items.Cast<Stocks>().ToList().FindIndex(s => s.CompanyID == "MSFT");
            Click(add, "Add");
            using (var db = new StocksDB())
            {
                Assert.Equal("MSFT", db.Favs.Single().CompanyId);
            }
            var row = Grid(favourites).Rows[0];
            Assert.Equal(new object[] { "MSFT", "Microsoft Corporation", 38.71 }, new[] { row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value });
        }
    }
}
