/*
 * Drives the wizard and the SQLServer class against the shared test database and checks what they
 * report against figures read straight from that database through TestDatabase.Scalar. The UI
 * tests go through ConnectSqlServer and Wizard, which raise the form's handlers in the order a
 * user would, so each page is reached before its boxes are filled. The size and sampling tests
 * build a SQLServer object directly with Connect, with no form involved.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Database_Storage_Analyzer.Tests
{
    //The database list and connecting on SQL Server through the TDS stand-in, and the sizes and samples
    //the analysis rests on.
    [Collection("database")]
    public class SqlServerTests
    {
        /// <summary>
        /// Moves from the introduction to the connection page, since the boxes are only used there,
        /// fills the credentials and database, then clicks Next; the server type is left at its
        /// default.
        /// </summary>
        internal static void ConnectSqlServer(Wizard wizard, string database, string password)
        {
            wizard.Raise("introNext_Click");
            wizard.Raise("aboutNext_Click");
            wizard.Get<TextBox>("username").Text = TestDatabase.User;
            wizard.Get<TextBox>("password").Text = password;
            wizard.Get<ComboBox>("databases").Text = database;
            wizard.Raise("connectionNext_Click");
        }

        //Runs the action under a culture whose decimal separator is a comma.
        internal static void WithDecimalComma(Action action)
        {
            // Kept so the finally block can restore it even when an assertion in the action
            // throws, leaving later tests on this thread unaffected.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Fails at once if the connection reports an error, so later assertions never run against
        /// an unconnected server.
        /// </summary>
        private static SQLServer Connect()
        {
            SQLServer server = new SQLServer(TestDatabase.Name, TestDatabase.User, TestDatabase.Password, "localhost", "1433", "SQL Server");
            Assert.Null(server.ConnectionError);
            return server;
        }

        [Fact]
        public void EnteringTheDatabaseBoxListsTheServersDatabases()
        {
            using (Wizard wizard = new Wizard())
            {
                wizard.Raise("introNext_Click");
                wizard.Raise("aboutNext_Click");
                wizard.Get<TextBox>("username").Text = TestDatabase.User;
                wizard.Get<TextBox>("password").Text = TestDatabase.Password;
                // Entering the box is what fills its list, so the credentials must already be set.
                wizard.Raise("databases_Enter");
                ComboBox databases = wizard.Get<ComboBox>("databases");
                Assert.Contains(TestDatabase.Name, databases.Items.Cast<string>());
                Assert.Contains("postgres", databases.Items.Cast<string>());
                Assert.Empty(wizard.Dialogs);

                // Dialogs is not cleared, so the one-element comparison proves the good attempt
                // raised nothing and the wrong password raised exactly one error.
                wizard.Get<TextBox>("password").Text = "wrong";
                wizard.Raise("databases_Enter");
                Assert.Equal(new[] { "Error: Please provide the right credentials to obtain the list of databases" }, wizard.Dialogs);
            }
        }

        [Fact]
        public void ConnectingShowsTheDatabasesTablesAndSize()
        {
            using (Wizard wizard = new Wizard())
            {
                ConnectSqlServer(wizard, TestDatabase.Name, TestDatabase.Password);
                Assert.Empty(wizard.Dialogs);
                Assert.Equal("Connected to " + TestDatabase.Name, wizard.Get<ToolStripStatusLabel>("statusLabel").Text);
                Assert.Equal("Analysis and Report Options", wizard.Page);
                Assert.Equal("ANALYZER_TEST", wizard.Text("databaseLabel"));
                Assert.Equal("LOCALHOST", wizard.Text("hostLabel"));
                // The five tables created by TestDatabase.
                Assert.Equal("5", wizard.Text("tablesNumberLabel"));
                // The label shows whole megabytes: a database of 8,000,000 bytes gives 7.63 after
                // rounding, and the cast to long leaves "7 MB".
                long megabytes = (long)Math.Round(Convert.ToDouble(TestDatabase.Scalar("SELECT pg_database_size(current_database())")) / 1048576.0, 2);
                Assert.Equal(megabytes + " MB", wizard.Text("dbsizeLabel"));
            }
        }

        [Fact]
        public void ConnectingWithoutADatabaseOrWithAWrongPasswordIsRefused()
        {
            using (Wizard wizard = new Wizard())
            {
                ConnectSqlServer(wizard, "", TestDatabase.Password);
                Assert.Equal(new[] { "Warning: Please select a database" }, wizard.Dialogs);
                Assert.Equal("Not connected", wizard.Get<ToolStripStatusLabel>("statusLabel").Text);

                // Cleared so the next check sees only the dialog from the wrong password.
                wizard.Dialogs.Clear();
                wizard.Get<TextBox>("password").Text = "wrong";
                wizard.Get<ComboBox>("databases").Text = TestDatabase.Name;
                wizard.Raise("connectionNext_Click");
                Assert.Single(wizard.Dialogs);
                // Only the start is fixed; the server's message continues past it.
                Assert.StartsWith("Connection Error: Login failed for user 'analyst'", wizard.Dialogs[0]);
                Assert.Equal("Connection details", wizard.Page);
            }
        }

        [Fact]
        public void SpaceUsedIsInMegabytesForTheDatabaseAndKilobytesForATable()
        {
            SQLServer server = Connect();
            double megabytes = Math.Round(Convert.ToDouble(TestDatabase.Scalar("SELECT pg_database_size(current_database())")) / 1048576.0, 2);
            // DBSize is expected in bytes of the rounded megabyte figure: 8,000,000 bytes gives
            // 7.63 MB, and 7.63 × 1048576 cast to long is 8000634.
            Assert.Equal((long)(megabytes * 1024 * 1024), server.DBSize());
            // The result must not change when the current culture writes decimals with a comma.
            WithDecimalComma(() => Assert.Equal((long)(megabytes * 1024 * 1024), server.DBSize()));
            // Integer division drops any remainder, so the reserved size is expected as whole
            // kilobytes times 1024.
            long kilobytes = Convert.ToInt64(TestDatabase.Scalar("SELECT pg_total_relation_size('public.notes') / 1024"));
            Assert.Equal(kilobytes * 1024, server.TableReservedSize("[public].[notes]"));
            //The data is the table less its free space and visibility maps.
            long data = Convert.ToInt64(TestDatabase.Scalar("SELECT (pg_table_size(t) - pg_relation_size(t, 'fsm') - pg_relation_size(t, 'vm')) / 1024 FROM CAST('public.notes' AS regclass) t"));
            Assert.Equal(data * 1024, server.TableDataSize("[public].[notes]"));
        }

        [Fact]
        public void TopTablesAreTheLargestFirst()
        {
            SQLServer server = Connect();
            // Names come back as [schema].[table], largest first: about 5 MB of notes before about
            // 1 MB of ledger.
            Assert.Equal(new List<string> { "[public].[notes]", "[sales].[ledger]" }, server.TopTables(2));
            Assert.Equal(5, server.ListTables().Count);
        }

        [Fact]
        public void SamplesTakeTheirShareOfTheRows()
        {
            SQLServer server = Connect();
            // The codes table is expected to give a share of exactly 0.3, and a table with no rows
            // gives 0.
            Assert.Equal(0.3, server.SampleSize("[public].[codes]"));
            Assert.Equal(0, server.SampleSize("[public].[empty]"));
            //Larger tables are sampled to about 100 KB.
            double share = server.SampleSize("[public].[notes]");
            // Multiplied by the 60000 rows of notes, the share must come to between 500 and 1500
            // sampled rows.
            Assert.InRange(share * 60000, 500, 1500);
            //2000 codes of 32 characters, half of them, two bytes a character.
            Assert.Equal(1000 * 32 * 2, server.RandomSample("[public].[codes]", 0.5).Length);
        }
    }
}
