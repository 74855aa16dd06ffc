/*
 * Drives the reports of a test through the forms and checks their output three ways: the pages a
 * print preview renders, the text of the PDF a print job produces, and the file an export writes.
 * WithCardsRead makes a table view named "Mine" as a setting step adjusts it, then builds a test
 * on it with the TableViewTests helpers, loads and reads the cards, and runs the report step.
 * Printing tests wrap that whole run in PrintedText. It waits for the print queue to empty before
 * and after, so exactly one new PDF can be picked out.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LorviFen.Tests
{
    public class ReportsTests
    {
        /// <summary>
        /// Checks the pages the preview dialog rendered through its PreviewPrintController and
        /// closes it; each page must carry some drawing. The report is rendered a second time, as
        /// a print after the preview runs it again, and must give the same pages.
        /// </summary>
        private static Action<Form> Preview(int pages)
        {
            return form =>
            {
                PrintPreviewControl control = ((PrintPreviewDialog)form).PrintPreviewControl;
                Color[][] first = Pages(control, pages);
                control.InvalidatePreview();
                Assert.Equal(first, Pages(control, pages));
                form.Close();
            };
        }

        private static Color[][] Pages(PrintPreviewControl control, int pages)
        {
            // The rendered pages sit in this private field; when it is still null, Refresh makes
            // the control draw so the pages exist.
            FieldInfo field = typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field.GetValue(control) == null)
            {
                control.Refresh();
            }
            PreviewPageInfo[] infos = (PreviewPageInfo[])field.GetValue(control);
            Assert.Equal(pages, infos.Length);
            return infos.Select(info =>
            {
                Bitmap page = new Bitmap(info.Image);
                // Sampling every fourth pixel across and down keeps the arrays small: a 400 by 600
                // image gives 100 times 150, or 15000, colours per page, still enough to tell two
                // renders apart.
                Color[] pixels = Enumerable.Range(0, page.Width / 4).SelectMany(x => Enumerable.Range(0, page.Height / 4).Select(y => page.GetPixel(4 * x, 4 * y))).ToArray();
                // A pixel with red below 100 and some alpha counts as ink, so a blank page fails
                // here.
                Assert.Contains(pixels, p => p.R < 100 && p.A > 0);
                return pixels;
            }).ToArray();
        }

        /// <summary>
        /// A test on a view "Mine" made from the default table view as the setting step changes
        /// it, with the cards read on its Table View page; then the body runs there.
        /// </summary>
        private static void WithCardsRead(Action<Form> setting, string[] questions, string[] cards, Action<Form> body, params Action<Form>[] dialogs)
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");
                Ui.WithDialogs(() => Ui.Click(welcome, "menuIOutputSettings"), form =>
                {
                    // Table View is chosen before the setting step, so that step can still change
                    // anything, including this choice.
                    Ui.Find<RadioButton>(form, "radioBtnTableView").Checked = true;
                    setting(form);
                    Ui.Find<TextBox>(form, "txtBoxNewOutputSettings").Text = "Mine";
                    Ui.Find<Button>(form, "btnNewOutputSettings").PerformClick();
                    form.Close();
                });
                // The test picks the new view by its name "Mine".
                welcome = TableViewTests.NewTestOnAGroup("Mine", false, questions);
                TableViewTests.LoadCards(cards);
                TableViewTests.OpenTest(welcome, form =>
                {
                    Ui.Find<Button>(form, "btnReadCards").PerformClick();
                    body(form);
                }, dialogs);
            });
        }

        /// <summary>
        /// Each question is "answer points section" and each card "ID|form|marks"; LoadCards turns
        /// the bars into tabs.
        /// </summary>
        private static readonly string[] fourQuestions = new[] { "A 1 S1", "AC 1 S1", "B 2 S2", "D 1 S2" };
        private static readonly string[] fourCards = new[] { "1001|A|ACBD", "1002|A|A BD", "1004|B|DBAA", "1005|B|C?CB" };

        private static Action<Form> Check(string setting)
        {
            return form => Ui.Find<CheckBox>(form, setting).Checked = true;
        }

        private static readonly Action<Form> asItIs = form => { };

        private static string Run(string program, string arguments)
        {
            // Output is redirected so it can be read, and it is read to the end before WaitForExit
            // so a full pipe cannot stall the child process.
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        private static void WaitForTheQueue()
        {
            // lpstat -o prints nothing once no job is queued; after 240 tries of 250 ms, about 60
            // seconds, the wait gives up and returns anyway.
            for (int k = 0; k < 240 && Run("lpstat", "-o") != ""; k++)
            {
                Thread.Sleep(250);
            }
        }

        /// <summary>
        /// Runs the step that prints and gives the text of the one PDF file that the printer, the
        /// cups-pdf queue, writes for it in the PDF folder of the user's home in /etc/passwd.
        /// </summary>
        private static string PrintedText(Action print)
        {
            // The sixth colon-separated field of an /etc/passwd line is the home directory; First
            // throws if no line carries the current user name.
            string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            string folder = Path.Combine(home, "PDF");
            // Waiting first lets earlier jobs finish writing, so their files land in the before
            // list and are not mistaken for this one.
            WaitForTheQueue();
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            print();
            WaitForTheQueue();
            // Assert.Single fails unless exactly one new file appeared; pdftotext -layout writes
            // the text to standard output with its columns spaced out, which the " +" patterns
            // below allow for.
            return Run("pdftotext", "-layout \"" + Assert.Single(Directory.GetFiles(folder).Except(before)) + "\" -");
        }

        /// <summary>
        /// Accepts the print dialog so the job goes to the printer.
        /// </summary>
        private static readonly Action<Form> printDialogOK = form => form.DialogResult = DialogResult.OK;

        [Fact]
        public void SummaryPreviewRendersTheTenQuestionReportAndTheFullOne()
        {
            WithCardsRead(asItIs, fourQuestions, fourCards, form => Ui.Find<Button>(form, "btnPreviewSummary").PerformClick(), Preview(1));

            // Question q goes to S2 when q is odd and to S1 when it is even (1 to S2, 2 to S1), so
            // both sections get questions; every key is B, worth 1 point.
            string[] elevenQuestions = Enumerable.Range(1, 11).Select(q => "B 1 S" + (q % 2 + 1)).ToArray();
            string[] threeCards = new[] { "1001|A|BBBBBBBBBBB", "1002|A|BBBBBA BBBB?", "1003|B|AAAAABBBBBB" };
            WithCardsRead(asItIs, elevenQuestions, threeCards, form => Ui.Find<Button>(form, "btnPreviewSummary").PerformClick(), Preview(1));

            // Section scores with no total score column.
            Action<Form> noTotals = form =>
            {
                foreach (string setting in new[] { "TotalScoreMaxPoints", "TotalScorePoints", "TotalScorePercent" })
                {
                    Ui.Find<CheckBox>(form, "chkBox" + setting).Checked = false;
                }
            };
            WithCardsRead(noTotals, elevenQuestions, threeCards, form => Ui.Find<Button>(form, "btnPreviewSummary").PerformClick(), Preview(1));
        }

        [Fact]
        public void StudentPreviewRendersTheReportOrTheCard()
        {
            // The same student preview runs twice: once with the view as made, once with Print To
            // Card checked.
            foreach (Action<Form> setting in new[] { asItIs, Check("chkBoxPrintToCard") })
            {
                WithCardsRead(setting, fourQuestions, fourCards, form =>
                {
                    // The third row is selected, and the preview covers that one student.
                    Ui.Find<ListView>(form, "listViewTableView").Items[2].Selected = true;
                    Ui.Find<Button>(form, "btnPreviewStudent").PerformClick();
                }, Preview(1));
            }
        }

        [Fact]
        public void AnalysisPreviewRendersTheStatisticsChartAndItemAnalysis()
        {
            // The analysis preview must come to two pages.
            WithCardsRead(asItIs, fourQuestions, fourCards, form => Ui.Find<Button>(form, "btnPreviewAnalysis").PerformClick(), Preview(2));
        }

        [Fact]
        public void TenQuestionSummaryPrintsTheClassBoxAsAShareOfThePoints()
        {
            // Six questions worth 8 points; scores 8, 2, 6 and 6: average 5.5, high 8, low 2.
            string text = PrintedText(() => WithCardsRead(asItIs, new[] { "A 1 S1", "B 1 S1", "C 1 S1", "D 1 S2", "A 2 S2", "B 2 S2" },
                new[] { "1001|A|ABCDAB", "1002|A|ABDABC", "1003|A|ABCDAC", "1004|A|ABCDCB" },
                form => Ui.Find<Button>(form, "btnPrintSummary").PerformClick(), printDialogOK));
            // 5.5 of 8 is 68.75 percent and the box must read 68%, so the share is not rounded up;
            // 8 of 8 gives the 100% high and 2 of 8 the 25% low.
            Assert.Matches("Class Mastery Level +68%", text);
            Assert.Matches("High Score: +100%", text);
            Assert.Matches("Low Score: +25%", text);
        }

        [Fact]
        public void AnalysisPrintsTheDiscriminationIndexWithItsIntegerPart()
        {
            string text = PrintedText(() => WithCardsRead(asItIs, fourQuestions, fourCards,
                form => Ui.Find<Button>(form, "btnPrintAnalysis").PerformClick(), printDialogOK));
            // The value must read 1.00 with its leading digit, not only the fraction.
            Assert.Matches(@"Discrim\. Index +1\.00", text);
        }

        [Fact]
        public void ExportWritesTheResultsWithEachDelimiter()
        {
            // The view's Tab, a plain delimiter and Othr with the one typed.
            string[] delimiters = new[] { "\t", ",", "", "|" };
            // Radio button k picks delimiters[k], and index 2 is skipped; "|" is typed into the
            // Other box on each run, though only radio 3 uses it.
            foreach (int k in new[] { 0, 1, 3 })
            {
                // A new folder per run keeps the file from an earlier delimiter from being read.
                string folder = Path.Combine(Path.GetTempPath(), "lorvifen-export-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, "results.txt");
                int delimiter = k;
                WithCardsRead(form =>
                {
                    Ui.Find<RadioButton>(form, "radioBtnDelimiter" + delimiter).Checked = true;
                    Ui.Find<TextBox>(form, "txtBoxOtherDelimiter").Text = "|";
                }, fourQuestions, fourCards, form => Ui.Find<Button>(form, "btnExportResults").PerformClick(), Ui.PickFile(file));

                string d = delimiters[k];
                string[] lines = File.ReadAllLines(file);
                // The header and each row end with the delimiter as well.
                Assert.Equal(string.Join(d, "Student ID", "Student Name", "Tries", "Max Pts.", "Pts.", "%", "Max Pts: S1", "Pts: S1", "%: S1",
                                         "Max Pts: S2", "Pts: S2", "%: S2", "Form Type", "1", "2", "3", "4") + d, lines[0]);
                // Student 1002 marked "A BD" against A, A/C, B, D: 1 + 0 + 2 + 1 = 4 of 5 points,
                // 80%; S1 is 1 of 2 and S2 is 3 of 3, and the blank answer is written as one
                // space.
                Assert.Contains(string.Join(d, "1002", "First2 Last2", "1", "5", "4", "80%", "2", "1", "50%", "3", "3", "100%", "BS03-01-06-50", "A", " ", "B", "D") + d, lines);
                // One header line plus one line for each of the four cards.
                Assert.Equal(5, lines.Length);
            }
        }

        [Fact]
        public void ViewWithTestStatisticsOffShowsNoStatistics()
        {
            // With Test Statistics off, the label must stay empty after the cards are read.
            WithCardsRead(form => Ui.Find<CheckBox>(form, "chkBoxTestStatistics").Checked = false, fourQuestions, fourCards,
                          form => Assert.Equal("", Ui.Find<Label>(form, "labelStatistics").Text));
        }

        [Fact]
        public void ViewThatPrintsToTheDefaultPrinterPrintsEachCardWithNoDialog()
        {
            // The body is empty, so reading the card is what prints here; with no print dialog
            // handler given, the report must go out with no dialog.
            string text = PrintedText(() => WithCardsRead(Check("chkBoxPrintToDefault"), fourQuestions, new[] { "1001|A|ACBD" }, form => { }));
            Assert.Contains("STUDENT REPORT: Quiz 1", text);
            Assert.Contains("First1 Last1", text);
        }
    }
}
