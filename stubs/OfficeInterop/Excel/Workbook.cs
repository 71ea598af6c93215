// Stand-in for Excel's automation interface: see Application.cs.
using System;
using System.IO;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// An open workbook of one worksheet.
    /// </summary>
    public class Workbook
    {
        private readonly Worksheet worksheet = new Worksheet();

        /// <summary>
        /// The workbook's worksheets, numbered from 1.
        /// </summary>
        public Sheets Worksheets { get; }

        public Workbook()
        {
            Worksheets = new Sheets(worksheet);
        }

        /// <summary>
        /// Writes the workbook to the file: the Excel 97-2003 format (.xls) for xlWorkbookNormal,
        /// the Open XML format (.xlsx) for xlOpenXMLWorkbook. Numbers, dates and booleans are kept
        /// as such; any other value is written as its text.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat)
        {
            IWorkbook file;
            switch ((XlFileFormat)FileFormat)
            {
                case XlFileFormat.xlWorkbookNormal:
                    file = new HSSFWorkbook();
                    break;
                case XlFileFormat.xlOpenXMLWorkbook:
                    file = new XSSFWorkbook();
                    break;
                default:
                    throw new NotSupportedException("The stand-in saves only as xlWorkbookNormal or xlOpenXMLWorkbook, not " + FileFormat + ".");
            }

            ISheet sheet = file.CreateSheet("Sheet1");
            foreach (var cellValue in worksheet.Cells.Values)
            {
                IRow row = sheet.GetRow(cellValue.Key.Item1 - 1) ?? sheet.CreateRow(cellValue.Key.Item1 - 1);
                ICell cell = row.CreateCell(cellValue.Key.Item2 - 1);
                object value = cellValue.Value;
                if (value is bool)
                {
                    cell.SetCellValue((bool)value);
                }
                else if (value is DateTime)
                {
                    cell.SetCellValue((DateTime)value);
                }
                else if (value is IConvertible && !(value is string) && !(value is char) && !(value is Enum))
                {
                    cell.SetCellValue(Convert.ToDouble(value));
                }
                else
                {
                    cell.SetCellValue(value?.ToString());
                }
            }

            using (var stream = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
            {
                file.Write(stream);
            }
        }

        /// <summary>
        /// Closes the workbook; changes not saved are lost.
        /// </summary>
        public void Close(object SaveChanges = null)
        {
        }
    }
}
