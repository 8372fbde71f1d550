using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Globalization;

//The entire system regards numbers as Int64, strings, and booleans; that means the other types only exist in the database.

namespace Database_Storage_Analyzer
{
    /// <summary>
    /// Shared base that carries the last error message for both providers.
    /// </summary>
    class Database
    {
        //An error string ("" if no error) for the last query or connection performed.
        protected string _error;
        //Public accessor for the _error variable.
        public string ConnectionError
        {
            get
            {
                return _error;
            }
        }

        //The share of a table's rows that SampleSize gives while it comes to no more than 100 KB.
        protected const double INITIAL_SAMPLE_PERCENTAGE = 0.3;
    }

    //Implementation of the IDatabase interface using Oracle commands
    class Oracle : Database, IDatabase
    {
        //Database is an instance of the OracleConnection class, which contains the database connection with which to build the database object. This is read-only, that means that after reading it, it must be re-assigned otherwise it will have no database to work with. Also, once reading it (the database), you also have to close it after doing the database thing.
        private OracleConnection _connection;
        /// <summary>
        /// Null when the constructor failed to open.
        /// </summary>
        public OracleConnection Connection
        {
            //Return the connection
            get
            {
                return _connection;
            }
        }


        //Splits a table on the schema
        private string[] SplitOnSchema(string fullName, char separator)
        {
            // Only the first separator splits: "USERS.ORDERS" becomes {"USERS","ORDERS"}, and any
            // later dots stay in the table part. With no separator, IndexOf gives -1 and Substring
            // throws ArgumentOutOfRangeException.
            int pos = fullName.IndexOf(separator);
            string owner = fullName.Substring(0, pos);
            string table = fullName.Substring(pos + 1);
            return new string[] { owner, table };
        }
        //Constructor, creates a new OracleConnection object with the ConnectionString created from the given parameters
        public Oracle(string db, string user, string pass, string host, string port)
        {
            try
            {
                // SERVICE_NAME is used, so db must be a service name.
                string ConnectionString = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + host + ")(PORT=" + port + "))(CONNECT_DATA=(SERVER=DEDICATED)(SERVICE_NAME=" + db + ")));" + " User ID=" + user + "; Password=" + pass + ";"; 
                OracleConnection odb = new OracleConnection(ConnectionString);
                // If Open throws, _connection stays null and only _error is set. Callers must
                // check ConnectionError before using the object.
                odb.Open();
                //We have to re-assign our hidden connection to the local one here because it gets GCed otherwise.
                _connection = odb;               
            }
            catch (Exception e)
            {
                // _error is assigned only on failure; after a successful open it keeps its default
                // of null.
                _error = e.Message;
           }
        }

        //Create and execute a query on the database, and return the value of the database - single column result here
        public object ExecuteForSingleValue(string sql)
        {
            // ExecuteScalar returns the first column of the first row, or null when there are no
            // rows.
            OracleCommand cmd = new OracleCommand(sql, _connection);            
            return cmd.ExecuteScalar();
        }

