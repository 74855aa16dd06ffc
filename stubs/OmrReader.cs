// Stand-in for the optical mark reader (OMR), a device this machine does not have. Its hopper is
// a text file, one card a line, laid out as the README says:
//     student ID <TAB> test form <TAB> marks
// with one mark per question: a letter A-E, a blank for no mark, '?' for more than one mark. The
// reader takes the first card in the file, removing it as a reader takes a card from its hopper,
// and waits for one to come as long as it is told.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace LorviFen
{
    /// <summary>
    /// One card as the reader hands it on.
    /// </summary>
    public class OmrCard
    {
        public string StudentID { get; set; }
        public string TestForm { get; set; }
        public string Marks { get; set; }
    }

    public class OmrReader
    {
        private readonly string hopperPath;

        public OmrReader(string hopperPath)
        {
            this.hopperPath = hopperPath;
        }

        /// <summary>
        /// The next card, or null when none comes within the wait time.
        /// </summary>
        public OmrCard ReadCard(int waitSeconds)
        {
            DateTime giveUp = DateTime.Now.AddSeconds(waitSeconds);

            do
            {
                string[] lines = File.Exists(hopperPath) ? File.ReadAllLines(hopperPath) : new string[0];
                int first = Array.FindIndex(lines, line => line.Trim() != "");

                if (first >= 0)
                {
                    string[] fields = lines[first].Split('\t');
                    File.WriteAllLines(hopperPath, lines.Skip(first + 1));
                    return new OmrCard
                    {
                        StudentID = fields[0].Trim(),
                        TestForm = fields.Length > 1 ? fields[1].Trim() : "",
                        Marks = fields.Length > 2 ? fields[2] : ""
                    };
                }

                Thread.Sleep(100);
            } while (DateTime.Now < giveUp);

            return null;
        }
    }
}
