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

        //One row per analyzed table; the column order is the order AddMainTableRow takes. The sizes
        //and the rate take whatever is typed in the grid, which MainForm.DataGrid_CellEndEdit reads
        //as numbers and reports as an editing error when they are not.
        public class MainTableDataTable : DataTable
        {
            public MainTableDataTable() : base("MainTable")
            {
                Columns.Add("Table", typeof(string));
                Columns.Add("Current Size (KB)", typeof(object));
                Columns.Add("Compression Rate (%)", typeof(object));
                Columns.Add("Compressed Size (KB)", typeof(object));
                Columns.Add("Savings (KB)", typeof(object));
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
