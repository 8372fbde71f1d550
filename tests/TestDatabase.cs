using System;
using Npgsql;
using Xunit;

namespace Database_Storage_Analyzer.Tests
{
    //A PostgreSQL database of the tests' own, made anew for each run, seen by the program through the
    //stand-ins as the SQL Server database and the Oracle service "analyzer_test":
    //  public.notes   about 5 MB of repetitive text
    //  sales.ledger   about 1 MB
    //  public.codes   2000 md5 codes of 32 characters
    //  public.empty   no rows
    //  public.fresh   1000 rows, never analyzed (no statistics)
    //All but fresh are vacuumed and analyzed, so that no autovacuum changes their sizes meanwhile.
    public class TestDatabase
    {
        public const string Name = "analyzer_test", User = "analyst", Password = "analyst";

        public TestDatabase()
        {
            using (NpgsqlConnection postgres = Connect("postgres"))
            {
                Run(postgres, "DROP DATABASE IF EXISTS " + Name + " WITH (FORCE)");
                Run(postgres, "CREATE DATABASE " + Name);
            }
            using (NpgsqlConnection test = Connect(Name))
            {
                Run(test, "CREATE TABLE notes AS SELECT i AS id, 'Order ' || i || ' shipped to customer ' || i % 50 || ' in good condition' AS note FROM generate_series(1, 60000) i");
                Run(test, "CREATE SCHEMA sales");
                Run(test, "CREATE TABLE sales.ledger AS SELECT i AS id, 'Ledger line ' || i AS line FROM generate_series(1, 20000) i");
                Run(test, "CREATE TABLE codes AS SELECT md5(i::text) AS code FROM generate_series(1, 2000) i");
                Run(test, "CREATE TABLE empty (id int)");
                Run(test, "VACUUM ANALYZE notes, sales.ledger, codes, empty");
                Run(test, "CREATE TABLE fresh (id int, word text) WITH (autovacuum_enabled = false)");
                Run(test, "INSERT INTO fresh SELECT i, 'word ' || i FROM generate_series(1, 1000) i");
            }
        }

        public static NpgsqlConnection Connect(string database)
        {
            NpgsqlConnection connection = new NpgsqlConnection("Host=127.0.0.1;Username=" + User + ";Password=" + Password + ";Database=" + database);
            connection.Open();
            return connection;
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection test = Connect(Name))
            {
                NpgsqlCommand command = new NpgsqlCommand(sql, test);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        private static void Run(NpgsqlConnection connection, string sql)
        {
            new NpgsqlCommand(sql, connection).ExecuteNonQuery();
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<TestDatabase>
    {
    }
}
