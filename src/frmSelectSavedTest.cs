/*
 * Shows a dialog of saved tests, one row for each test row that is neither deleted nor Hidden.
 * Each row's exam, name group and output settings IDs become names by looking each one up in its
 * own table. Open or a double-click stores the picked row's test name and closes the dialog with
 * OK. The caller reads the name from GetSelectedTestName, which stays "" after Cancel.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// Lists the tests that are not hidden, with their exam, name group and output settings, and
    /// hands back the name of the one picked.
    /// </summary>
    public class frmSelectSavedTest : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewTests;
        private System.Windows.Forms.ColumnHeader columnTest;
        private System.Windows.Forms.ColumnHeader columnExam;
        private System.Windows.Forms.ColumnHeader columnGroup;
        private System.Windows.Forms.ColumnHeader columnOutputSettings;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnCancel;

        private string selectedTestName = "";

        public frmSelectSavedTest(DataTable TestsTable, DataTable OutputSettingsTable, DataTable ExamsTable, DataTable GroupsTable,
                                  OleDbDataAdapter oleDbDataAdapterT, dsLorviFen dsLorviFen1)
        {
            InitializeComponent();

            foreach (DataRow testRow in TestsTable.Rows)
            {
                // Deleted is tested first because reading any column of a deleted row throws
                // DeletedRowInaccessibleException; the short-circuit keeps Hidden from being read
                // on such rows.
                if (testRow.RowState == DataRowState.Deleted || (bool)testRow["Hidden"])
                {
                    continue;
                }

                ListViewItem item = new ListViewItem((string)testRow["TestName"]);
                item.SubItems.Add(GetName(ExamsTable, "ExamID", testRow["ExamID"], "ExamName"));
                item.SubItems.Add(GetName(GroupsTable, "GroupID", testRow["GroupID"], "GroupName"));
                item.SubItems.Add(GetName(OutputSettingsTable, "OutputSettingsID", testRow["OutputSettingsID"], "OutputSettingsName"));
                listViewTests.Items.Add(item);
            }
        }

        private static string GetName(DataTable table, string idColumn, object id, string nameColumn)
        {
            // Builds a filter such as "ExamID = 7" from the raw ID value. No match gives "", and
            // with several matches the first row's name is used.
            DataRow[] rows = table.Select(idColumn + " = " + id);

            return rows.Length == 0 ? "" : (string)rows[0][nameColumn];
        }

        /// <summary>
        /// The name of the test picked, or "" when the dialog was cancelled.
        /// </summary>
        public string GetSelectedTestName()
        {
            return selectedTestName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listViewTests = new System.Windows.Forms.ListView();
            this.columnTest = new System.Windows.Forms.ColumnHeader();
            this.columnExam = new System.Windows.Forms.ColumnHeader();
            this.columnGroup = new System.Windows.Forms.ColumnHeader();
            this.columnOutputSettings = new System.Windows.Forms.ColumnHeader();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewTests
            // 
            this.listViewTests.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTest,
            this.columnExam,
            this.columnGroup,
            this.columnOutputSettings});
            this.listViewTests.FullRowSelect = true;
            this.listViewTests.HideSelection = false;
            this.listViewTests.Location = new System.Drawing.Point(12, 12);
            this.listViewTests.MultiSelect = false;
            this.listViewTests.Name = "listViewTests";
            this.listViewTests.Size = new System.Drawing.Size(600, 300);
            this.listViewTests.View = System.Windows.Forms.View.Details;
            this.listViewTests.DoubleClick += new System.EventHandler(this.btnOpen_Click);
            // 
            // columnTest
            // 
            this.columnTest.Text = "Test";
            this.columnTest.Width = 160;
            // 
            // columnExam
            // 
            this.columnExam.Text = "Exam";
            this.columnExam.Width = 160;
            // 
            // columnGroup
            // 
            this.columnGroup.Text = "Name Group";
            this.columnGroup.Width = 130;
            // 
            // columnOutputSettings
            // 
            this.columnOutputSettings.Text = "Output Settings";
            this.columnOutputSettings.Width = 140;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(222, 324);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 23);
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(322, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // frmSelectSavedTest
            // 
            this.AcceptButton = this.btnOpen;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(624, 360);
            this.Controls.Add(this.listViewTests);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectSavedTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OPEN TEST";
            this.ResumeLayout(false);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // With nothing picked the dialog stays open, so Enter or Open does nothing until a row
            // is chosen.
            if (listViewTests.SelectedItems.Count == 0)
            {
                return;
            }

            // MultiSelect is off, so this is the only selected row; its Text is the TestName
            // column.
            selectedTestName = listViewTests.SelectedItems[0].Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
