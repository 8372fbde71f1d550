/*
 * Runs the wizard and the Oracle class against the test database over the Oracle path. The tests
 * check the connection, the error text, the analysis rows, and the size and sampling figures the
 * Oracle class derives from the catalog. ConnectOracle walks the first pages with the second
 * server type and port 5432. Connect builds an Oracle object directly and asserts that it
 * connected. Expected values are read from pg_class and pg_stats, so the tests follow whatever
 * statistics the database holds at the time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Database_Storage_Analyzer.Tests
{
    //Connecting and analyzing on Oracle, through the OracleClient stand-in; the service name is the
    //PostgreSQL database and the port PostgreSQL's.
    [Collection("database")]
    public class OracleTests
    {
        private static void ConnectOracle(Wizard wizard, string password)
        {
            wizard.Raise("introNext_Click");
            wizard.Raise("aboutNext_Click");
            // The second entry of the server list is the one these tests use.
            wizard.Get<ComboBox>("dataserver").SelectedIndex = 1;
            wizard.Get<TextBox>("port").Text = "5432";
            wizard.Get<TextBox>("username").Text = TestDatabase.User;
            wizard.Get<TextBox>("password").Text = password;
            wizard.Get<ComboBox>("databases").Text = TestDatabase.Name;
            wizard.Raise("connectionNext_Click");
        }

        private static Oracle Connect()
        {
            // Unlike SQLServer, this constructor takes no server type string.
            Oracle oracle = new Oracle(TestDatabase.Name, TestDatabase.User, TestDatabase.Password, "localhost", "5432");
            Assert.Null(oracle.ConnectionError);
            return oracle;
        }

        [Fact]
        public void ConnectingByServiceNameShowsTheTablesAndSize()
        {
            using (Wizard wizard = new Wizard())
            {
                ConnectOracle(wizard, TestDatabase.Password);
                Assert.Empty(wizard.Dialogs);
                Assert.Equal("Connected to ANALYZER_TEST", wizard.Get<ToolStripStatusLabel>("statusLabel").Text);
                Assert.Equal("Analysis and Report Options", wizard.Page);
                // Four tables are counted here, where the SQL Server path reports five user tables
                // for the same database.
                Assert.Equal("4", wizard.Text("tablesNumberLabel"));
                long size = Convert.ToInt64(TestDatabase.Scalar("SELECT pg_database_size(current_database())"));
                Assert.Equal(wizard.Call("BytesToWords", size), wizard.Text("dbsizeLabel"));
            }
        }

        [Fact]
        public void AWrongPasswordAndTheDatabaseListAreRefused()
        {
            using (Wizard wizard = new Wizard())
            {
                ConnectOracle(wizard, "wrong");
                // The server's error code and text are passed into the dialog unchanged, and the
                // wizard stays on Connection details.
                Assert.StartsWith("Connection Error: 28P01: password authentication failed", wizard.Dialogs[0]);
                Assert.Equal("Not connected", wizard.Get<ToolStripStatusLabel>("statusLabel").Text);
                Assert.Equal("Connection details", wizard.Page);

                // Opening the database list on this server type gives an information dialog
                // instead of a list.
                wizard.Raise("databases_DropDown");
                Assert.Equal("Info: Automatic list of databases is available for SQL Server only.", wizard.Dialogs[1]);
            }
        }

        [Fact]
        public void AnalysisRatesTheAnalyzedTablesAndGivesTheOthersZeroRows()
        {
            using (Wizard wizard = new Wizard())
            {
                ConnectOracle(wizard, TestDatabase.Password);
                AnalysisTests.Analyze(wizard, 0);
                long pages = Convert.ToInt64(TestDatabase.Scalar("SELECT relpages FROM pg_class WHERE relname = 'notes'"));
                object[] notes = AnalysisTests.Row(wizard, "PG_DEFAULT.NOTES");
                // Size here is pages times 8192-byte blocks, in KB: 10 pages show as 80.
                Assert.Equal((int)(pages * 8192 / 1024), notes[1]);
                Assert.InRange((int)notes[2], 1, 99);
                Assert.Equal(true, notes[5]);
                // FRESH has no statistics, so it gets an all-zero row and no recommendation.
                Assert.Equal(new object[] { "PG_DEFAULT.FRESH", 0, 0, 0, 0, false }, AnalysisTests.Row(wizard, "PG_DEFAULT.FRESH"));
                Assert.Equal("4", wizard.Text("analysisTables"));

                wizard.Raise("analysisNext_Click");
                wizard.Raise("backupNext_Click");
                // With the backup page left at its defaults, the advice is about disk.
                Assert.Contains("You're using Disk", wizard.Text("backupAdvice"));
            }
        }

        [Fact]
        public void TableSizeComesFromTheStatistics()
        {
            Oracle oracle = Connect();
            long rows = Convert.ToInt64(TestDatabase.Scalar("SELECT reltuples FROM pg_class WHERE relname = 'notes'"));
            long width = Convert.ToInt64(TestDatabase.Scalar("SELECT sum(avg_width) FROM pg_stats WHERE tablename = 'notes'"));
            long pages = Convert.ToInt64(TestDatabase.Scalar("SELECT relpages FROM pg_class WHERE relname = 'notes'"));
            // Data size is estimated as rows times the summed average column width, plus 10: 1000
            // rows of width 40 give 40010. A table without statistics therefore yields just 10.
            Assert.Equal(rows * width + 10, oracle.TableDataSize("PG_DEFAULT.NOTES"));
            // Reserved size is pages times 8192, so a table never analyzed reports 0.
            Assert.Equal(pages * 8192, oracle.TableReservedSize("PG_DEFAULT.NOTES"));
            Assert.Equal(10, oracle.TableDataSize("PG_DEFAULT.FRESH"));
            Assert.Equal(0, oracle.TableReservedSize("PG_DEFAULT.FRESH"));
        }

        [Fact]
        public void SamplesTakeTheirShareOfTheRows()
        {
            Oracle oracle = Connect();
            Assert.Equal(0.3, oracle.SampleSize("PG_DEFAULT.CODES"));
            //About half of 2000 codes of 32 characters, two bytes a character.
            Assert.InRange(oracle.RandomSample("PG_DEFAULT.CODES", 0.5).Length, 850 * 64, 1150 * 64);
            //An eighth, under a culture that writes 12.5 as 12,5.
            SqlServerTests.WithDecimalComma(() => Assert.InRange(oracle.RandomSample("PG_DEFAULT.CODES", 0.125).Length, 180 * 64, 320 * 64));
        }

        [Fact]
        public void TopTablesPutTablesWithoutStatisticsFirstThenTheLargest()
        {
            Oracle oracle = Connect();
            // FRESH comes first because it has no statistics, then NOTES ahead of CODES as the
            // larger table.
            Assert.Equal(new List<string> { "PG_DEFAULT.FRESH", "PG_DEFAULT.NOTES", "PG_DEFAULT.CODES" }, oracle.TopTables(3));
        }
    }
}
