/*
 * Checks StockManager and StocksDB against the test database and the text files under MarketData.
 * Each test but the last calls TestDatabase.Fresh first. The cases cover the migration history,
 * the storing of a sector's companies, the updating of quote details and a single current quote.
 */
using System;
using System.IO;
using System.Linq;
using MaasOne.Finance.YahooFinance;
using Xunit;
using ZALVETIA.Stocks;
using ZALVETIA.Stocks.Model;

namespace Talvera.Tests
{
    public class StockManagerTests
    {
        [Fact]
        public void EmptyDatabaseGetsInitialThenTheRestOfTheModelAndLaterStartsFindItCurrent()
        {
            TestDatabase.Fresh();
            Assert.Equal(5L, TestDatabase.Scalar("SELECT count(*) FROM information_schema.tables WHERE table_schema = 'dbo' AND table_name IN ('Stocks', 'StockDetails', 'Favs', 'Plans', '__MigrationHistory')"));
            Assert.Equal("201312101651428_initial", TestDatabase.Scalar("SELECT min(\"MigrationId\") FROM dbo.\"__MigrationHistory\""));
            // Fresh already leaves two migration rows; the count at the end shows that forcing the
            // initializer and saving adds none.
            Assert.Equal(2L, TestDatabase.Scalar("SELECT count(*) FROM dbo.\"__MigrationHistory\""));
            using (var db = new StocksDB())
            {
                db.Database.Initialize(true);
                db.Favs.Add(new Favs { CompanyId = "MSFT" });
                db.SaveChanges();
            }
            Assert.Equal(2L, TestDatabase.Scalar("SELECT count(*) FROM dbo.\"__MigrationHistory\""));
        }

        [Fact]
        public void GetCompaniesStoresTheSectorsCompaniesOnceAndReportsAFailedIndustryDownload()
        {
            TestDatabase.Fresh();
            new StockManager().GetCompanies(Sector.Technology);
            // The second call with the same sector must add no rows, so the list below holds each
            // company once.
            new StockManager().GetCompanies(Sector.Technology);
            using (var db = new StocksDB())
            {
                var stocks = db.Stocks.OrderBy(s => s.CompanyID).ToList();
                Assert.Equal(new[] { "AAPL", "MSFT" }, stocks.Select(s => s.CompanyID));
                Assert.Equal("Microsoft Corporation", stocks[1].CompanyName);
                Assert.All(stocks, s => Assert.Equal("Technology", s.Sector));
            }
            string companies = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MarketData", "companies.txt");
            // Without companies.txt, File.ReadAllLines throws an IOException, and
            // MarketFiles.Answer turns that into ConnectionState.Failed for the industry download.
            File.Move(companies, companies + ".away");
            try
            {
                var error = Assert.Throws<InvalidOperationException>(() => new StockManager().GetCompanies(Sector.Financial));
                Assert.Contains("Financial", error.Message);
            }
            finally
            {
                // The file is put back even when the assert fails, so later reads of companies.txt
                // still find it.
                File.Move(companies + ".away", companies);
            }
        }

        [Fact]
        public void GetDataInsertsThenUpdatesTheSameRowAndStoresAnEmptyYearHighAsZero()
        {
            TestDatabase.Fresh();
            var manager = new StockManager();
            manager.GetData(new[] { "AAPL" });
            // The price is changed between the two calls so the assert below can show that the
            // second GetData overwrote the row; Single shows it added no second one.
            TestDatabase.Scalar("UPDATE dbo.\"StockDetails\" SET \"LastTradePrice\" = 1");
            manager.GetData(new[] { "AAPL" });
            using (var db = new StocksDB())
            {
                var details = db.StockDetails.Single();
                Assert.Equal("AAPL", details.CompanyID);
                Assert.Equal(566.43, details.LastTradePrice);
                Assert.Equal(560.02, details.PreviousClose);
                // QuotesData keeps YearHigh as the raw text from quotes.txt, so this zero comes
                // from StockManager's handling of an empty field.
                Assert.Equal(0.0, details.MaxYearPrice);
                Assert.Equal(385.10, details.MinYearPrice);
            }
        }

        [Fact]
        public void GetNowDataGivesTheFirstQuoteOrAnEmptyStockData()
        {
            // Download returns quotes in the order the symbols were asked, so MSFT comes first.
            var data = new StockManager().GetNowData(new[] { "MSFT", "AAPL" });
            Assert.Equal("MSFT", data.CompanyId);
            Assert.Equal("Microsoft Corporation", data.Name);
            Assert.Equal(38.71, data.TradePrice);
            Assert.Equal(30286000, data.qty);
            // A symbol missing from quotes.txt gives an empty Items array.
            var none = new StockManager().GetNowData(new[] { "NONE" });
            Assert.Null(none.CompanyId);
            Assert.Equal(0, none.TradePrice);
        }
    }
}
