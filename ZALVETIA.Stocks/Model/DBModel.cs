/*
 * Plain data classes for stock records: company listings, price snapshots, favourites, purchase
 * plans and a trade-price holder. They hold no logic, and the initial migration builds tables for
 * Stocks and StockDetails.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace ZALVETIA.Stocks.Model
{
    public class Stocks
    {
        [Key]
        public int Id { get; set; }
        public string CompanyID { get; set; }
        public string CompanyName { get; set; }
        public string Sector { get; set; }
    }


    public class StockData
    {
        public String CompanyId { get; set; }
        public string Name { get; set; }
        public double TradePrice { get; set; }
        public double qty { get; set; }
    }
    public class Favs
    {

        public int Id { get; set; }
        public string CompanyId { get; set; }
    }
    public class Plans
    {
        public int Id { get; set; }
        public string CompanyId { get; set; }
        public double PurchasePrice { get; set; }
        public int Quantity { get; set; }
        public Boolean IsSell { get; set; }
        public double SellPrice { get; set; }
    }
    public class StockDetails
    {
        [Key]
        public int Id { get; set; }
        public string CompanyID { get; set; }
        public Double LastTradePrice { get; set; }
        public Double PreviousClose { get; set; }
        /// <summary>
        /// Stored as text rather than a date type, so any parsing or ordering is left to the
        /// caller.
        /// </summary>
        public string LastTradeDate { get; set; }
        /// <summary>
        /// Nullable because a snapshot may lack a yearly high or low, while the other doubles map
        /// to required columns.
        /// </summary>
        public Double? MaxYearPrice { get; set; }
        public Double? MinYearPrice { get; set; }
        public string MyDate { get; set; }
    }

}
