/*
 * Dialog that picks a file path for the archive copy of the database. It proposes a name in the
 * old folder, lets the user browse, and stores the trimmed text on OK for the caller to read
 * through GetDataBasePath.
 */
using System;
using System.Windows.Forms;

namespace LorviFen
{
    /// <summary>
    /// Asks where the archive copy of the database goes, starting in the archive folder.
    /// </summary>
    public class frmSelectNewDataBase : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.TextBox txtBoxPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.SaveFileDialog saveFileDialogDataBase;

        private string oldFolder;
        private string dataBasePath = "";

        public frmSelectNewDataBase(string oldFolder)
        {
            InitializeComponent();

            this.oldFolder = oldFolder;

            // The folder is joined directly to the file name, so oldFolder must end with a
            // separator. Slashes in the short date become underscores so the date can sit inside a
            // file name.
            txtBoxPath.Text = oldFolder + "lorvifen_" + DateTime.Today.ToShortDateString().Replace('/', '_') + ".mdb";
        }

        /// <summary>
        /// The full path of the archive file, or "" when the dialog was cancelled.
        /// </summary>
        public string GetDataBasePath()
        {
            return dataBasePath;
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
            this.labelPath = new System.Windows.Forms.Label();
            this.txtBoxPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.saveFileDialogDataBase = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(12, 15);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(460, 18);
            this.labelPath.Text = "Save the archive copy of your current data as:";
            // 
            // txtBoxPath
            // 
            this.txtBoxPath.Location = new System.Drawing.Point(12, 38);
            this.txtBoxPath.Name = "txtBoxPath";
            this.txtBoxPath.Size = new System.Drawing.Size(460, 20);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(480, 36);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 23);
            this.btnBrowse.Text = "Browse ...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(196, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // saveFileDialogDataBase
            // 
            this.saveFileDialogDataBase.Filter = "Database Files|*.mdb";
            this.saveFileDialogDataBase.OverwritePrompt = false;
            this.saveFileDialogDataBase.Title = "Archive Current Data";
            // 
            // frmSelectNewDataBase
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(572, 112);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.txtBoxPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectNewDataBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ARCHIVE CURRENT DATA";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The browse dialog opens in the old folder with the current text as its name.
            // OverwritePrompt is off, so choosing an existing file raises no warning here.
            saveFileDialogDataBase.InitialDirectory = oldFolder;
            saveFileDialogDataBase.FileName = txtBoxPath.Text;

            if (saveFileDialogDataBase.ShowDialog() == DialogResult.OK)
            {
                txtBoxPath.Text = saveFileDialogDataBase.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // No check is made on the text, so clearing the box and pressing OK also yields "",
            // the same as a cancel.
            dataBasePath = txtBoxPath.Text.Trim();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
