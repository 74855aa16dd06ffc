/*
 * Prints a summary report for a scored test, continuing across as many pages as needed. Every page
 * gets a title line. The first pass draws a box of class figures and a per-question analysis
 * table, then a grid of each student's ID, name, points, percentage and responses. The constructor
 * stores the report data and attaches printDoc_PrintPage to the supplied PrintDocument. PrintIt or
 * DoMyPrintPreview then resets the page count and starts the run, and the handler is called once
 * per page until it leaves HasMorePages false. Between calls, instance fields carry the column
 * layout, fonts, vertical position, page number and progress flags, so each call resumes where the
 * previous page stopped.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace LorviFen
{
    /// <summary>
    /// Holds the report inputs together with the layout and progress state that must survive from
    /// one PrintPage call to the next within a run.
    /// </summary>
    class Print10QSummaryReport
    {
        /// <summary>
        /// These bounds are recomputed from the event's page bounds at the start of every page, so
        /// changed page settings take effect on the next page drawn.
        /// </summary>
        float leftMargin;
        float rightMargin;
        float topMargin;
        float bottomMargin;
        float rightPaper;
        Font fontTitle;
        Font fontSubTitle;
        Font fontSubTitleBold;
        Font printListFont;
        SizeF firstAnalysisColumnSize;
        /// <summary>
        /// Widths of sample strings, measured once per run on the first analysis-table visit and
        /// used as column widths and spacing units on every later page.
        /// </summary>
        SizeF eachAnswerSize;
        SizeF letterSize;
        SizeF numberSize;
        SizeF scoreSize;
        SizeF xPosMiddleSize;
        SizeF itemSize;
        /// <summary>
        /// Choice labels for the analysis table; four or five of them are printed, depending on the
        /// card type.
        /// </summary>
        string[] letters = new string[5];
        /// <summary>
        /// Labels of the four statistics rows printed under the choice rows.
        /// </summary>
        string[] textInFirstColumn = new string[4];
        /// <summary>
        /// The two first-visit flags make the headings, score box and column layout run once per
        /// run, and the two finished flags let a resumed call skip tables already completed; page 1
        /// resets all four.
        /// </summary>
        bool boolFirstAnalysisTableVisit;
        bool boolFirstResponseVisit;
        bool boolFinishedAnalysisTable;
        bool boolFinishedResponses;
        /// <summary>
        /// Row step for every line of every page, taken from the list font's height on page 1.
        /// </summary>
        int lineHeight;
        float xPos;
        float yPos;
        /// <summary>
        /// Vertical start of content on each page, raised to topMargin when it is smaller.
        /// </summary>
        float yPosStart;
        /// <summary>
        /// A value of 1 triggers the first-page setup in the handler; the last page sets it back to
        /// 1 so the next run starts over.
        /// </summary>
        int pageNumber;
        PrintDocument printDoc;
        PageSettings pgSettings;
        string testName;
        string classMasteryLevel;
        string studentMasteryLevel;
        ListView listViewAnalysisTable;
        ListView listViewStudentNames;
        ListView listViewAnswers;
        ListView listViewTableView;
        /// <summary>
        /// Keyed by student ID; each value holds one response character per question, in question
        /// order, indexed from 0.
        /// </summary>
        SortedList<string, string> studentAnswers;
        double totalKeyPoints;
        /// <summary>
        /// Points earned, keyed by student ID; every non-empty ID in listViewTableView must be a
        /// key here and in studentAnswers, because the SortedList indexer throws on a missing key.
        /// </summary>
        SortedList<string, double> studentTestScores;
        float yPosTopLine;
        /// <summary>
        /// Left edge of the analysis table's label column.
        /// </summary>
        float xPosStart;
        int nChoices;
        float yPosBottomLine;
        float xPosStudentID;
        float xPosStudentName;
        float xPosTries;
        float xPosAfterTriesLine;
        /// <summary>
        /// X position where the three score columns end and the answer columns of both tables
        /// begin; it can be pushed right so the analysis labels fit.
        /// </summary>
        float xPosCommonLine;
        /// <summary>
        /// Unshifted value of xPosCommonLine; the difference between the two moves the left edge of
        /// the second grid by the same amount.
        /// </summary>
        float xPosCommonLineSave;
        /// <summary>
        /// 1-based question number where the analysis table pass starts; oldAnswer keeps its value
        /// from the start of the pass and sizes the grid.
        /// </summary>
        int currentAnswer;
        int oldAnswer;
        /// <summary>
        /// Second-table equivalents: currentAnswer2 is the first question column, currentResponse2
        /// the 1-based position of the next student row to print, and the old values are their
        /// values at the start of a pass.
        /// </summary>
        int currentAnswer2;
        int currentResponse2;
        int oldAnswer2;
        int oldResponse2;
        /// <summary>
        /// Mastery level as a fraction from 0 upward; scores whose fraction is below it print in
        /// bold.
        /// </summary>
        double masteryFraction;
        int periodPos;
        /// <summary>
        /// Point totals as text; each is converted to a percentage of totalKeyPoints when printed,
        /// so it must parse as a number.
        /// </summary>
        string averageScore;
        string highScore;
        string lowScore;
        /// <summary>
        /// Compared with two fixed card-type strings to choose between four and five choice rows.
        /// </summary>
        string cardType;

        /// <summary>
        /// Stores references to the report data without copying or checking it, and attaches the
        /// page handler. The ListViews and lists are read while pages are drawn, so their contents
        /// must stay in place until the run ends. Each instance adds its own handler, so two
        /// instances built on one PrintDocument would both draw on every page.
        /// </summary>
        public Print10QSummaryReport(PrintDocument printDoc, PageSettings pgSettings, Font printListFont, string testName, 
            string classMasteryLevel, string studentMasteryLevel, ListView listViewAnalysisTable, float yPosStart, 
            ListView listViewStudentNames, double totalKeyPoints, SortedList<string, double> studentTestScores, 
            SortedList<string, string> studentAnswers, ListView listViewAnswers, ListView listViewTableView,
            string averageScore, string highScore, string lowScore, string cardType)
        {
            this.printDoc = printDoc;
            this.pgSettings = pgSettings;
            this.printListFont = printListFont;
            this.testName = testName;
            this.classMasteryLevel = classMasteryLevel;
            this.studentMasteryLevel = studentMasteryLevel;
            this.listViewAnalysisTable = listViewAnalysisTable;
            this.yPosStart = yPosStart;
            this.listViewStudentNames = listViewStudentNames;
            this.totalKeyPoints = totalKeyPoints;
            this.studentTestScores = studentTestScores;
            this.studentAnswers = studentAnswers;
            this.listViewAnswers = listViewAnswers;
            this.listViewTableView = listViewTableView;
            this.averageScore = averageScore;
            this.highScore = highScore;
            this.lowScore = lowScore;
            this.cardType = cardType;

            printDoc.PrintPage +=
            new PrintPageEventHandler(printDoc_PrintPage);
        }

        //*****************************************************************************
        //*****************************************************************************
        //
        public void PrintIt(bool boolShowPrintDialog)
        {
            // Resetting the page number makes the handler treat the next page it draws as page 1
            // and redo its setup.
            pageNumber = 1;
            // Applies the stored settings so the margin and page bounds the handler reads reflect
            // them.
            printDoc.DefaultPageSettings = this.pgSettings;

            // The dialog is created on both paths but shown only when asked for; it is disposed
            // after printing on both paths.
            PrintDialog printDlg = new PrintDialog();
            printDlg.Document = printDoc;

            // If boolShowPrintDialog == true, show the print dialog and print if the
            // user says to print.  If boolShowPrintDialog == false, print automatically.
            //
            if (boolShowPrintDialog)
            {
                // Printing happens only when the user confirms; cancelling prints nothing and
                // leaves the object ready for another run.
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    printDoc.Print();
                }
            }
            else
            {
                // Without the dialog the document prints with its current printer settings.
                printDoc.Print();
            }
            printDlg.Dispose();
        }

        //*****************************************************************************
        //*****************************************************************************
        //
        public void DoMyPrintPreview()
        {
            // Same reset as PrintIt, so a preview followed by a print both start from page 1.
            pageNumber = 1;
            printDoc.DefaultPageSettings = this.pgSettings;

            PrintPreviewDialog printPrev = new PrintPreviewDialog();
            printPrev.Document = printDoc;
            // The preview window renders its pages through the same PrintPage handler; ShowDialog
            // is modal, so disposal waits until the window closes.
            printPrev.ShowDialog();
            printPrev.Dispose();
        }
        
        //*****************************************************************************
        //*****************************************************************************
        //
        // This routine prints the summary report: the class score box, the analysis
        // table, and the scores and responses of each student.
        //
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            int n;
            float yPosTopBox;
            float xPosLeftBox;
            float boxWidth;
            float boxHeight;
            string textToPrint;
            int i;

            // Set margins and page bounds.
            leftMargin = (float)0.75 * e.MarginBounds.Left;
            // For example, a MarginBounds.Left of 100 gives a left edge of 75, the bottom limit
            // sits 16 units below the printer's bottom margin, and the top is fixed at 30.
            rightMargin = e.MarginBounds.Right;
            topMargin = 30;
            bottomMargin = e.MarginBounds.Bottom + 16;
            rightPaper = e.PageBounds.Right;

            // Keeps the first line from starting above the fixed top limit.
            if (yPosStart < topMargin)
            {
                yPosStart = topMargin;
            }
            
            // The yPos, vertical position, indicates where to start printing on the 
            // current page.  Check whether the level is at or below the 
            // top of the page.
            //
            yPos = yPosStart;

            // Set the pen to be a black color used for printing lines.
            Pen p = Pens.Black;

            // Do the following if this is page 1.
            //
            if (pageNumber == 1)
            {
                // Page 1 resets every progress flag, so a new run redraws both tables from the
                // start even when this object has printed before.
                boolFirstAnalysisTableVisit = true;
                boolFirstResponseVisit = true;
                boolFinishedAnalysisTable = false;
                boolFinishedResponses = false;

                // Every row step on every page uses this height, so all other vertical positions
                // are whole multiples of it from the page start.
                lineHeight = printListFont.Height;

                // The three derived fonts are created here and disposed after the last page, so
                // later pages rely on page 1 having run earlier in the same pass.
                fontTitle = new Font(printListFont.Name, (float)1.1 * printListFont.Size, FontStyle.Bold);
                fontSubTitle = new Font(printListFont.Name, (float)1.0 * printListFont.Size, FontStyle.Regular);
                fontSubTitleBold = new Font(printListFont.Name, (float)1.0 * printListFont.Size, FontStyle.Bold);

                string textTitle = "SUMMARY REPORT:       " + testName;
                e.Graphics.DrawString(textTitle, fontTitle, Brushes.Black, leftMargin, yPos);
                // Only the text before the first space of the current date-time string is kept,
                // which drops the time of day when the format puts a space before it.
                DateTime now = DateTime.Now;
                string dateNow = now.ToString();
                int index = dateNow.IndexOf(" ");
                dateNow = dateNow.Substring(0, index);
                // The date starts three fifths of the way across. With margins 75 and 775 it lands
                // at 75 + 3 × 700 / 5 = 495.
                float xPosDateNow = leftMargin + (float)(3.0 * (rightMargin - leftMargin) / 5.0);
                itemSize = e.Graphics.MeasureString(dateNow, printListFont);
                e.Graphics.DrawString(dateNow, printListFont, Brushes.Black, xPosDateNow, yPos);
                // The page label is right-aligned by subtracting its measured width from the right
                // margin.
                SizeF sfPage = e.Graphics.MeasureString("Page 1", printListFont);
                float xPosPage = rightMargin - sfPage.Width;
                e.Graphics.DrawString("Page 1", printListFont, Brushes.Black, xPosPage, yPos);
                xPos = leftMargin;
                // Content starts three lines below the title line.
                yPos += 3 * lineHeight;

                masteryFraction = 0;
                // Mastery is only applied when the level contains "%". The last character is
                // dropped and the rest is parsed, so "70%" gives 0.70. Without a "%", the fraction
                // stays 0, no student scores below it, and nothing is bolded. The field keeps its
                // "%" for the next print run.
                if (studentMasteryLevel.Contains("%"))
                {
                    string strMastery = studentMasteryLevel.Substring(0, studentMasteryLevel.Length - 1);

                    // A level of just "%" leaves an empty string here, and the fraction stays 0.
                    if (strMastery != "")
                    {
                        masteryFraction = System.Convert.ToDouble(strMastery) / 100;
                    }
                }
            }
            else // Else this is not page 1.
            {
                // Later pages repeat the title and date with the fonts made on page 1. The page
                // label is placed using the width of "Page 1", so it starts at the same x on every
                // page whatever the number.
                string textTitle = "SUMMARY REPORT:       " + testName;
                e.Graphics.DrawString(textTitle, fontTitle, Brushes.Black, leftMargin, yPos);
                DateTime now = DateTime.Now;
                string dateNow = now.ToString();
                int index = dateNow.IndexOf(" ");
                dateNow = dateNow.Substring(0, index);
                float xPosDateNow = leftMargin + (float)(3.0 * (rightMargin - leftMargin) / 5.0);
                itemSize = e.Graphics.MeasureString(dateNow, printListFont);
                e.Graphics.DrawString(dateNow, printListFont, Brushes.Black, xPosDateNow, yPos);
                SizeF sfPage = e.Graphics.MeasureString("Page 1", printListFont);
                float xPosPage = rightMargin - sfPage.Width;
                string textPage = "Page " + pageNumber.ToString();
                e.Graphics.DrawString(textPage, printListFont, Brushes.Black, xPosPage, yPos);
                xPos = leftMargin;
                yPos += 3 * lineHeight;
            }
            //-------------------------------------------------------------------
            //
            // Two tables (Analysis Table, and Scores & Responses) are printed as follows:
            //
            //   Page 1:
            //     Class scores
            //     Analysis Table
            //
            //   Following:
            //     Scores & Responses, continuing on additional pages as required
            //
            //-------------------------------------------------------------------
                                
            firstAnalysisColumnSize = e.Graphics.MeasureString("", printListFont);

            // The column layout for both tables is computed once per run, before the analysis
            // table is drawn.
            if (boolFirstAnalysisTableVisit)
            {
                // Find out how long the string "Question >>" is.  This column will
                // be wide enough to hold this name.
                //
                firstAnalysisColumnSize = e.Graphics.MeasureString("Question   >>", printListFont);
                // Each answer column is as wide as five digits; single digit and letter widths
                // serve as spacing units throughout.
                eachAnswerSize = e.Graphics.MeasureString("88888", printListFont);
                letterSize = e.Graphics.MeasureString("A", printListFont);
                numberSize = e.Graphics.MeasureString("8", printListFont);

                // Find the widest student ID and student name.
                //
                SizeF w1 = e.Graphics.MeasureString("ID", printListFont);
                float maxWidth1 = w1.Width;
                SizeF w2 = e.Graphics.MeasureString("Student Name", printListFont);
                float maxWidth2 = w2.Width;

                string theKey = "";
                string lastName = "";
                string firstName = "";
                string name = "";
                // The widest ID and the widest "First Last" name set the ID and Name column
                // widths. The header text width is the minimum, so short data never shrinks a
                // column below its heading.
                foreach (System.Collections.Generic.KeyValuePair<string, string> item in studentAnswers)
                {
                    theKey = item.Key;
                    lastName = "";
                    firstName = "";
                    // Linear search of the names list for each student. An ID with no match is
                    // measured with a name of a single space.
                    foreach (ListViewItem lvi in listViewStudentNames.Items)
                    {
                        if (lvi.Text == theKey)
                        {
                            lastName = lvi.SubItems[1].Text;
                            firstName = lvi.SubItems[2].Text;
                            break;
                        }
                    }   
                        
                    // Names are shown first name then last name; sub-items 1 and 2 of a names row
                    // hold the last and first name.
                    name = firstName + " " + lastName;
                                                
                    SizeF w1a = e.Graphics.MeasureString(theKey, printListFont);
                    if (w1a.Width > maxWidth1)
                    {
                        maxWidth1 = w1a.Width;
                    } 
                    SizeF w2a = e.Graphics.MeasureString(name, printListFont);
                    if (w2a.Width > maxWidth2)
                    {
                        maxWidth2 = w2a.Width;
                    } 
                }
                // Columns run ID, name, then scores, each separated by two letter widths. With
                // leftMargin 75, letter width 10, widest ID 60 and widest name 150, the ID starts
                // at 80, the name at 160 and the scores at 330.
                xPosStudentID = (float)(leftMargin + 0.5 * letterSize.Width);
                xPosStudentName = xPosStudentID + maxWidth1 + 2 * letterSize.Width;
                xPosTries = xPosStudentName + maxWidth2 + 2 * letterSize.Width;

                xPosAfterTriesLine = xPosTries;
                // The three score columns together are as wide as this sample, so xPosCommonLine
                // marks where the scores end and the answer columns begin.
                string test = "100   100   100%";
                scoreSize = e.Graphics.MeasureString(test, printListFont);

                xPosCommonLine = xPosAfterTriesLine + scoreSize.Width;
                xPosCommonLineSave = xPosCommonLine;

                // When the analysis label column is wider than the space left of the common line,
                // the common line and the score start both move right so the labels fit. The score
                // area keeps its width.
                if (firstAnalysisColumnSize.Width > (xPosCommonLine - leftMargin))
                {
                    xPosCommonLine = firstAnalysisColumnSize.Width + leftMargin;
                    xPosAfterTriesLine = xPosCommonLine - scoreSize.Width;
                }

                // Width of one score sub-column (Max, Pts or %) in the second table, also used to
                // space their headings.
                string test2 = "   100";
                xPosMiddleSize = e.Graphics.MeasureString(test2, printListFont);
            }

            //*****************************************************************************
            //*****************************************************************************
            //
            //              Print First Table - Analysis Table
            //
            //*****************************************************************************
            //*****************************************************************************
            if (boolFirstAnalysisTableVisit)
            {
                // The label column ends at the common line, so its left edge is the common line
                // minus the label width, moved half a letter to the right.
                xPosStart = xPosCommonLine - firstAnalysisColumnSize.Width + (0.5f * letterSize.Width);

                xPos = leftMargin;
                e.Graphics.DrawString ( "Analysis Table", fontSubTitle, Brushes.Black, xPos, yPos);
                SizeF t = e.Graphics.MeasureString("Analysis Table", fontSubTitle);
                // If the heading plus two letters of space would reach the label column, the table
                // moves down two lines so the heading sits above it.
                if ((leftMargin + t.Width + 2 * letterSize.Width) > (xPosStart - 0.5f * letterSize.Width))
                {
                    yPos += (float)(2.0 * lineHeight);
                }
                // The table starts at question 1, and clearing the visit flag makes a resumed page
                // skip this setup.
                currentAnswer = 1;
                oldAnswer = 0;
                boolFirstAnalysisTableVisit = false;

                // Draw class and student score boxes.
                //
                Pen p2 = new Pen(Color.Black, 2.0f);

                // The box starts two lines below the heading and spans from just inside the left
                // margin to two and a half digit widths left of the label column. It is five lines
                // tall, holding text rows at offsets 0, 2, 3 and 4.
                yPosTopBox = yPos + (float)(2.0 * lineHeight);
                xPosLeftBox = 0.9f * leftMargin;
                boxWidth = xPosStart - 2.5f * numberSize.Width - 0.9f * leftMargin;
                boxHeight = (float)(5.0 * lineHeight);
                Rectangle r1 = new Rectangle ( (int)xPosLeftBox, (int)yPosTopBox, (int)boxWidth, (int)boxHeight );
                e.Graphics.DrawRectangle ( p2, r1 );
                p2.Dispose();

                // Print class scores in box.
                //
                float xText = xPosLeftBox + 0.3f * letterSize.Width;
                textToPrint = "Class Mastery Level";
                e.Graphics.DrawString ( textToPrint, fontSubTitleBold, Brushes.Black, xText, yPosTopBox );

                // Count the number of questions that are scored.
                //
                int numberTested = 0;
                foreach (ListViewItem lvi in listViewAnswers.Items)
                {
                    string strResponse = lvi.SubItems[2].Text;
                    if (!((strResponse == "") || (strResponse == "0")))
                    {
                        numberTested++;
                    }
                }
                // Average, high and low are point totals. Each becomes a percentage of the test's
                // total points, as in the student rows, and is truncated, not rounded. For example,
                // 5.5 of 8 points gives "68.75", which prints as 68.
                string av = (Convert.ToDouble(averageScore) * 100 / totalKeyPoints).ToString();
                int ii = av.IndexOf('.');
                if (ii != -1)
                {
                    av = av.Substring(0, ii);
                }

                // Values sit at 78 percent of the box width from the text start, forming a value
                // column on the right of the box.
                e.Graphics.DrawString(av + "%", fontSubTitleBold, Brushes.Black, xText + (float)(0.78 * boxWidth), yPosTopBox);

                float newYTopBox = yPosTopBox + (float)(2.0 * lineHeight);
                e.Graphics.DrawString("Number of Tests:", fontSubTitleBold, Brushes.Black, xText, newYTopBox);
                // The number of tests shown is the table view's row count minus one.
                e.Graphics.DrawString((listViewTableView.Items.Count - 1).ToString(), fontSubTitleBold, Brushes.Black, xText + (float)(0.78 * boxWidth), newYTopBox);


                // High and low scores use the same conversion to a percentage of total points, and
                // the same truncation, as the average.
                string score = (Convert.ToDouble(highScore) * 100 / totalKeyPoints).ToString();
                ii = score.IndexOf('.');
                if (ii != -1)
                {
                    score = score.Substring(0, ii);
                }

                newYTopBox += lineHeight;

                e.Graphics.DrawString("High Score:", fontSubTitleBold, Brushes.Black, xText, newYTopBox);
                e.Graphics.DrawString(score + "%", fontSubTitleBold, Brushes.Black, xText + (float)(0.78 * boxWidth), newYTopBox);

                score = (Convert.ToDouble(lowScore) * 100 / totalKeyPoints).ToString();
                ii = score.IndexOf('.');
                if (ii != -1)
                {
                    score = score.Substring(0, ii);
                }

                newYTopBox += lineHeight;

                e.Graphics.DrawString("Low Score:", fontSubTitleBold, Brushes.Black, xText, newYTopBox);
                e.Graphics.DrawString(score + "%", fontSubTitleBold, Brushes.Black, xText + (float)(0.78 * boxWidth), newYTopBox);
            }

            //^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^
            while (!(boolFinishedAnalysisTable))
            {
                // Records where this pass starts, which sets the number of vertical grid lines
                // below.
                oldAnswer = currentAnswer;

                // If there is not enough room left for the table on the page, start on the
                // next page.
                //
                if ((yPos + 11 * lineHeight) > bottomMargin)
                {
                    // The table needs eleven lines of room. Without it, the footer is drawn and
                    // the page ends, and the next call re-enters this loop with setup already
                    // done, so the whole table is drawn at the top of the new page rather than
                    // split.
                    this.PrintTradeMark(e);
                    e.HasMorePages = true;
                    pageNumber++;
                    return;
                }

                // Top edge of the grid, and the first row line.
                yPosTopLine = yPos;

                // Gray out the header row and every other question column.
                //
                int xPosLineGrayOut = (int)(xPosStart - (0.5 * lineHeight));

                // The header shading runs from the label column's left edge to the end of ten
                // answer columns past the common line.
                int widthGrayOut = (int)(xPosCommonLine + letterSize.Width + 10 * eachAnswerSize.Width - xPosLineGrayOut);

                Rectangle r1 = new Rectangle(xPosLineGrayOut, (int)yPosTopLine, widthGrayOut, lineHeight);
                SolidBrush sb = new System.Drawing.SolidBrush(Color.LightGray);

                e.Graphics.FillRectangle(sb, r1);

                // Shading covers answer columns 1, 3, 5, 7 and 9, fourteen lines tall. For kk = 2
                // it starts four answer widths right of the first answer column.
                int heightGrayOut1 = 14 * lineHeight; 
                for (int kk = 0; kk < 5; kk++)
                {
                    xPosLineGrayOut = (int)(xPosCommonLine + letterSize.Width + kk * 2 * eachAnswerSize.Width);
                    widthGrayOut = (int)eachAnswerSize.Width;
                    Rectangle r2 = new Rectangle(xPosLineGrayOut, (int)yPosTopLine, widthGrayOut, heightGrayOut1);
                    e.Graphics.FillRectangle(sb, r2);
                }
                sb.Dispose();

                // Draw question numbers.
                //
                e.Graphics.DrawString("Question >>", fontSubTitleBold, Brushes.Black, xPosStart, yPos);
                // The first answer value starts half a digit plus 1.9 letters past the common
                // line; every row of both tables uses this x, so values line up under their
                // question numbers.
                xPos = xPosCommonLine + 0.5f * numberSize.Width + 1.9f * letterSize.Width;

                n = listViewAnalysisTable.Columns.Count;
                // Question numbers are 1-based and read listViewAnswers at i - 1. A question is
                // shown only when the third sub-item of its row is neither empty nor "0". Every
                // row of both tables applies the same test, so skipped questions leave no gap and
                // the columns stay aligned.
                for (i = currentAnswer; i <= listViewAnalysisTable.Columns.Count; i++)
                {
                    string strResponse = listViewAnswers.Items[i - 1].SubItems[2].Text;

                    if (!((strResponse == "") || (strResponse == "0")))
                    {
                        // Two-digit numbers shift 0.4 letter widths left so they sit centered like
                        // single digits.
                        if (i.ToString().Length == 2)
                        {
                            e.Graphics.DrawString(i.ToString(), fontSubTitleBold, Brushes.Black, xPos - 0.4f * letterSize.Width, yPos);
                        }
                        else
                        {
                            e.Graphics.DrawString(i.ToString(), fontSubTitleBold, Brushes.Black, xPos, yPos);
                        }
                        // The row stops once the next column would start beyond three quarters of
                        // the way from the right margin to the paper edge. With a right margin of
                        // 750 and a paper edge of 850, the limit is 825.
                        xPos += eachAnswerSize.Width;

                        // Stop when the line reaches the right edge.
                        //
                        if (xPos > (rightMargin + 0.75 * (rightPaper - rightMargin)))
                        {
                            break;
                        }
                    }
                }

                // Draw KEY (Keyed Answers).
                //
                yPos += lineHeight;
                e.Graphics.DrawString("Key", fontSubTitleBold, Brushes.Black, xPosStart, yPos);

                xPos = xPosCommonLine + 0.5f * numberSize.Width + 1.9f * letterSize.Width;

                // Get the ListViewItem with the keyed test answers.
                //
                ListViewItem lviAK = listViewAnalysisTable.Items[0];

                // This loop is 0-based. Column 0 of the analysis ListView is the item's Text and
                // later columns are SubItems[i], so item 0 supplies the keyed answer for each
                // question.
                for (i = currentAnswer - 1; i < listViewAnalysisTable.Columns.Count; i++)
                {
                    string strResponse = listViewAnswers.Items[i].SubItems[2].Text;

                    if (!((strResponse == "") || (strResponse == "0")))
                    {
                        string strQN = "";
                        if (i == 0)
                        {
                            strQN = lviAK.Text;
                        }
                        else
                        {
                            strQN = lviAK.SubItems[i].Text;
                        }
                        e.Graphics.DrawString (strQN, fontSubTitleBold, Brushes.Black, xPos, yPos);
                        xPos += eachAnswerSize.Width;
                        if (xPos > (rightMargin + 0.75f * (rightPaper - rightMargin)))
                        {
                            break;
                        }
                    }
                }

                // Print a, b, c, d in answer table.
                //
                yPos += lineHeight;
                // Four choice rows print unless the card type equals one of the two listed
                // strings, which get five.
                int c = 4;
                if ((cardType == "BS03-01-06-50") || (cardType == "BS03-01-06-100"))
                {
                    c = 5;
                }
                letters[0] = "A";
                letters[1] = "B";
                letters[2] = "C";
                letters[3] = "D";
                letters[4] = "E";

                // Counts the choice rows actually printed; the statistics rows below are found by
                // offsetting past them.
                nChoices = 0;
                for (int zz = 0; zz < c; zz++)
                {
                    e.Graphics.DrawString(letters[zz], printListFont, Brushes.Black, xPosStart, yPos);
                    xPos = xPosCommonLine + 0.5f * numberSize.Width + 1.9f * letterSize.Width;
                    // Choice rows come from analysis items 1 to c, directly after the key row.
                    ListViewItem lvi = listViewAnalysisTable.Items[zz + 1];

                    // Print the count for this letter for each question.
                    //
                    for (int jj = currentAnswer - 1; jj < listViewAnalysisTable.Columns.Count; jj++)
                    {
                        string strResponse = listViewAnswers.Items[jj].SubItems[2].Text;

                        if (!((strResponse == "") || (strResponse == "0")))
                        {
                            string strQN = "";
                            if (jj == 0)
                            {
                                strQN = lvi.Text;
                            }
                            else
                            {
                                strQN = lvi.SubItems[jj].Text;
                            }

                            // Periods are inserted between the Choice letters for
                            // questions that were not scored.  Delete the periods here.
                            periodPos = strQN.IndexOf('.');
                            if (periodPos >= 0)
                            {
                                strQN = strQN.Substring(0, periodPos);
                            }

                            float xPosOffset = xPos;

                            // Counts longer than one character move 0.3 digit widths left to stay
                            // centered in the column.
                            if (strQN.Length > 1)
                            {
                                xPosOffset -= 0.3f * numberSize.Width;
                            }

                            e.Graphics.DrawString(strQN, printListFont, Brushes.Black, xPosOffset, yPos);

                            xPos += eachAnswerSize.Width;
                            if (xPos > (rightMargin + 0.75 * (rightPaper - rightMargin)))
                            {
                                break;
                            }
                        }
                    }
                    yPos += lineHeight;
                    nChoices++;
                    // Printing stops early when the analysis list has few rows. With 9 items (key,
                    // four choices, four statistics) the loop breaks after zz = 3, so even a
                    // five-choice card type prints four rows.
                    if (zz >= (listViewAnalysisTable.Items.Count - 6))
                    {
                        break;
                    }
                }

                // Print "No Answer, ?, #Correct, % " in statistics table.
                //
                textInFirstColumn[0] = "No Answer";
                textInFirstColumn[1] = "?";
                textInFirstColumn[2] = "# Correct";
                textInFirstColumn[3] = "% Correct";

                // The statistics rows follow the printed choice rows. With four choices, "No
                // Answer" reads item 5 and "% Correct" reads item 8.
                for (int jj = 0; jj < 4; jj++)
                {
                    e.Graphics.DrawString(textInFirstColumn[jj], printListFont, Brushes.Black, xPosStart, yPos);
                    xPos = xPosCommonLine + 0.5f * numberSize.Width + 1.9f * letterSize.Width;
                    ListViewItem lvi = listViewAnalysisTable.Items[jj + nChoices + 1];

                    // Print the statistic for each question.
                    //
                    for (int ii = currentAnswer - 1; ii < listViewAnalysisTable.Columns.Count; ii++)
                    {
                        string strResponse = listViewAnswers.Items[ii].SubItems[2].Text;

                        if (!((strResponse == "") || (strResponse == "0")))
                        {
                            string strQN = "";
                            if (ii == 0)
                            {
                                strQN = lvi.Text;
                            }
                            else
                            {
                                strQN = lvi.SubItems[ii].Text;
                            }
                            // Only the last statistics row gets a percent sign. It is appended
                            // before the part from any period onward is cut, so a value of "50"
                            // prints as "50%".
                            if (jj == 3)
                            {
                                strQN += "%";
                            }

                            periodPos = strQN.IndexOf('.');
                            if (periodPos >= 0)
                            {
                                strQN = strQN.Substring(0, periodPos);
                            }

                            // Longer values shift further left to stay roughly centered: two
                            // characters by 0.3, three by 0.7 and four by 0.9 letter widths.
                            float xOffset = 0f;
                            if (strQN.Length == 2)
                            {
                                xOffset = -0.3f * letterSize.Width;
                            }
                            else if (strQN.Length == 3)
                            {
                                xOffset = -0.7f * letterSize.Width;
                            }
                            else if (strQN.Length == 4)
                            {
                                xOffset = -0.9f * letterSize.Width;
                            }
                            e.Graphics.DrawString(strQN, printListFont, Brushes.Black, (xPos + xOffset), yPos);

                            xPos += eachAnswerSize.Width;
                            if (xPos > (rightMargin + 0.75 * (rightPaper - rightMargin)))
                            {
                                break;
                            }
                        }
                    }
                    yPos += lineHeight;
                }
                // Moving the position past 10 ends the loop after this single pass, and the grid
                // below is sized for ten question columns.
                currentAnswer = 11;

                // Draw grid for the analysis table.
                //
                yPosBottomLine = yPos;

                // Create row line array.
                //
                float[] arrayRowLines = new float[listViewAnalysisTable.Items.Count + 2];
                // There is one horizontal line per analysis item plus two, spaced a line apart
                // from the table top. With 9 items that is 11 lines around header, key, four
                // choice and four statistics rows.
                float testHeight = yPosTopLine;
                for (int ii = 0; ii < (listViewAnalysisTable.Items.Count + 2); ii++)
                {
                    arrayRowLines[ii] = testHeight;
                    testHeight = testHeight + lineHeight;
                }

                // Create column line array.
                //
                float[] arrayColLines = new float[currentAnswer - oldAnswer + 2];
                // The first vertical line is at the label column's left edge, the second at the
                // start of the answer area, then one per answer width. With oldAnswer 1 there are
                // 12 lines, bounding the label column and ten answer columns.
                float testWidth = xPosStart - (0.5f * lineHeight);
                for (int ii = 0; ii < (currentAnswer - oldAnswer + 2); ii++)
                {
                    arrayColLines[ii] = testWidth;
                    if (ii == 0)
                    {
                        testWidth = xPosCommonLine + letterSize.Width;
                    }
                    else
                    {
                        testWidth = testWidth + eachAnswerSize.Width;
                    }
                }

                // The loop advances one width past the last stored line, so subtracting it gives
                // the final vertical line, which ends every row line.
                float xPosRightLine = testWidth - eachAnswerSize.Width;

                // Print row lines.
                //
                for (int ii = 0; ii < arrayRowLines.Length; ii++)
                {
                    // Get grid height from array.
                    //
                    float hh = arrayRowLines[ii];

                    // Draw line.
                    //
                    if ((ii == 0) || (ii == 1) || (ii == 2) || (ii == (arrayRowLines.Length - 3)) || (ii == (arrayRowLines.Length - 1)))
                    {
                        // Lines at the top, below the header, below the key, third from last
                        // (above "# Correct" with nine items) and at the bottom are doubled by a
                        // second line one unit higher.
                        e.Graphics.DrawLine(p, xPosStart - (0.5f * lineHeight), hh - 1, xPosRightLine, hh - 1);
                        e.Graphics.DrawLine(p, xPosStart - (0.5f * lineHeight), hh, xPosRightLine, hh);
                    }
                    else
                    {
                        e.Graphics.DrawLine(p, xPosStart - (0.5f * lineHeight), hh, xPosRightLine, hh);
                    }
                }

                // Print column lines.
                //
                for (int ii = 0; ii < arrayColLines.Length; ii++)
                {
                    // Get grid width from array.
                    //
                    float ww = arrayColLines[ii];

                    // Draw line.
                    //
                    if ((ii == 0) || (ii == 1) || (ii == (arrayColLines.Length - 1)))
                    {
                        // Vertical lines are doubled at the label column's left edge, at the start
                        // of the answers and at the right end; the rest are single.
                        e.Graphics.DrawLine(p, ww - 1, yPosTopLine, ww - 1, yPosBottomLine);
                        e.Graphics.DrawLine(p, ww, yPosTopLine, ww, yPosBottomLine);
                    }
                    else
                    {
                        e.Graphics.DrawLine(p, ww, yPosTopLine, ww, yPosBottomLine);
                    }
                }

                // Leaves a blank line between the analysis table and the next heading.
                yPos += lineHeight;

                // Once set, resumed calls skip the analysis table entirely.
                if (currentAnswer > 10)
                {
                    boolFinishedAnalysisTable = true;
                }
            }
            //^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^

            
            //-------------------------------------------------------------------
            //*******************************************************************
            //*******************************************************************
            // 
            //                 Print Second Table - Score & Response 
            //
            //*******************************************************************
            //*******************************************************************
            //-------------------------------------------------------------------

            string whichTable = "Scores & Responses";

            // The heading is drawn before the room check. If the check fails, the flag stays set,
            // so the next page draws the heading again.
            if (boolFirstResponseVisit)
            {
                xPos = leftMargin;
                e.Graphics.DrawString("Scores & Responses", fontSubTitle, Brushes.Black, xPos, yPos);

                // If there is no room left on the page, print on the next page.
                //
                if (yPos > bottomMargin)
                {
                    this.PrintTradeMark(e);
                    e.HasMorePages = true;
                    pageNumber++;
                    return;
                }

                // Response progress starts at question 1 and student position 0, which the loop
                // turns into position 1.
                yPosTopLine = yPos;
                currentAnswer2 = 1;
                currentResponse2 = 0;
                oldAnswer2 = 1;
                oldResponse2 = 0;

                boolFirstResponseVisit = false;
                xPos = xPosAfterTriesLine + letterSize.Width;
                yPos += lineHeight;

                // If there is no room left on the page, start on the
                // next page.
                //
                if (yPos > bottomMargin)
                {
                    this.PrintTradeMark(e);
                    e.HasMorePages = true;
                    pageNumber++;
                    return;
                }
            }
            
            //^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^
            while (!(boolFinishedResponses))
            {
                // Saves where this pass starts, so the grid can be sized and the question position
                // restored afterwards.
                oldAnswer2 = currentAnswer2;
                oldResponse2 = currentResponse2;

                // Determine the current line above the scores table.
                //
                yPosTopLine = yPos;

                // The top row carries only the "Scores" and "Responses >>" headings; the ID and
                // name columns begin one row lower.
                e.Graphics.DrawString("Scores", fontSubTitleBold, Brushes.Black, xPosAfterTriesLine + 0.5f * numberSize.Width, yPos);
                xPos = xPosCommonLine + letterSize.Width;
                e.Graphics.DrawString("Responses >>", fontSubTitleBold, Brushes.Black, xPos + letterSize.Width, yPos);
                yPos += lineHeight;

                // Gray out the header row.
                //
                int widthGrayOutClassAnswers = (int)(xPosCommonLine + letterSize.Width + 10 * eachAnswerSize.Width - leftMargin);
                // Shades the column-header row from the left margin to the end of ten answer
                // columns.
                Rectangle r3 = new Rectangle((int)leftMargin, (int)yPos, widthGrayOutClassAnswers, lineHeight);
                SolidBrush sb2 = new System.Drawing.SolidBrush(Color.LightGray);

                e.Graphics.FillRectangle(sb2, r3);

                // Calculate number of lines to be printed on page.
                //
                int numberToShow = 0;
                int numberPrinted = 0;
                // On page 1 every table-view item is a candidate. Later pages count from the next
                // student, so 30 items with currentResponse2 at 26 gives 5.
                if (pageNumber == 1)
                {
                    numberToShow = listViewTableView.Items.Count;
                }
                else
                {
                    numberToShow = listViewTableView.Items.Count - currentResponse2 + 1;
                }

                // Count the number of rows that can be printed on this page.
                //
                float tryToShow = yPos;
                // Counts rows until the next would start below bottomMargin, which sets the height
                // of the column shading. From yPos 500 to a bottom of 1000 with lineHeight 20,
                // that is 26 rows.
                while (tryToShow <= bottomMargin && numberPrinted < numberToShow)
                {
                    numberPrinted++;
                    tryToShow += lineHeight;
                }

                int heightGrayOut = numberPrinted * lineHeight;
                int xPosColumnGrayOut;
                // Shades the same alternate answer columns as the analysis table, over the rows
                // counted above.
                for (int kk = 0; kk < 5; kk++)
                {
                    xPosColumnGrayOut = (int)(xPosCommonLine + letterSize.Width + kk * 2 * eachAnswerSize.Width);
                    widthGrayOutClassAnswers = (int)eachAnswerSize.Width;
                    Rectangle r4 = new Rectangle(xPosColumnGrayOut, (int)yPos, widthGrayOutClassAnswers, heightGrayOut);
                    e.Graphics.FillRectangle(sb2, r4);
                }
                sb2.Dispose();

                // Draw student header row
                //
                e.Graphics.DrawString("ID", fontSubTitleBold, Brushes.Black, xPosStudentID, yPos);
                e.Graphics.DrawString("Student Name", fontSubTitleBold, Brushes.Black, xPosStudentName, yPos);
                if (whichTable == "Scores & Responses")
                {
                    // Max, Pts and % headings start half a digit past the score area's left edge
                    // and are one score sub-column apart, matching the values below.
                    xPos = xPosAfterTriesLine + 0.5f * numberSize.Width;
                    e.Graphics.DrawString("Max", fontSubTitleBold, Brushes.Black, xPos, yPos);
                    e.Graphics.DrawString("Pts", fontSubTitleBold, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);
                    e.Graphics.DrawString("%", fontSubTitleBold, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                }

                // Draw the header line showing the question numbers.
                //
                xPos = xPosCommonLine + 0.5f * numberSize.Width + 1.9f * letterSize.Width;
                // Question numbers use the same filter and right-edge limit as the analysis
                // header, starting at currentAnswer2; two-digit numbers shift 0.3 letters here.
                for (i = currentAnswer2; i <= listViewAnalysisTable.Columns.Count; i++)
                {
                    string strResponse = listViewAnswers.Items[i - 1].SubItems[2].Text;

                    if (!((strResponse == "") || (strResponse == "0")))
                    {
                        if (i.ToString().Length == 2)
                        {
                            e.Graphics.DrawString(i.ToString(), fontSubTitleBold, Brushes.Black, xPos - 0.3f * letterSize.Width, yPos);
                        }
                        else
                        {
                            e.Graphics.DrawString(i.ToString(), fontSubTitleBold, Brushes.Black, xPos, yPos);
                        }
                        xPos += eachAnswerSize.Width;

                        // Stop when the line reaches the right edge.
                        //
                        if (xPos > (rightMargin + 0.75 * (rightPaper - rightMargin)))
                        {
                            break;
                        }
                    }
                }

                // Print student responses.  
                //
                if (currentResponse2 == 0)
                {
                    // Position 0 means no student has been printed yet, and row positions are
                    // 1-based.
                    currentResponse2 = 1;
                }
                yPos += lineHeight;
                // row counts only items with a non-empty ID, so blank table-view items neither
                // print nor advance the position.
                int row = 1;
                foreach (ListViewItem lvi in listViewTableView.Items)
                {
                    string id = lvi.Text;

                    if (id != "")
                    {
                        // The first student printed on the first page is the top item 
                        // in listViewTableview.  The first student printed on later pages 
                        // is specified by currentResponse2.
                        //
                        if (row < currentResponse2)
                        {
                            // Students printed on earlier pages are skipped but still counted, so
                            // row reaches currentResponse2 exactly at the first unprinted one.
                            row++;
                        }
                        else
                        {
                            string lastName = "";
                            string firstName = "";
                            // Names are looked up the same way as in the layout pass; an unmatched
                            // ID prints a blank name.
                            foreach (ListViewItem lvi2 in listViewStudentNames.Items)
                            {
                                if (lvi2.Text == id)
                                {
                                    lastName = lvi2.SubItems[1].Text;
                                    firstName = lvi2.SubItems[2].Text;
                                    break;
                                }
                            }

                            string name = firstName + " " + lastName;

                            // Print the current line
                            //
                            e.Graphics.DrawString(id, printListFont, Brushes.Black, xPosStudentID, yPos);
                            e.Graphics.DrawString(name, printListFont, Brushes.Black, xPosStudentName, yPos);

                            xPos = xPosAfterTriesLine + 0.5f * numberSize.Width;
                            // Max shows the test's total points and Pts the student's points.
                            e.Graphics.DrawString(totalKeyPoints.ToString(), printListFont, Brushes.Black, xPos, yPos);
                            e.Graphics.DrawString(studentTestScores[id].ToString(), printListFont, Brushes.Black, xPos + xPosMiddleSize.Width, yPos);

                            // The helper's text is cut at its first period, so only the part
                            // before it prints in the % column.
                            string perf = Utilities.ConvertToTwoDecimalPlaces(studentTestScores[id], totalKeyPoints);

                            periodPos = perf.IndexOf('.');
                            if (periodPos >= 0)
                            {
                                perf = perf.Substring(0, periodPos);
                            }

                            double pct = 0;

                            // A zero total keeps pct at 0 rather than dividing by zero. For
                            // example, 6 of 8 points gives 0.75, which is not below a 0.70 mastery
                            // fraction, so it prints in the regular font.
                            if (totalKeyPoints != 0)
                            {
                                pct = studentTestScores[id] / totalKeyPoints;
                            }

                            // Scores below the mastery fraction are drawn in fontSubTitleBold. The
                            // others use the list font.
                            if (pct < masteryFraction)
                            {
                                e.Graphics.DrawString(perf + "%", fontSubTitleBold, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                            }
                            else
                            {
                                e.Graphics.DrawString(perf + "%", printListFont, Brushes.Black, xPos + 2 * xPosMiddleSize.Width, yPos);
                            }

                            // Draw student responses - each row of student responses is 
                            // stored as a string in studentAnswers.
                            //
                            string strAnswers = studentAnswers[id];
                            // Responses start at the same x as the analysis table's first answer
                            // column, so both tables' columns line up.
                            xPos = xPosCommonLine + 0.5f * numberSize.Width + 1.9f * letterSize.Width;

                            // Get the ListViewItem with the keyed test answers.
                            //
                            string qn = "";
                            // Item 0 of the analysis table holds the keyed answers used to judge
                            // each response.
                            ListViewItem lviAK = listViewAnalysisTable.Items[0];

                            // Print all answers in a row inside grid marks.
                            //
                            for (int jj = currentAnswer2; jj <= strAnswers.Length; jj++)
                            {
                                // jj is 1-based and bounded by the length of the student's answer
                                // string, so a shorter string leaves its trailing columns blank.
                                string strResponse = listViewAnswers.Items[jj - 1].SubItems[2].Text;

                                if (!((strResponse == "") || (strResponse == "0")))
                                {
                                    if (jj == 1)
                                    {
                                        qn = lviAK.Text;
                                    }
                                    else
                                    {
                                        qn = lviAK.SubItems[jj - 1].Text;
                                    }

                                    // A response equal to the key text prints in the list font and
                                    // any other prints bold. The key text must be a single
                                    // character to ever match.
                                    if (qn == strAnswers[jj - 1].ToString())
                                    {
                                        e.Graphics.DrawString(strAnswers[jj - 1].ToString(), printListFont, Brushes.Black, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(strAnswers[jj - 1].ToString(), fontSubTitleBold, Brushes.Black, xPos, yPos);
                                    }
                                    xPos += eachAnswerSize.Width;
                                    if (xPos > (rightMargin + 0.75 * (rightPaper - rightMargin)))
                                    {
                                        break;
                                    }
                                }
                            }

                            row++;
                            yPos += lineHeight;
                            // When the row ends below bottomMargin and more items follow, the page
                            // ends here. The last item never forces a break, so it may finish just
                            // past the margin.
                            if ((yPos > bottomMargin) && (lvi.Index < (listViewTableView.Items.Count - 1)))
                            {
                                e.HasMorePages = true;
                                pageNumber++;
                                break;
                            }
                        }
                    }
                }
                // row is now the position of the first student not yet printed: after positions 1
                // to 25 it is 26, which the next page uses to skip.
                currentResponse2 = row;

                currentAnswer2 = 11;
                // Responses finish when the next position passes the number of answer strings, for
                // example position 31 with 30 students. Non-empty table-view IDs and
                // studentAnswers entries must therefore correspond one to one.
                if ((currentAnswer2 > 10) && (currentResponse2 > studentAnswers.Count))
                {
                    boolFinishedResponses = true;
                }

                // Draw grid for Table 2.
                //
                // First get grid bottom.
                //
                float yPosBottom = yPos;

                // Create column lines array.
                //
                int numberRows = currentAnswer2 - oldAnswer2 + 6;
                // With oldAnswer2 at 1 there are 16 vertical lines: left edge, name start, score
                // start, between Max and Pts, between Pts and %, answer start, then ten answer
                // column boundaries.
                float[] arrayLinesAll = new float[numberRows];
                // The left edge moves right by however far xPosCommonLine was shifted to fit the
                // analysis labels.
                float xPosLineBottomOld = leftMargin + xPosCommonLine - xPosCommonLineSave;
                float xPosLineBottom = xPosLineBottomOld;
                for (int ii = 0; ii < numberRows; ii++)
                {
                    // Create a line array to hold the positions for the 
                    // vertical lines.
                    //
                    arrayLinesAll[ii] = xPosLineBottom;
                    if (ii == 0)
                    {
                        xPosLineBottom = xPosStudentName - 0.5f * letterSize.Width; 
                    } 
                    else if (ii == 1)
                    {                       
                        xPosLineBottom = xPosAfterTriesLine; 
                    } 
                    else if (ii == 2)
                    {                       
                        xPosLineBottom += xPosMiddleSize.Width;
                    } 
                    else if (ii == 3)
                    {                       
                        xPosLineBottom += xPosMiddleSize.Width;
                    } 
                    else if (ii == 4)
                    { 
                        xPosLineBottom = xPosCommonLine + letterSize.Width; 
                    } 
                    else
                    {
                        xPosLineBottom = xPosLineBottom + eachAnswerSize.Width;
                    }
                }
                // The loop advances one width past the last stored line, so subtracting it gives
                // the final vertical line, where every row line ends.
                float xPosRightLine = xPosLineBottom - eachAnswerSize.Width;

                // Print row lines.
                //
                float yCurr = yPosTopLine;
                while (yCurr <= yPosBottom)
                {
                    float hh;
                    // The top line spans only the score and answer area, because the ID and name
                    // columns start one row lower. The lines above and below the column-header row
                    // and the bottom line are doubled. Equality tests work because every y here is
                    // a whole number of line heights from the table top.
                    if (yCurr == yPosTopLine)
                    {
                        hh = xPosAfterTriesLine;
                        e.Graphics.DrawLine(p, hh, yCurr - 1, xPosRightLine, yCurr - 1);
                        e.Graphics.DrawLine(p, hh, yCurr, xPosRightLine, yCurr);
                    }
                    // Draw double lines between headings and numbers.
                    //
                    else if (yCurr <= (yPosTopLine + 2 * lineHeight))
                    {
                        e.Graphics.DrawLine(p, xPosLineBottomOld, yCurr - 1, xPosRightLine, yCurr - 1);
                        e.Graphics.DrawLine(p, xPosLineBottomOld, yCurr, xPosRightLine, yCurr);
                    }
                    else if (yCurr == yPosBottom)
                    {
                        e.Graphics.DrawLine(p, xPosLineBottomOld, yCurr - 1, xPosRightLine, yCurr - 1);
                        e.Graphics.DrawLine(p, xPosLineBottomOld, yCurr, xPosRightLine, yCurr);
                    }
                    else
                    {
                        e.Graphics.DrawLine(p, xPosLineBottomOld, yCurr, xPosRightLine, yCurr);
                    }

                    yCurr = yCurr + lineHeight;
                }

                // Print column lines.
                //
                for (int ii = 0; ii < arrayLinesAll.Length; ii++)
                {
                    // Get grid width from array.
                    //
                    float xPosLine = arrayLinesAll[ii];

                    // Draw lines.
                    //
                    if (ii == 0)
                    {
                        // The left edge is doubled from the second row down. The score start,
                        // answer start and right end are doubled and run the full height through
                        // the top heading row; the other lines start one row down.
                        e.Graphics.DrawLine(p, xPosLine - 1, yPosTopLine + lineHeight, xPosLine - 1, yPosBottom);
                        e.Graphics.DrawLine(p, xPosLine, yPosTopLine + lineHeight, xPosLine, yPosBottom);
                    }
                    else if ((ii == 1) || (ii == 3) || (ii == 4))
                    {
                        e.Graphics.DrawLine(p, xPosLine, yPosTopLine + lineHeight, xPosLine, yPosBottom);
                    }
                    else if ((ii == 2) || (ii == 5) || (ii == (arrayLinesAll.Length - 1)))
                    {
                        e.Graphics.DrawLine(p, xPosLine - 1, yPosTopLine, xPosLine - 1, yPosBottom);
                        e.Graphics.DrawLine(p, xPosLine, yPosTopLine, xPosLine, yPosBottom);
                    }
                    else
                    {
                        e.Graphics.DrawLine(p, xPosLine, yPosTopLine + lineHeight, xPosLine, yPosBottom);
                    }
                }

                // Limit calculations to responses earlier than the outer limit of the responses.
                //
                if (currentResponse2 <= studentAnswers.Count)
                {
                    // While students remain, the question position goes back to where this pass
                    // began, so the next page repeats the same question columns.
                    currentAnswer2 = oldAnswer2;
                }
                else if (currentAnswer2 <= listViewAnalysisTable.Columns.Count)
                {
                    currentResponse2 = 0;
                }

                // If more pages are present, do it now.
                //
                if (e.HasMorePages)
                {
                    // A break inside the student loop ends the page here, after the grid and
                    // footer are drawn; the next call resumes at currentResponse2.
                    this.PrintTradeMark(e);
                    return;
                }

                // Otherwise a three-line gap follows, and if that gap passes the bottom while rows
                // remain, a new page is started.
                yPos += 3 * lineHeight;

                // If there is not enough room below the last student response print on 
                // the next page.  If this is the last page, it will exit 
                //
                if ((yPos > bottomMargin) && (!(boolFinishedResponses)))
                {
                    e.HasMorePages = true;
                    this.PrintTradeMark(e);
                    pageNumber++;
                    return;
                }
            }
            //^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^
            // end of while (!(boolFinishedResponses))

            e.HasMorePages = false;
            // Both tables are complete: HasMorePages is false, so the run ends, and the footer
            // goes on this last page.
            this.PrintTradeMark(e);

            // Set pageNumber to 1 so it will restart from the beginning.
            //
            pageNumber = 1;

            // Free memory of objects made in printDoc_PrintPage.
            //
            if (this.fontTitle != null)
            {
                // The fonts are disposed and nulled so the next run's page 1 creates fresh ones
                // from the current list font.
                this.fontTitle.Dispose();
                this.fontTitle = null;
            }
            if (this.fontSubTitle != null)
            {
                this.fontSubTitle.Dispose();
                this.fontSubTitle = null;
            }
            if (this.fontSubTitleBold != null)
            {
                this.fontSubTitleBold.Dispose();
                this.fontSubTitleBold = null;
            }
        }

        //*****************************************************************************
        //*****************************************************************************
        //
        private string TruncateString(string stringToTruncate, float maxWidth, Font fontToUse, PrintPageEventArgs e)
        {
            // Removes characters from the end until the text, measured in printListFont, fits
            // maxWidth or becomes empty, then returns it with a leading space. An empty input
            // returns a single space.
            SizeF size = e.Graphics.MeasureString(stringToTruncate, this.printListFont);

            while (size.Width > maxWidth && stringToTruncate.Length > 0)
            {
                stringToTruncate = stringToTruncate.Substring(0, stringToTruncate.Length - 1);
                size = e.Graphics.MeasureString(stringToTruncate, this.printListFont);
            }

            return " " + stringToTruncate;
        }


        //*****************************************************************************
        //*****************************************************************************
        //
        private void PrintTradeMark(PrintPageEventArgs e)
        {
            // Draws a three-part footer line centered between the margins: a fixed name, a small
            // mark in a reduced font, then a credit line.
            SizeF bubbleScanSize = e.Graphics.MeasureString("BubbleScan", printListFont);

            // The reduced font is 0.6 of the list font's size; it is created on every call and
            // disposed before returning.
            Font tradeMarkFont = new Font(printListFont.Name, (float)0.6 * printListFont.Size, FontStyle.Regular);
            SizeF tmSize = e.Graphics.MeasureString("TM", tradeMarkFont);

            string tradeMarkText = "by Sample Vendor - www.sample-vendor.example";

            SizeF tradeMarkTextSize = e.Graphics.MeasureString(tradeMarkText, printListFont);

            float totalStringWidth = bubbleScanSize.Width + tmSize.Width + tradeMarkTextSize.Width;

            // Centers the combined width between the margins. With margins 75 and 775 and a total
            // width of 300, drawing starts at 275.
            float xStart = (rightMargin - leftMargin - totalStringWidth) / 2 + leftMargin;

            // The footer goes two lines below bottomMargin, unless content already ran past it, in
            // which case it goes one line below the current position. All three parts use the same
            // rule, so they stay on one line.
            if (yPos <= bottomMargin)
            {
                e.Graphics.DrawString("BubbleScan", printListFont, Brushes.Black, xStart, bottomMargin + (float)2.0 * lineHeight);
            }
            else
            {
                e.Graphics.DrawString("BubbleScan", printListFont, Brushes.Black, xStart, yPos + (float)1.0 * lineHeight);
            }

            if (yPos <= bottomMargin)
            {
                // The mark starts 5 units before the end of the name so it sits against it.
                e.Graphics.DrawString("TM", tradeMarkFont, Brushes.Black, xStart + bubbleScanSize.Width - 5, bottomMargin + (float)2.0 * lineHeight);
            }
            else
            {
                e.Graphics.DrawString("TM", tradeMarkFont, Brushes.Black, xStart + bubbleScanSize.Width - 5, yPos + (float)1.0 * lineHeight);
            }

            if (yPos <= bottomMargin)
            {
                e.Graphics.DrawString(tradeMarkText, printListFont, Brushes.Black, xStart + bubbleScanSize.Width + tmSize.Width, bottomMargin + (float)2.0 * lineHeight);
            }
            else
            {
                e.Graphics.DrawString(tradeMarkText, printListFont, Brushes.Black, xStart + bubbleScanSize.Width + tmSize.Width, yPos + (float)1.0 * lineHeight);
            }

            // Free the trademark font.
            //
            if (tradeMarkFont != null)
            {
                tradeMarkFont.Dispose();
                tradeMarkFont = null;
            }
        }
    }
}
