/*
 * Prints a one-page answer-card report for a single student using System.Drawing on a
 * PrintDocument. The constructor captures the test totals, the student's answer string, the
 * answer-key list view and the display flags, and attaches the page handler to the document.
 * PrintIt or DoMyPrintPreview then applies the page settings and starts printing, which raises
 * PrintPage. The handler draws the identity header and a four-column totals grid, then calls
 * FillStudentResponseCardColumns to lay out the questions in two 25-row columns with each student
 * answer, the key, and an X beside wrong answers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// Holds every value the page handler draws, because PrintPageEventArgs carries only the
    /// graphics surface and margins.
    /// </summary>
    class PrintStudentCardReport
    {
        /// <summary>
        /// Running vertical cursor for the header; each drawn row advances it by a multiple of
        /// lineHeight.
        /// </summary>
        private float yPos;
        private float xPos;
        private int lineHeight;
        /// <summary>
        /// Caller-chosen top of the content; raised to topMargin on the first page printed, and the
        /// raised value persists in this field.
        /// </summary>
        private float yPosStart;
        private float leftMargin, rightMargin, topMargin, bottomMargin;
        private float yTopOfCharts;
        private float yBottomOfCharts;
        private Font fontTitle, fontSubTitle, smallFont;
        /// <summary>
        /// Measured size of a single digit, used to indent one-character question IDs so they line
        /// up with two-character ones.
        /// </summary>
        private SizeF numberSize;

        private PrintDocument printDoc = null;
        private PageSettings pgSettings;

        private Font printListFont;
        private string testName, studentID, studentName;
        private double totalKeyPoints, totalStudentPoints;
        private string totalPointsPercentToString;
        string requiredStudentMasteryLevel;
        private int nAttempts;

        private ArrayList studentSectionPoints;
        private SortedList<string, double> sectionKeyList;
        private ArrayList sectionsInTest;
        /// <summary>
        /// Keyed by student ID; the value is a string with one answer character per question, in
        /// list-view order.
        /// </summary>
        private SortedList<string, string> studentAnswers;
        /// <summary>
        /// Each item's Text is the question ID and SubItems[1] holds the accepted answer characters
        /// for that question.
        /// </summary>
        private ListView listViewAnswers;

        private bool boolPrintStudentID = false;
        private bool boolPrintStudentName = false;
        private bool boolPrintTotalScoreMax = false;
        private bool boolPrintTotalScore = false;
        private bool boolPrintTotalPercent = false;

        private bool boolPrintMasteryLevel = false;

        private bool boolPrintSSMaxPts = false;
        private bool boolPrintSSPts = false;
        private bool boolPrintSSPercent = false;

        private bool boolPrintResponses = false;
        private bool boolPrintAnswers = false;
        private bool boolPrintAttempts = false;
        private bool boolPrintToDefault = false;
        private bool boolPrintToCard = false;
        private string triesBeforeShowWrong, triesBeforeShowKey;
        
        public PrintStudentCardReport(PrintDocument printDoc,
            PageSettings pgSettings, Font printListFont, string testName, string studentID, string studentName,
            double totalKeyPoints, double totalStudentPoints, string totalPointsPercentToString,
            string requiredStudentMasteryLevel, int nAttempts,
            ArrayList studentSectionPoints, SortedList<string, double> sectionKeyList,
            ArrayList sectionsInTest, SortedList<string, string> studentAnswers,
            ListView listViewAnswers,
            bool boolPrintStudentID, bool boolPrintStudentName, bool boolPrintTotalScoreMax,
            bool boolPrintTotalScore, bool boolPrintTotalPercent, bool boolPrintMasteryLevel,
            bool boolPrintSSMaxPts, bool boolPrintSSPts, bool boolPrintSSPercent,
            bool boolPrintResponses, bool boolPrintAnswers, bool boolPrintAttempts,
            bool boolPrintToDefault, bool boolPrintToCard, string triesBeforeShowWrong,
            string triesBeforeShowKey, float yPosStart)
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

            // The handler stays attached to printDoc, so every Print or preview on this document
            // runs printDoc_PrintPage with this instance's data.
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
        }

        /// <summary>
        /// When the dialog is shown, printing happens only if the user confirms with OK; otherwise
        /// Print is called directly on the current printer settings.
        /// </summary>
        public void PrintIt(bool boolShowPrintDialog)
        {
            // Page settings must be applied before Print or the preview, because the margins read
            // in the handler come from them.
            printDoc.DefaultPageSettings = pgSettings;

            PrintDialog printDlg = new PrintDialog();
            printDlg.Document = printDoc;

            if (boolShowPrintDialog)
            {
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    printDoc.Print();
                }
            }
            else
            {
                printDoc.Print();
            }
            // The dialog is disposed only after Print returns, since the dialog and the document
            // share the printer settings during printing.
            printDlg.Dispose();
        }

        /// <summary>
        /// The preview dialog renders pages by raising the same PrintPage handler, so the preview
        /// matches the printed card.
        /// </summary>
        public void DoMyPrintPreview()
        {
            printDoc.DefaultPageSettings = pgSettings;

            PrintPreviewDialog printPreviewDlg = new PrintPreviewDialog();
            printPreviewDlg.Document = printDoc;

            printPreviewDlg.ShowDialog();
            printPreviewDlg.Dispose();
        }
        
        /// <summary>
        /// Draws the whole report on one page; layout uses fixed hundredths-of-an-inch coordinates
        /// for the card area, with only the bottom margin taken from the page.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            bottomMargin = e.MarginBounds.Bottom;
            leftMargin = 287;
            rightMargin = 562.0F;
            topMargin = 50;
            // Keeps content from starting above the fixed 50-unit top margin.
            if (yPosStart < topMargin)
            {
                yPosStart = topMargin;
            }
            yPos = yPosStart;

            lineHeight = printListFont.Height;
            numberSize = e.Graphics.MeasureString("8", printListFont);

            yTopOfCharts = topMargin + 6 * lineHeight;
            yBottomOfCharts = bottomMargin - 5;

            yPos += lineHeight;
            // Fonts are created per page and disposed at the end of the handler, so they never
            // outlive one page.
            fontTitle = new Font(printListFont.Name, printListFont.Size * 1.25F, FontStyle.Bold);
            fontSubTitle = new Font(printListFont.Name, printListFont.Size * 1.0F, FontStyle.Bold);
            smallFont = new Font("Arial", 8, FontStyle.Regular);

            SizeF fakeSize;

            string s;

            if (boolPrintStudentID)
            {
                s = "Student ID:";
                e.Graphics.DrawString(s, printListFont, Brushes.Black, leftMargin, yPos);
                // The label is measured with four trailing spaces so the value starts a fixed gap
                // after the label text.
                fakeSize = e.Graphics.MeasureString("Student ID:    ", printListFont);
                xPos = leftMargin + fakeSize.Width;
                e.Graphics.DrawString(studentID, fontSubTitle, Brushes.Black, xPos, yPos);
                yPos += (1.25F) * lineHeight;
            }

            if (boolPrintStudentName)
            {
                s = "Name:";
                e.Graphics.DrawString(s, printListFont, Brushes.Black, leftMargin, yPos);
                fakeSize = e.Graphics.MeasureString("Name:    ", printListFont);
                xPos = leftMargin + fakeSize.Width;
                e.Graphics.DrawString(studentName, fontSubTitle, Brushes.Black, xPos, yPos);
                yPos += (1.25F) * lineHeight;
            }

            s = "Test Name:";
            e.Graphics.DrawString(s, printListFont, Brushes.Black, leftMargin, yPos);
            fakeSize = e.Graphics.MeasureString("Test Name:    ", printListFont);
            xPos = leftMargin + fakeSize.Width;
            e.Graphics.DrawString(testName, fontSubTitle, Brushes.Black, xPos, yPos);
            yPos += (1.25F) * lineHeight;

            s = "Date:";
            e.Graphics.DrawString(s, printListFont, Brushes.Black, leftMargin, yPos);
            fakeSize = e.Graphics.MeasureString("Date:    ", printListFont);
            xPos = leftMargin + fakeSize.Width;
            // The date is the day of printing, not a stored test date.
            string dateNow = System.DateTime.Now.ToShortDateString();
            e.Graphics.DrawString(dateNow, fontSubTitle, Brushes.Black, xPos, yPos);
            yPos += (2.5F) * lineHeight;

            Pen myPen = Pens.Black;
            // Splits the 275-unit card width into quarters: 287 + 68.75 = 355.75, 424.5 and
            // 493.25, giving four equal grid columns.
            float xPos2 = leftMargin + (rightMargin - leftMargin) / 4;
            float xPos3 = leftMargin + 2 * (rightMargin - leftMargin) / 4;
            float xPos4 = leftMargin + 3 * (rightMargin - leftMargin) / 4;
            // Two grid rows, each 1.25 lines tall: a caption row and a value row.
            float yPos2 = yPos + (1.25F) * lineHeight;
            float yPos3 = yPos + (2.5F) * lineHeight;

            e.Graphics.DrawLine(myPen, leftMargin, yPos, rightMargin, yPos);
            e.Graphics.DrawLine(myPen, leftMargin, yPos2, rightMargin, yPos2);
            e.Graphics.DrawLine(myPen, leftMargin, yPos3, rightMargin, yPos3);
            e.Graphics.DrawLine(myPen, leftMargin, yPos, leftMargin, yPos3);
            e.Graphics.DrawLine(myPen, xPos2, yPos, xPos2, yPos3);
            e.Graphics.DrawLine(myPen, xPos3, yPos, xPos3, yPos3);
            e.Graphics.DrawLine(myPen, xPos4, yPos, xPos4, yPos3);
            e.Graphics.DrawLine(myPen, rightMargin, yPos, rightMargin, yPos3);

            e.Graphics.DrawString("# Questions", smallFont, Brushes.Black, leftMargin + 2, yPos + 4);
            e.Graphics.DrawString("# Correct", smallFont, Brushes.Black, xPos2 + 8, yPos + 4);
            e.Graphics.DrawString("# Wrong", smallFont, Brushes.Black, xPos3 + 10, yPos + 4);
            e.Graphics.DrawString("Grade", smallFont, Brushes.Black, xPos4 + 17, yPos + 4);
            
            // Moves the cursor into the value row so the totals sit below their captions.
            yPos += (1.25F) * lineHeight;

            // Wrong count is derived from points, e.g. 50 key points and 42 earned give 8 wrong;
            // this matches question counts only when each question is worth one point.
            double totalWrong = totalKeyPoints - totalStudentPoints;
            // The percent arrives already formatted as text; only the percent sign is appended
            // here.
            string gradeText = totalPointsPercentToString + "%";

            e.Graphics.DrawString(totalKeyPoints.ToString(), printListFont, Brushes.Black, leftMargin + 25, yPos + 2.8F);
            e.Graphics.DrawString(totalStudentPoints.ToString(), printListFont, Brushes.Black, xPos2 + 25, yPos + 2.8F);
            e.Graphics.DrawString(totalWrong.ToString(), printListFont, Brushes.Black, xPos3 + 27, yPos + 2.8F);
            e.Graphics.DrawString(gradeText, printListFont, Brushes.Black, xPos4 + 22, yPos + 2.8F);
            
            // Leaves a gap of three lines between the totals grid and the answer columns.
            yPos += (3) * lineHeight;

            FillStudentResponseCardColumns(leftMargin, e, yPos, myPen);
            
            // The report is always a single page, so any drawing that runs past the bottom margin
            // is clipped rather than continued.
            e.HasMorePages = false;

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
            if (smallFont != null)
            {
                smallFont.Dispose();
                smallFont = null;
            }
        }

        /// <summary>
        /// The yPos parameter shadows the field, so cursor movement here does not change the field.
        /// Returns true in every case.
        /// </summary>
        bool FillStudentResponseCardColumns(float leftBoundary,
            PrintPageEventArgs e, float yPos, Pen linePen)
        {
            bool boolRetVal = true;

            // The divider at 424.5 is the same x as the grid's middle line (xPos3), splitting the
            // card into the left and right answer columns.
            e.Graphics.DrawLine(linePen, 424.5F, yPos, 424.5F, yPos + (33.5F) * lineHeight);
            // Rule under the two header rows, which together are two lines tall.
            e.Graphics.DrawLine(linePen, leftMargin, yPos + (2) * lineHeight, rightMargin, yPos + (2) * lineHeight);

            e.Graphics.DrawString("Qstn", printListFont, Brushes.Black, leftBoundary + 7, yPos);
            e.Graphics.DrawString("Answers", printListFont, Brushes.Black, 347F, yPos);
            e.Graphics.DrawString("Qstn", printListFont, Brushes.Black, 431.5F, yPos);
            e.Graphics.DrawString("Answers", printListFont, Brushes.Black, 484.5F, yPos);

            yPos += (1) * lineHeight;
            float xStart = leftMargin + 7;
            float xStu = 332;
            float xAnswer = 347;
            float xCorrect = 377;
            // Horizontal offset from the left column to the right one: 294 + 137.5 = 431.5 and 347
            // + 137.5 = 484.5, matching the right-hand header positions.
            float cOff = 137.5F;

            e.Graphics.DrawString("1-25", printListFont, Brushes.Black, xStart, yPos);
            e.Graphics.DrawString("Stu", printListFont, Brushes.Black, xAnswer, yPos);
            e.Graphics.DrawString("Cor", printListFont, Brushes.Black, xCorrect, yPos);

            e.Graphics.DrawString("26-50", printListFont, Brushes.Black, xStart + cOff, yPos);
            e.Graphics.DrawString("Stu", printListFont, Brushes.Black, xAnswer + cOff, yPos);
            e.Graphics.DrawString("Cor", printListFont, Brushes.Black, xCorrect + cOff, yPos);

            yPos += (1.5F) * lineHeight;
            float yStart = yPos;

            // SortedList's indexer throws KeyNotFoundException if no answers are stored for this
            // student ID.
            string studentResponses = studentAnswers[studentID];
            // Reset so the first 25 questions draw in the left column.
            cOff = 0;

            for (int nIndex = 0; nIndex < listViewAnswers.Items.Count; nIndex++)
            {
                // Switches to the right column once, at the 26th question, and restarts at the
                // first data row; questions after the 50th keep stacking down the right column.
                if (nIndex == 25)
                {
                    cOff = 137.5F;
                    yPos = yStart;
                }
                ListViewItem lvItem = listViewAnswers.Items[nIndex];

                string questionID = lvItem.Text;
                // The answer string is read by position, so it must have at least as many
                // characters as the list view has items or this indexing throws.
                string sStudentAnswer = studentResponses[nIndex].ToString();
                string sCorrectAnswersString = lvItem.SubItems[1].Text;
                bool boolStudentAnswer = false;

                // Substring test lets a key list several accepted answers, e.g. a key of "AC"
                // marks a student "C" as correct.
                if (sCorrectAnswersString.Contains(sStudentAnswer))
                {
                    boolStudentAnswer = true;
                }

                float f = 0;
                // A one-character ID such as "7" is shifted right by half a digit width so it
                // aligns under two-digit IDs like "17".
                if(questionID.Length == 1)
                {
                    f = numberSize.Width * 0.5F;
                }

                e.Graphics.DrawString(questionID, printListFont, Brushes.Black, xStart + f + cOff, yPos);
                e.Graphics.DrawString(sStudentAnswer, printListFont, Brushes.Black, (xAnswer + cOff + 6), yPos);
                e.Graphics.DrawString(sCorrectAnswersString, printListFont, Brushes.Black, (xCorrect + cOff + 6), yPos);

                // The X goes at xStu, left of the student answer, so wrong answers stand out in
                // the margin of each column.
                if (!boolStudentAnswer)
                {
                    e.Graphics.DrawString("X", printListFont, Brushes.Black, xStu + cOff, yPos);
                }
                yPos += (1.25F) * lineHeight;
            }

            return boolRetVal;
        }
    }
}
