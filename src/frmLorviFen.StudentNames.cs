/*
 * Builds the Student Names page and keeps name groups and their students in step with the Groups,
 * StudentInfo and StudentsGroups tables. Picking a group rebuilds the list by following each of
 * that group's StudentsGroups links to its StudentInfo row, and each item's Tag holds its link so
 * removal can delete it. Adding students makes a StudentInfo row and a link row for each one.
 * Removing deletes the link, then deletes the student row when nothing else refers to it. Combo
 * boxes hold NamedRow items that wrap table rows; paste and file import share one handler, and
 * column sorting serves any list view. In this file, only creating a new group calls SaveTables.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// The "Student Names" page: the name groups (Groups) and their students (StudentInfo, joined
    /// to a group through StudentsGroups).
    /// </summary>
    public partial class frmLorviFen
    {
        private System.Windows.Forms.Label labelGroup;
        private System.Windows.Forms.ComboBox cboBoxGroups;
        private System.Windows.Forms.TextBox txtBoxNewGroup;
        private System.Windows.Forms.Button btnNewGroup;
        private System.Windows.Forms.ListView listViewStudentNames;
        private System.Windows.Forms.ColumnHeader columnStudentID;
        private System.Windows.Forms.ColumnHeader columnLastName;
        private System.Windows.Forms.ColumnHeader columnFirstName;
        private System.Windows.Forms.Button btnPasteStudents;
        private System.Windows.Forms.Button btnReadStudentsFile;
        private System.Windows.Forms.Button btnRemoveStudents;
        private System.Windows.Forms.Button btnSaveStudents;
        private System.Windows.Forms.Button btnExportNames;
        private System.Windows.Forms.Label labelSearchStudent;
        private System.Windows.Forms.TextBox txtBoxSearchStudent;
        private System.Windows.Forms.ComboBox cboBoxSearchColumn;

        /// <summary>
        /// Creates, places and wires the page's controls, then adds them to tabPageStudentNames.
        /// </summary>
        private void InitializeStudentNamesPage()
        {
            this.labelGroup = new System.Windows.Forms.Label();
            this.cboBoxGroups = new System.Windows.Forms.ComboBox();
            this.txtBoxNewGroup = new System.Windows.Forms.TextBox();
            this.btnNewGroup = new System.Windows.Forms.Button();
            this.listViewStudentNames = new System.Windows.Forms.ListView();
            this.columnStudentID = new System.Windows.Forms.ColumnHeader();
            this.columnLastName = new System.Windows.Forms.ColumnHeader();
            this.columnFirstName = new System.Windows.Forms.ColumnHeader();
            this.btnPasteStudents = new System.Windows.Forms.Button();
            this.btnReadStudentsFile = new System.Windows.Forms.Button();
            this.btnRemoveStudents = new System.Windows.Forms.Button();
            this.btnSaveStudents = new System.Windows.Forms.Button();
            this.btnExportNames = new System.Windows.Forms.Button();
            this.labelSearchStudent = new System.Windows.Forms.Label();
            this.txtBoxSearchStudent = new System.Windows.Forms.TextBox();
            this.cboBoxSearchColumn = new System.Windows.Forms.ComboBox();
            // 
            // labelGroup
            // 
            this.labelGroup.Location = new System.Drawing.Point(20, 23);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(90, 18);
            this.labelGroup.Text = "Name Group:";
            // 
            // cboBoxGroups
            // 
            this.cboBoxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxGroups.Location = new System.Drawing.Point(112, 20);
            this.cboBoxGroups.Name = "cboBoxGroups";
            this.cboBoxGroups.Size = new System.Drawing.Size(240, 21);
            // The handler is attached here, so every later change of the picked group, including
            // one made in code, refills the student list.
            this.cboBoxGroups.SelectedIndexChanged += new System.EventHandler(this.cboBoxGroups_SelectedIndexChanged);
            // 
            // txtBoxNewGroup
            // 
            this.txtBoxNewGroup.Location = new System.Drawing.Point(380, 20);
            // Group names are held to 40 characters as they are typed.
            this.txtBoxNewGroup.MaxLength = 40;
            this.txtBoxNewGroup.Name = "txtBoxNewGroup";
            this.txtBoxNewGroup.Size = new System.Drawing.Size(240, 20);
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.Location = new System.Drawing.Point(630, 18);
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Size = new System.Drawing.Size(130, 23);
            this.btnNewGroup.Text = "New Name Group";
            this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
            // 
            // listViewStudentNames
            // 
            this.listViewStudentNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStudentID,
            this.columnLastName,
            this.columnFirstName});
            // Full-row selection lets a click anywhere on a row pick it for removal, and setting
            // HideSelection to false keeps the picks visible while a button has focus.
            this.listViewStudentNames.FullRowSelect = true;
            this.listViewStudentNames.HideSelection = false;
            this.listViewStudentNames.Location = new System.Drawing.Point(20, 56);
            this.listViewStudentNames.Name = "listViewStudentNames";
            this.listViewStudentNames.Size = new System.Drawing.Size(600, 560);
            this.listViewStudentNames.View = System.Windows.Forms.View.Details;
            // The sort handler works on whichever list view sends the event.
            this.listViewStudentNames.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            // 
            // columnStudentID
            // 
            this.columnStudentID.Text = "Student ID";
            this.columnStudentID.Width = 140;
            // 
            // columnLastName
            // 
            this.columnLastName.Text = "Last Name";
            this.columnLastName.Width = 220;
            // 
            // columnFirstName
            // 
            this.columnFirstName.Text = "First Name";
            this.columnFirstName.Width = 220;
            // 
            // btnPasteStudents
            // 
            this.btnPasteStudents.Location = new System.Drawing.Point(640, 56);
            this.btnPasteStudents.Name = "btnPasteStudents";
            this.btnPasteStudents.Size = new System.Drawing.Size(180, 23);
            this.btnPasteStudents.Text = "Paste In Students";
            this.btnPasteStudents.Click += new System.EventHandler(this.btnPasteStudents_Click);
            // 
            // btnReadStudentsFile
            // 
            this.btnReadStudentsFile.Location = new System.Drawing.Point(640, 90);
            this.btnReadStudentsFile.Name = "btnReadStudentsFile";
            this.btnReadStudentsFile.Size = new System.Drawing.Size(180, 23);
            this.btnReadStudentsFile.Text = "Read Students From File";
            // The file button shares the paste handler, which tells the two apart by sender.
            this.btnReadStudentsFile.Click += new System.EventHandler(this.btnPasteStudents_Click);
            // 
            // btnRemoveStudents
            // 
            this.btnRemoveStudents.Location = new System.Drawing.Point(640, 124);
            this.btnRemoveStudents.Name = "btnRemoveStudents";
            this.btnRemoveStudents.Size = new System.Drawing.Size(180, 23);
            this.btnRemoveStudents.Text = "Remove Selected Students";
            this.btnRemoveStudents.Click += new System.EventHandler(this.btnRemoveStudents_Click);
            // 
            // btnSaveStudents
            // 
            this.btnSaveStudents.Location = new System.Drawing.Point(640, 158);
            this.btnSaveStudents.Name = "btnSaveStudents";
            this.btnSaveStudents.Size = new System.Drawing.Size(180, 23);
            this.btnSaveStudents.Text = "Save";
            this.btnSaveStudents.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExportNames
            // 
            this.btnExportNames.Location = new System.Drawing.Point(640, 192);
            this.btnExportNames.Name = "btnExportNames";
            this.btnExportNames.Size = new System.Drawing.Size(180, 23);
            this.btnExportNames.Text = "Export Names";
            this.btnExportNames.Click += new System.EventHandler(this.btnExportNames_Click);
            // 
            // labelSearchStudent
            // 
            this.labelSearchStudent.Location = new System.Drawing.Point(20, 630);
            this.labelSearchStudent.Name = "labelSearchStudent";
            this.labelSearchStudent.Size = new System.Drawing.Size(60, 18);
            this.labelSearchStudent.Text = "Search:";
            // 
            // txtBoxSearchStudent
            // 
            this.txtBoxSearchStudent.Location = new System.Drawing.Point(84, 627);
            this.txtBoxSearchStudent.Name = "txtBoxSearchStudent";
            this.txtBoxSearchStudent.Size = new System.Drawing.Size(200, 20);
            this.txtBoxSearchStudent.TextChanged += new System.EventHandler(this.txtBoxSearchStudent_TextChanged);
            // 
            // cboBoxSearchColumn
            // 
            this.cboBoxSearchColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The item order matches the list view's columns, so the index picked is also the
            // column searched.
            this.cboBoxSearchColumn.Items.AddRange(new object[] {
            "Student ID",
            "Last Name",
            "First Name"});
            this.cboBoxSearchColumn.Location = new System.Drawing.Point(294, 627);
            this.cboBoxSearchColumn.Name = "cboBoxSearchColumn";
            this.cboBoxSearchColumn.Size = new System.Drawing.Size(140, 21);
            // Searching starts on Last Name.
            this.cboBoxSearchColumn.SelectedIndex = 1;
            // 
            // tabPageStudentNames
            // 
            this.tabPageStudentNames.Controls.Add(this.labelGroup);
            this.tabPageStudentNames.Controls.Add(this.cboBoxGroups);
            this.tabPageStudentNames.Controls.Add(this.txtBoxNewGroup);
            this.tabPageStudentNames.Controls.Add(this.btnNewGroup);
            this.tabPageStudentNames.Controls.Add(this.listViewStudentNames);
            this.tabPageStudentNames.Controls.Add(this.btnPasteStudents);
            this.tabPageStudentNames.Controls.Add(this.btnReadStudentsFile);
            this.tabPageStudentNames.Controls.Add(this.btnRemoveStudents);
            this.tabPageStudentNames.Controls.Add(this.btnSaveStudents);
            this.tabPageStudentNames.Controls.Add(this.btnExportNames);
            this.tabPageStudentNames.Controls.Add(this.labelSearchStudent);
            this.tabPageStudentNames.Controls.Add(this.txtBoxSearchStudent);
            this.tabPageStudentNames.Controls.Add(this.cboBoxSearchColumn);
        }

        /// <summary>
        /// Fills a combo box with the rows of a table that are not hidden; each item is the row.
        /// </summary>
        private static void FillNameList(ComboBox comboBox, DataTable table, string nameColumn)
        {
            // Clearing drops the current pick, which RefillNameList restores.
            comboBox.Items.Clear();
            // DisplayMember names NamedRow's Name property, and ToString returns the same text.
            comboBox.DisplayMember = "Name";
            // The filter is a DataTable expression; hidden rows stay in the table but are not
            // listed.
            foreach (DataRow dataRow in table.Select("Hidden = false"))
            {
                comboBox.Items.Add(new NamedRow(dataRow, nameColumn));
            }
        }

        /// <summary>
        /// Fills a combo box again, as a row was added to its table, keeping the row picked.
        /// </summary>
        private static void RefillNameList(ComboBox comboBox, DataTable table, string nameColumn)
        {
            // An item must be picked: the picked row's first column is read before the list is
            // cleared, and SelectRow then picks the item with that value again.
            object selectedID = ((NamedRow)comboBox.SelectedItem).Row[0];
            FillNameList(comboBox, table, nameColumn);
            SelectRow(comboBox, selectedID);
        }

        /// <summary>
        /// A combo box item: the row, shown by its name.
        /// </summary>
        private class NamedRow
        {
            public NamedRow(DataRow row, string nameColumn)
            {
                Row = row;
                // The name is read once, so a later edit of the row's name shows only after the
                // list is refilled.
                Name = (string)row[nameColumn];
            }

            public DataRow Row { get; private set; }
            public string Name { get; private set; }

            public override string ToString()
            {
                return Name;
            }
        }

        private int SelectedGroupID
        {
            // A group must be picked; with no item picked, SelectedItem is null and reading Row
            // throws.
            get { return (int)((NamedRow)cboBoxGroups.SelectedItem).Row["GroupID"]; }
        }

        /// <summary>
        /// Shows the students of the group picked: ID, last name and first name; Tag is the
        /// StudentsGroups row.
        /// </summary>
        private void cboBoxGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is rebuilt from the tables each time, so it reflects rows added or deleted
            // since the last build.
            listViewStudentNames.Items.Clear();

            foreach (DataRow link in StudentsGroupsTable.Select("GroupID = " + SelectedGroupID))
            {
                // The first StudentInfo row with the link's ID is taken; every link must have one,
                // or [0] throws.
                DataRow student = StudentInfoTable.Select("StudentInfoID = " + link["StudentInfoID"])[0];
                ListViewItem item = new ListViewItem(new string[] { (string)student["StudentID"], (string)student["StudentLastName"], (string)student["StudentFirstName"] });
                // The StudentsGroups row kept in Tag is the row btnRemoveStudents_Click deletes.
                item.Tag = link;
                listViewStudentNames.Items.Add(item);
            }
        }

        private void btnNewGroup_Click(object sender, EventArgs e)
        {
            // Trim makes a name of spaces only count as empty.
            string groupName = txtBoxNewGroup.Text.Trim();

            if (groupName == "")
            {
                MessageBox.Show("Type the name of the new name group first.", "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataRow newRow = GroupsTable.NewRow();
            newRow["GroupID"] = new DBIDMaxValues().GetNextID("Groups");
            newRow["GroupName"] = groupName;
            // The new group is neither a default group nor hidden, so FillNameList lists it.
            newRow["DefaultRow"] = false;
            newRow["Hidden"] = false;
            GroupsTable.Rows.Add(newRow);
            // The new group is saved at once.
            SaveTables();

            FillNameList(cboBoxGroups, GroupsTable, "GroupName");
            // The last item is taken to be the new group. Setting the index fires
            // SelectedIndexChanged, which shows the group's still empty student list.
            cboBoxGroups.SelectedIndex = cboBoxGroups.Items.Count - 1;
            // The test page's group box is refilled too, keeping its pick, so the new group can be
            // chosen there; that box must already have a group picked.
            RefillNameList(cboBoxTestGroup, GroupsTable, "GroupName");
            txtBoxNewGroup.Text = "";
        }

        /// <summary>
        /// Adds the students pasted from the clipboard or read from a .txt file to the group. An ID
        /// that is already in the group is refused, and then none is added.
        /// </summary>
        private void btnPasteStudents_Click(object sender, EventArgs e)
        {
            // Nothing happens until a group is picked, as SelectedGroupID needs one.
            if (cboBoxGroups.SelectedItem == null)
            {
                return;
            }

            // The paste button reads the clipboard; any other sender, here the file button, reads
            // a file.
            PasteInStudents pasteInStudents = new PasteInStudents(sender == btnPasteStudents ? "Clipboard" : "File");

            // When readInStudents returns false, the import stops with no rows added.
            if (pasteInStudents.readInStudents() == false)
            {
                return;
            }

            ArrayList studentIDs = pasteInStudents.GetStudentIDs();

            // IDs are compared with the rows now in the list, and one match stops the whole import
            // before any row is added. A student with the same ID in another group still gets a
            // new StudentInfo row of its own.
            foreach (ListViewItem item in listViewStudentNames.Items)
            {
                if (studentIDs.Contains(item.Text))
                {
                    MessageBox.Show("Student ID " + item.Text + " is already in this name group.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            DBIDMaxValues dbIDMaxValues = new DBIDMaxValues();

            // The three lists are matched by index: ID i goes with last name i and first name i.
            // One DBIDMaxValues instance serves every new row.
            for (int i = 0; i < studentIDs.Count; i++)
            {
                AddStudentToGroup(dbIDMaxValues, (string)studentIDs[i], (string)pasteInStudents.GetStudentLastNames()[i],
                                  (string)pasteInStudents.GetStudentFirstNames()[i], SelectedGroupID);
            }

            // Calling the group handler directly reloads the list with the new students.
            cboBoxGroups_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// A new StudentInfo row, joined to the group by a new StudentsGroups row.
        /// </summary>
        private DataRow AddStudentToGroup(DBIDMaxValues dbIDMaxValues, string studentID, string lastName, string firstName, object groupID)
        {
            // The student row is added first so that the link can copy its StudentInfoID.
            DataRow student = StudentInfoTable.NewRow();
            student["StudentInfoID"] = dbIDMaxValues.GetNextID("StudentInfo");
            student["StudentID"] = studentID;
            student["StudentLastName"] = lastName;
            student["StudentFirstName"] = firstName;
            StudentInfoTable.Rows.Add(student);

            DataRow link = StudentsGroupsTable.NewRow();
            link["StudentsGroupsID"] = dbIDMaxValues.GetNextID("StudentsGroups");
            link["StudentInfoID"] = student["StudentInfoID"];
            link["GroupID"] = groupID;
            StudentsGroupsTable.Rows.Add(link);
            return student;
        }

        /// <summary>
        /// Takes the selected students out of the group; a student left in no group, with no
        /// cards read, is deleted.
        /// </summary>
        private void btnRemoveStudents_Click(object sender, EventArgs e)
        {
            // The loop deletes table rows, not list items, so SelectedItems does not change while
            // it runs.
            foreach (ListViewItem item in listViewStudentNames.SelectedItems)
            {
                DataRow link = (DataRow)item.Tag;
                // The ID is read before Delete, because a deleted row's values can no longer be
                // read the usual way.
                object studentInfoID = link["StudentInfoID"];
                link.Delete();

                // Select leaves out deleted rows, so the link just deleted no longer counts. The
                // student row goes only when no group link and no StudentResponses row refers to
                // it.
                if (StudentsGroupsTable.Select("StudentInfoID = " + studentInfoID).Length == 0 &&
                    StudentResponsesTable.Select("StudentInfoID = " + studentInfoID).Length == 0)
                {
                    StudentInfoTable.Select("StudentInfoID = " + studentInfoID)[0].Delete();
                }
            }

            // The list is rebuilt so that the removed students drop out.
            cboBoxGroups_SelectedIndexChanged(sender, e);
        }

        private void btnExportNames_Click(object sender, EventArgs e)
        {
            ArrayList studentsInView = new ArrayList();

            foreach (ListViewItem item in listViewStudentNames.Items)
            {
                // Each line holds the ID, last name and first name separated by tabs, in the
                // list's present order.
                studentsInView.Add(item.Text + "\t" + item.SubItems[1].Text + "\t" + item.SubItems[2].Text);
            }

            // The last export folder kept in frmWelcome.savedExportDirectory is given to
            // WriteToFile and read back afterwards, so the next export starts from it.
            WriteToFile writeToFile = new WriteToFile(frmWelcome.savedExportDirectory, new SaveFileDialog());
            writeToFile.WriteStudentNamesToFile(studentsInView);
            frmWelcome.savedExportDirectory = writeToFile.GetExportDirectory();
        }

        private void txtBoxSearchStudent_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and searches the column chosen in cboBoxSearchColumn.
            new ScrollView(cboBoxSearchColumn.SelectedIndex, txtBoxSearchStudent.Text, listViewStudentNames).PerformSearch();
        }

        /// <summary>
        /// Sorts a list view by the column clicked, the other way round at each click.
        /// </summary>
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView listView = (ListView)sender;
            // A new comparer is set on each click, aimed at the column clicked.
            ListViewComparer comparer = new ListViewComparer(listView);
            comparer.SortColumn = e.Column;
            listView.ListViewItemSorter = comparer;
            // The direction flips on every click, whatever the column. Sorting starts at None, so
            // the first click sorts ascending and the next descending, and a click on another
            // column after an ascending sort sorts it descending.
            listView.Sorting = listView.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            listView.Sort();
        }
    }
}