        //Returns the database size, in bytes
        public long DBSize()
        {

            // Needs read access to dba_data_files. SUM over no rows is NULL, and converting that
            // DBNull throws.
            return Convert.ToInt64(ExecuteForSingleValue("SELECT SUM(bytes) FROM dba_data_files"));
        }
        //Returns the 'data' size of table, in bytes. 
        public long TableSize(string table, string tablespace)
        {
            /* 
                "This table has a header, containing the row count, and the length of the content present in the file in this database block. [...] The rest of the block is free space. [...] So the accurate DATA size is actual number of rows x the average length of the content of each row + the row header." 
                https://forums.oracle.com/forums/thread.jspa?threadID=1817607          
             */
            int rows = numberOfRows(table,tablespace);
            long rowLength = averageRowLength(table,tablespace);
            // rows is an int and rowLength is a long, so the product is computed as a long and cannot
            // overflow int. For example, 1,000 rows of avg_row_len 120 give 120,010. If either
            // statistic is missing, that factor is 0 and the result is just 10.
            return rows * rowLength + 10;
        }
        //Returns the number of rows in the table
        private int numberOfRows(string table, string tabspace)
        {
            //Could not use the dba_tables because we have ROOT access(which we can't get in the here) and the result is tablespace exclusive, i.e will need to filter with the ? was extremely slow before Windows decided to crash (yeah... forgot to save, and wasted memory), and using user_tables and filtering with the "tablespace_name" proved helpful because it only gets results for the connected user. But on my system I ended up with over 40000 tables, so the query took an acceptable less amount of time...

            //Also! This wont work if the table haven't been OPTIMIZED or ANALIZED or WHATEVER THE HELL THIS IS. because the num_rows column is always NULL.
            try
            {
                OracleCommand cmd = new OracleCommand("SELECT num_rows FROM user_tables WHERE table_name = :tab AND tablespace_name = :tabspace", _connection);
                cmd.Parameters.AddWithValue("tab", table.ToUpper());
                cmd.Parameters.AddWithValue("tabspace", tabspace.ToUpper());
                // ExecuteScalar returns null when no row matches, and Convert.ToInt32(null) is 0.
                // A NULL num_rows comes back as DBNull, the conversion throws, and the catch also
                // returns 0.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                return 0;
            }
            
        }
        //Returns the avrage ammount of space a row takes, returns this in bytes. DOESN't WORK IF TABLE HASN'T BEEN *OPTIMIZED* OR *ANALIZED* OR WHATEVER, check the numberOfRows function.
        private long averageRowLength(string table, string tabspace)
        {
            try
            {
                OracleCommand cmd = new OracleCommand("SELECT avg_row_len FROM user_tables WHERE table_name = :tab AND tablespace_name = :tabspace", _connection);
                cmd.Parameters.AddWithValue("tab", table.ToUpper());
                cmd.Parameters.AddWithValue("tabspace", tabspace.ToUpper());
                // Same zero rules as numberOfRows: no row gives 0 through the null conversion, and
                // a NULL avg_row_len gives 0 through the catch.
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
            catch
            {
                return 0;
            }            
        }

        //Returns the DATA size of a table
        public long TableDataSize(string table)
        {
            string[] schema = SplitOnSchema(table, '.');
            string tablespace = schema[0];
            string tab = schema[1];
            return TableSize(tab, tablespace);
        }

        //Returns the AllocatedSpace+unused size of a table
        public long TableReservedSize(string table)
        {
            string[] schema = SplitOnSchema(table, '.');
            string tablespace = schema[0];
            string tab = schema[1];

            // The size is (blocks + empty_blocks) × the tablespace block size; for example, (100 +
            // 28) × 8192 = 1,048,576. No matching row gives 0 through the null conversion.
            string SQL = "select (u.blocks + u.empty_blocks) * t.block_size bytes" + "\r\n" +
                         "                             from user_tables u, dba_tablespaces t " + "\r\n" +
                         "                             where u.table_name = :tab and u.tablespace_name = :tabspace " + "\r\n" +
                         "                                   and u.tablespace_name = t.tablespace_name";

            OracleCommand cmd = new OracleCommand(SQL, _connection);
            cmd.Parameters.AddWithValue("tab", tab.ToUpper());
            cmd.Parameters.AddWithValue("tabspace", tablespace.ToUpper());
            try
            {
                // If the statistics are NULL, converting the DBNull throws, and the method returns
                // 0.
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
            catch (InvalidCastException) //mayhaps there is no value?
            {
                return 0;
            }

        }

        //Returns the number of rows in the specified table - the total count.
        private long TableRowsCount(string table)
        {
            string[] schema = SplitOnSchema(table, '.');
            string tablespace = schema[0];
            string tab = schema[1];

            return numberOfRows(tab, tablespace);
        }

        //Counts the number of tables in the database
        public int CountTables()
        {
            // Runs the full listing query just to count the result.
            return ListTables().Count;
        }


        //Returns a list of tables with the schema preceding. user.some_table
        public List<string> ListTables()
        {

            List<string> t = new List<string>();

            // '$' is not a LIKE wildcard, so this drops any table whose name contains a dollar
            // sign. Tables in SYSAUX are left out as well.
            string SQL = "select table_name,tablespace_name from user_tables where table_name not like '%$%' AND tablespace_name <> 'SYSAUX'";

            OracleCommand cmd = new OracleCommand(SQL, _connection);

            OracleDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                string tableName = dr["table_name"].ToString();
                string tablespaceName = dr["tablespace_name"].ToString();
                // Entries are built as tablespace.table, so the part before the dot, which other
                // methods split off as "schema", is the tablespace name.
                t.Add(tablespaceName+"."+tableName);
            }

            // The reader must be closed before the connection can run another command.
            dr.Close();


            return t;
        }

        //Returns a hierarquized sorted list (descending) of the top N tables in the databse.
       
        public List<string> TopTables(int top)
        {
            List<string> t = new List<string>();

            // rownum is applied in the outer query, after the inner ORDER BY, so the limit keeps
            // the rows with the most blocks rather than an arbitrary set.
            string SQL = "select t.table_name, t.tablespace_name, t.blocks*p.value bytes" + "\r\n" +
                            "                             from" + "\r\n" +
                            "                                    (select table_name, tablespace_name, blocks" + "\r\n" +
                            "                                     from user_tables where table_name not like '%$%' AND tablespace_name <> 'SYSAUX' " + "\r\n" +
                            "                                     order by blocks desc) t," + "\r\n" +
                            "                                     (select value" + "\r\n" +
                            "                                      from v$parameter" + "\r\n" +
                            "                                      where name = 'db_block_size') p" + "\r\n" +
                            "                                      where rownum <=" + top.ToString();


            OracleCommand cmd = new OracleCommand(SQL, _connection);

            OracleDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                string tableName = dr["table_name"].ToString();
                string tablespaceName = dr["tablespace_name"].ToString();
                t.Add(tablespaceName + "." + tableName);
            }

            dr.Close();


            return t;
        }

