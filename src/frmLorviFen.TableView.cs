/*
 * Reads answer cards from the OMR reader, stores each one as a new attempt in
 * StudentResponsesTable, and rebuilds the Table View page from every student's latest attempt. For
 * each card, btnReadCards_Click saves it and then calls ShowTableView. ShowTableView clears and
 * refills the shared report lists, section order and exam total, then calls ShowAnalysis, so
 * ShowCardResult and ShowAnalysis depend on state that ShowTableView has just set. Scoring goes
 * through FormKey, which splits one form's key entries, and ScoreCard, which sums the points of
 * right marks for the whole card and for each section. ShowAnalysis reads back the rows
 * ShowTableView placed in the list view, counts each mark per question, and derives the class
 * statistics, KR-20 and discrimination indexes. The test's output settings row decides which
 * columns and outputs appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// The "Table View" page: reading the test's answer cards through the OMR reader, scoring
    /// each against the key of its test form, the students' latest results, the analysis table
    /// and the class statistics, and the lists the reports take.
    /// </summary>
    public partial class frmLorviFen
    {
        private System.Windows.Forms.Label labelTableTestName;
        private System.Windows.Forms.Button btnReadCards;
        private System.Windows.Forms.ListView listViewTableView;
        private System.Windows.Forms.Label labelSearchTable;
        private System.Windows.Forms.TextBox txtBoxSearchTable;
        private System.Windows.Forms.ComboBox cboBoxSearchTableColumn;
        private System.Windows.Forms.ListView listViewAnalysisRows;
        private System.Windows.Forms.ListView listViewAnalysisTable;
        private System.Windows.Forms.Label labelStatistics;

        /// <summary>
        /// The lists the reports take, keyed by student ID; answers are in key order, one
        /// character a question.
        /// </summary>
        private SortedList<string, string> studentAnswers = new SortedList<string, string>();
        /// <summary>
        /// Each student's total points on their latest card, from ScoreCard. ShowAnalysis reads it
        /// back by each row's student ID, so every table row must have an entry here.
        /// </summary>
        private SortedList<string, double> studentTestScores = new SortedList<string, double>();
        /// <summary>
        /// The attempt number of the student's latest card, which is the highest Attempt stored for
        /// this test.
        /// </summary>
        private SortedList<string, int> studentTries = new SortedList<string, int>();
        /// <summary>
        /// Per student, one "section^points" string for each entry of sectionsInTest, in the same
        /// order, including sections where the card scored nothing.
        /// </summary>
        private SortedList<string, ArrayList> studentSectionScores = new SortedList<string, ArrayList>();
        /// <summary>
        /// Section names of the current exam in SectionID order. ScoreCard and the table columns
        /// follow this order, so it must be filled before ScoreCard is called.
        /// </summary>
        private ArrayList sectionsInTest = new ArrayList();
        /// <summary>
        /// Maps each section name to the section's TotalPoints from SectionsTable, which serves as
        /// that section's maximum.
        /// </summary>
        private SortedList<string, double> sectionKeyList = new SortedList<string, double>();
        /// <summary>
        /// Taken from the exam's TotalScore rather than summed from the key, and used as the
        /// denominator of every total percent.
        /// </summary>
        private double totalKeyPoints;
        /// <summary>
        /// The class statistics as display text; ShowAnalysis sets all of them to empty when no
        /// student has a card.
        /// </summary>
        private string averageScore = "";
        private string medianScore = "";
        private string standardDeviation = "";
        private string highScore = "";
        private string lowScore = "";
        private string krStatistic = "";
        /// <summary>
        /// One index per question of the first form's key, refilled by ShowAnalysis; it keeps zeros
        /// when no student has a card.
        /// </summary>
        private double[] discrimIndex = new double[0];

        /// <summary>
        /// The order is fixed: ShowAnalysis uses indexes 1 to 5 for A to E, 6 for a blank, 7 for
        /// '?', 8 for the number right and 9 for the percent, so reordering these names breaks the
        /// table.
        /// </summary>
        private static readonly string[] analysisRows = new string[] { "Key", "A", "B", "C", "D", "E", "No Answer", "?", "# Correct", "% Correct" };

        /// <summary>
        /// Creates and places the page's controls, and wires the read button, the column-click sort
        /// and the search box to their handlers.
        /// </summary>
        private void InitializeTableViewPage()
        {
            this.labelTableTestName = new System.Windows.Forms.Label();
            this.btnReadCards = new System.Windows.Forms.Button();
            this.listViewTableView = new System.Windows.Forms.ListView();
            this.labelSearchTable = new System.Windows.Forms.Label();
            this.txtBoxSearchTable = new System.Windows.Forms.TextBox();
            this.cboBoxSearchTableColumn = new System.Windows.Forms.ComboBox();
            this.listViewAnalysisRows = new System.Windows.Forms.ListView();
            this.listViewAnalysisTable = new System.Windows.Forms.ListView();
            this.labelStatistics = new System.Windows.Forms.Label();
            // 
            // labelTableTestName
            // 
            this.labelTableTestName.Location = new System.Drawing.Point(20, 23);
            this.labelTableTestName.Name = "labelTableTestName";
            this.labelTableTestName.Size = new System.Drawing.Size(500, 18);
            // 
            // btnReadCards
            // 
            this.btnReadCards.Location = new System.Drawing.Point(530, 18);
            this.btnReadCards.Name = "btnReadCards";
            this.btnReadCards.Size = new System.Drawing.Size(140, 23);
            this.btnReadCards.Text = "Read Cards";
            this.btnReadCards.Click += new System.EventHandler(this.btnReadCards_Click);
            // 
            // listViewTableView
            // 
            this.listViewTableView.FullRowSelect = true;
            this.listViewTableView.HideSelection = false;
            this.listViewTableView.Location = new System.Drawing.Point(20, 50);
            this.listViewTableView.Name = "listViewTableView";
            this.listViewTableView.Size = new System.Drawing.Size(800, 330);
            this.listViewTableView.View = System.Windows.Forms.View.Details;
            this.listViewTableView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            // 
            // labelSearchTable
            // 
            this.labelSearchTable.Location = new System.Drawing.Point(20, 393);
            this.labelSearchTable.Name = "labelSearchTable";
            this.labelSearchTable.Size = new System.Drawing.Size(60, 18);
            this.labelSearchTable.Text = "Search:";
            // 
            // txtBoxSearchTable
            // 
            this.txtBoxSearchTable.Location = new System.Drawing.Point(84, 390);
            this.txtBoxSearchTable.Name = "txtBoxSearchTable";
            this.txtBoxSearchTable.Size = new System.Drawing.Size(200, 20);
            this.txtBoxSearchTable.TextChanged += new System.EventHandler(this.txtBoxSearchTable_TextChanged);
            // 
            // cboBoxSearchTableColumn
            // 
            this.cboBoxSearchTableColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxSearchTableColumn.Location = new System.Drawing.Point(294, 390);
            this.cboBoxSearchTableColumn.Name = "cboBoxSearchTableColumn";
            this.cboBoxSearchTableColumn.Size = new System.Drawing.Size(140, 21);
            // 
            // listViewAnalysisRows
            // 
            this.listViewAnalysisRows.Columns.Add("", 80);
            this.listViewAnalysisRows.GridLines = true;
            this.listViewAnalysisRows.Location = new System.Drawing.Point(20, 420);
            this.listViewAnalysisRows.Name = "listViewAnalysisRows";
            this.listViewAnalysisRows.Scrollable = false;
            this.listViewAnalysisRows.Size = new System.Drawing.Size(84, 200);
            this.listViewAnalysisRows.View = System.Windows.Forms.View.Details;
            foreach (string row in analysisRows)
            {
                this.listViewAnalysisRows.Items.Add(row);
            }
            // 
            // listViewAnalysisTable
            // 
            this.listViewAnalysisTable.GridLines = true;
            this.listViewAnalysisTable.Location = new System.Drawing.Point(104, 420);
            this.listViewAnalysisTable.Name = "listViewAnalysisTable";
            this.listViewAnalysisTable.Size = new System.Drawing.Size(876, 200);
            this.listViewAnalysisTable.View = System.Windows.Forms.View.Details;
            // 
            // labelStatistics
            // 
            this.labelStatistics.Location = new System.Drawing.Point(20, 628);
            this.labelStatistics.Name = "labelStatistics";
            this.labelStatistics.Size = new System.Drawing.Size(960, 36);
            // 
            // tabPageTableView
            // 
            this.tabPageTableView.Controls.Add(this.labelTableTestName);
            this.tabPageTableView.Controls.Add(this.btnReadCards);
            this.tabPageTableView.Controls.Add(this.listViewTableView);
            this.tabPageTableView.Controls.Add(this.labelSearchTable);
            this.tabPageTableView.Controls.Add(this.txtBoxSearchTable);
            this.tabPageTableView.Controls.Add(this.cboBoxSearchTableColumn);
            this.tabPageTableView.Controls.Add(this.listViewAnalysisRows);
            this.tabPageTableView.Controls.Add(this.listViewAnalysisTable);
            this.tabPageTableView.Controls.Add(this.labelStatistics);
        }

        private DataRow TestOutputSettings
        {
            // The output settings row of the current test. Select returns an empty array when no
            // row matches, and indexing [0] then throws, so every test must point to an existing
            // settings row.
            get { return OutputSettingsTable.Select("OutputSettingsID = " + currentTest["OutputSettingsID"])[0]; }
        }

        private bool ShowSetting(string column)
        {
            // The column must hold the text "True" exactly; a null or non-string value gives null
            // from the as cast and so reads as off.
            return TestOutputSettings[column] as string == "True";
        }

        /// <summary>
        /// The questions of a test form's key, in order: "tag^answers^points^section" each.
        /// </summary>
        private string[][] FormKey(int form)
        {
            List<string[]> questions = new List<string[]>();
            // Reads row form of answerKey until the first null entry or the array's width. A form
            // with no entries therefore gives an empty array, which btnReadCards takes to mean the
            // test has no key for that form.
            for (int q = 0; q < answerKey.GetLength(1) && answerKey[form, q] != null; q++)
            {
                // Field 1 holds the accepted answers, field 2 the points and field 3 the section,
                // as Points, IsCorrect and AddSectionPoints read them.
                questions.Add(answerKey[form, q].Split('^'));
            }
            return questions.ToArray();
        }

        private static double Points(string[] question)
        {
            // A blank points field counts as 0, which also leaves the question out of
            // ShowCardResult's wrong list and out of KR-20.
            if (question[2] == "")
            {
                return 0;
            }
            // Parsed with the current culture's number format.
            return Convert.ToDouble(question[2]);
        }

        /// <summary>
        /// A mark is right when it is one of the key's letters; a question of 0 points is unscored.
        /// </summary>
        private static bool IsCorrect(string[] question, char mark)
        {
            // The key's answer field may list several letters separated by commas, so a key of
            // "A,C" accepts either A or C. A blank, '?' or any other non-letter mark is never
            // right.
            return Char.IsLetter(mark) && Array.IndexOf(question[1].Split(','), mark.ToString()) >= 0;
        }

        /// <summary>
        /// Adds a question's points to its section's sum; a question of no section adds to none.
        /// </summary>
        private static void AddSectionPoints(Dictionary<string, double> sections, string section, double points)
        {
            if (section == "")
            {
                return;
            }

            // Example: questions worth 2, 0 and 3 points in section "S1" leave S1 at 5, while a
            // question with an empty section adds to no sum.
            if (sections.ContainsKey(section))
            {
                sections[section] += points;
            }
            else
            {
                sections[section] = points;
            }
        }

        /// <summary>
        /// The card's points, and each section's as "section^points".
        /// </summary>
        private double ScoreCard(string answers, int form, ArrayList sectionScores)
        {
            string[][] key = FormKey(form);
            double total = 0;
            Dictionary<string, double> sections = new Dictionary<string, double>();

            // Only the key's length counts: questions beyond the end of answers score 0, and extra
            // marks are ignored.
            for (int q = 0; q < key.Length; q++)
            {
                double points = 0;
                if (q < answers.Length && IsCorrect(key[q], answers[q]))
                {
                    points = Points(key[q]);
                }
                total += points;
                AddSectionPoints(sections, key[q][3], points);
            }

            // Every section in sectionsInTest gets an entry, in that order, even when no question
            // of the key names it, so ShowTableView can read section s at index s. Sections named
            // in the key but absent from sectionsInTest are summed and then dropped.
            foreach (string section in sectionsInTest)
            {
                double points = 0;
                if (sections.ContainsKey(section))
                {
                    points = sections[section];
                }
                sectionScores.Add(section + "^" + points);
            }
            // The total sums the points of right answers only; a wrong mark costs nothing.
            return total;
        }

        /// <summary>
        /// Reads cards until none comes within the wait time. Each is stored as the student's next
        /// attempt at this test; with a view of type form the student's result is shown after it.
        /// </summary>
        private void btnReadCards_Click(object sender, EventArgs e)
        {
            // No cards are read while no test is open or while the open test is still unsaved.
            if (currentTest == null || currentTest.RowState == DataRowState.Added)
            {
                return;
            }

            OmrReader reader = new OmrReader(Properties.Settings.Default.OMRCardFile);
            OmrCard card;

            // ReadCard returns null when no card arrives within scannerWaitTime, which ends the
            // loop; a card whose save fails also ends it.
            while ((card = reader.ReadCard(scannerWaitTime)) != null)
            {
                // A form not found in testForms gives -1, which leaves questions at 0, so the card
                // is reported the same way as a form without key entries.
                int form = Array.IndexOf(testForms, card.TestForm);
                int questions = 0;
                if (form >= 0)
                {
                    questions = FormKey(form).Length;
                }
                if (questions == 0)
                {
                    MessageBox.Show("The card of student " + card.StudentID + " is of test form " + card.TestForm + ", which this test has no key for.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    continue;
                }

                DataRow student = FindStudentInGroup(card.StudentID);
                // An unknown ID is refused when the exam requires names; otherwise the student is
                // added to the test's group with empty names.
                if (student == null && (bool)currentExam["RequireName"])
                {
                    MessageBox.Show("Student ID " + card.StudentID + " is not in this test's name group, so the card is not scored.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    continue;
                }

                // One instance supplies both the new student's ID and the response's ID for this
                // card.
                DBIDMaxValues dbIDMaxValues = new DBIDMaxValues();

                if (student == null)
                {
                    student = AddStudentToGroup(dbIDMaxValues, card.StudentID, "", "", currentTest["GroupID"]);
                }

                // Marks are fitted to the key's length: with a 3-question key, "AB" becomes "AB "
                // and "ABCDE" becomes "ABC", so later code can index answers by question number.
                string answers = card.Marks.PadRight(questions).Substring(0, questions);
                // The attempt number counts this student's earlier responses to this test: two
                // stored cards make this card attempt 3.
                int attempt = StudentResponsesTable.Select("StudentInfoID = " + student["StudentInfoID"] + " AND TestID = " + currentTest["TestID"]).Length + 1;

                DataRow response = StudentResponsesTable.NewRow();
                response["StudentResponseID"] = dbIDMaxValues.GetNextID("StudentResponses");
                response["StudentInfoID"] = student["StudentInfoID"];
                response["TestID"] = currentTest["TestID"];
                response["Answers"] = answers;
                response["Answers2"] = "";
                response["Attempt"] = attempt;
                response["TestForm"] = testForms[form];
                StudentResponsesTable.Rows.Add(response);

                // When saving fails, the loop stops and no further cards are read.
                if (SaveTables() == false)
                {
                    break;
                }

                // The page is rebuilt before the result is shown because ShowCardResult scores
                // through ScoreCard and totalKeyPoints, which depend on the section order and exam
                // total that ShowTableView sets.
                ShowTableView();

                // The Form view type shows a result box for each card as it is read; other view
                // types update only the table.
                if (TestOutputSettings["ViewType"] as string == "Form")
                {
                    ShowCardResult(answers, form, attempt);
                }

                // The view may print each student's report as the card is read, with no dialog.
                if (ShowSetting("PrintToDefault") || ShowSetting("PrintToCard"))
                {
                    foreach (ListViewItem row in listViewTableView.Items)
                    {
                        if (row.Text == card.StudentID)
                        {
                            // The row is found by matching its first column, the student ID,
                            // against the card's ID.
                            PrintStudent(row, false, false);
                        }
                    }
                }
            }
        }

        private DataRow FindStudentInGroup(string studentID)
        {
            // Searches only the students linked to the current test's group and returns the first
            // match, or null when there is none. Single quotes in the ID are doubled to keep the
            // Select filter's string literal intact.
            foreach (DataRow link in StudentsGroupsTable.Select("GroupID = " + currentTest["GroupID"]))
            {
                DataRow[] students = StudentInfoTable.Select("StudentInfoID = " + link["StudentInfoID"] + " AND StudentID = '" + studentID.Replace("'", "''") + "'");
                if (students.Length != 0)
                {
                    return students[0];
                }
            }
            return null;
        }

        /// <summary>
        /// The score of the card just read; the wrong answers once the attempts reach
        /// TriesBeforeShowWrong, and the key once they reach TriesBeforeShowKey.
        /// </summary>
        private void ShowCardResult(string answers, int form, int attempt)
        {
            // answers must be at least as long as the key; btnReadCards ensures this by padding
            // the marks.
            string[][] key = FormKey(form);
            double score = ScoreCard(answers, form, new ArrayList());
            string result = "Score: " + Utilities.TakeOutDecimalWherePossible(score) + " of " + Utilities.TakeOutDecimalWherePossible(totalKeyPoints) +
                            "  (" + Utilities.ConvertToTwoDecimalPlaces(score, totalKeyPoints) + "%)\nAttempt: " + attempt;
            string wrong = "";
            string rightAnswers = "";

            for (int q = 0; q < key.Length; q++)
            {
                // Questions worth 0 points are never listed as wrong.
                if (Points(key[q]) != 0 && IsCorrect(key[q], answers[q]) == false)
                {
                    wrong += " " + (q + 1);
                    // The key's answer field is shown as stored, so several accepted letters
                    // appear with their commas, for example " 4=A,C".
                    rightAnswers += " " + (q + 1) + "=" + key[q][1];
                }
            }

            // When every scored question is right, the Wrong line reads "none", while the Key line
            // is left empty.
            if (wrong == "")
            {
                wrong = " none";
            }
            // Example: with TriesBeforeShowWrong 2 and TriesBeforeShowKey 3, attempt 1 shows only
            // the score, attempt 2 adds the wrong questions, and attempt 3 or later adds the key
            // as well.
            if (attempt >= (int)TestOutputSettings["TriesBeforeShowWrong"])
            {
                result += "\nWrong:" + wrong;
            }
            if (attempt >= (int)TestOutputSettings["TriesBeforeShowKey"])
            {
                result += "\nKey:" + rightAnswers;
            }

            MessageBox.Show(result, "RESULT", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void txtBoxSearchTable_TextChanged(object sender, EventArgs e)
        {
            // An empty selection (index -1) falls back to the first column, Student ID.
            new ScrollView(Math.Max(cboBoxSearchTableColumn.SelectedIndex, 0), txtBoxSearchTable.Text, listViewTableView).PerformSearch();
        }

        /// <summary>
        /// Brings the page and the report lists up to date from the students' latest cards.
        /// </summary>
        private void ShowTableView()
        {
            // Everything is cleared first so that, with no open test, the page and the report
            // lists are left empty rather than stale.
            studentAnswers.Clear();
            studentTestScores.Clear();
            studentTries.Clear();
            studentSectionScores.Clear();
            sectionsInTest.Clear();
            sectionKeyList.Clear();
            listViewTableView.Columns.Clear();
            listViewTableView.Items.Clear();
            listViewAnalysisTable.Columns.Clear();
            listViewAnalysisTable.Items.Clear();
            cboBoxSearchTableColumn.Items.Clear();
            labelStatistics.Text = "";

            if (currentTest == null || currentTest.RowState == DataRowState.Added)
            {
                labelTableTestName.Text = "";
                return;
            }

            labelTableTestName.Text = "Test: " + currentTest["TestName"] + "     Exam: " + currentExam["ExamName"];
            // The exam total is cast to double, so the TotalScore column must hold that type.
            totalKeyPoints = (double)currentExam["TotalScore"];

            // Sections are taken in SectionID order, which fixes their order in sectionsInTest, in
            // the section scores and in the columns.
            foreach (DataRow section in SectionsTable.Select("ExamID = " + CurrentExamID, "SectionID"))
            {
                sectionsInTest.Add((string)section["SectionName"]);
                sectionKeyList[(string)section["SectionName"]] = (double)section["TotalPoints"];
            }

            // Each student's latest card at this test.
            Dictionary<int, DataRow> latest = new Dictionary<int, DataRow>();
            // Responses come sorted by Attempt in ascending order, so a later attempt overwrites
            // an earlier one and each student keeps only their highest attempt.
            foreach (DataRow response in StudentResponsesTable.Select("TestID = " + currentTest["TestID"], "Attempt"))
            {
                latest[(int)response["StudentInfoID"]] = response;
            }

            // Headers are built in the same order as the sub-items added for each row below, and
            // the two must stay in step. The search combo uses the same list, so its index names
            // the matching column.
            List<string> columns = new List<string>();
            columns.Add("Student ID");
            if (ShowSetting("StudentName"))
            {
                columns.Add("Name");
            }
            if (ShowSetting("StudentAttempts"))
            {
                columns.Add("Attempts");
            }
            if (ShowSetting("TotalScoreMaxPoints"))
            {
                columns.Add("Max");
            }
            if (ShowSetting("TotalScorePoints"))
            {
                columns.Add("Points");
            }
            if (ShowSetting("TotalScorePercent"))
            {
                columns.Add("%");
            }
            foreach (string section in sectionsInTest)
            {
                if (ShowSetting("SectionScoreMaxPoints"))
                {
                    columns.Add(section + " Max");
                }
                if (ShowSetting("SectionScorePoints"))
                {
                    columns.Add(section + " Pts");
                }
                if (ShowSetting("SectionScorePercent"))
                {
                    columns.Add(section + " %");
                }
            }
            if (ShowSetting("StudentResponses"))
            {
                columns.Add("Responses");
            }
            foreach (string column in columns)
            {
                if (column == "Responses")
                {
                    listViewTableView.Columns.Add(column, 300);
                }
                else
                {
                    listViewTableView.Columns.Add(column, 90);
                }
                cboBoxSearchTableColumn.Items.Add(column);
            }
            cboBoxSearchTableColumn.SelectedIndex = 0;

            // Rows follow the dictionary's enumeration order, not a sort; ShowAnalysis keeps this
            // order for students with equal scores.
            foreach (DataRow response in latest.Values)
            {
                DataRow student = StudentInfoTable.Select("StudentInfoID = " + response["StudentInfoID"])[0];
                string id = (string)student["StudentID"];
                string answers = (string)response["Answers"];
                ArrayList sectionScores = new ArrayList();
                // A stored form missing from testForms is scored against form index 0.
                double score = ScoreCard(answers, Math.Max(Array.IndexOf(testForms, (string)response["TestForm"]), 0), sectionScores);

                studentAnswers[id] = answers;
                studentTestScores[id] = score;
                studentTries[id] = (int)response["Attempt"];
                studentSectionScores[id] = sectionScores;

                ListViewItem item = new ListViewItem(id);
                if (ShowSetting("StudentName"))
                {
                    item.SubItems.Add(student["StudentFirstName"] + " " + student["StudentLastName"]);
                }
                if (ShowSetting("StudentAttempts"))
                {
                    item.SubItems.Add(response["Attempt"].ToString());
                }
                if (ShowSetting("TotalScoreMaxPoints"))
                {
                    item.SubItems.Add(Utilities.TakeOutDecimalWherePossible(totalKeyPoints));
                }
                if (ShowSetting("TotalScorePoints"))
                {
                    item.SubItems.Add(Utilities.TakeOutDecimalWherePossible(score));
                }
                if (ShowSetting("TotalScorePercent"))
                {
                    item.SubItems.Add(Utilities.ConvertToTwoDecimalPlaces(score, totalKeyPoints));
                }
                for (int s = 0; s < sectionsInTest.Count; s++)
                {
                    // Index s works because ScoreCard wrote one entry per section in
                    // sectionsInTest order.
                    double sectionScore = Convert.ToDouble(((string)sectionScores[s]).Split('^')[1]);
                    double sectionMax = sectionKeyList[(string)sectionsInTest[s]];
                    if (ShowSetting("SectionScoreMaxPoints"))
                    {
                        item.SubItems.Add(Utilities.TakeOutDecimalWherePossible(sectionMax));
                    }
                    if (ShowSetting("SectionScorePoints"))
                    {
                        item.SubItems.Add(Utilities.TakeOutDecimalWherePossible(sectionScore));
                    }
                    if (ShowSetting("SectionScorePercent"))
                    {
                        item.SubItems.Add(Utilities.ConvertToTwoDecimalPlaces(sectionScore, sectionMax));
                    }
                }
                if (ShowSetting("StudentResponses"))
                {
                    item.SubItems.Add(answers);
                }
                // The response row is stored in Tag so ShowAnalysis can read each row's answers
                // and form.
                item.Tag = response;
                listViewTableView.Items.Add(item);
            }

            // Must run last, since it reads the rows and the studentTestScores entries filled
            // above.
            ShowAnalysis();
        }

        /// <summary>
        /// The analysis table (a column per question of form A's key; rows the key, each choice,
        /// no answer, more than one mark, the number and percent right, each card checked against
        /// its own form's key) and the class statistics: average, median, standard deviation (of
        /// the population), high and low in points, KR-20, and each question's discrimination
        /// index (the upper less the lower 27 % of the class, as a fraction right).
        /// </summary>
        private void ShowAnalysis()
        {
            // The table's rows: each student's ID and latest card, as ShowTableView laid them out.
            ListViewItem[] responses = new ListViewItem[listViewTableView.Items.Count];
            // Reads its rows from the list view, so it must follow ShowTableView's rebuild.
            listViewTableView.Items.CopyTo(responses, 0);
            // Columns follow the first form's key (index 0); questions beyond its length on other
            // forms are not counted.
            string[][] key = FormKey(0);
            int n = responses.Length;
            discrimIndex = new double[key.Length];

            for (int q = 0; q < key.Length; q++)
            {
                listViewAnalysisTable.Columns.Add((q + 1).ToString(), 48);
            }

            int[,] counts = new int[analysisRows.Length, key.Length];
            bool[][] correct = new bool[n][];
            double[] scores = new double[n];

            for (int s = 0; s < n; s++)
            {
                DataRow response = (DataRow)responses[s].Tag;
                string answers = (string)response["Answers"];
                // Each card is checked against its own form's key, using index 0 when the stored
                // form is not found.
                int form = Math.Max(Array.IndexOf(testForms, (string)response["TestForm"]), 0);
                string[][] formKey = FormKey(form);
                scores[s] = studentTestScores[responses[s].Text];
                correct[s] = new bool[key.Length];

                for (int q = 0; q < key.Length && q < answers.Length; q++)
                {
                    char mark = answers[q];
                    int row;
                    if (mark == ' ')
                    {
                        row = 6;
                    }
                    else if (mark == '?')
                    {
                        row = 7;
                    }
                    else
                    {
                        // A letter outside A to E gives IndexOf -1 and so row 0, which the check
                        // below skips, so nothing lands in the Key row. Such a mark is counted in
                        // no choice row but can still be right.
                        row = "ABCDE".IndexOf(mark) + 1;
                    }
                    if (row > 0)
                    {
                        counts[row, q]++;
                    }
                    // A question beyond the end of this card's form key counts as wrong.
                    correct[s][q] = q < formKey.Length && IsCorrect(formKey[q], mark);
                    if (correct[s][q])
                    {
                        counts[8, q]++;
                    }
                }
            }

            // Rows 1 to 8 show raw counts; row 0 shows the key's answers and row 9 shows the
            // number right as a percent of all students.
            for (int row = 0; row < analysisRows.Length; row++)
            {
                ListViewItem item = new ListViewItem();
                for (int q = 0; q < key.Length; q++)
                {
                    string cell;
                    if (row == 0)
                    {
                        cell = key[q][1];
                    }
                    else if (row == 9)
                    {
                        cell = Utilities.ConvertToTwoDecimalPlaces(counts[8, q], n);
                    }
                    else
                    {
                        cell = counts[row, q].ToString();
                    }
                    // The first question's cell becomes the item's Text, since a ListViewItem's
                    // first column is its text.
                    if (q == 0)
                    {
                        item.Text = cell;
                    }
                    else
                    {
                        item.SubItems.Add(cell);
                    }
                }
                listViewAnalysisTable.Items.Add(item);
            }

            // With no cards, the statistics are blanked and the label stays empty, while the count
            // rows still show zeros.
            if (n == 0)
            {
                averageScore = medianScore = standardDeviation = highScore = lowScore = krStatistic = "";
                return;
            }

            // A sorted copy is used so that scores keeps the table order shared by correct and
            // responses.
            double[] sorted = (double[])scores.Clone();
            Array.Sort(sorted);
            double average = Mean(scores);
            averageScore = Number(average);
            // Example: sorted scores 2, 4, 6, 8 give a median of (4 + 6) / 2 = 5; with 3 scores
            // the middle one, sorted[1], is taken.
            if (n % 2 == 1)
            {
                medianScore = Number(sorted[n / 2]);
            }
            else
            {
                medianScore = Number((sorted[n / 2 - 1] + sorted[n / 2]) / 2);
            }
            // This is the population standard deviation: the square root of Variance, which
            // divides by n.
            standardDeviation = Number(Math.Sqrt(Variance(scores, average)));
            highScore = Number(sorted[n - 1]);
            lowScore = Number(sorted[0]);

            // KR-20 over the scored questions, from each student's number right.
            List<int> scored = new List<int>();
            // Only questions of the first form's key with non-zero points count toward KR-20.
            for (int q = 0; q < key.Length; q++)
            {
                if (Points(key[q]) != 0)
                {
                    scored.Add(q);
                }
            }
            double[] numberRight = new double[n];
            double sumPQ = 0;
            foreach (int q in scored)
            {
                for (int s = 0; s < n; s++)
                {
                    if (correct[s][q])
                    {
                        numberRight[s]++;
                    }
                }
                // p is the fraction of all students who got the question right, and q = 1 - p; for
                // example, 3 right out of 4 gives 0.75 × 0.25 = 0.1875.
                sumPQ += (counts[8, q] / (double)n) * (1 - counts[8, q] / (double)n);
            }
            // KR-20 uses the variance of each student's number of scored questions right, not the
            // variance of their points.
            double varianceRight = Variance(numberRight, Mean(numberRight));
            // Left blank when fewer than two questions are scored, where k / (k - 1) has no
            // meaning, or when every student has the same number right, which avoids dividing by
            // zero.
            if (scored.Count < 2 || varianceRight == 0)
            {
                krStatistic = "";
            }
            else
            {
                // Computes k / (k - 1) × (1 - Σpq / variance); for example, k = 10, Σpq = 2 and
                // variance 5 give 10/9 × 0.6 ≈ 0.67, written with a period whatever the culture.
                krStatistic = (scored.Count / (scored.Count - 1.0) * (1 - sumPQ / varianceRight)).ToString("0.00", CultureInfo.InvariantCulture);
            }

            // The students from the highest score down; those of one score stay in table order.
            int[] ranked = new int[n];
            // An insertion sort into descending order. The strict < keeps ties in table order, so
            // scores 5, 8, 5 give ranked 1, 0, 2.
            for (int s = 0; s < n; s++)
            {
                int place = s;
                while (place > 0 && scores[ranked[place - 1]] < scores[s])
                {
                    ranked[place] = ranked[place - 1];
                    place--;
                }
                ranked[place] = s;
            }

            // Each group is 27 % of the class, rounded, and at least one student: 10 students give
            // round(2.7) = 3. With one student, both groups are that student and every index is 0.
            // Math.Round rounds halves to even, so 50 students give 13.5 → 14.
            int groupSize = Math.Max(1, (int)Math.Round(0.27 * n));
            string discrimination = "";
            for (int q = 0; q < key.Length; q++)
            {
                int upper = 0;
                int lower = 0;
                // The upper group is the first groupSize ranked students and the lower group the
                // last groupSize, walked from the bottom.
                for (int g = 0; g < groupSize; g++)
                {
                    if (correct[ranked[g]][q])
                    {
                        upper++;
                    }
                    if (correct[ranked[n - 1 - g]][q])
                    {
                        lower++;
                    }
                }
                // Ranges from -1 to 1: with groups of 3, three right in the upper group and one
                // right in the lower gives (3 - 1) / 3 ≈ 0.67.
                discrimIndex[q] = (upper - lower) / (double)groupSize;
                if (q > 0)
                {
                    discrimination += "  ";
                }
                // Builds text such as "1=0.67  2=-0.33", with two spaces between questions.
                discrimination += (q + 1) + "=" + discrimIndex[q].ToString("0.00", CultureInfo.InvariantCulture);
            }

            // The statistics are computed and kept for the reports even when this setting hides
            // them on the page.
            if (ShowSetting("TestStatistics"))
            {
                labelStatistics.Text = "Students: " + n + "     Average: " + averageScore + "     Median: " + medianScore +
                    "     Standard Deviation: " + standardDeviation + "     High: " + highScore + "     Low: " + lowScore +
                    "     KR-20: " + krStatistic + "\nDiscrimination Index: " + discrimination;
            }
        }

        /// <summary>
        /// Divides by the count, so an empty array gives NaN; ShowAnalysis returns before reaching
        /// this when there are no students.
        /// </summary>
        private static double Mean(double[] values)
        {
            double sum = 0;
            foreach (double value in values)
            {
                sum += value;
            }
            return sum / values.Length;
        }

        /// <summary>
        /// The variance of the population.
        /// </summary>
        private static double Variance(double[] values, double mean)
        {
            double sum = 0;
            foreach (double value in values)
            {
                sum += (value - mean) * (value - mean);
            }
            return sum / values.Length;
        }

        private static string Number(double value)
        {
            // Rounds to two places before formatting, so 7.456 becomes 7.46.
            return Utilities.TakeOutDecimalWherePossible(Math.Round(value, 2));
        }
    }
}
