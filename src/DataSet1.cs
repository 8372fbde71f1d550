using System;
using System.Data;

namespace Database_Storage_Analyzer
{
    //The typed data set behind the analysis grid, the CSV export and the report.
    public class DataSet1 : DataSet
    {
        private MainTableDataTable tableMainTable;

        public DataSet1()
        {
            tableMainTable = new MainTableDataTable();
            Tables.Add(tableMainTable);
        }

        public MainTableDataTable MainTable
        {
            get
            {
                return tableMainTable;
            }
        }

        //One row per analyzed table; the column order is the order AddMainTableRow takes.
        public class MainTableDataTable : DataTable
        {
            public MainTableDataTable() : base("MainTable")
            {
                Columns.Add("Table", typeof(string));
                Columns.Add("Current Size (KB)", typeof(int));
                Columns.Add("Compression Rate (%)", typeof(int));
                Columns.Add("Compressed Size (KB)", typeof(int));
                Columns.Add("Savings (KB)", typeof(int));
                Columns.Add("Recommended", typeof(bool));
            }

            public int Count
            {
                get
                {
                    return Rows.Count;
                }
            }

            public DataRow AddMainTableRow(string table, int currentSize, int rate, int compressedSize, int savings, bool recommended)
            {
                return Rows.Add(table, currentSize, rate, compressedSize, savings, recommended);
            }
        }
    }
}
