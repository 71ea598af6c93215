/*
 * Runs the grid extension methods end to end: objects or a DataTable go through
 * PopulateDataGridView into a DataGridView, and ToDataTable or ExportToCsv read the grid back out.
 * Each test checks two things: the columns the populator derives from attributes or from column
 * extended properties, and the values that come back. SurveyPoint and SpareBatteryHolder supply
 * attribute-driven columns, and WithInvariantCulture pins the number formatting for the CSV check.
 * The tests share no state: each builds its own grid and deletes any temporary file in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Data.DataGridView;
using Rentadex.Bellelor.Data.DataSymbols;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.Processing;
using Rentadex.Bellelor.Reflection;
using Xunit;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// The grid library (Data.DataGridView): filling a DataGridView from objects and from a DataTable, reading it
    /// back, exporting it to CSV, and the DataLister rules the columns rest on.
    /// </summary>
    public class DataGridViewTests
    {
        /// <summary>
        /// The two timestamps differ only in milliseconds (40 and 80), so the two log rows can be
        /// told apart and their order checked by value.
        /// </summary>
        private static readonly System.DateTime firstTime = new System.DateTime(2021, 3, 4, 10, 0, 5, 40);
        private static readonly System.DateTime secondTime = new System.DateTime(2021, 3, 4, 10, 0, 5, 80);

        /// <summary>
        /// A survey point as an application would list it: a key, two measurements with units, and a
        /// hidden internal reading.
        /// </summary>
        private sealed class SurveyPoint
        {
            /// <summary>
            /// RecordKey marks the key column, and DisplayName supplies the header "Point ID" that
            /// the CSV export writes.
            /// </summary>
            [DisplayName("Point ID"), RecordKey]
            public int Identifier { get; set; }

            /// <summary>
            /// With no DisplayName the header falls back to "Depth"; the metres symbol makes the
            /// export show 2.25 as "2.25 m".
            /// </summary>
            [MetresDataSymbol]
            public double Depth { get; set; }

            /// <summary>
            /// The percentage symbol makes the export show the byte 25 as "25%".
            /// </summary>
            [DisplayName("Battery Level"), PercentageDataSymbol]
            public byte BatteryLevel { get; set; }

            /// <summary>
            /// Hidden keeps RawPhase out of the CSV, although every point sets it.
            /// </summary>
            [DisplayName("Raw Phase"), Hidden]
            public ushort RawPhase { get; set; }
        }

        /// <summary>
        /// Holds a referenced object, so the test can see that object listed by its key rather than
        /// expanded into its members.
        /// </summary>
        private sealed class SpareBatteryHolder
        {
            /// <summary>
            /// This display name becomes the first part of the header "Spare / Battery", joined by
            /// the " / " passed to PopulateDataGridView.
            /// </summary>
            [DisplayName("Spare")]
            public BatteryInformation SpareBattery { get; set; }
        }

        /// <summary>
        /// Runs the function under the invariant culture, so the CSV's decimal point does not
        /// depend on the machine (2.25 rather than 2,25).
        /// </summary>
        private static T WithInvariantCulture<T>(Func<T> function)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                return function();
            }
            finally
            {
                // Restoring the culture in finally keeps it from leaking into later tests on the
                // same thread, even when the function throws.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void HighResolutionLogsFillTheGridAndReadBack()
        {
            // The two logs differ in time, value and calculated flag; the flag column is hidden
            // for both rows.
            var logs = new[]
            {
                new ChronoDynamicLog<HighResolutionUsageLogData>(firstTime, new HighResolutionUsageLogData(7), false),
                new ChronoDynamicLog<HighResolutionUsageLogData>(secondTime, new HighResolutionUsageLogData(9), true)
            };
            var dataGridView = new DataGridView();

            logs.PopulateDataGridView(dataGridView, " / ", "-", "Yes", "No");
            // With columnMustBeVisible the hidden flag column is left out of the table, so only
            // two columns remain.
            DataTable dataTable = dataGridView.ToDataTable(columnMustBeVisible: true, dataTableName: "Logs");

            // Value is an ignorable reference, so its bargraph point is a column of its own whose
            // header does not mention Value; the calculated flag is hidden.
            Assert.Equal(new[] { "realTimeClockDateTime", "bargraphPoint" }, dataTable.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
            // The captions carry the grid's header texts, while the column names keep the member
            // names.
            Assert.Equal(new[] { "Real-Time Clock Date-Time", "Bargraph Point" }, dataTable.Columns.Cast<DataColumn>().Select(column => column.Caption));
            Assert.False(dataGridView.Columns["wasRealTimeClockDateTimeCalculated"].Visible);
            // One row per object: the structure step's placeholder rows are gone.
            Assert.Equal(2, dataGridView.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
            // The bargraph point comes back as the byte it was built from, not widened to an int.
            Assert.Equal(new object[] { firstTime, (byte)7 }, dataTable.Rows[0].ItemArray);
            Assert.Equal(new object[] { secondTime, (byte)9 }, dataTable.Rows[1].ItemArray);
        }

        [Fact]
        public void DataTableFillsTheGridWithItsColumnPropertiesAndReadsBack()
        {
            // This table is built by hand with the extended properties that the populator reads in
            // place of attributes.
            var dataTable = new DataTable("Points");
            DataColumn identifierColumn = dataTable.Columns.Add("identifier", typeof(int));
            identifierColumn.Caption = "Point ID";
            identifierColumn.ExtendedProperties.Add("Nullable", false);
            identifierColumn.ExtendedProperties.Add("IsRecordKey", true);
            // The HiddenAttribute property is what makes the identifier column invisible, as
            // checked after populating.
            identifierColumn.ExtendedProperties.Add("HiddenAttribute", true);
            DataColumn depthColumn = dataTable.Columns.Add("depth", typeof(double));
            depthColumn.Caption = "Depth";
            depthColumn.ExtendedProperties.Add("Nullable", false);
            depthColumn.ExtendedProperties.Add("IsRecordKey", false);
            // IDataSymbol holds an array of symbols; the metres symbol sets the column format and
            // survives the read-back.
            depthColumn.ExtendedProperties.Add("IDataSymbol", new IDataSymbol[] { new MetresDataSymbolAttribute() });
            // The battery column is given no caption, so its caption stays its name, "battery", in
            // the read-back table.
            DataColumn batteryColumn = dataTable.Columns.Add("battery", typeof(byte));
            batteryColumn.ExtendedProperties.Add("Nullable", true);
            batteryColumn.ExtendedProperties.Add("IsRecordKey", false);
            batteryColumn.ExtendedProperties.Add("IDataSymbol", new IDataSymbol[] { new PercentageDataSymbolAttribute() });
            dataTable.Rows.Add(1, 1.25, (byte)80);
            dataTable.Rows.Add(2, 3.5, (byte)25);
            var dataGridView = new DataGridView();

            dataTable.PopulateDataGridView(dataGridView, "-");
            DataTable readBack = dataGridView.ToDataTable();

            Assert.False(dataGridView.Columns["identifier"].Visible);
            // The format keeps up to ten decimals and appends " m" as an escaped literal suffix.
            Assert.Equal("0.##########\\ \\m", dataGridView.Columns["depth"].DefaultCellStyle.Format);
            // The cell holds 0.25 for the stored byte 25, so the percentage symbol converts the
            // value as it enters the grid.
            Assert.Equal(0.25, dataGridView.Rows[1].Cells["battery"].Value);
            // The identifier keeps its "Point ID" caption although its column is hidden, because
            // this ToDataTable call does not ask for visible columns only.
            Assert.Equal(new[] { "Point ID", "Depth", "battery" }, readBack.Columns.Cast<DataColumn>().Select(column => column.Caption));
            Assert.True(DataSymbolFormatter.ContainsDataSymbol<MetresDataSymbolAttribute>(readBack.Columns["depth"].ExtendedProperties, "IDataSymbol"));
            Assert.Equal(2, dataGridView.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
            // Only the first two values are compared, because the battery value was turned into a
            // fraction in the grid.
            Assert.Equal(new object[] { 2, 3.5 }, readBack.Rows[1].ItemArray.Take(2));
        }

        [Fact]
        public void SelectedRowsExportToCsvAsDisplayed()
        {
            var points = new[]
            {
                new SurveyPoint { Identifier = 1, Depth = 1.5, BatteryLevel = 80, RawPhase = 3 },
                new SurveyPoint { Identifier = 2, Depth = 2.25, BatteryLevel = 25, RawPhase = 4 }
            };
            var dataGridView = new DataGridView();
            points.PopulateDataGridView(dataGridView, " / ", null, null, null);
            // Only selected rows are exported, so the CSV holds the header and the second point
            // alone.
            dataGridView.Rows[1].Selected = true;
            string csvFilePath = Path.GetTempFileName();
            var reports = new List<Progress>();

            try
            {
                string csv = WithInvariantCulture(() =>
                {
                    // Every Progress the export reports is collected here for the check below.
                    dataGridView.ExportToCsv(csvFilePath, reports.Add);
                    return File.ReadAllText(csvFilePath);
                });

                Assert.Equal("Point ID,Depth,Battery Level" + Environment.NewLine + "2,2.25 m,25%", csv);
                // This export is expected to report progress three times, with CurrentProgress
                // rising from 0 to 2.
                Assert.Equal(new[] { 0L, 1L, 2L }, reports.Select(progress => progress.CurrentProgress));
            }
            finally
            {
                File.Delete(csvFilePath);
            }
        }

        [Fact]
        public void CsvQuotesAValueThatHoldsALineBreak()
        {
            var dataGridView = new DataGridView();
            dataGridView.Columns.Add("note", "Note");
            dataGridView.Rows.Add("first" + Environment.NewLine + "second");
            // Without this selection the row would not be exported.
            dataGridView.Rows[0].Selected = true;
            string csvFilePath = Path.GetTempFileName();

            try
            {
                dataGridView.ExportToCsv(csvFilePath);

                // The value is wrapped in double quotes so that its line break does not start a
                // new record; no newline follows the last record.
                Assert.Equal("Note" + Environment.NewLine + "\"first" + Environment.NewLine + "second\"", File.ReadAllText(csvFilePath));
            }
            finally
            {
                File.Delete(csvFilePath);
            }
        }

        [Fact]
        public void FlagsAreDisplayedWithTheirSeparator()
        {
            var dataGridView = new DataGridView();
            // The columns' value types are flags enums, which is what the display-string
            // formatting works from.
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "keys", ValueType = typeof(KeypadButtonEvents) });
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "batteries", ValueType = typeof(BatteryTargets) });
            dataGridView.Rows.Add(KeypadButtonEvents.TxKey | KeypadButtonEvents.LogKey, BatteryTargets.Main | BatteryTargets.RealTimeClock);
            // The formatting arguments are built by hand for row 0, with string as the wanted
            // type, so the formatter can be called directly instead of through the grid's
            // CellFormatting event.
            var keysFormatting = new DataGridViewCellFormattingEventArgs(0, 0, KeypadButtonEvents.TxKey | KeypadButtonEvents.LogKey, typeof(string), new DataGridViewCellStyle());
            var batteriesFormatting = new DataGridViewCellFormattingEventArgs(1, 0, BatteryTargets.Main | BatteryTargets.RealTimeClock, typeof(string), new DataGridViewCellStyle());

            // The formatter replaces the arguments' Value with the display text, which is read
            // back from the arguments below.
            DataGridViewPopulator.ApplyEnumFieldDisplayString(dataGridView, keysFormatting);
            DataGridViewPopulator.ApplyEnumFieldDisplayString(dataGridView, batteriesFormatting);

            // KeypadButtonEvents declares " + "; BatteryTargets declares no separator.
            Assert.Equal("TX Key + Log Key", keysFormatting.Value);
            // With no declared separator, the names are joined with ", ".
            Assert.Equal("Main, Real-Time Clock", batteriesFormatting.Value);
        }

        [Fact]
        public void AReferencedObjectIsListedByItsDataKey()
        {
            var holders = new[] { new SpareBatteryHolder { SpareBattery = new BatteryInformation(BatteryTargets.RealTimeClock, 3.1m) } };
            var dataGridView = new DataGridView();

            holders.PopulateDataGridView(dataGridView, " / ", null, null, null);

            // The header joins the holder's display name with the referenced object's key header,
            // using " / ".
            Assert.Equal("Spare / Battery", dataGridView.Columns[0].HeaderText);
            // The cell holds the referenced object's key, a BatteryTargets value, not the
            // BatteryInformation itself.
            Assert.Equal(BatteryTargets.RealTimeClock, dataGridView.Rows[0].Cells[0].Value);
        }
    }
}
