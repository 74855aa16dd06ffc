/*
 * Sets up a group of students and a test, feeds cards through a text file, and checks the scores,
 * analysis and statistics the main form shows. NewTestOnAGroup writes the group and students
 * straight through the welcome form's dataset and adapters, then makes the test in the New Test
 * form. LoadCards writes the card file and OpenTest opens the test; the tests call them in that
 * order and press Read Cards inside the OpenTest body. ReportsTests builds on the same helpers.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviFen.Tests
{
    public class TableViewTests
    {
        /// <summary>
        /// A name group "Period 1" of students 1001 to 1005, and on it a test "Quiz 1" with the
        /// view given: form A keyed A(1,S1) A,C(1,S1) B(2,S2) D(1,S2), form B the reverse.
        /// </summary>
        internal static frmWelcome NewTestOnAGroup(string view, bool requireName, params string[] questions)
        {
            frmWelcome welcome = new frmWelcome("");
            dsLorviFen ds = Ui.Get<dsLorviFen>(welcome, "dsLorviFen1");
            DBIDMaxValues ids = new DBIDMaxValues();
            // Each row takes its ID from GetNextID for its own table.
            int groupID = ids.GetNextID("Groups");
            ds.Groups.Rows.Add(groupID, "Period 1", false, false);
            for (int k = 1; k <= 5; k++)
            {
                int studentInfoID = ids.GetNextID("StudentInfo");
                // IDs are "100" + k, so 1001 to 1005, with names Last1 First1 and so on.
                ds.StudentInfo.Rows.Add(studentInfoID, "100" + k, "Last" + k, "First" + k);
                ds.StudentsGroups.Rows.Add(ids.GetNextID("StudentsGroups"), studentInfoID, groupID);
            }
            // Groups and StudentInfo are written before StudentsGroups, whose rows point at both.
            Ui.Get<DbDataAdapter>(welcome, "oleDbDataAdapterG").Update(ds, "Groups");
            Ui.Get<DbDataAdapter>(welcome, "oleDbDataAdapterSI").Update(ds, "StudentInfo");
            Ui.Get<DbDataAdapter>(welcome, "oleDbDataAdapterSG").Update(ds, "StudentsGroups");
            // AcceptChanges after the writes marks the rows as saved.
            ds.AcceptChanges();

            Ui.WithDialogs(() => Ui.Click(welcome, "menuINewTest"), form =>
            {
                ComboBox groups = Ui.Find<ComboBox>(form, "cboBoxTestGroup");
                groups.SelectedIndex = groups.FindStringExact("Period 1");
                ComboBox views = Ui.Find<ComboBox>(form, "cboBoxTestOutputSettings");
                views.SelectedIndex = views.FindStringExact(view);
                Ui.Find<CheckBox>(form, "chkBoxRequireName").Checked = requireName;
                // With no questions given, the four default questions are used.
                AnswerKeysTests.NewTest(form, "Quiz 1", questions.Length != 0 ? questions : new[] { "A 1 S1", "AC 1 S1", "B 2 S2", "D 1 S2" });
                Ui.Find<Button>(form, "btnSaveTest").PerformClick();
                form.Close();
            });
            return welcome;
        }

        /// <summary>
        /// Puts the cards in the reader's hopper, as lines "ID TAB form TAB marks".
        /// </summary>
        internal static void LoadCards(params string[] cards)
        {
            // The file sits in the current directory, and each call overwrites it.
            string hopper = Path.Combine(Directory.GetCurrentDirectory(), "cards.txt");
            File.WriteAllLines(hopper, cards.Select(c => c.Replace('|', '\t')));
            // The setting points the card reader at that file.
            Properties.Settings.Default.OMRCardFile = hopper;
        }

        /// <summary>
        /// Opens the test on "Table View" as Open Test does and runs the body on the main form.
        /// </summary>
        internal static void OpenTest(frmWelcome welcome, Action<Form> body, params Action<Form>[] dialogs)
        {
            Ui.WithDialogs(() => Ui.Click(welcome, "menuIOpenTest"), new Action<Form>[] { form =>
            {
                ListView tests = Ui.Find<ListView>(form, "listViewTests");
                // The first listed test is opened.
                tests.Items[0].Selected = true;
                Ui.Find<Button>(form, "btnOpen").PerformClick();
            }, form =>
            {
                // The main form on the opened test runs the body and then closes.
                body(form);
                form.Close();
            } }.Concat(dialogs).ToArray());
        }

        internal static string[] Rows(ListView listView)
        {
            // Joins every subitem with spaces, the first being the item's own text; empty name
            // columns leave runs of spaces, as in "2001   2".
            return listView.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void CardsOfTwoFormsAreScoredAnalysedAndKeptAfterARestart()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = NewTestOnAGroup("Default Table View", true);
                // 9999 is not in the group, and 1003 reads a second card, which raises its tries
                // to 2 and replaces its marks with ACBA.
                LoadCards("1001|A|ACBD", "1002|A|A BD", "1003|A|B?BA", "1004|B|DBAA", "1005|B|C?CB", "9999|A|AAAA", "1003|A|ACBA");

                Action<Form> check = form =>
                {
                    // Row layout: ID, first name, last name, tries, max points, points and
                    // percent, then max, points and percent for S1 and for S2, then the marks.
                    // 1005 on form B marks C?CB against D, B, A/C, A, and only the C on A/C
                    // counts: 1 of 5.
                    Assert.Equal(new[] {
                        "1001 First1 Last1 1 5 5 100.00 2 2 100.00 3 3 100.00 ACBD",
                        "1002 First2 Last2 1 5 4 80.00 2 1 50.00 3 3 100.00 A BD",
                        "1003 First3 Last3 2 5 4 80.00 2 2 100.00 3 2 66.67 ACBA",
                        "1004 First4 Last4 1 5 5 100.00 2 2 100.00 3 3 100.00 DBAA",
                        "1005 First5 Last5 1 5 1 20.00 2 1 50.00 3 0 0.00 C?CB" },
                        Rows(Ui.Find<ListView>(form, "listViewTableView")).OrderBy(r => r));
                    Assert.Equal(new[] {
                        "A A,C B D", "3 0 1 2", "0 1 3 1", "1 2 1 0", "1 0 0 2", "0 0 0 0",
                        "0 1 0 0", "0 1 0 0", "4 3 5 3", "80.00 60.00 100.00 60.00" },
                        Rows(Ui.Find<ListView>(form, "listViewAnalysisTable")));
                    // From the points 5, 4, 4, 5 and 1: the average is 19 / 5 = 3.8 and the median
                    // 4; the squared deviations sum to 10.8, and the square root of 10.8 / 5 is
                    // 1.47, so the deviation divides by the number of students.
                    Assert.Equal("Students: 5     Average: 3.8     Median: 4     Standard Deviation: 1.47     High: 5     Low: 1     KR-20: 0.62\n" +
                                 "Discrimination Index: 1=1.00  2=1.00  3=0.00  4=1.00", Ui.Find<Label>(form, "labelStatistics").Text);
                };

                OpenTest(welcome, form =>
                {
                    Ui.Find<Button>(form, "btnReadCards").PerformClick();
                    check(form);
                }, form =>
                {
                    // Reading the 9999 card raises a message that names it.
                    Assert.Contains("9999", Ui.MessageText(form));
                    form.DialogResult = DialogResult.OK;
                });

                // A new frmWelcome that reads no cards must show the same tables, so they come
                // from storage.
                OpenTest(new frmWelcome(""), check);
            });
        }

        [Fact]
        public void HeaderClickSortsPointsByTheirValue()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = NewTestOnAGroup("Default Table View", false, "A 1.5 S1", "B 10 S1");
                // Points are 1.5 and 10: 1004 scores 0, 1002 1.5, 1003 10 and 1001 11.5, and the
                // header click must order them that way.
                LoadCards("1001|A|AB", "1002|A|A ", "1003|A| B", "1004|A|CC");

                OpenTest(welcome, form =>
                {
                    Ui.Find<Button>(form, "btnReadCards").PerformClick();
                    ListView table = Ui.Find<ListView>(form, "listViewTableView");
                    Ui.Call(form, "listView_ColumnClick", table, new ColumnClickEventArgs(4));
                    Assert.Equal(new[] { "1004", "1002", "1003", "1001" }, table.Items.Cast<ListViewItem>().Select(i => i.Text));
                });
            });
        }

        [Fact]
        public void FormViewShowsTheScoreThenTheWrongAnswersAndTheKeyAsTheAttemptsGrow()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = NewTestOnAGroup("Default Form View", false);
                // 2001 is not in the group and the test was made with requireName false; it still
                // gets a row, with blank names and 2 tries.
                LoadCards("2001|A|A BD", "2001|A|A BD");

                OpenTest(welcome, form =>
                {
                    Ui.Find<Button>(form, "btnReadCards").PerformClick();
                    Assert.Equal("2001   2 5 4 80.00 2 1 50.00 3 3 100.00 A BD", Rows(Ui.Find<ListView>(form, "listViewTableView")).Single());
                }, form =>
                {
                    // After the first card the message gives the score and the wrong question;
                    // after the second it also gives the key of that question.
                    Assert.Equal("Score: 4 of 5  (80.00%)\nAttempt: 1\nWrong: 2", Ui.MessageText(form));
                    form.DialogResult = DialogResult.OK;
                }, form =>
                {
                    Assert.Equal("Score: 4 of 5  (80.00%)\nAttempt: 2\nWrong: 2\nKey: 2=A,C", Ui.MessageText(form));
                    form.DialogResult = DialogResult.OK;
                });
            });
        }
    }
}
