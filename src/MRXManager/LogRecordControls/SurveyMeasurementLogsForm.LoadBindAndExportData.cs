using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Office.Interop.Excel;

using MRXManager.MRXThread;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Desktop.WinForms.Kml;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms;
using Rentadex.Bellelor.Serialization;

using DataTable = System.Data.DataTable;
using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;

namespace MRXManager.LogRecordControls
{
    /// <summary>
    /// The survey measurement logs tab: the logs of one locator (by serial number) kept on the PC,
    /// read from and cleared on the connected locator, and exported to CSV, XLS(X) and KML.
    /// </summary>
    public partial class SurveyMeasurementLogsForm : UserControl
    {
        #region Column Headers

        // The columns of the survey measurement table of the older locators (MRXDataTable).
        private const string szSurveyLogColHdr = "Log";
        private const string szSurveyReferenceColHdr = "Reference";
        private const string szSurveyModeColHdr = "Mode";
        private const string szSurveyGpsDistanceColHdr = "GPS Distance";
        private const string szSurveyCurrentColHdr = "Current";
        private const string szSurveyPhaseColHdr = "Phase";
        private const string szSurveySignalColHdr = "Signal";
        private const string szSurveySignalStrengthColHdr = "Signal Strength";
        private const string szSurveyGainColHdr = "Gain";
        private const string szSurveyFrequencyColHdr = "Frequency";
        private const string szSurveyProtocolColHdr = "Protocol";
        private const string szSurveyCompassAngleColHdr = "Compass Angle";
        private const string szSurveyLeftRightArrowsColHdr = "Left/Right Arrows";
        private const string szSurveyAntennaModeColHdr = "Antenna Mode";
        private const string szSurveyAccessoryTypeColHdr = "Accessory";
        private const string szSurveySondeLineColHdr = "Sonde/Line";
        private const string szSurveyBatteryColHdr = "Battery";
        private const string szSurveyVolumeColHdr = "Volume";
        private const string szSurveyOverloadFlagColHdr = "Overload";
        private const string szSurveyGpsModeColHdr = "GPS Mode";
        private const string szSurveyMarkerTypeColHdr = "Marker Type";
        private const string szSurveyMarkerDepthColHdr = "Marker Depth";
        private const string szSurveyMarkerSignalColHdr = "Marker Signal";
        private const string szSurveyMarkerGainColHdr = "Marker Gain";
        private const string szSurveyRtcDateColHdr = "RTC Date";
        private const string szSurveyRtcTimeColHdr = "RTC Time";
        private const string szSurveyRtcUpdatedColHdr = "RTC Updated";
        private const string szSurveyGpsDateColHdr = "GPS Date";
        private const string szSurveyUtcColHdr = "UTC";
        private const string szSurveyLatAngColHdr = "Latitude";
        private const string szSurveyLatDirColHdr = "N/S";
        private const string szSurveyLongAngColHdr = "Longitude";
        private const string szSurveyLongDirColHdr = "E/W";
        private const string szSurveyGpsFixColHdr = "GPS Fix";
        private const string szSurveyNumberSatellitesColHdr = "Satellites";
        private const string szSurveyHorizontalDilutionColHdr = "Horizontal Dilution";
        private const string szSurveyAltitudeValueColHdr = "Altitude";
        private const string szSurveyAltitudeUnitsColHdr = "Altitude Units";
        private const string szSurveyGeoidValueColHdr = "Geoid";
        private const string szSurveyGeoidUnitsColHdr = "Geoid Units";
        private const string szSurveyDgpsTimeColHdr = "DGPS Time";
        private const string szSurveyDgpsIdColHdr = "DGPS ID";
        private const string szSurveyTimeReferenceColHdr = "Time Reference";

        #endregion

        #region Fields

        private string currentDeviceIntegratedFinancialSystemsSerialNumber;
        private uint numberOfSurveyMeasurementLogsOnLocator;

        /// <summary>
        /// The logs shown in the table, in the table's row order: row i shows log i.
        /// </summary>
        private TaggableLog<SurveyMeasurementLogData>[] surveyMeasurementLogs = new TaggableLog<SurveyMeasurementLogData>[0];

        /// <summary>
        /// The file the shown logs were read from; null with no serial number selected.
        /// </summary>
        private string surveyMeasurementLogsSourceFilePath;

