/*
 * Highlights ListView rows whose text in one chosen column starts with a search string, ignoring
 * case, and scrolls the first match into view. The constructor lowercases the search text once;
 * PerformSearch then paints matches yellow and all other rows white.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace LorviFen
{
    class ScrollView
    {
        private int columnSelectedInView;
        private string searchString;
        private ListView listView;
        public ScrollView(int columnSelectedInView, string searchString, ListView listView)
        {
            this.columnSelectedInView = columnSelectedInView;
            this.searchString = searchString.ToLower();
            this.listView = listView;
        }
        public void PerformSearch()
        {
            if (listView.Items.Count == 0)
            {
                return;
            }
            if (columnSelectedInView >= listView.Columns.Count || columnSelectedInView < 0)
            {
                return;
            }
            // An empty search clears yellow highlights and selections and scrolls back to the
            // first row.
            if (searchString == "")
            {
                listView.EnsureVisible(0);
                foreach (ListViewItem item in listView.Items)
                {
                    item.Selected = false;
                    if (item.BackColor == Color.Yellow)
                        item.BackColor = Color.White;
                }
                return;
            }
            string tempString;
            int topItem = -1;
            int totallvItems = listView.Items.Count;
            for (int i = 0; i < totallvItems; i++)
            {
                ListViewItem item = listView.Items[i];
                // Column 0 is the item's own text; higher columns read the matching subitem.
                if (columnSelectedInView == 0)
                {
                    tempString = item.Text;
                }
                else
                {
                    tempString = item.SubItems[columnSelectedInView].Text;
                }
                tempString = tempString.ToLower();

                if (tempString.StartsWith(searchString.ToLower()))
                {
                    if (topItem == -1)
                    {
                        topItem = i;
                    }
                    item.BackColor = Color.Yellow;
                }
                else
                {
                    item.BackColor = Color.White;
                }
            }
            // With no match, scrolling goes to the top row.
            if (topItem == -1)
            {
                topItem = 0;
            }
            listView.EnsureVisible(topItem);
            // Scrolls up to 10 rows past the first match: with 50 rows and the match at 5,
            // moveDown is 44, capped to 10, so row 15 is also made visible.
            int moveDown = totallvItems - topItem - 1;
            if (moveDown > 10)
                moveDown = 10;
            listView.EnsureVisible(topItem + moveDown);
        }
    }
}
