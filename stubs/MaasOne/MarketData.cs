// Stand-in for the market-data library (namespaces MaasOne.Base and MaasOne.Finance.YahooFinance),
// which is not served and whose remote service can't be reached from here. It has only the members
// that StockManager and Form2 call, and answers every download from the plain text files in the
// folder that the appSettings key "MarketDataFolder" names (default: MarketData beside the program):
//   industries.txt  sector|industry id|industry name
//   companies.txt   industry id|symbol|company name
//   quotes.txt      symbol|name|last trade price|previous close|year high|year low|volume|last trade date
// A folder that is missing or can't be read gives ConnectionState.Failed.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;

namespace MaasOne.Base
{
    public enum ConnectionState { Success, Failed }

    public class ConnectionInfo
    {
        public ConnectionState State { get; internal set; }
    }

    public class Response<T>
    {
        public ConnectionInfo Connection { get; } = new ConnectionInfo();
        public T Result { get; internal set; }
    }

    internal static class MarketFiles
    {
        // Each line of a data file split at '|'; an unreadable folder throws.
        internal static List<string[]> Read(string name)
        {
            string folder = ConfigurationManager.AppSettings["MarketDataFolder"] ?? "MarketData";
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder, name);
            return File.ReadAllLines(path).Where(l => l.Trim() != "").Select(l => l.Split('|')).ToList();
        }

        internal static R Answer<R, T>(Func<T> compute) where R : Response<T>, new()
        {
            R response = new R();
            try
            {
                response.Result = compute();
                response.Connection.State = ConnectionState.Success;
            }
            catch (IOException) { response.Connection.State = ConnectionState.Failed; }
            catch (UnauthorizedAccessException) { response.Connection.State = ConnectionState.Failed; }
            return response;
        }
    }
}

namespace MaasOne.Finance.YahooFinance
{
    using MaasOne.Base;

    public enum Sector { Basic_Materials, Conglomerates, Consumer_Goods, Financial, Healthcare, Industrial_Goods, Services, Technology, Utilities }

    public enum QuoteProperty
    {
        Symbol, Name, LastTradePriceOnly, YearHigh, YearLow, Volume, PreviousClose, PercentChangeFrom52WeekLow,
        LastTradeSize, AverageDailyVolume, ChangeAndPercentChange, ChangePercentChange, Currency, LastTradeDate, LastTradeTime
    }

    public class CompanyInfoData
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class IndustryData
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public List<CompanyInfoData> Companies { get; } = new List<CompanyInfoData>();
    }

    public class SectorData
    {
        public Sector ID { get; set; }
        public string Name { get; set; }
        public List<IndustryData> Industries { get; } = new List<IndustryData>();
    }

    public class SectorResult
    {
        public SectorData[] Items { get; internal set; }
    }

    public class IndustryResult
    {
        public IndustryData[] Items { get; internal set; }
    }

    public class QuotesResult
    {
        public QuotesData[] Items { get; internal set; }
    }

    public class SectorResponse : Response<SectorResult> { }

    public class IndustryResponse : Response<IndustryResult> { }

    public class MarketDownload
    {
        // The sectors asked for, each with its industries (names only; their companies come with DownloadIndustries).
        public SectorResponse DownloadSectors(IEnumerable<Sector> sectors)
        {
            return MarketFiles.Answer<SectorResponse, SectorResult>(() =>
            {
                var industries = MarketFiles.Read("industries.txt");
                return new SectorResult
                {
                    Items = sectors.Select(s =>
                    {
                        var data = new SectorData { ID = s, Name = s.ToString().Replace('_', ' ') };
                        data.Industries.AddRange(industries.Where(f => f[0] == s.ToString())
                            .Select(f => new IndustryData { ID = int.Parse(f[1], CultureInfo.InvariantCulture), Name = f[2] }));
                        return data;
                    }).ToArray()
                };
            });
        }

        // The industries asked for, each with the companies listed under its id.
        public IndustryResponse DownloadIndustries(IEnumerable<IndustryData> industries)
        {
            return MarketFiles.Answer<IndustryResponse, IndustryResult>(() =>
            {
                var companies = MarketFiles.Read("companies.txt");
                return new IndustryResult
                {
                    Items = industries.Select(i =>
                    {
                        var data = new IndustryData { ID = i.ID, Name = i.Name };
                        data.Companies.AddRange(companies.Where(f => f[0] == i.ID.ToString(CultureInfo.InvariantCulture))
                            .Select(f => new CompanyInfoData { ID = f[1], Name = f[2] }));
                        return data;
                    }).ToArray()
                };
            });
        }
    }

    public class QuotesData
    {
        private readonly Dictionary<QuoteProperty, object> values = new Dictionary<QuoteProperty, object>();

        internal QuotesData(string[] fields)
        {
            values[QuoteProperty.Symbol] = fields[0];
            values[QuoteProperty.Name] = fields[1];
            values[QuoteProperty.LastTradePriceOnly] = double.Parse(fields[2], CultureInfo.InvariantCulture);
            values[QuoteProperty.PreviousClose] = double.Parse(fields[3], CultureInfo.InvariantCulture);
            values[QuoteProperty.YearHigh] = fields[4];
            values[QuoteProperty.YearLow] = fields[5];
            values[QuoteProperty.Volume] = fields[6];
            values[QuoteProperty.LastTradeDate] = DateTime.Parse(fields[7], CultureInfo.InvariantCulture);
        }

        public string ID { get { return (string)this[QuoteProperty.Symbol]; } }
        public string Name { get { return (string)this[QuoteProperty.Name]; } }
        public double LastTradePriceOnly { get { return (double)this[QuoteProperty.LastTradePriceOnly]; } }
        public double PreviewClose { get { return (double)this[QuoteProperty.PreviousClose]; } }
        public DateTime LastTradeDate { get { return (DateTime)this[QuoteProperty.LastTradeDate]; } }

        // A property the data files do not hold reads as null.
        public object this[QuoteProperty property]
        {
            get { object value; return values.TryGetValue(property, out value) ? value : null; }
        }

        public object Values(QuoteProperty property)
        {
            return this[property];
        }
    }

    public class QuotesDownload
    {
        // One QuotesData per requested symbol that quotes.txt holds, in the order asked.
        public Response<QuotesResult> Download(IEnumerable<string> ids, IEnumerable<QuoteProperty> properties)
        {
            return MarketFiles.Answer<Response<QuotesResult>, QuotesResult>(() =>
            {
                var quotes = MarketFiles.Read("quotes.txt");
                return new QuotesResult
                {
                    Items = ids.SelectMany(id => quotes.Where(f => f[0] == id)).Select(f => new QuotesData(f)).ToArray()
                };
            });
        }
    }
}
