/*
 * Each test drives the welcome form through its menus inside Ui.Run, in a fresh folder made the
 * working directory, so every frmWelcome built there opens or creates lorvifen.mdb in that folder.
 * State is read and written through the form's private dataset and adapters by reflection, and a
 * second frmWelcome built afterwards reloads from the file to prove what was saved. Dialogs raised
 * by a menu click are answered in order by the handlers given to Ui.WithDialogs, which fails on an
 * unanswered dialog or an unused handler. The old-layout tests make a current database, strip
 * columns and insert older rows with raw SQL, then let the next start upgrade it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace LorviFen.Tests
{
    public class WelcomeTests
    {
        /// <summary>
        /// Rows added to this dataset stay in memory only until Save writes them through the
        /// matching adapter.
        /// </summary>
        private static dsLorviFen Data(frmWelcome welcome)
        {
            return Ui.Get<dsLorviFen>(welcome, "dsLorviFen1");
        }

        /// <summary>
        /// Casts each DataRow to the typed row class, so T must match the table's row type or the
        /// cast throws; the array lets asserts compare whole sequences.
        /// </summary>
        private static T[] Rows<T>(DataTable table)
        {
            return table.Rows.Cast<T>().ToArray();
        }

        /// <summary>
        /// The adapter is found by its private field name on the form and writes only the named
        /// table's pending rows; AcceptChanges then leaves that table with nothing pending.
        /// </summary>
        private static void Save(frmWelcome welcome, string adapter, string table)
        {
            Ui.Get<DbDataAdapter>(welcome, adapter).Update(Data(welcome), table);
            Data(welcome).Tables[table].AcceptChanges();
        }

        /// <summary>
        /// Writes straight to the file, bypassing the form's dataset, and the using block closes
        /// the connection before any form opens the file; the callers pass several statements
        /// joined by semicolons in one command.
        /// </summary>
        private static void Sql(string path, string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                new SqliteCommand(sql, connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Starts the program on a database that CreateTables made and the SQL took back to an
        /// older layout; each of the upgrade's notes is answered.
        /// </summary>
        private static frmWelcome StartOnOldDatabase(string sql, int notes)
        {
            // The database is put in the new working folder, where the next frmWelcome looks for
            // it.
            string path = Path.Combine(Ui.NewFolder(), "lorvifen.mdb");
            // Builds the current layout first, so the SQL only has to drop the newer columns and
            // add rows of the older version.
            new DataTablesLorviFen(path).CreateTables();
            Sql(path, sql);
            frmWelcome welcome = null;
            // The constructor runs the upgrade; notes must equal the exact number of NOTE boxes it
            // shows, since an extra box has no handler and a leftover handler fails Assert.Empty.
            // The form is caught in the lambda because WithDialogs takes an Action.
            Ui.WithDialogs(() => welcome = new frmWelcome(""), Enumerable.Repeat(Ui.Answer("NOTE", DialogResult.OK), notes).ToArray());
            return welcome;
        }

        /// <summary>
        /// An exam with one test on the "Blank List" group and the first view.
        /// </summary>
        private static void AddTest(frmWelcome welcome, string testName)
        {
            // Values are positional in column order, so a change to either table's columns shifts
            // them.
            Data(welcome).Exams.Rows.Add(1, "Unit 1", "70%", 2.0, false, "BS03-01-06-50", 50, false);
            Data(welcome).Tests.Rows.Add(1, testName, 1, 1, 1, false);
            // Exams is written before Tests; the test list later shows this exam's name, "Unit 1",
            // beside the test.
            Save(welcome, "oleDbDataAdapterEX", "Exams");
            Save(welcome, "oleDbDataAdapterT", "Tests");
        }

        [Fact]
        public void FirstStartMakesTheDatabaseWithItsStandardRowsOnce()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                // The first start creates the file; with no tests yet, opening a test is disabled.
                frmWelcome welcome = new frmWelcome("");

                Assert.True(File.Exists(Path.Combine(folder, "lorvifen.mdb")));
                Assert.False(Ui.Get<ToolStripMenuItem>(welcome, "menuIOpenTest").Enabled);

                // A second start on the same file must not add the standard rows again: still two
                // views and one group.
                welcome = new frmWelcome("");
                dsLorviFen ds = Data(welcome);
                Assert.Equal(new[] { "Default Form View", "Default Table View" }, Rows<dsLorviFen.OutputSettingsRow>(ds.OutputSettings).Select(r => r.OutputSettingsName).OrderBy(n => n));
                Assert.Equal(new[] { "Blank List" }, Rows<dsLorviFen.GroupsRow>(ds.Groups).Select(r => r.GroupName));

                DBIDMaxValues idMaxValues = new DBIDMaxValues();
                // With the two standard views in place the next OutputSettings ID is 3, and the
                // empty Exams table starts at 1.
                Assert.Equal(3, idMaxValues.GetNextID("OutputSettings"));
                Assert.Equal(1, idMaxValues.GetNextID("Exams"));
            });
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");

                Ui.WithDialogs(() => Ui.Click(welcome, "menuIAbout"), form =>
                {
                    Assert.Equal("Version 1.17", Ui.Find<Label>(form, "labelVersion").Text);
                    // Clicking OK closes the modal About box, which lets Ui.Click return.
                    Ui.Find<Button>(form, "btnOK").PerformClick();
                });
            });
        }

        [Fact]
        public void ResponseTimerIsSavedAndReadAtTheNextStart()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");

                Ui.WithDialogs(() => Ui.Click(welcome, "menuIOMRResponseTimer"), form =>
                {
                    Ui.Find<NumericUpDown>(form, "numUpDownWaitTime").Value = 7;
                    Ui.Find<Button>(form, "btnOK").PerformClick();
                });

                // A new start reloads from the file, so row 0 shows the wait time written by the
                // dialog and the version stamped at start.
                welcome = new frmWelcome("");
                dsLorviFen.SingleItemsRow row = (dsLorviFen.SingleItemsRow)Data(welcome).SingleItems.Rows[0];
                Assert.Equal(7, row.ScannerWaitTime);
                Assert.Equal("1.17", row.ProgramVersion);
            });
        }

        [Fact]
        public void EachMenuOfTestScoringOpensTheMainFormOnItsPage()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");
                // Gives the program one test, which enables the open-test menu at the next start.
                AddTest(welcome, "Quiz 1");
                // An upgrade from 1.05 to 1.09 leaves the wait time empty.
                Sql(Path.Combine(folder, "lorvifen.mdb"), "INSERT INTO SingleItems VALUES (1, '5', '1.17', 'May 1, 2011', '', NULL)");
                // Built outside WithDialogs, so any message box at this start would block until
                // Ui.Run's two-minute limit fails the test.
                welcome = new frmWelcome("");
                Assert.True(Ui.Get<ToolStripMenuItem>(welcome, "menuIOpenTest").Enabled);

                // Returns a handler that checks which page the main form opened on and closes it,
                // ending its modal loop so the click returns.
                Action<Form> onPage(string page) => form =>
                {
                    Assert.Equal(page, Ui.Find<TabControl>(form, "tabControlMain").SelectedTab.Text);
                    form.Close();
                };

                // The test chooser is answered first; opening the test shows the main form as the
                // next dialog, which the second handler takes, so handler order follows dialog
                // order.
                Ui.WithDialogs(() => Ui.Click(welcome, "menuIOpenTest"), form =>
                {
                    ListView tests = Ui.Find<ListView>(form, "listViewTests");
                    // SubItems 1 and 2 hold the exam name and the group name of the test set up by
                    // AddTest.
                    Assert.Equal("Unit 1", tests.Items[0].SubItems[1].Text);
                    Assert.Equal("Blank List", tests.Items[0].SubItems[2].Text);
                    tests.Items[0].Selected = true;
                    Ui.Find<Button>(form, "btnOpen").PerformClick();
                }, onPage("Table View"));
                Ui.WithDialogs(() => Ui.Click(welcome, "menuINewTest"), onPage("Answer Keys"));
                Ui.WithDialogs(() => Ui.Click(welcome, "menuIStudentNames"), onPage("Student Names"));
                Ui.WithDialogs(() => Ui.Click(welcome, "menuIOutputSettings"), onPage("Output Settings"));
            });
        }

        [Fact]
        public void ArchiveThenLoadItForNowThenLoadTheOriginalThenReplaceWithIt()
        {
            Ui.Run(() =>
            {
                // A dot in the folder's path is not taken for the file's extension.
                string folder = Path.Combine(Ui.NewFolder(), "data.v2");
                // The program works inside this subfolder, so lorvifen.mdb, archived and Backups
                // all sit under "data.v2".
                Directory.CreateDirectory(folder);
                Directory.SetCurrentDirectory(folder);
                frmWelcome welcome = new frmWelcome("");
                string archive = null;

                Ui.WithDialogs(() => Ui.Click(welcome, "menuIArchiveData"), form =>
                {
                    // Backslashes are turned to slashes so the path can be compared with the
                    // folder built by Path.Combine.
                    archive = Ui.Find<TextBox>(form, "txtBoxPath").Text.Replace('\\', '/');
                    Ui.Find<Button>(form, "btnOK").PerformClick();
                });
                Assert.StartsWith(folder + "/archived/", archive);
                Assert.True(File.Exists(archive));

                // Added after archiving, so the original file has one test and the archive none,
                // which tells the two apart after each load.
                AddTest(welcome, "After Archive");

                // Answering No and then picking the archive loads it for the session only; the
                // original file stays.
                Ui.WithDialogs(() => Ui.Click(welcome, "menuILoadData"),
                               Ui.Answer("QUESTION", DialogResult.No), Ui.PickFile(archive));
                Assert.Equal(archive, frmWelcome.GetDataBasePath());
                Assert.Equal(0, Data(welcome).Tests.Rows.Count);
                // While the archive is loaded, the original can be loaded back but archiving is
                // disabled.
                Assert.True(Ui.Get<ToolStripMenuItem>(welcome, "menuILoadOriginalData").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(welcome, "menuIArchiveData").Enabled);

                string original = Path.Combine(folder, "lorvifen.mdb");
                // Loading the original back restores the one test added after archiving.
                Ui.WithDialogs(() => Ui.Click(welcome, "menuILoadOriginalData"),
                               Ui.Answer("QUESTION", DialogResult.No), Ui.PickFile(original));
                Assert.Equal(1, Data(welcome).Tests.Rows.Count);

                // Two Yes answers replace the working database with the archive, and the archive
                // file is gone afterwards.
                Ui.WithDialogs(() => Ui.Click(welcome, "menuILoadData"),
                               Ui.Answer("QUESTION", DialogResult.Yes), Ui.Answer("QUESTION", DialogResult.Yes), Ui.PickFile(archive));
                Assert.False(File.Exists(archive));

                // The path the file dialog gave is backed up on close.
                welcome.Show();
                welcome.Close();
                // One close makes exactly one backup in the Backups folder.
                Assert.Single(Directory.GetFiles(Path.Combine(folder, "Backups")));
                // A fresh start shows no tests, so the original was replaced by the archive's
                // content.
                Assert.Equal(0, Data(new frmWelcome("")).Tests.Rows.Count);
            });
        }

        [Fact]
        public void HideOrDeleteSelectedItemsKeepsTheDefaultRows()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");
                AddTest(welcome, "Quiz 1");
                dsLorviFen ds = Data(welcome);
                // Quiz 2 differs from Quiz 1 only in its fourth value, 2, and it is gone after
                // this group is deleted, together with the student and the student's group link.
                ds.Groups.Rows.Add(2, "Period 1", false, false);
                ds.StudentInfo.Rows.Add(1, "1001", "Smith", "Ann");
                ds.StudentsGroups.Rows.Add(1, 1, 2);
                ds.Tests.Rows.Add(2, "Quiz 2", 1, 2, 1, false);
                Save(welcome, "oleDbDataAdapterG", "Groups");
                Save(welcome, "oleDbDataAdapterSI", "StudentInfo");
                Save(welcome, "oleDbDataAdapterSG", "StudentsGroups");
                Save(welcome, "oleDbDataAdapterT", "Tests");

                Ui.WithDialogs(() => Ui.Click(welcome, "menuIDeleteSelectedData"), form =>
                {
                    ComboBox itemType = Ui.Find<ComboBox>(form, "cboBoxItemType");
                    ListView items = Ui.Find<ListView>(form, "listViewItems");
                    // Quiz 1 is checked and hidden, so it must survive with Hidden set.
                    items.Items.Cast<ListViewItem>().First(i => i.Text == "Quiz 1").Checked = true;
                    Ui.Find<Button>(form, "btnHide").PerformClick();

                    // Index 2 switches the list to groups; only "Period 1" appears, the standard
                    // "Blank List" being kept out of the list.
                    itemType.SelectedIndex = 2;
                    Assert.Equal(new[] { "Period 1" }, items.Items.Cast<ListViewItem>().Select(i => i.Text));
                    items.Items[0].Checked = true;
                    // Delete asks a QUESTION while this handler is still running; the timer keeps
                    // ticking in the message box's loop, so the second handler answers it with
                    // Yes.
                    Ui.Find<Button>(form, "btnDelete").PerformClick();
                    Assert.Equal(0, items.Items.Count);
                    form.Close();
                }, Ui.Answer("QUESTION", DialogResult.Yes));

                // Reloaded from the file so the asserts see what was saved, not the open form's
                // dataset.
                ds = Data(new frmWelcome(""));
                Assert.True(Rows<dsLorviFen.TestsRow>(ds.Tests).Single().Hidden);
                Assert.Equal("Quiz 1", Rows<dsLorviFen.TestsRow>(ds.Tests).Single().TestName);
                Assert.Equal(new[] { "Blank List" }, Rows<dsLorviFen.GroupsRow>(ds.Groups).Select(r => r.GroupName));
                Assert.Equal(0, ds.StudentsGroups.Rows.Count);
                Assert.Equal(0, ds.StudentInfo.Rows.Count);
            });
        }

        [Fact]
        public void DeleteAllKeepsOnlyTheDefaultRows()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                frmWelcome welcome = new frmWelcome("");
                AddTest(welcome, "Quiz 1");
                // Copies the first view with ID 9 and name "Mine", giving three views before the
                // delete.
                Data(welcome).OutputSettings.Rows.Add(Data(welcome).OutputSettings.Rows[0].ItemArray.Select((v, i) => i == 0 ? (object)9 : i == 1 ? "Mine" : v).ToArray());
                Save(welcome, "oleDbDataAdapterOS", "OutputSettings");

                Ui.WithDialogs(() => Ui.Click(welcome, "menuIDeleteAllData"), Ui.Answer("QUESTION", DialogResult.Yes));

                dsLorviFen ds = Data(new frmWelcome(""));
                // Deleting everything leaves no exams or tests, and of the three views only the
                // two standard ones stay, along with the one standard group.
                Assert.Equal(0, ds.Tests.Rows.Count + ds.Exams.Rows.Count);
                Assert.Equal(2, ds.OutputSettings.Rows.Count);
                Assert.Equal(1, ds.Groups.Rows.Count);
            });
        }

        [Fact]
        public void EachCloseKeepsANumberedBackupAndTheTenNewest()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                new frmWelcome("");
                string backups = Path.Combine(folder, "Backups");
                Directory.CreateDirectory(backups);
                // A backup with another date and number 3 is left beforehand; the expected list
                // shows it is neither kept nor counted in today's numbering.
                File.WriteAllText(Path.Combine(backups, "lorvifen_01_02_2020_BKP_3.mdb"), "");

                // Each close writes one backup; eleven closes with ten kept leave numbers 2 to 11.
                for (int k = 0; k < 11; k++)
                {
                    frmWelcome welcome = new frmWelcome("");
                    welcome.Show();
                    welcome.Close();
                }

                // The backup name uses the short date with slashes turned to underscores, so this
                // check depends on the machine's date format.
                string today = DateTime.Today.ToShortDateString().Replace('/', '_');
                // Sorting by length first puts "_BKP_10" after "_BKP_9", matching numeric order.
                string[] names = Directory.GetFiles(backups).Select(Path.GetFileName).OrderBy(n => n.Length).ThenBy(n => n).ToArray();
                Assert.Equal(Enumerable.Range(2, 10).Select(n => "lorvifen_" + today + "_BKP_" + n + ".mdb"), names);
            });
        }

        [Fact]
        public void DatabaseOfVersion112IsBroughtTo117AtStart()
        {
            Ui.Run(() =>
            {
                // Dropping the two print columns and stamping version 1.12 makes a database of
                // that layout; the upgrade shows one note.
                frmWelcome welcome = StartOnOldDatabase("ALTER TABLE OutputSettings DROP COLUMN PrintToDefault; ALTER TABLE OutputSettings DROP COLUMN PrintToCard;" +
                                                        "INSERT INTO SingleItems VALUES (1, '5', '1.12', 'May 1, 2011', '', 3);" +
                                                        "INSERT INTO OutputSettings VALUES (7, 'Old View', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 1, 2, 'Tab', '', 'True', 'True', 'True', 'Tabl', 0, 'True', 'True', 1)", 1);

                dsLorviFen ds = Data(welcome);
                Assert.Equal("1.17", Rows<dsLorviFen.SingleItemsRow>(ds.SingleItems).Single().ProgramVersion);
                dsLorviFen.OutputSettingsRow old = Rows<dsLorviFen.OutputSettingsRow>(ds.OutputSettings).Single(r => r.OutputSettingsName == "Old View");
                // The old row's last value, 1, comes through as Hidden true, and the added print
                // column starts empty.
                Assert.True(old.Hidden);
                Assert.Equal("", old.PrintToDefault);
                // The standard two views plus the old one; the upgrade adds no view rows.
                Assert.Equal(3, ds.OutputSettings.Rows.Count);
            });
        }

        [Fact]
        public void DatabaseOfTheOldestLayoutIsBroughtTo117AtStartWithItsData()
        {
            Ui.Run(() =>
            {
                // Nine columns dropped and version 1.04 give the oldest layout; the upgrade to
                // 1.17 shows six notes.
                frmWelcome welcome = StartOnOldDatabase("ALTER TABLE SingleItems DROP COLUMN ScannerWaitTime; ALTER TABLE StudentResponses DROP COLUMN Answers2;" +
                                                        "ALTER TABLE Exams DROP COLUMN NumberOfQuestions; ALTER TABLE Exams DROP COLUMN Hidden; ALTER TABLE Tests DROP COLUMN Hidden;" +
                                                        "ALTER TABLE Groups DROP COLUMN Hidden; ALTER TABLE OutputSettings DROP COLUMN Hidden;" +
                                                        "ALTER TABLE OutputSettings DROP COLUMN PrintToDefault; ALTER TABLE OutputSettings DROP COLUMN PrintToCard;" +
                                                        "INSERT INTO SingleItems VALUES (1, '5', '1.04', 'May 1, 2008', '');" +
                                                        "INSERT INTO Exams VALUES (1, 'Unit 1', '70%', 2.0, 0, 'BS03-01-06-50');" +
                                                        "INSERT INTO Tests VALUES (1, 'Quiz 1', 1, 1, 1);" +
                                                        "INSERT INTO StudentResponses VALUES (1, 1, 1, 'AB', 1, 'A');" +
                                                        "INSERT INTO OutputSettings VALUES (7, 'Old View', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 'True', 1, 2, 'Tab', '', 'True', 'True', 'True', 'Tabl', 0, 'True', 'True')", 6);

                dsLorviFen ds = Data(welcome);
                dsLorviFen.SingleItemsRow single = Rows<dsLorviFen.SingleItemsRow>(ds.SingleItems).Single();
                Assert.Equal("1.17", single.ProgramVersion);
                // The added columns are filled at upgrade: wait time 2, 100 questions, not hidden.
                Assert.Equal(2, single.ScannerWaitTime);
                dsLorviFen.ExamsRow exam = Rows<dsLorviFen.ExamsRow>(ds.Exams).Single();
                Assert.Equal(100, exam.NumberOfQuestions);
                Assert.False(exam.Hidden);
                Assert.Equal("Quiz 1", Rows<dsLorviFen.TestsRow>(ds.Tests).Single().TestName);
                // Rows inserted in the old layout keep their values across the upgrade.
                Assert.Equal("AB", Rows<dsLorviFen.StudentResponsesRow>(ds.StudentResponses).Single().Answers);
                dsLorviFen.OutputSettingsRow old = Rows<dsLorviFen.OutputSettingsRow>(ds.OutputSettings).Single(r => r.OutputSettingsName == "Old View");
                // Hidden did not exist in this layout, so the upgraded view row starts visible
                // with an empty print column.
                Assert.False(old.Hidden);
                Assert.Equal("", old.PrintToCard);
            });
        }
    }
}
