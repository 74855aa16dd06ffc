/*
 * Drives the app's forms through the Ui helpers, setting controls and pressing buttons as a user
 * would. NewTest names a test, opens frmAddKeyItem through btnAddKey and feeds it questions with
 * AddQuestion. It fills form A first and then, after switching cboBoxTestForm, fills form B in
 * reverse order. Key turns listViewAnswers into strings to compare. One test builds, edits,
 * deletes from and saves a two-form test, then reopens it through a fresh welcome form and the
 * saved-test picker. The other test checks that a bad point value and a 51st question are refused.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviFen.Tests
{
    public class AnswerKeysTests
    {
        /// <summary>
        /// Adds a question through the open frmAddKeyItem, as a user ticks and types.
        /// </summary>
        internal static void AddQuestion(Form keyItem, string letters, string points, string section)
        {
            // Every letter box is set, not only the ticked ones, so marks left from the previous
            // question are cleared; "AC" ticks A and C.
            foreach (char letter in "ABCDE")
            {
                Ui.Find<CheckBox>(keyItem, "chkBox" + letter).Checked = letters.Contains(letter);
            }
            Ui.Find<TextBox>(keyItem, "txtBoxPoints").Text = points;
            Ui.Find<ComboBox>(keyItem, "cboBoxSectionName").Text = section;
            Ui.Find<Button>(keyItem, "btnAdd").PerformClick();
        }

        internal static string[] Key(Form form)
        {
            // Each row becomes one string of number, letters, points and section, as in "2 A,C 2
            // Grammar".
            return Ui.Find<ListView>(form, "listViewAnswers").Items.Cast<ListViewItem>()
                .Select(i => i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text).ToArray();
        }

        /// <summary>
        /// Makes a test of that name on the "Answer Keys" page of a main form: form A with the
        /// questions given ("letters points section" each), form B with them in reverse order.
        /// </summary>
        internal static void NewTest(Form form, string testName, params string[] questions)
        {
            Ui.Find<TextBox>(form, "txtBoxTestName").Text = testName;
            Ui.Find<TextBox>(form, "txtBoxExamName").Text = "Unit 1";
            Ui.Find<Button>(form, "btnAddKey").PerformClick();
            Form keyItem = Ui.Get<frmAddKeyItem>(form, "addKeyItem");
            // The second pass reverses the list, so "A 1 Vocab", "AC 2 Grammar", "B 1 Vocab", "D 1
            // Grammar" on form A gives D, B, AC, A on form B.
            foreach (string[] forms in new[] { questions, questions.Reverse().ToArray() })
            {
                foreach (string question in forms)
                {
                    string[] parts = question.Split(' ');
                    AddQuestion(keyItem, parts[0], parts[1], parts[2]);
                }
                // Moving to index 1 after the first pass sends the second pass to form B; setting
                // it again after the second pass changes nothing.
                Ui.Find<ComboBox>(form, "cboBoxTestForm").SelectedIndex = 1;
            }
            Ui.Find<Button>(keyItem, "btnClose").PerformClick();
            // Switches back to form A, so callers read and assert the first form.
            Ui.Find<ComboBox>(form, "cboBoxTestForm").SelectedIndex = 0;
        }

        [Fact]
        public void NewTestWithTwoFormsIsEditedSavedAndOpenedAgainAfterARestart()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");

                Ui.WithDialogs(() => Ui.Click(welcome, "menuINewTest"), form =>
                {
                    NewTest(form, "Quiz 1", "A 1 Vocab", "AC 2 Grammar", "B 1 Vocab", "D 1 Grammar");
                    // The total is 1 + 2 + 1 + 1 on form A.
                    Assert.Equal("Pts = 5", Ui.Find<Label>(form, "labelTotalPts").Text);

                    ListView answers = Ui.Find<ListView>(form, "listViewAnswers");
                    answers.Items[0].Selected = true;
                    answers.Items[2].Selected = true;
                    // Rows 1 and 3, both "1 Vocab", get 3 points and the section Reading when the
                    // dialog closes, as the later key shows.
                    Ui.Find<Button>(form, "btnEditKey").PerformClick();
                    Form keyItem = Ui.Get<frmAddKeyItem>(form, "addKeyItem");
                    Ui.Find<TextBox>(keyItem, "txtBoxPoints").Text = "3";
                    Ui.Find<ComboBox>(keyItem, "cboBoxSectionName").Text = "Reading";
                    Ui.Find<Button>(keyItem, "btnClose").PerformClick();

                    // Rows whose points and sections differ keep them when the edit opens, and a
                    // lone "." is not taken for points.
                    answers.SelectedItems.Clear();
                    answers.Items[0].Selected = true;
                    answers.Items[1].Selected = true;
                    Ui.Find<Button>(form, "btnEditKey").PerformClick();
                    keyItem = Ui.Get<frmAddKeyItem>(form, "addKeyItem");
                    Assert.Equal("", Ui.Find<TextBox>(keyItem, "txtBoxPoints").Text);
                    Ui.Find<TextBox>(keyItem, "txtBoxPoints").Text = ".";
                    // A lone "." leaves both rows as they were: the key below still shows 3
                    // Reading and 2 Grammar.
                    Ui.Find<Button>(keyItem, "btnClose").PerformClick();

                    answers.SelectedItems.Clear();
                    answers.Items[3].Selected = true;
                    // Only form A loses "D 1 Grammar"; form B still lists it after the reopen.
                    Ui.Find<Button>(form, "btnDeleteQuestions").PerformClick();
                    Assert.Equal(new[] { "1 A 3 Reading", "2 A,C 2 Grammar", "3 B 3 Reading" }, Key(form));

                    Ui.Find<Button>(form, "btnSaveTest").PerformClick();
                    form.Close();
                });

                welcome = new frmWelcome("");
                Ui.WithDialogs(() => Ui.Click(welcome, "menuIOpenTest"), form =>
                {
                    ListView tests = Ui.Find<ListView>(form, "listViewTests");
                    Assert.Equal("Quiz 1", tests.Items[0].Text);
                    tests.Items[0].Selected = true;
                    Ui.Find<Button>(form, "btnOpen").PerformClick();
                }, form =>
                {
                    Assert.Equal(new[] { "1 A 3 Reading", "2 A,C 2 Grammar", "3 B 3 Reading" }, Key(form));
                    // The total is 3 + 2 + 3 after the edit and the delete.
                    Assert.Equal("Pts = 8", Ui.Find<Label>(form, "labelTotalPts").Text);
                    Ui.Find<ComboBox>(form, "cboBoxTestForm").SelectedIndex = 1;
                    // Form B keeps its original points and sections, so the edits and the delete
                    // on form A did not touch it.
                    Assert.Equal(new[] { "1 D 1 Grammar", "2 B 1 Vocab", "3 A,C 2 Grammar", "4 A 1 Vocab" }, Key(form));
                    Assert.Equal("Unit 1", Ui.Find<TextBox>(form, "txtBoxExamName").Text);
                    form.Close();
                });
            });
        }

        [Fact]
        public void QuestionWithNoPointValueOrPastTheCardsCountIsRefused()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");

                Ui.WithDialogs(() => Ui.Click(welcome, "menuINewTest"), form =>
                {
                    Ui.Find<Button>(form, "btnAddKey").PerformClick();
                    Form keyItem = Ui.Get<frmAddKeyItem>(form, "addKeyItem");
                    // A "." point value is refused, and of the 51 questions after it only 50 are
                    // kept; the two ERROR boxes answered OK at the end belong to these refusals.
                    AddQuestion(keyItem, "A", ".", "None");
                    for (int q = 0; q < 51; q++)
                    {
                        AddQuestion(keyItem, "A", "1", "None");
                    }
                    Assert.Equal(50, Ui.Find<ListView>(form, "listViewAnswers").Items.Count);
                    Ui.Find<Button>(keyItem, "btnClose").PerformClick();
                    form.Close();
                }, Ui.Answer("ERROR", DialogResult.OK), Ui.Answer("ERROR", DialogResult.OK));
            });
        }
    }
}
