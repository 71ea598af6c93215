// Stand-in for Excel's automation interface: see Application.cs.
using System;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The sheets of a workbook.
    /// </summary>
    public class Sheets
    {
        private readonly Worksheet worksheet;

        public Sheets(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        /// <summary>
        /// The sheet at the index (from 1); a workbook here has one.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                if (Convert.ToInt32(Index) != 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(Index), Index, "The stand-in's workbooks have one worksheet.");
                }

                return worksheet;
            }
        }
    }
}
