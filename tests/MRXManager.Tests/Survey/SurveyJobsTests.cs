/*
 * Drives the survey tab's jobs end to end, with each test inside a LocatorSession and a
 * SurveyTabSession. Most tests play their clicks inside SurveyTabSession.Run, copy what the tab
 * showed into locals, and assert on those locals and on the PC log file once Run returns. A
 * handler for each dialog a click opens is registered with AnswerNextDialog just before that
 * click, because the modal dialog keeps PerformClick from returning until it is answered.
 * StoreTheLocatorsLogs writes the PC log file directly, so the filter, depth-format and export
 * tests start with stored logs without pressing Read. The registry depth format, the placemark
 * connector setting and the thread culture are put back after the tests that change them.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using MRXManager.MRXData;
using MRXManager.MRXThread;
using MRXManager.Tests.Device;
using NPOI.XSSF.UserModel;
using Rentadex.Bellelor.Desktop.WinForms.Kml;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Serialization;
using Xunit;
using DistanceConversionFunctions = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.DistanceConversionFunctions;
using DistanceFormat = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.DistanceFormat;
using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;

namespace MRXManager.Tests.Survey
{
    /// <summary>
    /// The survey measurement log jobs, played on the survey tab with the locator stand-in (stubs/DelphiUsbInterfaceDll),
    /// which starts each test with five survey logs (identifiers 0-4; frequencies 33000, 50, 33000, 50, 33000 Hz; the
    /// last without GPS), and the calibration certificate job.
    /// </summary>
    [Collection("Locator")]
    public class SurveyJobsTests
    {
        /// <summary>
        /// Keeps the locator's survey logs on the PC as the tab's Read does, through the survey log threads.
        /// </summary>
        private static void StoreTheLocatorsLogs(SurveyTabSession session, string lastLogReference = null)
        {
            // Stays null unless the callback runs before Read returns, so the lines below rely on
            // Read finishing the job on this thread and calling back synchronously.
            TaggableLog<SurveyMeasurementLogData>[] logs = null;
            SurveyMeasurementLogsThread.Read(new SurveyMeasurementLogsThread.ReadParameter(session.NumberOfSurveyMeasurementLogsOnLocator, false, null, (readLogs, toBeDeleted, deleted, exception) => logs = readLogs.ToArray(), session.FirmwareVersion, 1));
            // Only log 4 gets the reference; Single throws if the locator does not hold exactly
            // one log with identifier 4. Passing no reference sets it to null.
            logs.Single(log => log.Value.LogRecordIdentifier == 4).Reference = lastLogReference;
            // The folder is made first so that writing the file does not depend on an earlier run
            // having created it.
            Directory.CreateDirectory(Path.GetDirectoryName(session.LogFile));
            logs.WriteToDisk(session.LogFile);
        }

        /// <summary>
        /// Reads the grid's log identifiers in row order. Rows hidden by a filter are skipped, so
        /// this list shows what the filter left rather than what the grid holds.
        /// </summary>
        private static uint[] ShownLogRecordIdentifiers(Control tab)
        {
            // Each identifier cell must hold a boxed uint, or the cast throws.
            return SurveyTabSession.GetField<DataGridView>(tab, "surveyMeasurementLogsDataGridView").Rows.Cast<DataGridViewRow>()
                .Where(row => row.Visible)
                .Select(row => (uint)row.Cells["logRecordIdentifierDataGridViewTextBoxColumn"].Value)
                .ToArray();
        }

        /// <summary>
        /// Runs an export menu item: answers its save-file dialog and waits, showing the tab, until the export thread
        /// has written the file.
        /// </summary>
        private static void Export(Control tab, string menuItemName, string filePath)
        {
            // Registered before the click because the save-file dialog is modal: PerformClick
            // would not return until it was answered.
            SurveyTabSession.AnswerNextDialog(dialog => SurveyTabSession.Save(dialog, filePath));
            SurveyTabSession.GetField<ToolStripMenuItem>(tab, menuItemName).PerformClick();
            // The thread field is read only after the click, once the export has started it; if
            // the field is null the export already ran on this thread and there is nothing to wait
            // for.
            var exportThread = SurveyTabSession.GetField<Thread>(tab, "mExportDataThread");
            while (exportThread != null && exportThread.IsAlive)
            {
                // Pumps window messages while waiting, so the tab keeps handling its events until
                // the export thread ends.
                Application.DoEvents();
            }
        }

        [Fact]
        public void Read_StoresTheLocatorsSurveyLogsOnThePCAndShowsThem()
        {
            using (new LocatorSession())
            using (var session = new SurveyTabSession())
            {
                // Copied out inside Run because the tab and its grid belong to the window Run
                // shows and closes.
                uint[] shown = null;

                session.Run(tab =>
                {
                    tab.ReadSurveyMeasurementsToolStripButton.PerformClick();
                    shown = ShownLogRecordIdentifiers(tab);
                });

                // Read from the file the tab wrote, which proves the logs were kept on the PC and
                // not only shown.
                var stored = IoSerializer.ReadFromDisk<TaggableLog<SurveyMeasurementLogData>>(session.LogFile).ToArray();
                Assert.Equal(new uint[] { 0, 1, 2, 3, 4 }, stored.Select(log => log.Value.LogRecordIdentifier));
                Assert.Equal(new[] { 33000f, 50f, 33000f, 50f, 33000f }, stored.Select(log => log.Value.Frequency));
                Assert.Equal(new uint[] { 0, 1, 2, 3, 4 }, shown);
            }
        }

        /// <summary>
        /// Clear asks for confirmation first; the handler clicks Yes so that the deletion goes
        /// ahead.
        /// </summary>
        [Fact]
        public void Clear_DeletesTheSurveyLogsOnTheLocator()
        {
            using (var locator = new LocatorSession())
            using (var session = new SurveyTabSession())
            {
                uint numberOfLogsAfterwards = 5;

                session.Run(tab =>
                {
                    SurveyTabSession.AnswerNextDialog(messageBox => SurveyTabSession.Click(messageBox, "Yes"));
                    SurveyTabSession.GetField<ToolStripButton>(tab, "clearSurveyMeasurementsToolStripButton").PerformClick();
                    numberOfLogsAfterwards = tab.NumberOfSurveyMeasurementLogsOnLocator;
                });

                // Both the tab's own count and the locator's last log index must be zero after the
                // clear.
                Assert.Equal(0u, numberOfLogsAfterwards);
                Assert.Equal(0u, SurveyMeasurementLogCommands.GetLastSurveyMeasurementLogIndex(locator.CommandSender, session.FirmwareVersion));
            }
        }

        /// <summary>
        /// With frequencies 33000, 50, 33000, 50 and 33000, filtering on "50" leaves logs 1 and 3
        /// visible, and text that matches no frequency hides every row.
        /// </summary>
        [Fact]
        public void Filter_ShowsTheMatchingStoredLogsOrNoneAndDeleteRemovesOnlyTheSelectedOne()
        {
            using (new LocatorSession())
            using (var session = new SurveyTabSession())
            {
                StoreTheLocatorsLogs(session);
                uint[] shownBeforeFilter = null;
                uint[] shownByFilter = null;
                uint[] shownByFilterMatchingNothing = null;

                // All five logs come from the stored file, as StoreTheLocatorsLogs wrote it before
                // Run.
                session.Run(tab =>
                {
                    shownBeforeFilter = ShownLogRecordIdentifiers(tab);
                    tab.FilterToolStripComboBox.SelectedItem = "Frequency";
                    tab.FilterToolStripTextBox.Text = "nothing";
                    SurveyTabSession.GetField<ToolStripButton>(tab, "mFilterApplyToolStripButton").PerformClick();
                    shownByFilterMatchingNothing = ShownLogRecordIdentifiers(tab);
                    tab.FilterToolStripTextBox.Text = "50";
                    SurveyTabSession.GetField<ToolStripButton>(tab, "mFilterApplyToolStripButton").PerformClick();
                    shownByFilter = ShownLogRecordIdentifiers(tab);

                    var grid = SurveyTabSession.GetField<DataGridView>(tab, "surveyMeasurementLogsDataGridView");
                    grid.ClearSelection();
                    // Rows are hidden rather than removed, so row index 3 still holds log 3, one
                    // of the two rows the filter left visible.
                    grid.Rows[3].Selected = true;
                    SurveyTabSession.AnswerNextDialog(messageBox => SurveyTabSession.Click(messageBox, "Yes"));
                    SurveyTabSession.GetField<ToolStripButton>(tab, "deleteSurveyMeasurementLogsToolStripButton").PerformClick();
                });

                Assert.Equal(new uint[] { 0, 1, 2, 3, 4 }, shownBeforeFilter);
                Assert.Empty(shownByFilterMatchingNothing);
                // After the delete, the stored file lacks only log 3; logs 0, 2 and 4 stay even
                // though the filter hid them.
                Assert.Equal(new uint[] { 1, 3 }, shownByFilter);
                // The logs the filter hid stay on the PC.
                Assert.Equal(new uint[] { 0, 1, 2, 4 }, IoSerializer.ReadFromDisk<TaggableLog<SurveyMeasurementLogData>>(session.LogFile).Select(log => log.Value.LogRecordIdentifier));
            }
        }

        /// <summary>
        /// The depth format held in the registry is saved here and restored in the finally block,
        /// so a failing test does not leave it changed for the user or for other tests.
        /// </summary>
        [Fact]
        public void DepthFormat_ChosenInTheOptionsIsShownOnTheSurveyTabAtOnce()
        {
            string depthFormat = "";
            MRXRegistry.Instance.GetDistanceFormat(ref depthFormat);
            using (new LocatorSession())
            using (var session = new SurveyTabSession())
            using (var mainWindow = new MRXManagerForm())
            using (MainWindow.MainWindowJobsTests.MenuTab(mainWindow))
            {
                try
                {
                    StoreTheLocatorsLogs(session);
                    // Starting in centimetres makes the switch to millimetres visible: a tab that
                    // did not react would still show centimetre depths and fail the comparison.
                    MRXRegistry.Instance.SetDepthFormat("centimetres");
                    // The main window tells its survey tab about the identified locator, whose logs it then shows.
                    typeof(MRXManagerForm).GetMethod("UpdateSurveyMeasurementLogsTab", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mainWindow, new object[] { true });
                    // The rows of the tab's table (its window is not shown here, so read where the table takes them).
                    var rows = SurveyTabSession.GetField<BindingSource>(SurveyTabSession.GetField<Control>(mainWindow, "mSurveyMeasurementLogsForm"), "flatSurveyMeasurementLogBindingSource");

                    // The options dialog is modal, so the handler picks Millimetres and closes it;
                    // ClickOptions returns only after that.
                    SurveyTabSession.AnswerNextDialog(options =>
                    {
                        var depthFormats = SurveyTabSession.GetField<ComboBox>(options, "mDepthFormatComboBox");
                        depthFormats.SelectedItem = depthFormats.Items.Cast<object>().Single(item => item.ToString() == "Millimetres");
                        options.Close();
                    });
                    MainWindow.MainWindowJobsTests.ClickOptions(mainWindow);

                    var logs = IoSerializer.ReadFromDisk<TaggableLog<SurveyMeasurementLogData>>(session.LogFile);
                    // Each shown depth must equal the stored depth converted to millimetres, in
                    // the same order as the stored logs.
                    Assert.Equal(logs.Select(log => DistanceConversionFunctions.ConvertToFormat(log.Value.Depth, DistanceFormat.millimetres)), rows.Cast<MRXManager.LogRecordControls.FlatSurveyMeasurementLog>().Select(row => row.Depth));
                }
                finally
                {
                    MRXRegistry.Instance.SetDepthFormat(depthFormat);
                }
            }
        }

        [Fact]
        public void Export_WritesTheStoredLogsToCsvXlsxAndKml()
        {
            using (new LocatorSession())
            using (var session = new SurveyTabSession())
            {
                // A reference that holds the CSV's separator.
                StoreTheLocatorsLogs(session, "North, gate 2");
                // A folder unique to this run, so exports from other runs cannot be read by
                // mistake.
                string folder = Path.Combine(Path.GetTempPath(), "SurveyJobsTests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                // The KML joins the placemarks with a line (KML options, connectors tab), in memory only.
                ConnectorsPlacemarkSettings.Default.DisplayPlacemarkConnectors = true;

                // The three exports run one after another, each waiting for its own thread before
                // the next menu item is clicked.
                session.Run(tab =>
                {
                    Export(tab, "mExportToCSVAllSurveyMeasurementsToolStripMenuItem", Path.Combine(folder, "logs.csv"));
                    Export(tab, "mExportToXLSAllSurveyMeasurementsToolStripMenuItem", Path.Combine(folder, "logs.xlsx"));
                    Export(tab, "mExportToKMLAllSurveyMeasurementsToolStripMenuItem", Path.Combine(folder, "logs.kml"));
                    // Where the decimal separator is a comma, as in Germany.
                    var culture = Thread.CurrentThread.CurrentCulture;
                    // The German culture writes decimals with a comma, so this export checks that
                    // KML coordinates do not follow the current culture.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    Export(tab, "mExportToKMLAllSurveyMeasurementsToolStripMenuItem", Path.Combine(folder, "logs-de.kml"));
                    // Restored right after the export so that the later exports and assertions on
                    // this thread see the old culture again.
                    Thread.CurrentThread.CurrentCulture = culture;
                });
                // Reload drops the unsaved in-memory change and goes back to the stored settings.
                ConnectorsPlacemarkSettings.Default.Reload();

                string[] csv = File.ReadAllLines(Path.Combine(folder, "logs.csv"));
                // One header line plus one line for each of the five logs.
                Assert.Equal(6, csv.Length);
                Assert.StartsWith("Log Record Identifier,", csv[0]);
                Assert.Equal("33000", csv[1].Split(',')[Array.IndexOf(csv[0].Split(','), "Frequency")]);
                // The value that contains a comma must be quoted, or it would split into two CSV
                // fields.
                Assert.Contains(csv, line => line.Contains("\"North, gate 2\""));

                using (var xlsx = File.OpenRead(Path.Combine(folder, "logs.xlsx")))
                {
                    var sheet = new XSSFWorkbook(xlsx).GetSheetAt(0);
                    Assert.Equal("Log Record Identifier", sheet.GetRow(0).GetCell(0).StringCellValue);
                    // Sheet row 0 holds the headers, so row 5 is the fifth log, identifier 4, with
                    // its identifier stored as text.
                    Assert.Equal("4", sheet.GetRow(5).GetCell(0).StringCellValue);
                }

                XNamespace kml = "http://www.opengis.net/kml/2.2";
                var placemarks = XDocument.Load(Path.Combine(folder, "logs.kml")).Descendants(kml + "Placemark").ToArray();
                // One placemark for each log with GPS data, then the line joining them.
                Assert.Equal(new[] { "0", "1", "2", "3" }, placemarks.Take(4).Select(placemark => placemark.Element(kml + "name").Value));
                Assert.Equal("-2.3601,51.3852,85.3", placemarks[0].Element(kml + "Point").Element(kml + "coordinates").Value);
                Assert.Contains("33000 Hz", placemarks[0].Element(kml + "description").Value);
                // Log 4 has no GPS and gets no placemark, so the fifth placemark is the connecting
                // line.
                Assert.NotNull(placemarks[4].Element(kml + "LineString"));
                // The coordinates from the German-culture export must match the first export
                // character for character, with period decimals and comma separators.
                Assert.Equal("-2.3601,51.3852,85.3", XDocument.Load(Path.Combine(folder, "logs-de.kml")).Descendants(kml + "coordinates").First().Value);

                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Certificate_IsMadeFromTheLocatorsCalibrationCsvs()
        {
            using (new LocatorSession())
            using (var session = new SurveyTabSession())
            {
                // PdfGenerator offers the fonts of the user's fonts folder, which Mono puts in ~/.fonts and a fresh
                // machine may not have.
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Fonts));
                string folder = Path.Combine(Path.GetTempPath(), "SurveyJobsTests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                // Nullable because only the success callback sets it; the failure callback sets
                // failure instead.
                Certificate? certificate = null;
                string serialNumber = null;
                Exception failure = null;

                // The customer's details come from the web service, which only the MRXManager program may call:
                // here the certificate has none.
                CalibrationCertificateCreationThread.Run(new CertificateThreadParameter(ClientSoftware.MRXManager, new Version(1, 0), CertificateType.Standard, session.SerialNumber, folder, session.Cipherer, (created, serial) => { certificate = created; serialNumber = serial; }, exception => failure = exception, session.FirmwareVersion, "pdf"));
                // Checked first, so a failed job reports its exception rather than a null
                // dereference on certificate below.
                Assert.Null(failure);
                Assert.Equal(CertificateStatus.Pass, certificate.Value.Status);
                Assert.Equal(session.SerialNumber, serialNumber);

                // Writes the certificate's HTML as a PDF at the path the job chose.
                PdfGenerator.SavePdf(certificate.Value.FilePath, folder, CalibrationData.Instance.UnitCalibrationData.GetHtml(serialNumber), ExceptionLog.Instance);

                // Read as code page 1252 so that text stored plainly in the PDF can be searched as
                // a string.
                string text = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(certificate.Value.FilePath));
                Assert.Contains("Certificate of Calibration", text);
                Assert.Contains("Location of Calibration: Calibration Laboratory,Bath,Somerset,BA1 3AD,United Kingdom", text);
                Assert.Contains("34461A Digital Multimeter MY5301", text);
                Assert.Contains("131000 1.000 0.990 1.006 0.994 0.5 1.050 0.950 PASS", text);

                // A frequency that failed says so on its own row, as the certificate's result does.
                var frequency = CalibrationData.Instance.UnitCalibrationData.FlashCalibrationData.Frequency.First();
                // Changes the shared calibration data of the singleton for one HTML build only.
                frequency.Status = "FAIL";
                string html = CalibrationData.Instance.UnitCalibrationData.GetHtml(serialNumber);
                // Put back before the assertion, so the shared data is restored even when the
                // assertion fails.
                frequency.Status = "PASS";
                Assert.Contains("<td align=\"center\">FAIL</td></tr>", html);

                Directory.Delete(folder, true);
            }
        }
    }
}
