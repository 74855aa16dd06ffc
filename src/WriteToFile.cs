/*
 * Writes exported student data to a text file that the user picks in a save dialog. Both export
 * methods first call GetFileName, which shows the shared dialog and stores the chosen folder in
 * savedExportDirectory. They then open the stream through the same dialog. WriteStudentNamesToFile
 * writes a plain list. WriteStudentAnswersToFile writes a header row and then one row per table
 * item, with its columns chosen by the flags. GetExportDirectory returns the most recently stored
 * folder.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace LorviFen
{
	internal class WriteToFile
	{
		private bool boolCancelledFlag;
		/// <summary>
		/// Starts as the folder passed in and is replaced by the folder of each file chosen in
		/// GetFileName. It becomes the dialog's initial folder on the next export.
		/// </summary>
		private string savedExportDirectory;
		SaveFileDialog saveFileDialogExport;

		public WriteToFile( string savedExportDirectory, SaveFileDialog saveFileDialogExport )
		{
			this.boolCancelledFlag = false;
			this.savedExportDirectory = savedExportDirectory;
			this.saveFileDialogExport = saveFileDialogExport;
		}

		/// <summary>
		/// Writes each entry of studentsInView on its own line, in list order. Each entry must be a
		/// string or the cast throws, and an empty list gives an empty file.
		/// </summary>
		public void WriteStudentNamesToFile( ArrayList studentsInView )
		{
			// An empty name means the dialog was cancelled.
			string strFileName = GetFileName();
			if (strFileName == "")
			{
				return;
			}
			// OpenFile opens the file the dialog has just chosen, so GetFileName must run before
			// this line.
			Stream stream = saveFileDialogExport.OpenFile();
			StreamWriter streamWriter = new StreamWriter(stream);
			if (boolCancelledFlag)
			{
				streamWriter.Close();
				return;
			}
			if (streamWriter == null)
			{
				string strError = "Unable to get streamWriter";
				MessageBox.Show(strError, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				streamWriter.Close();
				return;
			}
			else
			{
				for (int i = 0; i < studentsInView.Count; i++)
				{
					streamWriter.WriteLine((string)studentsInView[i]);
				}
				streamWriter.Flush();
				streamWriter.Close();
				stream.Close();
			}
		}

		/// <summary>
		/// Builds the header and every row with the same sequence of flag checks, so the header's
		/// columns and each row's fields appear in the same order.
		/// </summary>
		public void WriteStudentAnswersToFile( 
			string delimChar,
			bool boolPrintStudentID,
			bool boolPrintStudentName,
			bool boolPrintTotalScoreMax,
			bool boolPrintTotalScore,
			bool boolPrintTotalPercent,
			bool boolPrintSectionScoresMax,
			bool boolPrintSectionScores,
			bool boolPrintSectionPercent,
			bool boolPrintStudentResponses,
			bool boolPrintAttempts,
			string formType,
			ListView listViewStudentNames,
			ArrayList sectionsInTest,
			SortedList<string, double> sectionKeyList,
			SortedList<string, ArrayList> studentSectionScores,
			SortedList<string, int> studentTries,
			double totalKeyPoints,
			SortedList<string, double> studentTestScores,
			SortedList<string, string> studentAnswers,
			ListView listViewAnswers,
			ListView listViewTableView)
		{
			string strFileName = GetFileName();
			if (strFileName == "")
			{
				return;
			}
			Stream stream = saveFileDialogExport.OpenFile();
			StreamWriter streamWriter = new StreamWriter(stream);
			if (boolCancelledFlag)
			{
				streamWriter.Close();
				return;
			}
			if (streamWriter == null)
			{
				string strError = "Unable to get streamWriter";
				MessageBox.Show(strError, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				streamWriter.Close();
				return;
			}
			else
			{
				string strHeader = "";
				// With the quote-comma-quote delimiter, an opening quote goes here and a closing
				// quote at the end, so every field is wrapped. For example, with only the ID and
				// name flags set, the header is "Student ID","Student Name","" and ends in an
				// empty quoted field.
				if (delimChar == "\",\"")
				{
					strHeader = "\"";
				}
				if (boolPrintStudentID)
				{
					strHeader += "Student ID" + delimChar;
				}
				if (boolPrintStudentName)
				{
					strHeader += "Student Name" + delimChar;
				}
				if (boolPrintAttempts)
				{
					strHeader += ("Tries" + delimChar);
				}
				if (boolPrintTotalScoreMax)
				{
					strHeader += "Max Pts." + delimChar;
				}
				if (boolPrintTotalScore)
				{
					strHeader += "Pts." + delimChar;
				}
				if (boolPrintTotalPercent)
				{
					strHeader += "%" + delimChar;
				}
				// Section columns are grouped by section, as max, points and then percent for the
				// first section, followed by the same for the next.
				for (int i = 0; i < sectionsInTest.Count; i++)
				{
					string strSection = (string) sectionsInTest[i];
					if (boolPrintSectionScoresMax)
					{
						strHeader += ("Max Pts: " + strSection + delimChar);
					}
					if (boolPrintSectionScores)
					{
						strHeader += ("Pts: " + strSection + delimChar);
					}
					if (boolPrintSectionPercent)
					{
						strHeader += ("%: " + strSection + delimChar);
					}
				}
				if (boolPrintStudentResponses)
				{
					strHeader += ("Form Type" + delimChar);
				}
				int intQuestions = listViewAnswers.Items.Count;
				if (boolPrintStudentResponses)
				{
					// Question numbers start at 1. A question whose third column reads "0" gets no
					// column, and the answer loop below uses the same test so that answers stay
					// under their headers.
					for (int i = 1; i <= intQuestions; i++)
					{
						if (listViewAnswers.Items[i-1].SubItems[2].Text != "0")
						{
							strHeader += i.ToString() + delimChar;
						}
					}
				}
				if (delimChar == "\",\"")
				{
					strHeader += "\"";
				}
				streamWriter.WriteLine(strHeader);
				// Rows follow the order of listViewTableView. An item with empty text writes no
				// line at all.
				foreach (ListViewItem lvi in listViewTableView.Items)
				{
					string line = "";
					if (delimChar == "\",\"")
					{
						line = "\"";
					}
					string strStudentID = lvi.Text;
					if (strStudentID != "")
					{
						if (boolPrintStudentID)
						{
							line = line + strStudentID + delimChar;
						}
						if (boolPrintStudentName)
						{
							string strLastName = "";
							string strFirstName = "";
							foreach(ListViewItem lviStudent in listViewStudentNames.Items)
							{
								if (lviStudent.Text == strStudentID)
								{
									strLastName = lviStudent.SubItems[1].Text;
									strFirstName = lviStudent.SubItems[2].Text;
									break;
								}
							}
							// Written as first name then last name. If the ID is not in the name
							// list, this is a single space.
							string strStudentName = strFirstName + " " + strLastName;
							line += strStudentName + delimChar;
						}
						if (boolPrintAttempts)
						{
							// An ID that has no entry in studentTries gets "-" in that column.
							if (studentTries.ContainsKey(strStudentID))
							{
								int intAttemptsThisStudent = studentTries[strStudentID];
								line += (intAttemptsThisStudent.ToString() + delimChar);
							}
							else
							{
								line += ("-" + delimChar);
							}
						}
						if (boolPrintTotalScoreMax)
						{
							line = line + totalKeyPoints.ToString() + delimChar;
						}
						if (boolPrintTotalScore)
						{
							if (studentTestScores.ContainsKey(strStudentID))
							{
								line = line + studentTestScores[strStudentID].ToString() + delimChar;
							}
							else
							{
								line = line + "-" + delimChar;
							}
						}
						string strScorePercent;
						if (boolPrintTotalPercent)
						{
							if (studentTestScores.ContainsKey(strStudentID))
							{
								// The returned string is cut at its first '.', so a value such as
								// "87.50" is written as "87%". A student with no score gets "-%".
								strScorePercent = Utilities.ConvertToTwoDecimalPlaces(studentTestScores[strStudentID], totalKeyPoints);
								int intPosition = strScorePercent.IndexOf('.');
								if (intPosition >= 0)
								{
									strScorePercent = strScorePercent.Substring(0,intPosition);
								}
							}
							else
							{
								strScorePercent = "-";
							}
							line += (strScorePercent + "%" + delimChar);
						}
						for (int i = 0; i < sectionsInTest.Count; i++)
						{
							string strSection = (string) sectionsInTest[i];
							// Every name in sectionsInTest must be a key of sectionKeyList, or the
							// SortedList indexer throws KeyNotFoundException.
							double doubSectionKeyPoints = sectionKeyList[strSection];
							double doubPointsEarned = 0;
							if (studentSectionScores.ContainsKey(strStudentID))
							{
								ArrayList strSectionList = studentSectionScores[strStudentID];
								for (int j = 0; j < strSectionList.Count; j++)
								{
									// Entries have the form "section^points". For example,
									// "Reading^12.5" gives 12.5 when strSection is "Reading". If
									// no entry matches, the points stay 0.
									string strSectionAndScore = (string) strSectionList[j];
									string[] strSectionPieces = strSectionAndScore.Split('^');
									if (strSection == strSectionPieces[0])
									{
										doubPointsEarned = Convert.ToDouble(strSectionPieces[1]);
										break;
									}
								}
							}
							// The section percent is computed even when it is not printed, and it
							// is cut at the decimal point in the same way as the total percent.
							string strSectionPercent = Utilities.ConvertToTwoDecimalPlaces(doubPointsEarned, doubSectionKeyPoints);
							int intPosition2 = strSectionPercent.IndexOf('.');
							if (intPosition2 >= 0)
							{
								strSectionPercent = strSectionPercent.Substring(0,intPosition2);
							}
							if (boolPrintSectionScoresMax)
							{
								line += (doubSectionKeyPoints.ToString() + delimChar);
							}
							if (boolPrintSectionScores)
							{
								line += (doubPointsEarned.ToString() + delimChar);
							}
							if (boolPrintSectionPercent)
							{
								line = line + strSectionPercent + "%" + delimChar;
							}
						}
						if (boolPrintStudentResponses)
						{
							line = line + formType + delimChar;
						}
						string strAnswers = "";
						if (studentAnswers.ContainsKey(strStudentID))
						{
							strAnswers = studentAnswers[strStudentID];
						}
						if (boolPrintStudentResponses)
						{
							// Answers are matched to questions by position in strAnswers. If the
							// answer string is shorter than the question list, the later answer
							// fields are left out, so that row has fewer fields than the header.
							for (int i = 0; i < intQuestions; i++)
							{
								if ( (listViewAnswers.Items[i].SubItems[2].Text != "0") &&
								     (i < strAnswers.Length) )
								{
									line += (strAnswers[i].ToString() + delimChar);
								}
							}
						}
						if (delimChar == "\",\"")
						{
							line += "\"";
						}
						streamWriter.WriteLine(line);
					}
				}
			}
			// Runs after every row has been written. Closing the writer and then the stream
			// completes the file.
			streamWriter.Flush();
			streamWriter.Close();
			stream.Close();
		}

		public string GetFileName()
		{
			// The dialog's settings are set again on each call because the same dialog object is
			// used for every export.
			saveFileDialogExport.Title = "Specify Destination FileName";
			saveFileDialogExport.Filter = "Text Files|*.txt";
			saveFileDialogExport.InitialDirectory = savedExportDirectory;
			saveFileDialogExport.FilterIndex = 1;
			saveFileDialogExport.OverwritePrompt = true;
			// On Cancel the export methods return early, because the name is "". The dialog is the
			// caller's and is kept for the next export.
			if (saveFileDialogExport.ShowDialog() == DialogResult.Cancel)
			{
				return "";
			}
			else
			{
				string strFileName = saveFileDialogExport.FileName;
				// Finds the last folder separator so the folder part can be kept for the next dialog.
				// For example, "C:\exp\a.txt" keeps "C:\exp", and "/exp/a.txt" keeps "/exp".
				int intSlashPosition = -1;
				// Matches both a backslash and the platform's separator, so a Windows-style path
				// is split correctly on any platform.
				for (int i = 0; i < strFileName.Length; i++)
				{
					if (strFileName[i] == '\\' || strFileName[i] == Path.DirectorySeparatorChar)
					{
						intSlashPosition = i;
					}
				}
				savedExportDirectory = strFileName.Substring(0,intSlashPosition);
				return strFileName;
			}
		}

		/// <summary>
		/// Returns the folder of the last file chosen, or the folder given at construction if no
		/// file has been chosen yet.
		/// </summary>
		public string GetExportDirectory()
		{
			return savedExportDirectory;
		}
	}
}
