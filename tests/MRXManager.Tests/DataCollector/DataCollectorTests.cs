using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using MRXDataCollector;
using MRXDataCollector.DataFilterForm;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Xunit;
using static MRXManager.Tests.Libraries.WinFormsDriver;

namespace MRXManager.Tests.DataCollector
{
    /// <summary>
    /// MRXDataCollector, the Data Collector: its window on the sample usage-log file (nine logs of three sessions
    /// on two dates; log 5 has no GPS position, logs 3 and 6 fewer than eight satellites) and the
    /// rule its filter tree is sorted by.
    /// </summary>
    [Collection("WinForms")]
    public class DataCollectorTests : IDisposable
    {
        /// <summary>
        /// The sample file is found beside the test assembly, in its DataCollector folder.
        /// </summary>
        private static readonly string sampleUsageLogsFilePath = Path.Combine(Path.GetDirectoryName(typeof(DataCollectorTests).Assembly.Location), "DataCollector", "SampleUsageLogs.json");

        private readonly string depthFormat = string.Empty;
        private readonly string dateFormat = string.Empty;
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// The user's registry formats are saved first. They are then set to centimetres,
        /// dd/MM/yyyy and the invariant culture, so the expected depths, dates and numbers do not
        /// depend on the machine. Dispose puts them back.
        /// </summary>
        public DataCollectorTests()
        {
            MRXRegistry.Instance.GetDistanceFormat(ref this.depthFormat);
            MRXRegistry.Instance.GetDateFormat(ref this.dateFormat);
            MRXRegistry.Instance.SetDepthFormat("centimetres");
            MRXRegistry.Instance.SetDateFormat("dd/MM/yyyy");
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            MRXRegistry.Instance.SetDepthFormat(this.depthFormat);
            MRXRegistry.Instance.SetDateFormat(this.dateFormat);
            // Reload drops the filter settings the KML test changed in memory.
            UsageLogDisplayedDataTabSettings.Default.Reload();
            Thread.CurrentThread.CurrentCulture = this.culture;
        }

        /// <summary>
        /// The window as MRXManager starts it, with a way to hand it a message as Windows does.
        /// </summary>
        private sealed class MessagedDataCollectorForm : DataCollectorForm
        {
            public MessagedDataCollectorForm()
                : base(new[] { sampleUsageLogsFilePath })
            {
            }

            /// <summary>
            /// WndProc is protected. This method hands a message straight to it and returns once
            /// the message is handled.
            /// </summary>
            public void Receive(Message message)
            {
                this.WndProc(ref message);
            }
        }

        private static void ShowDataCollector(Action<MessagedDataCollectorForm, DataGridView> userActions)
        {
            ShowDialog(new MessagedDataCollectorForm(), form =>
            {
                userActions((MessagedDataCollectorForm)form, Find<DataGridView>(form, "mUsageLogsDataGridView"));
                form.Close();
            });
        }

        private static object[] ColumnValues(DataGridView dataGridView, string headerText)
        {
            // Columns are found by header text, and First throws if no column has it.
            DataGridViewColumn column = dataGridView.Columns.Cast<DataGridViewColumn>().First(dataGridViewColumn => dataGridViewColumn.HeaderText == headerText);

            // FormattedValue gives the text as displayed, not the stored value.
            return dataGridView.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[column.Index].FormattedValue).ToArray();
        }

