/*
 * Runs an eight-step wizard that estimates how much table and backup storage a SQL Server or
 * Oracle database could save through compression, then fills an executive report with the figures.
 * MainForm_Load leaves only the introduction page, and OpenNextTab adds each later page on its
 * first visit, so the tab order always follows the steps. The connection step creates the sqls or
 * oracle object. The options step hands that object to backgroundWorker1, whose AnalyzeTables
 * gzip-compresses a random sample of each table and adds one row per table to dataSet.MainTable.
 * When the worker completes, FillStatistics turns the totals into labels and report strings, and
 * the backup step multiplies the database size by the number of kept copies. The last step copies
 * these shared fields into the report's formula fields, so the steps have to run in wizard order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.IO;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Win32;
using Xceed.Compression.Formats;
using Super2d3dGraphLibrary;
using System.Drawing.Drawing2D;

using System.Reflection;

namespace Database_Storage_Analyzer
{
    /// <summary>
    /// Holds every control of the wizard and the state passed between its steps: the connection
    /// objects, the working dataset, the authentication mode and the report strings.
    /// </summary>
    public class MainForm : Form
    {
        #region GUI declarations

        /// <summary>
        /// Designer-created components such as the save dialog and the background worker are
        /// tracked here and disposed with the form.
        /// </summary>
        private IContainer components;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private TabControl mainTab;
        private TabPage aboutPage;
        private TabPage connectionPage;
        private TabPage backupPage;
        private TabPage optionPage;
        private TabPage analysisPage;
        private TabPage reportPage;
        private Button aboutNext;
        private GroupBox groupBox1;
        private TextBox company;
        private TextBox name;
        private Label label2;
        private Label label1;
        private GroupBox groupBox2;
        private TextBox username;
        private ComboBox dataserver;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private TextBox port;
        private Label label8;
        private TextBox hostname;
        private Button connectionBack;
        private Button connectionNext;
        private TextBox password;
        private Button backupBack;
        private Button backupNext;
        private Button optionsNext;
        private Button optionsBack;
        private Button analysisBack;
        private Button analysisNext;
        private Button reportBack;
        private Button reportPrint;
        private GroupBox groupBox3;
        private Label label11;
        private Label label10;
        private Label label9;
        private ComboBox frequency;
        private CheckBox checkTape;
        private CheckBox checkDisk;
        private Label label12;
        /// <summary>
        /// Retention period in months, from 0 to 1000 and 3 by default. backupNext_Click multiplies
        /// it by the number of backups per month.
        /// </summary>
        private NumericUpDown retention;
        private GroupBox groupBox4;
        private RadioButton simplifiedAnalysis;
        private RadioButton indepthAnalysis;
        private Label label13;
        /// <summary>
        /// Number of largest tables that a simplified analysis reads, from 0 to 10000 and 10 by
        /// default. A value of 0 makes AnalyzeTables read every table.
        /// </summary>
        private NumericUpDown largestTables;
        private GroupBox groupBox5;
        private Label label22;
        private Label label21;
        private Label label19;
        private Label label18;
        private Label hostLabel;
        private Label databaseLabel;
        private Label tablesNumberLabel;
        private Label dbsizeLabel;
        private DataGridView DataGrid;
        private Button Reset;
        private TabPage backupAnalysisPage;
        private Button backAnalysisNext;
        private Button backupAnalysisBack;
        private ComboBox databases;
        private Label label29;
        private Label label27;
        private Label label28;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        /// <summary>
        /// These value labels start as "Error" and are only overwritten by FillStatistics after an
        /// analysis has completed.
        /// </summary>
        private Label analysisSavings;
        private Label analysisCompression;
        private Label analysisCompressed;
        private Label analysisSize;
        private Label analysisTables;
        private Label analysisHostname;
        private Label analysisDatabase;
        private TextBox backupAdvice;
        private TabPage introPage;
        private Button introNext;
        private TextBox Intro;
        private Button aboutBack;
        private TextBox aboutText;
        private Super2D3dGraph analysisChart;
        private Button Visualize;
        private Label label14;
        private Label Step1;
        private Label Step2;
        private Label Step3;
        private Label Step4;
        private Label Step5;
        private Label Step6;
        private Label Step7;
        private Label Step8;
        private TextBox DatabaseText;
        private TextBox OptionsText;
        private TextBox textBox1;
        /// <summary>
        /// Designer instance, distinct from the dataSet field, which the analysis fills and which
        /// the grid and the report read.
        /// </summary>
        private DataSet1 DataSet1;
        private Button csvExport;
        private SaveFileDialog saveFileDialog1;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer reportViewer;
        /// <summary>
        /// Report bound to reportViewer. backAnalysisNext_Click sets its formula fields and its
        /// data source.
        /// </summary>
        private Executive_Report Executive_Report1;
        private PictureBox backupPicture;
        private Button cancelAnalysis;
        /// <summary>
        /// Supports progress reports and cancellation requests. Its DoWork, ProgressChanged and
        /// RunWorkerCompleted handlers appear near the end of the class.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private ProgressBar progressBar1;
        private ComboBox authentication;
        private Label authenticationLabel;
        private Super2D3dGraph backupChart;
        private Label totalLbl;
        private Label compressedSizeLbl;
        private Label averageCompressionLbl;
        private Label totalSizeLbl;
        private Label totalRecommendedLbl;
        private Label totalSavingsLbl;

        /// <summary>
        /// Standard designer disposal. The components container owns the non-visual parts created
        /// in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every page, places them in mainTab in wizard order and wires the event handlers.
        /// Equal minimum and maximum sizes fix the form at 900 by 680. MainForm_Load removes every
        /// page but the introduction right after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainTab = new System.Windows.Forms.TabControl();
            this.aboutPage = new System.Windows.Forms.TabPage();
            this.Step2 = new System.Windows.Forms.Label();
            this.aboutText = new System.Windows.Forms.TextBox();
            this.aboutBack = new System.Windows.Forms.Button();
            this.aboutNext = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.company = new System.Windows.Forms.TextBox();
            this.name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.introPage = new System.Windows.Forms.TabPage();
            this.Step1 = new System.Windows.Forms.Label();
            this.introNext = new System.Windows.Forms.Button();
            this.Intro = new System.Windows.Forms.TextBox();
            this.connectionPage = new System.Windows.Forms.TabPage();
            this.DatabaseText = new System.Windows.Forms.TextBox();
            this.Step3 = new System.Windows.Forms.Label();
            this.connectionBack = new System.Windows.Forms.Button();
            this.connectionNext = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.authentication = new System.Windows.Forms.ComboBox();
            this.authenticationLabel = new System.Windows.Forms.Label();
            this.databases = new System.Windows.Forms.ComboBox();
            this.password = new System.Windows.Forms.TextBox();
            this.port = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.hostname = new System.Windows.Forms.TextBox();
            this.username = new System.Windows.Forms.TextBox();
            this.dataserver = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.optionPage = new System.Windows.Forms.TabPage();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cancelAnalysis = new System.Windows.Forms.Button();
            this.OptionsText = new System.Windows.Forms.TextBox();
            this.Step4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tablesNumberLabel = new System.Windows.Forms.Label();
            this.dbsizeLabel = new System.Windows.Forms.Label();
            this.hostLabel = new System.Windows.Forms.Label();
            this.databaseLabel = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.largestTables = new System.Windows.Forms.NumericUpDown();
            this.simplifiedAnalysis = new System.Windows.Forms.RadioButton();
            this.indepthAnalysis = new System.Windows.Forms.RadioButton();
            this.optionsNext = new System.Windows.Forms.Button();
            this.optionsBack = new System.Windows.Forms.Button();
            this.analysisPage = new System.Windows.Forms.TabPage();
            this.totalRecommendedLbl = new System.Windows.Forms.Label();
            this.totalSavingsLbl = new System.Windows.Forms.Label();
            this.compressedSizeLbl = new System.Windows.Forms.Label();
            this.averageCompressionLbl = new System.Windows.Forms.Label();
            this.totalSizeLbl = new System.Windows.Forms.Label();
            this.totalLbl = new System.Windows.Forms.Label();
            this.csvExport = new System.Windows.Forms.Button();
            this.Step5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.Visualize = new System.Windows.Forms.Button();
            this.analysisSavings = new System.Windows.Forms.Label();
            this.analysisCompression = new System.Windows.Forms.Label();
            this.analysisCompressed = new System.Windows.Forms.Label();
            this.analysisSize = new System.Windows.Forms.Label();
            this.analysisTables = new System.Windows.Forms.Label();
            this.analysisHostname = new System.Windows.Forms.Label();
            this.analysisDatabase = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.Reset = new System.Windows.Forms.Button();
            this.analysisBack = new System.Windows.Forms.Button();
            this.analysisNext = new System.Windows.Forms.Button();
            this.analysisChart = new Super2d3dGraphLibrary.Super2D3dGraph();
            this.DataGrid = new System.Windows.Forms.DataGridView();
            this.backupPage = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.Step6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.retention = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.frequency = new System.Windows.Forms.ComboBox();
            this.checkTape = new System.Windows.Forms.CheckBox();
            this.checkDisk = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.backupBack = new System.Windows.Forms.Button();
            this.backupNext = new System.Windows.Forms.Button();
            this.backupAnalysisPage = new System.Windows.Forms.TabPage();
            this.backupChart = new Super2d3dGraphLibrary.Super2D3dGraph();
            this.backupPicture = new System.Windows.Forms.PictureBox();
            this.Step7 = new System.Windows.Forms.Label();
            this.backupAdvice = new System.Windows.Forms.TextBox();
            this.backAnalysisNext = new System.Windows.Forms.Button();
            this.backupAnalysisBack = new System.Windows.Forms.Button();
            this.reportPage = new System.Windows.Forms.TabPage();
            this.reportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.Executive_Report1 = new Executive_Report();
            this.Step8 = new System.Windows.Forms.Label();
            this.reportBack = new System.Windows.Forms.Button();
            this.reportPrint = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.DataSet1 = new Database_Storage_Analyzer.DataSet1();
            this.statusStrip.SuspendLayout();
            this.mainTab.SuspendLayout();
            this.aboutPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.introPage.SuspendLayout();
            this.connectionPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.optionPage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largestTables)).BeginInit();
            this.analysisPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            this.backupPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.retention)).BeginInit();
            this.backupAnalysisPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupPicture)).BeginInit();
            this.reportPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 624);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(892, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.aboutPage);
            this.mainTab.Controls.Add(this.introPage);
            this.mainTab.Controls.Add(this.connectionPage);
            this.mainTab.Controls.Add(this.optionPage);
            this.mainTab.Controls.Add(this.analysisPage);
            this.mainTab.Controls.Add(this.backupPage);
            this.mainTab.Controls.Add(this.backupAnalysisPage);
            this.mainTab.Controls.Add(this.reportPage);
            this.mainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTab.Location = new System.Drawing.Point(0, 0);
            this.mainTab.Name = "mainTab";
            this.mainTab.SelectedIndex = 0;
            this.mainTab.Size = new System.Drawing.Size(892, 624);
            this.mainTab.TabIndex = 3;
            // 
            // aboutPage
            // 
            this.aboutPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aboutPage.BackgroundImage")));
            this.aboutPage.Controls.Add(this.Step2);
            this.aboutPage.Controls.Add(this.aboutText);
            this.aboutPage.Controls.Add(this.aboutBack);
            this.aboutPage.Controls.Add(this.aboutNext);
            this.aboutPage.Controls.Add(this.groupBox1);
            this.aboutPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.aboutPage.Location = new System.Drawing.Point(4, 22);
            this.aboutPage.Name = "aboutPage";
            this.aboutPage.Padding = new System.Windows.Forms.Padding(3);
            this.aboutPage.Size = new System.Drawing.Size(884, 598);
            this.aboutPage.TabIndex = 0;
            this.aboutPage.Text = "About you";
            this.aboutPage.UseVisualStyleBackColor = true;
            // 
            // Step2
            // 
            this.Step2.AutoSize = true;
            this.Step2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Step2.Location = new System.Drawing.Point(407, 570);
            this.Step2.Name = "Step2";
            this.Step2.Size = new System.Drawing.Size(70, 13);
            this.Step2.TabIndex = 12;
            this.Step2.Text = "Step 2 of 8";
            // 
            // aboutText
            // 
            this.aboutText.BackColor = System.Drawing.SystemColors.Window;
            this.aboutText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.aboutText.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aboutText.Location = new System.Drawing.Point(289, 378);
            this.aboutText.Multiline = true;
            this.aboutText.Name = "aboutText";
            this.aboutText.ReadOnly = true;
            this.aboutText.Size = new System.Drawing.Size(306, 98);
            this.aboutText.TabIndex = 3;
            this.aboutText.Text = resources.GetString("aboutText.Text");
            // 
            // aboutBack
            // 
            this.aboutBack.Location = new System.Drawing.Point(720, 565);
            this.aboutBack.Name = "aboutBack";
            this.aboutBack.Size = new System.Drawing.Size(75, 23);
            this.aboutBack.TabIndex = 2;
            this.aboutBack.Text = "Back";
            this.aboutBack.UseVisualStyleBackColor = true;
            this.aboutBack.Click += new System.EventHandler(this.aboutBack_Click);
            // 
            // aboutNext
            // 
            this.aboutNext.Location = new System.Drawing.Point(801, 565);
            this.aboutNext.Name = "aboutNext";
            this.aboutNext.Size = new System.Drawing.Size(75, 23);
            this.aboutNext.TabIndex = 1;
            this.aboutNext.Text = "Next";
            this.aboutNext.UseVisualStyleBackColor = true;
            this.aboutNext.Click += new System.EventHandler(this.aboutNext_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.company);
            this.groupBox1.Controls.Add(this.name);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(289, 165);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(306, 190);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "About you";
            // 
            // company
            // 
            this.company.Location = new System.Drawing.Point(90, 127);
            this.company.Name = "company";
            this.company.Size = new System.Drawing.Size(183, 20);
            this.company.TabIndex = 2;
            // 
            // name
            // 
            this.name.Location = new System.Drawing.Point(90, 51);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(183, 20);
            this.name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(24, 130);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Company";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(24, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Full Name";
            // 
            // introPage
            // 
            this.introPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("introPage.BackgroundImage")));
            this.introPage.Controls.Add(this.Step1);
            this.introPage.Controls.Add(this.introNext);
            this.introPage.Controls.Add(this.Intro);
            this.introPage.Location = new System.Drawing.Point(4, 22);
            this.introPage.Name = "introPage";
            this.introPage.Padding = new System.Windows.Forms.Padding(3);
            this.introPage.Size = new System.Drawing.Size(884, 598);
            this.introPage.TabIndex = 7;
            this.introPage.Text = "Introduction";
            this.introPage.UseVisualStyleBackColor = true;
            // 
            // Step1
            // 
            this.Step1.AutoSize = true;
            this.Step1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Step1.Location = new System.Drawing.Point(407, 570);
            this.Step1.Name = "Step1";
            this.Step1.Size = new System.Drawing.Size(70, 13);
            this.Step1.TabIndex = 11;
            this.Step1.Text = "Step 1 of 8";
            // 
            // introNext
            // 
            this.introNext.Location = new System.Drawing.Point(801, 565);
            this.introNext.Name = "introNext";
            this.introNext.Size = new System.Drawing.Size(75, 23);
            this.introNext.TabIndex = 8;
            this.introNext.Text = "Next";
            this.introNext.UseVisualStyleBackColor = true;
            this.introNext.Click += new System.EventHandler(this.introNext_Click);
            // 
            // Intro
            // 
            this.Intro.BackColor = System.Drawing.SystemColors.Window;
            this.Intro.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Intro.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Intro.Location = new System.Drawing.Point(83, 159);
            this.Intro.Multiline = true;
            this.Intro.Name = "Intro";
            this.Intro.ReadOnly = true;
            this.Intro.Size = new System.Drawing.Size(719, 386);
            this.Intro.TabIndex = 7;
            this.Intro.Text = resources.GetString("Intro.Text");
            // 
            // connectionPage
            // 
            this.connectionPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("connectionPage.BackgroundImage")));
            this.connectionPage.Controls.Add(this.DatabaseText);
            this.connectionPage.Controls.Add(this.Step3);
            this.connectionPage.Controls.Add(this.connectionBack);
            this.connectionPage.Controls.Add(this.connectionNext);
            this.connectionPage.Controls.Add(this.groupBox2);
            this.connectionPage.Location = new System.Drawing.Point(4, 22);
            this.connectionPage.Name = "connectionPage";
            this.connectionPage.Padding = new System.Windows.Forms.Padding(3);
            this.connectionPage.Size = new System.Drawing.Size(884, 598);
            this.connectionPage.TabIndex = 1;
            this.connectionPage.Text = "Connection details";
            this.connectionPage.UseVisualStyleBackColor = true;
            // 
            // DatabaseText
            // 
            this.DatabaseText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DatabaseText.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DatabaseText.Location = new System.Drawing.Point(286, 432);
            this.DatabaseText.Multiline = true;
            this.DatabaseText.Name = "DatabaseText";
            this.DatabaseText.Size = new System.Drawing.Size(312, 105);
            this.DatabaseText.TabIndex = 14;
            this.DatabaseText.Text = resources.GetString("DatabaseText.Text");
            // 
            // Step3
            // 
            this.Step3.AutoSize = true;
            this.Step3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Step3.Location = new System.Drawing.Point(407, 570);
            this.Step3.Name = "Step3";
            this.Step3.Size = new System.Drawing.Size(70, 13);
            this.Step3.TabIndex = 13;
            this.Step3.Text = "Step 3 of 8";
            // 
            // connectionBack
            // 
            this.connectionBack.Location = new System.Drawing.Point(720, 565);
            this.connectionBack.Name = "connectionBack";
            this.connectionBack.Size = new System.Drawing.Size(75, 23);
            this.connectionBack.TabIndex = 2;
            this.connectionBack.Text = "Back";
            this.connectionBack.UseVisualStyleBackColor = true;
            this.connectionBack.Click += new System.EventHandler(this.connectionBack_Click);
            // 
            // connectionNext
            // 
            this.connectionNext.Location = new System.Drawing.Point(801, 565);
            this.connectionNext.Name = "connectionNext";
            this.connectionNext.Size = new System.Drawing.Size(75, 23);
            this.connectionNext.TabIndex = 1;
            this.connectionNext.Text = "Next";
            this.connectionNext.UseVisualStyleBackColor = true;
            this.connectionNext.Click += new System.EventHandler(this.connectionNext_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.authentication);
            this.groupBox2.Controls.Add(this.authenticationLabel);
            this.groupBox2.Controls.Add(this.databases);
            this.groupBox2.Controls.Add(this.password);
            this.groupBox2.Controls.Add(this.port);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.hostname);
            this.groupBox2.Controls.Add(this.username);
            this.groupBox2.Controls.Add(this.dataserver);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(286, 151);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(312, 261);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Database Connection";
            // 
            // authentication
            // 
            this.authentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.authentication.FormattingEnabled = true;
            this.authentication.Items.AddRange(new object[] {
            "Windows",
            "SQL Server"});
            this.authentication.Location = new System.Drawing.Point(137, 129);
            this.authentication.Name = "authentication";
            this.authentication.Size = new System.Drawing.Size(121, 21);
            this.authentication.TabIndex = 3;
            this.authentication.SelectedIndexChanged += new System.EventHandler(this.authentication_SelectedIndexChanged);
            // 
            // authenticationLabel
            // 
            this.authenticationLabel.AutoSize = true;
            this.authenticationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.authenticationLabel.Location = new System.Drawing.Point(41, 132);
            this.authenticationLabel.Name = "authenticationLabel";
            this.authenticationLabel.Size = new System.Drawing.Size(89, 13);
            this.authenticationLabel.TabIndex = 12;
            this.authenticationLabel.Text = "Authentication";
            // 
            // databases
            // 
            this.databases.FormattingEnabled = true;
            this.databases.Location = new System.Drawing.Point(137, 223);
            this.databases.Name = "databases";
            this.databases.Size = new System.Drawing.Size(121, 21);
            this.databases.TabIndex = 6;
            this.databases.Enter += new System.EventHandler(this.databases_Enter);
            this.databases.DropDown += new System.EventHandler(this.databases_DropDown);
            // 
            // password
            // 
            this.password.Location = new System.Drawing.Point(137, 192);
            this.password.Name = "password";
            this.password.PasswordChar = '*';
            this.password.Size = new System.Drawing.Size(121, 20);
            this.password.TabIndex = 5;
            // 
            // port
            // 
            this.port.Location = new System.Drawing.Point(137, 98);
            this.port.Name = "port";
            this.port.Size = new System.Drawing.Size(55, 20);
            this.port.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(41, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Port Number";
            // 
            // hostname
            // 
            this.hostname.Location = new System.Drawing.Point(137, 67);
            this.hostname.Name = "hostname";
            this.hostname.Size = new System.Drawing.Size(121, 20);
            this.hostname.TabIndex = 1;
            this.hostname.Text = "localhost";
            // 
            // username
            // 
            this.username.Location = new System.Drawing.Point(137, 161);
            this.username.Name = "username";
            this.username.Size = new System.Drawing.Size(121, 20);
            this.username.TabIndex = 4;
            // 
            // dataserver
            // 
            this.dataserver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataserver.FormattingEnabled = true;
            this.dataserver.Items.AddRange(new object[] {
            "SQL Server",
            "Oracle"});
            this.dataserver.Location = new System.Drawing.Point(137, 35);
            this.dataserver.Name = "dataserver";
            this.dataserver.Size = new System.Drawing.Size(121, 21);
            this.dataserver.TabIndex = 0;
            this.dataserver.SelectedIndexChanged += new System.EventHandler(this.dataserver_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(41, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Hostname";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(41, 195);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Password";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(41, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Username";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(41, 227);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Database";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(41, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Dataserver";
            // 
            // optionPage
            // 
            this.optionPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optionPage.BackgroundImage")));
            this.optionPage.Controls.Add(this.progressBar1);
            this.optionPage.Controls.Add(this.cancelAnalysis);
            this.optionPage.Controls.Add(this.OptionsText);
            this.optionPage.Controls.Add(this.Step4);
            this.optionPage.Controls.Add(this.groupBox5);
            this.optionPage.Controls.Add(this.groupBox4);
            this.optionPage.Controls.Add(this.optionsNext);
            this.optionPage.Controls.Add(this.optionsBack);
            this.optionPage.Location = new System.Drawing.Point(4, 22);
            this.optionPage.Name = "optionPage";
            this.optionPage.Padding = new System.Windows.Forms.Padding(3);
            this.optionPage.Size = new System.Drawing.Size(884, 598);
            this.optionPage.TabIndex = 3;
            this.optionPage.Text = "Analysis and Report Options";
            this.optionPage.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(179, 512);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(526, 38);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 17;
            this.progressBar1.UseWaitCursor = true;
            this.progressBar1.Visible = false;
            // 
            // cancelAnalysis
            // 
            this.cancelAnalysis.Location = new System.Drawing.Point(618, 565);
            this.cancelAnalysis.Name = "cancelAnalysis";
            this.cancelAnalysis.Size = new System.Drawing.Size(96, 23);
            this.cancelAnalysis.TabIndex = 18;
            this.cancelAnalysis.Text = "Cancel Analysis";
            this.cancelAnalysis.UseVisualStyleBackColor = true;
            this.cancelAnalysis.Visible = false;
            this.cancelAnalysis.Click += new System.EventHandler(this.cancelAnalysis_Click);
            // 
            // OptionsText
            // 
            this.OptionsText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OptionsText.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptionsText.Location = new System.Drawing.Point(116, 483);
            this.OptionsText.Multiline = true;
            this.OptionsText.Name = "OptionsText";
            this.OptionsText.Size = new System.Drawing.Size(653, 33);
            this.OptionsText.TabIndex = 17;
            this.OptionsText.Text = "Please specify the level of analysis required. Databases with many large tables ma" +
                "y require a long time.";
            this.OptionsText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Step4
            // 
            this.Step4.AutoSize = true;
            this.Step4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Step4.Location = new System.Drawing.Point(407, 570);
            this.Step4.Name = "Step4";
            this.Step4.Size = new System.Drawing.Size(70, 13);
            this.Step4.TabIndex = 13;
            this.Step4.Text = "Step 4 of 8";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tablesNumberLabel);
            this.groupBox5.Controls.Add(this.dbsizeLabel);
            this.groupBox5.Controls.Add(this.hostLabel);
            this.groupBox5.Controls.Add(this.databaseLabel);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Location = new System.Drawing.Point(116, 169);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(313, 282);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Database Information";
            // 
            // tablesNumberLabel
            // 
            this.tablesNumberLabel.AutoSize = true;
            this.tablesNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tablesNumberLabel.Location = new System.Drawing.Point(153, 179);
            this.tablesNumberLabel.Name = "tablesNumberLabel";
            this.tablesNumberLabel.Size = new System.Drawing.Size(0, 13);
            this.tablesNumberLabel.TabIndex = 16;
            // 
            // dbsizeLabel
            // 
            this.dbsizeLabel.AutoSize = true;
            this.dbsizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbsizeLabel.Location = new System.Drawing.Point(153, 137);
            this.dbsizeLabel.Name = "dbsizeLabel";
            this.dbsizeLabel.Size = new System.Drawing.Size(0, 13);
            this.dbsizeLabel.TabIndex = 15;
            // 
            // hostLabel
            // 
            this.hostLabel.AutoSize = true;
            this.hostLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hostLabel.Location = new System.Drawing.Point(153, 95);
            this.hostLabel.Name = "hostLabel";
            this.hostLabel.Size = new System.Drawing.Size(0, 13);
            this.hostLabel.TabIndex = 14;
            // 
            // databaseLabel
            // 
            this.databaseLabel.AutoSize = true;
            this.databaseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.databaseLabel.Location = new System.Drawing.Point(153, 53);
            this.databaseLabel.Name = "databaseLabel";
            this.databaseLabel.Size = new System.Drawing.Size(0, 13);
            this.databaseLabel.TabIndex = 13;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(34, 178);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(107, 13);
            this.label22.TabIndex = 12;
            this.label22.Text = "Number of tables:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(34, 136);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(93, 13);
            this.label21.TabIndex = 11;
            this.label21.Text = "Database Size:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(34, 94);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 13);
            this.label19.TabIndex = 10;
            this.label19.Text = "Hostname:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(34, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(101, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "Database Name:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.largestTables);
            this.groupBox4.Controls.Add(this.simplifiedAnalysis);
            this.groupBox4.Controls.Add(this.indepthAnalysis);
            this.groupBox4.Location = new System.Drawing.Point(456, 169);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(313, 282);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Options";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(179, 172);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "largest tables";
            // 
            // largestTables
            // 
            this.largestTables.Location = new System.Drawing.Point(131, 169);
            this.largestTables.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.largestTables.Name = "largestTables";
            this.largestTables.Size = new System.Drawing.Size(42, 20);
            this.largestTables.TabIndex = 3;
            this.largestTables.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // simplifiedAnalysis
            // 
            this.simplifiedAnalysis.AutoSize = true;
            this.simplifiedAnalysis.Location = new System.Drawing.Point(16, 170);
            this.simplifiedAnalysis.Name = "simplifiedAnalysis";
            this.simplifiedAnalysis.Size = new System.Drawing.Size(116, 17);
            this.simplifiedAnalysis.TabIndex = 1;
            this.simplifiedAnalysis.TabStop = true;
            this.simplifiedAnalysis.Text = "Simplified Analysis: ";
            this.simplifiedAnalysis.UseVisualStyleBackColor = true;
            // 
            // indepthAnalysis
            // 
            this.indepthAnalysis.AutoSize = true;
            this.indepthAnalysis.Checked = true;
            this.indepthAnalysis.Location = new System.Drawing.Point(16, 93);
            this.indepthAnalysis.Name = "indepthAnalysis";
            this.indepthAnalysis.Size = new System.Drawing.Size(283, 17);
            this.indepthAnalysis.TabIndex = 0;
            this.indepthAnalysis.TabStop = true;
            this.indepthAnalysis.Text = "In depth Analysis (recommended for smaller databases)";
            this.indepthAnalysis.UseVisualStyleBackColor = true;
            // 
            // optionsNext
            // 
            this.optionsNext.Location = new System.Drawing.Point(801, 565);
            this.optionsNext.Name = "optionsNext";
            this.optionsNext.Size = new System.Drawing.Size(75, 23);
            this.optionsNext.TabIndex = 4;
            this.optionsNext.Text = "Next";
            this.optionsNext.UseVisualStyleBackColor = true;
            this.optionsNext.Click += new System.EventHandler(this.optionsNext_Click);
            // 
            // optionsBack
            // 
            this.optionsBack.Location = new System.Drawing.Point(720, 565);
            this.optionsBack.Name = "optionsBack";
            this.optionsBack.Size = new System.Drawing.Size(75, 23);
            this.optionsBack.TabIndex = 5;
            this.optionsBack.Text = "Back";
            this.optionsBack.UseVisualStyleBackColor = true;
            this.optionsBack.Click += new System.EventHandler(this.optionsBack_Click);
            // 
            // analysisPage
            // 
            this.analysisPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("analysisPage.BackgroundImage")));
            this.analysisPage.Controls.Add(this.totalRecommendedLbl);
            this.analysisPage.Controls.Add(this.totalSavingsLbl);
            this.analysisPage.Controls.Add(this.compressedSizeLbl);
            this.analysisPage.Controls.Add(this.averageCompressionLbl);
            this.analysisPage.Controls.Add(this.totalSizeLbl);
            this.analysisPage.Controls.Add(this.totalLbl);
            this.analysisPage.Controls.Add(this.csvExport);
            this.analysisPage.Controls.Add(this.Step5);
            this.analysisPage.Controls.Add(this.label14);
            this.analysisPage.Controls.Add(this.Visualize);
            this.analysisPage.Controls.Add(this.analysisSavings);
            this.analysisPage.Controls.Add(this.analysisCompression);
            this.analysisPage.Controls.Add(this.analysisCompressed);
            this.analysisPage.Controls.Add(this.analysisSize);
            this.analysisPage.Controls.Add(this.analysisTables);
            this.analysisPage.Controls.Add(this.analysisHostname);
            this.analysisPage.Controls.Add(this.analysisDatabase);
            this.analysisPage.Controls.Add(this.label29);
            this.analysisPage.Controls.Add(this.label27);
            this.analysisPage.Controls.Add(this.label28);
            this.analysisPage.Controls.Add(this.label26);
            this.analysisPage.Controls.Add(this.label25);
            this.analysisPage.Controls.Add(this.label24);
            this.analysisPage.Controls.Add(this.label23);
            this.analysisPage.Controls.Add(this.Reset);
            this.analysisPage.Controls.Add(this.analysisBack);
            this.analysisPage.Controls.Add(this.analysisNext);
            this.analysisPage.Controls.Add(this.analysisChart);
            this.analysisPage.Controls.Add(this.DataGrid);
            this.analysisPage.Location = new System.Drawing.Point(4, 22);
            this.analysisPage.Name = "analysisPage";
            this.analysisPage.Padding = new System.Windows.Forms.Padding(3);
            this.analysisPage.Size = new System.Drawing.Size(884, 598);
            this.analysisPage.TabIndex = 4;
            this.analysisPage.Text = "In-depth Analysis";
            this.analysisPage.UseVisualStyleBackColor = true;
            // 
            // totalRecommendedLbl
            // 
            this.totalRecommendedLbl.AutoSize = true;
            this.totalRecommendedLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalRecommendedLbl.Location = new System.Drawing.Point(804, 529);
            this.totalRecommendedLbl.Name = "totalRecommendedLbl";
            this.totalRecommendedLbl.Size = new System.Drawing.Size(14, 13);
            this.totalRecommendedLbl.TabIndex = 37;
            this.totalRecommendedLbl.Text = "0";
            // 
            // totalSavingsLbl
            // 
            this.totalSavingsLbl.AutoSize = true;
            this.totalSavingsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSavingsLbl.Location = new System.Drawing.Point(693, 529);
            this.totalSavingsLbl.Name = "totalSavingsLbl";
            this.totalSavingsLbl.Size = new System.Drawing.Size(14, 13);
            this.totalSavingsLbl.TabIndex = 36;
            this.totalSavingsLbl.Text = "0";
            // 
            // compressedSizeLbl
            // 
            this.compressedSizeLbl.AutoSize = true;
            this.compressedSizeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.compressedSizeLbl.Location = new System.Drawing.Point(579, 529);
            this.compressedSizeLbl.Name = "compressedSizeLbl";
            this.compressedSizeLbl.Size = new System.Drawing.Size(14, 13);
            this.compressedSizeLbl.TabIndex = 35;
            this.compressedSizeLbl.Text = "0";
            // 
            // averageCompressionLbl
            // 
            this.averageCompressionLbl.AutoSize = true;
            this.averageCompressionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.averageCompressionLbl.Location = new System.Drawing.Point(476, 529);
            this.averageCompressionLbl.Name = "averageCompressionLbl";
            this.averageCompressionLbl.Size = new System.Drawing.Size(14, 13);
            this.averageCompressionLbl.TabIndex = 34;
            this.averageCompressionLbl.Text = "0";
            // 
            // totalSizeLbl
            // 
            this.totalSizeLbl.AutoSize = true;
            this.totalSizeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSizeLbl.Location = new System.Drawing.Point(376, 529);
            this.totalSizeLbl.Name = "totalSizeLbl";
            this.totalSizeLbl.Size = new System.Drawing.Size(14, 13);
            this.totalSizeLbl.TabIndex = 33;
            this.totalSizeLbl.Text = "0";
            // 
            // totalLbl
            // 
            this.totalLbl.AutoSize = true;
            this.totalLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalLbl.Location = new System.Drawing.Point(208, 529);
            this.totalLbl.Name = "totalLbl";
            this.totalLbl.Size = new System.Drawing.Size(123, 13);
            this.totalLbl.TabIndex = 32;
            this.totalLbl.Text = "Total Recommended";
            // 
            // csvExport
            // 
            this.csvExport.Location = new System.Drawing.Point(558, 565);
            this.csvExport.Name = "csvExport";
            this.csvExport.Size = new System.Drawing.Size(75, 23);
            this.csvExport.TabIndex = 31;
            this.csvExport.Text = "Export CSV";
            this.csvExport.UseVisualStyleBackColor = true;
            this.csvExport.Click += new System.EventHandler(this.csvExport_Click);
            // 
            // Step5
            // 
            this.Step5.AutoSize = true;
            this.Step5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Step5.Location = new System.Drawing.Point(407, 570);
            this.Step5.Name = "Step5";
            this.Step5.Size = new System.Drawing.Size(70, 13);
            this.Step5.TabIndex = 28;
            this.Step5.Text = "Step 5 of 8";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label14.Location = new System.Drawing.Point(21, 162);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(131, 22);
            this.label14.TabIndex = 27;
            this.label14.Text = "Analyzed Tables";
            // 
            // Visualize
            // 
            this.Visualize.Location = new System.Drawing.Point(639, 565);
            this.Visualize.Name = "Visualize";
            this.Visualize.Size = new System.Drawing.Size(75, 23);
            this.Visualize.TabIndex = 26;
            this.Visualize.Text = "Chart";
            this.Visualize.UseVisualStyleBackColor = true;
            this.Visualize.Click += new System.EventHandler(this.Visualize_Click);
            // 
            // analysisSavings
            // 
            this.analysisSavings.AutoSize = true;
            this.analysisSavings.Location = new System.Drawing.Point(136, 370);
            this.analysisSavings.Name = "analysisSavings";
            this.analysisSavings.Size = new System.Drawing.Size(29, 13);
            this.analysisSavings.TabIndex = 22;
            this.analysisSavings.Text = "Error";
            this.analysisSavings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // analysisCompression
            // 
            this.analysisCompression.AutoSize = true;
            this.analysisCompression.Location = new System.Drawing.Point(136, 342);
            this.analysisCompression.Name = "analysisCompression";
            this.analysisCompression.Size = new System.Drawing.Size(29, 13);
            this.analysisCompression.TabIndex = 21;
            this.analysisCompression.Text = "Error";
            this.analysisCompression.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // analysisCompressed
            // 
            this.analysisCompressed.AutoSize = true;
            this.analysisCompressed.Location = new System.Drawing.Point(136, 314);
            this.analysisCompressed.Name = "analysisCompressed";
            this.analysisCompressed.Size = new System.Drawing.Size(29, 13);
            this.analysisCompressed.TabIndex = 20;
            this.analysisCompressed.Text = "Error";
            this.analysisCompressed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // analysisSize
            // 
            this.analysisSize.AutoSize = true;
            this.analysisSize.Location = new System.Drawing.Point(136, 286);
            this.analysisSize.Name = "analysisSize";
            this.analysisSize.Size = new System.Drawing.Size(29, 13);
            this.analysisSize.TabIndex = 19;
            this.analysisSize.Text = "Error";
            this.analysisSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // analysisTables
            // 
            this.analysisTables.AutoSize = true;
            this.analysisTables.Location = new System.Drawing.Point(136, 258);
            this.analysisTables.Name = "analysisTables";
            this.analysisTables.Size = new System.Drawing.Size(29, 13);
            this.analysisTables.TabIndex = 18;
            this.analysisTables.Text = "Error";
            this.analysisTables.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // analysisHostname
            // 
            this.analysisHostname.AutoSize = true;
            this.analysisHostname.Location = new System.Drawing.Point(86, 230);
            this.analysisHostname.Name = "analysisHostname";
            this.analysisHostname.Size = new System.Drawing.Size(29, 13);
            this.analysisHostname.TabIndex = 17;
            this.analysisHostname.Text = "Error";
            // 
            // analysisDatabase
            // 
            this.analysisDatabase.AutoSize = true;
            this.analysisDatabase.Location = new System.Drawing.Point(83, 202);
            this.analysisDatabase.Name = "analysisDatabase";
            this.analysisDatabase.Size = new System.Drawing.Size(29, 13);
            this.analysisDatabase.TabIndex = 16;
            this.analysisDatabase.Text = "Error";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(22, 314);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(107, 13);
            this.label29.TabIndex = 15;
            this.label29.Text = "Compressed Size:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(22, 258);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(107, 13);
            this.label27.TabIndex = 14;
            this.label27.Text = "Number of tables:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(22, 286);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 13);
            this.label28.TabIndex = 13;
            this.label28.Text = "Current Size:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(22, 230);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(67, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "Hostname:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(22, 202);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 13);
            this.label25.TabIndex = 7;
            this.label25.Text = "Database:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(22, 342);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(112, 13);
            this.label24.TabIndex = 6;
            this.label24.Text = "Avg. Compression:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(22, 370);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 13);
            this.label23.TabIndex = 5;
            this.label23.Text = "Total Savings:";
            // 
            // Reset
            // 
            this.Reset.Enabled = false;
            this.Reset.Location = new System.Drawing.Point(24, 414);
            this.Reset.Name = "Reset";
            this.Reset.Size = new System.Drawing.Size(75, 23);
            this.Reset.TabIndex = 4;
            this.Reset.Text = "Reset Data";
            this.Reset.UseVisualStyleBackColor = true;
            this.Reset.Visible = false;
            this.Reset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // analysisBack
            // 
            this.analysisBack.Location = new System.Drawing.Point(720, 565);
            this.analysisBack.Name = "analysisBack";
            this.analysisBack.Size = new System.Drawing.Size(75, 23);
            this.analysisBack.TabIndex = 1;
            this.analysisBack.Text = "Back";
            this.analysisBack.UseVisualStyleBackColor = true;
            this.analysisBack.Click += new System.EventHandler(this.analysisBack_Click);
            // 
            // analysisNext
            // 
            this.analysisNext.Location = new System.Drawing.Point(801, 565);
            this.analysisNext.Name = "analysisNext";
            this.analysisNext.Size = new System.Drawing.Size(75, 23);
            this.analysisNext.TabIndex = 0;
            this.analysisNext.Text = "Next";
            this.analysisNext.UseVisualStyleBackColor = true;
            this.analysisNext.Click += new System.EventHandler(this.analysisNext_Click);
            // 
            // analysisChart
            // 
            this.analysisChart.AutoRefresh = true;
            this.analysisChart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.analysisChart.BackStyle = Super2d3dGraphLibrary.STYLEBACKGROUND.PanelColor;
            this.analysisChart.BorderColor = System.Drawing.Color.Transparent;
            this.analysisChart.BubbleMaxRadius = 100;
            this.analysisChart.BuiltinDialogAllowed = true;
            this.analysisChart.BuiltinDialogLanguage = Super2d3dGraphLibrary.LANGUAGE.English;
            this.analysisChart.Calculation = Super2d3dGraphLibrary.CALCULATION.Sum;
            this.analysisChart.CastShadows = false;
            this.analysisChart.ChartInnerRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.analysisChart.CompositeMode = false;
            this.analysisChart.DataTableBackColor = System.Drawing.Color.White;
            this.analysisChart.DataTableColor = System.Drawing.Color.Black;
            this.analysisChart.DataTableFont = new System.Drawing.Font("Arial", 12F);
            this.analysisChart.DataTableText = "Data Table";
            this.analysisChart.Depth = 30;
            this.analysisChart.GridBackgroundImage = null;
            this.analysisChart.GridBackgroundImageTransparency = 0;
            this.analysisChart.HoleSize = 40;
            this.analysisChart.HotSpotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(64)))));
            this.analysisChart.HotSpotColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.analysisChart.HotSpotsEnabled = false;
            this.analysisChart.Image = ((System.Drawing.Bitmap)(resources.GetObject("analysisChart.Image")));
            this.analysisChart.ItemsHighlight = null;
            this.analysisChart.ItemsLegend = null;
            this.analysisChart.LegendAlignment = Super2d3dGraphLibrary.STYLEALIGNMENT.far;
            this.analysisChart.LegendBackColor = System.Drawing.Color.White;
            this.analysisChart.LegendColor = System.Drawing.Color.Black;
            this.analysisChart.LegendFont = new System.Drawing.Font("Arial", 12F);
            this.analysisChart.LegendText = "Legend";
            this.analysisChart.LicenseeIdentifier = "";
            this.analysisChart.Location = new System.Drawing.Point(211, 147);
            this.analysisChart.MarginBottom = 20;
            this.analysisChart.MarginLeft = 20;
            this.analysisChart.MarginRight = 20;
            this.analysisChart.MarginTop = 20;
            this.analysisChart.MarkHighest = false;
            this.analysisChart.MarkLowest = false;
            this.analysisChart.Name = "analysisChart";
            this.analysisChart.PointSize = 4;
            this.analysisChart.PointStyle = Super2d3dGraphLibrary.STYLEPOINT.cylinders;
            this.analysisChart.Quality = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.analysisChart.Resolution = 72;
            this.analysisChart.Series = null;
            this.analysisChart.SeriesColor = null;
            this.analysisChart.SeriesFillStyle = null;
            this.analysisChart.SeriesLegend = null;
            this.analysisChart.SeriesLineStyle = null;
            this.analysisChart.SeriesPictures = null;
            this.analysisChart.ShadowColored = false;
            this.analysisChart.ShadowOffset = 5;
            this.analysisChart.ShadowSmooth = true;
            this.analysisChart.ShowDataTable = true;
            this.analysisChart.ShowDividerX = false;
            this.analysisChart.ShowItemsLegend = false;
            this.analysisChart.ShowLegend = true;
            this.analysisChart.ShowLegendInDataTable = true;
            this.analysisChart.ShowPoints = true;
            this.analysisChart.ShowSolidColors = false;
            this.analysisChart.ShowSurface3d = true;
            this.analysisChart.ShowValues = true;
            this.analysisChart.ShowXAxis = false;
            this.analysisChart.Size = new System.Drawing.Size(665, 415);
            this.analysisChart.SlantX = 30F;
            this.analysisChart.SlantY = 30F;
            this.analysisChart.Style = Super2d3dGraphLibrary.STYLE2D3D.PieChart;
            this.analysisChart.TabIndex = 25;
            this.analysisChart.Thickness = 30;
            this.analysisChart.Title = "";
            this.analysisChart.TitleColor = System.Drawing.Color.Black;
            this.analysisChart.TitleFont = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.analysisChart.ValuesAlignment = System.Drawing.StringAlignment.Far;
            this.analysisChart.ValuesBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.analysisChart.ValuesColor = System.Drawing.Color.Black;
            this.analysisChart.ValuesFont = new System.Drawing.Font("Arial", 12F);
            this.analysisChart.ValuesFormat = "N";
            this.analysisChart.ValuesLocationStyle = Super2d3dGraphLibrary.STYLECAPTIONLOCATION.far;
            this.analysisChart.ValuesStyle = Super2d3dGraphLibrary.STYLECAPTION.percentage;
            this.analysisChart.Visible = false;
            this.analysisChart.WallsBackColorPrincipal = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(148)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.analysisChart.WallsBackColorSecondary = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(148)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.analysisChart.WallsBackStyle = Super2d3dGraphLibrary.STYLEWALLBACKGROUND.PrincipalColor;
            this.analysisChart.WallStyle = Super2d3dGraphLibrary.STYLEWALLS.Product;
            this.analysisChart.XAxisColor = System.Drawing.Color.Black;
            this.analysisChart.XAxisDividersCount = 0;
            this.analysisChart.XAxisHeight = 1000;
            this.analysisChart.XAxisLabelsRotated = false;
            this.analysisChart.XAxisLabelsRotated90 = false;
            this.analysisChart.XAxisNumericFormat = "N";
            this.analysisChart.XAxisScaleMaximum = 0F;
            this.analysisChart.XAxisScaleMaximumDateTime = new System.DateTime(0L);
            this.analysisChart.XAxisScaleMinimum = 0F;
            this.analysisChart.XAxisScaleMinimumDateTime = new System.DateTime(0L);
            this.analysisChart.XAxisScaleMode = Super2d3dGraphLibrary.SCALEMODE.Automatic;
            this.analysisChart.XAxisTitle = "";
            this.analysisChart.XAxisTitleFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.analysisChart.XAxisValuesFont = new System.Drawing.Font("Arial", 12F);
            this.analysisChart.YAxisColor = System.Drawing.Color.Black;
            this.analysisChart.YAxisDividersCount = 10;
            this.analysisChart.YAxisLabelsRotated = false;
            this.analysisChart.YAxisLeftWidth = 0;
            this.analysisChart.YAxisLocation = Super2d3dGraphLibrary.STYLEYAXISLOCATION.Left;
            this.analysisChart.YAxisNumericFormat = "N";
            this.analysisChart.YAxisRightWidth = 0;
            this.analysisChart.YAxisScaleMaximum = 0F;
            this.analysisChart.YAxisScaleMinimum = 0F;
            this.analysisChart.YAxisScaleMode = Super2d3dGraphLibrary.SCALEMODE.Automatic;
            this.analysisChart.YAxisShowDividers = true;
            this.analysisChart.YAxisTitle = "";
            this.analysisChart.YAxisTitleFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.analysisChart.YAxisValuesFont = new System.Drawing.Font("Arial", 12F);
            // 
            // DataGrid
            // 
            this.DataGrid.AllowUserToAddRows = false;
            this.DataGrid.AllowUserToDeleteRows = false;
            this.DataGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.DataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid.Location = new System.Drawing.Point(211, 147);
            this.DataGrid.Name = "DataGrid";
            this.DataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGrid.Size = new System.Drawing.Size(665, 367);
            this.DataGrid.TabIndex = 3;
            this.DataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellEndEdit);
            // 
            // backupPage
            // 
            this.backupPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backupPage.BackgroundImage")));
            this.backupPage.Controls.Add(this.textBox1);
            this.backupPage.Controls.Add(this.Step6);
            this.backupPage.Controls.Add(this.groupBox3);
            this.backupPage.Controls.Add(this.backupBack);
            this.backupPage.Controls.Add(this.backupNext);
            this.backupPage.Location = new System.Drawing.Point(4, 22);
            this.backupPage.Name = "backupPage";
            this.backupPage.Padding = new System.Windows.Forms.Padding(3);
            this.backupPage.Size = new System.Drawing.Size(884, 598);
            this.backupPage.TabIndex = 2;
            this.backupPage.Text = "Backup Information";
            this.backupPage.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(283, 475);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(318, 41);
            this.textBox1.TabIndex = 18;
            this.textBox1.Text = "Please provide information about your backup policy.";
            // 
            // Step6
            // 
            this.Step6.AutoSize = true;
            this.Step6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Step6.Location = new System.Drawing.Point(407, 570);
            this.Step6.Name = "Step6";
            this.Step6.Size = new System.Drawing.Size(70, 13);
            this.Step6.TabIndex = 13;
            this.Step6.Text = "Step 6 of 8";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.retention);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.frequency);
            this.groupBox3.Controls.Add(this.checkTape);
            this.groupBox3.Controls.Add(this.checkDisk);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(308, 179);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(269, 275);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Backup policy";
            // 
            // retention
            // 
            this.retention.Location = new System.Drawing.Point(131, 193);
            this.retention.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.retention.Name = "retention";
            this.retention.Size = new System.Drawing.Size(47, 20);
            this.retention.TabIndex = 7;
            this.retention.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(184, 195);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Months";
            // 
            // frequency
            // 
            this.frequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequency.FormattingEnabled = true;
            this.frequency.Items.AddRange(new object[] {
            "Daily",
            "Weekly",
            "Biweekly",
            "Monthly"});
            this.frequency.Location = new System.Drawing.Point(131, 128);
            this.frequency.Name = "frequency";
            this.frequency.Size = new System.Drawing.Size(121, 21);
            this.frequency.TabIndex = 5;
            // 
            // checkTape
            // 
            this.checkTape.AutoSize = true;
            this.checkTape.Location = new System.Drawing.Point(184, 61);
            this.checkTape.Name = "checkTape";
            this.checkTape.Size = new System.Drawing.Size(51, 17);
            this.checkTape.TabIndex = 4;
            this.checkTape.Text = "Tape";
            this.checkTape.UseVisualStyleBackColor = true;
            // 
            // checkDisk
            // 
            this.checkDisk.AutoSize = true;
            this.checkDisk.Checked = true;
            this.checkDisk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDisk.Location = new System.Drawing.Point(131, 61);
            this.checkDisk.Name = "checkDisk";
            this.checkDisk.Size = new System.Drawing.Size(47, 17);
            this.checkDisk.TabIndex = 3;
            this.checkDisk.Text = "Disk";
            this.checkDisk.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 195);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Retention Period";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(16, 131);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Backup Frequency";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Your backup type";
            // 
            // backupBack
            // 
            this.backupBack.Location = new System.Drawing.Point(720, 565);
            this.backupBack.Name = "backupBack";
            this.backupBack.Size = new System.Drawing.Size(75, 23);
            this.backupBack.TabIndex = 1;
            this.backupBack.Text = "Back";
            this.backupBack.UseVisualStyleBackColor = true;
            this.backupBack.Click += new System.EventHandler(this.backupBack_Click);
            // 
            // backupNext
            // 
            this.backupNext.Location = new System.Drawing.Point(801, 565);
            this.backupNext.Name = "backupNext";
            this.backupNext.Size = new System.Drawing.Size(75, 23);
            this.backupNext.TabIndex = 0;
            this.backupNext.Text = "Next";
            this.backupNext.UseVisualStyleBackColor = true;
            this.backupNext.Click += new System.EventHandler(this.backupNext_Click);
            // 
            // backupAnalysisPage
            // 
            this.backupAnalysisPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backupAnalysisPage.BackgroundImage")));
            this.backupAnalysisPage.Controls.Add(this.backupChart);
            this.backupAnalysisPage.Controls.Add(this.backupPicture);
            this.backupAnalysisPage.Controls.Add(this.Step7);
            this.backupAnalysisPage.Controls.Add(this.backupAdvice);
            this.backupAnalysisPage.Controls.Add(this.backAnalysisNext);
            this.backupAnalysisPage.Controls.Add(this.backupAnalysisBack);
            this.backupAnalysisPage.Location = new System.Drawing.Point(4, 22);
            this.backupAnalysisPage.Name = "backupAnalysisPage";
            this.backupAnalysisPage.Size = new System.Drawing.Size(884, 598);
            this.backupAnalysisPage.TabIndex = 6;
            this.backupAnalysisPage.Text = "Backup Analysis";
            this.backupAnalysisPage.UseVisualStyleBackColor = true;
            // 
            // backupChart
            // 
            this.backupChart.AutoRefresh = true;
            this.backupChart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.backupChart.BackStyle = Super2d3dGraphLibrary.STYLEBACKGROUND.PanelColor;
            this.backupChart.BorderColor = System.Drawing.Color.Transparent;
            this.backupChart.BubbleMaxRadius = 100;
            this.backupChart.BuiltinDialogAllowed = true;
            this.backupChart.BuiltinDialogLanguage = Super2d3dGraphLibrary.LANGUAGE.English;
            this.backupChart.Calculation = Super2d3dGraphLibrary.CALCULATION.Sum;
            this.backupChart.CastShadows = false;
            this.backupChart.ChartInnerRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.backupChart.CompositeMode = false;
            this.backupChart.DataTableBackColor = System.Drawing.Color.White;
            this.backupChart.DataTableColor = System.Drawing.Color.Black;
            this.backupChart.DataTableFont = new System.Drawing.Font("Arial", 12F);
            this.backupChart.DataTableText = "Data Table";
            this.backupChart.Depth = 30;
            this.backupChart.GridBackgroundImage = null;
            this.backupChart.GridBackgroundImageTransparency = 0;
            this.backupChart.HoleSize = 40;
            this.backupChart.HotSpotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(64)))));
            this.backupChart.HotSpotColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.backupChart.HotSpotsEnabled = false;
            this.backupChart.Image = ((System.Drawing.Bitmap)(resources.GetObject("backupChart.Image")));
            this.backupChart.ItemsHighlight = null;
            this.backupChart.ItemsLegend = null;
            this.backupChart.LegendAlignment = Super2d3dGraphLibrary.STYLEALIGNMENT.far;
            this.backupChart.LegendBackColor = System.Drawing.Color.White;
            this.backupChart.LegendColor = System.Drawing.Color.Black;
            this.backupChart.LegendFont = new System.Drawing.Font("Arial", 12F);
            this.backupChart.LegendText = "Legend";
            this.backupChart.LicenseeIdentifier = "";
            this.backupChart.Location = new System.Drawing.Point(433, 151);
            this.backupChart.MarginBottom = 20;
            this.backupChart.MarginLeft = 20;
            this.backupChart.MarginRight = 20;
            this.backupChart.MarginTop = 20;
            this.backupChart.MarkHighest = false;
            this.backupChart.MarkLowest = false;
            this.backupChart.Name = "backupChart";
            this.backupChart.PointSize = 4;
            this.backupChart.PointStyle = Super2d3dGraphLibrary.STYLEPOINT.cylinders;
            this.backupChart.Quality = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.backupChart.Resolution = 72;
            this.backupChart.Series = null;
            this.backupChart.SeriesColor = null;
            this.backupChart.SeriesFillStyle = null;
            this.backupChart.SeriesLegend = null;
            this.backupChart.SeriesLineStyle = null;
            this.backupChart.SeriesPictures = null;
            this.backupChart.ShadowColored = false;
            this.backupChart.ShadowOffset = 5;
            this.backupChart.ShadowSmooth = true;
            this.backupChart.ShowDataTable = true;
            this.backupChart.ShowDividerX = false;
            this.backupChart.ShowItemsLegend = false;
            this.backupChart.ShowLegend = true;
            this.backupChart.ShowLegendInDataTable = true;
            this.backupChart.ShowPoints = true;
            this.backupChart.ShowSolidColors = false;
            this.backupChart.ShowSurface3d = true;
            this.backupChart.ShowValues = true;
            this.backupChart.ShowXAxis = false;
            this.backupChart.Size = new System.Drawing.Size(443, 405);
            this.backupChart.SlantX = 30F;
            this.backupChart.SlantY = 30F;
            this.backupChart.Style = Super2d3dGraphLibrary.STYLE2D3D.PieChart;
            this.backupChart.TabIndex = 26;
            this.backupChart.Thickness = 30;
            this.backupChart.Title = "";
            this.backupChart.TitleColor = System.Drawing.Color.Black;
            this.backupChart.TitleFont = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.backupChart.ValuesAlignment = System.Drawing.StringAlignment.Far;
            this.backupChart.ValuesBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.backupChart.ValuesColor = System.Drawing.Color.Black;
            this.backupChart.ValuesFont = new System.Drawing.Font("Arial", 12F);
            this.backupChart.ValuesFormat = "N";
            this.backupChart.ValuesLocationStyle = Super2d3dGraphLibrary.STYLECAPTIONLOCATION.far;
            this.backupChart.ValuesStyle = Super2d3dGraphLibrary.STYLECAPTION.percentage;
            this.backupChart.WallsBackColorPrincipal = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(148)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.backupChart.WallsBackColorSecondary = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(148)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.backupChart.WallsBackStyle = Super2d3dGraphLibrary.STYLEWALLBACKGROUND.PrincipalColor;
            this.backupChart.WallStyle = Super2d3dGraphLibrary.STYLEWALLS.Product;
            this.backupChart.XAxisColor = System.Drawing.Color.Black;
            this.backupChart.XAxisDividersCount = 0;
            this.backupChart.XAxisHeight = 1000;
            this.backupChart.XAxisLabelsRotated = false;
            this.backupChart.XAxisLabelsRotated90 = false;
            this.backupChart.XAxisNumericFormat = "N";
            this.backupChart.XAxisScaleMaximum = 0F;
            this.backupChart.XAxisScaleMaximumDateTime = new System.DateTime(0L);
            this.backupChart.XAxisScaleMinimum = 0F;
            this.backupChart.XAxisScaleMinimumDateTime = new System.DateTime(0L);
            this.backupChart.XAxisScaleMode = Super2d3dGraphLibrary.SCALEMODE.Automatic;
            this.backupChart.XAxisTitle = "";
            this.backupChart.XAxisTitleFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.backupChart.XAxisValuesFont = new System.Drawing.Font("Arial", 12F);
            this.backupChart.YAxisColor = System.Drawing.Color.Black;
            this.backupChart.YAxisDividersCount = 10;
            this.backupChart.YAxisLabelsRotated = false;
            this.backupChart.YAxisLeftWidth = 0;
            this.backupChart.YAxisLocation = Super2d3dGraphLibrary.STYLEYAXISLOCATION.Left;
            this.backupChart.YAxisNumericFormat = "N";
            this.backupChart.YAxisRightWidth = 0;
            this.backupChart.YAxisScaleMaximum = 0F;
            this.backupChart.YAxisScaleMinimum = 0F;
            this.backupChart.YAxisScaleMode = Super2d3dGraphLibrary.SCALEMODE.Automatic;
            this.backupChart.YAxisShowDividers = true;
            this.backupChart.YAxisTitle = "";
            this.backupChart.YAxisTitleFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.backupChart.YAxisValuesFont = new System.Drawing.Font("Arial", 12F);
            // 
            // backupPicture
            // 
            this.backupPicture.Location = new System.Drawing.Point(22, 323);
            this.backupPicture.Name = "backupPicture";
            this.backupPicture.Size = new System.Drawing.Size(391, 233);
            this.backupPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.backupPicture.TabIndex = 14;
            this.backupPicture.TabStop = false;
            // 
            // Step7
            // 
            this.Step7.AutoSize = true;
            this.Step7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Step7.Location = new System.Drawing.Point(407, 570);
            this.Step7.Name = "Step7";
            this.Step7.Size = new System.Drawing.Size(70, 13);
            this.Step7.TabIndex = 13;
            this.Step7.Text = "Step 7 of 8";
            // 
            // backupAdvice
            // 
            this.backupAdvice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.backupAdvice.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backupAdvice.Location = new System.Drawing.Point(22, 151);
            this.backupAdvice.Multiline = true;
            this.backupAdvice.Name = "backupAdvice";
            this.backupAdvice.Size = new System.Drawing.Size(391, 166);
            this.backupAdvice.TabIndex = 7;
            this.backupAdvice.Text = resources.GetString("backupAdvice.Text");
            // 
            // backAnalysisNext
            // 
            this.backAnalysisNext.Location = new System.Drawing.Point(801, 565);
            this.backAnalysisNext.Name = "backAnalysisNext";
            this.backAnalysisNext.Size = new System.Drawing.Size(75, 23);
            this.backAnalysisNext.TabIndex = 4;
            this.backAnalysisNext.Text = "Next";
            this.backAnalysisNext.UseVisualStyleBackColor = true;
            this.backAnalysisNext.Click += new System.EventHandler(this.backAnalysisNext_Click);
            // 
            // backupAnalysisBack
            // 
            this.backupAnalysisBack.Location = new System.Drawing.Point(720, 565);
            this.backupAnalysisBack.Name = "backupAnalysisBack";
            this.backupAnalysisBack.Size = new System.Drawing.Size(75, 23);
            this.backupAnalysisBack.TabIndex = 5;
            this.backupAnalysisBack.Text = "Back";
            this.backupAnalysisBack.UseVisualStyleBackColor = true;
            this.backupAnalysisBack.Click += new System.EventHandler(this.backupAnalysisBack_Click);
            // 
            // reportPage
            // 
            this.reportPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("reportPage.BackgroundImage")));
            this.reportPage.Controls.Add(this.reportViewer);
            this.reportPage.Controls.Add(this.Step8);
            this.reportPage.Controls.Add(this.reportBack);
            this.reportPage.Controls.Add(this.reportPrint);
            this.reportPage.Location = new System.Drawing.Point(4, 22);
            this.reportPage.Name = "reportPage";
            this.reportPage.Padding = new System.Windows.Forms.Padding(3);
            this.reportPage.Size = new System.Drawing.Size(884, 598);
            this.reportPage.TabIndex = 5;
            this.reportPage.Text = "Executive Report";
            this.reportPage.UseVisualStyleBackColor = true;
            // 
            // reportViewer
            // 
            this.reportViewer.ActiveViewIndex = 0;
            this.reportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reportViewer.DisplayGroupTree = false;
            this.reportViewer.DisplayStatusBar = false;
            this.reportViewer.DisplayToolbar = false;
            this.reportViewer.Location = new System.Drawing.Point(8, 140);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ReportSource = this.Executive_Report1;
            this.reportViewer.ShowCloseButton = false;
            this.reportViewer.ShowGroupTreeButton = false;
            this.reportViewer.Size = new System.Drawing.Size(868, 419);
            this.reportViewer.TabIndex = 19;
            // 
            // Step8
            // 
            this.Step8.AutoSize = true;
            this.Step8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Step8.Location = new System.Drawing.Point(407, 570);
            this.Step8.Name = "Step8";
            this.Step8.Size = new System.Drawing.Size(70, 13);
            this.Step8.TabIndex = 13;
            this.Step8.Text = "Step 8 of 8";
            // 
            // reportBack
            // 
            this.reportBack.Location = new System.Drawing.Point(720, 565);
            this.reportBack.Name = "reportBack";
            this.reportBack.Size = new System.Drawing.Size(75, 23);
            this.reportBack.TabIndex = 1;
            this.reportBack.Text = "Back";
            this.reportBack.UseVisualStyleBackColor = true;
            this.reportBack.Click += new System.EventHandler(this.reportBack_Click);
            // 
            // reportPrint
            // 
            this.reportPrint.Image = ((System.Drawing.Image)(resources.GetObject("reportPrint.Image")));
            this.reportPrint.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.reportPrint.Location = new System.Drawing.Point(801, 565);
            this.reportPrint.Name = "reportPrint";
            this.reportPrint.Size = new System.Drawing.Size(75, 23);
            this.reportPrint.TabIndex = 0;
            this.reportPrint.Text = "Print";
            this.reportPrint.UseVisualStyleBackColor = true;
            this.reportPrint.Click += new System.EventHandler(this.reportPrint_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.Filter = "Comma Separated Values (CSV)|*.csv";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // DataSet1
            // 
            this.DataSet1.DataSetName = "DataSet1";
            this.DataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(892, 646);
            this.Controls.Add(this.mainTab);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(900, 680);
            this.MinimumSize = new System.Drawing.Size(900, 680);
            this.Name = "MainForm";
            this.Text = "Database Storage Analyzer - Beta Release";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainTab.ResumeLayout(false);
            this.aboutPage.ResumeLayout(false);
            this.aboutPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.introPage.ResumeLayout(false);
            this.introPage.PerformLayout();
            this.connectionPage.ResumeLayout(false);
            this.connectionPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.optionPage.ResumeLayout(false);
            this.optionPage.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largestTables)).EndInit();
            this.analysisPage.ResumeLayout(false);
            this.analysisPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            this.backupPage.ResumeLayout(false);
            this.backupPage.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.retention)).EndInit();
            this.backupAnalysisPage.ResumeLayout(false);
            this.backupAnalysisPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupPicture)).EndInit();
            this.reportPage.ResumeLayout(false);
            this.reportPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        
        /// <summary>
        /// Table savings in bytes, equal to total reserved size minus estimated compressed size.
        /// AnalyzeTables resets it and FillStatistics sets it. backupNext_Click adds the backup
        /// savings to it for the report's combined total.
        /// </summary>
        long totalTotal;

        // Cache array sizes.
        long[] sizes = new long[2];
        // Cache top.
        int topTables = 0;


        /// <summary>
        /// Created by ConnectSQLServer or ConnectOracle. FillFromAnalysis passes the one that
        /// matches the dataserver text to the worker.
        /// </summary>
        private SQLServer sqls;
        private Oracle oracle;

        /// <summary>
        /// Authentication mode handed to SQLServer and SQLServer.ListDatabases.
        /// authentication_SelectedIndexChanged switches it between "Windows" and "SQL Server".
        /// </summary>
        private string mode = "SQL Server";

        // Working dataset.
        private DataSet1 dataSet = new DataSet1();

        /// <summary>
        /// Only builds the controls. Pages, defaults and registry prefills are set later in
        /// MainForm_Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// Whole-buffer GZip compression through the Xceed library. Only the compressed length is
        /// used, to measure how compressible a sample is.
        /// </summary>
        private byte[] CompressBytes(byte[] uncomp)
        {
            return GZipCompressedStream.Compress(uncomp);
        }

        /// <summary>
        /// Returns the fraction of a table's reserved space that compression would free. Only the
        /// used data part shrinks by the sample's ratio, and unused reserved space stays as it is.
        /// Example: reserved 1000 KB, data 800 KB, sample ratio 0.4 gives 200 + 320 = 520 KB, so
        /// the result is 1 - 520/1000 = 0.48.
        /// </summary>
        private double CompressionRate(long reservedSize, long dataSize, byte[] sample)
        {
            byte[] comp = CompressBytes(sample);
            // Computed before the length check, but only used when the sample holds at least one
            // byte.
            double rate = (double)comp.Length / sample.Length;
            if(sample.Length > 0)
            {
                if (comp.Length <= sample.Length)
                {
                    double compressionRate = 1D - ((reservedSize - dataSize + dataSize * rate) / reservedSize);
                    return compressionRate;
                }
                else
                {
                    // A sample that grows when compressed counts as no saving at all.
                    return 0.0;
                }
            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Moves forward by matching the visible Text of the current tab, so these cases must match
        /// the page texts set in InitializeComponent. Each page is added to mainTab on its first
        /// visit only, which keeps the pages in step order for OpenPreviousTab.
        /// </summary>
        private void OpenNextTab()
        {
            TabPage currentTabPage = mainTab.SelectedTab;
            switch (currentTabPage.Text)
            {
                case "Introduction":
                    if (!mainTab.TabPages.Contains(aboutPage))
                        mainTab.TabPages.Add(aboutPage);
                    mainTab.SelectedTab = aboutPage;
                    break;
                case "About you":
                    if (!mainTab.TabPages.Contains(connectionPage))
                        mainTab.TabPages.Add(connectionPage);
                    mainTab.SelectedTab = connectionPage;
                    break;
                case "Connection details":
                    if (!mainTab.TabPages.Contains(optionPage))
                        mainTab.TabPages.Add(optionPage);
                    mainTab.SelectedTab = optionPage;
                    break;
                case "Analysis and Report Options":
                    if (!mainTab.TabPages.Contains(analysisPage))
                        mainTab.TabPages.Add(analysisPage);
                    mainTab.SelectedTab = analysisPage;
                    break;
                case "In-depth Analysis":
                    if (!mainTab.TabPages.Contains(backupPage))
                        mainTab.TabPages.Add(backupPage);
                    mainTab.SelectedTab = backupPage;
                    break;
                case "Backup Information":
                    if (!mainTab.TabPages.Contains(backupAnalysisPage))
                        mainTab.TabPages.Add(backupAnalysisPage);
                    mainTab.SelectedTab = backupAnalysisPage;
                    break;
                case "Backup Analysis":
                    if (!mainTab.TabPages.Contains(reportPage))
                        mainTab.TabPages.Add(reportPage);
                    mainTab.SelectedTab = reportPage;
                    break;
                // After the report step, the wizard returns to the introduction, and every page
                // stays in the tab strip.
                case "Executive Report":
                    mainTab.SelectedTab = introPage;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Works because OpenNextTab adds pages in step order, so the previous index is always the
        /// previous step. The introduction page has no Back button.
        /// </summary>
        private void OpenPreviousTab()
        {
            mainTab.SelectedIndex -= 1;
        }

        /// <summary>
        /// compRatio is a percentage from 0 to 100, as parsed from analysisCompression. Example: 35
        /// draws slices of 65 and 35.
        /// </summary>
        private void PlotPie(double compRatio, string title)
        {
            // create a series with two points
            ArrayList[] series = new ArrayList[1];

            // creategroups of items and legend
            string[] items = { "Yes", "" };

            // create the legend
            string[] legend = {"DB2", "Extra in use"};

            // add the values
            series[0] = new ArrayList();
            series[0].Add(100.0 - compRatio);
            series[0].Add(compRatio);

            // draw de control
            analysisChart.Title = title + databaseLabel.Text;
            analysisChart.LicenseeIdentifier = "YOUR_LICENSEE_ID";
            analysisChart.ShowLegendInDataTable = false;
            analysisChart.ItemsLegend = legend;
            analysisChart.ShowLegend = true;
            analysisChart.ShowItemsLegend = true;
            // Refresh is switched off while the properties are set and switched back on at the
            // end, so the chart redraws once with the full settings.
            analysisChart.AutoRefresh = false;
            analysisChart.ItemsHighlight = items;
            
            analysisChart.LegendText = "Space for Data";
            analysisChart.DataTableBackColor = Color.Wheat;
            analysisChart.DataTableText = "Data space (%)";
            analysisChart.Series = series;
            analysisChart.Style = STYLE2D3D.PieChart;
            analysisChart.AutoRefresh = true;
        }

        /// <summary>
        /// Both values are in GB. The first bar shows the compressed backup size and the second the
        /// current one.
        /// </summary>
        private void PlotBackup(double current, double compressed, string title)
        {
            // create a series with two points
            ArrayList[] series = new ArrayList[1];

            // creategroups of items and legend
            string[] items = { "Yes", "" };

            // create the legend
            string[] legend = { "DB2", "Current" };
            
            // add the values
            series[0] = new ArrayList();
            series[0].Add(compressed);
            series[0].Add(current);

            // draw de control
            backupChart.Title = title + databaseLabel.Text;
            backupChart.LicenseeIdentifier = "YOUR_LICENSEE_ID";
            backupChart.ShowLegendInDataTable = false;
            backupChart.ShowLegend = false;
            backupChart.ItemsLegend = legend;
            backupChart.AutoRefresh = false;
            backupChart.YAxisScaleMinimum = 0;
            // Fixes the top of the Y scale 3 GB above the current size, rounded to an integer.
            // Example: 10.4 GB gives 13.4, so the axis ends at 13.
            backupChart.YAxisScaleMaximum = Convert.ToInt32(current + 3);
            backupChart.YAxisScaleMode = SCALEMODE.Fixed; //only if you wish to limit
            backupChart.ShowXAxis = true;

            backupChart.ItemsHighlight = items;
            backupChart.ShowItemsLegend = true;
            backupChart.LegendText = "Backups";
            backupChart.DataTableBackColor = Color.Wheat;
            backupChart.DataTableText = "Backups space (in GB)";
            backupChart.Series = series;
            backupChart.Style = STYLE2D3D.Barchart;
            backupChart.AutoRefresh = true;
        }

        

        /// <summary>
        /// MainForm_Load uses this and GetOrganization to prefill the name and company boxes from
        /// the Windows registration values.
        /// </summary>
        private String GetOwner()
        {
            return GetLocalKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "RegisteredOwner");
        }

        private String GetOrganization()
        {
            return GetLocalKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "RegisteredOrganization");
        }

        /**
         * Searches for the specified key in the specified subkey of the HKLM and returns its value
         * @param subKey the subkey of HKLM to search in
         * @param entry the key to search for
         * @return the associated value or null if inexistent
         */
        private String GetLocalKey(String subKey, String entry)
        {
            // OpenSubKey with one argument opens the key read-only. A missing subkey returns ""
            // rather than null.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey);
            if (key == null)
                return "";
            // The finally block closes the key even when the stored value is not a string and the
            // cast throws.
            try
            {
                return (String)key.GetValue(entry);
            }
            finally
            {
                key.Close();
            }
        }

        /// <summary>
        /// Integer division drops the fraction, and the largest fitting unit wins. Example:
        /// 1,610,612,736 bytes is "1 GB", 5,000,000 bytes is "4 MB", and 900 bytes or any negative
        /// value lands in the KB branch ("0 KB" for 900).
        /// </summary>
        private string BytesToWords(long value)
        {
            string value_txt = "";

            if (value / (1024 * 1024 * 1024) >= 1)
            {
                long GB = value / (1024 * 1024 * 1024);
                value_txt = GB.ToString() + " GB";
            }
            else if (value / (1024 * 1024) >= 1)
            {
                long MB = value / (1024 * 1024);
                value_txt = MB.ToString() + " MB";
            }
            else
            {
                value_txt = (value / 1024).ToString() + " KB";
            }

            return value_txt;
        }

        private void DataTableToCSV(DataTable dt, string file)
        {

            // Passing false overwrites any existing file at the path.
            StreamWriter wr = new StreamWriter(file, false);

            // The header line joins the column objects' text, and each following line holds one
            // row's items in column order.
            wr.Write(Join(dt.Columns, ","));
            wr.Write(wr.NewLine);

            // Write datatables to csv file

            foreach (DataRow r in dt.Rows)
            {
                wr.Write(Join(r.ItemArray, ","));
                wr.Write(wr.NewLine);
            }

            wr.Close();
        }

        /// <summary>
        /// Writes each item's text followed by the separator, then trims the separator characters
        /// from the end. An empty collection gives "". Because TrimEnd removes every trailing
        /// separator character, trailing empty items vanish too: "a", "" becomes "a".
        /// </summary>
        public string Join(ICollection collection, string sep)
        {
            string output = "";
            foreach (object item in collection)
            {
                output += item.ToString() + sep;
            }

            return output.TrimEnd(sep.ToCharArray());

        }

        /// <summary>
        /// The returned text goes to the status label, and connectionNext_Click compares it with
        /// the literal "Not connected", so both failure paths must return exactly that text. On
        /// success it moves to the next page itself.
        /// </summary>
        public string ConnectSQLServer(string mode)
        {
            if (databases.Text == "")
            {
                MessageBox.Show("Please select a database", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "Not connected";
            }
            else
            {
                // A failed connection is shown by a non-null ConnectionError on the new object,
                // not by an exception.
                sqls = new SQLServer(databases.Text, username.Text, password.Text, hostname.Text, port.Text, mode);
                if (sqls.ConnectionError == null)
                {
                    OpenNextTab();
                    return ("Connected to " + databases.Text);
                }
                else
                {
                    MessageBox.Show(sqls.ConnectionError, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return ("Not connected");
                }
            }
        }

        /// <summary>
        /// Unlike the SQL Server path, this does not check for an empty database name, and it
        /// always replaces the oracle field, even when connecting fails.
        /// </summary>
        public string ConnectOracle()
        {
            oracle = new Oracle(databases.Text, username.Text, password.Text, hostname.Text, port.Text);
            if (oracle.ConnectionError == null)
            {
                OpenNextTab();
                return ("Connected to " + databases.Text.ToUpper());
            }
            else
            {
                MessageBox.Show(oracle.ConnectionError, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return ("Not connected");
            }
        }

        /// <summary>
        /// totalSize and totalCompressed are in bytes, while the table rows hold KB, so the
        /// recommended sums are multiplied by 1024 before formatting. backupNext_Click and
        /// Visualize_Click strip the final character of the analysisCompression text and parse the
        /// rest, so that format is shared with them.
        /// </summary>
        private void FillStatistics(long totalSize, long totalCompressed)
        {
            analysisDatabase.Text = databaseLabel.Text;
            analysisHostname.Text = hostLabel.Text;
            analysisTables.Text = dataSet.MainTable.Count.ToString();
            analysisSize.Text = BytesToWords(totalSize);
            analysisCompressed.Text = BytesToWords(totalCompressed);
            // An empty or all-zero analysis would divide by zero, so 0% is shown instead.
            if (totalSize > 0)
            {
                double compressionRate = 1 - ((double)totalCompressed / totalSize);
                analysisCompression.Text = compressionRate.ToString("p");
            }
            else
                analysisCompression.Text = "0%";
            analysisSavings.Text = BytesToWords(totalSize - totalCompressed);

            string querytext = "Recommended = true";
            // Only rows that AnalyzeTables or DataGrid_CellEndEdit marked as recommended count
            // toward the bottom totals.
            DataRow[] query = dataSet.MainTable.Select(querytext);

            long recommendedSize = 0;
            long recommendedCompressed = 0;
            double averageCompression = 0;

            int recommendedCount = query.Length;

            foreach (DataRow r in query)
            {
                recommendedSize += Convert.ToInt64(r["Current Size (KB)"]);
                recommendedCompressed += Convert.ToInt64(r["Compressed Size (KB)"]);
            }
            totalSizeLbl.Text = BytesToWords(recommendedSize * 1024);
            // Example: 20,000 KB compressing to 12,000 KB gives 40 %. With no recommended rows
            // both sums are 0, and the average stays 0.
            if (recommendedSize > 0)
                averageCompression = Math.Round((1.0 - ((double)recommendedCompressed / recommendedSize)) * 100.0, 2);
            averageCompressionLbl.Text = averageCompression.ToString() + " %";
            compressedSizeLbl.Text = BytesToWords(recommendedCompressed * 1024);
            totalSavingsLbl.Text = BytesToWords((recommendedSize - recommendedCompressed) * 1024);
            totalRecommendedLbl.Text = recommendedCount.ToString();

            // Report calculations.
            reportTotalSize = BytesToWords(totalSize);
            // These strings are copied into the report's formula fields by backAnalysisNext_Click.
            reportTotalCompressed = BytesToWords(totalCompressed);
            reportTotalSavings = BytesToWords(totalSize - totalCompressed);
            totalTotal = totalSize - totalCompressed;
        }
        /// <summary>
        /// Table-level report figures, formatted by BytesToWords in FillStatistics.
        /// </summary>
        string reportTotalSize;
        string reportTotalCompressed;
        string reportTotalSavings;

        /// <summary>
        /// Backup-level report figures, set in backupNext_Click. reportTotalTotal combines the
        /// table and backup savings.
        /// </summary>
        string reportStorageSize;
        string reportStorageCompressed;
        string reportStorageSavings;
        string reportTotalTotal;

        /// <summary>
        /// Analyzes the top tables saving the information in the
        /// working dataset.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="top">The top tables to analyze, use 0 or less for all tables.</param>
        /// <returns>A long array with the total size and the total compressed size.</returns>
        
        
        private long[] AnalyzeTables(IDatabase db, int top, BackgroundWorker worker, DoWorkEventArgs e)
        {
            
            // Cancellation is checked once, before the table list is fetched.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return new long[2];
            }

            long UncompressedKiloSize;
            long CompressedKiloSize;

            // Compile a list of tables
            List<String> tables = new List<String>();

            // Accumulative table compression.
            long totalSize = 0;
            long totalCompressed = 0;

            // Reset here; FillStatistics sets it again once the analysis completes.
            totalTotal = 0;

            // percentComplete grows by 100 divided by the table count per table. Example: 4 tables
            // report 25, 50, 75 and 100. ReportProgress is called only when the value rises.
            double highestPercentageReached = 0;
            double percentComplete = 0;

            // A top of 0 or less reads every table, otherwise only the largest top tables.
            if (top <= 0)
                // Get a list of the tables
                tables = db.ListTables();
            else
                // Get a list of top tables
                tables = db.TopTables(top);
            // Analyze each one

            tables.ForEach(delegate(string tab)
            {
                //
                // Report progress as a percentage of the total task.
                percentComplete += ((1.0 / tables.Count) * 100.0);
                if (percentComplete > highestPercentageReached)
                {
                    highestPercentageReached = percentComplete;
                    worker.ReportProgress((int)percentComplete);
                }

                //
                // Get the table statistics.
                // Table reserved size is in bytes.
                long reservedSize = db.TableReservedSize(tab);
                // Sample size is a percentage of 0.0 to 100.0.
                double sampleSize = db.SampleSize(tab);

                // Remove the quotes from the table name.
                // This is used for display purposes in the report.
                string table = tab.Replace("[", "").Replace("]", "");
                // A table without reserved space or without a sample size gets an all-zero,
                // not-recommended row. It counts in the table total but adds nothing to the byte
                // sums.
                if (reservedSize <= 0 || sampleSize <= 0.0)
                {
                    // No compression statistics, build a row and continue.
                    dataSet.MainTable.AddMainTableRow(table, 
                        0, 0, 0, 0, false);
                    return;
                }

                totalSize += reservedSize;
                // Truncating division, so a table under 1024 bytes shows 0 KB.
                UncompressedKiloSize = reservedSize / 1024;

                //
                // Calculate the compression rate.
                byte[] sample = db.RandomSample(tab, sampleSize);
                // The rate is a fraction from 0 to 1, taken from a random sample of the percentage
                // that SampleSize returned.
                double rate = CompressionRate(db.TableReservedSize(tab), db.TableDataSize(tab), sample);

                //
                // Calculate the compressed size.
                totalCompressed += Convert.ToInt64((1.0-rate) * reservedSize);
                CompressedKiloSize = Convert.ToInt64((1.0-rate) * UncompressedKiloSize);

                // Example: 5120 KB at a rate of 0.25 is recommended, while 2048 KB is not,
                // whatever its rate.
                bool recommended = false;
                // more than 3MB size & good compression rate will be recommended
                if (UncompressedKiloSize >= minSize && rate >= minRate)
                {
                    recommended = true;
                }
                // Columns are name, size in KB, rate as a truncated whole percent (0.256 gives
                // 25), compressed KB, saved KB and the recommended flag. DataGrid_CellEndEdit
                // rebuilds rows in the same order.
                dataSet.MainTable.AddMainTableRow(table, 
                    (int)UncompressedKiloSize, 
                    (int)(rate* 100), 
                    (int)CompressedKiloSize, 
                    (int)(UncompressedKiloSize - CompressedKiloSize), 
                    recommended);

            });

            // Returned as e.Result. backgroundWorker1_RunWorkerCompleted reads index 0 as the
            // total size and index 1 as the compressed size, both in bytes.
            return new long[] { totalSize, totalCompressed };
        }

        /// <summary>
        /// Starts the analysis of the tables in the background.
        /// </summary>
        private void FillFromAnalysis()
        {
            // Read by backgroundWorker1_DoWork on the worker thread, so it is set before
            // RunWorkerAsync. Zero keeps the in-depth mode on every table.
            topTables = 0;
            try
            {
                // Previous results are cleared before the worker fills the table again. The grid is
                // unbound first, as the worker adds the rows on its own thread.
                DataGrid.DataSource = null;
                dataSet.MainTable.Clear();
                // The dataset name changes each run before the table fills again.
                dataSet.DataSetName = "Analyzed Tables";

                // A simplified analysis with largestTables at 0 still reads every table, because
                // AnalyzeTables treats 0 as all tables.
                if (indepthAnalysis.Checked == false)
                {
                    topTables = (int)largestTables.Value;
                }

                if (dataserver.Text == "SQL Server")
                {
                    
                    // The chosen connection object must already exist from the connection step.
                    // RunWorkerAsync throws while a run is still busy, and the catch below shows
                    // that as a message.
                    this.backgroundWorker1.RunWorkerAsync(sqls);
                }
                else
                {
                    
                    this.backgroundWorker1.RunWorkerAsync(oracle);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        #region GUI Eventhandlers

        /// <summary>
        /// Copies the pages into an ArrayList first, because removing them while iterating the live
        /// TabPages collection would break the enumeration.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Remove all tabs except Intro
            foreach (TabPage t in new ArrayList(mainTab.TabPages))
            {
                mainTab.TabPages.Remove(t);
            }
            mainTab.TabPages.Add(introPage);

            // Setting the index fires dataserver_SelectedIndexChanged, which fills in the port and
            // authentication defaults.
            dataserver.SelectedIndex = 0;
            frequency.SelectedIndex = 0;

            name.Text = GetOwner();
            company.Text = GetOrganization();
            // Turns on the viewer's status bar and toolbar, which the designer left off.
            reportViewer.DisplayStatusBar = true;
            reportViewer.DisplayToolbar = true;    
        }

        /// <summary>
        /// Compression fraction a table must reach to be recommended. DataGrid_CellEndEdit compares
        /// it as 20 whole percent.
        /// </summary>
        private const double minRate = 0.2;
        /// <summary>
        /// Size threshold in KB (3072 KB, which is 3 MB), compared with the KB sizes in
        /// AnalyzeTables and the grid.
        /// </summary>
        private const int minSize = 3*1024;

        private void aboutNext_Click(object sender, EventArgs e)
        {
           
            OpenNextTab();
        }

        private void connectionNext_Click(object sender, EventArgs e)
        {

            statusLabel.Text = "Connecting...";
            switch (dataserver.Text)
            {
                case "SQL Server":
                    // The status text doubles as the success flag. If a database was never chosen,
                    // sqls can still be null, so the text check comes before any use of sqls.
                    statusLabel.Text = ConnectSQLServer(mode);
                    if (statusLabel.Text != "Not connected")
                    {
                        if (sqls.ConnectionError == null)
                            try
                            {
                                // Filled here for the options page and reused by the report as
                                // dbsize and the user table count.
                                tablesNumberLabel.Text = sqls.CountTables().ToString();
                                dbsizeLabel.Text = BytesToWords(sqls.DBSize());
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                    }
                    break;

                case "Oracle":
                    // ConnectOracle always assigns oracle, so the ConnectionError check below
                    // cannot hit a null field.
                    statusLabel.Text = ConnectOracle();
                    databaseLabel.Text = databases.Text.ToUpper();
                    if (oracle.ConnectionError == null)
                        try
                        {
                            tablesNumberLabel.Text = oracle.CountTables().ToString();
                            dbsizeLabel.Text = BytesToWords(oracle.DBSize());
                        }
                        catch (Exception er)
                        {
                            MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    break;
            }
            // Set after both branches, so even a failed connection updates the names shown on
            // later pages.
            databaseLabel.Text = databases.Text.ToUpper();
            hostLabel.Text = hostname.Text.ToUpper();
        }

        private void connectionBack_Click(object sender, EventArgs e)
        {
            OpenPreviousTab();
        }

        /// <summary>
        /// Each server type gets its default port and cleared credentials. The authentication
        /// choice exists only for SQL Server.
        /// </summary>
        private void dataserver_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (dataserver.Text)
            {
                case "SQL Server":
                    port.Text = "1433";
                    username.Text = "";
                    password.Text = "";
                    // Index 1 is "SQL Server". When this changes the selection,
                    // authentication_SelectedIndexChanged enables the credential boxes and sets
                    // mode.
                    authentication.SelectedIndex = 1;
                    authenticationLabel.Visible = true;
                    authentication.Visible = true;
                    databases.Items.Clear();
                    break;
                case "Oracle":
                    databases.Text = "";
                    port.Text = "1521";
                    // Re-enables the boxes that Windows authentication may have disabled. mode is
                    // left as it is, since only the SQL Server calls read it.
                    username.Enabled = true;
                    password.Enabled = true;
                    username.Text = "";
                    password.Text = "";
                    authenticationLabel.Visible = false;
                    authentication.Visible = false;
                    break;
                default:
                    break;
            }
        }

        private void backupBack_Click(object sender, EventArgs e)
        {
            OpenPreviousTab();
        }

        /// <summary>
        /// Moves on to the backup analysis page first, then fills it. Copies = retention months
        /// times backups per month, rounded to the nearest whole number with halves going to the
        /// even one. Example: 3 months weekly is 13.5, which gives 14 copies. Using both disk and
        /// tape doubles the count, and using neither makes it 0.
        /// </summary>
        private void backupNext_Click(object sender, EventArgs e)
        {
            OpenNextTab();
            double RetentionMonths = (double)retention.Value;
            double backupsPerMonth = 1;
            // "Monthly" and any other text fall through to 1.
            switch (frequency.Text)
            {
                case "Daily":
                    backupsPerMonth = 30;
                    break;
                case "Weekly":
                    backupsPerMonth = 4.5;
                    break;
                case "Biweekly":
                    backupsPerMonth = 2.25;
                    break;
                default:
                    backupsPerMonth = 1;
                    break;
            }
            long copies = Convert.ToInt64(RetentionMonths * backupsPerMonth);
            if (checkDisk.Checked && checkTape.Checked)
                copies *= 2;
            else if (checkDisk.Checked == false && checkTape.Checked == false)
                copies = 0;

            backupAdvice.Text = "Despite the decreasing costs, storage continues to be a significant part of the overall IT budget, usually second only to human costs. As such, any opportunity to reduce these costs is one worth exploring.";

            long storage = 0;
            if (dataserver.Text == "SQL Server")
            {
                // storage is in bytes: the whole database size times the number of copies.
                storage = sqls.DBSize() * copies;
            }
            else if (dataserver.Text == "Oracle")
            {
                storage = oracle.DBSize() * copies;
            }
            reportStorageSize = BytesToWords(storage);
            backupAdvice.Text += " You are currently using " + reportStorageSize + " of space for backups.";

            // Drops the trailing percent character of the text written by FillStatistics and
            // parses the rest. Example: 10 GB of backups at 40 leaves 6 GB compressed.
            string rateText = analysisCompression.Text.Remove(analysisCompression.Text.Length - 1);
            double compressionRate = Convert.ToDouble(rateText);
            long storageC = Convert.ToInt64(storage * (100.0 - compressionRate) / 100.0);

            // 1073741824 is 2 to the 30th, which turns bytes into GB for the chart.
            PlotBackup(storage / 1073741824.0, storageC / 1073741824.0, "Backup savings for ");
            // totalTotal already holds the table savings from FillStatistics. This adds the backup
            // savings to give the report's combined figure, once however often this page is passed.
            reportTotalTotal = BytesToWords(totalTotal + storage - storageC);
            reportStorageCompressed = BytesToWords(storageC);
            reportStorageSavings = BytesToWords(storage - storageC);
            if (checkTape.Checked && checkDisk.Checked)
            {
                backupAdvice.Text += " You're using Tape and Disk as a mean to backup and protect your data. ";
                backupAdvice.Text += "Using DB2 9 compression facility you can save " + rateText + "%, delaying disk purchases, or improving the availability through more frequent backups while still using the same amount of space.";
                // Loads an embedded image by its manifest resource name, so these names must match
                // the resources built into the assembly.
                backupPicture.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Database_Storage_Analyzer.diskstapes.jpg"));
            }
            else if (!checkTape.Checked && !checkDisk.Checked)
            {
                backupAdvice.Text += " You're not backing up your data. ";
                backupAdvice.Text += "Backing up data is crucial for any business. Using DB2 compression you can now reduce the costs associated with backups, obtaining affordable security of your data.";
                backupPicture.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Database_Storage_Analyzer.disks.jpg"));
            }
            else if (checkTape.Checked)
            {
                backupAdvice.Text += " You're using Tape as a mean to backup and protect your data. ";
                backupAdvice.Text += "Using DB2 9 compression facility you could save " + rateText + "% or even use disk rather than tape. This will save you time to backup and restore data providing high availability and lowered costs.";
                backupPicture.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Database_Storage_Analyzer.tapes.jpg"));
            }
            else
            {
                backupAdvice.Text += " You're using Disk as a mean to backup and protect your data. ";
                backupAdvice.Text += "Using DB2 9 compression facility you can save " + rateText + "%, delaying disk purchases, or improving the availability through more frequent backups while still using the same amount of space.";
                backupPicture.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Database_Storage_Analyzer.disks.jpg"));
            }

        }

        private void optionsBack_Click(object sender, EventArgs e)
        {
            OpenPreviousTab();
        }

        /// <summary>
        /// Navigation is locked while the worker runs. backgroundWorker1_RunWorkerCompleted turns
        /// it back on.
        /// </summary>
        private void optionsNext_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            optionsNext.Enabled = false;
            optionsBack.Enabled = false;
            FillFromAnalysis();
        }

        private void analysisBack_Click(object sender, EventArgs e)
        {
            OpenPreviousTab();
        }

        private void analysisNext_Click(object sender, EventArgs e)
        {
            OpenNextTab();
        }

        private void reportBack_Click(object sender, EventArgs e)
        {
            OpenPreviousTab();
        }

        /// <summary>
        /// Runs the whole analysis again with the current options and replaces every row.
        /// </summary>
        private void Reset_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This operation may take several minutes, depending on the size of the database",
                "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            FillFromAnalysis();
        }

        private void backupAnalysisBack_Click(object sender, EventArgs e)
        {
            OpenPreviousTab();
        }


        private void backAnalysisNext_Click(object sender, EventArgs e)
        {
            // Each value goes into a quoted string literal for a report formula. Single quotes in
            // the typed name, company and database are doubled so they cannot end the literal
            // early. DateTime.Now is formatted in the current culture.
            string person = string.Format("'<center>Report prepared by <b>{0}</b> for <b>{1}</b> on {2}<center>'", name.Text.Replace("'", "''"), company.Text.Replace("'", "''"), DateTime.Now);
            Executive_Report1.DataDefinition.FormulaFields["prepared"].Text = person;
            CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition statistics = Executive_Report1.DataDefinition.FormulaFields["statistics"];

            statistics.Text = "'<p>Database type: <b>" + dataserver.Text + "</b>";
            statistics.Text += "<p>Database: <b>" + databases.Text.ToUpper().Replace("'", "''") + "</b><br>";
            statistics.Text += "Host: <b>" + hostname.Text.ToUpper() + "</b><br>";
            statistics.Text += "User Tables: <b>" + tablesNumberLabel.Text + "</b></p>'";

            // These report strings were filled by FillStatistics and backupNext_Click. If a string
            // is still null, the formula becomes an empty literal.
            Executive_Report1.DataDefinition.FormulaFields["sizedata"].Text = "'" +reportTotalSize+ "'";
            Executive_Report1.DataDefinition.FormulaFields["sizecompressed"].Text = "'" +reportTotalCompressed+ "'";
            Executive_Report1.DataDefinition.FormulaFields["sizesaving"].Text = "'" +reportTotalSavings+ "'";

            Executive_Report1.DataDefinition.FormulaFields["sizebackup"].Text = "'" + reportStorageSize + "'";
            Executive_Report1.DataDefinition.FormulaFields["sizecompressedbackup"].Text = "'" + reportStorageCompressed + "'";
            Executive_Report1.DataDefinition.FormulaFields["sizesavingsbackup"].Text = "'" + reportStorageSavings + "'";
            Executive_Report1.DataDefinition.FormulaFields["totaltotal"].Text = "'" + reportTotalTotal + "'";
            Executive_Report1.DataDefinition.FormulaFields["dbsize"].Text = "'" + dbsizeLabel.Text + "'";

            // Binds the per-table rows. The report is shown on the next page.
            Executive_Report1.SetDataSource(dataSet);
            OpenNextTab();
        }

        /// <summary>
        /// Rebuilds the edited row from its name, size and rate cells using integer arithmetic.
        /// Example: 5000 KB at 30 gives 3500 KB compressed and 1500 KB saved, and it is recommended
        /// because 5000 is at least 3072 and 30 is at least 20. An empty or unparsable cell ends in
        /// the message box.
        /// </summary>
        private void DataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow dgw = DataGrid.Rows[e.RowIndex];
                string tablename = dgw.Cells[0].Value.ToString();
                int oldsize = Convert.ToInt32(dgw.Cells[1].Value);
                int rate = Convert.ToInt32(dgw.Cells[2].Value);

                int newsize = oldsize * (100 - rate) / 100;
                bool recommended = false;
                if (oldsize >= minSize && rate >= (minRate * 100))
                {
                    recommended = true;
                }
                dgw.SetValues(new object[] { tablename, oldsize, rate, newsize, oldsize - newsize, recommended });
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Editing error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void aboutBack_Click(object sender, EventArgs e)
        {
            OpenPreviousTab();
        }

        private void introNext_Click(object sender, EventArgs e)
        {
            OpenNextTab();
        }

        /// <summary>
        /// The button text holds the toggle state. The chart sits where the grid is but reaches
        /// further down, over the row of totals, so those labels are hidden while it shows.
        /// </summary>
        private void Visualize_Click(object sender, EventArgs e)
        {
            if (Visualize.Text == "Chart")
            {
                try
                {
                    double compressionRate = 0.0;
                    // If parsing fails, the rate stays 0 and the pie shows no saving.
                    double.TryParse(analysisCompression.Text.Remove(analysisCompression.Text.Length - 1), out compressionRate);
                    PlotPie(compressionRate, "DB2 Savings for ");
                    analysisChart.Visible = true;
                    Visualize.Text = "Hide Chart";
                    totalLbl.Visible = false;
                    totalRecommendedLbl.Visible = false;
                    totalSavingsLbl.Visible = false;
                    totalSizeLbl.Visible = false;
                    averageCompressionLbl.Visible = false;
                    compressedSizeLbl.Visible = false;
                }
                catch (Exception er)
                {
                    MessageBox.Show("The chart couldn't be plotted: " + er.Message, "Chart Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                analysisChart.Visible = false;
                totalLbl.Visible = true;
                totalRecommendedLbl.Visible = true;
                totalSavingsLbl.Visible = true;
                totalSizeLbl.Visible = true;
                averageCompressionLbl.Visible = true;
                compressedSizeLbl.Visible = true;
                Visualize.Text = "Chart";
            }
        }

        /// <summary>
        /// Queries the server each time the box gets focus, using the current host, port,
        /// credentials and mode, and skips names it has already listed.
        /// </summary>
        private void databases_Enter(object sender, EventArgs e)
        {
            if (dataserver.Text == "SQL Server")
            {
                try
                {
                    databases.Items.Clear();
                    List<String> dbnames = SQLServer.ListDatabases(hostname.Text, port.Text, username.Text, password.Text, mode);
                    dbnames.ForEach(delegate(string db)
                        {
                            if (!databases.Items.Contains(db))
                                databases.Items.Add(db);
                        });
                    // An empty list makes this index invalid. That case, like any other failure,
                    // ends in the same credentials message.
                    databases.SelectedIndex = 0;
                }
                catch
                {
                    MessageBox.Show("Please provide the right credentials to obtain the list of databases", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Oracle database names have to be typed in, because only SQL Server gets a list.
        /// </summary>
        private void databases_DropDown(object sender, EventArgs e)
        {
            if (dataserver.Text == "Oracle")
                MessageBox.Show("Automatic list of databases is available for SQL Server only.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void csvExport_Click(object sender, EventArgs e)
        {
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // Exports the working table that the grid is bound to, with a header line of
                    // column names.
                    DataTableToCSV(this.dataSet.MainTable, saveFileDialog1.FileName);
                    MessageBox.Show("The tables information has been exported.", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message, "Error while exporting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        private void reportPrint_Click(object sender, EventArgs e)
        {
            reportViewer.PrintReport();
        }

        #endregion

        /// <summary>
        /// Runs on a thread-pool thread. e.Argument is the sqls or oracle object passed by
        /// FillFromAnalysis, and topTables was set before the start.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = AnalyzeTables((IDatabase)e.Argument, topTables, worker, e);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // The options page is given back whether the run completed, failed or was cancelled.
            progressBar1.Value = 0;
            progressBar1.Visible = false;
            optionsNext.Enabled = true;
            optionsBack.Enabled = true;
            try
            {
                // Reading e.Result rethrows when the worker failed or was cancelled, so those
                // cases go to the message box and the wizard stays on the options page.
                sizes = (long[])e.Result;
                FillStatistics(sizes[0], sizes[1]);
                // Rebound only now, after the worker has finished adding rows to the table.
                DataGrid.DataSource = dataSet.MainTable;
                OpenNextTab();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error calculating statistics: " + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void cancelAnalysis_Click(object sender, EventArgs e)
        {
            // Only raises a request flag, which AnalyzeTables checks once at its start.
            this.backgroundWorker1.CancelAsync();
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value is the integer percentage from AnalyzeTables, within the bar's default
            // range of 0 to 100.
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Windows authentication needs no username or password, so those boxes are disabled. mode
        /// is the text that SQLServer receives.
        /// </summary>
        private void authentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (authentication.Text == "Windows")
            {
                username.Enabled = false;
                password.Enabled = false;
                mode = "Windows";
            }
            else
            {
                username.Enabled = true;
                password.Enabled = true;
                mode = "SQL Server";
            }
        }
    }
}
