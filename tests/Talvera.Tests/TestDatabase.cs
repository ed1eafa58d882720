/*
 * Gives the tests one PostgreSQL database from the StocksDB connection string. Fresh drops it and
 * rebuilds it through the model's initializer, and Scalar reads one value from it. Tests run one
 * at a time because they all share this database.
 */
using System.Configuration;
using Npgsql;
using Xunit;
using ZALVETIA.Stocks.Model;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talvera.Tests
{
    /// <summary>The test database, dropped and made again by the program's own initializer.</summary>
    internal static class TestDatabase
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["StocksDB"].ConnectionString; }
        }

        public static void Fresh()
        {
            var builder = new NpgsqlConnectionStringBuilder(ConnectionString);
            string name = builder.Database;
            // The drop runs from the postgres database because a database can't be dropped over a
            // connection to itself.
            builder.Database = "postgres";
            // Clears pooled idle connections so that none holds a session on the database being
            // dropped.
            NpgsqlConnection.ClearAllPools();
            using (var admin = new NpgsqlConnection(builder.ConnectionString))
            using (var drop = new NpgsqlCommand("DROP DATABASE IF EXISTS \"" + name + "\" WITH (FORCE)", admin))
            {
                admin.Open();
                drop.ExecuteNonQuery();
            }
            using (var db = new StocksDB())
            {
                // Passing true makes the initializer run again in this process, which recreates
                // the schema.
                db.Database.Initialize(true);
            }
        }

        public static object Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
