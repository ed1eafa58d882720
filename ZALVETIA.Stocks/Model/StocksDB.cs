using System.Data.Entity;

namespace ZALVETIA.Stocks.Model
{
    /// <summary>
    /// Entity Framework discovers these public DbSet properties and assigns them when the context
    /// is constructed, so each set maps to a stored table.
    /// </summary>
    public class StocksDB : DbContext
    {
        private DbSet<Stocks> _stocks;
        private DbSet<StockDetails> _stockdetails;
        private DbSet<Favs> _favs;
        private DbSet<Plans> _plans;

        /// <summary>
        /// The setter must stay public for Entity Framework to initialise the set.
        /// </summary>
        public DbSet<Stocks> Stocks { get { return _stocks; } set { _stocks = value; } }
        public DbSet<StockDetails> StockDetails { get { return _stockdetails; } set { _stockdetails = value; } }
        public DbSet<Favs> Favs { get { return _favs; } set { _favs = value; } }
        public DbSet<Plans> Plans { get { return _plans; } set { _plans = value; } }
        
    }
}