        //This two are equal because Oracle just don't do the two clauses syntax on the SELECT statement...
        //Also, generates a random sample of the table and returns it as an byte[]
        public byte[] RandomSample(string table, double percentage)
        {

            //String to hold the concatenated string
            string RS = "";
            

            // SAMPLE takes a percent of the rows, and SampleSize gives a fraction. The part before the
            // dot is the tablespace, so the table is named alone, as one of the user's own.
            string SQL = "select * from " + SplitOnSchema(table, '.')[1] + " SAMPLE(" + (percentage * 100).ToString(CultureInfo.InvariantCulture) + ")";


            OracleCommand cmd = new OracleCommand(SQL, _connection);


            OracleDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    // DBNull.ToString() is empty, so NULL columns add nothing. Values are joined
                    // with no separator because only the total length is used.
                    RS += dr[i].ToString();
                }
            }

            dr.Close();

            // UnicodeEncoding is UTF-16, so the array holds two bytes per character. Sizes derived
            // from it count bytes in that encoding, not in the database.
            return new UnicodeEncoding().GetBytes(RS);
        }

        //Generates a new sample with a ABSOLUTE number of rows:
        public byte[] RandomSample(string table, int sampleSize)
        {
            //String to hold the concatenated string
            string RS = "";

            // The shuffle happens inside the subquery and rownum outside it, so the limit picks
            // from an already random order. This sorts the whole table on every call.
            string SQL = "select * from (select * from " + SplitOnSchema(table, '.')[1] + " order by dbms_random.value) where (rownum <= " + sampleSize + ")";

            OracleCommand cmd = new OracleCommand(SQL, _connection);


            OracleDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    RS += dr[i].ToString();
                }
            }

            dr.Close();

            return new UnicodeEncoding().GetBytes(RS);
        }

        //Returns the size of a sample for a specific table, table should be passed in the form tablespace.name
        //CHANGED for 30% only, and a constant returned
        public double SampleSize(string table)
        {
            // The literal 10 is an int, so this calls the absolute-count overload and samples ten
            // rows, not ten percent. Dividing the byte length by 10 gives bytes per row; for
            // example, 2,000 bytes gives a rowSize of 200.
            long rowSize = RandomSample(table, 10).Length / 10;

            //Get's the number of rows in the user's table          
            long nrows = TableRowsCount(table);



            //We need the total amount of data to be downloaded to be at least 100 KB.
            long totalSizeMinim = Convert.ToInt64(INITIAL_SAMPLE_PERCENTAGE * nrows * rowSize);

            //If 30% is good, return the contant.
            if (nrows == 0 || rowSize == 0)
                return 0;
            // 102400 bytes is the 100 KB target. With 5,000 rows of 200 bytes, 30% would be
            // 300,000 bytes, so the result is 102400 / 200 / 5000 = 0.1024. With 1,000 such rows,
            // 30% is 60,000 bytes and the constant is returned.
            if (totalSizeMinim <= 102400)
                return INITIAL_SAMPLE_PERCENTAGE;
            //Else, yeah... do the things
            else
                return ((double)102400 / rowSize / nrows);          
        }
    }
    //Implementation of the IDatabase interface using SQLServer commands.
    class SQLServer : Database, IDatabase
    {
        //Same as Oracle
        private SqlConnection _connection;
        public SqlConnection Connection
        {
            get
            {
                return _connection;
            }
        }
        public SQLServer(string db, string user, string pass, string host, string port, string mode)
        {

            string ConnectionString = "";

            // With "Windows", integrated security is used and user and pass are ignored.
            if (mode == "Windows") //Not tested...
                ConnectionString = "Data Source=" + host + ";Initial Catalog=" + db + ";Integrated Security=SSPI;";
            else
                ConnectionString = "Server=" + host + ";Database=" + db + ";User Id=" + user + ";Password=" + pass + ";Trusted_Connection=False;Connect Timeout=150";

            try
            {
                SqlConnection sq = new SqlConnection(ConnectionString);
                sq.Open();
                //We have to re-assign our hidden connection to the local one here because it gets GCed otherwise.
                _connection = sq;
            }
            catch (Exception e)
            {
                _error = e.Message;
            }
        }
        //Same as Oracle
        public object ExecuteForSingleValue(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, _connection);
            
            return cmd.ExecuteScalar();
        }


        public static List<string> ListDatabases(string host, string port, string user, string pass, string mode)
        {           
            // Databases are listed from master, so the caller does not need to know any database
            // name first.
            string db = "Master";

            string ConnectionString = "";

            if (mode == "Windows") //Not tested...
                ConnectionString = "Data Source=" + host + ";Initial Catalog=" + db + ";Integrated Security=SSPI;";
            else
                ConnectionString = "Server=" + host + ";Database=" + db + ";User Id=" + user + ";Password=" + pass + ";Trusted_Connection=False";

           
            SqlConnection sq = new SqlConnection(ConnectionString);
            sq.Open();

            List<string> databases = new List<string>();

            string SQL = "SELECT name FROM master..sysdatabases ORDER BY name";


            SqlCommand cmd = new SqlCommand(SQL, sq);
            SqlDataReader dbr = cmd.ExecuteReader();

            while (dbr.Read()) //Oh My Gosh I was splitting and nesting this shit... humm.....
            {
                databases.Add(dbr["name"].ToString());
            }
            dbr.Close();
            // This connection is opened and closed here, separate from any instance connection.
            sq.Close();

            return databases;
        }

        //Returns the actual database size, in bytes.
        public long DBSize()
        {
            // With no @objname, sp_spaceused returns two result sets. The first holds
            // database_size in MB.
            SqlCommand cmd = new SqlCommand("sp_spaceused", _connection);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            string n = rd["database_size"].ToString(); //Eg: 1024 MB

            // This drops the last three characters, the " MB" suffix, before scaling by 1024²; for
            // example, "1024.00 MB" becomes 1,073,741,824.
            n = n.Remove(n.Length - 3, 3);
            double conv = double.Parse(n, CultureInfo.InvariantCulture) * 1024 * 1024; // In bytes!!!!

            rd.Close();

            return (long)conv;
        }

        //Returns the unused size, in bytes
        public long UnusedSize()
        {
            SqlCommand cmd = new SqlCommand("sp_spaceused", _connection);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            SqlDataReader rd = cmd.ExecuteReader();
            // The second result set holds reserved, data, index_size and unused in KB, which is
            // why these methods scale by 1024 instead of 1024². For example, "512 KB" becomes
            // 524,288.
            rd.NextResult();
            rd.Read();
            string n = rd["unused"].ToString();
            n = n.Remove(n.Length - 3, 3);
            double conv = double.Parse(n) * 1024; //DIFFERENT FROM THE DBSIZE METHOD!!!!!!
            rd.Close();

            return (long)conv;
        }

        //Returns the actual data size, in bytes
        public long DataSize()
        {
            SqlCommand cmd = new SqlCommand("sp_spaceused", _connection);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.NextResult();
            rd.Read();
            string n = rd["data"].ToString();
            n = n.Remove(n.Length - 3, 3);
            double conv = double.Parse(n) * 1024; //DIFFERENT FROM THE DBSIZE METHOD!!!!!!
            rd.Close();

            return (long)conv;
        }

        //Returns the allocated space, in bytes
        public long ReservedSize()
        {
            SqlCommand cmd = new SqlCommand("sp_spaceused", _connection);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.NextResult();
            rd.Read();
            string n = rd["reserved"].ToString();
            n = n.Remove(n.Length - 3, 3);
            double conv = double.Parse(n) * 1024; //DIFFERENT FROM THE DBSIZE METHOD!!!!!!
            rd.Close();

            return (long)conv;
        }


        //Retunr the actual data size, in bytes, of the given table
        public long TableDataSize(string table)
        {

            SqlCommand cmd = new SqlCommand("sp_spaceused", _connection);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            // With @objname set, sp_spaceused returns one result set for that table, so no
            // NextResult is needed.
            cmd.Parameters.Add("@objname", SqlDbType.VarChar).Value = table;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            string n = rd["data"].ToString();

            rd.Close();

            // The " KB" suffix is removed before parsing, so "8 KB" becomes 8 and then 8,192
            // bytes.
            long kilobytes = (long)double.Parse(n.Replace(" KB", ""));

            return kilobytes * 1024;
        }

        //Returns the allocated+unused size, in bytes, of the given table
        public long TableReservedSize(string table)
        {

            SqlCommand cmd = new SqlCommand("sp_spaceused", _connection);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@objname", SqlDbType.VarChar).Value = table;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            string n = rd["reserved"].ToString();
            rd.Close();

            // Same conversion as TableDataSize, applied to the reserved column.
            long kilobytes = (long)double.Parse(n.Replace(" KB", ""));

            return kilobytes * 1024;
        }

        //Returns the number of tables in the database
        public int CountTables()
        {
            return ListTables().Count;
        }

        public List<string> ListTables()
        {

            List<string> t = new List<string>();

            string SQL = "SELECT table_name, table_schema FROM INFORMATION_SCHEMA.TABLES WHERE table_type = 'BASE TABLE' ORDER BY table_name";


            SqlCommand cmd = new SqlCommand(SQL, _connection);
            SqlDataReader rd = cmd.ExecuteReader();

            while (rd.Read()) //Oh My Gosh I was splitting and nesting this shit... humm.....
            {

                string table = rd["table_name"].ToString();
                string schema = rd["table_schema"].ToString();



                // Names are returned as [schema].[table]. They go straight into SQL text and
                // sp_spaceused; ListColumns strips the brackets again before splitting.
                t.Add("[" + schema + "].[" + table + "]");

            }
            rd.Close();




            return t;
        }

        //Returns the top n tables in the database, by size. Eg: TopTables(10) returns (in descending order) the biggest 10 tables on the db
        public List<string> TopTables(int top)
        {


            List<string> t = new List<string>();

            // used counts pages per sysindexes row. Taking MAX per table ranks each table by its
            // largest heap or index entry, and TOP keeps the first N after the descending sort.
            string SQL = "SELECT TOP " + Convert.ToString(top) + " \r\n" +
                                "                                [TableSchema] = info.table_schema,\r\n" +
                                "                                [TableName] = info.table_name,\r\n" +
                                "                                [Used] = MAX(si.used)\r\n" +
                                "                            FROM\r\n" +
                                "                                 sysindexes si, \r\n" +
                                "                                 INFORMATION_SCHEMA.TABLES info\r\n" +
                                "                            WHERE \r\n" +
                                "                                 object_name(si.id) = info.table_name\r\n" +
                                "                                 AND \r\n" +
                                "                                 info.table_type = 'BASE TABLE'\r\n" +
                                "\t\t\t\t\t\t\tGROUP BY info.table_schema, info.table_name\r\n" +
                                "                            ORDER BY MAX(si.used) DESC";


            SqlCommand cmd = new SqlCommand(SQL, _connection);
            SqlDataReader rd = cmd.ExecuteReader();

            while (rd.Read()) //Oh My Gosh I was splitting and nesting this shit... humm.....
            {

                string table = rd["TableName"].ToString();
                string schema = rd["TableSchema"].ToString();



                t.Add("[" + schema + "].[" + table + "]");

            }
            rd.Close();




            return t;
        }


        //Function to list columns in a paricular table except for text, varbinary, mmmmhmmm
        public string ListColumns(string table)
        {
            //Woof... remove braquets
            string[] schema = SplitOnSchema(table.Replace("[", "").Replace("]", ""),'.');
            string ownr = schema[0];
            string tab = schema[1];

            // text, varbinary and xml columns are left out of the sample. The result is
            // bracket-quoted and comma-joined, like "[Id],[Name]". If no column qualifies, the
            // string is empty and the SELECT built from it is rejected by the server.
            string SQL = "select COLUMN_NAME from INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @schema AND TABLE_NAME = @table AND DATA_TYPE NOT IN ('text','varbinary','xml')";


            SqlCommand cmd = new SqlCommand(SQL, _connection);
            cmd.Parameters.Add("@schema", SqlDbType.NVarChar).Value = ownr;
            cmd.Parameters.Add("@table", SqlDbType.NVarChar).Value = tab;
            SqlDataReader rd = cmd.ExecuteReader();
            List<string> cols = new List<string>();
            while (rd.Read()) //Oh My Gosh I was splitting and nesting this shit... humm.....
            {

                cols.Add("[" + rd["COLUMN_NAME"].ToString() + "]");

            }
            rd.Close();
            
            
            return string.Join(",",cols.ToArray());
        }


        //Returns the number of rows in the specified table - the total count.
        private long TableRowsCount(string table)
        {
        
        SqlCommand cmd = new SqlCommand("sp_spaceused", _connection);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@objname", SqlDbType.VarChar).Value = table;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            // Convert.ToInt64 accepts the surrounding whitespace that this column may carry.
            long result = Convert.ToInt64(rd["rows"].ToString());
            rd.Close();
            return result;


        }

        //Returns the sample size for the specific table
        public double SampleSize(string table)
        {
            //Get the bytes per row
            long rowSize = RandomSample(table, 10).Length / 10;

            //Get the total number of rows
            long nrows = TableRowsCount(table);            

          
            //Minimun total size if we download using the 30% limit per table
            long totalSizeMinim = Convert.ToInt64(INITIAL_SAMPLE_PERCENTAGE * nrows * rowSize);

            //Should no rows be returned, or should the size not be enough, return 0:
            if (nrows == 0 || rowSize == 0)
                return 0;
            //If 30% gives us enough size, return 30%
            if (totalSizeMinim <= 102400)
                return INITIAL_SAMPLE_PERCENTAGE;
            //Else, try to find the correct %
            else
                return ((double)102400 / rowSize / nrows);           
        }




        //Generates a new sample with an absolute number of rows:
        public byte[] RandomSample(string table, int sampleSize)
        {
            //Get's the columns, except those that would cause a lot of processing time.
            string cols = ListColumns(table);
            string RS = ""; //Concatenate string with the result


            //Funny thing. With the NEWID function it actually shuffles the shit away.
            string SQL = "select top " + sampleSize + " "+cols+" from " + table + " order by newid()";


            SqlCommand cmd = new SqlCommand(SQL, _connection);

            // A timeout of 0 waits without limit, because shuffling a large table can run long.
            cmd.CommandTimeout = 0; //Bad practice. My bad.

            SqlDataReader dr = cmd.ExecuteReader();
            //Get and concate the result...
            while (dr.Read())
            {
                for (int i = 0; i <  dr.FieldCount; i++)
                {
                    RS += dr[i].ToString();
                }
            }
            dr.Close();

            //Return it
            return new UnicodeEncoding().GetBytes(RS);
        }


        //Splits a table on the schema
        private string[] SplitOnSchema(string fullName, char separator)
        {
            int pos = fullName.IndexOf(separator);
            string owner = fullName.Substring(0, pos);
            string table = fullName.Substring(pos + 1);
            return new string[] { owner, table };
        }



        //Generates a new sample with the n percentage of rows:
        public byte[] RandomSample(string table, double percentage)
        {
            //Get's the columns, except those that would cause a lot of processing time.
            string cols = ListColumns(table);

            //Get the number of rows that's gona be returned
            long number = TableRowsCount(table);
            //The number of rows = percentage of rows
            number = Convert.ToInt64(number * percentage);

            //String to hold the concatenated string
            string RS = ""; 


            //Funny thing. With the NEWID function it actually shuffles the shit away.
            string SQL = "select top " + number + " "+cols+" from " + table + " order by newid()";


            // TOP receives rows × percentage rounded to the nearest whole number, so 1,000 rows at
            // 0.3 ask for 300 rows. This overload expects a fraction, not a percent.
            SqlCommand cmd = new SqlCommand(SQL, _connection);

            // A timeout of 0 waits without limit, as in the absolute-count sample.
            cmd.CommandTimeout = 0; //Bad practice. My bad.

            SqlDataReader dr = cmd.ExecuteReader();

            //Get and concate the result...
            while (dr.Read())
            {
                for (int i = 0; i <  dr.FieldCount; i++)
                {
                    RS += dr[i].ToString();
                }
            }
            dr.Close();

            //Return it
            return new UnicodeEncoding().GetBytes(RS);
        }
    }
}
