// Stand-in for Excel's automation interface: see Application.cs.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Cells of a worksheet.
    /// </summary>
    public class Range
    {
        /// <summary>
        /// The values set, by row and column (both from 1).
        /// </summary>
        internal IDictionary<Tuple<int, int>, object> Values { get; } = new Dictionary<Tuple<int, int>, object>();

        /// <summary>
        /// Sets the value of the cell at the row and column (both from 1).
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                Values[Tuple.Create(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex))] = value;
            }
        }
    }
}
