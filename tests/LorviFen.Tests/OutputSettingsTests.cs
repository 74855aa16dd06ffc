/*
 * Makes a view from "Default Table View" in the output settings dialog, changes some of its
 * settings, names it and saves it. It then reopens the dialog from a new welcome form and checks
 * that both the changed settings and the untouched ones come back.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviFen.Tests
{
    public class OutputSettingsTests
    {
        [Fact]
        public void NewViewFromTheTableViewKeepsItsSettingsAfterARestartAndNeedsAName()
        {
            Ui.Run(() =>
            {
                Ui.NewFolder();
                // The NOTE handler given below answers a dialog that this run of the output
                // settings dialog raises.
                frmWelcome welcome = new frmWelcome("");

                Ui.WithDialogs(() => Ui.Click(welcome, "menuIOutputSettings"), form =>
                {
                    ComboBox views = Ui.Find<ComboBox>(form, "cboBoxOutputSettings");
                    views.SelectedIndex = views.FindStringExact("Default Table View");
                    Ui.Find<Button>(form, "btnNewOutputSettings").PerformClick();
                    // The name box has not been filled in yet, and after this press the list must
                    // hold exactly two views.
                    Assert.Equal(2, views.Items.Count);

                    Ui.Find<CheckBox>(form, "chkBoxStudentName").Checked = false;
                    Ui.Find<CheckBox>(form, "chkBoxPrintToCard").Checked = true;
                    Ui.Find<NumericUpDown>(form, "numUpDownTriesBeforeShowKey").Value = 3;
                    Ui.Find<RadioButton>(form, "radioBtnDelimiter3").Checked = true;
                    Ui.Find<TextBox>(form, "txtBoxOtherDelimiter").Text = ";";
                    Ui.Find<TextBox>(form, "txtBoxNewOutputSettings").Text = "Period 1 View";
                    Ui.Find<Button>(form, "btnNewOutputSettings").PerformClick();
                    // Saving under the typed name must also list the view in the test settings box
                    // of the same form.
                    Assert.NotEqual(-1, Ui.Find<ComboBox>(form, "cboBoxTestOutputSettings").FindStringExact("Period 1 View"));
                    form.Close();
                }, Ui.Answer("NOTE", DialogResult.OK));

                // A second frmWelcome makes the settings come back through a fresh form rather
                // than the one that saved them.
                welcome = new frmWelcome("");
                Ui.WithDialogs(() => Ui.Click(welcome, "menuIOutputSettings"), form =>
                {
                    ComboBox views = Ui.Find<ComboBox>(form, "cboBoxOutputSettings");
                    views.SelectedIndex = views.FindStringExact("Period 1 View");
                    Assert.False(Ui.Find<CheckBox>(form, "chkBoxStudentName").Checked);
                    // Student ID and Table View are never touched in this test, so their values
                    // must carry over from the view the new one was made from.
                    Assert.True(Ui.Find<CheckBox>(form, "chkBoxStudentID").Checked);
                    Assert.True(Ui.Find<CheckBox>(form, "chkBoxPrintToCard").Checked);
                    Assert.Equal(3, Ui.Find<NumericUpDown>(form, "numUpDownTriesBeforeShowKey").Value);
                    Assert.Equal(";", Ui.Find<TextBox>(form, "txtBoxOtherDelimiter").Text);
                    Assert.True(Ui.Find<RadioButton>(form, "radioBtnDelimiter3").Checked);
                    Assert.True(Ui.Find<RadioButton>(form, "radioBtnTableView").Checked);
                    form.Close();
                });
            });
        }
    }
}