        private static void SelectLogs(DataGridView dataGridView, params uint[] logRecordIdentifiers)
        {
            DataGridViewColumn column = dataGridView.Columns.Cast<DataGridViewColumn>().First(dataGridViewColumn => dataGridViewColumn.HeaderText == "Log Record Identifier");

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // Rows not listed are deselected. The unboxing cast needs the column to hold uint
                // values.
                row.Selected = logRecordIdentifiers.Contains((uint)row.Cells[column.Index].Value);
            }
        }

        [Fact]
        public void TheFilesOnTheCommandLineShowTheirLowResolutionLogsPastOneThatCanNotBeRead()
        {
            // The first path is not a readable log file, and the second file must still load.
            ShowDialog(new DataCollectorForm(new[] { Path.Combine(Path.GetTempPath(), "NoUsageLogs.json"), sampleUsageLogsFilePath }), form =>
            {
                DataGridView dataGridView = Find<DataGridView>(form, "mUsageLogsDataGridView");
                Assert.Equal(Enumerable.Range(1, 9).Select(number => number.ToString()), ColumnValues(dataGridView, "Log Record Identifier"));
                // Depths in the registry's format, centimetres.
                Assert.Equal(new[] { "125", "130", "135", "140", "80", "85", "210", "215", "220" }, ColumnValues(dataGridView, "Depth"));
                // Index 4 is log 5, the one without a GPS position.
                Assert.Equal("None", ColumnValues(dataGridView, "GPS Fix")[4]);
                Assert.Equal("Forwards", ColumnValues(dataGridView, "Current Direction")[0]);
                form.Close();
            });
        }

        [Fact]
        public void UncheckingASessionOrADateHidesItsLogs()
        {
            ShowDataCollector((form, dataGridView) =>
            {
                TreeNode fileTreeNode = Find<TreeView>(form, "mDataFilterTreeView").Nodes[0].Nodes[0];
                // The dates in the registry's format, each with its sessions.
                Assert.Equal(new[] { "04/03/2021", "05/03/2021" }, fileTreeNode.Nodes.Cast<TreeNode>().Select(node => node.Text));

                // Unchecking session 1 of the first date drops logs 1 to 4.
                fileTreeNode.Nodes[0].Nodes["Session 1"].Checked = false;
                Assert.Equal(new[] { "5", "6", "7", "8", "9" }, ColumnValues(dataGridView, "Log Record Identifier"));

                // Unchecking the second date drops logs 7 to 9. That leaves the first date's other
                // session, logs 5 and 6.
                fileTreeNode.Nodes[1].Checked = false;
                Assert.Equal(new[] { "5", "6" }, ColumnValues(dataGridView, "Log Record Identifier"));
            });
        }

        [Fact]
        public void SelectedLogsExportToCsv()
        {
            // GetTempFileName creates the file, and the finally block deletes it even when an
            // assert fails.
            string csvFilePath = Path.GetTempFileName();

            try
            {
                ShowDataCollector((form, dataGridView) =>
                {
                    SelectLogs(dataGridView, 2, 7);
                    form.ExportSelectedUsageLogsToCsv(csvFilePath);
                });

                string[][] csv = File.ReadAllLines(csvFilePath).Select(line => line.Split(',')).ToArray();
                // Row 0 is the header, so a value is found through its column's header.
                string Value(int row, string header) => csv[row][Array.IndexOf(csv[0], header)];

                // The header line, then one line per selected log.
                Assert.Equal(3, csv.Length);
                Assert.Equal(new[] { "2", "7" }, new[] { Value(1, "Log Record Identifier"), Value(2, "Log Record Identifier") });
                Assert.Equal("210", Value(2, "Depth"));
                // With the invariant culture the decimal separator is a point.
                Assert.Equal("-1.6001", Value(2, "Longitude"));
                Assert.Equal("3", Value(2, "Session Reference"));
                Assert.Equal("Yes", Value(2, "Was Real-Time Clock Updated?"));
                Assert.Equal(sampleUsageLogsFilePath, Value(2, "FilePath"));
            }
            finally
            {
                File.Delete(csvFilePath);
            }
        }

        [Fact]
        public void SelectedLogsExportToAFilteredAndSampledKmlMap()
        {
            string kmlFilePath = Path.GetTempFileName();

            try
            {
                // These are changed in memory only, and Dispose reloads the stored values.
                UsageLogDisplayedDataTabSettings.Default.FilterDisplayedData = true;
                UsageLogDisplayedDataTabSettings.Default.MinimumNumberOfSatellites = 8;
                UsageLogDisplayedDataTabSettings.Default.FinalSamplingRate = 2;

                ShowDataCollector((form, dataGridView) =>
                {
                    SelectLogs(dataGridView, 1, 2, 3, 4, 5, 6, 7, 8, 9);
                    Assert.True(form.ExportSelectedUsageLogsToKml(kmlFilePath));
                });

                XNamespace kml = "http://www.opengis.net/kml/2.2";
                XElement[] placemarks = XDocument.Load(kmlFilePath).Descendants(kml + "Placemark").ToArray();

                // Of the logs with a position and eight satellites or more (1, 2, 4, 7, 8, 9), every
                // second one.
                Assert.Equal(new[] { "1", "4", "8" }, placemarks.Select(placemark => placemark.Element(kml + "name").Value));
                // KML lists longitude before latitude. Placemark 1 is log 4.
                Assert.Equal("-1.5424,52.41995", placemarks[1].Element(kml + "Point").Element(kml + "coordinates").Value);
                // The descriptor in the default colours of the colour options.
                Assert.Equal("<table style=\"background-color:Navy\"><tr><td style=\"color:Gold\">Session ID</td><td style=\"color:White\">1</td></tr>" +
                             "<tr><td style=\"color:Gold\">Depth</td><td style=\"color:White\">140</td></tr>" +
                             "<tr><td style=\"color:Gold\">Gain</td><td style=\"color:White\">43</td></tr></table>",
                             placemarks[1].Element(kml + "description").Value);
            }
            finally
            {
                File.Delete(kmlFilePath);
            }
        }

        /// <summary>
        /// Laid out like the Win32 COPYDATASTRUCT. Sequential layout keeps the field order when the
        /// struct is marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [Fact]
        public void ADepthFormatChangeMessageRedisplaysTheDepths()
        {
            ShowDataCollector((form, dataGridView) =>
            {
                // As MRXManager's options do: the new format into the registry, then WM_COPYDATA
                // "DepthFormatChange" (dwData 2, the ANSI text and its terminator).
                MRXRegistry.Instance.SetDepthFormat("millimetres");
                string message = "DepthFormatChange";
                // cbData counts the terminating zero, hence Length + 1. The ANSI text takes one
                // byte per character here.
                COPYDATASTRUCT copyData = new COPYDATASTRUCT { dwData = (IntPtr)2, cbData = message.Length + 1, lpData = Marshal.StringToHGlobalAnsi(message) };
                // The message carries only the structure's address, so the structure must sit in
                // unmanaged memory.
                IntPtr copyDataPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(copyData));
                Marshal.StructureToPtr(copyData, copyDataPointer, false);

                try
                {
                    form.Receive(Message.Create(form.Handle, MRXDataCollector.NativeMethods.WM_COPYDATA, IntPtr.Zero, copyDataPointer));
                }
                finally
                {
                    // Receive returns after the message is handled, so both blocks can be freed
                    // here.
                    Marshal.FreeCoTaskMem(copyDataPointer);
                    Marshal.FreeHGlobal(copyData.lpData);
                }

                // In millimetres each depth is ten times its centimetre value.
                Assert.Equal(new[] { "1250", "1300", "1350", "1400", "800", "850", "2100", "2150", "2200" }, ColumnValues(dataGridView, "Depth"));
            });
        }

        [Fact]
        public void FilterTreeDatesSortAsDatesOfTheRegistryFormat()
        {
            TreeView treeView = new TreeView();
            TreeNode fileTreeNode = treeView.Nodes.Add("Usage Logs").Nodes.Add("Usage Logs.json");
            fileTreeNode.Nodes.Add("02/03/2021");
            fileTreeNode.Nodes.Add("10/01/2021");
            fileTreeNode.Nodes.Add("01/02/2021");

            // Setting the sorter sorts the nodes at once. Read as dd/MM/yyyy these dates are 10
            // January, 1 February and 2 March. As plain text they would sort as 01/02, 02/03,
            // 10/01.
            treeView.TreeViewNodeSorter = new DataFilterTreeViewComparer();

            Assert.Equal(new[] { "10/01/2021", "01/02/2021", "02/03/2021" }, fileTreeNode.Nodes.Cast<TreeNode>().Select(node => node.Text));
        }
    }
}
