/*
 * Orders tree nodes for sorting: nodes at depth 2 compare by the dates their labels parse to,
 * using a format read from the registry, and other nodes compare by label text.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;

namespace MRXDataCollector.DataFilterForm
{
    public class DataFilterTreeViewComparer : IComparer
    {
        public DataFilterTreeViewComparer()
        {
        }

        public int Compare(object x, object y)
        {
            int result = -1;
            // These casts sit outside the try, so an argument that is not a TreeNode throws
            // instead of falling back.
            TreeNode nodeOne = (TreeNode)x;
            TreeNode nodeTwo = (TreeNode)y;

            try
            {
                // Only level-2 nodes are parsed as dates in the registry's date format; all other
                // levels sort by text.
                if (nodeOne.Level == 2)
                {
                    string datetimeFormat = string.Empty;
                    // The format is fetched again on every comparison.
                    MRXRegistry.Instance.GetDateFormat(ref datetimeFormat);
                    DateTime dt1 = DateTime.ParseExact(nodeOne.Text, datetimeFormat, CultureInfo.InvariantCulture);
                    DateTime dt2 = DateTime.ParseExact(nodeTwo.Text, datetimeFormat, CultureInfo.InvariantCulture);

                    result = DateTime.Compare(dt1, dt2);
                }
                else
                {
                    // Culture-sensitive text comparison of the node labels.
                    result = string.Compare(nodeOne.Text, nodeTwo.Text);
                }
            }
            catch
            {
                // A failed format lookup or a label that does not parse falls back to text order.
                result = string.Compare(nodeOne.Text, nodeTwo.Text);
            }

            return result;
        }
    }
}
