/*
 * A dialog that lists, with check boxes, the visible tests, exams, name groups or output settings,
 * as the combo box picks. It either flags the ticked rows Hidden or deletes them together with the
 * rows that depend on them. It works directly on the caller's tables and dataset: each change is
 * made in memory first, then SaveAll pushes all nine tables through their matching adapters in a
 * fixed order and rebuilds the list. The combo box index is the shared key, picking both the row
 * of itemTypes for table and column names and the branch of the delete cascade.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// Hides, or deletes with the rows that depend on them, the tests, exams, name groups or
    /// output settings the user ticks. The default rows are not offered.
    /// </summary>
    public class frmDeleteSomeData : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboBoxItemType;
        private System.Windows.Forms.ListView listViewItems;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Kept in the order of SaveAll's table list, which is not the constructor's parameter
        /// order: the KeyInfo adapter moves ahead of the Exams and Sections adapters.
        /// </summary>
        private OleDbDataAdapter[] adapters;
        private DataTable OutputSettingsTable;
        private DataTable GroupsTable;
        private DataTable StudentsGroupsTable;
        private DataTable StudentInfoTable;
        private DataTable KeyInfoTable;
        private DataTable ExamsTable;
        private DataTable SectionsTable;
        private DataTable TestsTable;
        private DataTable StudentResponsesTable;
        /// <summary>
        /// SaveAll hands this dataset with each table's name to its adapter, so each table field is
        /// expected to be the table of that name inside this dataset.
        /// </summary>
        private dsLorviFen dsLorviFen1;

        /// <summary>
        /// Per item type: its table, its ID column and its name column.
        /// </summary>
        private static readonly string[,] itemTypes = new string[,] {
            { "Tests", "TestID", "TestName" }, { "Exams", "ExamID", "ExamName" },
            { "Groups", "GroupID", "GroupName" }, { "OutputSettings", "OutputSettingsID", "OutputSettingsName" } };

        public frmDeleteSomeData(OleDbDataAdapter oleDbDataAdapterOS, OleDbDataAdapter oleDbDataAdapterG, OleDbDataAdapter oleDbDataAdapterSG,
                                 OleDbDataAdapter oleDbDataAdapterSI, OleDbDataAdapter oleDbDataAdapterEX, OleDbDataAdapter oleDbDataAdapterS,
                                 OleDbDataAdapter oleDbDataAdapterKI, OleDbDataAdapter oleDbDataAdapterT, OleDbDataAdapter oleDbDataAdapterSR,
                                 DataTable OutputSettingsTable, DataTable GroupsTable, DataTable StudentsGroupsTable, DataTable StudentInfoTable,
                                 DataTable KeyInfoTable, DataTable ExamsTable, DataTable SectionsTable, DataTable TestsTable,
                                 DataTable StudentResponsesTable, dsLorviFen dsLorviFen1)
        {
            InitializeComponent();

            // In the order of the tables below, so that adapters[k] saves tables[k].
            adapters = new OleDbDataAdapter[] { oleDbDataAdapterOS, oleDbDataAdapterG, oleDbDataAdapterSG, oleDbDataAdapterSI,
                                                oleDbDataAdapterKI, oleDbDataAdapterEX, oleDbDataAdapterS, oleDbDataAdapterT, oleDbDataAdapterSR };
            this.OutputSettingsTable = OutputSettingsTable;
            this.GroupsTable = GroupsTable;
            this.StudentsGroupsTable = StudentsGroupsTable;
            this.StudentInfoTable = StudentInfoTable;
            this.KeyInfoTable = KeyInfoTable;
            this.ExamsTable = ExamsTable;
            this.SectionsTable = SectionsTable;
            this.TestsTable = TestsTable;
            this.StudentResponsesTable = StudentResponsesTable;
            this.dsLorviFen1 = dsLorviFen1;

            // Moving the index from -1 to 0 raises SelectedIndexChanged and fills the list for the
            // first time, so this must follow the field assignments above.
            cboBoxItemType.SelectedIndex = 0;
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
            this.cboBoxItemType = new System.Windows.Forms.ComboBox();
            this.listViewItems = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.btnHide = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cboBoxItemType
            // 
            this.cboBoxItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxItemType.Items.AddRange(new object[] {
            "Tests",
            "Exams",
            "Name Groups",
            "Output Settings"});
            this.cboBoxItemType.Location = new System.Drawing.Point(12, 12);
            this.cboBoxItemType.Name = "cboBoxItemType";
            this.cboBoxItemType.Size = new System.Drawing.Size(200, 21);
            this.cboBoxItemType.SelectedIndexChanged += new System.EventHandler(this.cboBoxItemType_SelectedIndexChanged);
            // 
            // listViewItems
            // 
            this.listViewItems.CheckBoxes = true;
            this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
            this.listViewItems.FullRowSelect = true;
            this.listViewItems.Location = new System.Drawing.Point(12, 42);
            this.listViewItems.Name = "listViewItems";
            this.listViewItems.Size = new System.Drawing.Size(400, 260);
            this.listViewItems.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 370;
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(30, 314);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(110, 23);
            this.btnHide.Text = "Hide Selected";
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(156, 314);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 23);
            this.btnDelete.Text = "Delete Selected";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(282, 314);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 23);
            this.btnClose.Text = "Close";
            // 
            // frmDeleteSomeData
            // 
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(424, 350);
            this.Controls.Add(this.cboBoxItemType);
            this.Controls.Add(this.listViewItems);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteSomeData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HIDE/DELETE SELECTED ITEMS";
            this.ResumeLayout(false);
        }

        private DataTable SelectedTable
        {
            // Tables are looked up by name in the dataset, so the combo box's item order has to
            // match the row order of itemTypes.
            get { return dsLorviFen1.Tables[itemTypes[cboBoxItemType.SelectedIndex, 0]]; }
        }

        /// <summary>
        /// Lists the items of the chosen type that are not hidden; the default rows stay out.
        /// </summary>
        private void cboBoxItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int k = cboBoxItemType.SelectedIndex;

            listViewItems.Items.Clear();

            foreach (DataRow dataRow in SelectedTable.Rows)
            {
                // Deleted rows are skipped first because reading a column of a deleted row throws;
                // DefaultRow is only tested in tables that have that column.
                if (dataRow.RowState == DataRowState.Deleted || (bool)dataRow["Hidden"] ||
                    (dataRow.Table.Columns.Contains("DefaultRow") && (bool)dataRow["DefaultRow"]))
                {
                    continue;
                }

                ListViewItem item = new ListViewItem((string)dataRow[itemTypes[k, 2]]);
                // The ID is kept in Tag because the hide and delete handlers rebuild an "ID =
                // value" filter from it, e.g. "ExamID = 12".
                item.Tag = dataRow[itemTypes[k, 1]];
                listViewItems.Items.Add(item);
            }
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewItems.CheckedItems)
            {
                // Takes the first row the ID filter returns; the ID column is expected to identify
                // one row.
                SelectedTable.Select(itemTypes[cboBoxItemType.SelectedIndex, 1] + " = " + item.Tag)[0]["Hidden"] = true;
            }

            // All nine tables are saved, but Update sends nothing for a table whose rows are
            // unchanged.
            SaveAll();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With nothing ticked, or any answer but Yes, the tables stay untouched.
            if (listViewItems.CheckedItems.Count == 0 ||
                MessageBox.Show("Delete the selected items and everything that depends on them?", "QUESTION",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            int k = cboBoxItemType.SelectedIndex;

            foreach (ListViewItem item in listViewItems.CheckedItems)
            {
                // k follows the combo box order: 0 tests, 1 exams, 2 name groups, 3 output
                // settings. Each branch first removes the tests that use the item, with their
                // responses.
                if (k == 0)
                {
                    DeleteTests("TestID", item.Tag);
                }
                else if (k == 1)
                {
                    DeleteTests("ExamID", item.Tag);
                    DeleteRows(KeyInfoTable, "ExamID", item.Tag);
                    DeleteRows(SectionsTable, "ExamID", item.Tag);
                    DeleteRows(ExamsTable, "ExamID", item.Tag);
                }
                else if (k == 2)
                {
                    DeleteTests("GroupID", item.Tag);
                    DeleteRows(StudentsGroupsTable, "GroupID", item.Tag);
                    DeleteRows(GroupsTable, "GroupID", item.Tag);

                    // A student left in no name group is deleted too.
                    foreach (DataRow studentRow in StudentInfoTable.Select())
                    {
                        // Select() without a row state returns only current rows. Memberships
                        // deleted just above therefore no longer count, and students already
                        // deleted are not visited again. For example, a student whose one
                        // membership row was in this group finds zero rows here and is deleted.
                        if (StudentsGroupsTable.Select("StudentInfoID = " + studentRow["StudentInfoID"]).Length == 0)
                        {
                            studentRow.Delete();
                        }
                    }
                }
                else
                {
                    DeleteTests("OutputSettingsID", item.Tag);
                    DeleteRows(OutputSettingsTable, "OutputSettingsID", item.Tag);
                }
            }

            SaveAll();
        }

        /// <summary>
        /// Deletes the tests whose column holds the value, with their students' responses.
        /// </summary>
        private void DeleteTests(string column, object value)
        {
            // Select returns an array, not a live view, so deleting rows inside the loop does not
            // disturb the iteration.
            foreach (DataRow testRow in TestsTable.Select(column + " = " + value))
            {
                DeleteRows(StudentResponsesTable, "TestID", testRow["TestID"]);
                testRow.Delete();
            }
        }

        private static void DeleteRows(DataTable table, string column, object value)
        {
            foreach (DataRow dataRow in table.Select(column + " = " + value))
            {
                dataRow.Delete();
            }
        }

        private void SaveAll()
        {
            DataTable[] tables = new DataTable[] { OutputSettingsTable, GroupsTable, StudentsGroupsTable, StudentInfoTable,
                                                   KeyInfoTable, ExamsTable, SectionsTable, TestsTable, StudentResponsesTable };

            try
            {
                // Each adapter writes its own table, then AcceptChanges clears that table's
                // pending state. On an exception the loop stops: tables before the failing one are
                // saved and accepted, and the tables after it keep their pending changes in
                // memory.
                for (int n = 0; n < tables.Length; n++)
                {
                    adapters[n].Update(dsLorviFen1, tables[n].TableName);
                    tables[n].AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not save the changes: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after a failure too; deleted and hidden rows leave the list either way because
            // it reads the in-memory tables.
            cboBoxItemType_SelectedIndexChanged(this, EventArgs.Empty);
        }
    }
}
