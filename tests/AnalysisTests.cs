/*
 * Drives the wizard from a SQL Server connection through analysis, chart, grid edits, CSV export,
 * backup advice and the executive report, and checks each page against sizes read straight from
 * the test database. Analyzed connects through SqlServerTests.ConnectSqlServer, and Analyze then
 * picks the mode and waits for the results page. Row reads a grid row back as its cell values in
 * column order: table, current KB, rate, compressed KB, savings KB, recommended. Words goes
 * through the wizard's own BytesToWords, so expected labels share its unit rounding. Each test
 * owns one Wizard and disposes it, and the xUnit collection keeps these tests from running in
 * parallel with the others in it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Super2d3dGraphLibrary;
using Xunit;

namespace Database_Storage_Analyzer.Tests
{
    //From the analysis to the executive report on SQL Server through its stand-in, and the rules the
    //results rest on.
    [Collection("database")]
    public class AnalysisTests
    {
        /// <summary>
        /// A positive largest picks simplified analysis of that many tables, while zero picks
        /// in-depth analysis of all of them. The progress bar must be visible right after the
        /// click, because the work runs in the background. Both modes end on the page titled
        /// In-depth Analysis, which is the page the wait looks for.
        /// </summary>
        internal static void Analyze(Wizard wizard, int largest)
        {
            wizard.Get<RadioButton>(largest > 0 ? "simplifiedAnalysis" : "indepthAnalysis").Checked = true;
            wizard.Get<NumericUpDown>("largestTables").Value = largest;
            wizard.Raise("optionsNext_Click");
            Assert.True(wizard.Get<ProgressBar>("progressBar1").Visible);
            wizard.WaitUntil(() => wizard.Page == "In-depth Analysis");
        }

        /// <summary>
        /// Flattens every row to its cell values and keeps the one whose first cell is the table
        /// name. Single throws if the name is missing or appears twice, so either case fails the
        /// calling test here.
        /// </summary>
        internal static object[] Row(Wizard wizard, string table)
        {
            return wizard.Get<DataGridView>("DataGrid").Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value).ToArray())
                .Single(cells => (string)cells[0] == table);
        }

        /// <summary>
        /// Connects with the test credentials and runs the analysis; the caller disposes the
        /// returned wizard.
        /// </summary>
        private static Wizard Analyzed(int largest)
        {
            Wizard wizard = new Wizard();
            SqlServerTests.ConnectSqlServer(wizard, TestDatabase.Name, TestDatabase.Password);
            Analyze(wizard, largest);
            return wizard;
        }

        private static string Words(Wizard wizard, long bytes)
        {
            return (string)wizard.Call("BytesToWords", bytes);
        }

        [Fact]
        public void SimplifiedAnalysisRatesTheLargestTables()
        {
            // With largest 2, only two tables are rated, notes and ledger, as the row count below
            // confirms.
            using (Wizard wizard = Analyzed(2))
            {
                // Expected sizes come from pg_total_relation_size in bytes, so the figures the
                // wizard shows can be compared with the database's own.
                long notes = Convert.ToInt64(TestDatabase.Scalar("SELECT pg_total_relation_size('public.notes')"));
                long ledger = Convert.ToInt64(TestDatabase.Scalar("SELECT pg_total_relation_size('sales.ledger')"));
                Assert.Equal(2, wizard.Get<DataGridView>("DataGrid").Rows.Count);
                object[] row = Row(wizard, "public.notes");
                // Current size is shown in whole kilobytes, truncated: 20480 bytes would show as
                // 20.
                Assert.Equal((int)(notes / 1024), row[1]);
                Assert.InRange((int)row[2], 50, 99);
                // Savings is current size minus compressed size, both in KB.
                Assert.Equal((int)row[1] - (int)row[3], row[4]);
                Assert.Equal(true, row[5]);
                Assert.Equal(false, Row(wizard, "sales.ledger")[5]);
                Assert.Equal("2", wizard.Text("analysisTables"));
                // analysisSize words the summed bytes of both analyzed tables. totalSizeLbl and
                // compressedSizeLbl cover only the recommended notes row, and its KB figures are
                // turned back into bytes by multiplying by 1024.
                Assert.Equal(Words(wizard, notes + ledger), wizard.Text("analysisSize"));
                Assert.Equal("1", wizard.Text("totalRecommendedLbl"));
                Assert.Equal(Words(wizard, (int)row[1] * 1024L), wizard.Text("totalSizeLbl"));
                Assert.Equal(Words(wizard, (int)row[3] * 1024L), wizard.Text("compressedSizeLbl"));
                // Once the work completes, the progress bar hides and the options button is usable
                // again.
                Assert.False(wizard.Get<ProgressBar>("progressBar1").Visible);
                Assert.True(wizard.Get<Button>("optionsNext").Enabled);
            }
        }

        [Fact]
        public void InDepthAnalysisTakesEveryTableAndResetRunsItAgain()
        {
            // Zero picks in-depth analysis, so all five tables appear. public.empty gets all-zero
            // figures and no recommendation.
            using (Wizard wizard = Analyzed(0))
            {
                Assert.Equal(5, wizard.Get<DataGridView>("DataGrid").Rows.Count);
                Assert.Equal(new object[] { "public.empty", 0, 0, 0, 0, false }, Row(wizard, "public.empty"));
                Assert.Equal("5", wizard.Text("analysisTables"));

                // Reset first shows an information dialog about the duration and then reruns the
                // analysis, ending on Backup Information. The grid still has five rows, not ten,
                // so the rerun replaces the earlier rows.
                wizard.Raise("Reset_Click");
                Assert.StartsWith("Information: This operation may take several minutes", wizard.Dialogs.Single());
                wizard.WaitUntil(() => wizard.Page == "Backup Information");
                Assert.Equal(5, wizard.Get<DataGridView>("DataGrid").Rows.Count);
                Assert.Equal("5", wizard.Text("analysisTables"));
            }
        }

        [Fact]
        public void AFailedAnalysisGivesBackTheOptionsPage()
        {
            using (Wizard wizard = new Wizard())
            {
                SqlServerTests.ConnectSqlServer(wizard, TestDatabase.Name, TestDatabase.Password);
                // Closing the connection under the wizard makes the gathering of statistics fail.
                wizard.Get<SQLServer>("sqls").Connection.Close();
                wizard.Raise("optionsNext_Click");
                // The failure comes out of the background work, so the test waits for the dialog
                // instead of checking at once.
                wizard.WaitUntil(() => wizard.Dialogs.Count > 0);
                Assert.StartsWith("Error: Error calculating statistics", wizard.Dialogs.Single());
                // After a failure the wizard stays on the options page with the progress bar
                // hidden and both navigation buttons enabled.
                Assert.Equal("Analysis and Report Options", wizard.Page);
                Assert.False(wizard.Get<ProgressBar>("progressBar1").Visible);
                Assert.True(wizard.Get<Button>("optionsNext").Enabled);
                Assert.True(wizard.Get<Button>("optionsBack").Enabled);
            }
        }

        //Cancel is seen before the first table only; a cancelled run ends in the statistics' error.
        [Fact]
        public void CancelBeforeTheFirstTableStopsTheAnalysis()
        {
            using (Wizard wizard = new Wizard())
            {
                // A server object separate from the wizard's is built with port 1433 and the SQL
                // Server type string, so AnalyzeTables can be called directly.
                SQLServer server = new SQLServer(TestDatabase.Name, TestDatabase.User, TestDatabase.Password, "localhost", "1433", "SQL Server");
                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerSupportsCancellation = true;
                DoWorkEventArgs work = new DoWorkEventArgs(server);
                worker.DoWork += delegate
                {
                    // Cancellation is requested before AnalyzeTables starts, so its check before
                    // the first table already sees it.
                    worker.CancelAsync();
                    work.Result = wizard.Call("AnalyzeTables", server, 0, worker, work);
                };
                worker.RunWorkerAsync();
                wizard.WaitUntil(() => !worker.IsBusy);
                Assert.True(work.Cancel);
                // A cancelled run returns zero totals and adds no rows to the main table.
                Assert.Equal(new long[] { 0, 0 }, work.Result);
                Assert.Equal(0, wizard.Get<DataSet1>("dataSet").MainTable.Count);

                // The completion handler is called by hand with cancelled set and no error. The
                // expected dialog is the same statistics error a failed run shows.
                wizard.Call("backgroundWorker1_RunWorkerCompleted", wizard, new RunWorkerCompletedEventArgs(null, null, true));
                Assert.StartsWith("Error: Error calculating statistics", wizard.Dialogs.Single());
            }
        }

        [Fact]
        public void ChartShowsThePieOfTheSavingsInsteadOfTheTotals()
        {
            using (Wizard wizard = Analyzed(2))
            {
                Super2D3dGraph chart = wizard.Get<Super2D3dGraph>("analysisChart");
                // The first click shows the chart, hides the size label and relabels the button
                // Hide Chart.
                wizard.Raise("Visualize_Click");
                Assert.True(chart.Visible);
                Assert.False(wizard.Get<Label>("totalSizeLbl").Visible);
                Assert.Equal("Hide Chart", wizard.Text("Visualize"));
                // The compression label ends in a percent sign, possibly after a space; trimming
                // both leaves a number to parse.
                double rate = double.Parse(wizard.Text("analysisCompression").TrimEnd('%', ' '));
                // The only pie series is the kept share, then the saved share: a rate of 37 gives
                // 63 and 37.
                Assert.Equal(new ArrayList { 100.0 - rate, rate }, chart.Series[0]);
                Assert.Equal(STYLE2D3D.PieChart, chart.Style);

                // A second click undoes the first and restores the size label and the button text.
                wizard.Raise("Visualize_Click");
                Assert.False(chart.Visible);
                Assert.True(wizard.Get<Label>("totalSizeLbl").Visible);
                Assert.Equal("Chart", wizard.Text("Visualize"));
            }
        }

        [Fact]
        public void EditingARowRecomputesItAndItsRecommendation()
        {
            using (Wizard wizard = Analyzed(2))
            {
                DataGridView grid = wizard.Get<DataGridView>("DataGrid");
                int index = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "public.notes").Index;
                grid.CurrentCell = grid.Rows[index].Cells[2];
                grid.BeginEdit(true);
                // Typing through the editing control goes through the grid's own end-edit path,
                // the same way a user edit does.
                grid.EditingControl.Text = "19";
                grid.EndEdit();
                int size = (int)grid.Rows[index].Cells[1].Value;
                // Compressed size uses integer division, size*(100-rate)/100: a size of 2000 at
                // rate 19 gives 1620 compressed and 380 saved. At 19 percent the row is no longer
                // recommended.
                Assert.Equal(new object[] { "public.notes", size, 19, size * 81 / 100, size - size * 81 / 100, false }, Row(wizard, "public.notes"));

                // Setting cell values directly raises no end-edit event, so the handler is called
                // by hand.
                grid.Rows[index].Cells[2].Value = 20;
                // At 20 percent and exactly 3072 KB the row is recommended, but at 3071 KB it is
                // not, so both thresholds include their bound.
                grid.Rows[index].Cells[1].Value = 3072;
                wizard.Call("DataGrid_CellEndEdit", grid, new DataGridViewCellEventArgs(2, index));
                Assert.Equal(true, Row(wizard, "public.notes")[5]);
                grid.Rows[index].Cells[1].Value = 3071;
                wizard.Call("DataGrid_CellEndEdit", grid, new DataGridViewCellEventArgs(1, index));
                Assert.Equal(false, Row(wizard, "public.notes")[5]);
                Assert.Empty(wizard.Dialogs);

                grid.CurrentCell = grid.Rows[index].Cells[1];
                grid.BeginEdit(true);
                // Non-numeric text in the size column is reported through a dialog that starts
                // with Editing error.
                grid.EditingControl.Text = "abc";
                grid.EndEdit();
                Assert.StartsWith("Editing error: ", wizard.Dialogs.Single());
            }
        }

        [Fact]
        public void CsvExportWritesTheAnalyzedTables()
        {
            using (Wizard wizard = Analyzed(2))
            {
                // A unique temp file name keeps runs from colliding.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                wizard.Get<SaveFileDialog>("saveFileDialog1").FileName = file;
                wizard.Raise("csvExport_Click");
                string[] lines = File.ReadAllLines(file);
                // The file is deleted before any assertion, so a failing test leaves nothing
                // behind.
                File.Delete(file);
                Assert.Equal("Table,Current Size (KB),Compression Rate (%),Compressed Size (KB),Savings (KB),Recommended", lines[0]);
                // Each line is the row's cell values joined by commas, so the file holds exactly
                // what the grid shows, booleans included.
                Assert.Equal(string.Join(",", Row(wizard, "public.notes")), lines.Single(l => l.StartsWith("public.notes,")));
                // Three lines in all: the header plus the two analyzed tables.
                Assert.Equal(3, lines.Length);
                Assert.Contains("Confirmation: The tables information has been exported.", wizard.Dialogs);
            }
        }

        [Fact]
        public void BackupAnalysisAdvisesForEachDiskAndTapeChoice()
        {
            using (Wizard wizard = Analyzed(2))
            {
                // DBSize from a fresh connection gives the size of one backup copy in bytes.
                long size = new SQLServer(TestDatabase.Name, TestDatabase.User, TestDatabase.Password, "localhost", "1433", "SQL Server").DBSize();
                string saved = wizard.Text("analysisCompression").TrimEnd('%');
                double rate = double.Parse(saved);
                //Copies kept: months times backups a month, rounded to even, twice for disk and tape.
                var choices = new[] {
                    new { Frequency = "Weekly", Months = 3, Disk = true, Tape = false, Copies = 14, Advice = "You're using Disk" },
                    new { Frequency = "Daily", Months = 3, Disk = true, Tape = true, Copies = 180, Advice = "You're using Tape and Disk" },
                    new { Frequency = "Biweekly", Months = 3, Disk = false, Tape = true, Copies = 7, Advice = "You're using Tape as" },
                    new { Frequency = "Weekly", Months = 1, Disk = false, Tape = true, Copies = 4, Advice = "You're using Tape as" },
                    new { Frequency = "Monthly", Months = 3, Disk = false, Tape = false, Copies = 0, Advice = "You're not backing up" } };
                // Each pass goes from the analysis page to Backup Information, sets frequency,
                // retention months and media, and reads the Backup Analysis page. It then steps
                // back two pages so the next pass starts where this one did.
                foreach (var choice in choices)
                {
                    wizard.Raise("analysisNext_Click");
                    Assert.Equal("Backup Information", wizard.Page);
                    wizard.Get<ComboBox>("frequency").SelectedItem = choice.Frequency;
                    wizard.Get<NumericUpDown>("retention").Value = choice.Months;
                    wizard.Get<CheckBox>("checkDisk").Checked = choice.Disk;
                    wizard.Get<CheckBox>("checkTape").Checked = choice.Tape;
                    wizard.Raise("backupNext_Click");
                    Assert.Equal("Backup Analysis", wizard.Page);
                    string advice = wizard.Text("backupAdvice");
                    Assert.Contains("You are currently using " + Words(wizard, size * choice.Copies) + " of space for backups.", advice);
                    Assert.Contains(choice.Advice, advice);
                    Assert.NotNull(wizard.Get<PictureBox>("backupPicture").Image);
                    // Chart values are in gigabytes of 1073741824 bytes: compressed space first,
                    // then current space.
                    double current = size * choice.Copies / 1073741824.0;
                    // Convert.ToInt64 rounds the compressed backup space to the nearest whole
                    // byte, with halves going to the even value.
                    long compressed = Convert.ToInt64(size * choice.Copies * (100.0 - rate) / 100.0);
                    Assert.Equal(new ArrayList { compressed / 1073741824.0, current }, wizard.Get<Super2D3dGraph>("backupChart").Series[0]);
                    Assert.Equal(Words(wizard, size * choice.Copies - compressed), wizard.Get<string>("reportStorageSavings"));
                    long[] analyzed = wizard.Get<long[]>("sizes");
                    // The overall total adds the analysis savings, sizes[0] minus sizes[1], to the
                    // backup savings computed above.
                    Assert.Equal(Words(wizard, analyzed[0] - analyzed[1] + size * choice.Copies - compressed), wizard.Get<string>("reportTotalTotal"));
                    // The two back clicks return to the analysis page, which the next pass leaves
                    // with analysisNext_Click.
                    wizard.Raise("backupAnalysisBack_Click");
                    wizard.Raise("backupBack_Click");
                }
            }
        }

        [Fact]
        public void ExecutiveReportShowsTheResultsAndPrints()
        {
            using (Wizard wizard = Analyzed(2))
            {
                // The name contains an apostrophe and must reach the report unchanged.
                wizard.Get<TextBox>("name").Text = "Ada O'Neil";
                wizard.Raise("analysisNext_Click");
                wizard.Raise("backupNext_Click");
                wizard.Raise("backAnalysisNext_Click");
                Assert.Equal("Executive Report", wizard.Page);
                // The report viewer's first child holds the rendered text. Each figure appears
                // after its key, with the same text the earlier pages show.
                string page = wizard.Get<Control>("reportViewer").Controls[0].Text;
                Assert.Contains("Report prepared by Ada O'Neil", page);
                Assert.Contains("Database: ANALYZER_TEST", page);
                Assert.Contains("User Tables: 5", page);
                Assert.Contains("sizedata: " + wizard.Text("analysisSize"), page);
                Assert.Contains("sizesaving: " + wizard.Text("analysisSavings"), page);
                Assert.Contains("sizebackup: " + wizard.Get<string>("reportStorageSize"), page);
                Assert.Contains("totaltotal: " + wizard.Get<string>("reportTotalTotal"), page);
                Assert.Contains("dbsize: " + wizard.Text("dbsizeLabel"), page);
                // Table rows are written with tabs between cells, in grid column order.
                Assert.Contains(string.Join("\t", Row(wizard, "public.notes")), page);

                // Printing opens a preview dialog whose text ends right after its prefix.
                wizard.Raise("reportPrint_Click");
                Assert.Equal("Print preview: ", wizard.Dialogs.Single());
                // Moving on from the report wraps around to the Introduction page, and the wizard
                // can be walked again from the start.
                wizard.Call("OpenNextTab");
                Assert.Equal("Introduction", wizard.Page);
                wizard.Raise("introNext_Click");
                Assert.Equal("About you", wizard.Page);
            }
        }
    }
}
