/*
 * Writes the visible columns and selected rows of a grid to a delimited text file, using the
 * current culture's list separator and quoting fields that need it. One header line comes first,
 * then one line per selected row. The progress callback is told of each line as the text is built.
 */
using Rentadex.Bellelor.Extensions.Syntax;
using Rentadex.Bellelor.Processing;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
// ReSharper disable UseStringInterpolation

namespace Rentadex.Bellelor.Data.DataGridView
{
    public static class DataGridViewExporter
    {
        /// <summary>
        /// A value holding the separator, a double quote or a line break is wrapped in quotes with inner quotes
        /// doubled, so a"b becomes "a""b". Null passes through and joins as an empty field.
        /// </summary>
        internal static string EscapeListSeparatorAndDoubleQuoteLiterals(string cellValue, string listSeparator) => cellValue != null && (cellValue.Contains(listSeparator) || cellValue.Contains('"') || cellValue.Contains('\n') || cellValue.Contains('\r')) ? "\"" + cellValue.Replace("\"", "\"\"") + "\"" : cellValue;

        public static void ExportToCsv(this System.Windows.Forms.DataGridView dataGridView, string csvFilePath, Action<Progress> progressReporter = null)
        {
            // The query is deferred: Count enumerates it here, and joining the rows enumerates it
            // again. Rows come out in grid order, not the order in which they were selected.
            var selectedRows = dataGridView.Rows.Cast<DataGridViewRow>().Where(dataGridViewRow => dataGridViewRow.Selected);
            // With three selected rows the total is 4.
            var numberOfRows = selectedRows.Count() + 1; // Add header row

            // Reports zero done before any line is built, so a caller sees the total up front.
            progressReporter?.Invoke(new Progress(0, numberOfRows));

            // Passing false overwrites an existing file. The whole text is joined before the
            // single Write, so every progress step fires before anything reaches the file. The
            // last line has no trailing line break.
            new StreamWriter(csvFilePath, false, Encoding.Default) { AutoFlush = true }.UseThenClose(
                streamWriter =>
                {
                    // The separator follows the user's regional settings, not a fixed comma, so
                    // the output differs between machines.
                    var listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

                    streamWriter.Write(
                        string.Join(
                            Environment.NewLine,
                            new[]
                            {
                                string.Join(
                                    listSeparator,
                                    dataGridView.Columns.Cast<DataGridViewColumn>().Where(
                                        column =>
                                            column.Visible).Select(column => EscapeListSeparatorAndDoubleQuoteLiterals(column.HeaderText, listSeparator)))
                            }.Concat(
                                selectedRows.Select(
                                    (row, _) =>
                                        string.Join(
                                            listSeparator,
                                            row.Cells.Cast<DataGridViewCell>().Where(
                                                cell =>
                                                    cell.Visible).Select(cell => EscapeListSeparatorAndDoubleQuoteLiterals(cell.Value == DBNull.Value ? null : cell.FormattedValue?.ToString(), listSeparator))))).Select(
                                                        (row, index) =>
                                                        {
                                                            // Index 0 is the header, so with three selected rows
                                                            // this reports 1 through 4 after the initial 0.
                                                            progressReporter?.Invoke(new Progress(index + 1, numberOfRows));

                                                            return row;
                                                        })));
                });
        }
    }
}
