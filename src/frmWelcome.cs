/*
 * Welcome window and entry point of a test-scoring program that keeps its data in a Jet (.mdb)
 * database. The constructor settles which database file to use. It creates lorvifen.mdb in the
 * working directory when none exists, or upgrades its schema through UpdateVersionInformation,
 * which may chain ReconstructDataBase, ReconstructDataBase1 and ReconstructDataBase2 to rebuild
 * tables with ADOX. InitializeDataTables then fills one typed dataset through ten OleDb adapters,
 * and every menu handler passes those adapters and table references to the forms it opens. Loading
 * another database repeats the upgrade and the fill, and closing the window copies the current
 * file into a numbered Backups folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Threading;

namespace LorviFen
{
    /// <summary>
    /// Holds the static dataBasePath and the adapters, dataset and table references built by
    /// InitializeDataTables. The handlers below read these fields directly, so InitializeDataTables
    /// must have succeeded before any menu item that uses them is clicked.
    /// </summary>
    public class frmWelcome : Form
    {
        /// <summary>
        /// Designer component container, released by Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picBoxLogo;
        private System.Windows.Forms.MenuStrip menuStripWelcome;
        private System.Windows.Forms.ToolStripMenuItem menuTestScoring;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuIAbout;
        /// <summary>
        /// File picker shown by LoadData, which sets its initial folder before each showing to the
        /// working directory or to that directory's archived subfolder.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialogDataBase;
        private System.Windows.Forms.ToolStripMenuItem menuDataHandling;
        private System.Windows.Forms.ToolStripMenuItem menuIArchiveData;
        private System.Windows.Forms.ToolStripMenuItem menuILoadData;
        private System.Windows.Forms.ToolStripMenuItem menuILoadOriginalData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuIDeleteSelectedData;
        private System.Windows.Forms.ToolStripMenuItem menuIDeleteAllData;
        private System.Windows.Forms.ToolStripMenuItem menuINewTest;
        private System.Windows.Forms.ToolStripMenuItem menuIOpenTest;
        private System.Windows.Forms.ToolStripMenuItem menuIStudentNames;
        private System.Windows.Forms.ToolStripMenuItem menuIOutputSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuIOMRResponseTimer;

        /// <summary>
        /// Path of the open database file, shared by all instances and also returned by
        /// GetDataBasePath. Empty means no path has been chosen yet. The constructor,
        /// CreateNewDataBase and LoadData assign it, and UpdateVersionInformation,
        /// menuIArchiveData_Click and SaveBackup read it.
        /// </summary>
        public static string dataBasePath;

        /// <summary>
        /// One adapter per database table, all created in InitializeDataTables and paired with the
        /// table fields below. Handlers pass these same adapter objects to child forms, so saves
        /// made there go through them. ReconstructDataBase also assigns the SingleItems adapter,
        /// and the next InitializeDataTables call replaces it.
        /// </summary>
        private OleDbDataAdapter oleDbDataAdapterOS;
        private OleDbDataAdapter oleDbDataAdapterG;
        private OleDbDataAdapter oleDbDataAdapterSG;
        private OleDbDataAdapter oleDbDataAdapterSI;
        private OleDbDataAdapter oleDbDataAdapterEX;
        private OleDbDataAdapter oleDbDataAdapterS;
        private OleDbDataAdapter oleDbDataAdapterKI;
        private OleDbDataAdapter oleDbDataAdapterT;
        private OleDbDataAdapter oleDbDataAdapterSR;
        private OleDbDataAdapter oleDbDataAdapterSIT;
        /// <summary>
        /// Single dataset that all ten adapters fill. Each DataTable field below is a reference
        /// into it, so rows a child form changes are the rows this form sees afterwards, for
        /// example when it counts TestsTable rows.
        /// </summary>
        private dsLorviFen dsLorviFen1;
        /// <summary>
        /// References into dsLorviFen1, set by InitializeDataTables and null until it first runs.
        /// </summary>
        private DataTable OutputSettingsTable;
        private DataTable GroupsTable;
        private DataTable StudentsGroupsTable;
        private DataTable StudentInfoTable;
        private DataTable KeyInfoTable;
        private DataTable ExamsTable;
        private DataTable SectionsTable;
        private DataTable TestsTable;
        private DataTable StudentResponsesTable;
        private DataTable SingleItemsTable;

        /// <summary>
        /// Wait time passed to the main form and the OMR timer form. It stays 2 until a non-null
        /// ScannerWaitTime is read from the first SingleItems row just before either form opens.
        /// </summary>
        private int scannerWaitTime = 2;

        /// <summary>
        /// Standard dispose pattern: the component container is released only on an explicit
        /// dispose, and then the base form releases its controls.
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
        /// Designer-built layout: a menu strip with TEST SCORING, TOOLS and HELP drop-downs above a
        /// logo picture box. Each menu item's Click is wired to a handler below, and Load and
        /// FormClosed are wired to the logo loader and the backup routine. Every menu item starts
        /// enabled; the constructor and LoadData change that afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.picBoxLogo = new System.Windows.Forms.PictureBox();
            this.menuStripWelcome = new System.Windows.Forms.MenuStrip();
            this.menuTestScoring = new System.Windows.Forms.ToolStripMenuItem();
            this.menuINewTest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIOpenTest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIStudentNames = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIOutputSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataHandling = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIArchiveData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuILoadData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuILoadOriginalData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuIDeleteSelectedData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIDeleteAllData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuIOMRResponseTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialogDataBase = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).BeginInit();
            this.menuStripWelcome.SuspendLayout();
            this.SuspendLayout();
            // 
            // picBoxLogo
            // 
            this.picBoxLogo.BackColor = System.Drawing.Color.White;
            this.picBoxLogo.Location = new System.Drawing.Point(108, 116);
            this.picBoxLogo.Name = "picBoxLogo";
            this.picBoxLogo.Size = new System.Drawing.Size(788, 506);
            this.picBoxLogo.TabIndex = 0;
            this.picBoxLogo.TabStop = false;
            // 
            // menuStripWelcome
            // 
            this.menuStripWelcome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTestScoring,
            this.menuDataHandling,
            this.menuHelp});
            this.menuStripWelcome.Location = new System.Drawing.Point(0, 0);
            this.menuStripWelcome.Name = "menuStripWelcome";
            this.menuStripWelcome.Size = new System.Drawing.Size(1016, 24);
            this.menuStripWelcome.TabIndex = 4;
            this.menuStripWelcome.Text = "menuStrip1";
            // 
            // menuTestScoring
            // 
            this.menuTestScoring.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuINewTest,
            this.menuIOpenTest,
            this.menuIStudentNames,
            this.menuIOutputSettings});
            this.menuTestScoring.Name = "menuTestScoring";
            this.menuTestScoring.Size = new System.Drawing.Size(92, 20);
            this.menuTestScoring.Text = "TEST SCORING";
            // 
            // menuINewTest
            // 
            this.menuINewTest.Name = "menuINewTest";
            this.menuINewTest.Size = new System.Drawing.Size(176, 22);
            this.menuINewTest.Text = "New Test ...";
            this.menuINewTest.Click += new System.EventHandler(this.menuINewTest_Click);
            // 
            // menuIOpenTest
            // 
            this.menuIOpenTest.Name = "menuIOpenTest";
            this.menuIOpenTest.Size = new System.Drawing.Size(176, 22);
            this.menuIOpenTest.Text = "Open Test ...";
            this.menuIOpenTest.Click += new System.EventHandler(this.menuIOpenTest_Click);
            // 
            // menuIStudentNames
            // 
            this.menuIStudentNames.Name = "menuIStudentNames";
            this.menuIStudentNames.Size = new System.Drawing.Size(176, 22);
            this.menuIStudentNames.Text = "Student Names ...";
            this.menuIStudentNames.Click += new System.EventHandler(this.menuIStudentNames_Click);
            // 
            // menuIOutputSettings
            // 
            this.menuIOutputSettings.Name = "menuIOutputSettings";
            this.menuIOutputSettings.Size = new System.Drawing.Size(176, 22);
            this.menuIOutputSettings.Text = "Output Settings ...";
            this.menuIOutputSettings.Click += new System.EventHandler(this.menuIOutputSettings_Click);
            // 
            // menuDataHandling
            // 
            this.menuDataHandling.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuIArchiveData,
            this.menuILoadData,
            this.menuILoadOriginalData,
            this.toolStripSeparator1,
            this.menuIDeleteSelectedData,
            this.menuIDeleteAllData,
            this.toolStripSeparator2,
            this.menuIOMRResponseTimer});
            this.menuDataHandling.Name = "menuDataHandling";
            this.menuDataHandling.Size = new System.Drawing.Size(52, 20);
            this.menuDataHandling.Text = "TOOLS";
            // 
            // menuIArchiveData
            // 
            this.menuIArchiveData.Name = "menuIArchiveData";
            this.menuIArchiveData.Size = new System.Drawing.Size(348, 22);
            this.menuIArchiveData.Text = "Archive Current Data ...";
            this.menuIArchiveData.Click += new System.EventHandler(this.menuIArchiveData_Click);
            // 
            // menuILoadData
            // 
            this.menuILoadData.Name = "menuILoadData";
            this.menuILoadData.Size = new System.Drawing.Size(348, 22);
            this.menuILoadData.Text = "Load Archived Data ...";
            this.menuILoadData.Click += new System.EventHandler(this.menuILoadData_Click);
            // 
            // menuILoadOriginalData
            // 
            this.menuILoadOriginalData.Name = "menuILoadOriginalData";
            this.menuILoadOriginalData.Size = new System.Drawing.Size(348, 22);
            this.menuILoadOriginalData.Text = "Load Original Data ...";
            this.menuILoadOriginalData.Click += new System.EventHandler(this.menuILoadOriginalData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(345, 6);
            // 
            // menuIDeleteSelectedData
            // 
            this.menuIDeleteSelectedData.Name = "menuIDeleteSelectedData";
            this.menuIDeleteSelectedData.Size = new System.Drawing.Size(348, 22);
            this.menuIDeleteSelectedData.Text = "Hide/Delete Selected Items From Your Current Data ...";
            this.menuIDeleteSelectedData.Click += new System.EventHandler(this.menuIDeleteSelectedData_Click);
            // 
            // menuIDeleteAllData
            // 
            this.menuIDeleteAllData.Name = "menuIDeleteAllData";
            this.menuIDeleteAllData.Size = new System.Drawing.Size(348, 22);
            this.menuIDeleteAllData.Text = "Delete All Your Current Data ...";
            this.menuIDeleteAllData.Click += new System.EventHandler(this.menuIDeleteAllData_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(345, 6);
            // 
            // menuIOMRResponseTimer
            // 
            this.menuIOMRResponseTimer.Name = "menuIOMRResponseTimer";
            this.menuIOMRResponseTimer.Size = new System.Drawing.Size(348, 22);
            this.menuIOMRResponseTimer.Text = "OMR Response Timer ...";
            this.menuIOMRResponseTimer.Click += new System.EventHandler(this.menuIOMRResponseTimer_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuIAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(43, 20);
            this.menuHelp.Text = "HELP";
            // 
            // menuIAbout
            // 
            this.menuIAbout.Name = "menuIAbout";
            this.menuIAbout.Size = new System.Drawing.Size(134, 22);
            this.menuIAbout.Text = "ABOUT ...";
            this.menuIAbout.Click += new System.EventHandler(this.menuIAbout_Click);
            // 
            // openFileDialogDataBase
            // 
            this.openFileDialogDataBase.FileName = "openFileDialog1";
            // 
            // frmWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.picBoxLogo);
            this.Controls.Add(this.menuStripWelcome);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStripWelcome;
            this.Name = "frmWelcome";
            this.Text = "LORVIFEN - WELCOME SCREEN";
            this.Load += new System.EventHandler(this.frmWelcome_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWelcome_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).EndInit();
            this.menuStripWelcome.ResumeLayout(false);
            this.menuStripWelcome.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the form and prepares the database before the window is shown. An empty dataPath
        /// means a normal startup: lorvifen.mdb in the working directory is created when absent and
        /// upgraded when present. A non-empty dataPath skips both and goes straight to filling the
        /// tables. Each step returns early on failure, after showing its own message.
        /// </summary>
        public frmWelcome(string dataPath)
        {
            // A file at this fixed path is deleted at every startup when it exists.
            if (File.Exists("C:\\welcomedebugger.txt"))
            {
                File.Delete("C:\\welcomedebugger.txt");
            }

            // The controls must exist before any menu item's Enabled property is set below.
            InitializeComponent();

            // Kept in the static field because UpdateVersionInformation and CreateNewDataBase take
            // no path argument and work from dataBasePath.
            dataBasePath = dataPath;

            bool flag = false;

            if (dataBasePath == "")
            {
                // The relative name is resolved against the working directory, the same folder
                // both branches use to build the absolute path.
                if (File.Exists("lorvifen.mdb") == false)
                {
                    // Because dataBasePath is still empty, CreateNewDataBase skips its
                    // confirmation question, sets the path and builds the tables.
                    flag = CreateNewDataBase();

                    if (flag == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    // An absolute path is stored because the ADODB connection in
                    // UpdateVersionInformation opens exactly this string.
                    dataBasePath = Directory.GetCurrentDirectory() + "\\lorvifen.mdb";

                    flag = UpdateVersionInformation();

                    if (flag == false)
                    {
                        return;
                    }
                }
            }

            // Runs for a new, an upgraded or a caller-supplied database alike, and fills the
            // fields that every menu handler depends on.
            flag = InitializeDataTables();

            if (flag == false)
            {
                return;
            }

            // The menu state depends only on the path text. Contains is a case-sensitive substring
            // test, so "C:\LorviFen\archived\old.mdb" counts as an archive and enables Load
            // Original Data, while "C:\LorviFen\lorvifen.mdb" enables archiving and both delete
            // items. The archive branch leaves the two delete items as they were.
            if (dataBasePath.Contains("archived") == true)
            {
                this.menuILoadOriginalData.Enabled = true;
                this.menuIArchiveData.Enabled = false;
            }
            else if (dataBasePath != "")
            {
                this.menuILoadOriginalData.Enabled = false;
                this.menuIArchiveData.Enabled = true;
                this.menuIDeleteSelectedData.Enabled = true;
                this.menuIDeleteAllData.Enabled = true;
            }
            else
            {
                this.menuIArchiveData.Enabled = false;
                this.menuILoadOriginalData.Enabled = false;
                this.menuIDeleteSelectedData.Enabled = false;
                this.menuIDeleteAllData.Enabled = false;
            }

            // Open Test is available only when the Tests table has at least one row.
            // ShowTheMainForm and LoadData recompute it the same way.
            if (TestsTable.Rows.Count == 0)
            {
                this.menuIOpenTest.Enabled = false;
            }
            else
            {
                this.menuIOpenTest.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the database with ADOX and brings its schema up to the layout this program reads.
        /// It is called at startup for an existing lorvifen.mdb and again after any database is
        /// loaded.
        /// </summary>
        private bool UpdateVersionInformation()
        {
            // Schema changes go through ADODB and ADOX COM objects on their own connection,
            // separate from the OleDb adapters that carry row data. The catalog reads and changes
            // the table definitions through this connection.
            ADODB.Connection connection = new ADODB.ConnectionClass();
            ADOX.Catalog oCat = new ADOX.CatalogClass();

            // Selects the Jet 4.0 OLE DB provider, with the engine type passed as part of the
            // provider string.
            connection.Provider = "Microsoft.JET.OLEDB.4.0;Jet OLEDB:Engine Type = 5";
            // Opens with an empty user name and password. An exception here leaves this method;
            // LoadData's catch reports it, but the constructor has no catch around this call.
            connection.Open(dataBasePath, "", "", 0);
            oCat.ActiveConnection = connection;

            // Handles to three existing tables, used only for the column count test and the
            // appends in the oldest-layout branch.
            ADOX.Table tSingleItems = oCat.Tables["SingleItems"];
            ADOX.Table tExams = oCat.Tables["Exams"];
            ADOX.Table tStudentResponses = oCat.Tables["StudentResponses"];

            bool flag = true;

            // A SingleItems table with exactly five columns is taken to be the oldest layout. The
            // new columns are appended first, because ReconstructDataBase reads and assigns
            // Answers2 and NumberOfQuestions through the typed dataset, which also reads Exams'
            // Hidden, before it rebuilds the tables.
            if (tSingleItems.Columns.Count == 5)
            {
                tSingleItems.Columns.Append("ScannerWaitTime", ADOX.DataTypeEnum.adInteger, 4);
                tExams.Columns.Append("NumberOfQuestions", ADOX.DataTypeEnum.adInteger, 4);
                tExams.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
                tStudentResponses.Columns.Append("Answers2", ADOX.DataTypeEnum.adVarWChar, 100);

                // The handles are released before ReconstructDataBase deletes and re-creates these
                // same tables by name through the catalog.
                tSingleItems = null;
                tExams = null;
                tStudentResponses = null;

                flag = ReconstructDataBase(ref connection, ref oCat);
            }

            // After a failed rebuild the connection is closed here and the version steps below are
            // skipped.
            if (flag == false)
            {
                connection.Close();
                return flag;
            }

            // The version is read back through a fresh DBSingleItems adapter and dataset, after
            // any rebuild above has saved its own SingleItems row.
            DBSingleItems dbSingleItems = new DBSingleItems();
            OleDbDataAdapter oleDbDataAdapter = dbSingleItems.GetDataAdapter();
            dsLorviFen dsB = dbSingleItems.GetLorviFen();

            oleDbDataAdapter.Fill(dsB, "SingleItems");

            DataTable singleItemsTable = dsB.Tables["SingleItems"];

            // An empty SingleItems table skips both later steps, and the method returns the
            // current flag.
            if (singleItemsTable.Rows.Count != 0)
            {
                DataRow dataRow = singleItemsTable.Rows[0];

                // Only the first row is read. A DBNull in ProgramVersion makes this cast throw
                // InvalidCastException, and this method does not catch it.
                string programVersion = (string)dataRow["ProgramVersion"];

                // The listed versions are taken to have the Hidden columns already. Example: a
                // database just rebuilt by ReconstructDataBase carries "1.07", which is not
                // listed, so ReconstructDataBase1 runs. A database at "1.17" skips both steps.
                if (programVersion != "1.10" && programVersion != "1.11" && programVersion != "1.12" && programVersion != "1.13" && programVersion != "1.15" && programVersion != "1.16" && programVersion != "1.17")
                {
                    // When this runs, it already writes the new version into SingleItems, and the
                    // second rebuild then rewrites OutputSettings again. When it fails, the second
                    // rebuild does not run and the failure is returned.
                    flag = ReconstructDataBase1(ref connection, ref oCat);
                }

                // ReconstructDataBase2 fills the print columns of OutputSettings. Only 1.16 and
                // 1.17 are treated as already having them, so a database at 1.10 to 1.15 goes
                // through this step alone.
                if (flag == true && programVersion != "1.16" && programVersion != "1.17")
                {
                    // Uses the same connection and catalog, after ReconstructDataBase1, when it
                    // ran, has saved all four of its tables.
                    flag = ReconstructDataBase2(ref connection, ref oCat);
                }
            }

            // An exception in a rebuild step that is not caught there leaves the ADODB connection
            // open.
            connection.Close();
            // Detaching the catalog from the connection and dropping the reference lets the COM
            // objects be released.
            oCat.ActiveConnection = null;
            oCat = null;

            return flag;
        }

        /// <summary>
        /// Rebuilds SingleItems, StudentResponses and Exams when ProgramVersion is not one of the
        /// values listed below. The rows to keep are copied into arrays, and each table is deleted
        /// and re-created through ADOX with a unique primary-key index. The rows are then added
        /// back to freshly filled typed tables. No rows are saved until the end, where
        /// StudentResponses, Exams and SingleItems are written in that order. Every exception is
        /// caught here and becomes a message and a false result.
        /// </summary>
        private bool ReconstructDataBase(ref ADODB.Connection Cn, ref ADOX.Catalog oCat)
        {
            // Records which save was running when an exception occurs: 0 while reading and
            // rebuilding, and 1 to 3 during the three saves. The catch uses it to choose the error
            // text.
            int step = 0;

            try
            {
                // Get all the data from the SingleItems table.  Grab fields we need to rebuild with (those we are keeping).

                DBSingleItems dbSingleItems = new DBSingleItems();
                OleDbDataAdapter oleDbDataAdapter = dbSingleItems.GetDataAdapter();
                dsLorviFen dsB = dbSingleItems.GetLorviFen();

                oleDbDataAdapter.Fill(dsB, "SingleItems");

                DataTable singleItemsTable = dsB.Tables["SingleItems"];

                // An empty SingleItems table throws here. The catch reports it with the generic
                // message, because step is still 0.
                DataRow dataRow = singleItemsTable.Rows[0];

                string programVersion = (string)dataRow["ProgramVersion"];
                // Both values are cast to string, so a DBNull in either throws before any table is
                // deleted. The sensitivity is carried over into the new SingleItems row.
                string scannerSensitivity = (string)dataRow["ScannerSensitivity"];

                if (programVersion != "1.05" && programVersion != "1.06" && programVersion != "1.07" && programVersion != "1.08" && programVersion != "1.09" && programVersion != "1.10" && programVersion != "1.11" && programVersion != "1.12" && programVersion != "1.13" && programVersion != "1.15" && programVersion != "1.16" && programVersion != "1.17")
                {
                    // Delete the old table, remove it from the dataset, get rid of pointers.

                    oCat.Tables.Delete("SingleItems");
                    // Removing the table from the dataset and dropping the references discards the
                    // old in-memory copy before a new table with the same name is created.
                    dsB.Tables.Remove("SingleItems");

                    singleItemsTable = null;
                    oleDbDataAdapter = null;
                    dsB = null;

                    // Create a new SingleItems table, then add a row

                    ADOX.Table tSingleItems = new ADOX.TableClass();
                    // New layout with six columns; string sizes are given in characters. Each
                    // column is tied to the catalog right after it is appended, and the same
                    // pattern repeats in every rebuilt table.
                    tSingleItems.Name = "SingleItems";
                    tSingleItems.Columns.Append("SingleItemsID", ADOX.DataTypeEnum.adInteger, 4);
                    tSingleItems.Columns["SingleItemsID"].ParentCatalog = oCat;
                    tSingleItems.Columns.Append("ScannerSensitivity", ADOX.DataTypeEnum.adVarWChar, 4);
                    tSingleItems.Columns["ScannerSensitivity"].ParentCatalog = oCat;
                    tSingleItems.Columns.Append("ProgramVersion", ADOX.DataTypeEnum.adVarWChar, 4);
                    tSingleItems.Columns["ProgramVersion"].ParentCatalog = oCat;
                    tSingleItems.Columns.Append("ProgramDate", ADOX.DataTypeEnum.adVarWChar, 20);
                    tSingleItems.Columns["ProgramDate"].ParentCatalog = oCat;
                    tSingleItems.Columns.Append("ExportPath", ADOX.DataTypeEnum.adVarWChar, 120);
                    tSingleItems.Columns["ExportPath"].ParentCatalog = oCat;
                    tSingleItems.Columns.Append("ScannerWaitTime", ADOX.DataTypeEnum.adInteger, 4);
                    tSingleItems.Columns["ScannerWaitTime"].ParentCatalog = oCat;
                    oCat.Tables.Append(tSingleItems);

                    // The unique primary-key index on SingleItemsID is appended after the table
                    // has joined the catalog.
                    ADOX.Index iSingleItems = new ADOX.IndexClass();
                    iSingleItems.Name = "UniqueSingleItemsID";
                    iSingleItems.Unique = true;
                    iSingleItems.PrimaryKey = true;
                    iSingleItems.Columns.Append("SingleItemsID", ADOX.DataTypeEnum.adInteger, 4);
                    tSingleItems.Indexes.Append(iSingleItems, null);

                    /////////////////////////  DataSets /////////////////////////////

                    // Fill dataset, add row for updated version, and update tables

                    dbSingleItems = new DBSingleItems();
                    // Kept in the SingleItems adapter field so the save at step 3 can use it after
                    // the other tables are rebuilt. InitializeDataTables later replaces it.
                    oleDbDataAdapterSIT = dbSingleItems.GetDataAdapter();
                    dsB = dbSingleItems.GetLorviFen();

                    oleDbDataAdapterSIT.Fill(dsB, "SingleItems");

                    singleItemsTable = dsB.Tables["SingleItems"];

                    DataRow newDataRow = singleItemsTable.NewRow();

                    // The single row gets ID 1 and version "1.07". UpdateVersionInformation then
                    // reads that value and, because it is outside its list, passes the database on
                    // to ReconstructDataBase1. The wait time 2 equals the default of the
                    // scannerWaitTime field.
                    newDataRow["SingleItemsID"] = 1;
                    newDataRow["ScannerSensitivity"] = scannerSensitivity;
                    newDataRow["ProgramVersion"] = "1.07";
                    newDataRow["ProgramDate"] = "November 18, 2009";
                    newDataRow["ExportPath"] = "";
                    newDataRow["ScannerWaitTime"] = 2;

                    singleItemsTable.Rows.Add(newDataRow);

                    ////////////////////////////////////////////////////
                    // Take care of the Student Responses Table  First Get all the data.  Grab fields we need to rebuild with (those we are keeping).

                    DBStudentResponses dbRecords = new DBStudentResponses();
                    // Reads the old StudentResponses table, which by now has the Answers2 column
                    // appended in UpdateVersionInformation.
                    oleDbDataAdapter = dbRecords.GetDataAdapter();
                    dsLorviFen dsRecords = dbRecords.GetLorviFen();

                    oleDbDataAdapter.Fill(dsRecords, "StudentResponses");

                    DataTable studentResponses = dsRecords.Tables["StudentResponses"];

                    // The first time Answers2 is added to the table, it needs a value, so assign it an empty string.

                    foreach (DataRow dRow in studentResponses.Rows)
                    {
                        dRow["Answers2"] = "";
                    }

                    // The arrays are sized to the row count. With zero rows they are empty, and
                    // the rebuilt table stays empty.
                    int totalRows = studentResponses.Rows.Count;

                    int[] id = new int[totalRows];
                    int[] studentInfoID = new int[totalRows];
                    int[] testID = new int[totalRows];
                    string[] answers = new string[totalRows];
                    int[] attempt = new int[totalRows];
                    string[] testForm = new string[totalRows];

                    for (int r = 0; r < totalRows; r++)
                    {
                        dataRow = studentResponses.Rows[r];

                        // Each cast needs a non-null value of exactly that type. A DBNull throws,
                        // and the catch returns false with step still 0.
                        id[r] = (int)dataRow["StudentResponseID"];
                        studentInfoID[r] = (int)dataRow["StudentInfoID"];
                        testID[r] = (int)dataRow["TestID"];
                        answers[r] = (string)dataRow["Answers"];
                        attempt[r] = (int)dataRow["Attempt"];
                        testForm[r] = (string)dataRow["TestForm"];
                    }

                    // Delete the old table, remove it from the DatasSet, get rid of pointers.

                    oCat.Tables.Delete("StudentResponses");
                    // From here until the save at step 1, the StudentResponses rows exist only in
                    // the arrays above.
                    dsRecords.Tables.Remove("StudentResponses");

                    studentResponses = null;
                    oleDbDataAdapter = null;
                    dsRecords = null;

                    // Create a new table, and fields with appropriate properties.
                    // Copy the data from the rows retrieved from the old table to the old variable locations,
                    // and add in fields from the new table that didn't exist in the old table (using an empty value).

                    ADOX.Table tStudentResponses = new ADOX.TableClass();
                    // Seven columns: the six kept plus Answers2, which has the same size as the
                    // column UpdateVersionInformation appended.
                    tStudentResponses.Name = "StudentResponses";
                    tStudentResponses.Columns.Append("StudentResponseID", ADOX.DataTypeEnum.adInteger, 4);
                    tStudentResponses.Columns["StudentResponseID"].ParentCatalog = oCat;
                    tStudentResponses.Columns.Append("StudentInfoID", ADOX.DataTypeEnum.adInteger, 4);
                    tStudentResponses.Columns["StudentInfoID"].ParentCatalog = oCat;
                    tStudentResponses.Columns.Append("TestID", ADOX.DataTypeEnum.adInteger, 4);
                    tStudentResponses.Columns["TestID"].ParentCatalog = oCat;
                    tStudentResponses.Columns.Append("Answers", ADOX.DataTypeEnum.adVarWChar, 100);
                    tStudentResponses.Columns["Answers"].ParentCatalog = oCat;
                    tStudentResponses.Columns.Append("Answers2", ADOX.DataTypeEnum.adVarWChar, 100);
                    tStudentResponses.Columns["Answers2"].ParentCatalog = oCat;
                    tStudentResponses.Columns.Append("Attempt", ADOX.DataTypeEnum.adInteger, 4);
                    tStudentResponses.Columns["Attempt"].ParentCatalog = oCat;
                    tStudentResponses.Columns.Append("TestForm", ADOX.DataTypeEnum.adVarWChar, 4);
                    tStudentResponses.Columns["TestForm"].ParentCatalog = oCat;
                    oCat.Tables.Append(tStudentResponses);

                    ADOX.Index iStudentResponses = new ADOX.IndexClass();
                    iStudentResponses.Name = "UniqueStudentResponseID";
                    iStudentResponses.Unique = true;
                    iStudentResponses.PrimaryKey = true;
                    iStudentResponses.Columns.Append("StudentResponseID", ADOX.DataTypeEnum.adInteger, 4);
                    tStudentResponses.Indexes.Append(iStudentResponses, null);

                    // Also, this is the first time adding new rows to new table, update all rows.

                    dbRecords = new DBStudentResponses();
                    // The adapter variable now refers to the new table's adapter, which is the one
                    // used for the save at step 1.
                    oleDbDataAdapter = dbRecords.GetDataAdapter();
                    dsRecords = dbRecords.GetLorviFen();

                    oleDbDataAdapter.Fill(dsRecords, "StudentResponses");

                    studentResponses = dsRecords.Tables["StudentResponses"];

                    for (int r = 0; r < totalRows; r++)
                    {
                        // Each copied row keeps its old ID, so primary keys are unchanged, and
                        // gets Answers2 as an empty string.
                        newDataRow = studentResponses.NewRow();

                        newDataRow["StudentResponseID"] = id[r];
                        newDataRow["StudentInfoID"] = studentInfoID[r];
                        newDataRow["TestID"] = testID[r];
                        newDataRow["Answers"] = answers[r];
                        newDataRow["Answers2"] = "";
                        newDataRow["Attempt"] = attempt[r];
                        newDataRow["TestForm"] = testForm[r];

                        studentResponses.Rows.Add(newDataRow);
                    }

                    ////////////////////////////////////////////////////
                    // Take care of the Exams Table  First Get all the data.  Grab fields we need to rebuild with (those we are keeping).

                    DBExams dbExams = new DBExams();
                    // Exams is handled the same way as StudentResponses, with its own adapter and
                    // dataset kept for the save at step 2.
                    OleDbDataAdapter oleDbDataAdapterTmp = dbExams.GetDataAdapter();
                    dsLorviFen dsLorviFenTmp = dbExams.GetLorviFen();

                    oleDbDataAdapterTmp.Fill(dsLorviFenTmp, "Exams");

                    DataTable exams = dsLorviFenTmp.Tables["Exams"];

                    // Since we're updating the entire table, set the new value.

                    foreach (DataRow dRow in exams.Rows)
                    {
                        dRow["NumberOfQuestions"] = 100;
                    }

                    totalRows = exams.Rows.Count;

                    int[] examID = new int[totalRows];
                    string[] examName = new string[totalRows];
                    string[] masteryLevel = new string[totalRows];
                    // TotalScore is read as double and RequireName as bool, so the old columns
                    // must hold those types or the casts throw.
                    double[] totalScore = new double[totalRows];
                    bool[] requireName = new bool[totalRows];
                    string[] formType = new string[totalRows];

                    for (int r = 0; r < totalRows; r++)
                    {
                        DataRow dRow = exams.Rows[r];

                        examID[r] = (int)dRow["ExamID"];
                        examName[r] = (string)dRow["ExamName"];
                        masteryLevel[r] = (string)dRow["MasteryLevel"];
                        totalScore[r] = (double)dRow["TotalScore"];
                        requireName[r] = (bool)dRow["RequireName"];
                        formType[r] = (string)dRow["FormType"];

                    }

                    // Delete the old table, remove it from the DatasSet, get rid of pointers.

                    oCat.Tables.Delete("Exams");
                    dsLorviFenTmp.Tables.Remove("Exams");

                    exams = null;
                    oleDbDataAdapterTmp = null;
                    dsLorviFenTmp = null;

                    // Create a new table, and fields with appropriate properties.
                    // Copy the data from the rows retrieved from the old table to the old variable locations,
                    // and add in fields from the new table that didn't exist in the old table (using an empty value).

                    ADOX.Table tExams = new ADOX.TableClass();
                    // Eight columns: the six kept, then NumberOfQuestions and Hidden, in the same
                    // order UpdateVersionInformation appended them to the old table.
                    tExams.Name = "Exams";
                    tExams.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
                    tExams.Columns["ExamID"].ParentCatalog = oCat;
                    tExams.Columns.Append("ExamName", ADOX.DataTypeEnum.adVarWChar, 40);
                    tExams.Columns["ExamName"].ParentCatalog = oCat;
                    tExams.Columns.Append("MasteryLevel", ADOX.DataTypeEnum.adVarWChar, 4);
                    tExams.Columns["MasteryLevel"].ParentCatalog = oCat;
                    tExams.Columns.Append("TotalScore", ADOX.DataTypeEnum.adDouble, 8);
                    tExams.Columns["TotalScore"].ParentCatalog = oCat;
                    tExams.Columns.Append("RequireName", ADOX.DataTypeEnum.adBoolean, 4);
                    tExams.Columns["RequireName"].ParentCatalog = oCat;
                    tExams.Columns.Append("FormType", ADOX.DataTypeEnum.adVarWChar, 24);
                    tExams.Columns["FormType"].ParentCatalog = oCat;
                    tExams.Columns.Append("NumberOfQuestions", ADOX.DataTypeEnum.adInteger, 4);
                    tExams.Columns["NumberOfQuestions"].ParentCatalog = oCat;
                    tExams.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
                    tExams.Columns["Hidden"].ParentCatalog = oCat;
                    oCat.Tables.Append(tExams);

                    ADOX.Index iExams = new ADOX.IndexClass();
                    iExams.Name = "UniqueExamID";
                    iExams.Unique = true;
                    iExams.PrimaryKey = true;
                    iExams.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
                    tExams.Indexes.Append(iExams, null);

                    // Also, this is the first time adding new rows to new table, update all rows.

                    dbExams = new DBExams();
                    oleDbDataAdapterTmp = dbExams.GetDataAdapter();
                    dsLorviFenTmp = dbExams.GetLorviFen();

                    oleDbDataAdapterTmp.Fill(dsLorviFenTmp, "Exams");

                    exams = dsLorviFenTmp.Tables["Exams"];

                    for (int r = 0; r < totalRows; r++)
                    {
                        dataRow = exams.NewRow();

                        dataRow["ExamID"] = examID[r];
                        dataRow["ExamName"] = examName[r];
                        dataRow["MasteryLevel"] = masteryLevel[r];
                        dataRow["TotalScore"] = totalScore[r];
                        dataRow["RequireName"] = requireName[r];
                        dataRow["FormType"] = formType[r];
                        // Every rebuilt exam gets 100 questions and starts out not hidden.
                        dataRow["NumberOfQuestions"] = 100;
                        dataRow["Hidden"] = false;

                        exams.Rows.Add(dataRow);
                    }

                    ////////////////////////////////////////////////////////////////////
                    // Update tables

                    step = 1;
                    // Each Update inserts the Added rows into the new table, and AcceptChanges
                    // then marks them unchanged. Because the saves run in sequence, a failure at
                    // step 2 or 3 leaves the earlier tables already saved.
                    oleDbDataAdapter.Update(dsRecords, "StudentResponses");
                    studentResponses.AcceptChanges();

                    step = 2;
                    oleDbDataAdapterTmp.Update(dsLorviFenTmp, "Exams");
                    exams.AcceptChanges();

                    step = 3;
                    oleDbDataAdapterSIT.Update(dsB, "SingleItems");
                    singleItemsTable.AcceptChanges();

                    step = 4;
                }
            }
            catch (Exception)
            {
                // Each branch shows its own message and returns false; the last branch covers
                // failures before any save, when step is 0.
                if (step == 1)
                {
                    string errorMessage = "The program could not update the StudentResponses table.";

                    MessageBox.Show(errorMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else if (step == 2)
                {
                    string errorMessage = "The program could not update the Exams table.";

                    MessageBox.Show(errorMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else if (step == 3)
                {
                    string errorMessage = "The program could not update the SingleItems table.";

                    MessageBox.Show(errorMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else
                {
                    string errorMessage = "Error updating new table fields for updated version.";

                    MessageBox.Show(errorMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Brings Tests, Exams, Groups and OutputSettings to the layout with Hidden columns, and
        /// gives OutputSettings PrintToDefault and PrintToCard as well. After the appends, the
        /// version is set to "1.17" and saved. Each table in turn is then flattened into '^'-joined
        /// strings, deleted, re-created with a unique primary-key index, refilled from the strings
        /// with Hidden false, and saved before the next table starts. Before each rebuild the user
        /// sees a note and the thread sleeps. Any exception inside the try shows one combined
        /// message and returns false.
        /// </summary>
        private bool ReconstructDataBase1(ref ADODB.Connection Cn, ref ADOX.Catalog oCat)
        {
            ADOX.Table tTests = oCat.Tables["Tests"];
            ADOX.Table tExams = oCat.Tables["Exams"];
            ADOX.Table tGroups = oCat.Tables["Groups"];
            ADOX.Table tOutputSettings = oCat.Tables["OutputSettings"];

            // The Hidden columns, and the print columns of OutputSettings, are appended before the
            // try, so the data read below can see them. A failure here is not caught by this
            // method. Exams already has Hidden, its eighth column, when it was rebuilt by
            // ReconstructDataBase or given it with NumberOfQuestions.
            tTests.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
            if (tExams.Columns.Count == 7)
            {
                tExams.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
            }
            tGroups.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
            tOutputSettings.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
            tOutputSettings.Columns.Append("PrintToDefault", ADOX.DataTypeEnum.adVarWChar, 8);
            tOutputSettings.Columns.Append("PrintToCard", ADOX.DataTypeEnum.adVarWChar, 8);

            // The handles are dropped before the same tables are deleted and re-created by name.
            tTests = null;
            tExams = null;
            tGroups = null;
            tOutputSettings = null;

            try
            {
                /////////////////////////////////////////////////////

                DBSingleItems dbSingleItems = new DBSingleItems();
                OleDbDataAdapter oleDbDataAdapter = dbSingleItems.GetDataAdapter();
                dsLorviFen dsB = dbSingleItems.GetLorviFen();

                oleDbDataAdapter.Fill(dsB, "SingleItems");

                DataTable singleItemsTable = dsB.Tables["SingleItems"];

                // Only the first row holds the version. An empty table throws here, and the catch
                // below reports it.
                DataRow dataRow = singleItemsTable.Rows[0];

                string programVersion = (string)dataRow["ProgramVersion"];
                string scannerSensitivity = (string)dataRow["ScannerSensitivity"];

                dataRow["ProgramVersion"] = "1.17";

                string noteMessage = "Ready to update the SingleItems Table - Please Wait";
                MessageBox.Show(noteMessage, "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // 80,000,000 ticks of 100 nanoseconds is eight seconds. During that time the UI
                // thread is blocked and the window does not repaint, and the same pause follows
                // each later note.
                Thread.Sleep(new TimeSpan(80000000));

                oleDbDataAdapter.Update(dsB, "SingleItems");
                singleItemsTable.AcceptChanges();

                ////////////////////////////////////////////////////
                // Tests table

                DBTests dbTests = new DBTests();
                OleDbDataAdapter oleDbDataAdapterTmp = dbTests.GetDataAdapter();
                DataSet dataSet = dbTests.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "Tests");

                DataTable tests = dataSet.Tables["Tests"];

                string dataString = "";
                int totalRows = tests.Rows.Count;
                // One string per row; ndx follows each row's position in the foreach.
                string[] data = new string[totalRows];
                int ndx = 0;

                foreach (DataRow dRow in tests.Rows)
                {
                    dataString = "";

                    // Fields are joined with '^' in column order. Example: TestID 3, TestName
                    // "Quiz", ExamID 2, GroupID 1 and OutputSettingsID 5 become "3^Quiz^2^1^5".
                    // TestName must not contain '^', because Split would then return an extra
                    // piece and shift every later field.
                    dataString += ((int)dRow["TestID"]).ToString() + "^";
                    dataString += (string)dRow["TestName"] + "^";
                    dataString += ((int)dRow["ExamID"]).ToString() + "^";
                    dataString += ((int)dRow["GroupID"]).ToString() + "^";
                    dataString += ((int)dRow["OutputSettingsID"]).ToString();

                    data[ndx] = dataString;
                    ndx++;
                }

                // Delete the old table, remove it from the DatasSet, get rid of pointers.

                oCat.Tables.Delete("Tests");
                dataSet.Tables.Remove("Tests");

                tests = null;
                oleDbDataAdapterTmp = null;
                dataSet = null;
                dbTests = null;

                // Create a new table, and fields with appropriate properties.

                ADOX.Table newTests = new ADOX.TableClass();
                // The same five columns as before, with Hidden added at the end.
                newTests.Name = "Tests";
                newTests.Columns.Append("TestID", ADOX.DataTypeEnum.adInteger, 4);
                newTests.Columns["TestID"].ParentCatalog = oCat;
                newTests.Columns.Append("TestName", ADOX.DataTypeEnum.adVarWChar, 40);
                newTests.Columns["TestName"].ParentCatalog = oCat;
                newTests.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
                newTests.Columns["ExamID"].ParentCatalog = oCat;
                newTests.Columns.Append("GroupID", ADOX.DataTypeEnum.adInteger, 4);
                newTests.Columns["GroupID"].ParentCatalog = oCat;
                newTests.Columns.Append("OutputSettingsID", ADOX.DataTypeEnum.adInteger, 4);
                newTests.Columns["OutputSettingsID"].ParentCatalog = oCat;
                newTests.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
                newTests.Columns["Hidden"].ParentCatalog = oCat;
                oCat.Tables.Append(newTests);

                ADOX.Index iTests = new ADOX.IndexClass();
                iTests.Name = "UniqueTestID";
                iTests.Unique = true;
                iTests.PrimaryKey = true;
                iTests.Columns.Append("TestID", ADOX.DataTypeEnum.adInteger, 4);
                newTests.Indexes.Append(iTests, null);

                noteMessage = "Ready to update the Tests Table - Please Wait";
                MessageBox.Show(noteMessage, "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Thread.Sleep(new TimeSpan(80000000));

                // Also, this is the first time adding new rows to new table, update all rows.

                dbTests = new DBTests();
                oleDbDataAdapterTmp = dbTests.GetDataAdapter();
                dataSet = dbTests.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "Tests");

                tests = dataSet.Tables["Tests"];

                // The new table is refilled from the strings in the order they were built.
                // Split('^') returns the fields by position, so the indices here follow the
                // concatenation order above.
                for (int r = 0; r < totalRows; r++)
                {
                    dataString = data[r];
                    string[] stringValues = dataString.Split('^');

                    dataRow = tests.NewRow();

                    // Convert.ToInt32 parses the decimal text that ToString wrote, so IDs come
                    // back unchanged.
                    dataRow["TestID"] = Convert.ToInt32(stringValues[0]);
                    dataRow["TestName"] = stringValues[1];
                    dataRow["ExamID"] = Convert.ToInt32(stringValues[2]);
                    dataRow["GroupID"] = Convert.ToInt32(stringValues[3]);
                    dataRow["OutputSettingsID"] = Convert.ToInt32(stringValues[4]);
                    dataRow["Hidden"] = false;

                    tests.Rows.Add(dataRow);
                }

                // Tests is saved before Exams is touched, so a later failure leaves Tests already
                // in its new layout.
                oleDbDataAdapterTmp.Update(dataSet, "Tests");
                tests.AcceptChanges();

                ////////////////////////////////////////////////////
                // Exams Table

                DBExams dbExams = new DBExams();
                oleDbDataAdapterTmp = dbExams.GetDataAdapter();
                dataSet = dbExams.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "Exams");

                DataTable exams = dataSet.Tables["Exams"];

                dataString = "";
                totalRows = exams.Rows.Count;
                data = new string[totalRows];
                ndx = 0;

                foreach (DataRow dRow in exams.Rows)
                {
                    dataString = "";

                    dataString += ((int)dRow["ExamID"]).ToString() + "^";
                    dataString += (string)dRow["ExamName"] + "^";
                    dataString += (string)dRow["MasteryLevel"] + "^";
                    dataString += ((double)dRow["TotalScore"]).ToString() + "^";
                    // bool.ToString writes "True" or "False", and Convert.ToBoolean reads either
                    // back.
                    dataString += ((bool)dRow["RequireName"]).ToString() + "^";
                    dataString += (string)dRow["FormType"] + "^";
                    // The int cast needs NumberOfQuestions to be non-null. Rows rebuilt by
                    // ReconstructDataBase carry 100.
                    dataString += ((int)dRow["NumberOfQuestions"]).ToString();

                    data[ndx] = dataString;
                    ndx++;
                }

                // Delete the old table, remove it from the DatasSet, get rid of pointers.

                oCat.Tables.Delete("Exams");
                dataSet.Tables.Remove("Exams");

                exams = null;
                oleDbDataAdapterTmp = null;
                dataSet = null;
                dbExams = null;

                // Create a new table, and fields with appropriate properties.

                ADOX.Table newExams = new ADOX.TableClass();
                // The same eight columns as the Exams layout that ReconstructDataBase creates,
                // with Hidden last.
                newExams.Name = "Exams";
                newExams.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
                newExams.Columns["ExamID"].ParentCatalog = oCat;
                newExams.Columns.Append("ExamName", ADOX.DataTypeEnum.adVarWChar, 40);
                newExams.Columns["ExamName"].ParentCatalog = oCat;
                newExams.Columns.Append("MasteryLevel", ADOX.DataTypeEnum.adVarWChar, 4);
                newExams.Columns["MasteryLevel"].ParentCatalog = oCat;
                newExams.Columns.Append("TotalScore", ADOX.DataTypeEnum.adDouble, 8);
                newExams.Columns["TotalScore"].ParentCatalog = oCat;
                newExams.Columns.Append("RequireName", ADOX.DataTypeEnum.adBoolean, 4);
                newExams.Columns["RequireName"].ParentCatalog = oCat;
                newExams.Columns.Append("FormType", ADOX.DataTypeEnum.adVarWChar, 24);
                newExams.Columns["FormType"].ParentCatalog = oCat;
                newExams.Columns.Append("NumberOfQuestions", ADOX.DataTypeEnum.adInteger, 4);
                newExams.Columns["NumberOfQuestions"].ParentCatalog = oCat;
                newExams.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
                newExams.Columns["Hidden"].ParentCatalog = oCat;
                oCat.Tables.Append(newExams);

                ADOX.Index iExams = new ADOX.IndexClass();
                iExams.Name = "UniqueExamID";
                iExams.Unique = true;
                iExams.PrimaryKey = true;
                iExams.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
                newExams.Indexes.Append(iExams, null);

                noteMessage = "Ready to update the Exams Table - Please Wait";
                MessageBox.Show(noteMessage, "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Thread.Sleep(new TimeSpan(80000000));

                // Also, this is the first time adding new rows to new table, update all rows.

                dbExams = new DBExams();
                oleDbDataAdapterTmp = dbExams.GetDataAdapter();
                dataSet = dbExams.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "Exams");

                exams = dataSet.Tables["Exams"];

                for (int r = 0; r < totalRows; r++)
                {
                    dataString = data[r];
                    string[] stringValues = dataString.Split('^');

                    dataRow = exams.NewRow();

                    // Seven pieces, indices 0 to 6, are parsed back in concatenation order, and
                    // Hidden is set to false for every row.
                    dataRow["ExamID"] = Convert.ToInt32(stringValues[0]);
                    dataRow["ExamName"] = stringValues[1];
                    dataRow["MasteryLevel"] = stringValues[2];
                    dataRow["TotalScore"] = Convert.ToDouble(stringValues[3]);
                    dataRow["RequireName"] = Convert.ToBoolean(stringValues[4]);
                    dataRow["FormType"] = stringValues[5];
                    dataRow["NumberOfQuestions"] = Convert.ToInt32(stringValues[6]);
                    dataRow["Hidden"] = false;

                    exams.Rows.Add(dataRow);
                }

                // Exams is saved before Groups is touched.
                oleDbDataAdapterTmp.Update(dataSet, "Exams");
                exams.AcceptChanges();


                ////////////////////////////////////////////////////
                // Groups Table

                DBGroups dbGroups = new DBGroups();
                oleDbDataAdapterTmp = dbGroups.GetDataAdapter();
                dataSet = dbGroups.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "Groups");

                DataTable groups = dataSet.Tables["Groups"];

                dataString = "";
                totalRows = groups.Rows.Count;
                data = new string[totalRows];
                ndx = 0;

                foreach (DataRow dRow in groups.Rows)
                {
                    dataString = "";

                    // Each Groups row becomes "GroupID^GroupName^DefaultRow", for example "1^Blank
                    // List^True".
                    dataString += ((int)dRow["GroupID"]).ToString() + "^";
                    dataString += (string)dRow["GroupName"] + "^";
                    dataString += ((bool)dRow["DefaultRow"]).ToString();

                    data[ndx] = dataString;
                    ndx++;
                }

                // Delete the old table, remove it from the DatasSet, get rid of pointers.

                oCat.Tables.Delete("Groups");
                dataSet.Tables.Remove("Groups");

                groups = null;
                oleDbDataAdapterTmp = null;
                dataSet = null;
                dbGroups = null;

                // Create a new table, and fields with appropriate properties.

                ADOX.Table newGroups = new ADOX.TableClass();
                // The three old columns plus Hidden.
                newGroups.Name = "Groups";
                newGroups.Columns.Append("GroupID", ADOX.DataTypeEnum.adInteger, 4);
                newGroups.Columns["GroupID"].ParentCatalog = oCat;
                newGroups.Columns.Append("GroupName", ADOX.DataTypeEnum.adVarWChar, 40);
                newGroups.Columns["GroupName"].ParentCatalog = oCat;
                newGroups.Columns.Append("DefaultRow", ADOX.DataTypeEnum.adBoolean, 4);
                newGroups.Columns["DefaultRow"].ParentCatalog = oCat;
                newGroups.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
                newGroups.Columns["Hidden"].ParentCatalog = oCat;
                oCat.Tables.Append(newGroups);

                ADOX.Index iGroups = new ADOX.IndexClass();
                iGroups.Name = "UniqueGroupID";
                iGroups.Unique = true;
                iGroups.PrimaryKey = true;
                iGroups.Columns.Append("GroupID", ADOX.DataTypeEnum.adInteger, 4);
                newGroups.Indexes.Append(iGroups, null);

                noteMessage = "Ready to update the Name Groups Table - Please Wait";
                MessageBox.Show(noteMessage, "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Thread.Sleep(new TimeSpan(80000000));

                // Also, this is the first time adding new rows to new table, update all rows.

                dbGroups = new DBGroups();
                oleDbDataAdapterTmp = dbGroups.GetDataAdapter();
                dataSet = dbGroups.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "Groups");

                groups = dataSet.Tables["Groups"];

                for (int r = 0; r < totalRows; r++)
                {
                    dataString = data[r];
                    string[] stringValues = dataString.Split('^');

                    dataRow = groups.NewRow();

                    // Three pieces per row; every group comes back with Hidden false.
                    dataRow["GroupID"] = Convert.ToInt32(stringValues[0]);
                    dataRow["GroupName"] = stringValues[1];
                    dataRow["DefaultRow"] = Convert.ToBoolean(stringValues[2]);
                    dataRow["Hidden"] = false;

                    groups.Rows.Add(dataRow);
                }

                // Groups is saved before OutputSettings is touched.
                oleDbDataAdapterTmp.Update(dataSet, "Groups");
                groups.AcceptChanges();


                /////////////////////////////////////////////////////
                // OutputSettings

                DBOutputSettings dbOutputSettings = new DBOutputSettings();
                oleDbDataAdapterTmp = dbOutputSettings.GetDataAdapter();
                dataSet = dbOutputSettings.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "OutputSettings");

                DataTable outputSettings = dataSet.Tables["OutputSettings"];

                dataString = "";
                totalRows = outputSettings.Rows.Count;
                data = new string[totalRows];
                ndx = 0;

                foreach (DataRow dRow in outputSettings.Rows)
                {
                    dataString = "";

                    // Twenty-four fields in column order, which become indices 0 to 23 after the
                    // split. TriesBeforeShowWrong and TriesBeforeShowKey are ints and DefaultRow
                    // is a bool; the rest are cast straight to string. A DBNull in any of these
                    // fields therefore throws and ends the whole step.
                    dataString += ((int)dRow["OutputSettingsID"]).ToString() + "^";
                    dataString += (string)dRow["OutputSettingsName"] + "^";
                    dataString += (string)dRow["StudentID"] + "^";
                    dataString += (string)dRow["StudentName"] + "^";
                    dataString += (string)dRow["TotalScoreMaxPoints"] + "^";
                    dataString += (string)dRow["TotalScorePoints"] + "^";
                    dataString += (string)dRow["TotalScorePercent"] + "^";
                    dataString += (string)dRow["MasteryLevel"] + "^";
                    dataString += (string)dRow["SectionScoreMaxPoints"] + "^";
                    dataString += (string)dRow["SectionScorePoints"] + "^";
                    dataString += (string)dRow["SectionScorePercent"] + "^";
                    dataString += (string)dRow["StudentResponses"] + "^";
                    dataString += (string)dRow["CorrectAnswers"] + "^";
                    dataString += ((int)dRow["TriesBeforeShowWrong"]).ToString() + "^";
                    dataString += ((int)dRow["TriesBeforeShowKey"]).ToString() + "^";
                    // The delimiter settings are flattened like every other field, so their values
                    // must not contain '^'. Otherwise the split returns an extra piece and every
                    // later field shifts.
                    dataString += (string)dRow["ExportDelimiter"] + "^";
                    dataString += (string)dRow["OtherDelimiter"] + "^";
                    dataString += (string)dRow["StudentAttempts"] + "^";
                    dataString += (string)dRow["ClassMastery"] + "^";
                    dataString += (string)dRow["ItemAnalysis"] + "^";
                    dataString += (string)dRow["ViewType"] + "^";
                    dataString += ((bool)dRow["DefaultRow"]).ToString() + "^";
                    dataString += (string)dRow["TestStatistics"] + "^";
                    dataString += (string)dRow["FreqDistChart"];

                    data[ndx] = dataString;
                    ndx++;
                }

                // Delete the old table, remove it from the DatasSet, get rid of pointers.

                oCat.Tables.Delete("OutputSettings");
                dataSet.Tables.Remove("OutputSettings");

                outputSettings = null;
                oleDbDataAdapterTmp = null;
                dataSet = null;
                dbOutputSettings = null;

                // Create a new table, and fields with appropriate properties.

                ADOX.Table newOutputSettings = new ADOX.TableClass();
                // Twenty-seven columns: the twenty-four kept, then Hidden, PrintToDefault and
                // PrintToCard.
                newOutputSettings.Name = "OutputSettings";
                newOutputSettings.Columns.Append("OutputSettingsID", ADOX.DataTypeEnum.adInteger, 4);
                newOutputSettings.Columns["OutputSettingsID"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("OutputSettingsName", ADOX.DataTypeEnum.adVarWChar, 40);
                newOutputSettings.Columns["OutputSettingsName"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("StudentID", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["StudentID"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("StudentName", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["StudentName"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TotalScoreMaxPoints", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["TotalScoreMaxPoints"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TotalScorePoints", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["TotalScorePoints"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TotalScorePercent", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["TotalScorePercent"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("MasteryLevel", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["MasteryLevel"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("SectionScoreMaxPoints", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["SectionScoreMaxPoints"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("SectionScorePoints", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["SectionScorePoints"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("SectionScorePercent", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["SectionScorePercent"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("StudentResponses", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["StudentResponses"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("CorrectAnswers", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["CorrectAnswers"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TriesBeforeShowWrong", ADOX.DataTypeEnum.adInteger, 4);
                newOutputSettings.Columns["TriesBeforeShowWrong"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TriesBeforeShowKey", ADOX.DataTypeEnum.adInteger, 4);
                newOutputSettings.Columns["TriesBeforeShowKey"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("ExportDelimiter", ADOX.DataTypeEnum.adVarWChar, 4);
                newOutputSettings.Columns["ExportDelimiter"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("OtherDelimiter", ADOX.DataTypeEnum.adVarWChar, 4);
                newOutputSettings.Columns["OtherDelimiter"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("StudentAttempts", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["StudentAttempts"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("ClassMastery", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["ClassMastery"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("ItemAnalysis", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["ItemAnalysis"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("ViewType", ADOX.DataTypeEnum.adVarWChar, 4);
                newOutputSettings.Columns["ViewType"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("DefaultRow", ADOX.DataTypeEnum.adBoolean, 4);
                newOutputSettings.Columns["DefaultRow"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TestStatistics", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["TestStatistics"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("FreqDistChart", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["FreqDistChart"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
                newOutputSettings.Columns["Hidden"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("PrintToDefault", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["PrintToDefault"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("PrintToCard", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["PrintToCard"].ParentCatalog = oCat;
                oCat.Tables.Append(newOutputSettings);

                ADOX.Index iOutputSettings = new ADOX.IndexClass();
                iOutputSettings.Name = "UniqueOutputSettingsID";
                iOutputSettings.Unique = true;
                iOutputSettings.PrimaryKey = true;
                iOutputSettings.Columns.Append("OutputSettingsID", ADOX.DataTypeEnum.adInteger, 4);
                newOutputSettings.Indexes.Append(iOutputSettings, null);

                noteMessage = "Ready to update the Output Settings Table - Please Wait";
                MessageBox.Show(noteMessage, "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Thread.Sleep(new TimeSpan(80000000));

                // Also, this is the first time adding new rows to new table, update all rows.

                dbOutputSettings = new DBOutputSettings();
                oleDbDataAdapterTmp = dbOutputSettings.GetDataAdapter();
                dataSet = dbOutputSettings.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "OutputSettings");

                outputSettings = dataSet.Tables["OutputSettings"];

                for (int r = 0; r < totalRows; r++)
                {
                    dataString = data[r];
                    string[] stringValues = dataString.Split('^');

                    dataRow = outputSettings.NewRow();

                    // Indices 0 to 23 follow the concatenation order, and Hidden becomes false.
                    dataRow["OutputSettingsID"] = Convert.ToInt32(stringValues[0]);
                    dataRow["OutputSettingsName"] = stringValues[1];
                    dataRow["StudentID"] = stringValues[2];
                    dataRow["StudentName"] = stringValues[3];
                    dataRow["TotalScoreMaxPoints"] = stringValues[4];
                    dataRow["TotalScorePoints"] = stringValues[5];
                    dataRow["TotalScorePercent"] = stringValues[6];
                    dataRow["MasteryLevel"] = stringValues[7];
                    dataRow["SectionScoreMaxPoints"] = stringValues[8];
                    dataRow["SectionScorePoints"] = stringValues[9];
                    dataRow["SectionScorePercent"] = stringValues[10];
                    dataRow["StudentResponses"] = stringValues[11];
                    dataRow["CorrectAnswers"] = stringValues[12];
                    dataRow["TriesBeforeShowWrong"] = Convert.ToInt32(stringValues[13]);
                    dataRow["TriesBeforeShowKey"] = Convert.ToInt32(stringValues[14]);
                    dataRow["ExportDelimiter"] = stringValues[15];
                    dataRow["OtherDelimiter"] = stringValues[16];
                    dataRow["StudentAttempts"] = stringValues[17];
                    dataRow["ClassMastery"] = stringValues[18];
                    dataRow["ItemAnalysis"] = stringValues[19];
                    dataRow["ViewType"] = stringValues[20];
                    dataRow["DefaultRow"] = Convert.ToBoolean(stringValues[21]);
                    dataRow["TestStatistics"] = stringValues[22];
                    dataRow["FreqDistChart"] = stringValues[23];
                    // PrintToDefault and PrintToCard are left unset, so the new rows hold DBNull
                    // there. After this method succeeds, UpdateVersionInformation always calls
                    // ReconstructDataBase2, which sets both to empty strings. This follows because
                    // any version that leads here is also neither 1.16 nor 1.17.
                    dataRow["Hidden"] = false;

                    outputSettings.Rows.Add(dataRow);
                }

                // OutputSettings is saved last. The catch below reports a failure in any of the
                // four tables with one message plus the exception text.
                oleDbDataAdapterTmp.Update(dataSet, "OutputSettings");
                outputSettings.AcceptChanges();
            }
            catch (Exception ex)
            {
                string messageText = "Could not update the tests, exams, name groups, and output settings tables.  " + ex.Message;
                MessageBox.Show(messageText, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rewrites OutputSettings so that every row has PrintToDefault and PrintToCard, and marks
        /// the database as "1.17". The version is saved first and outside the try, so an exception
        /// there or in the column appends propagates to UpdateVersionInformation. Inside the try,
        /// rows are flattened with Hidden as a twenty-fifth field. The table is then re-created
        /// with twenty-seven columns and a primary-key index, and the rows are added back with
        /// empty print settings.
        /// </summary>
        private bool ReconstructDataBase2(ref ADODB.Connection Cn, ref ADOX.Catalog oCat)
        {
            DBSingleItems dbSingleItems = new DBSingleItems();
            OleDbDataAdapter oleDbDataAdapter = dbSingleItems.GetDataAdapter();
            dsLorviFen dsB = dbSingleItems.GetLorviFen();

            oleDbDataAdapter.Fill(dsB, "SingleItems");

            DataTable singleItemsTable = dsB.Tables["SingleItems"];

            // UpdateVersionInformation calls this only after seeing at least one SingleItems row,
            // so Rows[0] exists here.
            DataRow dataRow = singleItemsTable.Rows[0];

            dataRow["ProgramVersion"] = "1.17";

            // The version is saved before OutputSettings is touched, so it stays "1.17" even if
            // the rebuild below fails.
            oleDbDataAdapter.Update(dsB, "SingleItems");
            singleItemsTable.AcceptChanges();

            /////////////////////////////////////////////////////
            // OutputSettings

            ADOX.Table tOutputSettings = oCat.Tables["OutputSettings"];

            // The print columns are appended to the existing table first, so the typed dataset's
            // fill matches the table's columns before the rows are copied out. A table that
            // ReconstructDataBase1 rebuilt has them already, 27 columns in all.
            if (tOutputSettings.Columns.Count == 25)
            {
                tOutputSettings.Columns.Append("PrintToDefault", ADOX.DataTypeEnum.adVarWChar, 8);
                tOutputSettings.Columns.Append("PrintToCard", ADOX.DataTypeEnum.adVarWChar, 8);
            }

            tOutputSettings = null;

            try
            {
                DBOutputSettings dbOutputSettings = new DBOutputSettings();
                OleDbDataAdapter oleDbDataAdapterTmp = dbOutputSettings.GetDataAdapter();
                dsLorviFen dataSet = dbOutputSettings.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "OutputSettings");

                DataTable outputSettings = dataSet.Tables["OutputSettings"];

                string dataString = "";
                // One string per row, built the same way as in ReconstructDataBase1.
                int totalRows = outputSettings.Rows.Count;
                string[] data = new string[totalRows];
                int ndx = 0;

                foreach (DataRow dRow in outputSettings.Rows)
                {
                    dataString = "";

                    // Twenty-five fields in column order, which become indices 0 to 24 after the
                    // split, with Hidden last. Any existing print columns are not read, because
                    // every row gets empty print settings below.
                    dataString += ((int)dRow["OutputSettingsID"]).ToString() + "^";
                    dataString += (string)dRow["OutputSettingsName"] + "^";
                    dataString += (string)dRow["StudentID"] + "^";
                    dataString += (string)dRow["StudentName"] + "^";
                    dataString += (string)dRow["TotalScoreMaxPoints"] + "^";
                    dataString += (string)dRow["TotalScorePoints"] + "^";
                    dataString += (string)dRow["TotalScorePercent"] + "^";
                    dataString += (string)dRow["MasteryLevel"] + "^";
                    dataString += (string)dRow["SectionScoreMaxPoints"] + "^";
                    dataString += (string)dRow["SectionScorePoints"] + "^";
                    dataString += (string)dRow["SectionScorePercent"] + "^";
                    dataString += (string)dRow["StudentResponses"] + "^";
                    dataString += (string)dRow["CorrectAnswers"] + "^";
                    dataString += ((int)dRow["TriesBeforeShowWrong"]).ToString() + "^";
                    dataString += ((int)dRow["TriesBeforeShowKey"]).ToString() + "^";
                    dataString += (string)dRow["ExportDelimiter"] + "^";
                    dataString += (string)dRow["OtherDelimiter"] + "^";
                    dataString += (string)dRow["StudentAttempts"] + "^";
                    dataString += (string)dRow["ClassMastery"] + "^";
                    dataString += (string)dRow["ItemAnalysis"] + "^";
                    dataString += (string)dRow["ViewType"] + "^";
                    dataString += ((bool)dRow["DefaultRow"]).ToString() + "^";
                    dataString += (string)dRow["TestStatistics"] + "^";
                    dataString += (string)dRow["FreqDistChart"] + "^";
                    // Hidden is cast to bool, so it must be non-null. Rows rebuilt by
                    // ReconstructDataBase1 carry false.
                    dataString += ((bool)dRow["Hidden"]).ToString();

                    data[ndx] = dataString;
                    ndx++;
                }

                // Delete the old table, remove it from the DatasSet, get rid of pointers.

                oCat.Tables.Delete("OutputSettings");
                dataSet.Tables.Remove("OutputSettings");

                outputSettings = null;
                oleDbDataAdapterTmp = null;
                dataSet = null;
                dbOutputSettings = null;

                // Create a new table, and fields with appropriate properties.

                ADOX.Table newOutputSettings = new ADOX.TableClass();
                // The layout built here matches the one ReconstructDataBase1 creates, so both
                // paths leave OutputSettings with the same 27 columns in the same order.
                newOutputSettings.Name = "OutputSettings";
                newOutputSettings.Columns.Append("OutputSettingsID", ADOX.DataTypeEnum.adInteger, 4);
                newOutputSettings.Columns["OutputSettingsID"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("OutputSettingsName", ADOX.DataTypeEnum.adVarWChar, 40);
                newOutputSettings.Columns["OutputSettingsName"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("StudentID", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["StudentID"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("StudentName", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["StudentName"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TotalScoreMaxPoints", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["TotalScoreMaxPoints"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TotalScorePoints", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["TotalScorePoints"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TotalScorePercent", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["TotalScorePercent"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("MasteryLevel", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["MasteryLevel"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("SectionScoreMaxPoints", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["SectionScoreMaxPoints"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("SectionScorePoints", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["SectionScorePoints"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("SectionScorePercent", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["SectionScorePercent"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("StudentResponses", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["StudentResponses"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("CorrectAnswers", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["CorrectAnswers"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TriesBeforeShowWrong", ADOX.DataTypeEnum.adInteger, 4);
                newOutputSettings.Columns["TriesBeforeShowWrong"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TriesBeforeShowKey", ADOX.DataTypeEnum.adInteger, 4);
                newOutputSettings.Columns["TriesBeforeShowKey"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("ExportDelimiter", ADOX.DataTypeEnum.adVarWChar, 4);
                newOutputSettings.Columns["ExportDelimiter"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("OtherDelimiter", ADOX.DataTypeEnum.adVarWChar, 4);
                newOutputSettings.Columns["OtherDelimiter"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("StudentAttempts", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["StudentAttempts"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("ClassMastery", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["ClassMastery"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("ItemAnalysis", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["ItemAnalysis"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("ViewType", ADOX.DataTypeEnum.adVarWChar, 4);
                newOutputSettings.Columns["ViewType"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("DefaultRow", ADOX.DataTypeEnum.adBoolean, 4);
                newOutputSettings.Columns["DefaultRow"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("TestStatistics", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["TestStatistics"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("FreqDistChart", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["FreqDistChart"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
                newOutputSettings.Columns["Hidden"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("PrintToDefault", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["PrintToDefault"].ParentCatalog = oCat;
                newOutputSettings.Columns.Append("PrintToCard", ADOX.DataTypeEnum.adVarWChar, 8);
                newOutputSettings.Columns["PrintToCard"].ParentCatalog = oCat;
                oCat.Tables.Append(newOutputSettings);

                ADOX.Index iOutputSettings = new ADOX.IndexClass();
                iOutputSettings.Name = "UniqueOutputSettingsID";
                iOutputSettings.Unique = true;
                iOutputSettings.PrimaryKey = true;
                iOutputSettings.Columns.Append("OutputSettingsID", ADOX.DataTypeEnum.adInteger, 4);
                newOutputSettings.Indexes.Append(iOutputSettings, null);

                string noteMessage = "Ready to update the Output Settings Table - Please Wait";
                MessageBox.Show(noteMessage, "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The same eight-second pause as in ReconstructDataBase1, with the UI thread
                // blocked.
                Thread.Sleep(new TimeSpan(80000000));

                // Also, this is the first time adding new rows to new table, update all rows.

                dbOutputSettings = new DBOutputSettings();
                oleDbDataAdapterTmp = dbOutputSettings.GetDataAdapter();
                dataSet = dbOutputSettings.GetLorviFen();

                oleDbDataAdapterTmp.Fill(dataSet, "OutputSettings");

                outputSettings = dataSet.Tables["OutputSettings"];

                for (int r = 0; r < totalRows; r++)
                {
                    dataString = data[r];
                    string[] stringValues = dataString.Split('^');

                    dataRow = outputSettings.NewRow();

                    dataRow["OutputSettingsID"] = Convert.ToInt32(stringValues[0]);
                    dataRow["OutputSettingsName"] = stringValues[1];
                    dataRow["StudentID"] = stringValues[2];
                    dataRow["StudentName"] = stringValues[3];
                    dataRow["TotalScoreMaxPoints"] = stringValues[4];
                    dataRow["TotalScorePoints"] = stringValues[5];
                    dataRow["TotalScorePercent"] = stringValues[6];
                    dataRow["MasteryLevel"] = stringValues[7];
                    dataRow["SectionScoreMaxPoints"] = stringValues[8];
                    dataRow["SectionScorePoints"] = stringValues[9];
                    dataRow["SectionScorePercent"] = stringValues[10];
                    dataRow["StudentResponses"] = stringValues[11];
                    dataRow["CorrectAnswers"] = stringValues[12];
                    dataRow["TriesBeforeShowWrong"] = Convert.ToInt32(stringValues[13]);
                    dataRow["TriesBeforeShowKey"] = Convert.ToInt32(stringValues[14]);
                    dataRow["ExportDelimiter"] = stringValues[15];
                    dataRow["OtherDelimiter"] = stringValues[16];
                    dataRow["StudentAttempts"] = stringValues[17];
                    dataRow["ClassMastery"] = stringValues[18];
                    dataRow["ItemAnalysis"] = stringValues[19];
                    dataRow["ViewType"] = stringValues[20];
                    dataRow["DefaultRow"] = Convert.ToBoolean(stringValues[21]);
                    dataRow["TestStatistics"] = stringValues[22];
                    dataRow["FreqDistChart"] = stringValues[23];
                    // Hidden is carried over from piece 24 rather than reset, and both print
                    // settings start as empty strings. Example: a row whose string ends in "^True"
                    // stays hidden.
                    dataRow["Hidden"] = Convert.ToBoolean(stringValues[24]);
                    dataRow["PrintToDefault"] = "";
                    dataRow["PrintToCard"] = "";

                    outputSettings.Rows.Add(dataRow);
                }

                // Update inserts every copied row into the new table.
                oleDbDataAdapterTmp.Update(dataSet, "OutputSettings");
                outputSettings.AcceptChanges();
            }
            catch (Exception ex)
            {
                string messageText = "Could not update the output settings tables.  " + ex.Message;
                MessageBox.Show(messageText, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shows the logo from the working directory when that GIF exists; otherwise the white
        /// picture box stays empty. Image.FromFile keeps the file open while the image is in use.
        /// </summary>
        private void frmWelcome_Load(object sender, EventArgs e)
        {
            if (File.Exists("ellafenbigcopy.gif") == true)
            {
                string fullSpecPath = Path.GetFullPath("ellafenbigcopy.gif");
                picBoxLogo.Image = Image.FromFile(fullSpecPath);
                picBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
                picBoxLogo.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        /// <summary>
        /// Sets dataBasePath to lorvifen.mdb in the working directory and builds its tables. If a
        /// path was already set, the user must confirm first, and No or Cancel leaves everything
        /// unchanged.
        /// </summary>
        private bool CreateNewDataBase()
        {
            DialogResult rtnValue;
            string message;

            try
            {
                if (dataBasePath != "")  // it is not a new program, user is switching between databases
                {
                    message = "Are you finished processing the old test score database?  If your answer is yes, a new test score database will be created.";
                    // With YesNoCancel, closing the box with its close button returns Cancel,
                    // which is treated the same as No.
                    rtnValue = MessageBox.Show(message, "QUESTION", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (rtnValue == System.Windows.Forms.DialogResult.No || rtnValue == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false;
                    }
                }

                // The new database always gets this fixed name in the working directory, so
                // switching databases points the path back at lorvifen.mdb.
                dataBasePath = Directory.GetCurrentDirectory() + "\\lorvifen.mdb";
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                string messageText = "Error accessing database" + ex.Message;
                MessageBox.Show(messageText);

                return false;
            }

            try
            {
                // Table creation is delegated to DataTablesLorviFen. Its exceptions reach the
                // catch below and are shown with the ADOX ERROR prefix.
                CreateDataTables(dataBasePath);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                string messageText = "ADOX ERROR " + ex.Message;
                MessageBox.Show(messageText);
                return false;
            }

            // Returns true only after the path has been set and the tables have been built without
            // an exception.
            return true;
        }

        /// <summary>
        /// Passes the path explicitly to the DataTablesLorviFen constructor before CreateTables
        /// runs.
        /// </summary>
        private void CreateDataTables(string dataBasePath)
        {
            DataTablesLorviFen dataTablesLorviFen = new DataTablesLorviFen(dataBasePath);
            dataTablesLorviFen.CreateTables();
        }

        /// <summary>
        /// Fills the shared dataset and stores the adapter and table fields that every handler
        /// uses. Three helper calls run first; then ten adapters are taken from fresh helper
        /// objects, and each fills its table by name. Calling this again, as LoadData does,
        /// replaces the dataset, adapters and table references with new ones. Any exception shows
        /// its message and returns false.
        /// </summary>
        private bool InitializeDataTables()
        {
            try
            {
                DBIDMaxValues dbIDMaxValues = new DBIDMaxValues();
                // The three FillInStandardEntries calls run before any Fill, so the tables read
                // below reflect whatever those calls do to the database.
                dbIDMaxValues.FillInStandardEntries();

                DBOutputSettings dbOutputSettings = new DBOutputSettings();
                dbOutputSettings.FillInStandardEntries();

                DBGroups dbGroups = new DBGroups();
                dbGroups.FillInStandardEntries();

                // Separate helper objects supply the adapters. The three objects above are used
                // only for their FillInStandardEntries calls.
                DBOutputSettings dbOutputSettings1 = new DBOutputSettings();
                DBGroups dbGroups1 = new DBGroups();
                DBStudentsGroups dbStudentsGroups = new DBStudentsGroups();
                DBStudentInfo dbStudentInfo = new DBStudentInfo();
                DBKeyInfo dbKeyInfo = new DBKeyInfo();
                DBExams dbExams = new DBExams();
                DBSections dbSections = new DBSections();
                DBTests dbTests = new DBTests();
                DBStudentResponses dbStudentResponses = new DBStudentResponses();
                DBSingleItems dbVersion = new DBSingleItems();

                oleDbDataAdapterOS = dbOutputSettings1.GetDataAdapter();
                oleDbDataAdapterG = dbGroups1.GetDataAdapter();
                oleDbDataAdapterSG = dbStudentsGroups.GetDataAdapter();
                oleDbDataAdapterSI = dbStudentInfo.GetDataAdapter();
                oleDbDataAdapterKI = dbKeyInfo.GetDataAdapter();
                oleDbDataAdapterEX = dbExams.GetDataAdapter();
                oleDbDataAdapterS = dbSections.GetDataAdapter();
                oleDbDataAdapterT = dbTests.GetDataAdapter();
                oleDbDataAdapterSR = dbStudentResponses.GetDataAdapter();
                oleDbDataAdapterSIT = dbVersion.GetDataAdapter();
                // A new dataset on every call, so after a reload the table fields never refer to
                // rows from a previously loaded database.
                dsLorviFen1 = new dsLorviFen();

                // Each Fill names its target table. These names must match the typed dataset's
                // table names, which are looked up again below.
                oleDbDataAdapterOS.Fill(dsLorviFen1, "OutputSettings");
                oleDbDataAdapterG.Fill(dsLorviFen1, "Groups");
                oleDbDataAdapterSG.Fill(dsLorviFen1, "StudentsGroups");
                oleDbDataAdapterSI.Fill(dsLorviFen1, "StudentInfo");
                oleDbDataAdapterKI.Fill(dsLorviFen1, "KeyInfo");
                oleDbDataAdapterEX.Fill(dsLorviFen1, "Exams");
                oleDbDataAdapterS.Fill(dsLorviFen1, "Sections");
                oleDbDataAdapterT.Fill(dsLorviFen1, "Tests");
                oleDbDataAdapterSR.Fill(dsLorviFen1, "StudentResponses");
                oleDbDataAdapterSIT.Fill(dsLorviFen1, "SingleItems");

                // References into the dataset. These same objects are passed to every child form.
                OutputSettingsTable = dsLorviFen1.Tables["OutputSettings"];
                GroupsTable = dsLorviFen1.Tables["Groups"];
                StudentsGroupsTable = dsLorviFen1.Tables["StudentsGroups"];
                StudentInfoTable = dsLorviFen1.Tables["StudentInfo"];
                KeyInfoTable = dsLorviFen1.Tables["KeyInfo"];
                ExamsTable = dsLorviFen1.Tables["Exams"];
                SectionsTable = dsLorviFen1.Tables["Sections"];
                TestsTable = dsLorviFen1.Tables["Tests"];
                StudentResponsesTable = dsLorviFen1.Tables["StudentResponses"];
                SingleItemsTable = dsLorviFen1.Tables["SingleItems"];
            }
            catch (Exception ex)
            {
                // Fields assigned before the failure keep their new values.
                string messageString = "Error initializing datatables: " + ex.Message;
                MessageBox.Show(messageString);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Archive and Original differ only in the folder the file picker opens in.
        /// </summary>
        private void menuILoadData_Click(object sender, EventArgs e)
        {
            LoadData("Archive");
        }

        private void menuILoadOriginalData_Click(object sender, EventArgs e)
        {
            LoadData("Original");
        }

        /// <summary>
        /// Swaps in another database, either temporarily or by overwriting the current file. When a
        /// current path exists, the user chooses No for a temporary load, which points dataBasePath
        /// at the picked file. Yes, confirmed a second time, overwrites the current file with the
        /// picked one. Once a valid .mdb is picked, the database is upgraded, the tables are
        /// refilled and the menus are recomputed as in the constructor. Any exception is caught and
        /// shown.
        /// </summary>
        private void LoadData(string dataType)
        {
            try
            {
                DialogResult rtnValue;
                string archiveOrOriginal = "";

                // With no current path the questions are skipped and archiveOrOriginal stays
                // empty. A picked file is then neither copied nor assigned to dataBasePath.
                if (dataBasePath != "")  // it is not a new program
                {
                    string message = "Do you want to replace your current database with the archived database?\n\nYES:  Your current database will be permanently deleted, and will be replaced by the archived database you now select.  (If you want to backup the current data first, select CANCEL, then select Archive Current Data).  The next time you log into LorviFen, the archive database you select now will be loaded.\n\nNO: Your archived database will be loaded now, but will remain as archived.  Your current database will be loaded the next time you use LorviFen.";

                    rtnValue = MessageBox.Show(message, "QUESTION", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (rtnValue == System.Windows.Forms.DialogResult.No)
                    {
                        // No changes only dataBasePath; no file is copied or deleted.
                        archiveOrOriginal = "Temporary Load";
                    }
                    else if (rtnValue == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Yes keeps dataBasePath and later overwrites the file it names.
                        archiveOrOriginal = "Replace Database";
                    }
                    else if (rtnValue == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }

                    if (archiveOrOriginal == "")
                    {
                        return;
                    }

                    if (archiveOrOriginal == "Replace Database")
                    {
                        message = "Are you sure you want to proceed?";

                        rtnValue = MessageBox.Show(message, "QUESTION", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        // Only an explicit Yes to the second question continues with the
                        // replacement.
                        if (rtnValue == System.Windows.Forms.DialogResult.No || rtnValue == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }

                if (dataType == "Archive")
                {
                    // "archived" is the same subfolder name that menuIArchiveData_Click suggests
                    // as its default target.
                    openFileDialogDataBase.InitialDirectory = Directory.GetCurrentDirectory() + "\\archived";
                }
                else
                {
                    openFileDialogDataBase.InitialDirectory = Directory.GetCurrentDirectory();
                }

                // Cancelling the picker disposes it and ends the load with nothing changed.
                if (openFileDialogDataBase.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    /*
                     * Set the filename, figure out if it it has the extension that should be expected,
                     * then either do a temporary load, or replace the datafile.  In either case, we will need
                     * all the data tables, so call InitializeDataTables();
                     */

                    string newFileName = openFileDialogDataBase.FileName;

                    // An empty file name ends the load with nothing changed.
                    if (newFileName == "")
                    {
                        openFileDialogDataBase.Dispose();
                        return;
                    }

                    // The extension is taken after the last dot in the path.
                    int part = newFileName.LastIndexOf(".");

                    // Example: "C:\LorviFen\archived\old.mdb" gives "mdb". A name with no dot
                    // gives an index of -1 and Substring(0), the whole path, which fails the
                    // check. "Mdb" fails as well, because only "mdb" and "MDB" are accepted.
                    string extension = newFileName.Substring(part + 1);

                    string message;

                    if (extension != "mdb" && extension != "MDB")
                    {
                        message = "You didn't select a proper competition database type (extension mdb)";

                        MessageBox.Show(message, "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        openFileDialogDataBase.Dispose();

                        return;
                    }

                    // Every normal exit after the picker has been shown disposes it.
                    openFileDialogDataBase.Dispose();

                    if (archiveOrOriginal == "Temporary Load")
                    {
                        // After a temporary load, later reloads and the archive and backup
                        // handlers all work on the picked file.
                        dataBasePath = newFileName;
                    }
                    else if (archiveOrOriginal == "Replace Database" && File.Exists(dataBasePath) == true)
                    {
                        // The order matters. The current file is deleted first so that File.Copy,
                        // which does not overwrite, can place the picked file at the same path.
                        // The picked file is then deleted, so it survives only under the current
                        // name. When the current file is missing, nothing is copied and the
                        // current path is upgraded and reloaded as it is.
                        File.Delete(dataBasePath);
                        File.Copy(newFileName, dataBasePath);
                        File.Delete(newFileName);
                    }

                    // The same upgrade the constructor runs, applied here to whatever file the
                    // user picked. A false result leaves the fields and the menus as they were.
                    bool flag = UpdateVersionInformation();

                    if (flag == false)
                    {
                        return;
                    }

                    flag = InitializeDataTables();

                    if (flag == false)
                    {
                        return;
                    }

                    // The same menu rules as the constructor. A temporary load from the archived
                    // folder enables Load Original Data and disables archiving.
                    if (dataBasePath.Contains("archived") == true)
                    {
                        this.menuILoadOriginalData.Enabled = true;
                        this.menuIArchiveData.Enabled = false;
                    }
                    else if (dataBasePath != "")
                    {
                        this.menuILoadOriginalData.Enabled = false;
                        this.menuIArchiveData.Enabled = true;
                        this.menuIDeleteSelectedData.Enabled = true;
                        this.menuIDeleteAllData.Enabled = true;
                    }
                    else
                    {
                        this.menuIArchiveData.Enabled = false;
                        this.menuILoadOriginalData.Enabled = false;
                        this.menuIDeleteSelectedData.Enabled = false;
                        this.menuIDeleteAllData.Enabled = false;
                    }

                    // Open Test follows the row count of the freshly filled Tests table.
                    if (TestsTable.Rows.Count == 0)
                    {
                        this.menuIOpenTest.Enabled = false;
                    }
                    else
                    {
                        this.menuIOpenTest.Enabled = true;
                    }
                }
                else
                {
                    openFileDialogDataBase.Dispose();
                    return;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                string messTmp = "Error opening old data base: " + ex.Message;
                MessageBox.Show(messTmp);
            }
        }

        /// <summary>
        /// Copies the current database file to a path chosen in frmSelectNewDataBase, suggesting an
        /// archived subfolder next to it. An existing file at the target is deleted only after the
        /// user agrees. The archived folder is created when missing, and then the file is copied.
        /// Errors while choosing and while copying are caught separately and shown.
        /// </summary>
        private void menuIArchiveData_Click(object sender, EventArgs e)
        {
            string newDataBasePath = "";
            string oldFolder = "";

            if (File.Exists(dataBasePath) == false)
            {
                MessageBox.Show("The source competition database does not exist to copy");
                return;
            }

            try
            {
                // Find the previous folder, so the dialog will default to that location.

                int n = dataBasePath.Length;

                // Example: "C:\LorviFen\lorvifen.mdb" ends in ".mdb", the backward scan finds the
                // last backslash, and oldFolder becomes "C:\LorviFen\archived\". The suffix test
                // is case-sensitive, so a path ending in ".MDB" leaves oldFolder empty.
                if (dataBasePath.Substring(n - 4) == ".mdb")
                {
                    for (int i = n - 1; i >= 0; i--)
                    {
                        if (dataBasePath[i] == '\\')
                        {
                            oldFolder = dataBasePath.Substring(0, i + 1) + "archived\\";
                            break;
                        }
                    }
                }

                // The suggested folder, which may be empty, is passed to the selection form. Its
                // GetDataBasePath result is read after the modal dialog closes.
                frmSelectNewDataBase newDataBase = new frmSelectNewDataBase(oldFolder);

                newDataBase.ShowDialog();

                // Repaints this window after the modal dialog closes.
                this.Refresh();

                newDataBasePath = newDataBase.GetDataBasePath();

                // An empty result means no target was chosen, so nothing is copied.
                if (newDataBasePath == "")
                {
                    return;
                }

                if (File.Exists(newDataBasePath) == true)
                {
                    string message = "A copy of the new file at the new file location already exists.  Do you wish to overwrite it?";

                    DialogResult outPutResult = MessageBox.Show(message, "QUESTION", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (outPutResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        // File.Copy with two arguments does not overwrite, so after a Yes the
                        // existing target is deleted first.
                        File.Delete(newDataBasePath);
                    }
                    else if (outPutResult == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                string messTmp = "Error calling browser dialog: " + ex.Message;
                MessageBox.Show(messTmp);
                this.Cursor = Cursors.Default;
                return;
            }

            try
            {
                // With oldFolder empty there is no default folder to make.
                if (oldFolder != "" && Directory.Exists(oldFolder) == false)
                {
                    // The suggested archived folder is created even when the chosen target lies
                    // elsewhere.
                    Directory.CreateDirectory(oldFolder);
                }

                // File.Copy throws when the target folder does not exist or the target file is
                // present, and the catch below shows the message.
                File.Copy(dataBasePath, newDataBasePath);
            }
            catch (Exception ex)
            {
                string messTmp = "Error copying the competition database: " + ex.Message;
                MessageBox.Show(messTmp);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the shared path, which is null until the first frmWelcome constructor assigns
        /// it.
        /// </summary>
        public static string GetDataBasePath()
        {
            return dataBasePath;
        }

        /// <summary>
        /// Passes nine adapters, the matching tables and the shared dataset to frmDeleteSomeData.
        /// The SingleItems adapter and table are not passed.
        /// </summary>
        private void menuIDeleteSelectedData_Click(object sender, EventArgs e)
        {
            frmDeleteSomeData deleteData = new frmDeleteSomeData(oleDbDataAdapterOS, oleDbDataAdapterG, oleDbDataAdapterSG, oleDbDataAdapterSI, oleDbDataAdapterEX, oleDbDataAdapterS, oleDbDataAdapterKI, oleDbDataAdapterT, oleDbDataAdapterSR, OutputSettingsTable, GroupsTable, StudentsGroupsTable, StudentInfoTable, KeyInfoTable, ExamsTable, SectionsTable, TestsTable, StudentResponsesTable, dsLorviFen1);

            deleteData.ShowDialog();
        }

        private void menuIAbout_Click(object sender, EventArgs e)
        {
            frmAbout aboutForm = new frmAbout();

            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Opens the main form on its "Answer Keys" tab with no test selected.
        /// </summary>
        private void menuINewTest_Click(object sender, EventArgs e)
        {
            string tabToDisplay = "Answer Keys";
            string selectedTestName = "";

            ShowTheMainForm(tabToDisplay, selectedTestName);
        }

        /// <summary>
        /// The user picks a saved test first; frmSelectSavedTest receives the tables, the Tests
        /// adapter and the dataset. An empty name from GetSelectedTestName means nothing was
        /// picked, and the main form is not opened.
        /// </summary>
        private void menuIOpenTest_Click(object sender, EventArgs e)
        {
            string tabToDisplay = "Table View";

            frmSelectSavedTest selectForm = new frmSelectSavedTest(TestsTable, OutputSettingsTable, ExamsTable, GroupsTable,
                                                                   oleDbDataAdapterT, dsLorviFen1);
            selectForm.ShowDialog();

            string selectedTestName = selectForm.GetSelectedTestName();

            if (selectedTestName == "")
            {
                return;
            }
            else
            {
                ShowTheMainForm(tabToDisplay, selectedTestName);
            }
        }

        /// <summary>
        /// Opens the main form on its "Student Names" tab with no test selected.
        /// </summary>
        private void menuIStudentNames_Click(object sender, EventArgs e)
        {
            string tabToDisplay = "Student Names";
            string selectedTestName = "";

            ShowTheMainForm(tabToDisplay, selectedTestName);
        }

        /// <summary>
        /// Opens the main form on its "Output Settings" tab with no test selected.
        /// </summary>
        private void menuIOutputSettings_Click(object sender, EventArgs e)
        {
            string tabToDisplay = "Output Settings";
            string selectedTestName = "";

            ShowTheMainForm(tabToDisplay, selectedTestName);
        }

        /// <summary>
        /// Opens frmLorviFen modally with the path, the tab name, the test name, all ten adapters,
        /// the ten tables, the dataset and the wait time. Afterwards Open Test is recomputed from
        /// TestsTable. TestsTable is the same object the main form received, so its row count
        /// reflects what that form left in it.
        /// </summary>
        private void ShowTheMainForm(string tabToDisplay, string selectedTestName)
        {
            // Get the latest wait time to pass to the scanner; an upgrade may have left it empty
            if (SingleItemsTable.Rows.Count > 0 && SingleItemsTable.Rows[0]["ScannerWaitTime"] != DBNull.Value)
            {
                DataRow dataRow = SingleItemsTable.Rows[0];
                // The unboxing cast needs an Int32, which is the type OleDb uses for an adInteger
                // column.
                scannerWaitTime = (int)dataRow["ScannerWaitTime"];
            }

            frmLorviFen lorviFen = new frmLorviFen(dataBasePath, tabToDisplay, selectedTestName,
                                                         oleDbDataAdapterOS, oleDbDataAdapterG, oleDbDataAdapterSG,
                                                         oleDbDataAdapterSI, oleDbDataAdapterEX, oleDbDataAdapterS, oleDbDataAdapterKI, oleDbDataAdapterT, oleDbDataAdapterSR, oleDbDataAdapterSIT,
                                                         OutputSettingsTable, GroupsTable, StudentsGroupsTable, StudentInfoTable, KeyInfoTable, ExamsTable, SectionsTable,
                                                         TestsTable, StudentResponsesTable, SingleItemsTable, dsLorviFen1, scannerWaitTime);
            // ShowDialog blocks here until the main form closes.
            lorviFen.ShowDialog();

            if (TestsTable.Rows.Count == 0)
            {
                this.menuIOpenTest.Enabled = false;
            }
            else
            {
                this.menuIOpenTest.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the timer dialog with the SingleItems adapter, table, dataset and current wait
        /// time, then keeps the value GetScannerWaitTime returns. ShowTheMainForm reads the table
        /// again later and uses the stored value whenever it is non-null.
        /// </summary>
        private void menuIOMRResponseTimer_Click(object sender, EventArgs e)
        {
            // Get the latest wait time to pass to the scanner; an upgrade may have left it empty
            if (SingleItemsTable.Rows.Count > 0 && SingleItemsTable.Rows[0]["ScannerWaitTime"] != DBNull.Value)
            {
                DataRow dataRow = SingleItemsTable.Rows[0];
                scannerWaitTime = (int)dataRow["ScannerWaitTime"];
            }

            frmOMRResponseTimer responseTime = new frmOMRResponseTimer(oleDbDataAdapterSIT, SingleItemsTable, dsLorviFen1, scannerWaitTime);

            responseTime.ShowDialog();

            scannerWaitTime = responseTime.GetScannerWaitTime();
        }

        /// <summary>
        /// Deletes every row in seven tables, and all but fixed default rows in OutputSettings and
        /// Groups, saving each table before moving to the next. The order is OutputSettings,
        /// StudentInfo, Groups, StudentsGroups, Exams, Sections, KeyInfo, Tests, StudentResponses;
        /// SingleItems is not touched. Only an explicit No cancels, and no exception from an Update
        /// is caught here.
        /// </summary>
        private void menuIDeleteAllData_Click(object sender, EventArgs e)
        {
            string message = "Do you really want to delete all your data?";

            DialogResult resultValue = MessageBox.Show(message, "QUESTION", MessageBoxButtons.YesNo,
                                                       MessageBoxIcon.Question);

            // The box offers only Yes and No, so any answer other than No goes ahead.
            if (resultValue == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            string tmp;

            foreach (DataRow dRow in OutputSettingsTable.Rows)
            {
                // Rows named "Default Form View" and "Default Table View" are kept, and every
                // other output setting is deleted. The cast needs a non-null name.
                tmp = (string)dRow["OutputSettingsName"];

                if (tmp != "Default Form View" && tmp != "Default Table View")
                {
                    // Delete on a row loaded by Fill only marks it Deleted, so the row stays in
                    // Rows and the foreach can continue.
                    dRow.Delete();
                }
            }

            // Update sends one delete per marked row, and AcceptChanges then removes those rows
            // from the table.
            oleDbDataAdapterOS.Update(dsLorviFen1, "OutputSettings");
            OutputSettingsTable.AcceptChanges();

            foreach (DataRow dRow in StudentInfoTable.Rows)
            {
                dRow.Delete();
            }

            oleDbDataAdapterSI.Update(dsLorviFen1, "StudentInfo");
            StudentInfoTable.AcceptChanges();

            foreach (DataRow dRow in GroupsTable.Rows)
            {
                tmp = (string)dRow["GroupName"];
                // The group named "Blank List" is kept.
                if (tmp != "Blank List")
                {
                    dRow.Delete();
                }
            }

            oleDbDataAdapterG.Update(dsLorviFen1, "Groups");
            GroupsTable.AcceptChanges();

            foreach (DataRow dRow in StudentsGroupsTable.Rows)
            {
                dRow.Delete();
            }

            oleDbDataAdapterSG.Update(dsLorviFen1, "StudentsGroups");
            StudentsGroupsTable.AcceptChanges();

            foreach (DataRow dRow in ExamsTable.Rows)
            {
                dRow.Delete();
            }

            oleDbDataAdapterEX.Update(dsLorviFen1, "Exams");
            ExamsTable.AcceptChanges();

            foreach (DataRow dRow in SectionsTable.Rows)
            {
                dRow.Delete();
            }

            oleDbDataAdapterS.Update(dsLorviFen1, "Sections");
            SectionsTable.AcceptChanges();

            foreach (DataRow dRow in KeyInfoTable.Rows)
            {
                dRow.Delete();
            }

            oleDbDataAdapterKI.Update(dsLorviFen1, "KeyInfo");
            KeyInfoTable.AcceptChanges();

            foreach (DataRow dRow in TestsTable.Rows)
            {
                dRow.Delete();
            }

            oleDbDataAdapterT.Update(dsLorviFen1, "Tests");
            TestsTable.AcceptChanges();

            foreach (DataRow dRow in StudentResponsesTable.Rows)
            {
                dRow.Delete();
            }

            oleDbDataAdapterSR.Update(dsLorviFen1, "StudentResponses");
            StudentResponsesTable.AcceptChanges();
        }

        /// <summary>
        /// Closing the welcome window always ends with a backup attempt.
        /// </summary>
        private void frmWelcome_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveBackup();
        }

        /// <summary>
        /// Copies the current database into a Backups folder beside it, named
        /// lorvifen_&lt;date&gt;_BKP_&lt;n&gt;.mdb. When ten or more files are already there, the
        /// one with the oldest date is deleted first, choosing the lowest number among files with
        /// that date. The new number is one more than the highest number already used today,
        /// starting at 1.
        /// </summary>
        private void SaveBackup()
        {
            // Nothing is backed up when the current file is missing.
            if (File.Exists(dataBasePath) == false)
            {
                return;
            }

            // Create the new backup folder

            int idx = dataBasePath.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });

            // Example: "C:\LorviFen\lorvifen.mdb" gives "C:\LorviFen\Backups\". Both a backslash
            // and the platform separator are accepted when finding the folder, and the resulting
            // string always ends in a backslash.
            string backupFolder = dataBasePath.Substring(0, idx) + "\\Backups\\";

            // The offset is the length of the backup folder plus 9, the length of the
            // "lorvifen_" prefix, so that n points at the first character of the date part of
            // each backup file name.
            int n = backupFolder.Length + 9;

            if (Directory.Exists(backupFolder) == false)
            {
                Directory.CreateDirectory(backupFolder);
            }

            DateTime todaysDate = DateTime.Today;

            // ToShortDateString follows the current culture. With a month/day/year format such as
            // 3/7/2012, the slashes become underscores, giving "lorvifen_3_7_2012_BKP_". The
            // parsing below expects exactly that month_day_year order with '_' between the parts.
            string fileName = todaysDate.ToShortDateString();

            string backupFileName = "lorvifen_" + fileName.Replace('/', '_') + "_BKP_";
            string fileNamePath = "";
            string path = backupFolder + backupFileName;

            // Each path is rebuilt as the folder string plus the file name, because Mono joins
            // them with a '/' after the folder string given.
            string[] filePaths = Directory.GetFiles(backupFolder);
            for (int k = 0; k < filePaths.Length; k++)
            {
                filePaths[k] = backupFolder + Path.GetFileName(filePaths[k]);
            }

            // When ten or more files exist, one is removed, so with exactly ten the count is back
            // to ten after the new copy. filePaths still lists the deleted file, and the numbering
            // loop below scans it too.
            if (filePaths.Length >= 10)
            {
                // Delete oldest or earliest number

                int oldestNdx = 0;
                // DateTime.Now is later than midnight today, so the first file dated today or
                // earlier becomes the first candidate. 100 is the starting number compared when
                // dates are equal.
                DateTime oldestDate = DateTime.Now;
                int smallestBackupNum = 100;

                for (int k = 0; k < filePaths.Length; k++)
                {
                    fileNamePath = filePaths[k];

                    // "BKP" is preceded by '_', so two characters before it is the last character
                    // of the date.
                    idx = fileNamePath.IndexOf("BKP") - 2;

                    // Take the text from the start of the date to its last character. For
                    // "lorvifen_3_7_2012_BKP_2.mdb" this gives "3_7_2012".
                    string fileName1 = fileNamePath.Substring(n, idx - n + 1);

                    // Split gives month, day and year in that order. Every file in the folder must
                    // follow the name pattern; otherwise a conversion or the DateTime constructor
                    // throws, and nothing here catches it.
                    string[] pieces = fileName1.Split('_');

                    string yearString = pieces[2];
                    string monthString = pieces[0];
                    string dayString = pieces[1];

                    int year = Convert.ToInt32(yearString);
                    int month = Convert.ToInt32(monthString);
                    int day = Convert.ToInt32(dayString);

                    DateTime newDate = new DateTime(year, month, day);

                    // A strictly older date replaces the candidate and resets the smallest number
                    // to that file's own; an equal date replaces it only when its number is lower.
                    // Example: files 3_7_2012 #2, 3_7_2012 #1 and 3_8_2012 #1, read in that order,
                    // leave 3_7_2012 #1 as the file to delete.
                    if (newDate < oldestDate)
                    {
                        oldestDate = newDate;
                        oldestNdx = k;

                        // The backup number lies between the last '_' and the last '.'.
                        int m = fileNamePath.LastIndexOf('_');
                        int j = fileNamePath.LastIndexOf('.');

                        string backupNumString = fileNamePath.Substring(m + 1, j - m - 1);

                        smallestBackupNum = Convert.ToInt32(backupNumString);
                    }
                    else if (newDate == oldestDate)
                    {
                        int m = fileNamePath.LastIndexOf('_');
                        int j = fileNamePath.LastIndexOf('.');

                        string backupNumString = fileNamePath.Substring(m + 1, j - m - 1);

                        int backupNum = Convert.ToInt32(backupNumString);

                        if (backupNum < smallestBackupNum)
                        {
                            oldestNdx = k;
                            smallestBackupNum = backupNum;
                        }
                    }
                }

                string fileToDelete = filePaths[oldestNdx];

                File.Delete(fileToDelete);
            }

            // Example: with today's files ending in _BKP_1.mdb and _BKP_3.mdb, the loop ends with
            // newNum 4. With no file for today, the number stays 1.
            int newNum = 1;

            // Figure out the back up number for todays date - will want to look at the last few, there could be a plethora

            for (int k = 0; k < filePaths.Length; k++)
            {
                fileNamePath = filePaths[k];

                int m = fileNamePath.LastIndexOf('_');
                int j = fileNamePath.LastIndexOf('.');

                // Everything up to and including the last '_' is compared with today's prefix.
                // This works because each entry of filePaths was rebuilt with the same folder
                // string that path starts with.
                string backupString = fileNamePath.Substring(0, m + 1);

                if (backupString == path)
                {
                    string backupNumString = fileNamePath.Substring(m + 1, j - m - 1);

                    int backupNum = Convert.ToInt32(backupNumString);

                    if (backupNum >= newNum)
                    {
                        newNum = backupNum + 1;
                    }
                }
            }

            // The final name appends the number and ".mdb" to today's prefix.
            path = path + newNum.ToString() + ".mdb";

            // The number is higher than any listed for today, so File.Copy, which does not
            // overwrite, finds no file at that path among them.
            File.Copy(dataBasePath, path);
        }

        /// <summary>
        /// Windows Forms, its dialogs and the COM-based ADODB and ADOX objects all run on this
        /// single-threaded apartment main thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Visual styles and the text rendering default are set before the first form is
            // created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An empty path makes the constructor create or upgrade lorvifen.mdb in the working
            // directory.
            Application.Run(new frmWelcome(""));
        }

        public static string savedExportDirectory = "";
    }
}