        private string surveyMeasurementLogsExportFilePath;
        private bool isExportAll;
        private readonly bool isExcelInstalled;
        private Thread mExportDataThread;

        private string mszFilterText = string.Empty;
        private string mszFilterColumn = string.Empty;

        private readonly FieldChooserForm fieldChooserForm = new FieldChooserForm();

        /// <summary>
        /// Shows the reference of the selected logs when they all have the same one.
        /// </summary>
        private readonly ToolStripTextBox referenceControl = new ToolStripTextBox { Name = "referenceToolStripTextBox", ReadOnly = true };

        /// <summary>
        /// The wait window of reading, saving and clearing the locator's logs.
        /// </summary>
        private readonly PleaseWaitForm.PleaseWaitForm pleaseWaitForm = new PleaseWaitForm.PleaseWaitForm();

        private PleaseWaitForm.PleaseWaitForm mPleaseWaitPopulateSurveyForm;
        private ManualResetEvent mEventStopPopulateSurveyThread;
        private ManualResetEvent mEventPopulateSurveyThreadStopped;
        private Thread mPopulateSurveyThread;

        /// <summary>
        /// Called by SurveyPopulateThread, on this control's thread, once the table is populated.
        /// </summary>
        internal PopulateSurveyThreadFinished mPopulateSurveyThreadFinished;

        private PleaseWaitForm.PleaseWaitForm mPleaseWaitExportSurveyForm;
        private ManualResetEvent mEventStopExportSurveyThread;
        private ManualResetEvent mEventExportSurveyThreadStopped;
        private ExportSurveyThreadFinished mExportSurveyThreadFinished;

        #endregion

        #region Properties

        /// <summary>
        /// Enciphers the names of the log files; it must be the one the other tabs use, so that the
        /// names match.
        /// </summary>
        public VigenereCipherer FileNameCipherer { get; set; }

        /// <summary>
        /// The serial number of the connected locator; null with none connected. The locator's
        /// serial number is added to the list and selected.
        /// </summary>
        public string CurrentDeviceIntegratedFinancialSystemsSerialNumber
        {
            get => this.currentDeviceIntegratedFinancialSystemsSerialNumber;
            set
            {
                string oldValue = this.currentDeviceIntegratedFinancialSystemsSerialNumber;
                this.currentDeviceIntegratedFinancialSystemsSerialNumber = value;
                IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.UpdateContentAndSelection(
                    this.integratedFinancialSystemsSerialNumberToolStripComboBox,
                    oldValue,
                    value,
                    this.FileNameCipherer,
                    null,
                    commonSettings.SerializedLogRecordFileFormat,
                    serializedSurveyMeasurementLogsDirectory);
                this.UpdateLocatorToolStripButtonsEnabledState();
            }
        }

        /// <summary>
        /// The number of survey measurement logs on the connected locator; 0 with none connected.
        /// </summary>
        public uint NumberOfSurveyMeasurementLogsOnLocator
        {
            get => this.numberOfSurveyMeasurementLogsOnLocator;
            set
            {
                this.numberOfSurveyMeasurementLogsOnLocator = value;
                this.UpdateLocatorToolStripButtonsEnabledState();
            }
        }

        /// <summary>
        /// The user signed in to the online account; null when signed out.
        /// </summary>
        internal User LoggedInUser { get; set; }

        /// <summary>
        /// The colour dialog of the KML options, with the custom colours the user saved.
        /// </summary>
        private ColorDialog KmlOptionsColorDialog { get; } = new ColorDialog();

        #endregion

        #region Constructor

        /// <summary>
        /// The cipherer is kept for enciphering and deciphering the names of the log files.
        /// </summary>
        public SurveyMeasurementLogsForm(VigenereCipherer fileNameEncipherer)
        {
            this.InitializeComponent();

            try
            {
                this.FileNameCipherer = fileNameEncipherer;

                // The watcher's Path setter throws if the directory does not exist, so the
                // directory is created first.
                this.surveyMeasurementLogsFileSystemWatcher.Filter = "*." + commonSettings.SerializedLogRecordFileFormat;
                this.surveyMeasurementLogsFileSystemWatcher.Path = Directory.CreateDirectory(serializedSurveyMeasurementLogsDirectory).FullName;

                this.referenceToolStripDropDown.Items.Add(this.referenceControl);
                this.fieldChooserForm.OkEvent += this.FieldEventHandler;
                ColorDialogCustomColorSettingsManager.LoadColorDialogCustomColors(colorDialogCustomColors, this.KmlOptionsColorDialog);

                this.isExcelInstalled = IsExcelInstalled();

                this.InitializePopulateSurveyThread();
                this.InitializeExportSurveyThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.SurveyForm", ex);
            }
        }

