/*
 * Builds the Output Settings page and moves one OutputSettings row in and out of its controls.
 * Picking a view in the combo box loads that row into the check boxes, counts, delimiter and view
 * type. Save writes the controls back into the same row and calls SaveTables. "Save As A New View"
 * builds a fresh row from the controls, adds and saves it, then refills both name lists.
 * settingColumns and delimiters are matched by index to chkBoxSettings and radioBtnDelimiters, so
 * reordering one table without the other mixes up which control maps to which column or delimiter.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// The "Output Settings" page: the views (OutputSettings rows) that say what a test's results
    /// show, print and export. Each choice is stored as "True" or "False", the delimiter as "Tab",
    /// ",", "\",\"" or "Othr" (with OtherDelimiter), and the view type as "Form" or "Tabl", as
    /// DBOutputSettings.FillInStandardEntries writes them.
    /// </summary>
    public partial class frmLorviFen
    {
        private System.Windows.Forms.Label labelOutputSettings;
        private System.Windows.Forms.ComboBox cboBoxOutputSettings;
        private System.Windows.Forms.TextBox txtBoxNewOutputSettings;
        private System.Windows.Forms.Button btnNewOutputSettings;
        private System.Windows.Forms.Button btnSaveOutputSettings;
        private System.Windows.Forms.GroupBox grpBoxShow;
        /// <summary>
        /// One check box per row of settingColumns, at the same index, so loading and storing can
        /// walk both with a single k.
        /// </summary>
        private System.Windows.Forms.CheckBox[] chkBoxSettings;
        private System.Windows.Forms.Label labelTriesBeforeShowWrong;
        private System.Windows.Forms.NumericUpDown numUpDownTriesBeforeShowWrong;
        private System.Windows.Forms.Label labelTriesBeforeShowKey;
        private System.Windows.Forms.NumericUpDown numUpDownTriesBeforeShowKey;
        private System.Windows.Forms.GroupBox grpBoxDelimiter;
        /// <summary>
        /// One radio button per entry of delimiters, at the same index; the checked button's index
        /// picks the stored delimiter string.
        /// </summary>
        private System.Windows.Forms.RadioButton[] radioBtnDelimiters;
        private System.Windows.Forms.TextBox txtBoxOtherDelimiter;
        private System.Windows.Forms.GroupBox grpBoxViewType;
        private System.Windows.Forms.RadioButton radioBtnFormView;
        private System.Windows.Forms.RadioButton radioBtnTableView;

        /// <summary>
        /// The OutputSettings columns kept as "True" or "False", each with its check box's text.
        /// </summary>
        private static readonly string[,] settingColumns = new string[,] {
            { "StudentID", "Student ID" }, { "StudentName", "Student Name" }, { "TotalScoreMaxPoints", "Total Score: Max Points" },
            { "TotalScorePoints", "Total Score: Points" }, { "TotalScorePercent", "Total Score: Percent" }, { "MasteryLevel", "Mastery Level" },
            { "SectionScoreMaxPoints", "Section Scores: Max Points" }, { "SectionScorePoints", "Section Scores: Points" },
            { "SectionScorePercent", "Section Scores: Percent" }, { "StudentResponses", "Student Responses" }, { "CorrectAnswers", "Correct Answers" },
            { "StudentAttempts", "Attempts" }, { "ClassMastery", "Class Mastery" }, { "ItemAnalysis", "Item Analysis" },
            { "TestStatistics", "Test Statistics" }, { "FreqDistChart", "Frequency Distribution Chart" },
            { "PrintToDefault", "Print Each Student's Report To The Default Printer" }, { "PrintToCard", "Print Each Student's Report To The Card" } };

        /// <summary>
        /// The stored delimiters, in the order of the radio buttons.
        /// </summary>
        private static readonly string[] delimiters = new string[] { "Tab", ",", "\",\"", "Othr" };

        /// <summary>
        /// Creates and lays out every control on the page and adds them to tabPageOutputSettings;
        /// the selection, save and new-view handlers index into the two control arrays created
        /// here.
        /// </summary>
        private void InitializeOutputSettingsPage()
        {
            this.labelOutputSettings = new System.Windows.Forms.Label();
            this.cboBoxOutputSettings = new System.Windows.Forms.ComboBox();
            this.txtBoxNewOutputSettings = new System.Windows.Forms.TextBox();
            this.btnNewOutputSettings = new System.Windows.Forms.Button();
            this.btnSaveOutputSettings = new System.Windows.Forms.Button();
            this.grpBoxShow = new System.Windows.Forms.GroupBox();
            this.labelTriesBeforeShowWrong = new System.Windows.Forms.Label();
            this.numUpDownTriesBeforeShowWrong = new System.Windows.Forms.NumericUpDown();
            this.labelTriesBeforeShowKey = new System.Windows.Forms.Label();
            this.numUpDownTriesBeforeShowKey = new System.Windows.Forms.NumericUpDown();
            this.grpBoxDelimiter = new System.Windows.Forms.GroupBox();
            this.txtBoxOtherDelimiter = new System.Windows.Forms.TextBox();
            this.grpBoxViewType = new System.Windows.Forms.GroupBox();
            this.radioBtnFormView = new System.Windows.Forms.RadioButton();
            this.radioBtnTableView = new System.Windows.Forms.RadioButton();
            // 
            // labelOutputSettings
            // 
            this.labelOutputSettings.Location = new System.Drawing.Point(20, 23);
            this.labelOutputSettings.Name = "labelOutputSettings";
            this.labelOutputSettings.Size = new System.Drawing.Size(110, 18);
            this.labelOutputSettings.Text = "Output Settings:";
            // 
            // cboBoxOutputSettings
            // 
            this.cboBoxOutputSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // DropDownList keeps the user from typing text, so every selection is an item from the
            // filled name list, which SelectedOutputSettings casts to NamedRow.
            this.cboBoxOutputSettings.Location = new System.Drawing.Point(132, 20);
            this.cboBoxOutputSettings.Name = "cboBoxOutputSettings";
            this.cboBoxOutputSettings.Size = new System.Drawing.Size(240, 21);
            this.cboBoxOutputSettings.SelectedIndexChanged += new System.EventHandler(this.cboBoxOutputSettings_SelectedIndexChanged);
            // 
            // txtBoxNewOutputSettings
            // 
            this.txtBoxNewOutputSettings.Location = new System.Drawing.Point(400, 20);
            // Limits only what can be typed for a new view's name; the name is trimmed before use.
            this.txtBoxNewOutputSettings.MaxLength = 40;
            this.txtBoxNewOutputSettings.Name = "txtBoxNewOutputSettings";
            this.txtBoxNewOutputSettings.Size = new System.Drawing.Size(240, 20);
            // 
            // btnNewOutputSettings
            // 
            this.btnNewOutputSettings.Location = new System.Drawing.Point(650, 18);
            this.btnNewOutputSettings.Name = "btnNewOutputSettings";
            this.btnNewOutputSettings.Size = new System.Drawing.Size(160, 23);
            this.btnNewOutputSettings.Text = "Save As A New View";
            this.btnNewOutputSettings.Click += new System.EventHandler(this.btnNewOutputSettings_Click);
            // 
            // btnSaveOutputSettings
            // 
            this.btnSaveOutputSettings.Location = new System.Drawing.Point(820, 18);
            this.btnSaveOutputSettings.Name = "btnSaveOutputSettings";
            this.btnSaveOutputSettings.Size = new System.Drawing.Size(120, 23);
            this.btnSaveOutputSettings.Text = "Save";
            this.btnSaveOutputSettings.Click += new System.EventHandler(this.btnSaveOutputSettings_Click);
            // 
            // grpBoxShow
            // 
            this.grpBoxShow.Location = new System.Drawing.Point(20, 56);
            this.grpBoxShow.Name = "grpBoxShow";
            this.grpBoxShow.Size = new System.Drawing.Size(420, 470);
            this.grpBoxShow.Text = "Show, Print And Export";
            // Sized from the first dimension of settingColumns, which has 18 rows, so 18 check
            // boxes are made.
            this.chkBoxSettings = new System.Windows.Forms.CheckBox[settingColumns.GetLength(0)];
            for (int k = 0; k < chkBoxSettings.Length; k++)
            {
                this.chkBoxSettings[k] = new System.Windows.Forms.CheckBox();
                // Boxes sit 24 px apart: the last one (k = 17) starts at y = 22 + 24 × 17 = 430
                // and ends at 450, inside the 470‑high group box.
                this.chkBoxSettings[k].Location = new System.Drawing.Point(16, 22 + 24 * k);
                this.chkBoxSettings[k].Name = "chkBox" + settingColumns[k, 0];
                this.chkBoxSettings[k].Size = new System.Drawing.Size(390, 20);
                this.chkBoxSettings[k].Text = settingColumns[k, 1];
                this.grpBoxShow.Controls.Add(this.chkBoxSettings[k]);
            }
            // 
            // labelTriesBeforeShowWrong
            // 
            this.labelTriesBeforeShowWrong.Location = new System.Drawing.Point(470, 66);
            this.labelTriesBeforeShowWrong.Name = "labelTriesBeforeShowWrong";
            this.labelTriesBeforeShowWrong.Size = new System.Drawing.Size(300, 18);
            this.labelTriesBeforeShowWrong.Text = "Attempts before wrong answers are shown:";
            // 
            // numUpDownTriesBeforeShowWrong
            // 
            this.numUpDownTriesBeforeShowWrong.Location = new System.Drawing.Point(780, 64);
            this.numUpDownTriesBeforeShowWrong.Name = "numUpDownTriesBeforeShowWrong";
            this.numUpDownTriesBeforeShowWrong.Size = new System.Drawing.Size(60, 20);
            // 
            // labelTriesBeforeShowKey
            // 
            this.labelTriesBeforeShowKey.Location = new System.Drawing.Point(470, 96);
            this.labelTriesBeforeShowKey.Name = "labelTriesBeforeShowKey";
            this.labelTriesBeforeShowKey.Size = new System.Drawing.Size(300, 18);
            this.labelTriesBeforeShowKey.Text = "Attempts before the key is shown:";
            // 
            // numUpDownTriesBeforeShowKey
            // 
            this.numUpDownTriesBeforeShowKey.Location = new System.Drawing.Point(780, 94);
            this.numUpDownTriesBeforeShowKey.Name = "numUpDownTriesBeforeShowKey";
            this.numUpDownTriesBeforeShowKey.Size = new System.Drawing.Size(60, 20);
            // 
            // grpBoxDelimiter
            // 
            this.grpBoxDelimiter.Location = new System.Drawing.Point(470, 130);
            this.grpBoxDelimiter.Name = "grpBoxDelimiter";
            this.grpBoxDelimiter.Size = new System.Drawing.Size(330, 140);
            this.grpBoxDelimiter.Text = "Export Delimiter";
            this.radioBtnDelimiters = new System.Windows.Forms.RadioButton[delimiters.Length];
            // Display text for each delimiter button, parallel by index to the stored strings in
            // delimiters.
            string[] delimiterNames = new string[] { "Tab", "Comma", "Quoted Comma \",\"", "Other:" };
            for (int k = 0; k < delimiters.Length; k++)
            {
                this.radioBtnDelimiters[k] = new System.Windows.Forms.RadioButton();
                // Buttons sit 26 px apart, so "Other:" (k = 3) lands at y = 100, level with
                // txtBoxOtherDelimiter at y = 98 and just right of the button's 176 px right edge.
                this.radioBtnDelimiters[k].Location = new System.Drawing.Point(16, 22 + 26 * k);
                this.radioBtnDelimiters[k].Name = "radioBtnDelimiter" + k;
                this.radioBtnDelimiters[k].Size = new System.Drawing.Size(160, 20);
                this.radioBtnDelimiters[k].Text = delimiterNames[k];
                this.grpBoxDelimiter.Controls.Add(this.radioBtnDelimiters[k]);
            }
            // 
            // txtBoxOtherDelimiter
            // 
            this.txtBoxOtherDelimiter.Location = new System.Drawing.Point(180, 98);
            // Caps typed input at four characters; text loaded from a row by code is not cut by
            // this limit.
            this.txtBoxOtherDelimiter.MaxLength = 4;
            this.txtBoxOtherDelimiter.Name = "txtBoxOtherDelimiter";
            this.txtBoxOtherDelimiter.Size = new System.Drawing.Size(60, 20);
            // The text box is not a radio button, so adding it to the group leaves the four
            // delimiter buttons mutually exclusive.
            this.grpBoxDelimiter.Controls.Add(this.txtBoxOtherDelimiter);
            // 
            // grpBoxViewType
            // 
            this.grpBoxViewType.Controls.Add(this.radioBtnFormView);
            this.grpBoxViewType.Controls.Add(this.radioBtnTableView);
            this.grpBoxViewType.Location = new System.Drawing.Point(470, 284);
            this.grpBoxViewType.Name = "grpBoxViewType";
            this.grpBoxViewType.Size = new System.Drawing.Size(370, 80);
            this.grpBoxViewType.Text = "View Type";
            // 
            // radioBtnFormView
            // 
            this.radioBtnFormView.Location = new System.Drawing.Point(16, 22);
            this.radioBtnFormView.Name = "radioBtnFormView";
            this.radioBtnFormView.Size = new System.Drawing.Size(340, 20);
            this.radioBtnFormView.Text = "Form: each student's result after the card";
            // 
            // radioBtnTableView
            // 
            this.radioBtnTableView.Location = new System.Drawing.Point(16, 48);
            this.radioBtnTableView.Name = "radioBtnTableView";
            this.radioBtnTableView.Size = new System.Drawing.Size(340, 20);
            this.radioBtnTableView.Text = "Table: the class's results";
            // 
            // tabPageOutputSettings
            // 
            this.tabPageOutputSettings.Controls.Add(this.labelOutputSettings);
            this.tabPageOutputSettings.Controls.Add(this.cboBoxOutputSettings);
            this.tabPageOutputSettings.Controls.Add(this.txtBoxNewOutputSettings);
            this.tabPageOutputSettings.Controls.Add(this.btnNewOutputSettings);
            this.tabPageOutputSettings.Controls.Add(this.btnSaveOutputSettings);
            this.tabPageOutputSettings.Controls.Add(this.grpBoxShow);
            this.tabPageOutputSettings.Controls.Add(this.labelTriesBeforeShowWrong);
            this.tabPageOutputSettings.Controls.Add(this.numUpDownTriesBeforeShowWrong);
            this.tabPageOutputSettings.Controls.Add(this.labelTriesBeforeShowKey);
            this.tabPageOutputSettings.Controls.Add(this.numUpDownTriesBeforeShowKey);
            this.tabPageOutputSettings.Controls.Add(this.grpBoxDelimiter);
            this.tabPageOutputSettings.Controls.Add(this.grpBoxViewType);
        }

        /// <summary>
        /// The DataRow behind the chosen combo item; a view must be selected, since with none
        /// SelectedItem is null and reading Row throws.
        /// </summary>
        private DataRow SelectedOutputSettings
        {
            get { return ((NamedRow)cboBoxOutputSettings.SelectedItem).Row; }
        }

        /// <summary>
        /// Shows the settings of the view picked.
        /// </summary>
        private void cboBoxOutputSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs whenever the selection changes, including when btnNewOutputSettings_Click sets
            // SelectedIndex, so the page always reflects the current row.
            DataRow settings = SelectedOutputSettings;

            for (int k = 0; k < chkBoxSettings.Length; k++)
            {
                // "as string" turns DBNull into null, and the == test is ordinal and
                // case-sensitive, so DBNull, "False" or "true" all leave the box unchecked.
                chkBoxSettings[k].Checked = settings[settingColumns[k, 0]] as string == "True";
            }

            // The unbox needs an Int32 in the column (DBNull throws), and the value must lie
            // within Minimum and Maximum, left here at the NumericUpDown defaults of 0 and 100, or
            // the assignment throws.
            numUpDownTriesBeforeShowWrong.Value = (int)settings["TriesBeforeShowWrong"];
            numUpDownTriesBeforeShowKey.Value = (int)settings["TriesBeforeShowKey"];
            // IndexOf gives -1 for an unknown or null delimiter, which Math.Max lifts to 0; so
            // "Othr" checks button 3, while ";" or DBNull falls back to Tab.
            radioBtnDelimiters[Math.Max(Array.IndexOf(delimiters, settings["ExportDelimiter"] as string), 0)].Checked = true;
            // DBNull becomes null here, which a TextBox shows as empty text.
            txtBoxOtherDelimiter.Text = settings["OtherDelimiter"] as string;
            // Only the exact text "Form" picks the form view; "Tabl", DBNull or anything else
            // shows the table view.
            radioBtnFormView.Checked = settings["ViewType"] as string == "Form";
            // Set explicitly rather than relying on the radio group, so the pair is consistent
            // even before either button has been checked.
            radioBtnTableView.Checked = !radioBtnFormView.Checked;
        }

        /// <summary>
        /// Writes what the page shows into a view's row.
        /// </summary>
        private void StoreOutputSettings(DataRow settings)
        {
            // Mirror of the loading loop, writing the exact strings "True" and "False" that the
            // loader compares against.
            for (int k = 0; k < chkBoxSettings.Length; k++)
            {
                settings[settingColumns[k, 0]] = chkBoxSettings[k].Checked ? "True" : "False";
            }

            // The decimal Value is cast to int; with the default zero decimal places it is already
            // a whole number.
            settings["TriesBeforeShowWrong"] = (int)numUpDownTriesBeforeShowWrong.Value;
            settings["TriesBeforeShowKey"] = (int)numUpDownTriesBeforeShowKey.Value;
            // Writes the string of whichever delimiter button is checked; if none is checked,
            // ExportDelimiter keeps the value the row already had.
            for (int k = 0; k < radioBtnDelimiters.Length; k++)
            {
                if (radioBtnDelimiters[k].Checked)
                {
                    settings["ExportDelimiter"] = delimiters[k];
                }
            }
            // Stored even when another delimiter is chosen, so the "Other" text survives switching
            // away and back.
            settings["OtherDelimiter"] = txtBoxOtherDelimiter.Text;
            // Any state other than the form button checked is stored as "Tabl", matching what the
            // loader treats as table view.
            settings["ViewType"] = radioBtnFormView.Checked ? "Form" : "Tabl";
        }

        private void btnSaveOutputSettings_Click(object sender, EventArgs e)
        {
            // Controls are copied into the selected row first, so SaveTables persists the edited
            // values; reversing the two calls would save the old ones.
            StoreOutputSettings(SelectedOutputSettings);
            SaveTables();
        }

        /// <summary>
        /// Makes a new view, under the name typed, from the settings the page shows.
        /// </summary>
        private void btnNewOutputSettings_Click(object sender, EventArgs e)
        {
            // Trimming makes a spaces-only name count as empty; a name already used by another
            // view is accepted as is.
            string name = txtBoxNewOutputSettings.Text.Trim();

            if (name == "")
            {
                MessageBox.Show("Type the name of the new view first.", "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataRow settings = OutputSettingsTable.NewRow();
            // The new key is taken from GetNextID for the OutputSettings table, not derived from
            // rows in OutputSettingsTable.
            settings["OutputSettingsID"] = new DBIDMaxValues().GetNextID("OutputSettings");
            settings["OutputSettingsName"] = name;
            // New views start as neither the default row nor hidden.
            settings["DefaultRow"] = false;
            settings["Hidden"] = false;
            // The row is filled before Rows.Add, so it joins the table with every setting already
            // set.
            StoreOutputSettings(settings);
            OutputSettingsTable.Rows.Add(settings);
            SaveTables();

            // Rebuilds the page's list so the new name appears; selecting the last item then fires
            // SelectedIndexChanged, which reloads the controls from the row just added.
            FillNameList(cboBoxOutputSettings, OutputSettingsTable, "OutputSettingsName");
            cboBoxOutputSettings.SelectedIndex = cboBoxOutputSettings.Items.Count - 1;
            // Refreshes the other list of view names that is filled from OutputSettingsTable, so
            // the new view can be chosen there as well.
            RefillNameList(cboBoxTestOutputSettings, OutputSettingsTable, "OutputSettingsName");
            // Clearing the name box means another click needs a freshly typed name rather than
            // silently adding a second row under the same name.
            txtBoxNewOutputSettings.Text = "";
        }
    }
}
