/*
 * Orders ListView rows by one chosen column for an IComparer-based sort. Column 3 is parsed as a
 * date-time, using the date format from the MRXRegistry singleton followed by " HH:mm:ss" in the
 * invariant culture. Every other column is compared as case-insensitive text. The result is kept
 * for ascending order, negated for descending, and forced to zero when the order is None, so
 * callers set SortColumn and Order before sorting.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using System.Globalization;

namespace MRXManager
{
    public class ListViewMsgComparer : IComparer
    {

        private int mColumnToSort;
        private SortOrder mOrderOfSort;
        private CaseInsensitiveComparer mObjectCompare;

        public ListViewMsgComparer()
        {
            // With the order set to None, every comparison returns 0 until Order is changed.
            mColumnToSort = 0;
            mOrderOfSort = SortOrder.None;
            mObjectCompare = new CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            // Compare the two items 
            int compareResult;
            // Both casts throw InvalidCastException if the items are not ListViewItem.
            ListViewItem listviewX = (ListViewItem)x;
            ListViewItem listviewY = (ListViewItem)y;

            string dateFormat = string.Empty;
            // The format is read again on every comparison, and ParseExact throws FormatException
            // for column 3 text that does not match it.
            MRXRegistry.Instance.GetDateFormat(ref dateFormat);

            if (this.mColumnToSort == 3)
            {
                DateTime dateX = DateTime.ParseExact(listviewX.SubItems[3].Text, dateFormat + " HH:mm:ss", CultureInfo.InvariantCulture);
                DateTime dateY = DateTime.ParseExact(listviewY.SubItems[3].Text, dateFormat + " HH:mm:ss", CultureInfo.InvariantCulture);
                compareResult = DateTime.Compare(dateX, dateY);
            }
            else
            {
                // A row with fewer sub-items than mColumnToSort + 1 causes an out-of-range
                // exception.
                compareResult = mObjectCompare.Compare(listviewX.SubItems[this.mColumnToSort].Text, listviewY.SubItems[this.mColumnToSort].Text);
            }

            // Calculate correct return value based on object comparison
            if (mOrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return compareResult;
            }
            else if (mOrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }

        public int SortColumn
        {
            set
            {
                this.mColumnToSort = value;
            }
            get
            {
                return this.mColumnToSort;
            }
        }

        public System.Windows.Forms.SortOrder Order
        {
            set
            {
                this.mOrderOfSort = value;
            }
            get
            {
                return this.mOrderOfSort;
            }
        }

    }
}
