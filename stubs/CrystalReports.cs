// Stand-in for Crystal Reports (report engine and viewer, which can't be had here): the report
// keeps its formula fields' texts and its data source; the viewer shows the formula values and the
// data source's rows, and prints that page to a print preview window, as there is no printer here.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Shared
{
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class FormulaFieldDefinition
    {
        public FormulaFieldDefinition(string name)
        {
            Name = name;
            Text = "";
        }

        public string Name { get; private set; }
        public string Text { get; set; }
    }

    public class FormulaFieldDefinitions : KeyedCollection<string, FormulaFieldDefinition>
    {
        protected override string GetKeyForItem(FormulaFieldDefinition item)
        {
            return item.Name;
        }
    }

    public class DataDefinition
    {
        private FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();

        public FormulaFieldDefinitions FormulaFields
        {
            get { return formulaFields; }
        }
    }

    public class ReportClass
    {
        private DataDefinition dataDefinition = new DataDefinition();

        public DataDefinition DataDefinition
        {
            get { return dataDefinition; }
        }

        public DataSet DataSource { get; private set; }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private TextBox page = new TextBox();
        private object reportSource;

        public CrystalReportViewer()
        {
            page.Multiline = true;
            page.ReadOnly = true;
            page.ScrollBars = ScrollBars.Both;
            page.WordWrap = false;
            page.Dock = DockStyle.Fill;
            page.Font = new Font(FontFamily.GenericMonospace, 9F);
            Controls.Add(page);
        }

        /// <summary>
        /// These settings are kept and change nothing, unlike the Crystal Reports viewer, where
        /// DisplayToolbar, DisplayGroupTree and DisplayStatusBar show or hide those parts of the
        /// viewer.
        /// </summary>
        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool DisplayStatusBar { get; set; }
        public bool DisplayToolbar { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                page.Text = Render();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            page.Text = Render();
            base.OnVisibleChanged(e);
        }

        //Each formula is a quoted string literal holding HTML: the literal's value is shown, with
        //paragraphs and breaks as new lines and the other tags left out. Then the data's rows.
        private string Render()
        {
            ReportClass report = reportSource as ReportClass;
            if (report == null)
                return "";
            StringBuilder text = new StringBuilder();
            foreach (FormulaFieldDefinition field in report.DataDefinition.FormulaFields)
            {
                // A formula whose text is not a single-quoted literal is shown as its raw text,
                // where Crystal Reports would evaluate the formula.
                string value = field.Text.Length >= 2 && field.Text.StartsWith("'") && field.Text.EndsWith("'")
                    ? field.Text.Substring(1, field.Text.Length - 2).Replace("''", "'") : field.Text;
                value = Regex.Replace(value, "<(p|br)>", "\r\n", RegexOptions.IgnoreCase);
                text.AppendLine(field.Name + ": " + Regex.Replace(value, "<[^>]*>", "").Trim());
            }
            if (report.DataSource != null)
                foreach (DataTable table in report.DataSource.Tables)
                {
                    text.AppendLine();
                    foreach (DataColumn column in table.Columns)
                        text.Append(column.ColumnName + "\t");
                    text.AppendLine();
                    // Rows are listed tab-separated in column order, not laid out by a report
                    // design as Crystal Reports lays them out.
                    foreach (DataRow row in table.Rows)
                        text.AppendLine(string.Join("\t", row.ItemArray));
                }
            return text.ToString();
        }

        //There is no printer here: the pages are drawn as a printer would print them, in landscape,
        //and shown in a print preview window.
        public void PrintReport()
        {
            string[] lines = Render().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            StringFormat tabs = new StringFormat();
            tabs.SetTabStops(0, new float[] { 150 });
            using (Form preview = new Form())
            {
                preview.Text = "Print preview";
                preview.AutoScroll = true;
                preview.Size = new Size(1150, 700);
                for (int first = 0, top = 0; first < lines.Length; first += 45, top += 860)
                {
                    Bitmap sheet = new Bitmap(1100, 850);
                    using (Graphics g = Graphics.FromImage(sheet))
                    {
                        g.Clear(Color.White);
                        for (int i = first; i < lines.Length && i < first + 45; i++)
                            g.DrawString(lines[i], page.Font, Brushes.Black, new PointF(75, 75 + (i - first) * 15), tabs);
                    }
                    PictureBox picture = new PictureBox();
                    picture.Image = sheet;
                    picture.Size = sheet.Size;
                    picture.Location = new Point(0, top);
                    preview.Controls.Add(picture);
                }
                preview.ShowDialog(this);
            }
        }
    }
}
