using System;
using System.Collections.Generic;

namespace Database_Storage_Analyzer
{
    //What MainForm.AnalyzeTables asks of a database, whichever the provider.
    interface IDatabase
    {
        //Returns a list of the tables, each with its schema preceding.
        List<string> ListTables();

        //Returns the top n tables in the database, by size, in descending order.
        List<string> TopTables(int top);

        //Returns the allocated+unused size, in bytes, of the given table.
        long TableReservedSize(string table);

        //Returns the data size, in bytes, of the given table.
        long TableDataSize(string table);

        //Returns the fraction of the table's rows that makes up its sample.
        double SampleSize(string table);

        //Generates a random sample with the given fraction of the table's rows.
        byte[] RandomSample(string table, double percentage);
    }
}
