/*
 * Hosts the main editing window over one dataset whose tables and data adapters all come from the
 * caller, so every page edits the same rows and every save goes back through the caller's
 * connections. The constructor builds the four pages, stores the adapters and tables, fills the
 * group and output-settings lists, loads the named test and opens the requested page. SaveTables
 * pushes all pending edits in a fixed parent-before-child order. The save button and the closing
 * handler both use it, so a failed save keeps the window open when closing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// The main form: answer keys, the table of results, the name groups and the output settings,
    /// each on its own page. It works on the dataset frmWelcome passes and saves through the
    /// adapters frmWelcome passes.
    /// </summary>
    public partial class frmLorviFen : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageAnswerKeys;
        private System.Windows.Forms.TabPage tabPageTableView;
        private System.Windows.Forms.TabPage tabPageStudentNames;
        private System.Windows.Forms.TabPage tabPageOutputSettings;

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
        private dsLorviFen dsLorviFen1;
        /// <summary>
        /// Seconds to wait for the next scanned card, held as the caller passed it; this form only
        /// stores it.
        /// </summary>
        private int scannerWaitTime;

        public frmLorviFen(string dataBasePath, string tabToDisplay, string selectedTestName,
                           OleDbDataAdapter oleDbDataAdapterOS, OleDbDataAdapter oleDbDataAdapterG, OleDbDataAdapter oleDbDataAdapterSG,
                           OleDbDataAdapter oleDbDataAdapterSI, OleDbDataAdapter oleDbDataAdapterEX, OleDbDataAdapter oleDbDataAdapterS,
                           OleDbDataAdapter oleDbDataAdapterKI, OleDbDataAdapter oleDbDataAdapterT, OleDbDataAdapter oleDbDataAdapterSR,
                           OleDbDataAdapter oleDbDataAdapterSIT,
                           DataTable OutputSettingsTable, DataTable GroupsTable, DataTable StudentsGroupsTable, DataTable StudentInfoTable,
                           DataTable KeyInfoTable, DataTable ExamsTable, DataTable SectionsTable, DataTable TestsTable,
                           DataTable StudentResponsesTable, DataTable SingleItemsTable, dsLorviFen dsLorviFen1, int scannerWaitTime)
        {
            InitializeComponent();
            InitializeStudentNamesPage();
            InitializeOutputSettingsPage();
            InitializeAnswerKeysPage();
            InitializeTableViewPage();
            InitializeReportButtons();

            this.oleDbDataAdapterOS = oleDbDataAdapterOS;
            this.oleDbDataAdapterG = oleDbDataAdapterG;
            this.oleDbDataAdapterSG = oleDbDataAdapterSG;
            this.oleDbDataAdapterSI = oleDbDataAdapterSI;
            this.oleDbDataAdapterEX = oleDbDataAdapterEX;
            this.oleDbDataAdapterS = oleDbDataAdapterS;
            this.oleDbDataAdapterKI = oleDbDataAdapterKI;
            this.oleDbDataAdapterT = oleDbDataAdapterT;
            this.oleDbDataAdapterSR = oleDbDataAdapterSR;
            this.oleDbDataAdapterSIT = oleDbDataAdapterSIT;
            this.OutputSettingsTable = OutputSettingsTable;
            this.GroupsTable = GroupsTable;
            this.StudentsGroupsTable = StudentsGroupsTable;
            this.StudentInfoTable = StudentInfoTable;
            this.KeyInfoTable = KeyInfoTable;
            this.ExamsTable = ExamsTable;
            this.SectionsTable = SectionsTable;
            this.TestsTable = TestsTable;
            this.StudentResponsesTable = StudentResponsesTable;
            this.SingleItemsTable = SingleItemsTable;
            this.dsLorviFen1 = dsLorviFen1;
            this.scannerWaitTime = scannerWaitTime;

            // Index 0 is set right after each fill, so each list must hold at least one name by
            // then, or setting SelectedIndex throws.
            FillNameList(cboBoxGroups, GroupsTable, "GroupName");
            cboBoxGroups.SelectedIndex = 0;
            FillNameList(cboBoxOutputSettings, OutputSettingsTable, "OutputSettingsName");
            cboBoxOutputSettings.SelectedIndex = 0;
            LoadTest(selectedTestName);

            // Matches the caller's string against the visible page captions, for example "Table
            // View"; with no match the first page set up in InitializeComponent stays selected.
            foreach (TabPage page in tabControlMain.TabPages)
            {
                if (page.Text == tabToDisplay)
                {
                    tabControlMain.SelectedTab = page;
                }
            }
        }

        /// <summary>
        /// Saves every table's changes through its adapter, each table before those that refer to
        /// it; false, after a message, when one fails.
        /// </summary>
        private bool SaveTables()
        {
            // The adapters and tables are parallel arrays, so entry k of one must belong with
            // entry k of the other. For example, k = 2 pairs the StudentInfo adapter with
            // StudentInfoTable, and k = 3 handles StudentsGroups right after it.
            OleDbDataAdapter[] adapters = new OleDbDataAdapter[] { oleDbDataAdapterOS, oleDbDataAdapterG, oleDbDataAdapterSI, oleDbDataAdapterSG,
                oleDbDataAdapterEX, oleDbDataAdapterS, oleDbDataAdapterKI, oleDbDataAdapterT, oleDbDataAdapterSR, oleDbDataAdapterSIT };
            DataTable[] tables = new DataTable[] { OutputSettingsTable, GroupsTable, StudentInfoTable, StudentsGroupsTable,
                ExamsTable, SectionsTable, KeyInfoTable, TestsTable, StudentResponsesTable, SingleItemsTable };

            try
            {
                // A failure stops the loop at that table. Tables already written keep their
                // accepted state, and the failing table and the ones after it keep their pending
                // edits.
                for (int k = 0; k < tables.Length; k++)
                {
                    // The dataset table is looked up by name, so each table must sit in
                    // dsLorviFen1 under its own TableName; an exception from Update lands in the
                    // catch below.
                    adapters[k].Update(dsLorviFen1, tables[k].TableName);
                    // Marking the rows unchanged means HasChanges in the closing handler no longer
                    // counts this table.
                    tables[k].AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not save your changes: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result is not needed here because SaveTables has already shown its own error
            // message.
            SaveTables();
        }

        /// <summary>
        /// Changes not yet saved are saved or dropped, as the user says.
        /// </summary>
        private void frmLorviFen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With nothing pending the form closes without asking.
            if (dsLorviFen1.HasChanges() == false)
            {
                return;
            }

            DialogResult result = MessageBox.Show("Do you want to save your changes?", "QUESTION", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            // SaveTables runs only after a Yes, because the || and && stop early. Cancel, or a Yes
            // whose save fails, keeps the form open, while a Yes that saves lets it close.
            if (result == DialogResult.Cancel || (result == DialogResult.Yes && SaveTables() == false))
            {
                e.Cancel = true;
            }
            else if (result == DialogResult.No)
            {
                // No rolls every table in the dataset back to its last accepted state before the
                // form closes, so the caller's dataset holds no unsaved edits.
                dsLorviFen1.RejectChanges();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab control and its four pages and hooks the closing handler. The page
        /// captions set here are what the constructor matches against tabToDisplay.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageAnswerKeys = new System.Windows.Forms.TabPage();
            this.tabPageTableView = new System.Windows.Forms.TabPage();
            this.tabPageStudentNames = new System.Windows.Forms.TabPage();
            this.tabPageOutputSettings = new System.Windows.Forms.TabPage();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageAnswerKeys);
            this.tabControlMain.Controls.Add(this.tabPageTableView);
            this.tabControlMain.Controls.Add(this.tabPageStudentNames);
            this.tabControlMain.Controls.Add(this.tabPageOutputSettings);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            // 
            // tabPageAnswerKeys
            // 
            this.tabPageAnswerKeys.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPageAnswerKeys.Name = "tabPageAnswerKeys";
            this.tabPageAnswerKeys.Text = "Answer Keys";
            // 
            // tabPageTableView
            // 
            this.tabPageTableView.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPageTableView.Name = "tabPageTableView";
            this.tabPageTableView.Text = "Table View";
            // 
            // tabPageStudentNames
            // 
            this.tabPageStudentNames.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPageStudentNames.Name = "tabPageStudentNames";
            this.tabPageStudentNames.Text = "Student Names";
            // 
            // tabPageOutputSettings
            // 
            this.tabPageOutputSettings.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPageOutputSettings.Name = "tabPageOutputSettings";
            this.tabPageOutputSettings.Text = "Output Settings";
            // 
            // frmLorviFen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.tabControlMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmLorviFen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LORVIFEN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLorviFen_FormClosing);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
