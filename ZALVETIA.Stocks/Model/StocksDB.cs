/*
 * Entity Framework context exposing the Stocks, StockDetails, Favs and Plans entity sets for
 * querying and saving.
 */
using System.Data.Entity;

namespace ZALVETIA.Stocks.Model
{
    public class StocksDB : DbContext
    {
        /// <summary>
        /// Entity Framework assigns these public settable DbSet properties when the context is
        /// constructed.
        /// </summary>
        public DbSet<Stocks> Stocks { get; set; }
        public DbSet<StockDetails> StockDetails { get; set; }
        public DbSet<Favs> Favs { get; set; }
        public DbSet<Plans> Plans { get; set; }
        
    }
}