        #endregion

        #region Private Methods

        private void SurveyForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The saved column choices of the field chooser: visibility, then position (in
                // increasing position, so that each column lands where it was).
                foreach (DataGridViewColumn column in this.surveyMeasurementLogsDataGridView.Columns.Cast<DataGridViewColumn>().OrderBy(column => (int)surveyMeasurementLogColumnDisplayIndices[column.DataPropertyName]).ToArray())
                {
                    column.Visible = (bool)surveyMeasurementLogColumnVisibilities[column.DataPropertyName];
                    column.DisplayIndex = (int)surveyMeasurementLogColumnDisplayIndices[column.DataPropertyName];
                }

                this.PopulateFilterToolStripComboBox();

                // The first serial number is selected, which shows its logs.
                IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.InitializeContent(
                    this.integratedFinancialSystemsSerialNumberToolStripComboBox,
                    commonSettings.SerializedLogRecordFileFormat,
                    this.FileNameCipherer,
                    true,
                    serializedSurveyMeasurementLogsDirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.SurveyForm_Load", ex);
            }
        }

        /// <summary>
        /// Read needs the connected locator selected and logs on it; Clear needs a connected
        /// locator with logs.
        /// </summary>
        private void UpdateLocatorToolStripButtonsEnabledState()
        {
            uint numberOfLogs = this.NumberOfSurveyMeasurementLogsOnLocator;

            this.readSurveyMeasurementLogsToolStripButton.Enabled = this.IsDevicePluggedInAndSelected() && numberOfLogs != 0;
            this.clearSurveyMeasurementsToolStripButton.Enabled = this.CurrentDeviceIntegratedFinancialSystemsSerialNumber != null && numberOfLogs != 0;
            // The button's Tag holds its tool tip's format: the number of logs and the plural.
            this.clearSurveyMeasurementsToolStripButton.ToolTipText = string.Format((string)this.clearSurveyMeasurementsToolStripButton.Tag, numberOfLogs, numberOfLogs == 1 ? string.Empty : "s");
        }

