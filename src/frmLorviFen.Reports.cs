/*
 * Builds and runs the printed reports and the results export for the Table View page.
 * InitializeReportButtons adds seven buttons, and each preview button shares its handler with its
 * print button; the handler tells the two apart by sender. The handlers read the loaded test's
 * shared fields (currentTest, currentExam, scores, answers, tries and statistics). They pass these
 * to one new report object per run, together with lists built fresh by ReportKey, ReportNames and
 * ReportTable. Errors raised during preview or printing are shown by ShowPrintError and do not
 * leave the handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// The reports and the export of the Table View page. Each run takes a new PrintDocument and a
    /// new report object, as the report classes need.
    /// </summary>
    public partial class frmLorviFen
    {
        private System.Windows.Forms.Button btnPreviewSummary;
        private System.Windows.Forms.Button btnPrintSummary;
        private System.Windows.Forms.Button btnPreviewStudent;
        private System.Windows.Forms.Button btnPrintStudent;
        private System.Windows.Forms.Button btnPreviewAnalysis;
        private System.Windows.Forms.Button btnPrintAnalysis;
        private System.Windows.Forms.Button btnExportResults;

        private void InitializeReportButtons()
        {
            this.btnPreviewSummary = new System.Windows.Forms.Button();
            this.btnPrintSummary = new System.Windows.Forms.Button();
            this.btnPreviewStudent = new System.Windows.Forms.Button();
            this.btnPrintStudent = new System.Windows.Forms.Button();
            this.btnPreviewAnalysis = new System.Windows.Forms.Button();
            this.btnPrintAnalysis = new System.Windows.Forms.Button();
            this.btnExportResults = new System.Windows.Forms.Button();
            // The four arrays are matched by index, so a button, its name, its text and its
            // handler must sit at the same position in each; each preview and print pair is given
            // one handler.
            Button[] buttons = new Button[] { btnPreviewSummary, btnPrintSummary, btnPreviewStudent, btnPrintStudent, btnPreviewAnalysis, btnPrintAnalysis, btnExportResults };
            string[] names = new string[] { "btnPreviewSummary", "btnPrintSummary", "btnPreviewStudent", "btnPrintStudent", "btnPreviewAnalysis", "btnPrintAnalysis", "btnExportResults" };
            string[] texts = new string[] { "Preview Summary", "Print Summary", "Preview Student", "Print Student", "Preview Analysis", "Print Analysis", "Export Results" };
            EventHandler[] handlers = new EventHandler[] { new System.EventHandler(this.btnSummary_Click), new System.EventHandler(this.btnSummary_Click),
                new System.EventHandler(this.btnStudent_Click), new System.EventHandler(this.btnStudent_Click), new System.EventHandler(this.btnAnalysis_Click),
                new System.EventHandler(this.btnAnalysis_Click), new System.EventHandler(this.btnExportResults_Click) };
            for (int k = 0; k < buttons.Length; k++)
            {
                // Buttons stack in one column 34 pixels apart: k = 0 sits at y = 50 and the
                // seventh button, k = 6, at y = 254.
                buttons[k].Location = new System.Drawing.Point(830, 50 + 34 * k);
                buttons[k].Name = names[k];
                buttons[k].Size = new System.Drawing.Size(150, 23);
                buttons[k].Text = texts[k];
                buttons[k].Click += handlers[k];
                this.tabPageTableView.Controls.Add(buttons[k]);
            }
        }

        /// <summary>
        /// A test form's key laid out as the reports read it: number, answers, points, section.
        /// </summary>
        private ListView ReportKey(int form)
        {
            ListView key = new ListView();
            // Position 0 of each question array is not read here; the number column comes from q +
            // 1 instead, so the first question is listed as 1.
            string[][] questions = FormKey(form);
            for (int q = 0; q < questions.Length; q++)
            {
                key.Items.Add(new ListViewItem(new string[] { (q + 1).ToString(), questions[q][1], questions[q][2], questions[q][3] }));
            }
            return key;
        }

        /// <summary>
        /// The test's students as the reports read them: ID, last name, first name.
        /// </summary>
        private ListView ReportNames()
        {
            ListView names = new ListView();
            // Rows are taken in the table's present order, so sorting the table view changes the
            // order of names in the reports.
            foreach (ListViewItem row in listViewTableView.Items)
            {
                // The lookup takes the first match, so every row's Tag must be a DataRow whose
                // StudentInfoID exists in StudentInfoTable, or indexing [0] throws.
                DataRow student = StudentInfoTable.Select("StudentInfoID = " + ((DataRow)row.Tag)["StudentInfoID"])[0];
                names.Items.Add(new ListViewItem(new string[] { row.Text, (string)student["StudentLastName"], (string)student["StudentFirstName"] }));
            }
            return names;
        }

        /// <summary>
        /// The students in the order the table shows them; with a blank row after them for the
        /// report of ten questions, which counts the tests as the rows less one.
        /// </summary>
        private ListView ReportTable(bool withBlankRow)
        {
            ListView table = new ListView();
            foreach (ListViewItem row in listViewTableView.Items)
            {
                // Only the row's text, the ID shown in the first column, is kept.
                table.Items.Add(row.Text);
            }
            if (withBlankRow)
            {
                table.Items.Add("");
            }
            return table;
        }

        private static PrintDocument NewPrintDocument(string name)
        {
            // A new PrintDocument is made for each run, and DocumentName is the name the print job
            // carries.
            PrintDocument printDoc = new PrintDocument();
            printDoc.DocumentName = name;
            return printDoc;
        }

        private static Font ReportFont()
        {
            // Each call makes a new Font object, so each report gets its own.
            return new Font("Microsoft Sans Serif", 9F);
        }

        private bool HasResults()
        {
            // An empty studentAnswers means no card was read; the user is told so, and the caller
            // stops.
            if (studentAnswers.Count == 0)
            {
                MessageBox.Show("No cards have been read for this test yet.", "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The summary of the class: the report of ten questions or fewer, or the full summary.
        /// </summary>
        private void btnSummary_Click(object sender, EventArgs e)
        {
            // The || stops at a null test, so HasResults and its message run only once a test is
            // loaded.
            if (currentTest == null || HasResults() == false)
            {
                return;
            }

            PrintDocument printDoc = NewPrintDocument("Summary " + currentTest["TestName"]);
            PageSettings pgSettings = new PageSettings();
            string testName = (string)currentTest["TestName"];
            string masteryLevel = (string)currentExam["MasteryLevel"];
            // ConvertToTwoDecimalPlaces turns the average and the key's total points into a
            // string. The split keeps the part before the first '.', so 87.50 becomes 87%, cut off
            // rather than rounded, and a string with no '.' is kept whole.
            string classMastery = Utilities.ConvertToTwoDecimalPlaces(Convert.ToDouble(averageScore), totalKeyPoints);
            classMastery = classMastery.Split('.')[0] + "%";
            // Form 0's key decides which report runs; its item count picks the layout.
            ListView key = ReportKey(0);

            try
            {
                // Ten questions or fewer use the compact report, which takes the table with its
                // blank row. Longer keys use the full summary, which is passed the ShowSetting
                // flags for its columns and sections.
                if (key.Items.Count <= 10)
                {
                    Print10QSummaryReport report = new Print10QSummaryReport(printDoc, pgSettings, ReportFont(), testName, classMastery, masteryLevel,
                        listViewAnalysisTable, 0, ReportNames(), totalKeyPoints, studentTestScores, studentAnswers, key, ReportTable(true),
                        averageScore, highScore, lowScore, (string)currentExam["FormType"]);
                    if (sender == btnPreviewSummary)
                    {
                        report.DoMyPrintPreview();
                    }
                    else
                    {
                        // PrintIt takes true here; PrintStudent passes its showPrintDialog flag in
                        // the same place.
                        report.PrintIt(true);
                    }
                }
                else
                {
                    // FormKey(1).Length != 0 tells the report whether form 1 has any questions in
                    // its key, while the questions it lists still come from form 0's key.
                    PrintSummaryReport report = new PrintSummaryReport(printDoc, pgSettings, ReportFont(), testName, classMastery, masteryLevel,
                        ShowSetting("StudentID"), ShowSetting("StudentName"), ShowSetting("TotalScoreMaxPoints"), ShowSetting("TotalScorePoints"),
                        ShowSetting("TotalScorePercent"), ShowSetting("MasteryLevel"), ShowSetting("ClassMastery"), ShowSetting("SectionScoreMaxPoints"),
                        ShowSetting("SectionScorePoints"), ShowSetting("SectionScorePercent"), ShowSetting("StudentResponses"), ShowSetting("StudentAttempts"),
                        ShowSetting("ItemAnalysis"), listViewAnalysisTable, 0, ReportNames(), sectionsInTest, sectionKeyList, studentSectionScores,
                        studentTries, totalKeyPoints, studentTestScores, studentAnswers, key, FormKey(1).Length != 0, ReportTable(false));
                    if (sender == btnPreviewSummary)
                    {
                        report.DoMyPrintPreview();
                    }
                    else
                    {
                        report.PrintIt(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // The report is also built inside the try, so a failed student lookup in
                // ReportNames ends here too.
                ShowPrintError(ex);
            }
        }

        private static void ShowPrintError(Exception ex)
        {
            MessageBox.Show("Could not print the report: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnStudent_Click(object sender, EventArgs e)
        {
            // Only the first selected row is printed; with no row selected or no test loaded,
            // nothing happens.
            if (currentTest == null || listViewTableView.SelectedItems.Count == 0)
            {
                return;
            }

            // This button always passes true for the print dialog.
            PrintStudent(listViewTableView.SelectedItems[0], sender == btnPreviewStudent, true);
        }

        /// <summary>
        /// The student's report, on the card when the view prints to the card, checked against the
        /// key of the student's test form.
        /// </summary>
        private void PrintStudent(ListViewItem row, bool preview, bool showPrintDialog)
        {
            // The row's Tag is the student's response row, which supplies the StudentInfoID and
            // the TestForm.
            DataRow response = (DataRow)row.Tag;
            DataRow student = StudentInfoTable.Select("StudentInfoID = " + response["StudentInfoID"])[0];
            string id = row.Text;
            PrintDocument printDoc = NewPrintDocument("Student " + id);
            string testName = (string)currentTest["TestName"];
            string studentName = student["StudentFirstName"] + " " + student["StudentLastName"];
            // The score, tries and section tables are all looked up by the row's text, the student
            // ID shown.
            string percent = Utilities.ConvertToTwoDecimalPlaces(studentTestScores[id], totalKeyPoints);
            string masteryLevel = (string)currentExam["MasteryLevel"];
            // Array.IndexOf gives the form's position in testForms, or -1 when the form is not
            // there, and Math.Max turns -1 into 0. So a student whose form is at position 1 is
            // checked against key 1, and an unknown form against key 0.
            ListView key = ReportKey(Math.Max(Array.IndexOf(testForms, (string)response["TestForm"]), 0));
            string triesBeforeShowWrong = TestOutputSettings["TriesBeforeShowWrong"].ToString();
            string triesBeforeShowKey = TestOutputSettings["TriesBeforeShowKey"].ToString();

            try
            {
                // PrintToCard picks the card layout; both reports take the same arguments, ending
                // in 0F.
                if (ShowSetting("PrintToCard"))
                {
                    PrintStudentCardReport report = new PrintStudentCardReport(printDoc, new PageSettings(), ReportFont(), testName, id, studentName,
                        totalKeyPoints, studentTestScores[id], percent, masteryLevel, studentTries[id], studentSectionScores[id], sectionKeyList,
                        sectionsInTest, studentAnswers, key, ShowSetting("StudentID"), ShowSetting("StudentName"), ShowSetting("TotalScoreMaxPoints"),
                        ShowSetting("TotalScorePoints"), ShowSetting("TotalScorePercent"), ShowSetting("MasteryLevel"), ShowSetting("SectionScoreMaxPoints"),
                        ShowSetting("SectionScorePoints"), ShowSetting("SectionScorePercent"), ShowSetting("StudentResponses"), ShowSetting("CorrectAnswers"),
                        ShowSetting("StudentAttempts"), ShowSetting("PrintToDefault"), ShowSetting("PrintToCard"), triesBeforeShowWrong, triesBeforeShowKey, 0F);
                    if (preview)
                    {
                        report.DoMyPrintPreview();
                    }
                    else
                    {
                        report.PrintIt(showPrintDialog);
                    }
                }
                else
                {
                    PrintStudentReport report = new PrintStudentReport(printDoc, new PageSettings(), ReportFont(), testName, id, studentName,
                        totalKeyPoints, studentTestScores[id], percent, masteryLevel, studentTries[id], studentSectionScores[id], sectionKeyList,
                        sectionsInTest, studentAnswers, key, ShowSetting("StudentID"), ShowSetting("StudentName"), ShowSetting("TotalScoreMaxPoints"),
                        ShowSetting("TotalScorePoints"), ShowSetting("TotalScorePercent"), ShowSetting("MasteryLevel"), ShowSetting("SectionScoreMaxPoints"),
                        ShowSetting("SectionScorePoints"), ShowSetting("SectionScorePercent"), ShowSetting("StudentResponses"), ShowSetting("CorrectAnswers"),
                        ShowSetting("StudentAttempts"), ShowSetting("PrintToDefault"), ShowSetting("PrintToCard"), triesBeforeShowWrong, triesBeforeShowKey, 0F);
                    if (preview)
                    {
                        report.DoMyPrintPreview();
                    }
                    else
                    {
                        report.PrintIt(showPrintDialog);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowPrintError(ex);
            }
        }

        /// <summary>
        /// The statistics, the frequency distribution chart and the item analysis. Each bar of the
        /// chart starts on the grid the report draws: average less four bar widths, plus whole
        /// bar widths.
        /// </summary>
        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            if (currentTest == null || HasResults() == false)
            {
                return;
            }

            // Bar width is a tenth of the key's points, rounded and at least 1: 50 points give 5,
            // and 4 points give 0.4, which rounds to 0 and is raised to 1. Math.Round takes halves
            // to even, so 25 points give 2 and 35 give 4.
            int barWidthInt = Math.Max(1, (int)Math.Round(totalKeyPoints / 10.0));
            // The cast drops the fraction, so an average of 31.7 becomes 31.
            int averageScoreInt = (int)Convert.ToDouble(averageScore);
            // The grid starts four bar widths below the average: with an average of 31 and a width
            // of 5, lowestBar is 11.
            int lowestBar = averageScoreInt - 4 * barWidthInt;
            // Maps each bar start to its number of scores, kept in ascending order of bar; a bar
            // with no scores gets no entry.
            SortedList<int, int> nScoresInBarChart = new SortedList<int, int>();

            foreach (double score in studentTestScores.Values)
            {
                // Each score goes to the start of its bar: 27 gives floor(16 / 5) = 3, so bar 11 +
                // 15 = 26. Math.Floor, unlike a cast, sends a score below lowestBar to a bar
                // beneath it: 8 gives floor(-0.6) = -1, so bar 6.
                int bar = lowestBar + (int)Math.Floor((score - lowestBar) / barWidthInt) * barWidthInt;
                if (nScoresInBarChart.ContainsKey(bar))
                {
                    nScoresInBarChart[bar]++;
                }
                else
                {
                    nScoresInBarChart[bar] = 1;
                }
            }

            // The report is built before the try, so only errors from preview or printing reach
            // ShowPrintError here.
            PrintAnalysis report = new PrintAnalysis(NewPrintDocument("Analysis " + currentTest["TestName"]), new PageSettings(), ReportFont(), 0,
                (string)currentTest["TestName"], averageScore, medianScore, standardDeviation, highScore, lowScore, studentAnswers.Count,
                krStatistic, discrimIndex, barWidthInt, averageScoreInt, nScoresInBarChart, totalKeyPoints,
                ShowSetting("FreqDistChart"), ShowSetting("ItemAnalysis"), studentAnswers, ReportNames(), listViewAnalysisTable);
            try
            {
                if (sender == btnPreviewAnalysis)
                {
                    report.DoMyPrintPreview();
                }
                else
                {
                    report.PrintIt();
                }
            }
            catch (Exception ex)
            {
                ShowPrintError(ex);
            }
        }

        /// <summary>
        /// Writes the results to a text file with the view's delimiter and choices.
        /// </summary>
        private void btnExportResults_Click(object sender, EventArgs e)
        {
            if (currentTest == null || HasResults() == false)
            {
                return;
            }

            // Tab becomes a tab character and Othr takes the OtherDelimiter setting; any other
            // value is written as the delimiter itself.
            string delimiter = (string)TestOutputSettings["ExportDelimiter"];
            if (delimiter == "Tab")
            {
                delimiter = "\t";
            }
            else if (delimiter == "Othr")
            {
                delimiter = (string)TestOutputSettings["OtherDelimiter"];
            }

            // The last export folder kept in frmWelcome.savedExportDirectory is given to
            // WriteToFile and read back afterwards, so the next export gets the folder this one
            // ended with.
            WriteToFile writeToFile = new WriteToFile(frmWelcome.savedExportDirectory, new SaveFileDialog());
            // The export uses form 0's key and the table without the blank row, as the full
            // summary does.
            writeToFile.WriteStudentAnswersToFile(delimiter, ShowSetting("StudentID"), ShowSetting("StudentName"), ShowSetting("TotalScoreMaxPoints"),
                ShowSetting("TotalScorePoints"), ShowSetting("TotalScorePercent"), ShowSetting("SectionScoreMaxPoints"), ShowSetting("SectionScorePoints"),
                ShowSetting("SectionScorePercent"), ShowSetting("StudentResponses"), ShowSetting("StudentAttempts"), (string)currentExam["FormType"],
                ReportNames(), sectionsInTest, sectionKeyList, studentSectionScores, studentTries, totalKeyPoints, studentTestScores, studentAnswers,
                ReportKey(0), ReportTable(false));
            frmWelcome.savedExportDirectory = writeToFile.GetExportDirectory();
        }
    }
}
