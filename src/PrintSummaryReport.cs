/*
 * Draws a multi-page test summary report through a PrintDocument: a header, an optional
 * per-question analysis table, an optional section scores table, and a table of each student's
 * totals and responses. The constructor stores the data and hooks printDoc_PrintPage; PrintIt or
 * DoMyPrintPreview then starts a run, and the framework calls the handler once per page. Each call
 * draws as much as fits, records in fields which table, question or section column band and
 * student row it reached, and sets HasMorePages so the next call resumes there. Column positions
 * measured on page 1 are shared by all three tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// All progress and layout live in fields rather than locals because each page is a separate
    /// event call; printDoc_PrintPage reads and advances them, so pages must be drawn in order
    /// starting from page 1.
    /// </summary>
    class PrintSummaryReport
    {
        /// <summary>
        /// Left, right and bottom come from the page's MarginBounds on every page; topMargin is
        /// fixed at 30 and is the lowest starting y a page may use.
        /// </summary>
        float leftMargin, rightMargin, topMargin, bottomMargin;
        /// <summary>
        /// fontTitle and fontSubTitle are built from printListFont on page 1, as 1.25 times bold
        /// and same-size bold. fontSubTitle also marks wrong answers and percentages below mastery.
        /// </summary>
        Font fontTitle, fontSubTitle, printListFont;
        /// <summary>
        /// Measured on page 1 and reused on later pages: eachAnswerSize is one question cell,
        /// letterSize and numberSize supply small paddings, and firstAnalysisColumnSize is the
        /// width of the analysis label column.
        /// </summary>
        SizeF firstAnalysisColumnSize, eachAnswerSize, letterSize, numberSize;
        /// <summary>
        /// scoreSize and sectionSize are the widths of the Overall column and of each section
        /// column, sized from how many of Max, Pts and % are shown; xPosMiddleSize is the step from
        /// one of those fields to the next.
        /// </summary>
        SizeF scoreSize, xPosMiddleSize, itemSize, sectionSize;
        /// <summary>
        /// Row labels for the choice rows and the four summary rows of the analysis table; both
        /// arrays are refilled on every band.
        /// </summary>
        string[] letters = new string[5];
        string[] textInFirstColumn = new string[4];
        /// <summary>
        /// The first-visit flags make each table's setup run once per run, and the finished flags
        /// let later pages skip a table already printed. Page 1 resets all six.
        /// </summary>
        bool boolFirstAnalysisTableVisit;
        bool boolFirstSectionVisit;
        bool boolFirstResponseVisit;
        bool boolFinishedAnalysisTable;
        bool boolFinishedSections;
        bool boolFinishedResponses;
        /// <summary>
        /// Row step for every table, taken from printListFont.Height on page 1.
        /// </summary>
        int lineHeight;
        float xPos;
        /// <summary>
        /// yPosStart is the caller's starting y, raised to topMargin when smaller; every page's
        /// header begins there.
        /// </summary>
        float yPos, yPosStart;
        /// <summary>
        /// A value of 1 means the next call starts a new run; it rises each time a page ends with
        /// HasMorePages and is printed in the headers of later pages.
        /// </summary>
        int pageNumber;
        PrintDocument printDoc;
        PageSettings pgSettings;
        string testName, classMasteryLevel, studentMasteryLevel;
        bool boolPrintStudentID;
        bool boolPrintStudentName;
        bool boolPrintTotalScoreMax;
        bool boolPrintTotalScore;
        bool boolPrintTotalPercent;
        bool boolPrintRequiredMasteryLevel;
        bool boolPrintClassMasteryLevel;
        bool boolPrintSectionScoresMax;
        bool boolPrintSectionScores;
        bool boolPrintSectionPercent;
        bool boolPrintStudentResponses;
        bool boolPrintAttempts;
        bool boolPrintAnalysisTable;
        /// <summary>
        /// listViewAnalysisTable has one column per question; its Items are the key row, up to five
        /// choice rows, then No Answer, ?, # Correct and % Correct. listViewStudentNames rows hold
        /// an ID in Text, the last name in SubItems[1] and the first name in SubItems[2].
        /// listViewTableView sets the order of student rows, and rows whose Text is empty are
        /// skipped.
        /// </summary>
        ListView listViewAnalysisTable, listViewStudentNames, listViewAnswers, listViewTableView;
        bool boolMultipleTestForms;
        /// <summary>
        /// Section names in print order: section column n (from 1) shows sectionsInTest[n - 1], and
        /// column 0 is the Overall column.
        /// </summary>
        ArrayList sectionsInTest;
        SortedList<string, double> sectionKeyList;
        /// <summary>
        /// Each student's entries are strings of the form section^score. Every ID printed must be a
        /// key here and in studentTries, studentTestScores and studentAnswers, because the
        /// SortedList indexers used below throw on a key that is not present.
        /// </summary>
        SortedList<string, ArrayList> studentSectionScores;
        SortedList<string, int> studentTries;
        /// <summary>
        /// One string per student with one character per question; its Count is the number of
        /// student rows the tables expect to finish.
        /// </summary>
        SortedList<string, string> studentAnswers;
        double totalKeyPoints;
        SortedList<string, double> studentTestScores;
        /// <summary>
        /// yPosTopLine and yPosBottomLine bound the band just drawn so its grid can be drawn after
        /// the text; xPosStart is the left edge of the analysis row labels.
        /// </summary>
        float yPosTopLine, xPosStart;
        int nChoices;
        float yPosBottomLine;
        /// <summary>
        /// Left edges of the ID, name and attempts columns, then xPosAfterTriesLine where the score
        /// columns begin and xPosCommonLine where question columns begin. xPosCommonLineSave keeps
        /// xPosCommonLine before it may be pushed right for the analysis labels, and the difference
        /// shifts the left end of later rules.
        /// </summary>
        float xPosStudentID, xPosStudentName, xPosTries, xPosAfterTriesLine, xPosCommonLine, xPosCommonLineSave;
        /// <summary>
        /// First question (1-based) of the analysis band being drawn; oldAnswer keeps the start of
        /// the band just drawn to size its grid.
        /// </summary>
        int currentAnswer;
        int oldAnswer;
        /// <summary>
        /// Section table progress: currentSection1 is the band's first column (0 is Overall),
        /// currentResponse1 tracks the heading rows and the next student row, and the old values
        /// hold where the band started.
        /// </summary>
        int currentSection1 = 0, currentResponse1 = 0;
        int oldSection1 = 0, oldResponse1 = 0;
        /// <summary>
        /// Response table progress: currentAnswer2 is the band's first question (1-based) and
        /// currentResponse2 is the 1-based index of the next student row.
        /// </summary>
        int currentAnswer2, currentResponse2;
        int oldAnswer2, oldResponse2;
        /// <summary>
        /// Fraction below which a percentage is drawn in bold; set on page 1 from the required
        /// student mastery level.
        /// </summary>
        double masteryFraction;
        int periodPos;

        /// <summary>
        /// Only stores its arguments and subscribes the page handler; nothing is measured until
        /// page 1 is drawn. Each instance adds its own handler, so two instances built on one
        /// PrintDocument would both draw on every page.
        /// </summary>
        public PrintSummaryReport(PrintDocument printDoc,
                                  PageSettings pgSettings, 
                                  Font printListFont,
                                  string testName,
                                  string classMasteryLevel,
                                  string studentMasteryLevel,
                                  bool boolPrintStudentID,
                                  bool boolPrintStudentName,
                                  bool boolPrintTotalScoreMax,
                                  bool boolPrintTotalScore,
                                  bool boolPrintTotalPercent,
                                  bool boolPrintRequiredMasteryLevel,
                                  bool boolPrintClassMasteryLevel,
                                  bool boolPrintSectionScoresMax,
                                  bool boolPrintSectionScores,
                                  bool boolPrintSectionPercent,
                                  bool boolPrintStudentResponses,
                                  bool boolPrintAttempts,
                                  bool boolPrintAnalysisTable,
                                  ListView listViewAnalysisTable,
                                  float yPosStart,
                                  ListView listViewStudentNames,
                                  ArrayList sectionsInTest,
                                  SortedList<string, double> sectionKeyList,
                                  SortedList<string, ArrayList> studentSectionScores,
                                  SortedList<string, int> studentTries,
                                  double totalKeyPoints,
                                  SortedList<string, double> studentTestScores,
                                  SortedList<string, string> studentAnswers,
                                  ListView listViewAnswers,
                                  bool boolMultipleTestForms,
                                  ListView listViewTableView)
        {
            this.printDoc = printDoc;
            this.pgSettings = pgSettings;
            this.printListFont = printListFont;
            this.testName = testName;
            this.classMasteryLevel = classMasteryLevel;
            this.studentMasteryLevel = studentMasteryLevel;

            this.boolPrintStudentID = boolPrintStudentID;
            this.boolPrintStudentName = boolPrintStudentName;
            this.boolPrintTotalScoreMax = boolPrintTotalScoreMax;
            this.boolPrintTotalScore = boolPrintTotalScore;
            this.boolPrintTotalPercent = boolPrintTotalPercent;
            this.boolPrintRequiredMasteryLevel = boolPrintRequiredMasteryLevel;
            this.boolPrintClassMasteryLevel = boolPrintClassMasteryLevel;
            this.boolPrintSectionScoresMax = boolPrintSectionScoresMax;
            this.boolPrintSectionScores = boolPrintSectionScores;
            this.boolPrintSectionPercent = boolPrintSectionPercent;
            this.boolPrintStudentResponses = boolPrintStudentResponses;
            this.boolPrintAttempts = boolPrintAttempts;
            this.boolPrintAnalysisTable = boolPrintAnalysisTable;
            this.listViewAnalysisTable = listViewAnalysisTable;
            this.yPosStart = yPosStart;
            this.listViewStudentNames = listViewStudentNames;
            this.sectionsInTest = sectionsInTest;
            this.sectionKeyList = sectionKeyList;
            this.studentSectionScores = studentSectionScores;
            this.studentTries = studentTries;
            this.totalKeyPoints = totalKeyPoints;
            this.studentTestScores = studentTestScores;
            this.studentAnswers = studentAnswers;
            this.listViewAnswers = listViewAnswers;
            this.boolMultipleTestForms = boolMultipleTestForms;
            this.listViewTableView = listViewTableView;

            // Specify the method that is to print a page in PrintDocument.
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
        }

        /// <summary>
        /// Starts a printed run. With the dialog shown, Print is called only when the user confirms
        /// with OK, and any other result prints nothing. Print raises PrintPage once per page until
        /// a page leaves HasMorePages false.
        /// </summary>
        public void PrintIt(bool boolShowPrintDialog)
        {
            pageNumber = 1;
            // Applying the stored settings here means the MarginBounds the handler reads reflect
            // the caller's page setup.
            printDoc.DefaultPageSettings = pgSettings;

            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.Document = printDoc;
            if (boolShowPrintDialog)
            {
                if (MyPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    printDoc.Print();
                }
            }
            else
            {
                printDoc.Print();
            }
            MyPrintDialog.Dispose();
        }

        /// <summary>
        /// Shows the report in a preview dialog, which renders its pages through the same PrintPage
        /// handler; ShowDialog blocks until the preview closes, then the dialog is disposed.
        /// </summary>
        public void DoMyPrintPreview()
        {
            pageNumber = 1;
            printDoc.DefaultPageSettings = pgSettings;

            PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();
	        MyPrintPreviewDialog.Document = printDoc;
	        MyPrintPreviewDialog.ShowDialog();
            MyPrintPreviewDialog.Dispose();
        }

        /// <summary>
        /// Draws one page. The header comes first, then the analysis table, the section scores
        /// table and the responses table in that order, each guarded by its finished flag so a
        /// resumed page skips completed tables. A table that runs out of room sets HasMorePages,
        /// raises pageNumber, draws the footer and returns; the next call redraws the header and
        /// carries on from the saved band and row.
        /// </summary>
        private void printDoc_PrintPage(Object sender, PrintPageEventArgs e)
        {
            int n;

            leftMargin = e.MarginBounds.Left;
            rightMargin = e.MarginBounds.Right;
            topMargin = 30;
            bottomMargin = e.MarginBounds.Bottom;

            // A start above y = 30 is moved down to it, e.g. yPosStart 10 becomes 30, while 80 is
            // kept.
            if (yPosStart < topMargin)
            {
                yPosStart = topMargin;
            }
            yPos = yPosStart;

            // Page 1 resets all progress flags. pageNumber is set back to 1 by PrintIt, by
            // DoMyPrintPreview and at the end of a completed run, so each new print or preview
            // starts from the beginning. The fonts made here are disposed after the last page, or
            // here when an earlier run stopped before it.
            if (pageNumber == 1)
            {
                boolFirstAnalysisTableVisit = true;
                boolFirstSectionVisit = true;
                boolFirstResponseVisit = true;
                boolFinishedAnalysisTable = false;
                boolFinishedSections = false;
                boolFinishedResponses = false;

                // Every table below steps rows by this height, so it must be set before any table
                // is drawn.
                lineHeight = printListFont.Height;

                if (fontTitle != null)
                {
                    fontTitle.Dispose();
                    fontSubTitle.Dispose();
                }
                fontTitle = new Font(printListFont.Name, printListFont.Size * 1.25f, FontStyle.Bold);
                fontSubTitle = new Font(printListFont.Name, printListFont.Size * 1.0f, FontStyle.Bold);

                string str = "SUMMARY REPORT:  " + testName;
                e.Graphics.DrawString(str, fontTitle, Brushes.Black, leftMargin, yPos);

                // Keeps the text before the first space of the current date and time, which is the
                // date part under formats that put the date first; with no space IndexOf gives -1
                // and Substring throws.
                String s = DateTime.Now.ToString();
                int i = s.IndexOf(" ");
                s = s.Substring(0, i);
                // The date column starts three fifths of the way across the printable width, e.g.
                // margins 100 and 750 give 100 + 3 × 650 / 5 = 490.
                float farLeft = leftMargin + 3 * (rightMargin - leftMargin) / 5;
                itemSize = e.Graphics.MeasureString(s, printListFont);
                e.Graphics.DrawString(s, printListFont, Brushes.Black, farLeft, yPos);
                // The page number is right-aligned using the width of "Page 1", so on every page
                // it starts at the same x.
                SizeF pageNoSize = e.Graphics.MeasureString("Page 1", printListFont);
                float farRightPageNo = rightMargin - pageNoSize.Width;
                e.Graphics.DrawString("Page 1", printListFont, Brushes.Black, farRightPageNo, yPos);

                // itemSize is the date text's height and is the step for the optional mastery
                // lines under the date; each label sits in the date column and its value at the
                // page number's x.
                if (boolPrintClassMasteryLevel)
                {
                    yPos += itemSize.Height;
                    e.Graphics.DrawString("Class Mastery Level", printListFont, Brushes.Black, farLeft, yPos);
                    e.Graphics.DrawString(classMasteryLevel, fontSubTitle, Brushes.Black, farRightPageNo, yPos);
                }
                if (boolPrintRequiredMasteryLevel)
                {
                    yPos += itemSize.Height;
                    e.Graphics.DrawString("Required Student Mastery Level", printListFont, Brushes.Black, farLeft, yPos);
                    e.Graphics.DrawString(studentMasteryLevel, fontSubTitle, Brushes.Black, farRightPageNo, yPos);
                }

                // Three line heights separate the header from the first table.
                xPos = leftMargin;
                yPos += 3 * lineHeight;
                masteryFraction = 0;
                // The required mastery level is used only when it ends in '%'. For example, "70%"
                // gives masteryFraction 0.7. Any other form, or a bare "%", leaves it at 0, so no
                // score is ever drawn in bold. The field keeps its '%' for the next print run.
                if (studentMasteryLevel.Contains("%"))
                {
                    string strMastery = studentMasteryLevel.Substring(0, studentMasteryLevel.Length - 1);
                    if (strMastery != "")
                    {
                        masteryFraction = Convert.ToDouble(strMastery) / 100;
                    }
                }
            }
            else
            {
                // Later pages repeat the title, date and page number but not the mastery lines;
                // fontTitle is still the one made on page 1.
                string str = "SUMMARY REPORT:  " + testName;
                e.Graphics.DrawString(str, fontTitle, Brushes.Black, leftMargin, yPos);

                String s = DateTime.Now.ToString();
                int i = s.IndexOf(" ");
                s = s.Substring(0, i);
                float farLeft = leftMargin + 3 * (rightMargin - leftMargin) / 5;
                itemSize = e.Graphics.MeasureString(s, printListFont);
                e.Graphics.DrawString(s, printListFont, Brushes.Black, farLeft, yPos);
                SizeF pageNoSize = e.Graphics.MeasureString("Page 1", printListFont);
                float farRightPageNo = rightMargin - pageNoSize.Width;
                string strPageNo = "Page " + pageNumber.ToString();
                e.Graphics.DrawString(strPageNo, printListFont, Brushes.Black, farRightPageNo, yPos);

                xPos = leftMargin;
                yPos += 3 * lineHeight;
            }

            /***************************************** Print Analysis Table **********************************/

            firstAnalysisColumnSize = e.Graphics.MeasureString("", printListFont);

            // Runs on page 1 even when the analysis table is off, because it lays out the ID,
            // name, attempts and score columns that the section and response tables also use.
            if (boolFirstAnalysisTableVisit)
            {
                firstAnalysisColumnSize = e.Graphics.MeasureString("Question   >>", printListFont);
                // A question cell is three digits wide, widened to four digits when there are more
                // than 100 question columns.
                eachAnswerSize = e.Graphics.MeasureString("888", printListFont);
                if (listViewAnalysisTable.Columns.Count > 100)
                {
                    eachAnswerSize = e.Graphics.MeasureString("8888", printListFont);
                }
                letterSize = e.Graphics.MeasureString("A", printListFont);
                numberSize = e.Graphics.MeasureString("8", printListFont);

                SizeF szSize;
                float widthStudentID, widthStudentName;
                szSize = e.Graphics.MeasureString("Student ID", printListFont);
                widthStudentID = szSize.Width;
                szSize = e.Graphics.MeasureString("Student Name", printListFont);
                widthStudentName = szSize.Width;
                string stdID = "";
                string stdFirstName = "";
                string stdLastName = "";
                string stdName = "";
                // Widens the ID and name columns to the widest value among all students in
                // studentAnswers, starting from the header texts' widths. A student not found in
                // listViewStudentNames gets a name of a single space.
                foreach (KeyValuePair<string, string> pair in studentAnswers)
                {
                    stdID = pair.Key;
                    stdFirstName = "";
                    stdLastName = "";
                    foreach (ListViewItem item in listViewStudentNames.Items)
                    {
                        if (item.Text == stdID)
                        {
                            stdLastName = item.SubItems[1].Text;
                            stdFirstName = item.SubItems[2].Text;
                            break;
                        }
                    }
                    stdName = stdFirstName + " " + stdLastName;
                    szSize = e.Graphics.MeasureString(stdID, printListFont);
                    if (szSize.Width > widthStudentID) widthStudentID = szSize.Width;
                    szSize = e.Graphics.MeasureString(stdName, printListFont);
                    if (szSize.Width > widthStudentName) widthStudentName = szSize.Width;
                }
                // Columns are chained left to right with two letter widths of gap, and a column
                // that is switched off takes no width. Example: ID on and name off give xPosTries
                // equal to xPosStudentName, so attempts print where the name would have.
                xPosStudentID = leftMargin + 0.5f * letterSize.Width;
                if (boolPrintStudentID)
                {
                    xPosStudentName = xPosStudentID + widthStudentID + 2 * letterSize.Width;
                }
                else
                {
                    xPosStudentName = xPosStudentID;
                }
                if (boolPrintStudentName)
                {
                    xPosTries = xPosStudentName + widthStudentName + 2 * letterSize.Width;
                }
                else
                {
                    xPosTries = xPosStudentName;
                }
                if (boolPrintAttempts)
                {
                    xPosAfterTriesLine = xPosTries + 2 * letterSize.Width;
                }
                else
                {
                    xPosAfterTriesLine = xPosTries;
                }
                // The score area is one "100" per enabled total field joined by three spaces:
                // three fields measure "100   100   100", two measure "100   100", and none
                // measures the empty string.
                string xs = "100   100   100";
                string xse = "100   100";
                string xsem = "100";
                if (boolPrintTotalScoreMax && boolPrintTotalScore && boolPrintTotalPercent)
                {
                    scoreSize = e.Graphics.MeasureString(xs, printListFont);
                }
                else if ((boolPrintTotalScoreMax && boolPrintTotalScore && !boolPrintTotalPercent) ||
                         (boolPrintTotalScoreMax && !boolPrintTotalScore && boolPrintTotalPercent) ||
                         (!boolPrintTotalScoreMax && boolPrintTotalScore && boolPrintTotalPercent))
                {
                    scoreSize = e.Graphics.MeasureString(xse, printListFont);
                }
                else if ((boolPrintTotalScoreMax && !boolPrintTotalScore && !boolPrintTotalPercent) ||
                         (!boolPrintTotalScoreMax && boolPrintTotalScore && !boolPrintTotalPercent) ||
                         (!boolPrintTotalScoreMax && !boolPrintTotalScore && boolPrintTotalPercent))
                {
                    scoreSize = e.Graphics.MeasureString(xsem, printListFont);
                }
                else
                {
                    scoreSize = e.Graphics.MeasureString("", printListFont);
                }
                xPosCommonLine = xPosAfterTriesLine + scoreSize.Width;
                xPosCommonLineSave = xPosCommonLine;
                // If the analysis label column is wider than the ID, name and score area, question
                // columns move right to fit it and the score area moves with them, keeping its
                // width. Example: left margin 100, area 80 wide, labels 110 wide give
                // xPosCommonLine 210 and a shift of 30 from xPosCommonLineSave.
                if (firstAnalysisColumnSize.Width > xPosCommonLine - leftMargin)
                {
                    xPosCommonLine = firstAnalysisColumnSize.Width + leftMargin;
                    xPosAfterTriesLine = xPosCommonLine - scoreSize.Width;
                }
                string xm = "   100";
                xPosMiddleSize = e.Graphics.MeasureString(xm, printListFont);
                if (boolPrintAnalysisTable)
                {
                    // The label column ends half a letter width right of xPosCommonLine, just
                    // before the first question cell.
                    xPosStart = xPosCommonLine - firstAnalysisColumnSize.Width + 0.5f * letterSize.Width;
                    xPos = leftMargin;
                    e.Graphics.DrawString("Analysis Table", fontSubTitle, Brushes.Black, xPos, yPos);
                    SizeF sz = e.Graphics.MeasureString("Analysis Table", fontSubTitle);
                    // When the heading would reach into the label column the table starts two
                    // lines lower; otherwise its first row shares the heading's line.
                    if ((leftMargin + sz.Width + 2 * letterSize.Width) > xPosStart - 0.5f * letterSize.Width)
                    {
                        yPos += 2 * lineHeight;
                    }
                    currentAnswer = 1;
                    oldAnswer = 0;
                }
                else
                {
                    boolFinishedAnalysisTable = true;
                }
                boolFirstAnalysisTableVisit = false;
            }

            // Each pass draws one band: the question numbers that fit across the page, every row
            // of the table beneath them, then the band's grid. currentAnswer then moves to the
            // first question not yet drawn.
            while (!boolFinishedAnalysisTable)
            {
                oldAnswer = currentAnswer;
                // A band needs 11 rows (Question, Key, five choices and four summary rows); if
                // that much room is not left the page ends before drawing, and the next page
                // starts the same band.
                if (yPos + 11 * lineHeight > bottomMargin)
                {
                    PrintTradeMark(e);
                    e.HasMorePages = true;
                    pageNumber++;
                    return;
                }
                yPosTopLine = yPos;
                e.Graphics.DrawString("Question >>", printListFont, Brushes.Black, xPosStart, yPos);
                xPos = xPosCommonLine + 0.5f * numberSize.Width + letterSize.Width;
                // j defaults to one past the last question, so when every number fits the table
                // ends after this band. When a number pushes xPos past the right margin, that
                // number stays in the band and j becomes the next one. Example: 30 questions with
                // room for 20 give bands 1 to 20 and 21 to 30.
                int j = listViewAnalysisTable.Columns.Count + 1;
                for (n = currentAnswer; n <= listViewAnalysisTable.Columns.Count; n++)
                {
                    e.Graphics.DrawString(n.ToString(), printListFont, Brushes.Black, xPos, yPos);
                    xPos += eachAnswerSize.Width;
                    if (xPos > rightMargin)
                    {
                        j = n + 1;
                        break;
                    }
                }
                yPos += lineHeight;
                e.Graphics.DrawString("Key", printListFont, Brushes.Black, xPosStart, yPos);
                xPos = xPosCommonLine + 0.5f * numberSize.Width + letterSize.Width;
                // Row 0 is the key. Column 0's text is the item's Text and later columns are
                // SubItems, so the loop starts at currentAnswer - 1 to use the 0-based column
                // index of the band's first question.
                ListViewItem itemKey = listViewAnalysisTable.Items[0];
                for (n = currentAnswer - 1; n < listViewAnalysisTable.Columns.Count; n++)
                {
                    string str = "";
                    if (n == 0)
                    {
                        str = itemKey.Text;
                    }
                    else
                    {
                        str = itemKey.SubItems[n].Text;
                    }
                    e.Graphics.DrawString(str, printListFont, Brushes.Black, xPos, yPos);
                    xPos += eachAnswerSize.Width;
                    if (xPos > rightMargin)
                    {
                        break;
                    }
                }
                yPos += lineHeight;
                letters[0] = "A";
                letters[1] = "B";
                letters[2] = "C";
                letters[3] = "D";
                letters[4] = "E";
                nChoices = 0;
                // Choice rows start at Items[1]. The break leaves nChoices equal to Items.Count -
                // 5, at most five: 10 items give A to E and 9 give A to D. The four summary rows
                // follow from Items[nChoices + 1].
                for (n = 0; n < 5; n++)
                {
                    e.Graphics.DrawString(letters[n], printListFont, Brushes.Black, xPosStart, yPos);
                    xPos = xPosCommonLine + 0.5f * numberSize.Width + letterSize.Width;
                    ListViewItem itemAns = listViewAnalysisTable.Items[n + 1];
                    for (int k = currentAnswer - 1; k < listViewAnalysisTable.Columns.Count; k++)
                    {
                        string str = "";
                        if (k == 0)
                        {
                            str = itemAns.Text;
                        }
                        else
                        {
                            str = itemAns.SubItems[k].Text;
                        }
                        // Values are cut at the first period, so 3.0 prints as 3 and 66.67 as 66;
                        // strings longer than one character move left by 0.3 digit widths to stay
                        // near the cell's middle.
                        periodPos = str.IndexOf('.');
                        if (periodPos >= 0)
                        {
                            str = str.Substring(0, periodPos);
                        }
                        float offset = xPos;
                        if (str.Length > 1)
                        {
                            offset -= 0.3f * numberSize.Width;
                        }
                        e.Graphics.DrawString(str, printListFont, Brushes.Black, offset, yPos);
                        xPos += eachAnswerSize.Width;
                        if (xPos > rightMargin)
                        {
                            break;
                        }
                    }
                    yPos += lineHeight;
                    nChoices++;
                    if (n >= listViewAnalysisTable.Items.Count - 6)
                    {
                        break;
                    }
                }
                textInFirstColumn[0] = "No Answer";
                textInFirstColumn[1] = "?";
                textInFirstColumn[2] = "# Correct";
                textInFirstColumn[3] = "% Correct";
                for (n = 0; n < 4; n++)
                {
                    e.Graphics.DrawString(textInFirstColumn[n], printListFont, Brushes.Black, xPosStart, yPos);
                    xPos = xPosCommonLine + 0.5f * numberSize.Width + letterSize.Width;
                    ListViewItem itemNoResp = listViewAnalysisTable.Items[n + nChoices + 1];
                    for (int k = currentAnswer - 1; k < listViewAnalysisTable.Columns.Count; k++)
                    {
                        string str = "";
                        if (k == 0)
                        {
                            str = itemNoResp.Text;
                        }
                        else
                        {
                            str = itemNoResp.SubItems[k].Text;
                        }
                        periodPos = str.IndexOf('.');
                        if (periodPos >= 0)
                        {
                            str = str.Substring(0, periodPos);
                        }
                        // Two- and three-character values move left by 0.3 or 0.6 letter widths,
                        // so counts like 12 and percentages like 100 stay roughly centred in the
                        // cell.
                        float szAdjust = 0;
                        if (str.Length == 2)
                        {
                            szAdjust = -0.3f * letterSize.Width;
                        }
                        else if (str.Length == 3)
                        {
                            szAdjust = -0.6f * letterSize.Width;
                        }
                        e.Graphics.DrawString(str, printListFont, Brushes.Black, xPos + szAdjust, yPos);
                        xPos += eachAnswerSize.Width;
                        if (xPos > rightMargin)
                        {
                            break;
                        }
                    }
                    yPos += lineHeight;
                }
                // currentAnswer now holds the next band's first question while oldAnswer still
                // holds this band's start, so their difference is the band's column count.
                currentAnswer = j;
                yPosBottomLine = yPos;
                // Horizontal rules: Items.Count + 1 rows (the Question row plus every item row)
                // need Items.Count + 2 lines, one line height apart from yPosTopLine.
                float[] yPosLine = new float[listViewAnalysisTable.Items.Count + 2];
                float yCurPosLine = yPosTopLine;
                for (int j1 = 0; j1 < listViewAnalysisTable.Items.Count + 2; j1++)
                {
                    yPosLine[j1] = yCurPosLine;
                    yCurPosLine += lineHeight;
                }
                // Vertical rules: one left of the labels, one at xPosCommonLine +
                // letterSize.Width, then one after each question cell. A band of 20 questions gets
                // 22 rules.
                float[] xPosAnsLine = new float[currentAnswer - oldAnswer + 2];
                float xCurPosLine = xPosStart - 0.5f * lineHeight;
                for (int j1 = 0; j1 < currentAnswer - oldAnswer + 2; j1++)
                {
                    xPosAnsLine[j1] = xCurPosLine;
                    if (j1 == 0)
                    {
                        xCurPosLine = xPosCommonLine + letterSize.Width;
                    }
                    else
                    {
                        xCurPosLine += eachAnswerSize.Width;
                    }
                }
                // The loop steps once past the last rule, so one cell width is taken back to end
                // the horizontal lines at the table's right edge.
                float xLongLine = xCurPosLine - eachAnswerSize.Width;
                Pen myPen = Pens.Black;
                for (int j1 = 0; j1 < yPosLine.Length; j1++)
                {
                    float yCurLine = yPosLine[j1];

                    e.Graphics.DrawLine(myPen, xPosStart - 0.5f * lineHeight, yCurLine, xLongLine, yCurLine);
                }
                for (int j1 = 0; j1 < xPosAnsLine.Length; j1++)
                {
                    float xCurLine = xPosAnsLine[j1];

                    e.Graphics.DrawLine(myPen, xCurLine, yPosTopLine, xCurLine, yPosBottomLine);
                }
                // When the last question has been drawn the loop ends and the section table may
                // begin on the same page.
                yPos += 3 * lineHeight;
                if (currentAnswer > listViewAnalysisTable.Columns.Count)
                {
                    boolFinishedAnalysisTable = true;
                }
            }

            /***************************************** Print Section Scores **********************************/

            if (sectionsInTest.Count > 0 && //Don't print section scores table if there were no sections in test file
                (boolPrintSectionScoresMax || boolPrintSectionScores || boolPrintSectionPercent))
            {
                // Setup runs once per run: the heading, a reset of the progress counters, and
                // sectionSize chosen the same way as scoreSize but from the section flags.
                if (boolFirstSectionVisit)
                {
                    xPos = leftMargin;
                    e.Graphics.DrawString("Scores", fontSubTitle, Brushes.Black, xPos, yPos);
                    yPos += 2 * lineHeight;
                    currentSection1 = 0;
                    currentResponse1 = 0;
                    oldSection1 = 0;
                    oldResponse1 = 0;
                    boolFirstSectionVisit = false;
                    string xs = "100   100   100";
                    string xse = "100   100";
                    string xsem = "100";
                    if (boolPrintSectionScoresMax && boolPrintSectionScores && boolPrintSectionPercent)
                    {
                        sectionSize = e.Graphics.MeasureString(xs, printListFont);
                    }
                    else if ((boolPrintSectionScoresMax && boolPrintSectionScores && !boolPrintSectionPercent) ||
                             (boolPrintSectionScoresMax && !boolPrintSectionScores && boolPrintSectionPercent) ||
                             (!boolPrintSectionScoresMax && boolPrintSectionScores && boolPrintSectionPercent))
                    {
                        sectionSize = e.Graphics.MeasureString(xse, printListFont);
                    }
                    else if ((boolPrintSectionScoresMax && !boolPrintSectionScores && !boolPrintSectionPercent) ||
                             (!boolPrintSectionScoresMax && boolPrintSectionScores && !boolPrintSectionPercent) ||
                             (!boolPrintSectionScoresMax && !boolPrintSectionScores && boolPrintSectionPercent))
                    {
                        sectionSize = e.Graphics.MeasureString(xsem, printListFont);
                    }
                    else
                    {
                        sectionSize = e.Graphics.MeasureString("", printListFont);
                    }
                }
                // Each pass draws one band of columns for as many student rows as fit. A band is a
                // heading row, a Max/Pts/% row, then student rows; it is repeated on the next page
                // when rows remain, and redrawn for the next columns when the page width ran out.
                while (!boolFinishedSections)
                {
                    oldSection1 = currentSection1;
                    oldResponse1 = currentResponse1;
                    // A band starting at column 0 includes the Overall column at scoreSize width;
                    // later bands start at a section column.
                    if (currentSection1 == 0)
                    {
                        xPos = xPosAfterTriesLine;
                        yPosTopLine = yPos;
                        // Column 0 is Overall and columns 1 to sectionsInTest.Count are sections;
                        // names are cut to the column width and the loop stops after the column
                        // that passes the right margin.
                        for (n = 0; n <= sectionsInTest.Count; n++)
                        {
                            if (n == 0 && (boolPrintTotalScoreMax || boolPrintTotalScore || boolPrintTotalPercent))
                            {
                                string strTot = TruncateString("Overall", scoreSize.Width + letterSize.Width, printListFont, e);
                                e.Graphics.DrawString(strTot, printListFont, Brushes.Black, xPos, yPos);
                                xPos = xPos + scoreSize.Width + letterSize.Width;
                            }
                            else if (n == 0)
                            {
                                // No total is printed, but the Overall column keeps its place, as
                                // in the rows below.
                                xPos = xPos + scoreSize.Width + letterSize.Width;
                            }
                            else if (boolPrintSectionScoresMax || boolPrintSectionScores || boolPrintSectionPercent)
                            {
                                string section = (string)sectionsInTest[n - 1];
                                section = TruncateString(section, sectionSize.Width + letterSize.Width, printListFont, e);
                                e.Graphics.DrawString(section, printListFont, Brushes.Black, xPos, yPos);
                                xPos += sectionSize.Width + letterSize.Width;
                                if (xPos > rightMargin)
                                {
                                    break;
                                }
                            }
                        }
                        // currentResponse1 goes from 0 to 1 after the heading row and from 1 to 2
                        // after the field row, so the student loop starts at row 1. In a band
                        // starting at a later column it stays 0, which also starts from row 1.
                        if (currentResponse1 == 0)
                        {
                            currentResponse1 = 1;
                        }
                        yPos += lineHeight;
                    }
                    else
                    {
                        xPos = xPosAfterTriesLine;
                        yPosTopLine = yPos;
                        for (n = currentSection1; n <= sectionsInTest.Count; n++)
                        {
                            if (boolPrintSectionScoresMax || boolPrintSectionScores || boolPrintSectionPercent)
                            {
                                string section = (string)sectionsInTest[n - 1];
                                section = TruncateString(section, sectionSize.Width + letterSize.Width, printListFont, e);
                                e.Graphics.DrawString(section, printListFont, Brushes.Black, xPos, yPos);
                                xPos += sectionSize.Width + letterSize.Width;
                                if (xPos > rightMargin)
                                {
                                    break;
                                }
                            }
                        }
                        yPos += lineHeight;
                    }
                    if (boolPrintStudentID)
                    {
                        e.Graphics.DrawString("Student ID", printListFont, Brushes.Black, xPosStudentID, yPos);
                    }
                    if (boolPrintStudentName)
                    {
                        e.Graphics.DrawString("Student Name", printListFont, Brushes.Black, xPosStudentName, yPos);
                    }
                    if (boolPrintAttempts)
                    {
                        e.Graphics.DrawString("#", printListFont, Brushes.Black, xPosTries, yPos);
                    }

                    // Field labels use the same offsets as the values below: Max at xPos, Pts one
                    // xPosMiddleSize later when Max is shown, and % after however many of Max and
                    // Pts are shown. Example: Max off, Pts and % on put Pts at xPos and % at xPos
                    // + xPosMiddleSize.
                    xPos = xPosAfterTriesLine + 0.5f * letterSize.Width;

                    if (currentSection1 == 0)
                    {
                        for (n = 0; n <= sectionsInTest.Count; n++)
                        {
                            if (n > 0)
                            {
                                if (boolPrintSectionScoresMax)
                                {
                                    e.Graphics.DrawString("Max", printListFont, Brushes.Black, xPos, yPos);
                                }
                                if (boolPrintSectionScores)
                                {
                                    if (boolPrintSectionScoresMax)
                                    {
                                        e.Graphics.DrawString("Pts", printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("Pts", printListFont, Brushes.Black, xPos, yPos);
                                    }
                                }
                                if (boolPrintSectionPercent)
                                {
                                    if (boolPrintSectionScoresMax && boolPrintSectionScores)
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                    }
                                    else if ((boolPrintSectionScoresMax && !boolPrintSectionScores) ||
                                             (!boolPrintSectionScoresMax && boolPrintSectionScores))
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                    }
                                    else if (!boolPrintSectionScoresMax && !boolPrintSectionScores)
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos, yPos);
                                    }
                                }
                            }
                            else
                            {
                                if (boolPrintTotalScoreMax)
                                {
                                    e.Graphics.DrawString("Max", printListFont, Brushes.Black, xPos, yPos);
                                }
                                if (boolPrintTotalScore)
                                {
                                    if (boolPrintTotalScoreMax)
                                    {
                                        e.Graphics.DrawString("Pts", printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("Pts", printListFont, Brushes.Black, xPos, yPos);
                                    }
                                }
                                if (boolPrintTotalPercent)
                                {
                                    if (boolPrintTotalScoreMax && boolPrintTotalScore)
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                    }
                                    else if ((boolPrintTotalScoreMax && !boolPrintTotalScore) ||
                                             (!boolPrintTotalScoreMax && boolPrintTotalScore))
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                    }
                                    else if (!boolPrintTotalScoreMax && !boolPrintTotalScore)
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos, yPos);
                                    }
                                }
                            }
                            if (n == 0)
                            {
                                xPos += scoreSize.Width + letterSize.Width;
                            }
                            else
                            {
                                xPos += sectionSize.Width + letterSize.Width;
                            }
                            if (xPos > rightMargin)
                            {
                                break;
                            }
                        }
                        if (currentResponse1 == 1)
                        {
                            currentResponse1 = 2;
                        }
                        yPos += lineHeight;
                    }
                    else
                    {
                        for (n = currentSection1; n <= sectionsInTest.Count; n++)
                        {
                            if (n > 0)
                            {
                                if (boolPrintSectionScoresMax)
                                {
                                    e.Graphics.DrawString("Max", printListFont, Brushes.Black, xPos, yPos);
                                }
                                if (boolPrintSectionScores)
                                {
                                    if (boolPrintSectionScoresMax)
                                    {
                                        e.Graphics.DrawString("Pts", printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("Pts", printListFont, Brushes.Black, xPos, yPos);
                                    }
                                }
                                if (boolPrintSectionPercent)
                                {
                                    if (boolPrintSectionScoresMax && boolPrintSectionScores)
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                    }
                                    else if ((boolPrintSectionScoresMax && !boolPrintSectionScores) ||
                                             (!boolPrintSectionScoresMax && boolPrintSectionScores))
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                    }
                                    else if (!boolPrintSectionScoresMax && !boolPrintSectionScores)
                                    {
                                        e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos, yPos);
                                    }
                                }
                                xPos += sectionSize.Width + letterSize.Width;
                                if (xPos > rightMargin)
                                {
                                    break;
                                }
                            }
                        }
                        if (currentResponse1 == 1)
                        {
                            currentResponse1 = 2;
                        }
                        yPos += lineHeight;
                    }

                    // i counts student rows from 1 over items with a non-empty ID. Rows already
                    // printed in this band are passed over: with currentResponse1 = k + 2, rows 1
                    // to k are skipped and row k + 1 is drawn first.
                    int i = 1;
                    int nextSection = 0;
                    foreach (ListViewItem item in listViewTableView.Items)
                    {
                        string stdID = item.Text;
                        if (stdID == "")
                        {
                            continue;
                        }
                        if (i < currentResponse1 - 1)
                        {
                            i++;
                            continue;
                        }
                        // nextSection restarts per student and ends one past the last column
                        // drawn; every row walks the same widths, so all rows of a band stop at
                        // the same column.
                        nextSection = currentSection1;
                        string stdFirstName = "";
                        string stdLastName = "";
                        string stdName = "";
                        foreach (ListViewItem item2 in listViewStudentNames.Items)
                        {
                            if (item2.Text == stdID)
                            {
                                stdLastName = item2.SubItems[1].Text;
                                stdFirstName = item2.SubItems[2].Text;
                                break;
                            }
                        }
                        stdName = stdFirstName + " " + stdLastName;
                        if (boolPrintStudentID)
                        {
                            e.Graphics.DrawString(stdID, printListFont, Brushes.Black, xPosStudentID, yPos);
                        }
                        if (boolPrintStudentName)
                        {
                            e.Graphics.DrawString(stdName, printListFont, Brushes.Black, xPosStudentName, yPos);
                        }
                        // studentTries is read even when attempts are hidden, so every listed ID
                        // needs an entry there.
                        int tries = studentTries[stdID];
                        if (boolPrintAttempts)
                        {
                            e.Graphics.DrawString(tries.ToString(), printListFont, Brushes.Black, xPosTries, yPos);
                        }

                        xPos = xPosAfterTriesLine + 0.5f * letterSize.Width;

                        // Same column walk as the heading rows, so the values sit under their
                        // labels and the row stops at the same column.
                        for (n = currentSection1; n <= sectionsInTest.Count; n++)
                        {
                            if (n == 0)
                            {
                                if (boolPrintTotalScoreMax)
                                {
                                    e.Graphics.DrawString(totalKeyPoints.ToString(), printListFont, Brushes.Black, xPos, yPos);
                                }
                                if (boolPrintTotalScore)
                                {
                                    if (boolPrintTotalScoreMax)
                                    {
                                        e.Graphics.DrawString(studentTestScores[stdID].ToString(), printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(studentTestScores[stdID].ToString(), printListFont, Brushes.Black, xPos, yPos);
                                    }
                                }
                                // The percentage text comes from
                                // Utilities.ConvertToTwoDecimalPlaces and is cut at the first
                                // period, so only its whole part prints.
                                string xsTP = Utilities.ConvertToTwoDecimalPlaces(studentTestScores[stdID], totalKeyPoints);
                                periodPos = xsTP.IndexOf('.');
                                if (periodPos >= 0)
                                {
                                    xsTP = xsTP.Substring(0, periodPos);
                                }
                                if (boolPrintTotalPercent)
                                {
                                    // doubTP stays 0 when the total is 0. It picks the bold font
                                    // for a score below mastery: 14 of 20 is 0.7 and stays regular
                                    // when mastery is 70%, while 13 of 20 is bold.
                                    double doubTP = 0;
                                    if (totalKeyPoints != 0)
                                    {
                                        doubTP = studentTestScores[stdID] / totalKeyPoints;
                                    }
                                    if (boolPrintTotalScoreMax && boolPrintTotalScore)
                                    {
                                        if (doubTP < masteryFraction)
                                        {
                                            e.Graphics.DrawString(xsTP, fontSubTitle, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(xsTP, printListFont, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                        }
                                    }
                                    else if ((boolPrintTotalScoreMax && !boolPrintTotalScore) ||
                                             (!boolPrintTotalScoreMax && boolPrintTotalScore))
                                    {
                                        if (doubTP < masteryFraction)
                                        {
                                            e.Graphics.DrawString(xsTP, fontSubTitle, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(xsTP, printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                        }
                                    }
                                    else if (!boolPrintTotalScoreMax && !boolPrintTotalScore)
                                    {
                                        if (doubTP < masteryFraction)
                                        {
                                            e.Graphics.DrawString(xsTP, fontSubTitle, Brushes.Black, xPos, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(xsTP, printListFont, Brushes.Black, xPos, yPos);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The first entry whose section part matches gives the score, read
                                // with the current culture; a section with no entry shows 0.
                                ArrayList secScoreList = studentSectionScores[stdID];
                                string section = (string)sectionsInTest[n - 1];
                                double doubScore = 0;
                                for (int k = 0; k < secScoreList.Count; k++)
                                {
                                    string str = (string)secScoreList[k];
                                    string[] s = str.Split('^');
                                    if (section == s[0])
                                    {
                                        doubScore = Convert.ToDouble(s[1]);
                                        break;
                                    }
                                }
                                // The section maximum comes from sectionKeyList, and a section not
                                // present there throws here.
                                double doubMax = sectionKeyList[(string)sectionsInTest[n - 1]];
                                if (boolPrintSectionScoresMax)
                                {
                                    e.Graphics.DrawString(doubMax.ToString(), printListFont, Brushes.Black, xPos, yPos);
                                }
                                if (boolPrintSectionScores)
                                {
                                    if (boolPrintSectionScoresMax)
                                    {
                                        e.Graphics.DrawString(doubScore.ToString(), printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(doubScore.ToString(), printListFont, Brushes.Black, xPos, yPos);
                                    }
                                }
                                string xsSP = Utilities.ConvertToTwoDecimalPlaces(doubScore, doubMax);
                                periodPos = xsSP.IndexOf('.');
                                if (periodPos >= 0)
                                {
                                    xsSP = xsSP.Substring(0, periodPos);
                                }
                                if (boolPrintSectionPercent)
                                {
                                    double doubSP = 0;
                                    if (doubMax != 0)
                                    {
                                        doubSP = doubScore / doubMax;
                                    }
                                    if (boolPrintSectionScoresMax && boolPrintSectionScores)
                                    {
                                        if (doubSP < masteryFraction)
                                        {
                                            e.Graphics.DrawString(xsSP, fontSubTitle, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(xsSP, printListFont, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                        }
                                    }
                                    else if ((boolPrintSectionScoresMax && !boolPrintSectionScores) ||
                                             (!boolPrintSectionScoresMax && boolPrintSectionScores))
                                    {
                                        if (doubSP < masteryFraction)
                                        {
                                            e.Graphics.DrawString(xsSP, fontSubTitle, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(xsSP, printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                        }
                                    }
                                    else if (!boolPrintSectionScoresMax && !boolPrintSectionScores)
                                    {
                                        if (doubSP < masteryFraction)
                                        {
                                            e.Graphics.DrawString(xsSP, fontSubTitle, Brushes.Black, xPos, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(xsSP, printListFont, Brushes.Black, xPos, yPos);
                                        }
                                    }
                                }
                            }
                            if (n == 0)
                            {
                                xPos += scoreSize.Width + letterSize.Width;
                            }
                            else
                            {
                                xPos += sectionSize.Width + letterSize.Width;
                            }
                            nextSection = n + 1;
                            if (xPos > rightMargin)
                            {
                                break;
                            }
                        }
                        // The check follows the row, so the page ends once a row has moved yPos
                        // past the bottom margin; i already points past that row.
                        i++;
                        yPos += lineHeight;
                        if (yPos > bottomMargin)
                        {
                            e.HasMorePages = true;
                            pageNumber++;
                            break;
                        }
                    }
                    // When rows 1 to k have been handled, i is k + 1 and currentResponse1 becomes
                    // k + 2, matching the skip rule above. The table is finished once every
                    // section column and every student row are done.
                    currentResponse1 = i + 1;
                    currentSection1 = nextSection;
                    if (currentSection1 > sectionsInTest.Count && currentResponse1 > studentAnswers.Count + 1)
                    {
                        boolFinishedSections = true;
                    }
                    yPosBottomLine = yPos;
                    // The rules run across the band's sections. The first gap is the ID, name and
                    // tries area; the second is the Overall column at scoreSize width when the band
                    // starts at section 0; later gaps are section width.
                    float[] xPosSecLine = new float[currentSection1 - oldSection1 + 2];
                    float xCurPosLine = leftMargin;
                    for (n = 0; n < currentSection1 - oldSection1 + 2; n++)
                    {
                        xPosSecLine[n] = xCurPosLine;
                        if (n == 0)
                        {
                            xCurPosLine = xPosAfterTriesLine;
                        }
                        else if (n == 1 && oldSection1 == 0)
                        {
                            xCurPosLine += scoreSize.Width + letterSize.Width;
                        }
                        else
                        {
                            xCurPosLine += sectionSize.Width + letterSize.Width;
                        }
                    }
                    // The loop steps once past the last rule, so one section width and gap are
                    // taken back to end the horizontal lines there.
                    float xLongLine = xCurPosLine - sectionSize.Width - letterSize.Width;
                    Pen myPen = Pens.Black;
                    // The top rule spans only the column headings; lower rules start at
                    // leftMargin, shifted by as much as xPosCommonLine was moved for the analysis
                    // labels.
                    for (float y1 = yPosTopLine; y1 <= yPosBottomLine; y1 += lineHeight)
                    {
                        if (y1 == yPosTopLine)
                        {
                            e.Graphics.DrawLine(myPen, xPosAfterTriesLine, y1, xLongLine, y1);
                        }
                        else
                        {
                            e.Graphics.DrawLine(myPen, leftMargin + (xPosCommonLine - xPosCommonLineSave), y1, xLongLine, y1);
                        }
                    }
                    // The leftmost rule starts one row down, below the heading row that has
                    // nothing on the left, and stops 2 units short of the bottom; the others run
                    // the full height.
                    for (int j1 = 0; j1 < xPosSecLine.Length; j1++)
                    {
                        float xCurLine = xPosSecLine[j1];
                        if (j1 == 0)
                        {
                            e.Graphics.DrawLine(myPen, xCurLine, yPosTopLine + lineHeight, xCurLine, yPosBottomLine - 2);
                        }
                        else
                        {
                            e.Graphics.DrawLine(myPen, xCurLine, yPosTopLine, xCurLine, yPosBottomLine);
                        }
                    }
                    // If students remain, the band restarts at its own first column on the next
                    // page; if all students are done but columns remain, rows restart from the
                    // first student for the next band.
                    if (currentResponse1 <= studentAnswers.Count + 1)
                    {
                        currentSection1 = oldSection1;
                    }
                    else if (currentSection1 <= sectionsInTest.Count)
                    {
                        currentResponse1 = 0;
                    }
                    // A page that filled during the rows ends here, after the band's grid has been
                    // drawn.
                    if (e.HasMorePages)
                    {
                        PrintTradeMark(e);
                        return;
                    }
                    // Three lines of gap separate bands; if that passes the bottom margin, the
                    // next band starts on a new page.
                    yPos += 3 * lineHeight;
                    if (yPos > bottomMargin)
                    {
                        PrintTradeMark(e);
                        e.HasMorePages = true;
                        pageNumber++;
                        return;
                    }
                }
            }

            /***************************************** Print Student Responses *******************************/

            string strWhatToPrintHeading = "Responses";
            // When no section table is printed, the totals move into the response table and the
            // heading says so. The value is a local, so it is worked out again on every page.
            if (sectionsInTest.Count == 0 ||
                (!boolPrintSectionScoresMax && !boolPrintSectionScores && !boolPrintSectionPercent))
            { strWhatToPrintHeading = "Scores & Responses"; }

            // Runs once per run. If the page ends right after the heading, this block runs again
            // on the next page and redraws the heading there; after the counters are set, a later
            // page break skips it.
            if (boolFirstResponseVisit)
            {
                xPos = leftMargin;
                if (sectionsInTest.Count > 0)
                {
                    if (boolPrintSectionScoresMax || boolPrintSectionScores || boolPrintSectionPercent)
                    {
                        e.Graphics.DrawString("Responses", fontSubTitle, Brushes.Black, xPos, yPos);
                    }
                    else
                    {
                        e.Graphics.DrawString("Scores & Responses", fontSubTitle, Brushes.Black, xPos, yPos);
                        strWhatToPrintHeading = "Scores & Responses";
                    }
                }
                else
                {
                    e.Graphics.DrawString("Scores & Responses", fontSubTitle, Brushes.Black, xPos, yPos);
                    strWhatToPrintHeading = "Scores & Responses";
                }
                yPos += 2 * lineHeight;
                if (yPos > bottomMargin)
                {
                    PrintTradeMark(e);
                    e.HasMorePages = true;
                    pageNumber++;
                    return;
                }
                yPosTopLine = yPos;
                currentAnswer2 = 1;
                currentResponse2 = 0;
                oldAnswer2 = 1;
                oldResponse2 = 0;
                boolFirstResponseVisit = false;
                xPos = xPosAfterTriesLine + letterSize.Width;
                // The loop sets yPosTopLine again from yPos, so this step leaves one blank row
                // between the heading and the table.
                yPos += lineHeight;
                if (yPos > bottomMargin)
                {
                    PrintTradeMark(e);
                    e.HasMorePages = true;
                    pageNumber++;
                    return;
                }
            }
            // Each pass draws one band of question columns for as many students as fit, with the
            // same band and row hand-off as the section table. Here currentResponse2 is directly
            // the index of the next student row, so no extra offset is needed.
            while (!boolFinishedResponses)
            {
                oldAnswer2 = currentAnswer2;
                oldResponse2 = currentResponse2;
                yPosTopLine = yPos;
                // Totals belong only to the first band; bands starting after question 1 show
                // responses only.
                if (oldAnswer2 != 1)
                {
                    strWhatToPrintHeading = "Responses";
                }
                // The "Scores" label is drawn only when the score area has width, that is when
                // xPosAfterTriesLine differs from xPosCommonLine because some total field is
                // shown.
                if (strWhatToPrintHeading == "Scores & Responses" && oldAnswer2 == 1 && xPosAfterTriesLine != xPosCommonLine)
                {
                    e.Graphics.DrawString("Scores", printListFont, Brushes.Black, xPosAfterTriesLine + 0.5f * numberSize.Width, yPos);
                }
                if (boolPrintStudentResponses)
                {
                    xPos = xPosCommonLine + letterSize.Width;
                    e.Graphics.DrawString("Responses >>", printListFont, Brushes.Black, xPos + letterSize.Width, yPos);
                }
                yPos += lineHeight;

                if (boolPrintStudentID)
                {
                    e.Graphics.DrawString("Student ID", printListFont, Brushes.Black, xPosStudentID, yPos);
                }
                if (boolPrintStudentName)
                {
                    e.Graphics.DrawString("Student Name", printListFont, Brushes.Black, xPosStudentName, yPos);
                }
                if (boolPrintAttempts)
                {
                    e.Graphics.DrawString("#", printListFont, Brushes.Black, xPosTries, yPos);
                }
                if (strWhatToPrintHeading == "Scores & Responses" && oldAnswer2 == 1)
                {
                    xPos = xPosAfterTriesLine + 0.5f * numberSize.Width;
                    if (boolPrintTotalScoreMax)
                    {
                        e.Graphics.DrawString("Max", printListFont, Brushes.Black, xPos, yPos);
                    }
                    if (boolPrintTotalScore)
                    {
                        if (boolPrintTotalScoreMax)
                        {
                            e.Graphics.DrawString("Pts", printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                        }
                        else
                        {
                            e.Graphics.DrawString("Pts", printListFont, Brushes.Black, xPos, yPos);
                        }
                    }
                    if (boolPrintTotalPercent)
                    {
                        if (boolPrintTotalScoreMax && boolPrintTotalScore)
                        {
                            e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                        }
                        else if ((boolPrintTotalScoreMax && !boolPrintTotalScore) ||
                                 (!boolPrintTotalScoreMax && boolPrintTotalScore))
                        {
                            e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                        }
                        else if (!boolPrintTotalScoreMax && !boolPrintTotalScore)
                        {
                            e.Graphics.DrawString("%", printListFont, Brushes.Black, xPos, yPos);
                        }
                    }
                }
                // Question numbers use the analysis table's column count, cell width and offset,
                // so both tables line up the same way.
                xPos = xPosCommonLine + 0.5f * numberSize.Width + letterSize.Width;
                if (boolPrintStudentResponses)
                {
                    for (n = currentAnswer2; n <= listViewAnalysisTable.Columns.Count; n++)
                    {
                        e.Graphics.DrawString(n.ToString(), printListFont, Brushes.Black, xPos, yPos);
                        xPos += eachAnswerSize.Width;
                        if (xPos > rightMargin)
                        {
                            break;
                        }
                    }
                }
                // Marks the heading rows as done, so student rows start from 1 on the first pass
                // and after a band hand-off.
                if (currentResponse2 == 0)
                {
                    currentResponse2 = 1;
                }

                yPos += lineHeight;
                int i = 1;
                int nextAnswer = 0;
                foreach (ListViewItem item in listViewTableView.Items)
                {
                    string stdID = item.Text;
                    if (stdID == "")
                    {
                        continue;
                    }
                    // Rows before currentResponse2 were printed on an earlier page for this band.
                    if (i < currentResponse2)
                    {
                        i++;
                        continue;
                    }
                    nextAnswer = currentAnswer2;
                    string stdFirstName = "";
                    string stdLastName = "";
                    string stdName = "";
                    foreach (ListViewItem item2 in listViewStudentNames.Items)
                    {
                        if (item2.Text == stdID)
                        {
                            stdLastName = item2.SubItems[1].Text;
                            stdFirstName = item2.SubItems[2].Text;
                            break;
                        }
                    }
                    stdName = stdFirstName + " " + stdLastName;
                    if (boolPrintStudentID)
                    {
                        e.Graphics.DrawString(stdID, printListFont, Brushes.Black, xPosStudentID, yPos);
                    }
                    if (boolPrintStudentName)
                    {
                        e.Graphics.DrawString(stdName, printListFont, Brushes.Black, xPosStudentName, yPos);
                    }
                    int tries = studentTries[stdID];
                    if (boolPrintAttempts)
                    {
                        e.Graphics.DrawString(tries.ToString(), printListFont, Brushes.Black, xPosTries, yPos);
                    }

                    // Totals use the same Max/Pts/% offsets as the section table's Overall column.
                    xPos = xPosAfterTriesLine + 0.5f * numberSize.Width;

                    if (strWhatToPrintHeading == "Scores & Responses")
                    {
                        if (boolPrintTotalScoreMax && oldAnswer2 == 1)
                        {
                            e.Graphics.DrawString(totalKeyPoints.ToString(), printListFont, Brushes.Black, xPos, yPos);
                        }
                        if (boolPrintTotalScore && oldAnswer2 == 1)
                        {
                            if (boolPrintTotalScoreMax)
                            {
                                e.Graphics.DrawString(studentTestScores[stdID].ToString(), printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                            }
                            else
                            {
                                e.Graphics.DrawString(studentTestScores[stdID].ToString(), printListFont, Brushes.Black, xPos, yPos);
                            }
                        }
                        string xsTP = Utilities.ConvertToTwoDecimalPlaces(studentTestScores[stdID], totalKeyPoints);
                        periodPos = xsTP.IndexOf('.');
                        if (periodPos >= 0)
                        {
                            xsTP = xsTP.Substring(0, periodPos);
                        }
                        double doubTP = 0;
                        if (totalKeyPoints != 0)
                        {
                            doubTP = studentTestScores[stdID] / totalKeyPoints;
                        }
                        if (boolPrintTotalPercent && oldAnswer2 == 1)
                        {
                            if (boolPrintTotalScoreMax && boolPrintTotalScore)
                            {
                                if (doubTP < masteryFraction)
                                {
                                    e.Graphics.DrawString(xsTP, fontSubTitle, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                }
                                else
                                {
                                    e.Graphics.DrawString(xsTP, printListFont, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                                }
                            }
                            else if ((boolPrintTotalScoreMax && !boolPrintTotalScore) ||
                                     (!boolPrintTotalScoreMax && boolPrintTotalScore))
                            {
                                if (doubTP < masteryFraction)
                                {
                                    e.Graphics.DrawString(xsTP, fontSubTitle, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                }
                                else
                                {
                                    e.Graphics.DrawString(xsTP, printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                                }
                            }
                            else if (!boolPrintTotalScoreMax && !boolPrintTotalScore)
                            {
                                if (doubTP < masteryFraction)
                                {
                                    e.Graphics.DrawString(xsTP, fontSubTitle, Brushes.Black, xPos, yPos);
                                }
                                else
                                {
                                    e.Graphics.DrawString(xsTP, printListFont, Brushes.Black, xPos, yPos);
                                }
                            }
                        }
                    }

                    // Question n is character n - 1 of the student's string, compared with key
                    // column n - 1 (Text for n = 1, SubItems otherwise). A matching answer prints
                    // in the list font and any other answer in bold.
                    string stdAnswers = studentAnswers[stdID];
                    xPos = xPosCommonLine + 0.5f * numberSize.Width + letterSize.Width;
                    if (boolPrintStudentResponses)
                    {
                        string keyAnswer = "";
                        ListViewItem itemAnsKey = listViewAnalysisTable.Items[0];
                        // The loop runs to the length of the student's string rather than the
                        // column count, and nextAnswer ends one past the last cell drawn.
                        for (n = currentAnswer2; n <= stdAnswers.Length; n++)
                        {
                            if (n == 1)
                            {
                                keyAnswer = itemAnsKey.Text;
                            }
                            else
                            {
                                keyAnswer = itemAnsKey.SubItems[n - 1].Text;
                            }
                            if (keyAnswer == stdAnswers[n - 1].ToString())
                            {
                                e.Graphics.DrawString(stdAnswers[n - 1].ToString(), printListFont, Brushes.Black, xPos, yPos);
                            }
                            else
                            {
                                e.Graphics.DrawString(stdAnswers[n - 1].ToString(), fontSubTitle, Brushes.Black, xPos, yPos);
                            }
                            xPos += eachAnswerSize.Width;
                            nextAnswer = n + 1;
                            if (xPos > rightMargin)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Without responses there is a single band covering all questions, so
                        // nextAnswer jumps past the last one.
                        nextAnswer = listViewAnalysisTable.Columns.Count + 1;
                    }
                    i++;
                    yPos += lineHeight;
                    if (yPos > bottomMargin)
                    {
                        e.HasMorePages = true;
                        pageNumber++;
                        break;
                    }
                }
                // The table is finished when the answers are past the last question and i has gone
                // beyond the last student, e.g. 25 students leave i at 26.
                currentResponse2 = i;
                currentAnswer2 = nextAnswer;
                if (currentAnswer2 > listViewAnalysisTable.Columns.Count && currentResponse2 > studentAnswers.Count)
                {
                    boolFinishedResponses = true;
                }
                float yBottomLastLine = yPos;
                // Rules: band columns plus 2, one more for the totals column, and without
                // responses the column count is taken back out. Example: responses off with totals
                // shown gives Count + 2 + 1 - Count = 3 rules, at the shifted left edge,
                // xPosAfterTriesLine and xPosCommonLine + letterSize.Width.
                int numberOfVertLines = currentAnswer2 - oldAnswer2 + 2;
                if (strWhatToPrintHeading == "Scores & Responses")
                {
                    if (boolPrintTotalScore || boolPrintTotalScoreMax || boolPrintTotalPercent)
                    {
                        numberOfVertLines++;
                    }
                }
                if (!boolPrintStudentResponses)
                {
                    numberOfVertLines -= listViewAnalysisTable.Columns.Count;
                }
                float[] xPosAnsLine = new float[numberOfVertLines];
                // The first rule is at leftMargin plus the shift made for the analysis labels; the
                // second is at xPosAfterTriesLine when totals are shown, and question rules follow
                // from xPosCommonLine + letterSize.Width.
                float xCurPosLine = leftMargin + xPosCommonLine - xPosCommonLineSave;
                float xShortLine = xCurPosLine;
                for (int j1 = 0; j1 < numberOfVertLines; j1++)
                {
                    xPosAnsLine[j1] = xCurPosLine;
                    if (j1 == 0)
                    {
                        if (strWhatToPrintHeading == "Scores & Responses")
                        {
                            if (boolPrintTotalScore || boolPrintTotalScoreMax || boolPrintTotalPercent)
                            {
                                xCurPosLine = xPosAfterTriesLine;
                            }
                            else
                            {
                                xCurPosLine = xPosCommonLine + letterSize.Width;
                            }
                        }
                        else
                        {
                            xCurPosLine = xPosCommonLine + letterSize.Width;
                        }
                    }
                    else if (j1 == 1 && strWhatToPrintHeading == "Scores & Responses")
                    {
                        if (boolPrintTotalScore || boolPrintTotalScoreMax || boolPrintTotalPercent)
                        {
                            xCurPosLine = xPosCommonLine + letterSize.Width;
                        }
                        else
                        {
                            xCurPosLine += eachAnswerSize.Width;
                        }
                    }
                    else
                    {
                        xCurPosLine += eachAnswerSize.Width;
                    }
                }
                // Ends horizontal rules at the last vertical rule, one step back from where the
                // loop stopped.
                float xLongLine = xCurPosLine - eachAnswerSize.Width;
                Pen myPen = Pens.Black;
                // The top rule runs only over the score or response headings; lower rules start at
                // the shifted left edge.
                for (float y1 = yPosTopLine; y1 <= yBottomLastLine; y1 += lineHeight)
                {
                    if (y1 == yPosTopLine)
                    {
                        float xTPos = leftMargin;
                        if (strWhatToPrintHeading == "Scores & Responses")
                        {
                            if (boolPrintTotalScore || boolPrintTotalScoreMax || boolPrintTotalPercent)
                            {
                                xTPos = xPosAfterTriesLine;
                            }
                            else
                            {
                                xTPos = xPosCommonLine + letterSize.Width;
                            }
                        }
                        else
                        {
                            xTPos = xPosCommonLine + letterSize.Width;
                        }
                        e.Graphics.DrawLine(myPen, xTPos, y1, xLongLine, y1);
                    }
                    else
                    {
                        e.Graphics.DrawLine(myPen, xShortLine, y1, xLongLine, y1);
                    }
                }
                // The second rule and the rightmost run from the top; the rest start one row down,
                // below the heading row.
                for (int j1 = 0; j1 < xPosAnsLine.Length; j1++)
                {
                    float xCurLine = xPosAnsLine[j1];
                    if (j1 == 1 || j1 == xPosAnsLine.Length - 1)
                    {
                        e.Graphics.DrawLine(myPen, xCurLine, yPosTopLine, xCurLine, yBottomLastLine);
                    }
                    else
                    {
                        e.Graphics.DrawLine(myPen, xCurLine, yPosTopLine + lineHeight, xCurLine, yBottomLastLine);
                    }
                }
                // Same hand-off as the section table: unfinished students repeat this band on the
                // next page, otherwise the next band starts from the first student.
                if (currentResponse2 <= studentAnswers.Count)
                {
                    currentAnswer2 = oldAnswer2;
                }
                else if (currentAnswer2 <= listViewAnalysisTable.Columns.Count)
                {
                    currentResponse2 = 0;
                }
                if (e.HasMorePages)
                {
                    PrintTradeMark(e);
                    return;
                }
                // Three lines of gap separate bands; if that passes the bottom margin, the next
                // band starts on a new page.
                yPos += 3 * lineHeight;
                if (yPos > bottomMargin)
                {
                    e.HasMorePages = true;
                    PrintTradeMark(e);
                    pageNumber++;
                    return;
                }
            }

            // Reached only when every table is done. pageNumber returns to 1 so the next call
            // starts a new run, and the fonts are disposed and nulled so page 1's check does not
            // dispose them a second time.
            e.HasMorePages = false;
            PrintTradeMark(e);
            pageNumber = 1;

            if (fontTitle != null)
            {
                fontTitle.Dispose();
                fontTitle = null;
            }

            if (fontSubTitle != null)
            {
                fontSubTitle.Dispose();
                fontSubTitle = null;
            }
        }

        /***************************************** Subroutines *******************************/

        string TruncateString(string stringToTruncate, float maxWidth, Font fontToUse, PrintPageEventArgs e)
        {
            SizeF sz = e.Graphics.MeasureString(stringToTruncate, printListFont);
            while (sz.Width > maxWidth && stringToTruncate.Length > 0)
            {
                stringToTruncate = stringToTruncate.Substring(0, stringToTruncate.Length - 1);
                sz = e.Graphics.MeasureString(stringToTruncate, printListFont);
            }
            return " " + stringToTruncate;
        }

        /// <summary>
        /// Draws a centred footer in three pieces: a name, a smaller mark at 0.6 of the list font
        /// size placed 5 units into the end of the name, and a by-line. It sits two lines below the
        /// bottom margin, or one line below yPos when content has already passed the margin. The
        /// reduced font is made and disposed on each call.
        /// </summary>
        void PrintTradeMark(PrintPageEventArgs e)
        {
            SizeF szBS = e.Graphics.MeasureString("BubbleScan", printListFont);
            Font fontReduced = new Font(printListFont.Name, printListFont.Size * 0.6f, FontStyle.Regular);
            SizeF szTM = e.Graphics.MeasureString("TM", fontReduced);
            string strByLine = "by Example Software - www.bubblescan.example";
            SizeF sz = e.Graphics.MeasureString(strByLine, printListFont);
            float width = szBS.Width + szTM.Width + sz.Width;
            // Centres the combined width between the margins, e.g. margins 100 and 750 with a
            // width of 250 give a left edge at (650 - 250) / 2 + 100 = 300.
            float leftEdge = (rightMargin - leftMargin - width) / 2 + leftMargin;
            if (yPos <= bottomMargin)
            {
                e.Graphics.DrawString("BubbleScan", printListFont, Brushes.Black, leftEdge,
                    bottomMargin + 2 * lineHeight);
            }
            else
            {
                e.Graphics.DrawString("BubbleScan", printListFont, Brushes.Black, leftEdge, yPos + lineHeight);
            }
            if (yPos <= bottomMargin)
            {
                e.Graphics.DrawString("TM", fontReduced, Brushes.Black, leftEdge + szBS.Width - 5,
                    bottomMargin + 2 * lineHeight);
            }
            else
            {
                e.Graphics.DrawString("TM", fontReduced, Brushes.Black, leftEdge + szBS.Width - 5, yPos + lineHeight);
            }
            if (yPos <= bottomMargin)
            {
                e.Graphics.DrawString(strByLine, printListFont, Brushes.Black, leftEdge + szBS.Width + szTM.Width,
                    bottomMargin + 2 * lineHeight);
            }
            else
            {
                e.Graphics.DrawString(strByLine, printListFont, Brushes.Black, leftEdge + szBS.Width + szTM.Width,
                    yPos + lineHeight);
            }
            fontReduced.Dispose();
            fontReduced = null;
        }
    }
}
