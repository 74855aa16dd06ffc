using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace LorviFen
{
	/// <summary>
	/// Summary description for PasteInStudents.
	/// </summary>
	class PasteInStudents
	{
        /// <summary>
        /// Set once by the constructor; the exact value "Clipboard" reads from the clipboard and
        /// any other value opens a file dialog instead.
        /// </summary>
        private string inputMode;
        private string inputString;

        /// <summary>
        /// The three lists are filled in step, so index i in each one belongs to the same student
        /// row.
        /// </summary>
        private ArrayList studentIDs = new ArrayList();
        private ArrayList studentLastNames = new ArrayList();
        private ArrayList studentFirstNames = new ArrayList();

        public PasteInStudents(string inputMode)
        {
            this.inputMode = inputMode;
        }

        public bool readInStudents()
        {
            IDataObject myIData;
            int startPos = 0;
            int endPos = 0;
            StreamReader inFile = null;

            // Cleared on every call so a second read never parses stale text, though the three
            // lists are not cleared and keep growing across calls.
            inputString = "";  //clear out inputString
            if (inputMode == "Clipboard")
            {
                myIData = Clipboard.GetDataObject();
                //Check if we have text
                if (!(myIData.GetDataPresent(DataFormats.Text)))
                {
                    string mess1 = "Incorrect Format of Input Data";
                    MessageBox.Show(mess1, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                inputString = myIData.GetData(DataFormats.Text).ToString();
            }
            else
            {
                OpenFileDialog Dlg = new OpenFileDialog();

                string fileToLoad = "";
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    fileToLoad = Dlg.FileName;
                }
                else
                {
                    Dlg.Dispose();
                    return false;  //looks like "Cancel" was pressed
                }
                if (File.Exists(fileToLoad) == false)
                {
                    string mess2 = "File doesn't exist";
                    MessageBox.Show(mess2, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Dlg.Dispose();
                    return false;
                }

                int indexFound = fileToLoad.Length;
                //don't allow the reading of a file that is not a .txt file
                if (fileToLoad.Substring(indexFound - 3).ToLower() != "txt")
                {
                    string mess8 = "You must select a text file.";
                    MessageBox.Show(mess8, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Dlg.Dispose();
                    return false;
                }

                inFile = File.OpenText(fileToLoad);

                inputString = inFile.ReadToEnd();
				inFile.Close();

                Dlg.Dispose();
            }

            // A line may end in a bare "\n", as Mono writes files and the X clipboard gives text;
            // each line end is made "\r\n", which the split below looks for.
            inputString = inputString.Replace("\r\n", "\n").Replace("\n", "\r\n");

            if (inputString.Length == 0)
            {
                string mess = "Incorrect Format of Input Data";
                MessageBox.Show(mess, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Lines are split on "\r\n".
            endPos = inputString.IndexOf("\r\n", 0);
            if (endPos == -1)  //if could not find then there is only one line in the file
            //i.e. your text file has no "enter" characters at all
            {
                endPos = inputString.Length;
            }
            //Define lineFromForm as a string to hold a line from the input
            string lineFromForm = "";

            do
            {

                // A blank line anywhere yields an empty line here and aborts the whole import; a
                // single trailing "\r\n" only ends the input.
                lineFromForm = inputString.Substring(startPos, endPos - startPos);
                if (lineFromForm == "")
                {
                    string mess = "Incorrect Format of Input Data";
                    MessageBox.Show(mess, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                // Each line must hold exactly three tab-separated fields (ID, last name, first
                // name); a tab inside a name changes the count and rejects the line.
                string[] split = lineFromForm.Split(new Char[] { '\t' });
                if(split.Length != 3)
                {
                    string mess1 = "Incorrect Format of Input Data";
                    MessageBox.Show(mess1, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                split[0] = split[0].Trim();
                split[1] = split[1].Trim();
                split[2] = split[2].Trim();

               //Check for no duplicate studentIDs on the list
                if (!studentIDs.Contains(split[0]))
                {
                    studentIDs.Add(split[0]);
                }
                else
                {
                    string mess = "At least two of your students have the same student ID.  This is not allowed for the same group of students.";
                    MessageBox.Show(mess, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                studentLastNames.Add(split[1]);
                studentFirstNames.Add(split[2]);

                //set the startPos to be one index after the gap and then find the next endPos (if it exists)
                UpdateLineNumber(ref startPos, ref endPos);

            } while (startPos < inputString.Length && startPos <= endPos);

            return true;

        }

        /// <summary>
        /// Moves startPos past the two-character "\r\n" and finds the next line end; when startPos
        /// is already past the last character, endPos is left unchanged.
        /// </summary>
        private void UpdateLineNumber(ref int startPos, ref int endPos)
		{
            //set the startPos to be one index after the gap and then find the next endPos (if it exists)
			startPos = endPos + 2;
			if(startPos <= inputString.Length - 1)
			{
				endPos = inputString.IndexOf("\r\n", startPos);
				if(endPos == -1)
					endPos = inputString.Length;
			}
            return;
		}

        /// <summary>
        /// Returns the live list, not a copy, so callers share it with this object.
        /// </summary>
        public ArrayList GetStudentIDs()
        {
            return studentIDs;
        }

        public ArrayList GetStudentLastNames()
        {
            return studentLastNames;
        }

        public ArrayList GetStudentFirstNames()
        {
            return studentFirstNames;
        }
    }
}
