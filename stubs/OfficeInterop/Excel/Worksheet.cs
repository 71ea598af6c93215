// Stand-in for Excel's automation interface: see Application.cs.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A worksheet.
    /// </summary>
    public class Worksheet
    {
        /// <summary>
        /// All the worksheet's cells.
        /// </summary>
        public Range Cells { get; } = new Range();
    }
}
