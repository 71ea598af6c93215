/*
 * Exports the visible columns of a survey measurement log DataTable to a comma-separated text file
 * while reporting write progress. Run unpacks a Parameter, opens the target file, wraps its stream
 * in a ProgressReportingStream and a ProgressReportingStreamWriter, and subscribes the caller's
 * progress delegate. It projects columns and cells into arrays with precomputed UTF-8 byte sizes
 * and passes their total to SetLength. It then writes a header line of captions followed by one
 * line per data row. The caller's callback receives the file path after all streams are closed.
 */
namespace MRXManager.MRXThread
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;

    using Rentadex.Bellelor.Data.DataGridView;
    using Rentadex.Bellelor.Processing;

    /// <summary>
    /// Provides a worker object for export of survey measurement log.
    /// </summary>
    internal static class SurveyExportThread
    {
        /// <summary>
        /// Performs export of survey measurement log.
        /// </summary>
        /// <param name="unparsedParameter">The <see cref="Parameter"/> of the export.</param>
        internal static void Run(object unparsedParameter)
        {
            // Cells and records are written as text. A caption or value that holds a comma, a
            // double quote or a line break is quoted, as DataGridViewExporter quotes its cells.
            var cellSeperator = ",";
            // Separator sizes are counted in UTF-8 bytes, like every caption and cell size below,
            // so they can be added into the total passed to SetLength.
            var cellSeperatorByteSize = Encoding.UTF8.GetByteCount(cellSeperator);
            var recordSeperator = Environment.NewLine;
            var recordSeperatorByteSize = Encoding.UTF8.GetByteCount(recordSeperator);
            var stringType = typeof(string);

            // Unboxing cast: anything other than a boxed Parameter, including null, throws here
            // before the file is opened.
            var parameter = (Parameter)unparsedParameter;
            var targetFilePath = parameter.TargetFilePath;
            var surveyMeasurmentLogs = parameter.SurveyMeasurmentLogs;
            // Append is false, so the target file is created or overwritten. This writer only
            // supplies BaseStream, which the two wrappers below write through.
            using (var reportingStreamWriter = new StreamWriter(targetFilePath, false, Encoding.Default))
            using (var reportingStream = new ProgressReportingStream(reportingStreamWriter.BaseStream))
            using (var inFileDataSerializer = new ProgressReportingStreamWriter(reportingStream))
            {
                // Subscribed before anything is written, so progress from every write reaches the
                // caller's delegate.
                inFileDataSerializer.ProgressChanged += parameter.ProgressReporter;

                // Each column keeps its position in the table. Every column must carry a bool
                // IsVisible extended property, because the cast from object throws when it is
                // missing or of another type.
                var surveyMeasurementLogColumns = surveyMeasurmentLogs.Columns.Cast<DataColumn>().Select((dataColumn, index) => new
                {
                    index = index,
                    DataType = dataColumn.DataType,
                    IsVisible = (bool)dataColumn.ExtendedProperties["IsVisible"],
                    Caption = dataColumn.Caption
                }).ToArray();

                // Visible columns keep their original table index, so the header follows table
                // order. Their caption byte sizes are computed once for the length total.
                var visibleSurveyMeasurementLogColumns = surveyMeasurementLogColumns.Where(surveyMeasurementLogColumn => surveyMeasurementLogColumn.IsVisible).Select(visibleSurveyMeasurementLogColumn =>
                {
                    var caption = visibleSurveyMeasurementLogColumn.Caption;
                    return new
                    {
                        index = visibleSurveyMeasurementLogColumn.index,
                        DataType = visibleSurveyMeasurementLogColumn.DataType,
                        caption = caption,
                        CaptionStringSize = Encoding.UTF8.GetByteCount(caption)
                    };
                }).ToArray();

                // This is a position within the visible list, not a table index, and it is -1 when
                // no column is visible.
                var lastColumnIndex = visibleSurveyMeasurementLogColumns.Length - 1;

                // Each row's ItemArray is joined to the columns by position. Enumerable.Join keeps
                // the order of the cells, and hidden cells are then dropped.
                var rows = surveyMeasurmentLogs.Rows.Cast<DataRow>().Select((dataRow, rowIndex) => new
                {
                    RowIndex = rowIndex,
                    ColumnCells = dataRow.ItemArray.Select((value, columnIndex) => new
                    {
                        columnIndex = columnIndex,
                        value = value
                    }).Join(surveyMeasurementLogColumns, cell => cell.columnIndex, column => column.index, (cell, column) => new
                    {
                        DataType = column.DataType,
                        IsVisible = column.IsVisible,
                        value = cell.value
                    }).Where(columnCell => columnCell.IsVisible).Select((columnCell, index) =>
                    {
                        // The index here counts only visible cells. For example, with table
                        // columns 0 to 3 and column 2 hidden, the visible cells get indices 0, 1
                        // and 2, so the cell from column 3 matches lastColumnIndex and no
                        // separator follows it.
                        var dataType = columnCell.DataType;
                        return new
                        {
                            DataType = dataType,
                            value = columnCell.value,
                            IsLastColumn = index == lastColumnIndex,
                            CellDataSize = stringType.IsAssignableFrom(dataType) ? Encoding.UTF8.GetByteCount(columnCell.value?.ToString()) : Encoding.UTF8.GetByteCount(Convert.ToString(columnCell.value))
                        };
                    }).ToArray()
                }).ToArray();

                // The total is the captions, plus the cells, plus one record separator per data
                // row, plus one cell separator between each pair of visible columns on the header
                // and on every row. For example, captions of 1, 2 and 3 bytes, two rows of 10
                // bytes each and a two-byte newline give 6 + 20 + 2 × 2 + (3 − 1) × (2 + 1) × 1 =
                // 36.
                reportingStream.SetLength
                (
                    visibleSurveyMeasurementLogColumns.Sum(visibleSurveyMeasurementLogColumn => visibleSurveyMeasurementLogColumn.CaptionStringSize) +
                    rows.Sum(visibleSurveyMeasurementLogRow => visibleSurveyMeasurementLogRow.ColumnCells.Sum(columnCell => columnCell.CellDataSize)) +
                    surveyMeasurmentLogs.Rows.Count * recordSeperatorByteSize +
                    (visibleSurveyMeasurementLogColumns.Length - 1) * (surveyMeasurmentLogs.Rows.Count + 1) * cellSeperatorByteSize
                );

                foreach (var visibleSurveyMeasurementLogColumn in visibleSurveyMeasurementLogColumns)
                {
                    // Captions go through the same escaping as the cells below.
                    inFileDataSerializer.Write(DataGridViewExporter.EscapeListSeparatorAndDoubleQuoteLiterals(visibleSurveyMeasurementLogColumn.caption, cellSeperator));
                    // The check compares table indexes, so a separator follows every caption
                    // except the last visible one.
                    if (visibleSurveyMeasurementLogColumn.index != visibleSurveyMeasurementLogColumns[lastColumnIndex].index)
                    {
                        inFileDataSerializer.Write(cellSeperator);
                    }
                }

                foreach (var resolvedRow in rows)
                {
                    // The record separator comes before each row and so ends the previous line.
                    // The file therefore has no trailing line break and holds exactly one
                    // separator per data row, as counted in the total.
                    inFileDataSerializer.Write(recordSeperator);
                    foreach (var columnCell in resolvedRow.ColumnCells)
                    {
                        // Convert.ToString turns null and DBNull into empty text before the value
                        // is escaped and written.
                        inFileDataSerializer.Write(DataGridViewExporter.EscapeListSeparatorAndDoubleQuoteLiterals(Convert.ToString(columnCell.value), cellSeperator));

                        if (!columnCell.IsLastColumn)
                        {
                            inFileDataSerializer.Write(cellSeperator);
                        }
                    }
                }
            }

            // Reached only after the using blocks have disposed the writers and closed the file.
            // If any step above throws, the exception leaves Run and the callback is not called,
            // so the exception argument passed here is always null.
            parameter.Callback(targetFilePath, null);
        }

        /// <summary>
        /// Provides immutable message transport for and external call to <see cref="Run(object)"/>.
        /// </summary>
        internal struct Parameter
        {
            /// <summary>
            /// Gets the survey measurement log.
            /// </summary>
            internal DataTable SurveyMeasurmentLogs { get; }

            /// <summary>
            /// Gets the file path of survey measurement log export target.
            /// </summary>
            internal string TargetFilePath { get; }

            /// <summary>
            /// Gets the progress reporting delegate.
            /// </summary>
            internal ProgressChangedEventArgs.ProgressChangedEvent ProgressReporter { get; }

            /// <summary>
            /// Gets the survey measurement log export callback.
            /// </summary>
            internal Action<string, Exception> Callback { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="Parameter"/> struct.
            /// </summary>
            /// <param name="surveyMeasurmentLogs">The survey measurement log.</param>
            /// <param name="targetFilePath">The file path of survey measurement log export target.</param>
            /// <param name="progressReporter">The progress reporting delegate.</param>
            /// <param name="callback">The survey measurement log export callback.</param>
            internal Parameter(DataTable surveyMeasurmentLogs, string targetFilePath, ProgressChangedEventArgs.ProgressChangedEvent progressReporter, Action<string, Exception> callback)
            {
                // The properties are get-only, so these four values are fixed once the struct is
                // built and travel together as one boxed argument to Run.
                this.SurveyMeasurmentLogs = surveyMeasurmentLogs;
                this.TargetFilePath = targetFilePath;
                this.ProgressReporter = progressReporter;
                this.Callback = callback;
            }
        }
    }
}
