/*
 * Checks the wizard's core rules without a database: CompressionRate from reserved size, data size
 * and a sample, the recommendation thresholds applied by AnalyzeTables, and BytesToWords. Tables
 * gives AnalyzeTables fixed sizes and samples. Repetitive and Noise supply a sample that
 * compresses well and one that barely compresses. Noise uses a fixed seed, so its bytes are the
 * same on every run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

namespace Database_Storage_Analyzer.Tests
{
    //The rules the analysis rests on: the compression rate, the recommendation and the units.
    public class RulesTests
    {
        //A database whose tables are given here: reserved and data sizes in bytes, and a sample.
        private class Tables : IDatabase
        {
            /// <summary>
            /// Item1 is the reserved bytes, Item2 the data bytes and Item3 the sample returned for
            /// the table.
            /// </summary>
            public readonly Dictionary<string, Tuple<long, long, byte[]>> All = new Dictionary<string, Tuple<long, long, byte[]>>();

            public List<string> ListTables() { return All.Keys.ToList(); }
            public List<string> TopTables(int top) { return All.Keys.Take(top).ToList(); }
            public long TableReservedSize(string table) { return All[table].Item1; }
            public long TableDataSize(string table) { return All[table].Item2; }
            /// <summary>
            /// A table with an empty sample reports a sample size of zero; any other table reports
            /// 0.3.
            /// </summary>
            public double SampleSize(string table) { return All[table].Item3.Length > 0 ? 0.3 : 0; }
            public byte[] RandomSample(string table, double percentage) { return All[table].Item3; }
        }

        /// <summary>
        /// Thirty thousand characters of one repeated phrase, encoded as UTF-16, which gzip shrinks
        /// a great deal.
        /// </summary>
        private static readonly byte[] Repetitive = Encoding.Unicode.GetBytes(string.Concat(Enumerable.Repeat("the same words ", 2000)));

        private static byte[] Noise(int length)
        {
            byte[] noise = new byte[length];
            new Random(7).NextBytes(noise);
            return noise;
        }

        [Fact]
        public void CompressionRateFreesOnlyTheStoredDataAndNeverLessThanNothing()
        {
            using (Wizard wizard = new Wizard())
            {
                MemoryStream compressed = new MemoryStream();
                using (GZipStream gzip = new GZipStream(compressed, CompressionMode.Compress))
                    gzip.Write(Repetitive, 0, Repetitive.Length);
                double ratio = (double)compressed.ToArray().Length / Repetitive.Length;
                // The space above the data stays in the compressed size and only the data shrinks.
                // With reserved 1000, data 800 and a gzip ratio of 0.01, the rate is 1 - (200 +
                // 8)/1000 = 0.792.
                Assert.Equal(1 - (200 + 800 * ratio) / 1000, (double)wizard.Call("CompressionRate", 1000L, 800L, Repetitive), 6);
                Assert.Equal(0.0, wizard.Call("CompressionRate", 1000L, 800L, new byte[0]));
                // Random bytes do not shrink under gzip, and the rate stops at zero instead of
                // going negative.
                Assert.Equal(0.0, wizard.Call("CompressionRate", 1000L, 800L, Noise(2000)));
            }
        }

        [Fact]
        public void TablesOfThreeMegabytesThatSaveTwentyPercentAreRecommended()
        {
            Tables tables = new Tables();
            // Sizes here are in bytes, so 3072*1024 is the 3072 KB bound the grid shows.
            tables.All["dbo.at_the_size"] = Tuple.Create(3072 * 1024L, 3072 * 1024L, Repetitive);
            tables.All["dbo.just_under"] = Tuple.Create(3071 * 1024L, 3071 * 1024L, Repetitive);
            // Only 819 of 8192 KB is data, so only that part shrinks and the rate lands near 10
            // percent, under the 20 percent bar.
            tables.All["dbo.mostly_free"] = Tuple.Create(8192 * 1024L, 819 * 1024L, Repetitive);
            tables.All["dbo.noise"] = Tuple.Create(8192 * 1024L, 8192 * 1024L, Noise(4000));
            // A table without a sample is left all zero, even its current size.
            tables.All["dbo.no_sample"] = Tuple.Create(8192 * 1024L, 8192 * 1024L, new byte[0]);
            using (Wizard wizard = new Wizard())
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                long[] totals = (long[])wizard.Call("AnalyzeTables", tables, 0, worker, new DoWorkEventArgs(tables));
                DataSet1.MainTableDataTable rows = wizard.Get<DataSet1>("dataSet").MainTable;
                Func<string, object[]> row = name => rows.Select("Table = '" + name + "'").Single().ItemArray;
                Assert.Equal(true, row("dbo.at_the_size")[5]);
                Assert.Equal(false, row("dbo.just_under")[5]);
                Assert.Equal(false, row("dbo.mostly_free")[5]);
                Assert.InRange((int)row("dbo.mostly_free")[2], 1, 19);
                Assert.Equal(new object[] { "dbo.noise", 8192, 0, 8192, 0, false }, row("dbo.noise"));
                Assert.Equal(new object[] { "dbo.no_sample", 0, 0, 0, 0, false }, row("dbo.no_sample"));
                // The total sums the reserved bytes of the four tables with samples; no_sample is
                // left out, matching its zero row.
                Assert.Equal((3072 + 3071 + 8192 + 8192) * 1024L, totals[0]);
            }
        }

        [Fact]
        public void BytesAreWordedInTheLargestWholeUnit()
        {
            using (Wizard wizard = new Wizard())
            {
                Func<long, object> words = bytes => wizard.Call("BytesToWords", bytes);
                // Bytes are floored to the largest unit that reaches at least 1: 1023 bytes give 0
                // KB, and 1.9 GB gives 1 GB, not 2.
                Assert.Equal("0 KB", words(1023));
                Assert.Equal("1023 KB", words(1024 * 1024 - 1));
                Assert.Equal("1 MB", words(1024 * 1024));
                Assert.Equal("1 GB", words(1024L * 1024 * 1024 * 19 / 10));
                Assert.Equal("5 GB", words(5L * 1024 * 1024 * 1024));
            }
        }
    }
}
