using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using Rentadex.Bellelor.Regional;

namespace MRXManager
{
   /// <summary>
   /// list view item comparer for the calibration list
   /// </summary>
    public class CalibrationListViewComparer: IComparer
    {
        /// <summary>
        /// Must be a valid SubItems index for every row, or the lookup throws.
        /// </summary>
        private int mColumnToSort;
        private SortOrder mOrderOfSort;
        private CaseInsensitiveComparer mObjectCompare;

        /// <summary>
        /// property for columnToSort
        /// </summary>
        public int SortColumn
        {
            set 
            { 
                mColumnToSort = value; 
            }
            get 
            { 
                return mColumnToSort; 
            }
        }

        /// <summary>
        /// order for the columns
        /// </summary>
        public SortOrder Order
        {
            set 
            { 
                mOrderOfSort = value; 
            }
            get 
            { 
                return mOrderOfSort; 
            }
        }

        // CalibrationListViewComparer class constructor, to set the initial values
        public CalibrationListViewComparer()
        {
            mColumnToSort = 0;

            // With None, Compare returns 0 for every pair, so all rows compare equal.
            mOrderOfSort = SortOrder.None;
       
            // The parameterless CaseInsensitiveComparer takes the current thread culture when this
            // comparer is created.
            mObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// compares two list view items
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            // Both arguments must be ListViewItem instances, or the cast throws
            // InvalidCastException.
            listviewY = (ListViewItem)y;

            // Only column 0 is read as a date; every other column, including any other date
            // column, is compared as text.
            if(mColumnToSort == 0)//compare dates
            {
                // Column 0 text must be written in this same short-date long-time format for the
                // current culture, or ParseExact throws FormatException and the sort fails.
                string formatString = DateTimeFormatStringCreator.CreateShortDateLongTimeDateTimeFormatString();
                DateTime firstTimeStamp = DateTime.ParseExact(listviewX.SubItems[mColumnToSort].Text, formatString, CultureInfo.CurrentCulture);
                DateTime secondTimeStamp = DateTime.ParseExact(listviewY.SubItems[mColumnToSort].Text, formatString, CultureInfo.CurrentCulture);
                compareResult = DateTime.Compare(firstTimeStamp, secondTimeStamp);
            }
            else// compare the non date items
            {
                // Compare the two items
                compareResult = mObjectCompare.Compare(listviewX.SubItems[mColumnToSort].Text, listviewY.SubItems[mColumnToSort].Text);
            }

            // Sort ascending or descending
            if(mOrderOfSort == SortOrder.Ascending)
                return compareResult;
            else if(mOrderOfSort == SortOrder.Descending)
                return (-compareResult);
           else
                return 0;
        }
    }
}
