// Stand-in for Excel's automation interface: see Application.cs.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The workbooks open in an Excel.
    /// </summary>
    public class Workbooks
    {
        /// <summary>
        /// Opens a new, empty workbook of one worksheet; the template is not supported.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            return new Workbook();
        }
    }
}
