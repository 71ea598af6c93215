// Stand-in for Excel's automation interface (Microsoft.Office.Interop.Excel; Excel is a host program
// not served here), with only the members MRXManager's survey export calls: an application whose new
// workbook's first sheet takes cell values and is saved as .xls or .xlsx. The files are written with
// NPOI; no Excel is started.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A running Excel.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// The open workbooks.
        /// </summary>
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Ends this Excel; workbooks not saved are lost.
        /// </summary>
        public void Quit()
        {
        }
    }
}
