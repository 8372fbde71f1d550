using System;
using CrystalDecisions.CrystalReports.Engine;

namespace Database_Storage_Analyzer
{
    //The executive report: the formula fields the wizard fills in, and the analyzed tables as its data.
    public class Executive_Report : ReportClass
    {
        public Executive_Report()
        {
            string[] fields = { "prepared", "statistics", "dbsize", "sizedata", "sizecompressed", "sizesaving", "sizebackup", "sizecompressedbackup", "sizesavingsbackup", "totaltotal" };
            foreach (string field in fields)
                DataDefinition.FormulaFields.Add(new FormulaFieldDefinition(field));
        }
    }
}
