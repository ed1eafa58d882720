/*
 * Fetches Yahoo Finance data through the MaasOne downloaders and stores it through the single
 * context field, which is shared by every call on one instance. GetCompanies walks one sector's
 * industries and inserts each company not yet stored. GetNowData returns a snapshot of one quote
 * without touching the database. GetData inserts or updates one detail row per returned quote,
 * keyed by company ID. Each method reads results only when the connection state is Success; rows
 * are saved one at a time.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using ZALVETIA.Stocks.Model;

using MaasOne.Base;
using MaasOne.Finance.YahooFinance;

namespace ZALVETIA.Stocks
{
    public class StockManager
    {
        /// <summary>
        /// Entity Framework context used by GetCompanies and GetData for both lookups and writes;
        /// it lives as long as this instance.
        /// </summary>
        private StocksDB DB = new StocksDB();

        /// <summary>
        /// If the sector download itself does not succeed, the method returns without storing
        /// anything and without an error.
        /// </summary>
        public void GetCompanies(Sector sector)
        {
            MarketDownload md = new MarketDownload();
            // Only the one requested sector is downloaded, so Result.Items holds that sector's
            // data.
            SectorResponse sectorResponse = md.DownloadSectors(new[] { sector });
            if (sectorResponse.Connection.State == MaasOne.Base.ConnectionState.Success)
            {

                foreach (SectorData sectorData in sectorResponse.Result.Items)
                {
                    // Captured before the try block so the catch can name the sector in its
                    // message.
                    string sectorName = sectorData.Name;

                    List<IndustryData> industries = sectorData.Industries;

                    // A failed industry download, or any error while storing its companies, ends the
                    // import with an exception that names the sector.
                    try
                    {
                        // All industries of the sector are requested in one download.
                        IndustryResponse industryResponse = md.DownloadIndustries(industries);
                        if (industryResponse.Connection.State == MaasOne.Base.ConnectionState.Success)
                        {
                            foreach (IndustryData industryData in industryResponse.Result.Items)
                            {
                                List<CompanyInfoData> companies = industryData.Companies;

                                foreach (CompanyInfoData company in companies)
                                {

                                    // A company already stored is left unchanged, so a later name
                                    // change is not written back.
                                    var mystock = DB.Stocks.Where(o=> o.CompanyID == company.ID).FirstOrDefault();
                                    
                                    if (mystock == null)
                                    {
                                        // Sector is stored as the name of the enum argument, not
                                        // as the downloaded sector name.
                                        var stock = new ZALVETIA.Stocks.Model.Stocks() { CompanyID = company.ID, CompanyName = company.Name, Sector = sector.ToString() };

                                        DB.Stocks.Add(stock);
                                        // Saving after each add means a company listed under two
                                        // industries is found by the next lookup and not inserted
                                        // twice.
                                        DB.SaveChanges();
                                    }

                                    
                                }
                                
                            }
                        }
                        else
                        {
                            // This is caught just below and wrapped, so callers see the sector
                            // message with this exception as its inner exception.
                            throw new InvalidOperationException("The industry download failed.");
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException("The companies of sector " + sectorName + " could not be stored.", ex);
                    }
                    
                }
            }

        }

        /// <summary>
        /// Returns as soon as the first quote item is read, with CompanyId set to ids[0] whatever
        /// symbol that item holds; a failed download or an empty result yields a StockData with
        /// default values.
        /// </summary>
        public StockData GetNowData(string[] ids)
        {
            IEnumerable<QuoteProperty> properties = new [] {QuoteProperty.Symbol, QuoteProperty.Name, QuoteProperty.LastTradePriceOnly, 
        QuoteProperty.YearHigh, QuoteProperty.YearLow, QuoteProperty.Volume,
            QuoteProperty.PreviousClose, QuoteProperty.PercentChangeFrom52WeekLow, QuoteProperty.LastTradeSize, 
            QuoteProperty.AverageDailyVolume, QuoteProperty.ChangeAndPercentChange, QuoteProperty.ChangePercentChange,
            QuoteProperty.Currency, QuoteProperty.LastTradeDate, QuoteProperty.LastTradeTime,
            QuoteProperty.LastTradeDate };

            StockData data = new StockData();
            QuotesDownload qd = new QuotesDownload();
            Response<QuotesResult> downloadResult = qd.Download(ids, properties);
            if (downloadResult.Connection.State == MaasOne.Base.ConnectionState.Success)
            {
                foreach (QuotesData quotesData in downloadResult.Result.Items)
                {
                    data.TradePrice = quotesData.LastTradePriceOnly;
                    data.CompanyId = ids[0];
                    data.Name = quotesData.Name;
                    // Convert.ToInt32 turns a null volume into 0 but throws FormatException on an
                    // empty or non-numeric string.
                    data.qty = Convert.ToInt32( quotesData[QuoteProperty.Volume] );
                    return data;
                }
            }


            return data;
        }
        

        /// <summary>
        /// Returns nothing; a failed download leaves the database untouched.
        /// </summary>
        public void GetData(string[] ids)
        {
            IEnumerable<QuoteProperty> properties = new [] {QuoteProperty.Symbol, QuoteProperty.Name, QuoteProperty.LastTradePriceOnly, 
        QuoteProperty.YearHigh, QuoteProperty.YearLow,
            QuoteProperty.PreviousClose, QuoteProperty.PercentChangeFrom52WeekLow, QuoteProperty.LastTradeSize,
            QuoteProperty.AverageDailyVolume, QuoteProperty.ChangeAndPercentChange, QuoteProperty.ChangePercentChange,
            QuoteProperty.Currency, QuoteProperty.LastTradeDate, QuoteProperty.LastTradeTime,
            QuoteProperty.LastTradeDate };

            QuotesDownload qd = new QuotesDownload();
            Response<QuotesResult> downloadResult = qd.Download(ids, properties);
            if (downloadResult.Connection.State == MaasOne.Base.ConnectionState.Success)
            {

                foreach (QuotesData quotesData in downloadResult.Result.Items)
                {
                    // Looks up the stored detail row for this quote's company to decide between
                    // update and insert.
                    var d = DB.StockDetails.Where(o => o.CompanyID == quotesData.ID).FirstOrDefault();

                    Object yearHigh = quotesData.Values(QuoteProperty.YearHigh);
                    // A missing year high becomes "0.0", so double.Parse below stores 0 instead of
                    // throwing on an empty string.
                    if (Convert.ToString(yearHigh) == "")
                    {
                        yearHigh = "0.0";
                    }
                    Object yearLow = quotesData.Values(QuoteProperty.YearLow);
                    if (Convert.ToString(yearLow) == "")
                    {
                        yearLow = "0.0";
                    }
                    if (d != null)
                    {
                        d.LastTradeDate = Convert.ToString(quotesData.LastTradeDate);
                        d.PreviousClose = quotesData.PreviewClose;
                        d.LastTradePrice = quotesData.LastTradePriceOnly;
                        d.MaxYearPrice = double.Parse(yearHigh.ToString());
                        d.MinYearPrice = double.Parse(yearLow.ToString());

                        // Records the local time of this refresh as a string in the current
                        // culture's format.
                        d.MyDate = DateTime.Now.ToString();
                        // Marking the entity Modified makes SaveChanges write all of its columns.
                        DB.Entry(d).State = System.Data.Entity.EntityState.Modified;
                        DB.SaveChanges();
                    }
                    else
                    {
                        // No row exists yet, so one is built from the same values the update
                        // branch writes.
                        var details = new StockDetails() { CompanyID = quotesData.ID, LastTradePrice = quotesData.LastTradePriceOnly, LastTradeDate = Convert.ToString(quotesData.LastTradeDate), 
                            PreviousClose = quotesData.PreviewClose, MaxYearPrice = double.Parse(yearHigh.ToString()), 
                            MinYearPrice = double.Parse(yearLow.ToString()), MyDate = DateTime.Now.ToString() };

                        DB.StockDetails.Add(details);
                        DB.SaveChanges();
                    }

                }
            }

        }
       

    }
}
