/*
 * Edits a quiz's answer key through a small dialog that works directly on the caller's list view
 * and answer-key array. In "EDIT" mode the dialog is filled from the selected rows, showing only
 * the answers, points and section they all share. Each later change to a box is then written
 * straight into every selected row and into answerKey as "tag^answers^points^section". In any
 * other mode the ADD button builds one new row from the boxes. Two flags mute the change handlers
 * while code fills the boxes, so that setup never writes back into the rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace LorviFen
{
	/// <summary>
	/// Summary description for frmAddKeyItem.
	/// </summary>
	public class frmAddKeyItem : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpBoxEditAnswers;
		private System.Windows.Forms.CheckBox chkBoxE;
		private System.Windows.Forms.CheckBox chkBoxD;
		private System.Windows.Forms.CheckBox chkBoxC;
		private System.Windows.Forms.CheckBox chkBoxB;
		private System.Windows.Forms.CheckBox chkBoxA;
		private System.Windows.Forms.Label labelSectionName;
		private System.Windows.Forms.ComboBox cboBoxSectionName;
        private System.Windows.Forms.TextBox txtBoxPoints;
		private System.Windows.Forms.Label labelPoints;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Compared only with "EDIT"; any other value gives the add behaviour.
        /// </summary>
        private string mode;
        /// <summary>
        /// The caller's list view. Each row's text is its question number, sub-items 1 to 3 hold
        /// answers, points and section, and Tag holds an int.
        /// </summary>
        private ListView listView;
        /// <summary>
        /// Letters shared by all selected rows, kept in A to E order; only the EDIT path uses it.
        /// </summary>
        private ArrayList answerList = new ArrayList();
        private int currentExamID;
        /// <summary>
        /// Rows are read by their "ExamID" column, cast to int, and their "SectionName" column,
        /// cast to string.
        /// </summary>
        private DataTable SectionsTable;
        private int testTypeNumCurrent;
        /// <summary>
        /// The caller's array, indexed [test type, question number - 1]. Arrays are reference
        /// types, so writes here change the caller's data.
        /// </summary>
        private string[,] answerKey;
        /// <summary>
        /// Starts false and is set true only at the end of InitializeAnswerListForEdit. Outside
        /// EDIT mode, ticking a box therefore never reaches SetNewAnswerString, and ADD reads the
        /// boxes directly.
        /// </summary>
        private bool boolProcessCheckBoxes;
        /// <summary>
        /// While false, the points and section boxes' changes are ignored, so that filling them in
        /// code for the selected rows does not write into those rows or the key.
        /// </summary>
        private bool boolProcessTextChanges = true;
        /// <summary>
        /// The caller's total-points label, rewritten after each points edit in EDIT mode.
        /// </summary>
        private System.Windows.Forms.Label labelTotalPts;
        /// <summary>
        /// The caller's button, enabled again when this dialog is closed with CLOSE.
        /// </summary>
        private System.Windows.Forms.Button btnAddKey;
        /// <summary>
        /// Highest allowed question number, converted to int when ADD is pressed.
        /// </summary>
        private string nQuestionsOnQuizStr;

		/// <summary>
		/// Disposes the designer container when one exists, then the form itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code        

		/// <summary>
		/// Creates the A to E answer boxes, the section combo, the points box and both buttons, and
		/// wires their events. The total label and the add-key button are not created here; they
		/// come from the caller.
		/// </summary>
		private void InitializeComponent()
		{
            grpBoxEditAnswers = new System.Windows.Forms.GroupBox();
            chkBoxE = new System.Windows.Forms.CheckBox();
            chkBoxD = new System.Windows.Forms.CheckBox();
            chkBoxC = new System.Windows.Forms.CheckBox();
            chkBoxB = new System.Windows.Forms.CheckBox();
            chkBoxA = new System.Windows.Forms.CheckBox();
            labelSectionName = new System.Windows.Forms.Label();
            cboBoxSectionName = new System.Windows.Forms.ComboBox();
            txtBoxPoints = new System.Windows.Forms.TextBox();
            labelPoints = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            btnAdd = new System.Windows.Forms.Button();
            grpBoxEditAnswers.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxEditAnswers
            // 
            grpBoxEditAnswers.AutoSize = true;
            grpBoxEditAnswers.BackColor = System.Drawing.Color.LightSteelBlue;
            grpBoxEditAnswers.Controls.Add(this.chkBoxE);
            grpBoxEditAnswers.Controls.Add(this.chkBoxD);
            grpBoxEditAnswers.Controls.Add(this.chkBoxC);
            grpBoxEditAnswers.Controls.Add(this.chkBoxB);
            grpBoxEditAnswers.Controls.Add(this.chkBoxA);
            grpBoxEditAnswers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grpBoxEditAnswers.ForeColor = System.Drawing.Color.Black;
            grpBoxEditAnswers.Location = new System.Drawing.Point(41, 30);
            grpBoxEditAnswers.Name = "grpBoxEditAnswers";
            grpBoxEditAnswers.Size = new System.Drawing.Size(277, 66);
            grpBoxEditAnswers.TabIndex = 0;
            grpBoxEditAnswers.TabStop = false;
            grpBoxEditAnswers.Text = "CORRECT ANSWER";
            // 
            // chkBoxE
            // 
            this.chkBoxE.AutoSize = true;
            this.chkBoxE.Location = new System.Drawing.Point(230, 30);
            this.chkBoxE.Name = "chkBoxE";
            this.chkBoxE.Size = new System.Drawing.Size(34, 17);
            this.chkBoxE.TabIndex = 4;
            this.chkBoxE.Text = "E";
            this.chkBoxE.UseVisualStyleBackColor = true;
            this.chkBoxE.CheckedChanged += new System.EventHandler(this.chkBoxE_CheckedChanged);
            // 
            // chkBoxD
            // 
            this.chkBoxD.AutoSize = true;
            this.chkBoxD.Location = new System.Drawing.Point(178, 30);
            this.chkBoxD.Name = "chkBoxD";
            this.chkBoxD.Size = new System.Drawing.Size(35, 17);
            this.chkBoxD.TabIndex = 3;
            this.chkBoxD.Text = "D";
            this.chkBoxD.UseVisualStyleBackColor = true;
            this.chkBoxD.CheckedChanged += new System.EventHandler(this.chkBoxD_CheckedChanged);
            // 
            // chkBoxC
            // 
            this.chkBoxC.AutoSize = true;
            this.chkBoxC.Location = new System.Drawing.Point(126, 30);
            this.chkBoxC.Name = "chkBoxC";
            this.chkBoxC.Size = new System.Drawing.Size(34, 17);
            this.chkBoxC.TabIndex = 2;
            this.chkBoxC.Text = "C";
            this.chkBoxC.UseVisualStyleBackColor = true;
            this.chkBoxC.CheckedChanged += new System.EventHandler(this.chkBoxC_CheckedChanged);
            // 
            // chkBoxB
            // 
            this.chkBoxB.AutoSize = true;
            this.chkBoxB.Location = new System.Drawing.Point(74, 30);
            this.chkBoxB.Name = "chkBoxB";
            this.chkBoxB.Size = new System.Drawing.Size(34, 17);
            this.chkBoxB.TabIndex = 1;
            this.chkBoxB.Text = "B";
            this.chkBoxB.UseVisualStyleBackColor = true;
            this.chkBoxB.CheckedChanged += new System.EventHandler(this.chkBoxB_CheckedChanged);
            // 
            // chkBoxA
            // 
            this.chkBoxA.AutoSize = true;
            this.chkBoxA.Location = new System.Drawing.Point(22, 30);
            this.chkBoxA.Name = "chkBoxA";
            this.chkBoxA.Size = new System.Drawing.Size(34, 17);
            this.chkBoxA.TabIndex = 0;
            this.chkBoxA.Text = "A";
            this.chkBoxA.UseVisualStyleBackColor = true;
            this.chkBoxA.CheckedChanged += new System.EventHandler(this.chkBoxA_CheckedChanged);
            // 
            // labelSectionName
            // 
            this.labelSectionName.AutoSize = true;
            this.labelSectionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSectionName.Location = new System.Drawing.Point(45, 122);
            this.labelSectionName.Name = "labelSectionName";
            this.labelSectionName.Size = new System.Drawing.Size(100, 13);
            this.labelSectionName.TabIndex = 41;
            this.labelSectionName.Text = "SECTION NAME";
            // 
            // cboBoxSectionName
            // 
            this.cboBoxSectionName.FormattingEnabled = true;
            this.cboBoxSectionName.IntegralHeight = false;
            this.cboBoxSectionName.Location = new System.Drawing.Point(163, 119);
            this.cboBoxSectionName.MaxDropDownItems = 15;
            this.cboBoxSectionName.Name = "cboBoxSectionName";
            this.cboBoxSectionName.Size = new System.Drawing.Size(153, 21);
            this.cboBoxSectionName.Sorted = true;
            this.cboBoxSectionName.TabIndex = 1;
            this.cboBoxSectionName.TextChanged += new System.EventHandler(this.cboBoxSectionName_TextChanged);
            // 
            // txtBoxPoints
            // 
            this.txtBoxPoints.AcceptsReturn = true;
            this.txtBoxPoints.Location = new System.Drawing.Point(165, 161);
            this.txtBoxPoints.Name = "txtBoxPoints";
            this.txtBoxPoints.Size = new System.Drawing.Size(48, 20);
            this.txtBoxPoints.TabIndex = 2;
            this.txtBoxPoints.TextChanged += new System.EventHandler(this.txtBoxPoints_TextChanged);
            this.txtBoxPoints.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxPoints_KeyPress);
            // 
            // labelPoints
            // 
            this.labelPoints.AutoSize = true;
            this.labelPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPoints.ForeColor = System.Drawing.Color.Black;
            this.labelPoints.Location = new System.Drawing.Point(92, 164);
            this.labelPoints.Name = "labelPoints";
            this.labelPoints.Size = new System.Drawing.Size(53, 13);
            this.labelPoints.TabIndex = 43;
            this.labelPoints.Text = "POINTS";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.btnClose.Location = new System.Drawing.Point(214, 220);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 35);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.btnAdd.Location = new System.Drawing.Point(41, 220);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(102, 35);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "ADD";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmAddKeyItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(356, 288);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelPoints);
            this.Controls.Add(this.txtBoxPoints);
            this.Controls.Add(this.labelSectionName);
            this.Controls.Add(this.cboBoxSectionName);
            this.Controls.Add(grpBoxEditAnswers);
            this.Name = "frmAddKeyItem";
            this.Text = "PROVIDE ANSWER KEY VALUES";
            grpBoxEditAnswers.ResumeLayout(false);
            grpBoxEditAnswers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        /// <summary>
        /// Stores the shared objects before any setup, since the init methods read listView,
        /// SectionsTable and answerKey. In EDIT mode the answer boxes and points box are filled and
        /// ADD is hidden. The section combo is filled last in both modes.
        /// </summary>
        public frmAddKeyItem(string mode, ListView listView, int currentExamID,
            DataTable SectionsTable, int testTypeNumCurrent, string[,] answerKey, Label labelTotalPts, Button btnAddKey,
            string nQuestionsOnQuizStr)
			{
			InitializeComponent();
            this.mode = mode;
            this.listView = listView;
            this.currentExamID = currentExamID;
            this.SectionsTable = SectionsTable;
            this.testTypeNumCurrent = testTypeNumCurrent;
            this.answerKey = answerKey;
            this.labelTotalPts = labelTotalPts;
            this.btnAddKey = btnAddKey;
            this.nQuestionsOnQuizStr = nQuestionsOnQuizStr;
            if (mode == "EDIT")
            {
                InitializeAnswerListForEdit();
                InitializePointsBoxForEdit();

                btnAdd.Enabled = false;
                btnAdd.Visible = false;
            }

            InitializeSectionsComboBox();

            //position the form outside of the main frmAnswers box
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(620, 290);
            // With TopMost the dialog stays above other windows while rows are reselected in the
            // list.
            this.TopMost = true;

		}

        /// <summary>
        /// Works out which letters every selected row shares: it starts from A to E and removes,
        /// row by row, any letter missing from that row. For rows "A,C" and "C,D", only A and C
        /// remain after the first row and only C after the second, so only box C is ticked. A row
        /// with no answers empties the list, and with no rows selected all five boxes end up
        /// ticked.
        /// </summary>
        private void InitializeAnswerListForEdit()
        {
            //clear out the answerList
            answerList.Clear();

            //initialize a local answerArrayList to hold the common answer( s )
            ArrayList answerArrayList = new ArrayList();

            //add the choice of A-E to the arrayLists at first
            string[] letters = new string[5]{"A", "B", "C", "D", "E"};
            for (int k = 0; k < 5; k++)
            {
                answerList.Add(letters[k]);
            }

            string[] splitAnswers;

            foreach (System.Windows.Forms.ListViewItem item in listView.SelectedItems)
            {
                answerArrayList.Clear();
                string answerString = item.SubItems[1].Text;
                if (answerString != "")
                {
                    // Letters are taken exactly as split on commas, without trimming.
                    splitAnswers = answerString.Split(new Char[] { ',' });
                    for (int n = 0; n < splitAnswers.Length; n++)
                    {
                        if (!answerArrayList.Contains(splitAnswers[n]))
                        {
                            answerArrayList.Add(splitAnswers[n]);
                        }
                    }
                }

                int len = answerList.Count;  //check to see if we remove anything
                for (int j = len - 1; j >= 0; j--)
                {
                    if (!answerArrayList.Contains((string)answerList[j]))
                    {
                        answerList.RemoveAt(j);
                    }
                }
            }

            //Check the checkBoxes
            boolProcessCheckBoxes = false; //do not process checkBox events
            // Setting Checked fires CheckedChanged. With the flag cleared above, these resets do
            // not rewrite the selected rows.
            chkBoxA.Checked = false;
            chkBoxB.Checked = false;
            chkBoxC.Checked = false;
            chkBoxD.Checked = false;
            chkBoxE.Checked = false;
            if (answerList.Contains("A"))
            {
                chkBoxA.Checked = true;
            }
            if (answerList.Contains("B"))
            {
                chkBoxB.Checked = true;
            }
            if (answerList.Contains("C"))
            {
                chkBoxC.Checked = true;
            }
            if (answerList.Contains("D"))
            {
                chkBoxD.Checked = true;
            }
            if (answerList.Contains("E"))
            {
                chkBoxE.Checked = true;
            }
            boolProcessCheckBoxes = true; //process checkBox events again
            return;

        }

        /// <summary>
        /// Each box handler skips the update while the points box reads exactly "0", so no answers
        /// are written for an unscored question. Text such as "0.0" does not match this test.
        /// </summary>
        private void chkBoxA_CheckedChanged(object sender, System.EventArgs e)
        {
            if (txtBoxPoints.Text != "0")   //if they supply 0 points for the answer then don't allow any answer(s) to be added
            {
                SetNewAnswerString("A", chkBoxA);
            }
        }

        private void chkBoxB_CheckedChanged(object sender, System.EventArgs e)
        {
            if (txtBoxPoints.Text != "0")   //if they supply 0 points for the answer then don't allow any answer(s) to be added
            {
                SetNewAnswerString("B", chkBoxB);
            }
        }

        private void chkBoxC_CheckedChanged(object sender, System.EventArgs e)
        {
            if (txtBoxPoints.Text != "0")   //if they supply 0 points for the answer then don't allow any answer(s) to be added
            {
                SetNewAnswerString("C", chkBoxC);
            }
        }

        private void chkBoxD_CheckedChanged(object sender, System.EventArgs e)
        {
            if (txtBoxPoints.Text != "0")   //if they supply 0 points for the answer then don't allow any answer(s) to be added
            {
                SetNewAnswerString("D", chkBoxD);
            }
        }

        private void chkBoxE_CheckedChanged(object sender, System.EventArgs e)
        {
            if (txtBoxPoints.Text != "0")   //if they supply 0 points for the answer then don't allow any answer(s) to be added
            {
                SetNewAnswerString("E", chkBoxE);
            }
        }

        /// <summary>
        /// Adds or removes the letter, then in EDIT mode joins the list into a comma string and
        /// writes it into every selected row, replacing each row's own answers. For a list of A and
        /// C the string is "A,C", stored as "tag^A,C^points^section" at
        /// answerKey[testTypeNumCurrent, number - 1].
        /// </summary>
        private void SetNewAnswerString(string let, CheckBox chkBox)
        {

            //this is in place so that we only process checked or unchecked when we really want to
            if (boolProcessCheckBoxes == false)
            {
                return;
            }

            string ansCommon = "";
            if (chkBox.Checked == true)
            {
                // A box ticked while the points were "0" was not recorded, so its letter may already
                // be on the list from before; it is added once.
                if (!answerList.Contains(let))
                {
                    answerList.Add(let);
                    // Sorting keeps the joined string in A to E order, whatever order the boxes
                    // are ticked in.
                    answerList.Sort();
                }
            }
            else
            {
                // Remove does nothing when the letter is absent.
                answerList.Remove(let);
            }

            if (mode == "EDIT")
            {
                for (int i = 0; i < answerList.Count; i++)
                {
                    ansCommon = ansCommon + (string)answerList[i] + ",";
                }
                if (ansCommon != "")
                {
                    ansCommon = ansCommon.Substring(0, ansCommon.Length - 1); //take off last comma
                }

                //edit all selected items with response = ansCommon
                foreach (System.Windows.Forms.ListViewItem item1 in listView.SelectedItems)
                {
                    item1.SubItems[1].Text = ansCommon;

                    //update the answerKey corresponding member with answerList string
                    //mirror what is in the answerListView
                    string itemString = ((int)item1.Tag).ToString() + "^" + item1.SubItems[1].Text + "^" +
                        item1.SubItems[2].Text + "^" +
                        item1.SubItems[3].Text;
                    string lineNumStr = item1.Text;
                    // The row text is the 1-based question number. Convert.ToInt32 throws if that
                    // text is not an integer.
                    int lineNumInterior = Convert.ToInt32(lineNumStr);
                    answerKey[testTypeNumCurrent, lineNumInterior - 1] = itemString;
                }
            }
        }

        /// <summary>
        /// Shows the selected rows' points when they all agree, otherwise an empty box. For points
        /// 2, 2, 3 it shows "", and once the box is empty it stays empty. The flag is cleared
        /// because setting Text fires txtBoxPoints_TextChanged, which would copy the value into
        /// every selected row.
        /// </summary>
        private void InitializePointsBoxForEdit()
        {
            boolProcessTextChanges = false;
            int i = 0;
            foreach (System.Windows.Forms.ListViewItem item in listView.SelectedItems)
            {
                if (i == 0)
                {
                    txtBoxPoints.Text = item.SubItems[2].Text;
                }
                else
                {
                    //if it is not the same then initialize txtBoxPoints to ""
                    if (txtBoxPoints.Text != item.SubItems[2].Text)
                    {
                        txtBoxPoints.Text = "";
                    }
                }
                i++;
            }
            boolProcessTextChanges = true;
            return;
        }

        /// <summary>
        /// In EDIT mode, copies the typed points into each selected row and its answerKey entry,
        /// then recomputes the total over all rows. An empty box passes the guard and is copied
        /// as-is, leaving those rows without points.
        /// </summary>
        private void txtBoxPoints_TextChanged(object sender, System.EventArgs e)
        {
            // Text such as "." or "1.." is not a point value yet, so the rows keep their points.
            double points;
            if (txtBoxPoints.Text != "" && !Double.TryParse(txtBoxPoints.Text, out points))
            {
                return;
            }
            if (mode == "EDIT" && boolProcessTextChanges)
            {
                //update all selected items with response = this textbox.Text
                foreach (System.Windows.Forms.ListViewItem item1 in listView.SelectedItems)
                {
                    item1.SubItems[2].Text = txtBoxPoints.Text;

                    //replace the answerKey member with current info
                    string itemString = "";
                    // For "0" the answers field is written empty in answerKey, while the row
                    // itself keeps its letters.
                    if (txtBoxPoints.Text == "0")
                    //do not record any information like A, B, etc. because this point value suggests it is unscored
                    {
                        itemString = ((int)item1.Tag).ToString() + "^^" + item1.SubItems[2].Text + "^" +
                            item1.SubItems[3].Text;
                    }
                    else
                    {
                        itemString = ((int)item1.Tag).ToString() + "^" + item1.SubItems[1].Text + "^" +
                            item1.SubItems[2].Text + "^" +
                            item1.SubItems[3].Text;
                    }
                    string lineNumStr = item1.Text;
                    int lineNumInterior = Convert.ToInt32(lineNumStr);
                    answerKey[testTypeNumCurrent, lineNumInterior - 1] = itemString;
                }

                //UPDATE LABEL TOTAL PTS whenever txtBoxPoints.Text changes...
                double total = FindTotalAnswerKeyPoints();
                // The summed total is formatted by Utilities.TakeOutDecimalWherePossible before it
                // is shown.
                string strTotal = Utilities.TakeOutDecimalWherePossible(total);
                labelTotalPts.Text = "Pts = " + strTotal;
            }
        }

        private double FindTotalAnswerKeyPoints()
        {
            double total = 0;
            foreach (ListViewItem item in listView.Items)
            {
                string ptSt = item.SubItems[2].Text;
                if (ptSt == "")
                {
                    //do not add it to total
                }
                else
                {
                    double pt = Convert.ToDouble(ptSt);
                    total = total + pt;
                }
            }
            return total;
        }

        private void txtBoxPoints_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, '.' and backspace are let through, but several dots can still be typed;
            // such text is not taken as a point value.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' &&
                e.KeyChar != (char)Keys.Back)
            {
                string mess = "Invalid Character";
                MessageBox.Show(mess, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Marking the key handled keeps the rejected character out of the box once the
                // message is dismissed.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Fills the combo with "None", then the exam's section names from SectionsTable, then any
        /// names already used in the list, skipping blanks and duplicates. The combo is sorted, so
        /// "None" is not necessarily first. In EDIT mode it shows the section the selected rows
        /// share, or "None" when they differ or have none. Text changes here are muted, and the
        /// flag is set true again at the end.
        /// </summary>
        private void InitializeSectionsComboBox()
        {
            boolProcessTextChanges = false;
            this.cboBoxSectionName.Items.Clear();
            //add the special "None" item first
            this.cboBoxSectionName.Items.Add("None");

            //populate this comboBox with sectionNames from the SectionsTable for the currentExamID
            //make sure there are no duplicates...
            string str;
            foreach (DataRow row in SectionsTable.Rows)
            {
                if ((int)row["ExamID"] == currentExamID)
                {
                    str = (string)row["SectionName"];
                    if (!this.cboBoxSectionName.Items.Contains(str) && str != "")
                    {
                        this.cboBoxSectionName.Items.Add(str);
                    }
                }
            }
            //verify that all of the sectionNames of the ListView are on the comboBox
            foreach (System.Windows.Forms.ListViewItem item1 in listView.Items)
            {
                str = item1.SubItems[3].Text;
                if (!this.cboBoxSectionName.Items.Contains(str) && str != "")
                {
                    this.cboBoxSectionName.Items.Add(str);
                }
            }

            if (mode == "EDIT")
            {
                //initialize the comboBox to the selected section (if all of the selected items are same then use it)
                string itemStr = "";

                int ctr = 0;
                foreach (System.Windows.Forms.ListViewItem item in listView.SelectedItems)
                {
                    if (ctr == 0)
                    {
                        itemStr = item.SubItems[3].Text;
                    }
                    else
                    {
                        //if it is not the same then initialize itemStr to ""
                        if (itemStr != item.SubItems[3].Text)
                        {
                            itemStr = "";
                        }
                    }
                    ctr++;
                }
                if (itemStr == "")
                {
                    this.cboBoxSectionName.Text = "None";
                }
                else
                {
                    this.cboBoxSectionName.Text = itemStr;
                }
            }
            else
            {
                //reset to "None"
                this.cboBoxSectionName.Text = "None";
            }
            boolProcessTextChanges = true;
        }

        /// <summary>
        /// In EDIT mode, writes the combo text into each selected row and its answerKey entry,
        /// storing "None" as an empty section. Typed text is written too, since each keystroke
        /// changes Text.
        /// </summary>
        private void cboBoxSectionName_TextChanged(object sender, System.EventArgs e)
        {
            if (mode == "EDIT" && boolProcessTextChanges)
            {
                //update all highlighted items corresponding to this combo box index...
                foreach (System.Windows.Forms.ListViewItem item in listView.SelectedItems)
                {
                    if (cboBoxSectionName.Text == "None")
                    {
                        item.SubItems[3].Text = "";
                    }
                    else
                    {
                        item.SubItems[3].Text = cboBoxSectionName.Text;
                    }

                    //replace the answerKey member with current info
                    string lineNumStr = item.Text;
                    int lineNumInterior = Convert.ToInt32(lineNumStr);

                    string itemString = ((int)item.Tag).ToString() + "^" + item.SubItems[1].Text + "^" +
                        item.SubItems[2].Text + "^" +
                        item.SubItems[3].Text;
                    answerKey[testTypeNumCurrent, lineNumInterior - 1] = itemString;
                }
            }
        }

        /// <summary>
        /// Re-enables the caller's add-key button and focuses the list, then closes and disposes
        /// this dialog.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.btnAddKey.Enabled = true;
            this.listView.Focus();
            this.Close();
            this.Dispose();
            return;
        }

        /// <summary>
        /// Builds a new row numbered count + 1 from the boxes and appends it to both the list and
        /// answerKey, with Tag 0 and a leading "0" field. With nQuestionsOnQuizStr "20" and 20
        /// rows, the new number 21 is refused. The numbering assumes the existing rows run from 1
        /// to count.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            //Check for some necessary input...
            bool ok = CheckForSuppliedValues();
            int nQuiz = Convert.ToInt32(nQuestionsOnQuizStr);

            if (!ok)
            {
                return;
            }

            //Use the values in the frmAddKeyItem to create a new listView item...
            string resp = "";
            // Letters are appended in A to E order with commas; for example, A and D ticked give
            // "A,D".
            if (this.chkBoxA.Checked == true)
            {
                resp = "A";
            }
            if (this.chkBoxB.Checked == true)
            {
                if (resp != "")
                {
                    resp = resp + ",B";
                }
                else
                {
                    resp = "B";
                }
            }
            if (this.chkBoxC.Checked == true)
            {
                if (resp != "")
                {
                    resp = resp + ",C";
                }
                else
                {
                    resp = "C";
                }
            }
            if (this.chkBoxD.Checked == true)
            {
                if (resp != "")
                {
                    resp = resp + ",D";
                }
                else
                {
                    resp = "D";
                }
            }
            if (this.chkBoxE.Checked == true)
            {
                if (resp != "")
                {
                    resp = resp + ",E";
                }
                else
                {
                    resp = "E";
                }
            }

            string valI = txtBoxPoints.Text;
            valI = Utilities.TakeOutDecimalWherePossible(Convert.ToDouble(valI));
            string secName = this.cboBoxSectionName.Text;
            // Choosing "None" stores an empty section name.
            if (secName == "None")
            {
                secName = ""; //no section number
            }
            else if (secName != "")
            {
                if (!this.cboBoxSectionName.Items.Contains(secName))
                {
                    this.cboBoxSectionName.Items.Add(secName);
                }
            }

            int oldNums = this.listView.Items.Count;
            int nums = oldNums + 1;
            if (nums > nQuiz)
            {
                string mess = "The form you selected does not allow for more questions.";
                MessageBox.Show(mess, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //check that there is no duplicate of sectionName in the cboBox
            if (!this.cboBoxSectionName.Items.Contains(secName) && secName != "")
            {
                this.cboBoxSectionName.Items.Add(secName);
            }

            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
            item.Text = nums.ToString();
            item.SubItems.Add(resp);
            item.SubItems.Add(valI);
            item.SubItems.Add(secName);
            //zero for the tag is put in to denote a new question type--it will get replaced if the ExamID exists
            item.Tag = 0;
            this.listView.Items.Add(item);

            //populate the appropriate question
            //0 as the first element suggests this is a new quiz (i.e. no question type tag has been assigned at this point)
            string itemStr = "0^" + resp + "^" + valI + "^" + secName;
            // Index nums - 1 is the 0-based slot for question number nums.
            answerKey[testTypeNumCurrent, nums - 1] = itemStr;

            //make the last item visible
            this.listView.EnsureVisible(this.listView.Items.Count - 1);
 
        }

        /// <summary>
        /// Requires at least one ticked box, a points value that parses as a double, and non-empty
        /// section text; "None" passes the last test. Each failure shows its own message and
        /// returns false.
        /// </summary>
        private bool CheckForSuppliedValues()
        {
            //Check that at least one correct answer is checked
            if (this.chkBoxA.Checked == false && this.chkBoxB.Checked == false && chkBoxC.Checked == false &&
                this.chkBoxD.Checked == false && this.chkBoxE.Checked == false)
            {
                string mess = "You must supply a correct answer to the question(s)";
                MessageBox.Show(mess, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            //Check that the point value got supplied
            double points;
            if (!Double.TryParse(txtBoxPoints.Text, out points))
            {
                string mess = "You must supply a point value for the question(s)";
                MessageBox.Show(mess, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            //Check that a section name got supplied
            if (cboBoxSectionName.Text == "")
            {
                string mess = "You must supply a section name";
                MessageBox.Show(mess, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lets the caller point an open dialog at a new list or test type and refills the boxes
        /// from the current selection. In non-EDIT mode the ADD button is shown and enabled again.
        /// </summary>
        public void SetNewSelectedItems(ListView listView, int testTypeNumCurrent)
        {
            this.listView = listView;
            this.testTypeNumCurrent = testTypeNumCurrent;
            //if this is after clicking edit questions, then mode will be "EDIT"

            if (mode == "EDIT")
            {
                InitializeAnswerListForEdit();
                InitializePointsBoxForEdit();

                btnAdd.Enabled = false;
                btnAdd.Visible = false;
            }
            else
            {
                //reset the Add button enabled and visible
                btnAdd.Enabled = true;
                btnAdd.Visible = true;               
            }

            InitializeSectionsComboBox();
        }

	}
}
