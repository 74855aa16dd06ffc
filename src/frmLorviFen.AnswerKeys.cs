/*
 * Drives the Answer Keys tab page, where a test, its exam and the exam's answer key are edited and
 * saved. The key lives in memory in answerKey, one row per test form and one slot per question, as
 * caret-separated text. LoadTest fills it from KeyInfo and Sections, and the list view shows the
 * row picked by testTypeNumCurrent; a modeless frmAddKeyItem and the delete button work on it.
 * btnSaveTest_Click drops the exam's stored key and sections and writes them again from answerKey.
 * It then creates or updates the exam and test rows and, once SaveTables succeeds, reloads the
 * page through LoadTest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// The "Answer Keys" page: a test (Tests) joins an exam (Exams) and its key (KeyInfo, with its
    /// Sections) to a name group and an output settings view. Each test form has its own key, a
    /// row of answerKey ("tag^answers^points^section" per question), picked by
    /// testTypeNumCurrent; the tag is the question's KeyInfoID, 0 for a new question.
    /// </summary>
    public partial class frmLorviFen
    {
        private System.Windows.Forms.Label labelTestName;
        private System.Windows.Forms.TextBox txtBoxTestName;
        private System.Windows.Forms.Label labelExamName;
        private System.Windows.Forms.TextBox txtBoxExamName;
        private System.Windows.Forms.Label labelFormType;
        private System.Windows.Forms.ComboBox cboBoxFormType;
        private System.Windows.Forms.Label labelNumberOfQuestions;
        private System.Windows.Forms.Label labelMasteryLevel;
        private System.Windows.Forms.TextBox txtBoxMasteryLevel;
        private System.Windows.Forms.CheckBox chkBoxRequireName;
        private System.Windows.Forms.Label labelTestGroup;
        private System.Windows.Forms.ComboBox cboBoxTestGroup;
        private System.Windows.Forms.Label labelTestOutputSettings;
        private System.Windows.Forms.ComboBox cboBoxTestOutputSettings;
        private System.Windows.Forms.Label labelTestForm;
        private System.Windows.Forms.ComboBox cboBoxTestForm;
        private System.Windows.Forms.ListView listViewAnswers;
        private System.Windows.Forms.ColumnHeader columnQuestion;
        private System.Windows.Forms.ColumnHeader columnAnswer;
        private System.Windows.Forms.ColumnHeader columnPoints;
        private System.Windows.Forms.ColumnHeader columnSection;
        private System.Windows.Forms.Label labelTotalPts;
        private System.Windows.Forms.Button btnAddKey;
        private System.Windows.Forms.Button btnEditKey;
        private System.Windows.Forms.Button btnDeleteQuestions;
        private System.Windows.Forms.Button btnSaveTest;

        /// <summary>
        /// The test forms a card can carry, as TestForm holds them; the index is testTypeNumCurrent.
        /// </summary>
        private static readonly string[] testForms = new string[] { "A", "B", "C", "D" };

        /// <summary>
        /// The answer cards the reader takes, and the number of questions each holds.
        /// </summary>
        private static readonly string[] formTypes = new string[] { "BS03-01-06-50", "BS03-01-06-100" };
        /// <summary>
        /// Parallel to formTypes: the same index gives a card and its question count; 100 is also
        /// answerKey's second dimension.
        /// </summary>
        private static readonly int[] formTypeQuestions = new int[] { 50, 100 };

        /// <summary>
        /// The first index is the test form (0 for A to 3 for D), the second is the question number
        /// minus one, and an unused slot is null. For example, answerKey[1, 0] = "12^A,C^2^Algebra"
        /// is form B, question 1.
        /// </summary>
        private string[,] answerKey = new string[4, 100];
        /// <summary>
        /// Set only by cboBoxTestForm_SelectedIndexChanged.
        /// </summary>
        private int testTypeNumCurrent;
        /// <summary>
        /// Null while the page holds a test not yet saved; btnSaveTest_Click then creates the row.
        /// </summary>
        private DataRow currentTest;
        /// <summary>
        /// Null until an exam is loaded or first saved; CurrentExamID reads it.
        /// </summary>
        private DataRow currentExam;
        /// <summary>
        /// The editor opened last; after it closes it stays referenced but disposed, which
        /// listViewAnswers_SelectedIndexChanged checks.
        /// </summary>
        private frmAddKeyItem addKeyItem;

        /// <summary>
        /// Builds the page's controls and adds them to tabPageAnswerKeys, which must exist already;
        /// it must run before LoadTest, whose handlers use these controls.
        /// </summary>
        private void InitializeAnswerKeysPage()
        {
            this.labelTestName = new System.Windows.Forms.Label();
            this.txtBoxTestName = new System.Windows.Forms.TextBox();
            this.labelExamName = new System.Windows.Forms.Label();
            this.txtBoxExamName = new System.Windows.Forms.TextBox();
            this.labelFormType = new System.Windows.Forms.Label();
            this.cboBoxFormType = new System.Windows.Forms.ComboBox();
            this.labelNumberOfQuestions = new System.Windows.Forms.Label();
            this.labelMasteryLevel = new System.Windows.Forms.Label();
            this.txtBoxMasteryLevel = new System.Windows.Forms.TextBox();
            this.chkBoxRequireName = new System.Windows.Forms.CheckBox();
            this.labelTestGroup = new System.Windows.Forms.Label();
            this.cboBoxTestGroup = new System.Windows.Forms.ComboBox();
            this.labelTestOutputSettings = new System.Windows.Forms.Label();
            this.cboBoxTestOutputSettings = new System.Windows.Forms.ComboBox();
            this.labelTestForm = new System.Windows.Forms.Label();
            this.cboBoxTestForm = new System.Windows.Forms.ComboBox();
            this.listViewAnswers = new System.Windows.Forms.ListView();
            this.columnQuestion = new System.Windows.Forms.ColumnHeader();
            this.columnAnswer = new System.Windows.Forms.ColumnHeader();
            this.columnPoints = new System.Windows.Forms.ColumnHeader();
            this.columnSection = new System.Windows.Forms.ColumnHeader();
            this.labelTotalPts = new System.Windows.Forms.Label();
            this.btnAddKey = new System.Windows.Forms.Button();
            this.btnEditKey = new System.Windows.Forms.Button();
            this.btnDeleteQuestions = new System.Windows.Forms.Button();
            this.btnSaveTest = new System.Windows.Forms.Button();
            // 
            // labelTestName
            // 
            this.labelTestName.Location = new System.Drawing.Point(20, 23);
            this.labelTestName.Name = "labelTestName";
            this.labelTestName.Size = new System.Drawing.Size(120, 18);
            this.labelTestName.Text = "Test Name:";
            // 
            // txtBoxTestName
            // 
            this.txtBoxTestName.Location = new System.Drawing.Point(140, 20);
            // 40 characters, the size the Tests adapter gives the TestName parameter.
            this.txtBoxTestName.MaxLength = 40;
            this.txtBoxTestName.Name = "txtBoxTestName";
            this.txtBoxTestName.Size = new System.Drawing.Size(240, 20);
            // 
            // labelExamName
            // 
            this.labelExamName.Location = new System.Drawing.Point(20, 53);
            this.labelExamName.Name = "labelExamName";
            this.labelExamName.Size = new System.Drawing.Size(120, 18);
            this.labelExamName.Text = "Exam Name:";
            // 
            // txtBoxExamName
            // 
            this.txtBoxExamName.Location = new System.Drawing.Point(140, 50);
            this.txtBoxExamName.MaxLength = 40;
            this.txtBoxExamName.Name = "txtBoxExamName";
            this.txtBoxExamName.Size = new System.Drawing.Size(240, 20);
            // 
            // labelFormType
            // 
            this.labelFormType.Location = new System.Drawing.Point(20, 83);
            this.labelFormType.Name = "labelFormType";
            this.labelFormType.Size = new System.Drawing.Size(120, 18);
            this.labelFormType.Text = "Answer Card:";
            // 
            // cboBoxFormType
            // 
            this.cboBoxFormType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The item order here is the index into formTypeQuestions and decides the value stored
            // as FormType.
            this.cboBoxFormType.Items.AddRange(formTypes);
            this.cboBoxFormType.Location = new System.Drawing.Point(140, 80);
            this.cboBoxFormType.Name = "cboBoxFormType";
            this.cboBoxFormType.Size = new System.Drawing.Size(160, 21);
            this.cboBoxFormType.SelectedIndexChanged += new System.EventHandler(this.cboBoxFormType_SelectedIndexChanged);
            // 
            // labelNumberOfQuestions
            // 
            this.labelNumberOfQuestions.Location = new System.Drawing.Point(310, 83);
            this.labelNumberOfQuestions.Name = "labelNumberOfQuestions";
            this.labelNumberOfQuestions.Size = new System.Drawing.Size(120, 18);
            // 
            // labelMasteryLevel
            // 
            this.labelMasteryLevel.Location = new System.Drawing.Point(20, 113);
            this.labelMasteryLevel.Name = "labelMasteryLevel";
            this.labelMasteryLevel.Size = new System.Drawing.Size(120, 18);
            this.labelMasteryLevel.Text = "Mastery Level:";
            // 
            // txtBoxMasteryLevel
            // 
            this.txtBoxMasteryLevel.Location = new System.Drawing.Point(140, 110);
            // Four characters fit "100%"; the text is saved as typed, percent sign included.
            this.txtBoxMasteryLevel.MaxLength = 4;
            this.txtBoxMasteryLevel.Name = "txtBoxMasteryLevel";
            this.txtBoxMasteryLevel.Size = new System.Drawing.Size(60, 20);
            this.txtBoxMasteryLevel.Text = "70%";
            // 
            // chkBoxRequireName
            // 
            this.chkBoxRequireName.Location = new System.Drawing.Point(220, 110);
            this.chkBoxRequireName.Name = "chkBoxRequireName";
            this.chkBoxRequireName.Size = new System.Drawing.Size(260, 20);
            this.chkBoxRequireName.Text = "Cards must carry a known student";
            // 
            // labelTestGroup
            // 
            this.labelTestGroup.Location = new System.Drawing.Point(460, 23);
            this.labelTestGroup.Name = "labelTestGroup";
            this.labelTestGroup.Size = new System.Drawing.Size(110, 18);
            this.labelTestGroup.Text = "Name Group:";
            // 
            // cboBoxTestGroup
            // 
            this.cboBoxTestGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxTestGroup.Location = new System.Drawing.Point(570, 20);
            this.cboBoxTestGroup.Name = "cboBoxTestGroup";
            this.cboBoxTestGroup.Size = new System.Drawing.Size(240, 21);
            // 
            // labelTestOutputSettings
            // 
            this.labelTestOutputSettings.Location = new System.Drawing.Point(460, 53);
            this.labelTestOutputSettings.Name = "labelTestOutputSettings";
            this.labelTestOutputSettings.Size = new System.Drawing.Size(110, 18);
            this.labelTestOutputSettings.Text = "Output Settings:";
            // 
            // cboBoxTestOutputSettings
            // 
            this.cboBoxTestOutputSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxTestOutputSettings.Location = new System.Drawing.Point(570, 50);
            this.cboBoxTestOutputSettings.Name = "cboBoxTestOutputSettings";
            this.cboBoxTestOutputSettings.Size = new System.Drawing.Size(240, 21);
            // 
            // labelTestForm
            // 
            this.labelTestForm.Location = new System.Drawing.Point(20, 153);
            this.labelTestForm.Name = "labelTestForm";
            this.labelTestForm.Size = new System.Drawing.Size(120, 18);
            this.labelTestForm.Text = "Test Form:";
            // 
            // cboBoxTestForm
            // 
            this.cboBoxTestForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // An item's index is the first index of answerKey and the value of testTypeNumCurrent.
            this.cboBoxTestForm.Items.AddRange(testForms);
            this.cboBoxTestForm.Location = new System.Drawing.Point(140, 150);
            this.cboBoxTestForm.Name = "cboBoxTestForm";
            this.cboBoxTestForm.Size = new System.Drawing.Size(60, 21);
            this.cboBoxTestForm.SelectedIndexChanged += new System.EventHandler(this.cboBoxTestForm_SelectedIndexChanged);
            // 
            // listViewAnswers
            // 
            this.listViewAnswers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnQuestion,
            this.columnAnswer,
            this.columnPoints,
            this.columnSection});
            this.listViewAnswers.FullRowSelect = true;
            // Keeps the selected questions highlighted while the modeless editor has the focus.
            this.listViewAnswers.HideSelection = false;
            this.listViewAnswers.Location = new System.Drawing.Point(20, 180);
            this.listViewAnswers.Name = "listViewAnswers";
            this.listViewAnswers.Size = new System.Drawing.Size(400, 440);
            this.listViewAnswers.View = System.Windows.Forms.View.Details;
            // Selection changes are passed on to an open editor.
            this.listViewAnswers.SelectedIndexChanged += new System.EventHandler(this.listViewAnswers_SelectedIndexChanged);
            // 
            // columnQuestion
            // 
            this.columnQuestion.Text = "Question";
            this.columnQuestion.Width = 70;
            // 
            // columnAnswer
            // 
            this.columnAnswer.Text = "Answer";
            this.columnAnswer.Width = 100;
            // 
            // columnPoints
            // 
            this.columnPoints.Text = "Points";
            this.columnPoints.Width = 70;
            // 
            // columnSection
            // 
            this.columnSection.Text = "Section";
            this.columnSection.Width = 140;
            // 
            // labelTotalPts
            // 
            this.labelTotalPts.Location = new System.Drawing.Point(20, 630);
            this.labelTotalPts.Name = "labelTotalPts";
            this.labelTotalPts.Size = new System.Drawing.Size(200, 18);
            this.labelTotalPts.Text = "Pts = 0";
            // 
            // btnAddKey
            // 
            this.btnAddKey.Location = new System.Drawing.Point(430, 180);
            this.btnAddKey.Name = "btnAddKey";
            this.btnAddKey.Size = new System.Drawing.Size(140, 23);
            this.btnAddKey.Text = "Add Questions";
            this.btnAddKey.Click += new System.EventHandler(this.btnAddKey_Click);
            // 
            // btnEditKey
            // 
            this.btnEditKey.Location = new System.Drawing.Point(430, 214);
            this.btnEditKey.Name = "btnEditKey";
            this.btnEditKey.Size = new System.Drawing.Size(140, 23);
            this.btnEditKey.Text = "Edit Questions";
            // Shares the Add handler, which tells the two buttons apart by sender.
            this.btnEditKey.Click += new System.EventHandler(this.btnAddKey_Click);
            // 
            // btnDeleteQuestions
            // 
            this.btnDeleteQuestions.Location = new System.Drawing.Point(430, 248);
            this.btnDeleteQuestions.Name = "btnDeleteQuestions";
            this.btnDeleteQuestions.Size = new System.Drawing.Size(140, 23);
            this.btnDeleteQuestions.Text = "Delete Questions";
            this.btnDeleteQuestions.Click += new System.EventHandler(this.btnDeleteQuestions_Click);
            // 
            // btnSaveTest
            // 
            this.btnSaveTest.Location = new System.Drawing.Point(430, 282);
            this.btnSaveTest.Name = "btnSaveTest";
            this.btnSaveTest.Size = new System.Drawing.Size(140, 23);
            this.btnSaveTest.Text = "Save Test";
            this.btnSaveTest.Click += new System.EventHandler(this.btnSaveTest_Click);
            // 
            // tabPageAnswerKeys
            // 
            this.tabPageAnswerKeys.Controls.Add(this.labelTestName);
            this.tabPageAnswerKeys.Controls.Add(this.txtBoxTestName);
            this.tabPageAnswerKeys.Controls.Add(this.labelExamName);
            this.tabPageAnswerKeys.Controls.Add(this.txtBoxExamName);
            this.tabPageAnswerKeys.Controls.Add(this.labelFormType);
            this.tabPageAnswerKeys.Controls.Add(this.cboBoxFormType);
            this.tabPageAnswerKeys.Controls.Add(this.labelNumberOfQuestions);
            this.tabPageAnswerKeys.Controls.Add(this.labelMasteryLevel);
            this.tabPageAnswerKeys.Controls.Add(this.txtBoxMasteryLevel);
            this.tabPageAnswerKeys.Controls.Add(this.chkBoxRequireName);
            this.tabPageAnswerKeys.Controls.Add(this.labelTestGroup);
            this.tabPageAnswerKeys.Controls.Add(this.cboBoxTestGroup);
            this.tabPageAnswerKeys.Controls.Add(this.labelTestOutputSettings);
            this.tabPageAnswerKeys.Controls.Add(this.cboBoxTestOutputSettings);
            this.tabPageAnswerKeys.Controls.Add(this.labelTestForm);
            this.tabPageAnswerKeys.Controls.Add(this.cboBoxTestForm);
            this.tabPageAnswerKeys.Controls.Add(this.listViewAnswers);
            this.tabPageAnswerKeys.Controls.Add(this.labelTotalPts);
            this.tabPageAnswerKeys.Controls.Add(this.btnAddKey);
            this.tabPageAnswerKeys.Controls.Add(this.btnEditKey);
            this.tabPageAnswerKeys.Controls.Add(this.btnDeleteQuestions);
            this.tabPageAnswerKeys.Controls.Add(this.btnSaveTest);
        }

        private int CurrentExamID
        {
            // -1 while no exam row exists yet, i.e. for a new test before its first save.
            get { return currentExam == null ? -1 : (int)currentExam["ExamID"]; }
        }

        /// <summary>
        /// Shows the test of that name with its exam and key; with no name the page starts a new
        /// test.
        /// </summary>
        private void LoadTest(string testName)
        {
            FillNameList(cboBoxTestGroup, GroupsTable, "GroupName");
            FillNameList(cboBoxTestOutputSettings, OutputSettingsTable, "OutputSettingsName");
            // Setting index 0 needs at least one item in each list, or the assignment throws
            // ArgumentOutOfRangeException.
            cboBoxTestGroup.SelectedIndex = 0;
            cboBoxTestOutputSettings.SelectedIndex = 0;
            // Resetting the card raises its SelectedIndexChanged when the index changes, which
            // updates the question count label.
            cboBoxFormType.SelectedIndex = 0;
            // Cleared, not replaced, so that an open frmAddKeyItem keeps writing into this key.
            Array.Clear(answerKey, 0, answerKey.Length);

            // Apostrophes are doubled for the filter expression, so the name Week's quiz becomes
            // 'Week''s quiz'.
            DataRow[] tests = TestsTable.Select("TestName = '" + testName.Replace("'", "''") + "'");
            // No matching test leaves currentTest null, and the page then edits a new test.
            currentTest = tests.Length == 0 ? null : tests[0];

            if (currentTest != null)
            {
                // The test's exam is expected to exist; [0] takes the first row the filter
                // returns.
                currentExam = ExamsTable.Select("ExamID = " + currentTest["ExamID"])[0];
                txtBoxTestName.Text = testName;
                txtBoxExamName.Text = (string)currentExam["ExamName"];
                // IndexOf gives -1 for a FormType not in formTypes, or for a DBNull value that as
                // turns into null; Max turns that into 0, the first card.
                cboBoxFormType.SelectedIndex = Math.Max(Array.IndexOf(formTypes, currentExam["FormType"] as string), 0);
                txtBoxMasteryLevel.Text = (string)currentExam["MasteryLevel"];
                chkBoxRequireName.Checked = (bool)currentExam["RequireName"];
                SelectRow(cboBoxTestGroup, currentTest["GroupID"]);
                SelectRow(cboBoxTestOutputSettings, currentTest["OutputSettingsID"]);

                // Each stored key row lands in the slot of its form and question. For example,
                // KeyInfoID 7, form B, question 3, answer "AC", points 2.0 and section Algebra
                // give answerKey[1, 2] = "7^A,C^2^Algebra".
                foreach (DataRow keyRow in KeyInfoTable.Select("ExamID = " + CurrentExamID))
                {
                    DataRow[] sections = SectionsTable.Select("SectionID = " + keyRow["SectionID"]);
                    string answer = (string)keyRow["Answer"];
                    // "*" is shown as A to E; any other answer gets a comma between its letters,
                    // so "AC" becomes "A,C".
                    answer = answer == "*" ? "A,B,C,D,E" : string.Join(",", answer.ToCharArray());
                    // TestForm must be A to D and Question 1 to 100, or the index is out of range;
                    // a SectionID with no Sections row gives an empty section name.
                    answerKey[Array.IndexOf(testForms, (string)keyRow["TestForm"]), (int)keyRow["Question"] - 1] =
                        keyRow["KeyInfoID"] + "^" + answer + "^" + Utilities.TakeOutDecimalWherePossible((double)keyRow["Points"]) + "^" +
                        (sections.Length == 0 ? "" : (string)sections[0]["SectionName"]);
                }
            }

            // Going through -1 forces SelectedIndexChanged even when index 0 was already picked,
            // so the list is rebuilt from the key just loaded; the handler ignores the -1.
            cboBoxTestForm.SelectedIndex = -1;
            cboBoxTestForm.SelectedIndex = 0;
            ShowTableView();
        }

        /// <summary>
        /// Picks the combo box item whose row has that ID in its first column.
        /// </summary>
        private static void SelectRow(ComboBox comboBox, object id)
        {
            // Items are NamedRow objects. Equals on boxed values matches only the same type and
            // value. The loop does not stop, so the last match wins, and with no match the current
            // selection stays.
            for (int k = 0; k < comboBox.Items.Count; k++)
            {
                if (((NamedRow)comboBox.Items[k]).Row[0].Equals(id))
                {
                    comboBox.SelectedIndex = k;
                }
            }
        }

        private void cboBoxFormType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, index 1 shows "100 questions".
            labelNumberOfQuestions.Text = formTypeQuestions[cboBoxFormType.SelectedIndex] + " questions";
        }

        /// <summary>
        /// Shows the key of the test form picked.
        /// </summary>
        private void cboBoxTestForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the -1 that LoadTest passes through.
            if (cboBoxTestForm.SelectedIndex < 0)
            {
                return;
            }

            // Set before the list is built, because the editor and the delete button read it to
            // know which form's slots to use.
            testTypeNumCurrent = cboBoxTestForm.SelectedIndex;
            listViewAnswers.Items.Clear();
            // Each entry is one question's pieces, read below as tag, answer, points and section.
            string[][] key = FormKey(testTypeNumCurrent);

            for (int q = 0; q < key.Length; q++)
            {
                string[] pieces = key[q];
                // The question numbers shown are positions in the form's key, starting at 1.
                ListViewItem item = new ListViewItem(new string[] { (q + 1).ToString(), pieces[1], pieces[2], pieces[3] });
                item.Tag = Convert.ToInt32(pieces[0]);
                listViewAnswers.Items.Add(item);
            }

            ShowTotalPoints();
            // Passes the rebuilt list and the new form on to an open editor.
            listViewAnswers_SelectedIndexChanged(sender, e);
        }

        private void ShowTotalPoints()
        {
            double total = 0;
            foreach (ListViewItem item in listViewAnswers.Items)
            {
                // A blank points cell counts as 0; e.g. "2", "1.5" and "" add up to 3.5, shown as
                // "Pts = 3.5".
                total += item.SubItems[2].Text == "" ? 0 : Convert.ToDouble(item.SubItems[2].Text);
            }
            labelTotalPts.Text = "Pts = " + Utilities.TakeOutDecimalWherePossible(total);
        }

        private void listViewAnswers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A closed editor is disposed, so the reference kept in addKeyItem is ignored until
            // the next one opens.
            if (addKeyItem != null && addKeyItem.IsDisposed == false)
            {
                addKeyItem.SetNewSelectedItems(listViewAnswers, testTypeNumCurrent);
            }
        }

        /// <summary>
        /// Opens frmAddKeyItem beside the page, to add questions or, from the edit button, to edit
        /// the selected ones; both buttons wait until it is closed.
        /// </summary>
        private void btnAddKey_Click(object sender, EventArgs e)
        {
            // Edit with no question selected does nothing; Add needs no selection.
            if (sender == btnEditKey && listViewAnswers.SelectedItems.Count == 0)
            {
                return;
            }

            // The mode comes from the button pressed, and the card's question count goes as text,
            // e.g. "50".
            addKeyItem = new frmAddKeyItem(sender == btnEditKey ? "EDIT" : "ADD", listViewAnswers, CurrentExamID, SectionsTable,
                                           testTypeNumCurrent, answerKey, labelTotalPts, (Button)sender,
                                           formTypeQuestions[cboBoxFormType.SelectedIndex].ToString());
            addKeyItem.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.addKeyItem_FormClosed);
            // Both buttons stay off while the editor is open, so only one editor exists at a time;
            // Show is modeless, so the page itself stays usable.
            btnAddKey.Enabled = false;
            btnEditKey.Enabled = false;
            addKeyItem.Show();
        }

        private void addKeyItem_FormClosed(object sender, FormClosedEventArgs e)
        {
            btnAddKey.Enabled = true;
            btnEditKey.Enabled = true;
            // Totals are recounted from the list once the editor is gone.
            ShowTotalPoints();
        }

        /// <summary>
        /// Deletes the selected questions of this form and numbers the rest again from 1.
        /// </summary>
        private void btnDeleteQuestions_Click(object sender, EventArgs e)
        {
            // Slots are compacted in list order, since each list item's Index is its question's
            // slot. For example, with questions 1 to 5 and 2 and 4 selected, 1, 3 and 5 become 1,
            // 2 and 3, and questions 4 to 100 become empty.
            List<string> kept = new List<string>();

            foreach (ListViewItem item in listViewAnswers.Items)
            {
                if (item.Selected == false)
                {
                    kept.Add(answerKey[testTypeNumCurrent, item.Index]);
                }
            }

            for (int q = 0; q < answerKey.GetLength(1); q++)
            {
                answerKey[testTypeNumCurrent, q] = q < kept.Count ? kept[q] : null;
            }

            // Rebuilds the list from the compacted key; the database changes only on Save Test.
            cboBoxTestForm_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Saves the exam, its sections and its key (a KeyInfo row per form and question, the
        /// answer's letters without commas so that they fit the column, "*" for all five), and the
        /// test with its name group and view.
        /// </summary>
        private void btnSaveTest_Click(object sender, EventArgs e)
        {
            string testName = txtBoxTestName.Text.Trim();

            // Both names are checked after trimming, so a name of blanks alone counts as empty.
            if (testName == "" || txtBoxExamName.Text.Trim() == "")
            {
                MessageBox.Show("Type the test's name and the exam's name first.", "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataRow[] sameName = TestsTable.Select("TestName = '" + testName.Replace("'", "''") + "'");
            // A test with this name blocks the save unless it is the test being edited, so saving
            // a test under its own name passes.
            if (sameName.Length != 0 && sameName[0] != currentTest)
            {
                MessageBox.Show("A test named " + testName + " already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // One instance supplies every new ID this save needs.
            DBIDMaxValues dbIDMaxValues = new DBIDMaxValues();

            // A new exam row gets Hidden false, so it appears in lists that skip hidden rows.
            if (currentExam == null)
            {
                currentExam = ExamsTable.NewRow();
                currentExam["ExamID"] = dbIDMaxValues.GetNextID("Exams");
                currentExam["Hidden"] = false;
                ExamsTable.Rows.Add(currentExam);
            }

            // The exam's key and sections are deleted and written again from answerKey with new
            // IDs, so the KeyInfoIDs in the tags are not reused.
            foreach (DataRow dataRow in KeyInfoTable.Select("ExamID = " + CurrentExamID))
            {
                dataRow.Delete();
            }
            foreach (DataRow dataRow in SectionsTable.Select("ExamID = " + CurrentExamID))
            {
                dataRow.Delete();
            }

            // Each section's points and the key's total are the highest any form gives.
            Dictionary<string, double> sectionPoints = new Dictionary<string, double>();
            double totalScore = 0;

            // For example, if form A gives Algebra 6 of 20 points and form B gives Algebra 8 of
            // 18, the section gets 8 and TotalScore 20.
            for (int form = 0; form < testForms.Length; form++)
            {
                // Sums per section for one form only; the forms are compared below.
                Dictionary<string, double> formSections = new Dictionary<string, double>();
                double formTotal = 0;

                foreach (string[] pieces in FormKey(form))
                {
                    double points = Points(pieces);
                    formTotal += points;
                    AddSectionPoints(formSections, pieces[3], points);
                }

                // A form with no questions gives 0 and cannot lower the total.
                totalScore = Math.Max(totalScore, formTotal);
                foreach (KeyValuePair<string, double> section in formSections)
                {
                    // A section seen for the first time, or with more points on this form, takes
                    // this form's value.
                    if (sectionPoints.ContainsKey(section.Key) == false || sectionPoints[section.Key] < section.Value)
                    {
                        sectionPoints[section.Key] = section.Value;
                    }
                }
            }

            // Maps each section name to the SectionID just created, for the key rows below.
            Dictionary<string, int> sectionIDs = new Dictionary<string, int>();
            foreach (KeyValuePair<string, double> section in sectionPoints)
            {
                DataRow sectionRow = SectionsTable.NewRow();
                sectionRow["SectionID"] = dbIDMaxValues.GetNextID("Sections");
                sectionRow["ExamID"] = CurrentExamID;
                sectionRow["SectionName"] = section.Key;
                sectionRow["TotalPoints"] = section.Value;
                SectionsTable.Rows.Add(sectionRow);
                sectionIDs[section.Key] = (int)sectionRow["SectionID"];
            }

            for (int form = 0; form < testForms.Length; form++)
            {
                string[][] key = FormKey(form);
                for (int q = 0; q < key.Length; q++)
                {
                    string[] pieces = key[q];
                    // Commas are dropped, e.g. "A,C" becomes "AC"; an answer longer than 4
                    // letters, such as "ABCDE", is stored as "*", which LoadTest expands again.
                    string answer = pieces[1].Replace(",", "");

                    DataRow keyRow = KeyInfoTable.NewRow();
                    keyRow["KeyInfoID"] = dbIDMaxValues.GetNextID("KeyInfo");
                    keyRow["ExamID"] = CurrentExamID;
                    // A question without a section gets SectionID 0, and question numbers restart
                    // at 1 for each form.
                    keyRow["SectionID"] = pieces[3] == "" ? 0 : sectionIDs[pieces[3]];
                    keyRow["TestForm"] = testForms[form];
                    keyRow["Question"] = q + 1;
                    keyRow["Answer"] = answer.Length > 4 ? "*" : answer;
                    keyRow["Points"] = Points(pieces);
                    KeyInfoTable.Rows.Add(keyRow);
                }
            }

            currentExam["ExamName"] = txtBoxExamName.Text.Trim();
            currentExam["MasteryLevel"] = txtBoxMasteryLevel.Text.Trim();
            currentExam["TotalScore"] = totalScore;
            currentExam["RequireName"] = chkBoxRequireName.Checked;
            currentExam["FormType"] = formTypes[cboBoxFormType.SelectedIndex];
            // NumberOfQuestions follows the card chosen, not how many questions the key holds.
            currentExam["NumberOfQuestions"] = formTypeQuestions[cboBoxFormType.SelectedIndex];

            // Only a new test gets a row and an ID; an existing one keeps its TestID and ExamID.
            if (currentTest == null)
            {
                currentTest = TestsTable.NewRow();
                currentTest["TestID"] = dbIDMaxValues.GetNextID("Tests");
                currentTest["ExamID"] = CurrentExamID;
                currentTest["Hidden"] = false;
                TestsTable.Rows.Add(currentTest);
            }

            currentTest["TestName"] = testName;
            // The combo boxes hold NamedRow items, and the IDs are read from their rows.
            currentTest["GroupID"] = ((NamedRow)cboBoxTestGroup.SelectedItem).Row["GroupID"];
            currentTest["OutputSettingsID"] = ((NamedRow)cboBoxTestOutputSettings.SelectedItem).Row["OutputSettingsID"];

            // Reloading happens only when SaveTables returns true. LoadTest then reads the rows
            // just written, so the tags in answerKey become the new KeyInfoIDs. On false,
            // answerKey and the page keep their edited state.
            if (SaveTables())
            {
                LoadTest(testName);
            }
        }
    }
}
