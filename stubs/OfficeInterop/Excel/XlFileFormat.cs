// Stand-in for Excel's automation interface: see Application.cs.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The formats a workbook is saved in (Excel's values).
    /// </summary>
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlOpenXMLWorkbook = 51
    }
}
