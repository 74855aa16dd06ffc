/*
 * Lays out a printed test-analysis report from values passed to the constructor. The report has a
 * heading with summary statistics scaled to percent, an optional score-frequency bar chart, and an
 * optional item-analysis table copied from a ListView. PrintIt and DoMyPrintPreview only attach
 * the page settings and show a dialog; all drawing happens in printDoc_PrintPage, which the
 * constructor hooks to the document's PrintPage event. The sections are drawn in order down the
 * page. When the next piece does not fit above the bottom margin, the handler asks for another
 * page and returns, and the next call resumes from the progress fields. Table column widths are
 * measured from sample strings in the list font, so the number of questions in each block follows
 * the page width.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace LorviFen
{
	/// <summary>
	/// Prints the whole report through PrintPage callbacks. The fields pageNumber,
	/// boolFinishedBarChart, boolFinishedAnalysisTable and currentAnswer carry progress from one
	/// page to the next, so each call resumes where the last page stopped. Page 1 starts them
	/// afresh, and the last page sets pageNumber back to 1, so a second print or preview of the
	/// same report starts from the beginning.
	/// </summary>
	class PrintAnalysis
	{
		//Print heading for Data Analysis
		private int lineHeight;
		private float yPos;
		private float xPos;
		private float yPosStart;

		/// <summary>
		/// Top of the table block being drawn; the vertical grid lines run from here down to
		/// yPosBottomLine.
		/// </summary>
		private float yPosTopLine;
		private string testName;
		private int nChoices;
		private int periodPos;
		private float yPosBottomLine;

		string averageTestScore;
		string medianTestScore;
		string standardDeviation;
		string highScore;
		string lowScore;
		int nAnswers;

		private float leftMargin;
		private float rightMargin;
		private float topMargin;
		private float bottomMargin;

		/// <summary>
		/// Number of the page being drawn. Only the value 1 is tested, and it decides whether the
		/// heading and statistics are drawn and whether the progress fields are reset.
		/// </summary>
		private int pageNumber;
		
		private Font fontToUse;

		/// <summary>
		/// Set once the last block of question columns has been drawn; the table loop runs until
		/// then and spreads its blocks over as many pages as needed.
		/// </summary>
		private bool boolFinishedAnalysisTable;
		private bool boolFinishedBarChart;

		private PrintDocument printDoc;
		private PageSettings pgSettings;

		private Font printListFont;

		string krStatistic;
		double[] discrimIndex;

		int barWidthInt;
		int averageScoreInt;
		/// <summary>
		/// Maps a bar's starting score to the number of students in that bar, read in ascending key
		/// order. The middle chart loop expects the keys to sit on steps of barWidthInt counted
		/// from averageScoreInt - 4 * barWidthInt.
		/// </summary>
		SortedList<int, int> nScoresInBarChart;
		double totalPossibleScore;
		bool boolPrintFreqDistChart;
		bool boolPrintItemAnalysis;

		/// <summary>
		/// Measured when the table starts and reused for every later block and page.
		/// </summary>
		SizeF firstAnalysisColumnSize;
		SizeF eachAnswerSize;
		SizeF letterSize;
		SizeF numberSize;
		SizeF xPosMiddleSize;

		private string[] letters = new string[5];
		private string[] textInFirstColumn = new string[5];
		/// <summary>
		/// One-based number of the first question in the next table block. The value 1 means the
		/// table has not started, which triggers its title and column measurements.
		/// </summary>
		private int currentAnswer = 1;

		SortedList<string, string> studentAnswers;

		ListView listViewStudentNames;
		ListView listViewAnalysisTable;

		/// <summary>
		/// Left edge of the table's cell area: the left margin plus the width of "Discrim. Index",
		/// the widest row label.
		/// </summary>
		float xPosCommonLine;
		float xPosCommonLineSave;
		float xPosStart;

		/// <summary>
		/// Value of currentAnswer when the current block began, so currentAnswer - oldAnswer is the
		/// number of columns the block drew.
		/// </summary>
		int oldAnswer;

		/// <summary>
		/// Stores the report inputs in fields for the page handler and subscribes that handler to
		/// PrintPage, so the report is drawn by whichever print or preview later drives printDoc.
		/// lineHeight is the list font's height and spaces the text rows.
		/// </summary>
		public PrintAnalysis(PrintDocument printDoc, PageSettings pgSettings, Font printListFont, 
			float yPosStart, string testName,
			string averageTestScore, string medianTestScore,
			string standardDeviation, string highScore, string lowScore, int nAnswers, string krStatistic,
			double[] discrimIndex,
			int barWidthInt, int averageScoreInt, SortedList<int, int> nScoresInBarChart, 
			double totalPossibleScore, bool boolPrintFreqDistChart, bool boolPrintItemAnalysis,
			SortedList<string, string> studentAnswers, ListView listViewStudentNames,
			ListView listViewAnalysisTable)
		{
			this.printDoc = printDoc;
			this.pgSettings = pgSettings;
			this.printListFont = printListFont;
			this.yPosStart = yPosStart;
			this.testName = testName;

			this.averageTestScore = averageTestScore;
			this.medianTestScore = medianTestScore;
			this.standardDeviation = standardDeviation;
			this.highScore = highScore;
			this.lowScore = lowScore;
			this.nAnswers = nAnswers;

			this.krStatistic = krStatistic;

			this.discrimIndex = discrimIndex;

			this.barWidthInt = barWidthInt;
			this.averageScoreInt = averageScoreInt;
			this.nScoresInBarChart = nScoresInBarChart;
			this.totalPossibleScore = totalPossibleScore;
			this.boolPrintFreqDistChart = boolPrintFreqDistChart;
			this.boolPrintItemAnalysis = boolPrintItemAnalysis;

			this.studentAnswers = studentAnswers;
			this.listViewStudentNames = listViewStudentNames;
			this.listViewAnalysisTable = listViewAnalysisTable;

			yPosStart = 0;

			lineHeight = printListFont.Height;
			pageNumber = 1;
			printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
		}

		/// <summary>
		/// Lets the user pick a printer. Pages are drawn only if the dialog returns OK, through the
		/// PrintPage handler hooked in the constructor.
		/// </summary>
		public void PrintIt()
		{
			printDoc.DefaultPageSettings = pgSettings;

			PrintDialog pd = new PrintDialog();

			pd.Document = printDoc;
			if (pd.ShowDialog() == DialogResult.OK)
			{
				printDoc.Print();
			}
			pd.Dispose();
		}

		/// <summary>
		/// The preview dialog renders pages by raising PrintPage, so it runs the same handler and
		/// uses the same progress fields as printing.
		/// </summary>
		public void DoMyPrintPreview()
		{
			printDoc.DefaultPageSettings = pgSettings;

			PrintPreviewDialog ppdlg = new PrintPreviewDialog();
			ppdlg.Document = printDoc;
			ppdlg.ShowDialog();
			ppdlg.Dispose();
		}

		/// <summary>
		/// Draws one page: the heading and statistics on page 1, then the chart if it is enabled
		/// and not yet done, then as many table blocks as fit. A section that cannot fit sets
		/// HasMorePages, increments pageNumber and returns, leaving its finished flag false so the
		/// next call retries it.
		/// </summary>
		private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			leftMargin = e.MarginBounds.Left;
			rightMargin = e.MarginBounds.Right;
			topMargin = e.MarginBounds.Top;
			bottomMargin = e.MarginBounds.Bottom;

			// yPosStart persists across pages, so once raised to the top margin it stays there,
			// and each page starts drawing at that height.
			if (yPosStart < topMargin)
			{
				yPosStart = topMargin;
			}

			yPos = yPosStart;


			SizeF calcSize;


			//Print heading (always print this in pageNumber 1) and do data analysis over probably only a few pages

			if (pageNumber == 1)
			{
				boolFinishedBarChart = false;
				boolFinishedAnalysisTable = false;
				currentAnswer = 1;

				// The 1.5x bold title is centred by measuring it: x = (left + right - width) / 2.
				// The font is disposed as soon as the line is drawn.
				fontToUse = new Font(printListFont.Name, printListFont.Size * 1.5F, FontStyle.Bold);
				calcSize = e.Graphics.MeasureString("DATA ANALYSIS", fontToUse);
				xPos = ((leftMargin + rightMargin) - calcSize.Width) / 2;

				e.Graphics.DrawString("DATA ANALYSIS", fontToUse, Brushes.Black, xPos, yPos);

				yPos += 2 * calcSize.Height;

				fontToUse.Dispose();
				fontToUse = null;

				fontToUse = new Font(printListFont.Name, printListFont.Size * 1.2F, FontStyle.Bold);

				xPos = leftMargin;

				e.Graphics.DrawString("TEST NAME:  " + testName, fontToUse, Brushes.Black, xPos, yPos);
				yPos += 2 * lineHeight;

				fontToUse.Dispose();
				fontToUse = null;

				//Print statistics
				double per100Factor = (100.0 / totalPossibleScore);
				// Scores arrive as raw-point strings and are scaled to percent of
				// totalPossibleScore. With 50 points possible, an average of "40" becomes 40 * 2 =
				// 80.
				double averageTestScoreD = Convert.ToDouble(averageTestScore) * per100Factor;
				double medianTestScoreD = Convert.ToDouble(medianTestScore) * per100Factor;
				double highScoreD = Convert.ToDouble(highScore) * per100Factor;
				double lowScoreD = Convert.ToDouble(lowScore) * per100Factor;
				// This value is printed as is when standardDeviation is empty: one raw point
				// expressed as a percent, which is 2 when 50 points are possible.
				double standardDeviationD = 1.0 * per100Factor;

				string averageTestScoreText = "";
				string medianTestScoreText = "";
				string highScoreText = "";
				string lowScoreText = "";
				string standardDeviationText = "";
				if (standardDeviation != "")
				{
					standardDeviationD = Convert.ToDouble(standardDeviation) * per100Factor;
				}

				averageTestScoreText = Utilities.ConvertToTwoDecimalPlaces(averageTestScoreD, 100.0) + "%";
				medianTestScoreText = Utilities.ConvertToTwoDecimalPlaces(medianTestScoreD, 100.0) + "%";
				highScoreText = Utilities.ConvertToTwoDecimalPlaces(highScoreD, 100.0) + "%";
				lowScoreText = Utilities.ConvertToTwoDecimalPlaces(lowScoreD, 100.0) + "%";
				standardDeviationText = Utilities.ConvertToTwoDecimalPlaces(standardDeviationD, 100.0) + "%";

				fontToUse = new Font(printListFont.Name, printListFont.Size * 1.2F, FontStyle.Regular);

				string averageText = "Average Score:   " + averageTestScoreText;
				e.Graphics.DrawString(averageText, fontToUse, Brushes.Black, xPos, yPos);
				yPos += 2 * lineHeight;

				string medianText = "Median Score:   " + medianTestScoreText;
				e.Graphics.DrawString(medianText, fontToUse, Brushes.Black, xPos, yPos);
				yPos += 2 * lineHeight;

				string standardDeviationDText = "Standard Deviation:   " + standardDeviationText;
				e.Graphics.DrawString(standardDeviationDText, fontToUse, Brushes.Black, xPos, yPos);
				yPos += 2 * lineHeight;

				string highText = "High Score:   " + highScoreText;
				e.Graphics.DrawString(highText, fontToUse, Brushes.Black, xPos, yPos);
				yPos += 2 * lineHeight;

				string lowText = "Low Score:   " + lowScoreText;
				e.Graphics.DrawString(lowText, fontToUse, Brushes.Black, xPos, yPos);
				yPos += 2 * lineHeight;

				string krText = "Kuder-Richardson Reliability Coefficient 20:   " + krStatistic;
				e.Graphics.DrawString(krText, fontToUse, Brushes.Black, xPos, yPos);
				// Four line heights leave a gap before the chart or table that follows.
				yPos += 4 * lineHeight;

				fontToUse.Dispose();
				fontToUse = null;
			}

			//Print bar chart
			if ((boolPrintFreqDistChart == true) && (boolFinishedBarChart == false))
			{
				// The two passes total the students who go into the end bars. A key equal to the
				// upper threshold counts as high, while a key equal to the lower threshold gets a
				// regular bar.
				int nScoresTooLowToHaveSeperateBarCount = 0;
				int nScoresTooHighToHaveSeperateBarCount = 0;

				// Only scores within four bar widths of the average get their own bars. With an
				// average of 30 and a bar width of 5, keys 10 up to 45 are drawn separately, and
				// keys below 10 or at 50 and above are totalled into one bar at each end.
				int hypotheticalScoreMinForValidBarChart = (averageScoreInt - 4 * barWidthInt);
				int hypotheticalScoreMaxForValidBarChart = (averageScoreInt + 4 * barWidthInt);

				int score = 0;

				//Only count scores that are outside of standard deviation or +/- 4 bars from the average - we want no zero height margins between bars
				foreach (KeyValuePair<int, int> kvp in nScoresInBarChart)
				{
					score = kvp.Key;
					if (score < hypotheticalScoreMinForValidBarChart)
					{
						nScoresTooLowToHaveSeperateBarCount += kvp.Value;
					}
				}
				foreach (KeyValuePair<int, int> kvp in nScoresInBarChart)
				{
					score = kvp.Key;
					if (score >= hypotheticalScoreMaxForValidBarChart)
					{
						nScoresTooHighToHaveSeperateBarCount += kvp.Value;
					}
				}

				// Default slot width for each bar plus its gap, used when the standard deviation
				// is missing or zero.
				float barPlusLeftMarginWidth = 34F;
				if ((standardDeviation != "") && (Convert.ToDouble(standardDeviation) != 0.0))
				{
					// Counts slots by stepping from the average by barWidthInt, at most 8 steps
					// each way: down while the score stays above 0, and up while it stays within
					// totalPossibleScore. A bar width of 1 doubles the count because such bars
					// advance two slots. A side that hits the 8-step cap and has scores in its end
					// bar adds 2, for that bar and its gap.
					int nBarsNeeded = 0;
					int tempScore = averageScoreInt;
					int k = 0;
					int skipCount = 0;

					//Figure number bars needed for width - below
					while ((tempScore > 0) && (k < 8))
					{
						tempScore -= barWidthInt;
						nBarsNeeded++;
						k++;
						skipCount++;
					}
					if (barWidthInt == 1)
					{
						nBarsNeeded += skipCount;
					}
					if ((k == 8) && (tempScore > 0) && (nScoresTooLowToHaveSeperateBarCount > 0))
					{
						nBarsNeeded += 2;
					}

					tempScore = averageScoreInt;
					k = 0;
					skipCount = 0;
					while ((tempScore <= (int)totalPossibleScore) && (k < 8))
					{
						tempScore += barWidthInt;
						nBarsNeeded++;
						k++;
						skipCount++;
					}
					if (barWidthInt == 1)
					{
						nBarsNeeded += skipCount;
					}
					if ((k == 8) && (tempScore >= (int)totalPossibleScore) && (nScoresTooHighToHaveSeperateBarCount > 0))
					{
						nBarsNeeded += 2;
					}

					// Example: with 650 points between margins, less 100, an average of 30, a
					// width of 5 and 100 possible, there are 6 steps down and 8 up. That gives 14
					// slots, so each slot is 550 / 14, about 39.3.
					barPlusLeftMarginWidth = ((rightMargin - leftMargin) - 100) / nBarsNeeded;
				}

				int maxScoresInBar = 0;
				foreach (KeyValuePair<int, int> kvp in nScoresInBarChart)
				{
					if (kvp.Value > maxScoresInBar)
					{
						maxScoresInBar = kvp.Value;
					}
				}

				// The chart takes 3.5/11 of the printable height. Each student adds barChartHeight
				// / maxScoresInBar to a bar, so the key with the most students fills the chart
				// height.
				float barChartHeight = (bottomMargin - topMargin) * 3.5F / 11;
				float height1Bar = barChartHeight / maxScoresInBar;

				string scoreText = "0";

				//We are about to do a new page - exit to get one if one close up to bottom of page
				if (yPos + barChartHeight + 10 * lineHeight > bottomMargin)
				{
					// The chart plus ten lines of title and labels must fit. Otherwise the next
					// page retries it at yPosStart, with boolFinishedBarChart still false.
					e.HasMorePages = true;
					pageNumber++;
					return;
				}

				fontToUse = new Font(printListFont.Name, printListFont.Size * 1.2F, FontStyle.Regular);

				yPos += 3 * lineHeight;

				string text = "TEST SCORE FREQUENCY DISTRIBUTION";
				calcSize = e.Graphics.MeasureString(text, fontToUse);
				xPos = ((leftMargin + rightMargin) - calcSize.Width) / 2;
				e.Graphics.DrawString(text, fontToUse, Brushes.Black, xPos, yPos);

				yPos += 6 * lineHeight; //Put height on screen and on printout go here - then draw back off of here to look better

				// yPos now becomes the x axis: bars, grid lines and marks are drawn upward from
				// it, and score labels below it.
				yPos += barChartHeight;

				Pen myPen1 = Pens.Black;
				Brush myBrush1 = Brushes.Gray;

				// A local that hides the xPosStart field: the x of the frequency axis, 30 points
				// in from the margin. The first bar slot starts 20 points further right.
				float xPosStart = leftMargin + 30;

				xPos = xPosStart + 20;

				e.Graphics.DrawLine(myPen1, xPosStart, yPos, xPosStart, yPos - barChartHeight - lineHeight);
				e.Graphics.DrawString("Freq", fontToUse, Brushes.Black, leftMargin, yPos - barChartHeight - (2.5F * lineHeight));

				// Fraction of a slot that each bar fills, leaving a gap; a width of 5 gives 4/5. A
				// width of 1 fills the whole slot, and the gap comes from skipping a slot after
				// each bar instead.
				float colRedFactor = 1.0F;
				if (barWidthInt > 1)
				{
					colRedFactor = (float)((double)(barWidthInt - 1) / (double)barWidthInt);
				}

				//Fill in regions of nScoresInBarChart hidden through stupid Sorted List design between steps - have to hand do this AGAIN here
				if (nScoresTooLowToHaveSeperateBarCount != 0)
				{
					// The low end bar is labelled from 0 to the lower threshold. It takes two
					// slots, its own and a gap before the regular bars.
					float barHeight = nScoresTooLowToHaveSeperateBarCount * height1Bar;
					e.Graphics.FillRectangle(myBrush1, xPos, yPos - barHeight, barPlusLeftMarginWidth * colRedFactor, barHeight);
					e.Graphics.DrawString("0", fontToUse, Brushes.Black, xPos - 4, yPos + 0.5F * lineHeight);
					scoreText = Utilities.ConvertToTwoDecimalPlaces(hypotheticalScoreMinForValidBarChart, totalPossibleScore);
					scoreText = Utilities.TakeOutDecimalWherePossible(Convert.ToDouble(scoreText));
					e.Graphics.DrawString(scoreText, fontToUse, Brushes.Black,
						xPos + barPlusLeftMarginWidth * colRedFactor - 12, yPos + 1.5F * lineHeight);
					e.Graphics.DrawString("-", fontToUse, Brushes.Black,
						xPos + 0.5F * barPlusLeftMarginWidth * colRedFactor - 4, yPos + 1.0F * lineHeight);

					xPos += 2 * barPlusLeftMarginWidth;
				}
				scoreText = "";

				// Tracks the score that the next slot stands for, starting at the lower threshold.
				// xPosLastBar keeps the x of that first regular slot for the average and deviation
				// marks.
				int tempScoreForPrintingText = hypotheticalScoreMinForValidBarChart;
				float xPosLastBar = xPos;

				//PRINT SCORE FREQUENCIES NOW (between the max and min thresholds) - the score ranges MUST be consecutive
				foreach (KeyValuePair<int, int> kvp in nScoresInBarChart)
				{
					if (kvp.Key >= hypotheticalScoreMinForValidBarChart)
					{
						if (kvp.Key >= hypotheticalScoreMaxForValidBarChart)
						{
							break;
						}
						int freqValue = kvp.Value;

						score = kvp.Key;

						// Empty ranges between keys still get a slot and a start label, and each
						// missing step of barWidthInt moves one slot right. Keys must lie on this
						// grid, since a key between steps never equals tempScoreForPrintingText.
						while (score != tempScoreForPrintingText)
						{
							scoreText = Utilities.ConvertToTwoDecimalPlaces(tempScoreForPrintingText, totalPossibleScore);
							scoreText = Utilities.TakeOutDecimalWherePossible(Convert.ToDouble(scoreText));
							e.Graphics.DrawString(scoreText, fontToUse, Brushes.Black, xPos - 12, yPos + 0.5F * lineHeight);

							tempScoreForPrintingText += barWidthInt;
							xPos += barPlusLeftMarginWidth;
						}

						float barHeight = freqValue * height1Bar;
						e.Graphics.FillRectangle(myBrush1, xPos, yPos - barHeight, barPlusLeftMarginWidth * colRedFactor, barHeight);

						int printValueFromScore = 0;
						// Labels start at 0 even for a bar whose key is negative, and the end
						// label is capped at totalPossibleScore. Key 25 with a width of 5 is
						// labelled 25 to 29 before formatting.
						if (score >= 0)
						{
							printValueFromScore = score;
						}
						scoreText = Utilities.ConvertToTwoDecimalPlaces(printValueFromScore, totalPossibleScore);
						scoreText = Utilities.TakeOutDecimalWherePossible(Convert.ToDouble(scoreText));
						// Labels are shifted left so they sit under the bar's start: by 4 points
						// for one character and by 12 for longer text.
						float correctionFactor = 4.0F;
						if (scoreText.Length > 1)
						{
							correctionFactor = 12.0F;
						}
						e.Graphics.DrawString(scoreText, fontToUse, Brushes.Black, xPos - correctionFactor, yPos + 0.5F * lineHeight);

						double printEndScore = score + barWidthInt - 1;
						if (printEndScore > totalPossibleScore)
						{
							printEndScore = totalPossibleScore;
						}
						scoreText = Utilities.ConvertToTwoDecimalPlaces(printEndScore, totalPossibleScore);
						scoreText = Utilities.TakeOutDecimalWherePossible(Convert.ToDouble(scoreText));
						e.Graphics.DrawString(scoreText, fontToUse, Brushes.Black,
							xPos - 12 + barPlusLeftMarginWidth * colRedFactor, yPos + 1.5F * lineHeight);
						e.Graphics.DrawString("-", fontToUse, Brushes.Black,
							xPos + 0.5F * barPlusLeftMarginWidth * colRedFactor - 4, yPos + 1.0F * lineHeight);

						// Bars of width 1 use two slots, matching the doubled count in
						// nBarsNeeded.
						if (barWidthInt == 1)
						{
							xPos += 2 * barPlusLeftMarginWidth;
						}
						else
						{
							xPos += barPlusLeftMarginWidth;
						}
						// The next expected key, so the gap-filling loop starts from here on the
						// following bar.
						tempScoreForPrintingText = score + barWidthInt;
					}
				}

				//Fill in regions of nScoresInBarChart hidden through stupid Sorted List design between steps - have to hand do this AGAIN here
				if (nScoresTooHighToHaveSeperateBarCount != 0)
				{
					// One empty slot separates the upper end bar, which is labelled from the upper
					// threshold to a fixed 100.
					xPos += barPlusLeftMarginWidth;
					float barHeight = nScoresTooHighToHaveSeperateBarCount * height1Bar;
					e.Graphics.FillRectangle(myBrush1, xPos, yPos - barHeight, barPlusLeftMarginWidth * colRedFactor, barHeight);
				
					scoreText = Utilities.ConvertToTwoDecimalPlaces(hypotheticalScoreMaxForValidBarChart, totalPossibleScore);
					scoreText = Utilities.TakeOutDecimalWherePossible(Convert.ToDouble(scoreText));
					e.Graphics.DrawString(scoreText, fontToUse, Brushes.Black, xPos - 4, yPos + 0.5F * lineHeight);
					e.Graphics.DrawString("100", fontToUse, Brushes.Black,
						xPos + barPlusLeftMarginWidth * colRedFactor - 16, yPos + 1.5F * lineHeight);
					e.Graphics.DrawString("-", fontToUse, Brushes.Black,
						xPos + 0.5F * barPlusLeftMarginWidth * colRedFactor - 4, yPos + 1.0F * lineHeight);
				}

				// Right end of the x axis; the +1S and +2S marks are drawn only if they fall
				// before it.
				float xPosEnd = xPos;

				e.Graphics.DrawLine(myPen1, xPosStart, yPos,
					xPosEnd, yPos);
				e.Graphics.DrawString("% Score", fontToUse, Brushes.Black, xPosEnd + 12, yPos - 0.5F * lineHeight);

				Pen myPen2 = new Pen(Color.Black, 1);
				Pen myPen3 = new Pen(Color.Black, 1);

				myPen2.DashStyle = DashStyle.Dash;

				// Thins the frequency grid to at most five lines. A tallest bar of 12 gives (12 -
				// 1) / 5 + 1 = 3, so lines are drawn at 3, 6, 9 and 12.
				int freqReduceFactor = 1;
				if (maxScoresInBar > 5)
				{
					freqReduceFactor = (maxScoresInBar - 1) / 5 + 1;
				}

				for (int k = freqReduceFactor; k <= maxScoresInBar; k += freqReduceFactor)
				{
					float yP = k * height1Bar;

					e.Graphics.DrawLine(myPen2, xPosStart, yPos - yP, xPosEnd, yPos - yP);
					e.Graphics.DrawString(k.ToString(), fontToUse, Brushes.Black,
						leftMargin, yPos - yP - 0.5F * lineHeight);
				}

				double averageScoreD = Convert.ToDouble(averageTestScore);
				// Marks are placed by converting a score to slots counted from the lower
				// threshold. An average of 32.5, a threshold of 10 and a width of 5 give 4.5 slots
				// right of xPosLastBar.
				float avgNumberMarkX = xPosLastBar + barPlusLeftMarginWidth * ((float)averageScoreD - hypotheticalScoreMinForValidBarChart) / barWidthInt;


				//two standard deviations
				double standardDeviationD1 = 0.0;
				if (standardDeviation != "")
				{
					standardDeviationD1 = Convert.ToDouble(standardDeviation);
				}

				// The ±1 and ±2 standard deviation marks use the same conversion. When
				// standardDeviation is empty or zero, none of them or their labels are drawn, only
				// the average.
				float m2StandardDeviationMarkX = (float)(averageScoreD - 2.0 * standardDeviationD1);
				m2StandardDeviationMarkX = xPosLastBar + barPlusLeftMarginWidth * (m2StandardDeviationMarkX - hypotheticalScoreMinForValidBarChart) / barWidthInt;

				float m1StandardDeviationMarkX = (float)(averageScoreD - standardDeviationD1);
				m1StandardDeviationMarkX = xPosLastBar + barPlusLeftMarginWidth * (m1StandardDeviationMarkX - hypotheticalScoreMinForValidBarChart) / barWidthInt;

				float p1StandardDeviationMarkX = (float)(averageScoreD + standardDeviationD1);
				p1StandardDeviationMarkX = xPosLastBar + barPlusLeftMarginWidth * (p1StandardDeviationMarkX - hypotheticalScoreMinForValidBarChart) / barWidthInt;

				float p2StandardDeviationMarkX = (float)(averageScoreD + 2.0 * standardDeviationD1);
				p2StandardDeviationMarkX = xPosLastBar + barPlusLeftMarginWidth * (p2StandardDeviationMarkX - hypotheticalScoreMinForValidBarChart) / barWidthInt;

				// Left-side marks that fall at or before the frequency axis are dropped, as are
				// right-side marks that reach xPosEnd.
				if (standardDeviationD1 != 0.0)
				{
					if (m2StandardDeviationMarkX > xPosStart)
					{
						e.Graphics.DrawLine(myPen3, m2StandardDeviationMarkX, yPos, m2StandardDeviationMarkX, yPos - barChartHeight - lineHeight);
					}
					if (m1StandardDeviationMarkX > xPosStart)
					{
						e.Graphics.DrawLine(myPen3, m1StandardDeviationMarkX, yPos, m1StandardDeviationMarkX, yPos - barChartHeight - lineHeight);
					}
				}

				e.Graphics.DrawLine(myPen3, avgNumberMarkX, yPos, avgNumberMarkX, yPos - barChartHeight - lineHeight);

				if (standardDeviationD1 != 0.0)
				{
					if (p1StandardDeviationMarkX < xPosEnd)
					{
						e.Graphics.DrawLine(myPen3, p1StandardDeviationMarkX, yPos, p1StandardDeviationMarkX, yPos - barChartHeight - lineHeight);
					}
					if (p2StandardDeviationMarkX < xPosEnd)
					{
						e.Graphics.DrawLine(myPen3, p2StandardDeviationMarkX, yPos, p2StandardDeviationMarkX, yPos - barChartHeight - lineHeight);
					}

					if (m2StandardDeviationMarkX > xPosStart)
					{
						e.Graphics.DrawString("-2S", fontToUse, Brushes.Black, m2StandardDeviationMarkX -
							15, yPos - barChartHeight - (2.5F * lineHeight));
					}
					if (m1StandardDeviationMarkX > xPosStart)
					{
						e.Graphics.DrawString("-1S", fontToUse, Brushes.Black, m1StandardDeviationMarkX -
							15, yPos - barChartHeight - (2.5F * lineHeight));
					}
				}
				e.Graphics.DrawString("AVG", fontToUse, Brushes.Black, avgNumberMarkX -
					15, yPos - barChartHeight - (2.5F * lineHeight));

				if (standardDeviationD1 != 0.0)
				{
					if (p1StandardDeviationMarkX < xPosEnd)
					{
						e.Graphics.DrawString("1S", fontToUse, Brushes.Black, p1StandardDeviationMarkX -
							15, yPos - barChartHeight - (2.5F * lineHeight));
					}
					if (p2StandardDeviationMarkX < xPosEnd)
					{
						e.Graphics.DrawString("2S", fontToUse, Brushes.Black, p2StandardDeviationMarkX -
							15, yPos - barChartHeight - (2.5F * lineHeight));
					}
				}
				// Only the two pens created here are disposed; Pens.Black is a shared stock pen
				// and is left alone.
				myPen2.Dispose();
				myPen3.Dispose();
				fontToUse.Dispose();
				fontToUse = null;

				// Set only after the whole chart is drawn, so a later page never redraws it.
				boolFinishedBarChart = true;
			}

			// Both margins are reset from MarginBounds on every page, so the 5-point widening does
			// not accumulate.
			leftMargin = e.MarginBounds.Left - 5; //Put a little MORE space at left margin - this looks better
			rightMargin = e.MarginBounds.Right + 5;
			
			//Print Item Analysis (must always do this last in any page count, but some of it is done on page 1)
			while ((boolFinishedAnalysisTable == false) && (boolPrintItemAnalysis == true))
			{
				//Go onto first item analysis column and new page at 0 - this is a strange situation
				if (currentAnswer == 1)
				{
					// While currentAnswer is 1 the table title has not been drawn. After a chart
					// on the same page, six lines of space come first. With fewer than twelve
					// lines left, the title moves to the next page, where yPos equals yPosStart
					// and no gap is added.
					if (yPos != yPosStart)
					{
						yPos += 6 * lineHeight;
					}

					if (yPos + 12 * lineHeight > bottomMargin)
					{
						e.HasMorePages = true;
						pageNumber++;
						return;
					}

					//Make widths needed to do dynamic sizing of pages

					firstAnalysisColumnSize = e.Graphics.MeasureString("Discrim. Index", printListFont);
					// Each question column is as wide as "888", or "8888" once the table has more
					// than 100 columns, so the question numbers fit.
					eachAnswerSize = e.Graphics.MeasureString("888", printListFont);
					
					if (listViewAnalysisTable.Columns.Count > 100)//count includes one extra column Question #
					{
						eachAnswerSize = e.Graphics.MeasureString("8888", printListFont);
					}

					letterSize = e.Graphics.MeasureString("A", printListFont);
					numberSize = e.Graphics.MeasureString("8", printListFont);

					//These two are needed for printing item analysis with print preview
					xPosCommonLine = leftMargin;
					xPosCommonLineSave = xPosCommonLine;
					if (firstAnalysisColumnSize.Width > xPosCommonLine - leftMargin)
					{
						xPosCommonLine = firstAnalysisColumnSize.Width + leftMargin;
					}

					string numberSizeKeepTable = "   100";//Have to start the "100" out far enough to satisfy easy alignment on page outs
					xPosMiddleSize = e.Graphics.MeasureString(numberSizeKeepTable, printListFont);

					// Row labels start half a letter in from the left margin, because
					// xPosCommonLine minus the label width cancels back to leftMargin.
					xPosStart = xPosCommonLine - firstAnalysisColumnSize.Width + 0.5F * letterSize.Width;

					xPos = leftMargin;

					fontToUse = new Font(printListFont.Name, printListFont.Size * 1.2F, FontStyle.Regular);

					string text = "ITEM ANALYSIS";
					calcSize = e.Graphics.MeasureString(text, fontToUse);
					xPos = ((leftMargin + rightMargin) - calcSize.Width) / 2;
					e.Graphics.DrawString(text, fontToUse, Brushes.Black, xPos, yPos);

					yPos += 2 * calcSize.Height;

					fontToUse.Dispose();
					fontToUse = null;

					oldAnswer = 0;
				}

				// Each block is checked against twelve free lines. A block that does not fit goes
				// to the next page with currentAnswer unchanged.
				if (yPos + 12 * lineHeight > bottomMargin)
				{
					e.HasMorePages = true;
					pageNumber++;
					return;
				}

				oldAnswer = currentAnswer;

				yPosTopLine = yPos;

				e.Graphics.DrawString("Question >>", printListFont, Brushes.Black, xPosStart, yPos);
				xPos = xPosCommonLine + 0.5F * numberSize.Width + letterSize.Width;

				// The default means every remaining question fits in this block. Numbers are drawn
				// until the running x passes the right margin; the number whose step crossed it is
				// still drawn, and the next block starts after it. With x starting at 100, columns
				// 20 wide and a margin at 160, questions 1 to 4 are drawn and the next block
				// starts at 5.
				int currentAnswerForNextPage = (listViewAnalysisTable.Columns.Count + 1);//set for hypothetical next page (only overwritten later if > 0)
				for (int k = (currentAnswer); k <= listViewAnalysisTable.Columns.Count; k++)
				{
					e.Graphics.DrawString(k.ToString(), printListFont, Brushes.Black, xPos, yPos);
					xPos += eachAnswerSize.Width;

					if (xPos > rightMargin)
					{
						currentAnswerForNextPage = k + 1;

						break;
					}
				}
				yPos += lineHeight;

				e.Graphics.DrawString("Key", printListFont, Brushes.Black, xPosStart, yPos);
				xPos = xPosCommonLine + 0.5F * numberSize.Width + letterSize.Width;

				// Row 0 of the view is the key. Cell m is question m + 1, read from the item text
				// when m is 0 and from SubItems[m] otherwise. Each row loop stops at the same x as
				// the number row, so cells stay under their numbers.
				ListViewItem lvi = listViewAnalysisTable.Items[0];
				for (int m = (currentAnswer) - 1; m < listViewAnalysisTable.Columns.Count; m++)
				{
					string cellText = "";
					if (m == 0)
					{
						cellText = lvi.Text;
					}
					else
					{
						cellText = lvi.SubItems[m].Text;
					}

					e.Graphics.DrawString(cellText, printListFont, Brushes.Black, xPos, yPos);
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

				// The view's rows are the key, one row per choice, then four count rows, so this
				// loop stops once k reaches Items.Count - 6. With four choices (9 rows) it stops
				// after D, leaving nChoices at 4.
				nChoices = 0;
				for (int k = 0; k < 5; k++)
				{
					e.Graphics.DrawString(letters[k], printListFont, Brushes.Black, xPosStart, yPos);

					xPos = xPosCommonLine + 0.5F * numberSize.Width + letterSize.Width;

					ListViewItem lviI = listViewAnalysisTable.Items[k + 1];

					for (int m = (currentAnswer) - 1; m < listViewAnalysisTable.Columns.Count; m++)
					{
						string cellText = "";
						if (m == 0)
						{
							cellText = lviI.Text;
						}
						else
						{
							cellText = lviI.SubItems[m].Text;
						}

						//Strip out any decimals swallowed due to XML storage and reading
						periodPos = cellText.IndexOf('.');
						if (periodPos >= 0)
						{
							cellText = cellText.Substring(0, periodPos);
						}

						// Two-character values are moved left by 0.3 of a digit width so they look
						// centred in the column; for example "12.0" prints as "12".
						float centerXAdjust = xPos;
						if (cellText.Length > 1)
						{
							centerXAdjust = xPos - 0.3F * numberSize.Width;
						}

						e.Graphics.DrawString(cellText, printListFont, Brushes.Black, centerXAdjust, yPos);
						xPos += eachAnswerSize.Width;

						if (xPos > rightMargin)
						{
							break;
						}
					}
					yPos += lineHeight;
					nChoices++;

					if (k >= listViewAnalysisTable.Items.Count - 6)//must always be the final five rows of analysis table - work from bottom up (but first row is 0 - correct for it)
					{
						break;
					}
				}

				//KEY DONE - ANALYSIS STATS REMAIN (5)

				textInFirstColumn[0] = "No Answer";
				textInFirstColumn[1] = "?";
				textInFirstColumn[2] = "# Correct";
				textInFirstColumn[3] = "% Correct";
				textInFirstColumn[4] = "Discrim. Index";
				for (int k = 0; k < 5; k++)
				{
					e.Graphics.DrawString(textInFirstColumn[k], printListFont, Brushes.Black, xPosStart, yPos);

					xPos = xPosCommonLine + 0.5F * numberSize.Width + letterSize.Width;

					if (k < 4)
					{
						// The four count rows sit right after the choices, from Items[nChoices +
						// 1] onward.
						ListViewItem lviI = listViewAnalysisTable.Items[k + nChoices + 1];

						for (int m = (currentAnswer) - 1; m < listViewAnalysisTable.Columns.Count; m++)
						{
							string cellText = "";
							if (m == 0)
							{
								cellText = lviI.Text;
							}
							else
							{
								cellText = lviI.SubItems[m].Text;
							}

							//Strip out any decimals swallowed due to XML storage and reading
							periodPos = cellText.IndexOf('.');
							if (periodPos >= 0)
							{
								cellText = cellText.Substring(0, periodPos);
							}

							// Three-character values such as "100" shift left by 0.6 of a letter
							// width; shorter ones stay in place.
							float xPosAdjust = 0;
							if (cellText.Length == 2)
							{
								xPosAdjust = -0.0F * letterSize.Width;
							}
							else if (cellText.Length == 3)
							{
								xPosAdjust = -0.6F * letterSize.Width;
							}

							e.Graphics.DrawString(cellText, printListFont, Brushes.Black, xPos + xPosAdjust, yPos);
							xPos += eachAnswerSize.Width;

							if (xPos > rightMargin)
							{
								break;
							}
						}
					}
					else
					{
						//Print discrim index here and kill decimal point
						for (int m = (currentAnswer) - 1; m < listViewAnalysisTable.Columns.Count; m++)
						{
							// Drops a leading "0" before the point to fit the cell. For example,
							// "0.45" prints as ".45", "-0.50" as "-.50" and "1.00" as it is.
							string discrimIndex2 = Utilities.ConvertToTwoDecimalPlaces(discrimIndex[m], 100.0);
							periodPos = discrimIndex2.IndexOf('.');
							if (periodPos >= 1 && discrimIndex2[periodPos - 1] == '0')
							{
								discrimIndex2 = discrimIndex2.Remove(periodPos - 1, 1);
							}

							// Three-character values such as ".45" shift left by 0.2 of a letter
							// width.
							float xPosAdjust = 0;
							if (discrimIndex2.Length == 2)
							{
								xPosAdjust = 0.0F;
							}
							else if (discrimIndex2.Length == 3)
							{
								xPosAdjust = -0.2F * letterSize.Width;
							}

							e.Graphics.DrawString(discrimIndex2, printListFont, Brushes.Black, xPos + xPosAdjust, yPos);
							xPos += eachAnswerSize.Width;

							if (xPos > rightMargin)
							{
								break;
							}
						}
					}
					yPos += lineHeight;
				}
				// Takes effect for the next block, even when a page break follows.
				currentAnswer = currentAnswerForNextPage;

				//Always do regardless of page break or not - cannot put outside of while loop since number of lines does not, in general, fit onto page
				yPosBottomLine = yPos;
				
				//Print horizontal and vertical lines
				float[] yPosLines = new float[listViewAnalysisTable.Items.Count + 3];
				float yPosNow = yPosTopLine;
				for (int m = 0; m < listViewAnalysisTable.Items.Count + 3; m++)
				{
					yPosLines[m] = yPosNow;
					yPosNow += lineHeight;
				}

				// Vertical lines for a block of n = currentAnswer - oldAnswer questions: the label
				// column's left edge, the boundary after the labels, then one after each column, n
				// + 2 in all. xPosEndLine is that last line, where the horizontal lines stop.
				float[] xPosLines = new float[currentAnswer - oldAnswer + 2];
				float xPosNow = xPosStart - 0.5F * lineHeight;
				for (int m = 0; m < (currentAnswer - oldAnswer + 2); m++)
				{
					xPosLines[m] = xPosNow;
					if (m == 0)
					{
						xPosNow = xPosCommonLine + letterSize.Width;
					}
					else
					{
						xPosNow += eachAnswerSize.Width;
					}
				}
				float xPosEndLine = xPosNow - eachAnswerSize.Width;

				Pen myPen1 = Pens.Black;

				for (int k = 0; k < yPosLines.Length; k++)
				{
					float yPosNow2 = yPosLines[k];
					e.Graphics.DrawLine(myPen1, xPosStart - 0.5F * lineHeight, yPosNow2, xPosEndLine, yPosNow2);
				}
				for (int k = 0; k < xPosLines.Length; k++)
				{
					float xPosNow2 = xPosLines[k];
					e.Graphics.DrawLine(myPen1, xPosNow2, yPosTopLine, xPosNow2, yPosBottomLine);
				}

				// Three lines separate this block from the next, which starts at the first
				// unprinted question.
				yPos += 3 * lineHeight;

				if (currentAnswer > listViewAnalysisTable.Columns.Count)
				{
					boolFinishedAnalysisTable = true;
				}
			}
			// Releases any scaled font still held before the page ends.
			if (fontToUse != null)
			{
				fontToUse.Dispose();
				fontToUse = null;
			}

			// Reached only when no section returned early, so this page ends the report.
			e.HasMorePages = false;
			pageNumber = 1;
		}
	}
}
