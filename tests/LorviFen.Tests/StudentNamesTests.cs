/*
 * Drives the Student Names form opened from frmWelcome: making groups; adding students from a file
 * or the clipboard; and removing, searching, sorting and exporting them. OnNewGroup opens the
 * form, makes a named group and runs the test body on the list, then saves and closes, so whatever
 * the body changed is stored before the form goes. Tests that check storage open the form again
 * from a new frmWelcome and pick the group there.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviFen.Tests
{
    public class StudentNamesTests
    {
        /// <summary>
        /// Opens the main form on "Student Names" as frmWelcome does, makes a group and runs the
        /// body on the form; the dialogs the body opens go to the handlers.
        /// </summary>
        private static void OnNewGroup(frmWelcome welcome, string groupName, Action<Form, ListView> body, params Action<Form>[] dialogs)
        {
            // The handler for the form itself comes first in the array, ahead of the dialog
            // handlers passed in.
            Ui.WithDialogs(() => Ui.Click(welcome, "menuIStudentNames"), new Action<Form>[] { form =>
            {
                Ui.Find<TextBox>(form, "txtBoxNewGroup").Text = groupName;
                Ui.Find<Button>(form, "btnNewGroup").PerformClick();
                body(form, Ui.Find<ListView>(form, "listViewStudentNames"));
                // Save runs after the body, so whatever it added or removed is stored.
                Ui.Find<Button>(form, "btnSaveStudents").PerformClick();
                form.Close();
            } }.Concat(dialogs).ToArray());
        }

        private static string[] Rows(ListView listView)
        {
            // Joins the first three columns of each row with spaces, e.g. "1001 Smith Ann".
            return listView.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray();
        }

        [Fact]
        public void GroupReadFromAFileKeepsItsLastLineAndItsRemovalsAfterARestart()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                // Lines are tab-separated ID, last name and first name; the last line has no line
                // break, and the reader must still take it.
                File.WriteAllText(Path.Combine(folder, "period1.txt"), "1001\tSmith\tAnn\r\n1002\tJones\tBob\r\n1003\tBrown\tCy");
                frmWelcome welcome = new frmWelcome("");

                OnNewGroup(welcome, "Period 1", (form, names) =>
                {
                    Ui.Find<Button>(form, "btnReadStudentsFile").PerformClick();
                    Assert.Equal(new[] { "1001 Smith Ann", "1002 Jones Bob", "1003 Brown Cy" }, Rows(names));
                    // The new group must also appear in the test group box of the same form.
                    Assert.NotEqual(-1, Ui.Find<ComboBox>(form, "cboBoxTestGroup").FindStringExact("Period 1"));
                    // Index 1 is 1002 Jones Bob, the row expected to be gone after the restart.
                    names.Items[1].Selected = true;
                    Ui.Find<Button>(form, "btnRemoveStudents").PerformClick();
                }, Ui.PickFile(Path.Combine(folder, "period1.txt")));

                welcome = new frmWelcome("");
                Ui.WithDialogs(() => Ui.Click(welcome, "menuIStudentNames"), form =>
                {
                    ComboBox groups = Ui.Find<ComboBox>(form, "cboBoxGroups");
                    groups.SelectedIndex = groups.FindStringExact("Period 1");
                    Assert.Equal(new[] { "1001 Smith Ann", "1003 Brown Cy" }, Rows(Ui.Find<ListView>(form, "listViewStudentNames")));
                    form.Close();
                });
            });
        }

        [Fact]
        public void PastedStudentsAreAddedAndBadLinesOrRepeatedIDsAreRefused()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");

                OnNewGroup(welcome, "Period 2", (form, names) =>
                {
                    Button paste = Ui.Find<Button>(form, "btnPasteStudents");
                    // Four pastes: two good students with a trailing line break; a line with only
                    // two fields; 2004 twice in one paste; and 2001 again, which is already in the
                    // list.
                    foreach (string text in new[] { "2001\tLee\tDee\r\n2002\tKim\tEd\r\n", "2003\tOnly", "2004\tA\tB\r\n2004\tC\tD", "2001\tLee\tDee" })
                    {
                        Clipboard.SetText(text);
                        paste.PerformClick();
                    }
                    // Only the first paste lands, and no 2004 row appears, so the paste with the
                    // repeat adds neither line; there are three ERROR answers for the three
                    // refused pastes.
                    Assert.Equal(new[] { "2001 Lee Dee", "2002 Kim Ed" }, Rows(names));
                },
                Ui.Answer("ERROR", DialogResult.OK), Ui.Answer("ERROR", DialogResult.OK), Ui.Answer("ERROR", DialogResult.OK));
            });
        }

        [Fact]
        public void StudentRefusedOnSaveLeavesTheGroupWithNoLinkToIt()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");

                OnNewGroup(welcome, "Period 6", (form, names) =>
                {
                    // The last name is 25 letters long.
                    Clipboard.SetText("6001\tAbcdefghijklmnopqrstuvwxy\tAnn");
                    Ui.Find<Button>(form, "btnPasteStudents").PerformClick();
                }, Ui.Answer("ERROR", DialogResult.OK), Ui.Answer("QUESTION", DialogResult.No));

                // After the ERROR and the QUESTION answered No, a new form must show the group
                // with no students.
                Ui.WithDialogs(() => Ui.Click(new frmWelcome(""), "menuIStudentNames"), form =>
                {
                    ComboBox groups = Ui.Find<ComboBox>(form, "cboBoxGroups");
                    groups.SelectedIndex = groups.FindStringExact("Period 6");
                    Assert.Empty(Ui.Find<ListView>(form, "listViewStudentNames").Items);
                    form.Close();
                });
            });
        }

        [Fact]
        public void SearchMarksTheMatchesAndAHeaderClickSortsTheColumn()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");

                OnNewGroup(welcome, "Period 3", (form, names) =>
                {
                    // Names with digits sort as text.
                    Clipboard.SetText("3001\tSmith2\tAnn\r\n3002\tJones10\tBob\r\n3003\tJonas3\tCy");
                    Ui.Find<Button>(form, "btnPasteStudents").PerformClick();

                    // The search ignores case: "jon" marks Jones10 and Jonas3, which show as
                    // yellow rows.
                    Ui.Find<TextBox>(form, "txtBoxSearchStudent").Text = "jon";
                    Assert.Equal(new[] { "3002", "3003" }, names.Items.Cast<ListViewItem>().Where(i => i.BackColor == System.Drawing.Color.Yellow).Select(i => i.Text));

                    // Column 1 sorts ascending: Jonas3 comes before Jones10 because a sorts before
                    // e at the fourth letter, and Smith2 comes last.
                    Ui.Call(form, "listView_ColumnClick", names, new ColumnClickEventArgs(1));
                    Assert.Equal(new[] { "3003", "3002", "3001" }, names.Items.Cast<ListViewItem>().Select(i => i.Text));
                    // A second click on the same column reverses the order.
                    Ui.Call(form, "listView_ColumnClick", names, new ColumnClickEventArgs(1));
                    Assert.Equal(new[] { "3001", "3002", "3003" }, names.Items.Cast<ListViewItem>().Select(i => i.Text));
                });
            });
        }

        [Fact]
        public void ExportWritesTheNamesShownAndKeepsTheFolder()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");
                string file = Path.Combine(folder, "names.txt");

                OnNewGroup(welcome, "Period 4", (form, names) =>
                {
                    Clipboard.SetText("4001\tSmith\tAnn\r\n4002\tJones\tBob");
                    Ui.Find<Button>(form, "btnPasteStudents").PerformClick();
                    Ui.Find<Button>(form, "btnExportNames").PerformClick();
                }, Ui.PickFile(file));

                // The file holds one tab-separated line per student, in the same layout the reader
                // takes.
                Assert.Equal(new[] { "4001\tSmith\tAnn", "4002\tJones\tBob" }, File.ReadAllLines(file));
                // The folder of the chosen file is kept in frmWelcome.savedExportDirectory.
                Assert.Equal(folder, frmWelcome.savedExportDirectory);

                // Reading the exported file into a second group must give the same rows back.
                OnNewGroup(welcome, "Period 5", (form, names) =>
                {
                    Ui.Find<Button>(form, "btnReadStudentsFile").PerformClick();
                    Assert.Equal(new[] { "4001 Smith Ann", "4002 Jones Bob" }, Rows(names));
                }, Ui.PickFile(file));
            });
        }
    }
}
