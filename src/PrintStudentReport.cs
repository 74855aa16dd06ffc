/*
 * Renders one student's test report through the PrintDocument's PrintPage event, for either
 * printing or preview. The constructor stores the report data and display flags and attaches the
 * page handler. PrintIt or DoMyPrintPreview then reset the page counter and start the job, and the
 * framework calls the handler once per page until HasMorePages is false. Page one draws the
 * header, an optional section-score chart and the first response columns; later pages repeat a
 * shorter header and continue the responses. pageNumber, nextAnswer, the layout fields and the two
 * bold fonts carry state from page to page and are reset after the last page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace LorviFen
{
    /// <summary>
    /// Holds one report's data and its page layout state; an instance is bound to the PrintDocument
    /// passed to its constructor.
    /// </summary>
    class PrintStudentReport
    {
        #region fields
        /// <summary>
        /// Page now being rendered: set to 1 before each print or preview and after the last page,
        /// and incremented whenever another page follows.
        /// </summary>
        private int pageNumber;
        private float yPos;
        private float xPos;
        private int lineHeight;
        /// <summary>
        /// Vertical position where the header starts on every page; raised to topMargin when it is
        /// smaller.
        /// </summary>
        private float yPosStart;
        private float leftMargin;
        private float rightMargin;
        private float topMargin;
        private float bottomMargin;
        /// <summary>
        /// Top and bottom edges shared by every chart box; computed on page one and reused by later
        /// pages.
        /// </summary>
        private float yTopOfCharts;
        private float yBottomOfCharts;
        private float leftBoundaryLeftChart;
        private float rightBoundaryLeftChart;
        private float leftBoundaryRightChart;
        private float rightBoundaryRightChart;
        /// <summary>
        /// Both widths are fixed fractions of the area between the margins; the page-one layout
        /// shows the arithmetic.
        /// </summary>
        private float responseChartWidth;
        private float sectionChartWidth;
        /// <summary>
        /// Index into listViewAnswers of the first question not yet printed; it carries the
        /// response list across columns and pages and returns to 0 after the last page.
        /// </summary>
        private int nextAnswer;
        /// <summary>
        /// Bold fonts created on page one and disposed after the last page, so later pages rely on
        /// page one having run first in the same job.
        /// </summary>
        private Font fontTitle;
        private Font fontSubTitle;
        /// <summary>
        /// True when at least one section-score column is enabled and the test has sections; it
        /// chooses between the two-box layout and the response-only layout on page one.
        /// </summary>
        private bool boolShowSectionChart;
        /// <summary>
        /// Size of the digit "8" in printListFont, used to shift one-character numbers so they line
        /// up with wider ones.
        /// </summary>
        private SizeF numberSize;

        private PrintDocument printDoc;
        private PageSettings pgSettings;
        private Font printListFont;
        private string testName;
        private string studentID;
        private string studentName;
        private double totalKeyPoints;
        private double totalStudentPoints;
        private string totalPointsPercentToString;
        private string requiredStudentMasteryLevel;
        private int nAttempts;
        /// <summary>
        /// Each entry is a string holding a section name, a '^', then points, and is read by
        /// splitting on '^'.
        /// </summary>
        private ArrayList studentSectionPoints;
        /// <summary>
        /// Maximum points keyed by section name; every name in sectionsInTest must be a key here or
        /// the lookup throws KeyNotFoundException.
        /// </summary>
        private SortedList<string, double> sectionKeyList;
        private ArrayList sectionsInTest;
        /// <summary>
        /// Keyed by student ID; each value holds one answer character per question, in the same
        /// order as the listViewAnswers rows.
        /// </summary>
        private SortedList<string, string> studentAnswers;
        /// <summary>
        /// For each row, Text is the question number and the second subitem is the correct answer
        /// text.
        /// </summary>
        private ListView listViewAnswers;
        private bool boolPrintStudentID;
        private bool boolPrintStudentName;
        private bool boolPrintTotalScoreMax;
        private bool boolPrintTotalScore;
        private bool boolPrintTotalPercent;
        private bool boolPrintMasteryLevel;
        private bool boolPrintSSMaxPts;
        private bool boolPrintSSPts;
        private bool boolPrintSSPercent;
        private bool boolPrintResponses;
        private bool boolPrintAnswers;
        private bool boolPrintAttempts;
        private bool boolPrintToDefault;
        private bool boolPrintToCard;
        /// <summary>
        /// Numeric strings read with Convert.ToInt32; an empty string counts as 0, so the related
        /// marks appear after any number of attempts.
        /// </summary>
        private string triesBeforeShowWrong;
        private string triesBeforeShowKey;


        public PrintStudentReport(
            PrintDocument printDoc,
            PageSettings pgSettings,
            Font printListFont,
            string testName,
            string studentID,
            string studentName,
            double totalKeyPoints,
            double totalStudentPoints,
            string totalPointsPercentToString,
            string requiredStudentMasteryLevel,
            int nAttempts,
            ArrayList studentSectionPoints,
            SortedList<string, double> sectionKeyList,
            ArrayList sectionsInTest,
            SortedList<string, string> studentAnswers,
            ListView listViewAnswers,
            bool boolPrintStudentID,
            bool boolPrintStudentName,
            bool boolPrintTotalScoreMax,
            bool boolPrintTotalScore,
            bool boolPrintTotalPercent,
            bool boolPrintMasteryLevel,
            bool boolPrintSSMaxPts,
            bool boolPrintSSPts,
            bool boolPrintSSPercent,
            bool boolPrintResponses,
            bool boolPrintAnswers,
            bool boolPrintAttempts,
            bool boolPrintToDefault,
            bool boolPrintToCard,
            string triesBeforeShowWrong,
            string triesBeforeShowKey,
            float yPosStart)
        {
            this.printDoc = printDoc;
            this.pgSettings = pgSettings;
            this.printListFont = printListFont;
            this.testName = testName;
            this.studentID = studentID;
            this.studentName = studentName;
            this.totalKeyPoints = totalKeyPoints;
            this.totalStudentPoints = totalStudentPoints;
            this.totalPointsPercentToString = totalPointsPercentToString;
            this.requiredStudentMasteryLevel = requiredStudentMasteryLevel;
            this.nAttempts = nAttempts;
            this.studentSectionPoints = studentSectionPoints;
            this.sectionKeyList = sectionKeyList;
            this.sectionsInTest = sectionsInTest;
            this.studentAnswers = studentAnswers;
            this.listViewAnswers = listViewAnswers;
            this.boolPrintStudentID = boolPrintStudentID;
            this.boolPrintStudentName = boolPrintStudentName;
            this.boolPrintTotalScoreMax = boolPrintTotalScoreMax;
            this.boolPrintTotalScore = boolPrintTotalScore;
            this.boolPrintTotalPercent = boolPrintTotalPercent;
            this.boolPrintMasteryLevel = boolPrintMasteryLevel;
            this.boolPrintSSMaxPts = boolPrintSSMaxPts;
            this.boolPrintSSPts = boolPrintSSPts;
            this.boolPrintSSPercent = boolPrintSSPercent;
            this.boolPrintResponses = boolPrintResponses;
            this.boolPrintAnswers = boolPrintAnswers;
            this.boolPrintAttempts = boolPrintAttempts;
            this.boolPrintToDefault = boolPrintToDefault;
            this.boolPrintToCard = boolPrintToCard;
            this.triesBeforeShowWrong = triesBeforeShowWrong;
            this.triesBeforeShowKey = triesBeforeShowKey;
            this.yPosStart = yPosStart;
            // Attaching the handler here ties this instance's state to every later Print or
            // preview of printDoc.
            printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
        }
        #endregion
        #region class-level methods

        // This will either show print dialog or just print it
        public void PrintIt(bool boolShowPrintDialog)
        {
            // Resetting the counter makes the handler take the page-one branch on the first page
            // of this job.
            pageNumber = 1;
            // Applying pgSettings first means the MarginBounds seen by the handler, and so
            // bottomMargin, come from these settings.
            printDoc.DefaultPageSettings = pgSettings;
            PrintDialog pd = new PrintDialog();
            pd.Document = printDoc;

            // When the dialog is shown, printing happens only on OK; Cancel prints nothing.
            if (boolShowPrintDialog)
            {
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    printDoc.Print();
                }
            }
            else
            {
                printDoc.Print();
            }
            pd.Dispose();
        } // END PrintIt method

        // This will show print preview dialog
        public void DoMyPrintPreview()
        {
            // Preview renders through the same PrintPage handler, so the counter is reset here
            // just as in PrintIt.
            pageNumber = 1;
            printDoc.DefaultPageSettings = pgSettings;
            PrintPreviewDialog printPreview = new PrintPreviewDialog();
            printPreview.Document = printDoc;
            printPreview.ShowDialog();
            printPreview.Dispose();
        } // END DoMyPrintPreview method

        //Events
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Only the bottom edge follows the page settings; left, right and top are fixed at 50,
            // 800 and 50, so the frame is 750 units wide whatever the paper width.
            bottomMargin = e.MarginBounds.Bottom;
            leftMargin = 50;
            rightMargin = 800;
            topMargin = 50;
            // Clamping keeps the header inside the frame: a yPosStart of 20 becomes 50.
            if (yPosStart < topMargin) yPosStart = topMargin;
            yPos = yPosStart;
            
            //Draw 4 sides of page box
            Pen pen = Pens.Black;
            // Frame around the page area, drawn on every page before anything else.
            e.Graphics.DrawLine(pen, leftMargin, topMargin, rightMargin, topMargin); 
            e.Graphics.DrawLine(pen, rightMargin, topMargin, rightMargin, bottomMargin);
            e.Graphics.DrawLine(pen, leftMargin, bottomMargin, rightMargin, bottomMargin);
            e.Graphics.DrawLine(pen, leftMargin, topMargin, leftMargin, bottomMargin);

            // Page one computes the layout shared by all pages; later pages reuse those fields
            // instead of recomputing them.
            if (pageNumber == 1)
            {
                lineHeight = printListFont.Height;
                numberSize = e.Graphics.MeasureString("8", printListFont);

                // Charts start six lines below the top margin, which leaves room for the title,
                // the ID/score row and the name/attempts row, and they end 5 units above the
                // bottom margin.
                yTopOfCharts = topMargin + 6f * lineHeight;
                yBottomOfCharts = bottomMargin - 5f;
                leftBoundaryLeftChart = leftMargin + 5f;
                // With the fixed margins this is 29 * (800 - 50 - 10) / 30 = 715.33. The response
                // box gets 55/113 of that (about 348.2) and the section box 58/113 (about 367.2),
                // so together they span 715.33 and leave a gap of about 24.7.
                float totalChartWidth = 29f * (rightMargin - leftMargin - 10f) / 30; // big chart width
                responseChartWidth = 55f * totalChartWidth / 113;
                sectionChartWidth = 58f * totalChartWidth / 113;

                // The response box is anchored on the right: 795 - 348.2 puts its left edge near
                // 446.8.
                rightBoundaryRightChart = rightMargin - 5;
                leftBoundaryRightChart = rightBoundaryRightChart - responseChartWidth;

                //Determine whether section scores are to be shown.

                boolShowSectionChart = true;
                // With no section column enabled or no sections, the left box is sized as a
                // response box instead and the right box is not drawn here; the four-column
                // response layout draws it when it reaches its third column.
                if ((!(boolPrintSSMaxPts) && !(boolPrintSSPts) && !(boolPrintSSPercent)) || sectionsInTest.Count == 0)
                {
                    rightBoundaryLeftChart = leftMargin + 5 + responseChartWidth;
                    boolShowSectionChart = false;
                }
                else rightBoundaryLeftChart = leftBoundaryLeftChart + sectionChartWidth;

                // Left box outline: the section chart, or the first response box when no section
                // chart is shown.
                e.Graphics.DrawLine(pen, leftBoundaryLeftChart, yTopOfCharts, rightBoundaryLeftChart, yTopOfCharts);
                e.Graphics.DrawLine(pen, rightBoundaryLeftChart, yTopOfCharts, rightBoundaryLeftChart, yBottomOfCharts);
                e.Graphics.DrawLine(pen, leftBoundaryLeftChart, yBottomOfCharts, rightBoundaryLeftChart, yBottomOfCharts);
                e.Graphics.DrawLine(pen, leftBoundaryLeftChart, yTopOfCharts, leftBoundaryLeftChart, yBottomOfCharts);

                if (boolShowSectionChart)
                {
                    e.Graphics.DrawLine(pen, leftBoundaryRightChart, yTopOfCharts, rightBoundaryRightChart, yTopOfCharts);
                    e.Graphics.DrawLine(pen, rightBoundaryRightChart, yTopOfCharts, rightBoundaryRightChart, yBottomOfCharts);
                    e.Graphics.DrawLine(pen, leftBoundaryRightChart, yBottomOfCharts, rightBoundaryRightChart, yBottomOfCharts);
                    e.Graphics.DrawLine(pen, leftBoundaryRightChart, yTopOfCharts, leftBoundaryRightChart, yBottomOfCharts);
                }

                // On page one the title sits one line below the header start.
                yPos += lineHeight;

                // The title font is 1.25 times the list font; the subtitle font is the same size
                // as the list font, in bold.
                fontTitle = new Font(printListFont.Name, printListFont.Size * 1.25f, FontStyle.Bold);
                fontSubTitle = new Font(printListFont.Name, printListFont.Size * 1.0f, FontStyle.Bold);

                SizeF tempSize = e.Graphics.MeasureString("A", printListFont);

                string reportTitle = "STUDENT REPORT:  " + testName;
                e.Graphics.DrawString(reportTitle, fontTitle, Brushes.Black, leftMargin + 5, yPos);

                // The label is fixed because this branch runs only for the first page.
                string pageNumberString = "Page 1";
                SizeF pageSize = e.Graphics.MeasureString(pageNumberString, printListFont);
                // Right-aligns the label 5 units inside the frame.
                xPos = rightMargin - pageSize.Width - 5;
                e.Graphics.DrawString(pageNumberString, printListFont, Brushes.Black, xPos, yPos);
                yPos += 2 * lineHeight;

                if (boolPrintStudentID)
                {
                    string temp = "Student ID:";
                    e.Graphics.DrawString(temp, printListFont, Brushes.Black, leftMargin + 5, yPos);
                    // The value column starts 1.75/7.5 of the way across the frame: 50 + 1.75 *
                    // 750 / 7.5 = 225.
                    xPos = leftMargin + 1.75f * (rightMargin - leftMargin) / 7.5f;
                    e.Graphics.DrawString(studentID, fontSubTitle, Brushes.Black, xPos, yPos);
                }

                // Score text is left-aligned with the response box and is placed after the
                // measured width of the word plus 15 units.
                if (boolPrintTotalScoreMax || boolPrintTotalScore || boolPrintTotalPercent)
                {
                    string temp = "Score:";
                    xPos = leftBoundaryRightChart;
                    e.Graphics.DrawString(temp, printListFont, Brushes.Black, xPos, yPos);
                    SizeF stringSize = e.Graphics.MeasureString("Score", printListFont);
                    xPos += stringSize.Width + 15;
                    temp = "";

                    // Each of the seven non-empty combinations of score, maximum and percent has
                    // its own format. For example, 42 of 50 with a percent string of 84 prints "42
                    // of 50    84%". Only the maximum shown without the score gets a "(max)"
                    // suffix.
                    if (boolPrintTotalScore && boolPrintTotalScoreMax && boolPrintTotalPercent)
                    {
                        temp = totalStudentPoints.ToString() + " of " + totalKeyPoints.ToString() + "    "
                            + totalPointsPercentToString + "%";
                        e.Graphics.DrawString(temp, fontSubTitle, Brushes.Black, xPos, yPos);
                    }
                    else if (boolPrintTotalScore && boolPrintTotalScoreMax && !boolPrintTotalPercent)
                    {
                        temp = totalStudentPoints.ToString() + " of " + totalKeyPoints.ToString();
                        e.Graphics.DrawString(temp, fontSubTitle, Brushes.Black, xPos, yPos);
                    }
                    else if (boolPrintTotalScore && !boolPrintTotalScoreMax && boolPrintTotalPercent)
                    {
                        temp = totalStudentPoints.ToString() + "    " + totalPointsPercentToString + "%";
                        e.Graphics.DrawString(temp, fontSubTitle, Brushes.Black, xPos, yPos);
                    }
                    else if (!boolPrintTotalScore && boolPrintTotalScoreMax && boolPrintTotalPercent)
                    {
                        temp = totalKeyPoints.ToString() + " (max)" + "    "
                            + totalPointsPercentToString + "%";
                        e.Graphics.DrawString(temp, fontSubTitle, Brushes.Black, xPos, yPos);
                    }
                    else if (boolPrintTotalScore && !boolPrintTotalScoreMax && !boolPrintTotalPercent)
                    {
                        temp = totalStudentPoints.ToString();
                        e.Graphics.DrawString(temp, fontSubTitle, Brushes.Black, xPos, yPos);
                    }
                    else if (!boolPrintTotalScore && boolPrintTotalScoreMax && !boolPrintTotalPercent)
                    {
                        temp = totalKeyPoints.ToString() + " (max)";
                        e.Graphics.DrawString(temp, fontSubTitle, Brushes.Black, xPos, yPos);
                    }
                    else if (!boolPrintTotalScore && !boolPrintTotalScoreMax && boolPrintTotalPercent)
                    {
                        temp = totalPointsPercentToString + "%";
                        e.Graphics.DrawString(temp, fontSubTitle, Brushes.Black, xPos, yPos);
                    }
                }

                if (boolPrintMasteryLevel)
                {
                    // The mastery level is right-aligned on the same row as the ID and score.
                    string temp = "Required:  " + requiredStudentMasteryLevel;
                    tempSize = e.Graphics.MeasureString(temp, printListFont);
                    e.Graphics.DrawString(temp, printListFont, Brushes.Black, rightMargin - 5 - tempSize.Width, yPos);
                }

                // Second header row: the name on the left and the attempt count aligned with the
                // response box.
                yPos += lineHeight;

                if (boolPrintStudentName)
                {
                    string temp = "Student Name:";
                    e.Graphics.DrawString(temp, printListFont, Brushes.Black, leftMargin + 5, yPos);
                    xPos = leftMargin + 1.75f * (rightMargin - leftMargin) / 7.5f;
                    e.Graphics.DrawString(studentName, fontSubTitle, Brushes.Black, xPos, yPos);
                }

                if (boolPrintAttempts)
                {
                    string temp = "Attempts:    " + nAttempts.ToString();
                    e.Graphics.DrawString(temp, printListFont, Brushes.Black, leftBoundaryRightChart, yPos);
                }

                // Chart contents start 5 units below the shared chart top, however much height the
                // header rows took.
                yPos = yTopOfCharts + 5;

                if (boolShowSectionChart)
                {
                    string header = "Section Scores:";
                    e.Graphics.DrawString(header, fontSubTitle, Brushes.Black, leftBoundaryLeftChart + 2, yPos);
                    yPos += lineHeight;
                    header = "Section Name";
                    e.Graphics.DrawString(header, fontSubTitle, Brushes.Black, leftBoundaryLeftChart + 2, yPos);

                    // Column headings sit at 25, 36 and 52 fifty-eighths of the section box width.
                    // The values are placed at 28, 41 and 51 fifty-eighths so they fall roughly
                    // under their headings.
                    float xPosMaxPts, xPosPtsScored, xPostPct;
                    xPosMaxPts = leftBoundaryLeftChart + (25f / 58f) * (rightBoundaryLeftChart - leftBoundaryLeftChart);
                    xPosPtsScored = leftBoundaryLeftChart + (36f / 58f) * (rightBoundaryLeftChart - leftBoundaryLeftChart);
                    xPostPct = leftBoundaryLeftChart + (52f / 58f) * (rightBoundaryLeftChart - leftBoundaryLeftChart);

                    e.Graphics.DrawString("Section Name", fontSubTitle, Brushes.Black, leftBoundaryLeftChart + 2, yPos);
                    if (boolPrintSSMaxPts)
                    {
                        e.Graphics.DrawString("Max Pts", fontSubTitle, Brushes.Black, xPosMaxPts, yPos);
                    }
                    if (boolPrintSSPts)
                    {
                        e.Graphics.DrawString("Pts Scored", fontSubTitle, Brushes.Black, xPosPtsScored, yPos);
                    }
                    if (boolPrintSSPercent)
                    {
                        e.Graphics.DrawString("%", fontSubTitle, Brushes.Black, xPostPct, yPos);
                    }

                    xPosMaxPts = leftBoundaryLeftChart + (28f / 58f) * (rightBoundaryLeftChart - leftBoundaryLeftChart);
                    xPosPtsScored = leftBoundaryLeftChart + (41f / 58f) * (rightBoundaryLeftChart - leftBoundaryLeftChart);
                    xPostPct = leftBoundaryLeftChart + (51f / 58f) * (rightBoundaryLeftChart - leftBoundaryLeftChart);
                    yPos += lineHeight;
                    // Half the width of one digit: a one-character value is shifted right by this
                    // so it centers under where a two-digit value starts.
                    float tempPos = numberSize.Width * 0.5f; // allow single digit numbers be centered
                    for (int i = 0; i < sectionsInTest.Count; i++)
                    {
                        header = (string)sectionsInTest[i];
                        // Points default to 0 when no entry names this section; the first matching
                        // entry is used.
                        double pointsForSection = 0;
                        for (int j = 0; j < studentSectionPoints.Count; j++)
                        {
                            string temp = (string)studentSectionPoints[j];
                            string[] test = temp.Split('^');
                            if (header == test[0])
                            {
                                pointsForSection = Convert.ToDouble(test[1]);
                                break;
                            }
                        }
                        // The lookup throws if sectionKeyList has no key for this section name.
                        double maxPointsForSection = sectionKeyList[header];
                        string numeratorByDenominator = Utilities.ConvertToTwoDecimalPlaces(pointsForSection, maxPointsForSection);
                        // The helper's string is cut to three characters and a trailing point is
                        // dropped. If it returns "87.5", this gives "87." and then "87"; "100.0"
                        // gives "100"; "5.25" keeps "5.2".
                        if (numeratorByDenominator.Length > 3)
                        {
                            numeratorByDenominator = numeratorByDenominator.Substring(0, 3);
                            if (numeratorByDenominator[2] == '.') numeratorByDenominator = numeratorByDenominator.Substring(0, 2);
                        }
                        numeratorByDenominator = numeratorByDenominator + "%";

                        e.Graphics.DrawString((string)sectionsInTest[i], printListFont, Brushes.Black, leftBoundaryLeftChart + 2, yPos);
                        if (boolPrintSSMaxPts)
                        {
                            string test = maxPointsForSection.ToString();
                            if (test.Length == 1) e.Graphics.DrawString(test, printListFont, Brushes.Black, xPosMaxPts + tempPos, yPos); // allow single digit numbers be centered
                            else e.Graphics.DrawString(test, printListFont, Brushes.Black, xPosMaxPts, yPos);
                        }
                        if (boolPrintSSPts)
                        {
                            string test = pointsForSection.ToString();
                            if (test.Length == 1) e.Graphics.DrawString(test, printListFont, Brushes.Black, xPosPtsScored + tempPos, yPos); // allow single digit numbers be centered
                            else e.Graphics.DrawString(test, printListFont, Brushes.Black, xPosPtsScored, yPos);
                        }
                        if (boolPrintSSPercent)
                        {
                            e.Graphics.DrawString(numeratorByDenominator, printListFont, Brushes.Black, xPostPct, yPos);
                        }
                        yPos += lineHeight;
                    }
                    // Responses fill the right box in two half-width columns; a false result means
                    // questions remain for the next page.
                    bool allDone = FillStudentResponseColumns(leftBoundaryRightChart, e);
                    if (!allDone)
                    {
                        // The footer is drawn on page one whichever way the responses end.
                        PrintTradeMark(e);
                        e.HasMorePages = true;
                        pageNumber++;
                    }
                    else // this was the last thing to fit on page 1
                    {
                        PrintTradeMark(e);
                        e.HasMorePages = false;
                        // These resets let the next print or preview start again from page one and
                        // question 0, and the fonts are released because no later page uses them.
                        pageNumber = 1;
                        nextAnswer = 0;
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
                    }// END LAST THING ON PAGE
                } // END IF boolShowSectionChart
                else // NO section scores to print, fill entire 4 column page
                {

                    // Without the section chart the responses start in the left box and may spread
                    // over four columns across both box positions.
                    bool allDone = FillStudentResponseColumns(leftBoundaryLeftChart, e);
                    if (!allDone)
                    {
                        PrintTradeMark(e);
                        e.HasMorePages = true;
                        pageNumber++;
                    }
                    else // this was the last thing to fit on page 1
                    {
                        PrintTradeMark(e);
                        e.HasMorePages = false;
                        pageNumber = 1;
                        nextAnswer = 0;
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
                    }// END LAST THING ON PAGE

                } // END IF boolShowSectionChart false
            } // End pageNumber == 1
            else // pageNumber >= 2
            {
                // Later pages start the title at yPosStart itself, one line higher than on page
                // one, and reuse fontTitle from page one.
                string reportTitle = "STUDENT REPORT:  " + testName;
                e.Graphics.DrawString(reportTitle, fontTitle, Brushes.Black, leftMargin + 5, yPos);

                string pageNumberString = "Page " + pageNumber.ToString();
                SizeF pageSize = e.Graphics.MeasureString(pageNumberString, printListFont);
                xPos = rightMargin - pageSize.Width - 5;
                e.Graphics.DrawString(pageNumberString, printListFont, Brushes.Black, xPos, yPos);
                yPos += 2 * lineHeight;

                if (boolPrintStudentID)
                {
                    string temp = "Student ID:";
                    e.Graphics.DrawString(temp, printListFont, Brushes.Black, leftMargin + 5, yPos);
                    xPos = leftMargin + 1.75f * (rightMargin - leftMargin) / 7.5f;
                    e.Graphics.DrawString(studentID, fontSubTitle, Brushes.Black, xPos, yPos);
                }

                // Only the ID and name repeat on later pages; score, mastery level and attempts
                // appear on page one only.
                yPos += lineHeight;

                if (boolPrintStudentName)
                {
                    string temp = "Student Name:";
                    e.Graphics.DrawString(temp, printListFont, Brushes.Black, leftMargin + 5, yPos);
                    xPos = leftMargin + 1.75f * (rightMargin - leftMargin) / 7.5f;
                    e.Graphics.DrawString(studentName, fontSubTitle, Brushes.Black, xPos, yPos);
                }

                // Later pages draw only the first response box; FillStudentResponseColumns draws
                // the second if it reaches the third column.
                pen = Pens.Black;
                float leftBoundary = leftMargin + 5;
                float rightBoundary = leftBoundary + responseChartWidth;
                e.Graphics.DrawLine(pen, leftBoundary, yTopOfCharts, rightBoundary, yTopOfCharts);
                e.Graphics.DrawLine(pen, rightBoundary, yTopOfCharts, rightBoundary, yBottomOfCharts);
                e.Graphics.DrawLine(pen, leftBoundary, yBottomOfCharts, rightBoundary, yBottomOfCharts);
                e.Graphics.DrawLine(pen, leftBoundary, yTopOfCharts, leftBoundary, yBottomOfCharts);

                bool allDone = FillStudentResponseColumns(leftBoundary, e);
                if (!allDone)
                {
                    e.HasMorePages = true;
                    pageNumber++;
                }
                else
                {
                    // After the last of the later pages the same reset as on page one happens, but
                    // with no footer, which is drawn only on page one.
                    e.HasMorePages = false;
                    pageNumber = 1;
                    nextAnswer = 0;
                    fontTitle.Dispose();
                    fontTitle = null;
                    fontSubTitle.Dispose();
                    fontSubTitle = null;
                }
            }

        }// END printDoc_PrintPage event
        /// <summary>
        /// Draws question rows from nextAnswer onward into columns half a response box wide,
        /// starting at leftBoundary. It returns true when the final question has been drawn and
        /// false when the page fills with questions left. When a column fills, the boundary moves
        /// right by half a box and a divider is drawn there.
        /// </summary>
        private bool FillStudentResponseColumns(float leftBoundary, PrintPageEventArgs e)
        {
            yPos = yTopOfCharts + 5;
            string temp = "Responses:";
            e.Graphics.DrawString(temp, fontSubTitle, Brushes.Black, leftBoundary + 2, yPos);
            yPos += lineHeight;

            // The cap gives two columns on page one with a section chart and four otherwise. With
            // 4, columns 0 to 2 move on to the next column and column 3 ends the page; with 2,
            // column 0 moves on and column 1 ends the page.
            int maxColumn = 0;
            if (pageNumber == 1 && boolShowSectionChart) maxColumn = 2;
            else maxColumn = 4;
            for (int iColumn = 0; iColumn <= maxColumn; iColumn++)
            {
                e.Graphics.DrawString("Qstn", fontSubTitle, Brushes.Black, leftBoundary + numberSize.Width, yPos);
                // Heading positions are fractions of half a box: "Stdnt" at 8/26 and "Crrct" at
                // 18/26, each plus one digit width.
                float xPostStdntCol = leftBoundary + 0.5f * responseChartWidth * 8 / 26 + numberSize.Width;
                float xPostCrrctCol = leftBoundary + 0.5f * responseChartWidth * 18 / 26 + numberSize.Width;
                // Both thresholds are parsed on every column pass; non-numeric text makes
                // Convert.ToInt32 throw FormatException.
                int intTriesWrong = 0;
                if (triesBeforeShowWrong != "")
                {
                    intTriesWrong = Convert.ToInt32(triesBeforeShowWrong);
                }
                int intTriesKey = 0;
                if (triesBeforeShowKey != "")
                {
                    intTriesKey = Convert.ToInt32(triesBeforeShowKey);
                }
                bool boolPrintCorrectCol = false;
                // Correct answers are shown only when enabled and the attempt count has reached
                // the key threshold; for example, a threshold of 3 with 2 attempts hides the
                // column.
                if (boolPrintAnswers && nAttempts >= intTriesKey)
                {
                    boolPrintCorrectCol = true;
                }
                if (boolPrintResponses)
                {
                    e.Graphics.DrawString("Stdnt", fontSubTitle, Brushes.Black, xPostStdntCol, yPos);
                }
                if (boolPrintCorrectCol)
                {
                    e.Graphics.DrawString("Crrct", fontSubTitle, Brushes.Black, xPostCrrctCol, yPos);
                }
                yPos += lineHeight;
                // Wrong answers get an X once the attempt count reaches triesBeforeShowWrong.
                bool boolBeforeAllowedTriesForX = false;
                if (intTriesWrong <= nAttempts)
                {
                    boolBeforeAllowedTriesForX = true;
                }

                // Looked up again for each column; the ID must be a key or the indexer throws
                // KeyNotFoundException.
                string studentAnswersForThisStudentID = studentAnswers[studentID];
                // Row positions within half a box: question at 3/26, student answer at 11/26, X at
                // 15/26 and correct answer at 21/26. With half a box near 174, the question number
                // sits about 20 units in.
                xPostStdntCol = leftBoundary + 0.5f * responseChartWidth * 11 / 26;
                xPostCrrctCol = leftBoundary + 0.5f * responseChartWidth * 21 / 26;
                float xPosBeforeAllowedTriesForX = leftBoundary + 0.5f * responseChartWidth * 15 / 26;
                float xPostQuestionColumn = leftBoundary + 0.5f * responseChartWidth * 3 / 26;
                bool questionsRemaining = false;
                // Starting from nextAnswer lets a new column or page resume where the previous one
                // stopped.
                for (int iQuestion = nextAnswer; iQuestion < listViewAnswers.Items.Count; iQuestion++)
                {
                    ListViewItem li = listViewAnswers.Items[iQuestion];
                    string iQuestionNum = li.Text;   // ie. "1"
                    // The student's answer is the single character at this question's index, so
                    // the answer string must be at least as long as the question list.
                    string studAnswer = studentAnswersForThisStudentID[iQuestion].ToString(); ;   // ie. "A"
                    string crrctAnswer = li.SubItems[1].Text;      // ie. "A" or "A,B,C,D,E" 
                    bool boolCorrect = false;
                    // Correctness is a substring test, so a key of "A,B,C" accepts "B".
                    if (crrctAnswer.Contains(studAnswer))
                    {
                        boolCorrect = true;
                    }
                    float offsetQuestionNum = 0;
                    if (iQuestionNum.Length == 1)
                    {
                        offsetQuestionNum = numberSize.Width * 0.5f; // allow single digit numbers be centered
                    }
                    e.Graphics.DrawString(iQuestionNum, printListFont, Brushes.Black, xPostQuestionColumn + offsetQuestionNum, yPos);

                    if (boolPrintResponses)
                    {
                        e.Graphics.DrawString(studAnswer, printListFont, Brushes.Black, xPostStdntCol, yPos);
                    }
                    if (boolBeforeAllowedTriesForX && !boolCorrect)
                    {
                        e.Graphics.DrawString("X", printListFont, Brushes.Black, xPosBeforeAllowedTriesForX, yPos);
                    }

                    // The correct answer is printed only beside a wrong response.
                    if (boolPrintCorrectCol && !boolCorrect)
                    {
                        e.Graphics.DrawString(crrctAnswer, printListFont, Brushes.Black, xPostCrrctCol, yPos);
                    }

                    yPos += lineHeight;
                    // When the next row would cross the chart bottom and questions remain, the
                    // code moves to the next column unless this is the page's last column. Because
                    // remaining questions are checked first, a full column that ends on the final
                    // question simply finishes.
                    if ((yPos > yBottomOfCharts - lineHeight) && (iColumn < maxColumn - 1) &&
                        iQuestion < listViewAnswers.Items.Count - 1)
                    {
                        nextAnswer = iQuestion + 1;
                        questionsRemaining = true;
                        float offset = 0.5f * responseChartWidth;
                        xPostStdntCol += offset;
                        xPosBeforeAllowedTriesForX += offset;
                        xPostCrrctCol += offset;
                        xPostQuestionColumn += offset;
                        Pen pen = Pens.Black;
                        leftBoundary += 0.5f * responseChartWidth;
                        e.Graphics.DrawLine(pen, leftBoundary, yTopOfCharts, leftBoundary, yBottomOfCharts);
                        // Moving from the second to the third column of the four-column layout
                        // draws the second box, one full response width wide, to the right.
                        if (iColumn == 1 && maxColumn == 4)
                        {
                            e.Graphics.DrawLine(pen, leftBoundary, yTopOfCharts, leftBoundary + responseChartWidth, yTopOfCharts);
                            e.Graphics.DrawLine(pen, leftBoundary, yBottomOfCharts, leftBoundary + responseChartWidth, yBottomOfCharts);
                            e.Graphics.DrawLine(pen, leftBoundary + responseChartWidth, yTopOfCharts, leftBoundary + responseChartWidth, yBottomOfCharts);
                        }
                        // Going back to the heading row lets the outer loop redraw the Qstn, Stdnt
                        // and Crrct headings for the new column.
                        yPos = yTopOfCharts + 5 + lineHeight;
                        break;
                    } // END if iColumn
                    else if ((yPos > yBottomOfCharts - lineHeight) && (iColumn == maxColumn - 1) && iQuestion < listViewAnswers.Items.Count - 1)
                    {
                        // On the page's last column the next question index is saved, and false
                        // tells the handler to ask for another page.
                        nextAnswer = iQuestion + 1;
                        return false; // there were more Questions remaining after print of page
                    }
                } // END iQuestion
                // The inner loop ran out of questions without a column break, so the whole list is
                // done.
                if (!questionsRemaining)
                {
                    return true; // there not more Questions remaining after print of page
                }
            } // END iColumnloop

            return true; // there not more Questions remaining after print of page
        } // END FillStudentResponseColumns
        /// <summary>
        /// Draws a trademark footer one line below the bottom margin. The name, a smaller mark at
        /// 0.6 times the list font and a credit line are each measured so that their combined width
        /// can be centered between the fixed margins.
        /// </summary>
        private void PrintTradeMark(PrintPageEventArgs e)
        {
            SizeF sizeBubbleScan = e.Graphics.MeasureString("BubbleScan", printListFont);
            Font fontTM = new Font(printListFont.Name, printListFont.Size * 0.6f, FontStyle.Regular);
            SizeF sizeTM = e.Graphics.MeasureString("TM", fontTM);
            string developedBy = "by Example Testing Co. - www.bubblescan.example";
            SizeF sizedevelopedBy = e.Graphics.MeasureString(developedBy, printListFont);
            float totalWidth = sizeBubbleScan.Width + sizeTM.Width + sizedevelopedBy.Width;

            // Centering example: a total width of 500 gives (800 - 50 - 500) / 2 + 50 = 175.
            float xPos = (rightMargin - leftMargin - totalWidth) / 2 + leftMargin;
            e.Graphics.DrawString("BubbleScan", printListFont, Brushes.Black, xPos, bottomMargin + lineHeight);
            // The mark is pulled 5 units left so it sits close against the preceding name.
            e.Graphics.DrawString("TM", fontTM, Brushes.Black, xPos + sizeBubbleScan.Width - 5, bottomMargin + lineHeight);
            e.Graphics.DrawString(developedBy, printListFont, Brushes.Black, xPos + sizeBubbleScan.Width + sizeTM.Width, bottomMargin + lineHeight);
            // The small font is created and disposed on every call.
            fontTM.Dispose();
            fontTM = null;
        }
        #endregion
    } // END PrintStudentReport
} // end LorviFen
