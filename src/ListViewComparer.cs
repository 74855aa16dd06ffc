using System;
using System.Collections;
			
namespace LorviFen
{
	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class ListViewComparer : IComparer 
	{
		private System.Windows.Forms.ListView listView;
		private int sortColumn;

		public ListViewComparer(System.Windows.Forms.ListView lv) 
		{
			listView = lv;
		}

		public System.Windows.Forms.ListView ListView 
		{
			get
			{
				return listView;
			}
		}

		public int SortColumn 
		{
			get
			{
				return sortColumn;
			}
			set
			{
				sortColumn = value;
			}
		}

		/// <summary>
		/// Swapping the items for a descending sort reverses the result of CompareItems without
		/// needing a second comparison path.
		/// </summary>
		public int Compare(object a, object b) 
		{
			System.Windows.Forms.ListViewItem itemx = (System.Windows.Forms.ListViewItem)a;
			System.Windows.Forms.ListViewItem itemy = (System.Windows.Forms.ListViewItem)b;

			if (ListView.Sorting == System.Windows.Forms.SortOrder.Descending) 
			{
				System.Windows.Forms.ListViewItem temp = itemx;
				itemx = itemy;
				itemy = temp;
			}
			return CompareItems(itemx,itemy);
		}

		public int CompareItems(
			System.Windows.Forms.ListViewItem item1, 
			System.Windows.Forms.ListViewItem item2) 
		{
			// SortColumn must be a valid subitem index for both items, or the indexer throws.
			System.Windows.Forms.ListViewItem.ListViewSubItem subItem1 = item1.SubItems[SortColumn];
			System.Windows.Forms.ListViewItem.ListViewSubItem subItem2 = item2.SubItems[SortColumn];
			string strText1 = subItem1.Text;
			string strText2 = subItem2.Text;

			//now check to see if we are sorting on a number field which is not string sortable because of decimals
			// Only text that is a number, such as "7.5" or "75%", is padded; a name such as "Smith2"
			// is compared as text.
			double number;
			if (Double.TryParse(strText1.TrimEnd('%'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out number))
			{
				if (Double.TryParse(strText2.TrimEnd('%'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out number))
				{
					// A percent is made into a whole number of hundredths. For example, "5%"
					// becomes "500", "5.5%" becomes "550", "5.25%" becomes "525" and "5.125%"
					// becomes "512.5". When only one side has the %, both are taken as percents.
					if (strText1.Contains("%") || strText2.Contains("%"))
					{
						strText1 = strText1.TrimEnd('%');	//get rid of % sign
						int intLengthPercent = strText1.Length;
						int intPosition = strText1.IndexOf(".");
						if (intPosition == -1)
						{
							strText1 += "00";
						}
						else
						{
							if (intPosition == (intLengthPercent - 1) )
							{
								strText1 = strText1.Substring( 0, (strText1.Length - 1) );
								strText1 += "00";
							}
							else if (intPosition == (intLengthPercent - 2) )
							{
								strText1 = strText1.Substring(0,intPosition) + strText1.Substring(intPosition + 1);
								strText1 += "0";
							}
							else if (intPosition == (intLengthPercent - 3) )
							{
								strText1 = strText1.Substring(0,intPosition) + strText1.Substring(intPosition + 1);
							}
							else
							{
								strText1 = strText1.Substring(0,intPosition) + strText1.Substring(intPosition + 1, 2) + "." + strText1.Substring(intPosition + 3);
							}
						}
					}
					if (strText1.Contains("%") || strText2.Contains("%"))
					{
						strText2 = strText2.TrimEnd('%');	//get rid of % sign
						int intLengthPercent = strText2.Length;
						int intPosition = strText2.IndexOf(".");
						if (intPosition == -1)
						{
							strText2 += "00";
						}
						else
						{
							if (intPosition == (intLengthPercent - 1) )
							{
								strText2 = strText2.Substring( 0, (strText2.Length - 1) );
								strText2 += "00";
							}
							else if (intPosition == (intLengthPercent - 2) )
							{
								strText2 = strText2.Substring(0,intPosition) + strText2.Substring(intPosition + 1);
								strText2 += "0";
							}
							else if (intPosition == (intLengthPercent - 3) )
							{
								strText2 = strText2.Substring(0,intPosition) + strText2.Substring(intPosition + 1);
							}
							else
							{
								strText2 = strText2.Substring(0,intPosition) + strText2.Substring(intPosition + 1, 2) + "." + strText2.Substring(intPosition + 3);
							}
						}
					}
					// Zeros are added on the left until the part before the decimal point has nine
					// characters. For example, "7.5" becomes "000000007.5", so it sorts before
					// "000000010". A longer whole part is left as it is.
					int intLength1 = strText1.Length;
					int intLength2 = strText2.Length;
					if (strText1.Contains("."))
					{
						intLength1 = strText1.IndexOf(".");
					}
					if (strText2.Contains("."))
					{
						intLength2 = strText2.IndexOf(".");
					}
					for (int i = intLength1; i <= 8; i++)
					{
						strText1 = "0" + strText1;
					}
					for (int i = intLength2; i <= 8; i++)
					{
						strText2 = "0" + strText2;
					}
				}
			}

			return CaseInsensitiveComparer.Default.Compare(strText1, strText2);
		}
	}
}