        /// <summary>
        /// True when a locator is connected and its serial number is the one selected.
        /// </summary>
        private bool IsDevicePluggedInAndSelected()
        {
            return this.CurrentDeviceIntegratedFinancialSystemsSerialNumber != null
                && string.Equals(this.integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem?.ToString(), this.CurrentDeviceIntegratedFinancialSystemsSerialNumber, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shows the logs kept in the file; none when the path is null or the file does not exist.
        /// </summary>
        private void SetBindingSourceDataSourceAndBackingModel(string surveyMeasurementLogsFilePath)
        {
            this.SetBindingSourceDataSourceAndBackingModel(surveyMeasurementLogsFilePath != null && File.Exists(surveyMeasurementLogsFilePath)
                ? IoSerializer.ReadFromDisk<TaggableLog<SurveyMeasurementLogData>>(surveyMeasurementLogsFilePath)
                : Enumerable.Empty<TaggableLog<SurveyMeasurementLogData>>());
        }

        /// <summary>
        /// Shows the logs in the table, one row per log in the given order, and keeps them as the
        /// table's backing model.
        /// </summary>
        private void SetBindingSourceDataSourceAndBackingModel(IEnumerable<TaggableLog<SurveyMeasurementLogData>> surveyMeasurementLogs)
        {
            this.surveyMeasurementLogs = surveyMeasurementLogs.ToArray();

            DistanceFormat distanceFormat = MRXRegistry.Instance.GetDistanceFormat();
            double? previousRowLatitude = null;
            double? previousRowLongitude = null;
            var flatSurveyMeasurementLogs = new List<FlatSurveyMeasurementLog>();

            foreach (TaggableLog<SurveyMeasurementLogData> surveyMeasurementLog in this.surveyMeasurementLogs)
            {
                SurveyMeasurementLogData log = surveyMeasurementLog.Value;

                flatSurveyMeasurementLogs.Add(new FlatSurveyMeasurementLog(
                    log.LogRecordIdentifier,
                    log.DifferentialGpsIdentity,
                    surveyMeasurementLog.Reference,
                    surveyMeasurementLog.RealTimeClockDateTime,
                    log.AutonomousGpsDateTime,
                    log.DifferentialGpsDateTime,
                    DistanceConversionFunctions.ConvertToFormat(log.Depth, distanceFormat),
                    log.MarkerDepth,
                    log.Current,
                    log.CurrentDirectionPhase,
                    log.Gain,
                    log.MarkerGain,
                    log.Frequency,
                    log.Altitude,
                    log.GeoidHeight,
                    log.ActiveFaultFindingSignal,
                    log.CompassAngle,
                    log.OperatingMode,
                    log.AntennaMode,
                    log.Accessory,
                    log.Longitude,
                    log.Latitude,
                    log.GpsFix,
                    log.GpsMode,
                    CalculateGpsDistance(surveyMeasurementLog, previousRowLatitude, previousRowLongitude, this.surveyMeasurementLogs).ToString("0.00"),
                    log.SignalStrength,
                    log.MarkerSignalStrength,
                    log.NumberOfSatellites,
                    log.LocateMode,
                    log.Utility.Selection,
                    log.Utility.Type,
                    log.HorizontalCableLocation,
                    log.HorizontalDilutionOfPrecision,
                    log.IsOverloaded,
                    log.DisplayText,
                    log.TimeIndicator,
                    log.BatteryState,
                    log.CommunicationProtocol,
                    log.VolumeLevel,
                    log.WasRealTimeClockTimeUpdated));

                previousRowLatitude = log.Latitude;
                previousRowLongitude = log.Longitude;
            }

            this.flatSurveyMeasurementLogBindingSource.DataSource = flatSurveyMeasurementLogs;

            bool anyLogs = this.surveyMeasurementLogs.Length > 0;
            this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem.Enabled = anyLogs;
            this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem.Enabled = anyLogs && this.isExcelInstalled;
            SetKmlExportMenuItemTextAndEnabledState(
                this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem,
                this.surveyMeasurementLogs,
                LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.mExportToKMLAllSurveyMeasurementsToolStripMenuItem.Text", "Export All Rows to KML"));
        }

        /// <summary>
        /// The selected rows of the table, in row order.
        /// </summary>
        private IEnumerable<DataGridViewRow> GetSelectedRows()
        {
            return this.surveyMeasurementLogsDataGridView.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index);
        }

        /// <summary>
        /// Gives each selectable KML field the visibility of its setting, so that a dialog showing
        /// the fields shows the settings' values.
        /// </summary>
        private static void ForceKmlPlacemarkDescriptorRebind()
        {
            foreach (SelectablePlacemarkDescriptorField selectablePlacemarkDescriptorField in selectablePlacemarkDescriptorFields)
            {
                selectablePlacemarkDescriptorField.IsSelected = (bool)surveyMeasurementLogFieldKmlVisibilities[selectablePlacemarkDescriptorField.Field.Name];
            }
        }

        /// <summary>
        /// Takes back the KML field visibilities last saved, dropping the changes since.
        /// </summary>
        private static void ReloadKmlPlacemarkDescriptorVisibilities()
        {
            surveyMeasurementLogFieldKmlVisibilities.Reload();
            ForceKmlPlacemarkDescriptorRebind();
        }

        /// <summary>
        /// How the value of a KML field is written: after the type of the log's value of that name.
        /// </summary>
        private static TextPresentationDataClassification GetPlacemarkDescriptorFieldTextPresentationDataClassification(string fieldName)
        {
            Type valueType;
            switch (fieldName)
            {
                case "Reference":
                    valueType = typeof(string);
                    break;
                case "RealTimeClockUtcDateTime":
                case "RealTimeClockLocalDateTime":
                case "AutonomousGpsUtcDateTime":
                case "AutonomousGpsLocalDateTime":
                case "DifferentialGpsUtcDateTime":
                case "DifferentialGpsLocalDateTime":
                    valueType = typeof(DateTime);
                    break;
                case "UtilitySelection":
                    valueType = typeof(Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.UtilitySelection);
                    break;
                case "UtilityType":
                    valueType = typeof(Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.UtilityType);
                    break;
                default:
                    valueType = typeof(SurveyMeasurementLogData).GetProperty(fieldName).PropertyType;
                    break;
            }

            valueType = Nullable.GetUnderlyingType(valueType) ?? valueType;

            return new DataMemberType(Enumerable.Empty<PropertyReference>(), null, valueType, Enumerable.Empty<IDataSymbol>(), false).TextPresentationDataClassification;
        }

        /// <summary>
        /// The unit written after the value of a KML field (for example " m"), from the table
        /// column of that name; null for a field without one.
        /// </summary>
        private static string GetPlacemarkDescriptorFieldSuffixDataSymbolString(string fieldName)
        {
            return typeof(FlatSurveyMeasurementLog).GetProperty(fieldName)?.GetCustomAttributes().OfType<IDataSymbol>().FirstOrDefault()?.Symbol;
        }

        private void InitializePopulateSurveyThread()
        {
            try
            {
                mEventStopPopulateSurveyThread = new ManualResetEvent(false);
                mEventPopulateSurveyThreadStopped = new ManualResetEvent(false);
                mPopulateSurveyThreadFinished = new PopulateSurveyThreadFinished(PopulateSurveyComplete);

                mPleaseWaitPopulateSurveyForm = new PleaseWaitForm.PleaseWaitForm();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.InitializePopulateSurveyThread", ex);
            }
        }

        /// <summary>
        /// The table is populated: the logs are shown again, and the filter's column list is
        /// filled when it is empty.
        /// </summary>
        private void PopulateSurveyComplete()
        {
            try
            {
                mPleaseWaitPopulateSurveyForm.Close(true);

                if (mFilterToolStripComboBox.Items.Count == 0)
                {
                    PopulateFilterToolStripComboBox();
                }

                ShowFilteredSurveyMeasurementLogs();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.PopulateSurveyComplete", ex);
            }
        }

        /// <summary>
        /// Shows the logs of the selected serial number, with the rows the filter leaves out hidden.
        /// </summary>
        private void ShowFilteredSurveyMeasurementLogs()
        {
            SetBindingSourceDataSourceAndBackingModel(surveyMeasurementLogsSourceFilePath);

            DataGridViewColumn filterColumn = surveyMeasurementLogsDataGridView.Columns.Cast<DataGridViewColumn>().FirstOrDefault(column => column.HeaderText == mszFilterColumn);
            if (filterColumn != null && !string.IsNullOrEmpty(mszFilterText))
            {
                // A hidden row keeps its index, so row i still shows log i. The current row
                // cannot be hidden while bound, so the current cell moves to the first row
                // shown and the binding is suspended meanwhile; with no row shown the table
                // is emptied instead (Mono never hides the row at the currency manager's position).
                var shownRows = surveyMeasurementLogsDataGridView.Rows.Cast<DataGridViewRow>().Where(row => (row.Cells[filterColumn.Index].FormattedValue?.ToString() ?? string.Empty).IndexOf(mszFilterText, StringComparison.OrdinalIgnoreCase) >= 0).ToArray();
                if (shownRows.Length == 0)
                {
                    SetBindingSourceDataSourceAndBackingModel(Enumerable.Empty<TaggableLog<SurveyMeasurementLogData>>());
                }
                surveyMeasurementLogsDataGridView.CurrentCell = shownRows.Select(row => row.Cells.Cast<DataGridViewCell>().FirstOrDefault(cell => cell.Visible)).FirstOrDefault();
                CurrencyManager currencyManager = (CurrencyManager)BindingContext[surveyMeasurementLogsDataGridView.DataSource];
                currencyManager.SuspendBinding();
                foreach (DataGridViewRow row in surveyMeasurementLogsDataGridView.Rows)
                {
                    row.Visible = shownRows.Contains(row);
                }
                currencyManager.ResumeBinding();
            }
        }

        /// <summary>
        /// Lists the table's columns, by header and in display order, after a first entry for no
        /// filter, which is selected.
        /// </summary>
        private void PopulateFilterToolStripComboBox()
        {
            mFilterToolStripComboBox.Items.Clear();
            mFilterToolStripComboBox.Items.Add(LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.FilterToolStripComboBox.None", "(None)"));
            mFilterToolStripComboBox.Items.AddRange(surveyMeasurementLogsDataGridView.Columns.Cast<DataGridViewColumn>().OrderBy(column => column.DisplayIndex).Select(column => (object)column.HeaderText).ToArray());
            mFilterToolStripComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the table's visible columns of the selected rows (of all rows when exporting all)
        /// to the file, then reports completion on this control's thread. Runs on its own thread.
        /// </summary>
        private void ExportData(string filePath, FileType fileType)
        {
            try
            {
                BeginInvoke(new MethodInvoker(() => mPleaseWaitExportSurveyForm.ShowDialog(this)));

                var surveyMeasurementLogsTable = (DataTable)Invoke(new Func<DataTable>(CreateExportedDataTable));

                switch (fileType)
                {
                    case FileType.CSV:
                        SurveyExportThread.Run(new SurveyExportThread.Parameter(
                            surveyMeasurementLogsTable,
                            filePath,
                            (sender, e) => UpdateToolStripProgressBar(Convert.ToInt32(e.Progress.CurrentProgressPercentage)),
                            (targetFilePath, exception) => { }));
                        break;
                    case FileType.EXCEL:
                        ExportToExcel(surveyMeasurementLogsTable, filePath);
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.ExportData", ex);
            }
            finally
            {
                Invoke(mExportSurveyThreadFinished);
            }
        }

        /// <summary>
        /// The rows to export, with every column of the table in display order: its header as
        /// caption, its shown text as value and its visibility as "IsVisible".
        /// </summary>
        private DataTable CreateExportedDataTable()
        {
            var columns = surveyMeasurementLogsDataGridView.Columns.Cast<DataGridViewColumn>().OrderBy(column => column.DisplayIndex).ToArray();
            var rows = (isExportAll ? surveyMeasurementLogsDataGridView.Rows.Cast<DataGridViewRow>() : GetSelectedRows()).Where(row => row.Visible);

            var dataTable = new DataTable("SurveyMeasurementLogs");
            foreach (DataGridViewColumn column in columns)
            {
                var dataColumn = dataTable.Columns.Add(column.Name, typeof(string));
                dataColumn.Caption = column.HeaderText;
                dataColumn.ExtendedProperties["IsVisible"] = column.Visible;
            }

            foreach (DataGridViewRow row in rows)
            {
                dataTable.Rows.Add(columns.Select(column => (object)row.Cells[column.Index].FormattedValue?.ToString()).ToArray());
            }

            return dataTable;
        }

        /// <summary>
        /// Writes the visible columns to the first sheet of a new Excel workbook, headers in the
        /// first row, and saves it as .xls or .xlsx after the file's extension.
        /// </summary>
        private static void ExportToExcel(DataTable surveyMeasurementLogsTable, string filePath)
        {
            var visibleColumns = surveyMeasurementLogsTable.Columns.Cast<DataColumn>().Where(column => (bool)column.ExtendedProperties["IsVisible"]).ToArray();
            var excelApplication = new Microsoft.Office.Interop.Excel.Application();

            try
            {
                Workbook workbook = excelApplication.Workbooks.Add();
                var worksheet = (Worksheet)workbook.Worksheets[1];

                for (int columnIndex = 0; columnIndex < visibleColumns.Length; columnIndex++)
                {
                    worksheet.Cells[1, columnIndex + 1] = visibleColumns[columnIndex].Caption;

                    for (int rowIndex = 0; rowIndex < surveyMeasurementLogsTable.Rows.Count; rowIndex++)
                    {
                        worksheet.Cells[rowIndex + 2, columnIndex + 1] = surveyMeasurementLogsTable.Rows[rowIndex][visibleColumns[columnIndex]];
                    }
                }

                workbook.SaveAs(filePath, string.Equals(Path.GetExtension(filePath), ".xls", StringComparison.OrdinalIgnoreCase) ? XlFileFormat.xlWorkbookNormal : XlFileFormat.xlOpenXMLWorkbook);
                workbook.Close(false);
            }
            finally
            {
                excelApplication.Quit();
            }
        }

        /// <summary>
        /// True when Excel can be started on this PC.
        /// </summary>
        private static bool IsExcelInstalled()
        {
            try
            {
                new Microsoft.Office.Interop.Excel.Application().Quit();
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }

        #endregion
    }
}
