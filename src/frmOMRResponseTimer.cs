/*
 * Dialog that edits the scanner wait time and writes it to the single SingleItems row through the
 * adapter it is given. The constructor shows the current value clamped to the control's 1–60
 * range. OK saves to the database at once, while Cancel leaves the stored value and the database
 * untouched. After the dialog closes, the caller reads the result through GetScannerWaitTime.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// Sets how many seconds the program waits for the reader's next card, and saves it to
    /// SingleItems.
    /// </summary>
    public class frmOMRResponseTimer : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelWaitTime;
        private System.Windows.Forms.NumericUpDown numUpDownWaitTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private OleDbDataAdapter oleDbDataAdapterSIT;
        private DataTable SingleItemsTable;
        private dsLorviFen dsLorviFen1;
        private int scannerWaitTime;

        public frmOMRResponseTimer(OleDbDataAdapter oleDbDataAdapterSIT, DataTable SingleItemsTable, dsLorviFen dsLorviFen1, int scannerWaitTime)
        {
            InitializeComponent();

            this.oleDbDataAdapterSIT = oleDbDataAdapterSIT;
            this.SingleItemsTable = SingleItemsTable;
            this.dsLorviFen1 = dsLorviFen1;
            this.scannerWaitTime = scannerWaitTime;

            // NumericUpDown throws when Value is outside Minimum and Maximum, so the incoming
            // value is clamped first. For example, 0 shows as 1 and 90 shows as 60.
            numUpDownWaitTime.Value = Math.Min(Math.Max(scannerWaitTime, 1), 60);
        }

        /// <summary>
        /// Returns the value passed to the constructor unless OK stored a new one, so after Cancel
        /// the caller gets its own value back.
        /// </summary>
        public int GetScannerWaitTime()
        {
            return scannerWaitTime;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelWaitTime = new System.Windows.Forms.Label();
            this.numUpDownWaitTime = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownWaitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWaitTime
            // 
            this.labelWaitTime.Location = new System.Drawing.Point(12, 20);
            this.labelWaitTime.Name = "labelWaitTime";
            this.labelWaitTime.Size = new System.Drawing.Size(230, 18);
            this.labelWaitTime.Text = "Seconds to wait for the next card:";
            // 
            // numUpDownWaitTime
            // 
            this.numUpDownWaitTime.Location = new System.Drawing.Point(248, 18);
            this.numUpDownWaitTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numUpDownWaitTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUpDownWaitTime.Name = "numUpDownWaitTime";
            this.numUpDownWaitTime.Size = new System.Drawing.Size(60, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(70, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(170, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // frmOMRResponseTimer
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(320, 98);
            this.Controls.Add(this.labelWaitTime);
            this.Controls.Add(this.numUpDownWaitTime);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOMRResponseTimer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OMR RESPONSE TIMER";
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownWaitTime)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Saves the wait time. A new database has no SingleItems row yet, so the row is added
        /// here, at this program's version.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            scannerWaitTime = (int)numUpDownWaitTime.Value;

            // Only row 0 is ever read or written, so any later rows are left as they are.
            if (SingleItemsTable.Rows.Count == 0)
            {
                DataRow newRow = SingleItemsTable.NewRow();
                newRow["SingleItemsID"] = 1;
                newRow["ScannerSensitivity"] = "";
                newRow["ProgramVersion"] = "1.17";
                newRow["ProgramDate"] = "";
                newRow["ExportPath"] = "";
                newRow["ScannerWaitTime"] = scannerWaitTime;
                SingleItemsTable.Rows.Add(newRow);
            }
            else
            {
                SingleItemsTable.Rows[0]["ScannerWaitTime"] = scannerWaitTime;
            }

            // The new or changed row is written to the database at once instead of waiting for the
            // main form's save, and AcceptChanges then keeps HasChanges from reporting it again.
            oleDbDataAdapterSIT.Update(dsLorviFen1, "SingleItems");
            SingleItemsTable.AcceptChanges();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
