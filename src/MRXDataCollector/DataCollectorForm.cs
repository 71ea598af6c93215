/*
 * Loads usage-log groups from each given file, pairs each group with its file path, and shows them
 * in a grid filtered by a file / date / session check tree. At load, every file is read, the tree
 * is built with every node checked, and the grid is filled; each row's Tag holds its group so that
 * later selections can map back to the data. Both exports start from the selected grid rows: CSV
 * goes through a hidden grid of export objects, and KML builds a kml object graph that is then
 * serialized. The filter tree and the grid filter both rebuild node keys from mDateFormat, so they
 * must use the same format string. mbCheckingDataFilterTreeNodes stops the window's own checking
 * from refilling the grid once per node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using MRXDataCollector.DataFilterForm;
using MRXDataCollector.OptionsForm;
using Rentadex.Bellelor.Configuration;
using Rentadex.Bellelor.Data.DataGridView;
using Rentadex.Bellelor.Desktop.WinForms.Kml;
using Rentadex.Bellelor.Desktop.WinForms.Kml.Export;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.InputOutput;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Reflection;
using Rentadex.Bellelor.Regional;
using RxSettings = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Settings;
using RxUsageLogGroup = Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.UsageLogGroup;

namespace MRXDataCollector
{
    /// <summary>
    /// The Data Collector's main window. It shows the low resolution logs of the usage-log files
    /// named on the command line, filters them by file, date and session, and exports the selected
    /// logs to a CSV file and to a KML map. MRXManager finds it by its title, "Data Collector", to
    /// tell it when the depth format changes.
    /// </summary>
    public partial class DataCollectorForm : Form
    {
        #region Private Class Member Variables

        /// <summary>
        /// The text of the WM_COPYDATA message MRXManager's options send when the depth format
        /// changes.
        /// </summary>
        private const string mszDepthFormatChangeMessage = "DepthFormatChange";

        /// <summary>
        /// The paths passed to the constructor. They are enumerated only once, in
        /// DataCollectorForm_Load, and each file is read separately.
        /// </summary>
        private readonly IEnumerable<string> mUsageLogFilePaths;

        /// <summary>
        /// Every usage-log group read, with the file it came from.
        /// </summary>
        private FileAssociatedObject<RxUsageLogGroup>[] mUsageLogGroups = new FileAssociatedObject<RxUsageLogGroup>[0];

        /// <summary>
        /// The depth format of the registry, in which the depths are shown and exported.
        /// </summary>
        private DistanceFormat mDistanceFormat;

        /// <summary>
        /// The date format of the registry that the filter tree's keys were built with.
        /// </summary>
        private string mDateFormat = string.Empty;

        /// <summary>
        /// Kept for the life of the window, so the chosen colours last from one KML options dialog
        /// to the next.
        /// </summary>
        private readonly UsageLogGroupPlacemarkDescriptorColorOptionsControl mColorOptionsControl = new UsageLogGroupPlacemarkDescriptorColorOptionsControl();

        /// <summary>
        /// Holds FilterDisplayedData, MinimumNumberOfSatellites and FinalSamplingRate, which decide
        /// which logs ExportSelectedUsageLogsToKml keeps. The KML options dialog saves these
        /// settings on OK, reloads them on Cancel, and resets them in memory on a reset request.
        /// </summary>
        private readonly UsageLogDisplayedDataTabSettings mDisplayedDataTabSettings = UsageLogDisplayedDataTabSettings.Default;

        /// <summary>
        /// Set while the window itself checks filter tree nodes, whose AfterCheck is then left
        /// alone.
        /// </summary>
        private bool mbCheckingDataFilterTreeNodes;

        #endregion

        #region Public Constructors

        /// <param name="usageLogFilePaths">The usage-log JSON files to show.</param>
        public DataCollectorForm(IEnumerable<string> usageLogFilePaths)
        {
            // Must run first, because the grid subscribed to below is created here.
            InitializeComponent();

            // Only stored here. A lazy sequence is not evaluated until the window loads.
            mUsageLogFilePaths = usageLogFilePaths;
            // This same dialog is later handed to every KmlOptionsForm, so all colour choices go
            // through one ColorDialog.
            mColorOptionsControl.ColorDialog = new ColorDialog();
            // Only the displayed grid gets this handler. The hidden grid built in
            // ExportSelectedUsageLogsToCsv is a new DataGridView and has no CellFormatting
            // subscription.
            mUsageLogsDataGridView.CellFormatting += DataGridViewPopulator.ApplyEnumFieldDisplayString;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Writes the selected usage logs to a CSV file, one <see cref="LowResolutionUsageLogForExport"/>
        /// a line.
        /// </summary>
        internal void ExportSelectedUsageLogsToCsv(string csvFilePath)
        {
            // A separate grid that is never shown lets the CSV columns come from
            // LowResolutionUsageLogForExport instead of the displayed row type. With
            // AllowUserToAddRows off, no blank new-row line is added. The grid is disposed once
            // the file is written.
            using (DataGridView exportDataGridView = new DataGridView { AllowUserToAddRows = false })
            {
                // SelectedUsageLogGroups returns an array in grid row order, so the CSV lines
                // follow the order of the displayed grid.
                PopulateDataGridView(SelectedUsageLogGroups().Select(CreateLowResolutionUsageLogForExport), exportDataGridView);

                // Every row of the hidden grid is marked selected before ExportToCsv runs, so the
                // whole set of mapped logs is handed over as the selection.
                foreach (DataGridViewRow dataGridViewRow in exportDataGridView.Rows)
                {
                    dataGridViewRow.Selected = true;
                }

                exportDataGridView.ExportToCsv(csvFilePath);
            }
        }

        /// <summary>
        /// Writes the selected usage logs that have a GPS position to a KML map, one placemark a
        /// log. When the map data is filtered, only the logs with the minimum number of satellites
        /// are kept, and of those one in every final sampling rate. Returns false, and writes
        /// nothing, when no log is left.
        /// </summary>
        internal bool ExportSelectedUsageLogsToKml(string kmlFilePath)
        {
            // Read once so that all three filters below see the same value.
            bool filterDisplayedData = mDisplayedDataTabSettings.FilterDisplayedData;
            // The filters run in order: position, then satellites, then sampling. The index in the
            // third Where counts only logs that passed the first two. For example, with
            // FinalSamplingRate 3 and five surviving logs at indexes 0 to 4, indexes 0 and 3 are
            // kept. With filtering off, every log that has both coordinates is kept. ToArray fixes
            // the result, so Any and the placemark Select work on the same items.
            FileAssociatedObject<RxUsageLogGroup>[] exportableUsageLogGroups = SelectedUsageLogGroups()
                .Where(usageLogGroup => usageLogGroup.Object.LowResolutionUsageLog.Value.Longitude.HasValue && usageLogGroup.Object.LowResolutionUsageLog.Value.Latitude.HasValue)
                .Where(usageLogGroup => !filterDisplayedData || usageLogGroup.Object.LowResolutionUsageLog.Value.NumberOfSatellites >= mDisplayedDataTabSettings.MinimumNumberOfSatellites)
                .Where((usageLogGroup, index) => !filterDisplayedData || index % mDisplayedDataTabSettings.FinalSamplingRate == 0)
                .ToArray();

            // An empty result returns before any file is opened. The caller then shows the error
            // message.
            if (!exportableUsageLogGroups.Any())
            {
                return false;
            }

            // Default settings are read on every export, so changes saved in the options dialog
            // apply to the next export.
            IconPlacemarkTabSettings iconPlacemarkTabSettings = IconPlacemarkTabSettings.Default;
            LabelPlacemarkTabSettings labelPlacemarkTabSettings = LabelPlacemarkTabSettings.Default;
            // The colours come from the long-lived colour control, so they match the last choices
            // made in the KML options dialog.
            PlacemarkDescriptorFormattingOptions placemarkDescriptorFormattingOptions = new PlacemarkDescriptorFormattingOptions(mColorOptionsControl.BackgroundColor, mColorOptionsControl.DataLabelTextColor, mColorOptionsControl.DataTextColor);

            // The "msn_pushpin" style map switches between "sn_pushpin" in the normal state and
            // "sh_pushpin" when highlighted.
            kmlDocumentStyle CreateStyle(string id, Color iconColor, Color labelColor)
            {
                // Items carries the icon link, a hotspot at pixel (20, 2), the KML colour string
                // and the scale. The settings hold sizes as percentages, so an icon scale of 150
                // becomes 1.5, and a label size of 100 becomes 1.0.
                return new kmlDocumentStyle
                {
                    id = id,
                    IconStyle = new kmlDocumentStyleIconStyle
                    {
                        Items = new object[]
                        {
                            new kmlDocumentStyleIconStyleIcon { href = KmlPlacemarkIconTypeUrls.Default[iconPlacemarkTabSettings.SelectedPlacemarkIconTypeImageResourceName] },
                            new kmlDocumentStyleIconStyleHotSpot { x = 20, y = 2, xunits = "pixels", yunits = "pixels" },
                            iconColor.ToKmlHexadecimalColorString(),
                            (decimal)iconPlacemarkTabSettings.PlacemarkIconScale / 100
                        }
                    },
                    LabelStyle = new kmlDocumentStyleLabelStyle
                    {
                        color = labelColor.ToKmlHexadecimalColorString(),
                        scale = (decimal)labelPlacemarkTabSettings.PlacemarkLabelSize / 100
                    }
                };
            }

            // The map is built before its file is opened, so that a failure leaves no file.
            kml kmlMap = new kml
                {
                    Document = new kmlDocument
                    {
                        name = Path.GetFileName(kmlFilePath),
                        StyleMap = new kmlDocumentStyleMap
                        {
                            id = "msn_pushpin",
                            Pair = new[]
                            {
                                new kmlDocumentStyleMapPair { key = "normal", styleUrl = "#sn_pushpin" },
                                new kmlDocumentStyleMapPair { key = "highlight", styleUrl = "#sh_pushpin" }
                            }
                        },
                        Style = new[]
                        {
                            CreateStyle("sn_pushpin", iconPlacemarkTabSettings.PlacemarkIconNormalColor, labelPlacemarkTabSettings.PlacemarkLabelNormalColor),
                            CreateStyle("sh_pushpin", iconPlacemarkTabSettings.PlacemarkIconHighlightColor, labelPlacemarkTabSettings.PlacemarkLabelHighlightColor)
                        },
                        Folder = exportableUsageLogGroups.Select(usageLogGroup =>
                        {
                            // One placemark is built for each exportable log. The first Where
                            // guarantees that Longitude and Latitude both have values here.
                            ChronoDynamicLog<LowResolutionUsageLogData> lowResolutionUsageLog = usageLogGroup.Object.LowResolutionUsageLog;
                            LowResolutionUsageLogData value = lowResolutionUsageLog.Value;

                            // Coordinates are written as longitude then latitude with the
                            // invariant culture, so the decimal separator is always a point,
                            // whatever the user's locale. The Date text uses the current culture's
                            // short-date long-time format. A description is attached only when
                            // ShowPlacemarkDescriptor is set, and every placemark points at the
                            // "msn_pushpin" style map.
                            return new kmlDocumentPlacemark
                            {
                                name = value.Settings.LogRecordIdentifier,
                                Date = lowResolutionUsageLog.RealTimeClockDateTime.ToString(DateTimeFormatStringCreator.CreateShortDateLongTimeDateTimeFormatString()),
                                Satellites = value.NumberOfSatellites,
                                description = iconPlacemarkTabSettings.ShowPlacemarkDescriptor ? CreateKmlPlacemarkDescriptor(value, placemarkDescriptorFormattingOptions) : null,
                                styleUrl = "#msn_pushpin",
                                Point = new kmlDocumentPlacemarkPoint { coordinates = string.Format(CultureInfo.InvariantCulture, "{0},{1}", value.Longitude, value.Latitude) }
                            };
                        }).ToArray()
                    }
                };

            // StreamWriter creates the file or truncates an existing one. The save dialog has
            // already asked the user before overwriting.
            using (StreamWriter streamWriter = new StreamWriter(kmlFilePath))
            {
                // Any exception from writing or serializing propagates to the caller, which logs
                // it.
                new XmlSerializer(typeof(kml)).Serialize(streamWriter, kmlMap);
            }

            // True means at least one placemark was written.
            return true;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Follows MRXManager's depth format: its options send "DepthFormatChange" by WM_COPYDATA
        /// after writing the new format to the registry.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Any other message goes straight to base handling.
            if (m.Msg == NativeMethods.WM_COPYDATA)
            {
                // GetLParam copies the COPYDATASTRUCT that LParam points at into a managed struct.
                NativeMethods.COPYDATASTRUCT copyData = (NativeMethods.COPYDATASTRUCT)m.GetLParam(typeof(NativeMethods.COPYDATASTRUCT));

                // lpData is read as a null-terminated ANSI string and compared with ordinal,
                // case-sensitive string equality. Any other payload is ignored.
                if (Marshal.PtrToStringAnsi(copyData.lpData) == mszDepthFormatChangeMessage)
                {
                    // The registry is read again before refilling, so the Depth column is
                    // converted to the new format. The filter tree and mDateFormat stay as they
                    // were.
                    mDistanceFormat = MRXRegistry.Instance.GetDistanceFormat();
                    PopulateUsageLogsDataGridView();
                }
            }

            // Runs for every message, including handled WM_COPYDATA, so default processing still
            // happens.
            base.WndProc(ref m);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the grid with the objects' rows.
        /// </summary>
        private static void PopulateDataGridView<T>(IEnumerable<T> objects, DataGridView dataGridView)
        {
            // Materialized once, so a deferred Select is not run again by the populator.
            T[] objectArray = objects.ToArray();

            // The same formatting strings are passed for both the displayed grid and the hidden
            // CSV grid, so both show values the same way.
            objectArray.PopulateDataGridView(dataGridView, " / ", "N/A", "Yes", "No");
        }

        /// <summary>
        /// The constraint limits this to enum value types. Call sites with a nullable enum unwrap
        /// it first, as the Utility.Type argument does.
        /// </summary>
        private static string FormatEnum<TEnum>(TEnum enumField) where TEnum : struct, Enum
        {
            return enumField.GetEnumFieldDisplayString();
        }

        /// <summary>
        /// The invariant text of a real-time clock date-time.
        /// </summary>
        private static string FormatRealTimeClockDateTime(DateTime realTimeClockDateTime)
        {
            // Uses the invariant culture, so this column's text does not change with the user's
            // locale. The neighbouring column in CreateDataCollectorUsageLogRow uses the current
            // culture instead.
            return realTimeClockDateTime.ToString(DateTimeFormatStringCreator.CreateUniversalDateTimeFormatStringWithMilliseconds(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds an HTML table string with three label/value rows. ColorTranslator.ToHtml turns
        /// each colour into its HTML form. Depth is converted with the current mDistanceFormat at
        /// the moment of export.
        /// </summary>
        private string CreateKmlPlacemarkDescriptor(LowResolutionUsageLogData value, PlacemarkDescriptorFormattingOptions formattingOptions)
        {
            string CreateDescriptorRow(string dataLabel, object data)
            {
                return $"<tr><td style=\"color:{ColorTranslator.ToHtml(formattingOptions.DataLabelTextColor)}\">{dataLabel}</td><td style=\"color:{ColorTranslator.ToHtml(formattingOptions.DataTextColor)}\">{data}</td></tr>";
            }

            return $"<table style=\"background-color:{ColorTranslator.ToHtml(formattingOptions.BackgroundColor)}\">" +
                   CreateDescriptorRow("Session ID", value.Settings.SessionReference) +
                   CreateDescriptorRow("Depth", DistanceConversionFunctions.ConvertToFormat(value.Depth, mDistanceFormat)) +
                   CreateDescriptorRow("Gain", value.Gain) +
                   "</table>";
        }

        /// <summary>
        /// Arguments are passed by position, so their order must match the DataCollectorUsageLogRow
        /// constructor. The row has two date texts: an invariant universal one with milliseconds,
        /// and a localized short-date long-time one.
        /// </summary>
        private DataCollectorUsageLogRow CreateDataCollectorUsageLogRow(RxUsageLogGroup usageLogGroup)
        {
            ChronoDynamicLog<LowResolutionUsageLogData> lowResolutionUsageLog = usageLogGroup.LowResolutionUsageLog;
            LowResolutionUsageLogData value = lowResolutionUsageLog.Value;
            RxSettings settings = value.Settings;
            // A group's medium resolution values start with the one taken with its low resolution
            // log.
            MediumResolutionUsageLogData mediumResolutionValue = usageLogGroup.MediumResolutionUsageLogs.First().Value;
            // HasFlag matches a battery whose targets include Main, even if it has other targets
            // too. When there is no such depletable battery, the row gets percentage 0, a null
            // state and voltage 0.
            DepletableBatteryInformation mainBattery = value.BatteriesInformation.OfType<DepletableBatteryInformation>().FirstOrDefault(batteryInformation => batteryInformation.BatteryTargets.HasFlag(BatteryTargets.Main));
            // Unlike the main battery, any BatteryInformation type qualifies here. When none
            // matches, the voltage falls back to 0.
            BatteryInformation realTimeClockBattery = value.BatteriesInformation.FirstOrDefault(batteryInformation => batteryInformation.BatteryTargets.HasFlag(BatteryTargets.RealTimeClock));

            // Reference is filled only when the log is a TaggableChronoDynamicLog; otherwise it is
            // null.
            return new DataCollectorUsageLogRow(
                (lowResolutionUsageLog as TaggableChronoDynamicLog<LowResolutionUsageLogData>)?.Reference,
                FormatRealTimeClockDateTime(lowResolutionUsageLog.RealTimeClockDateTime),
                lowResolutionUsageLog.RealTimeClockDateTime.ToString(DateTimeFormatStringCreator.CreateShortDateLongTimeDateTimeFormatString()),
                DistanceConversionFunctions.ConvertToFormat(value.Depth, mDistanceFormat),
                value.Current,
                value.Gain,
                FormatEnum(value.GpsFix),
                value.Longitude,
                value.Latitude,
                settings.WasRealTimeClockTimeUpdated,
                FormatEnum(mediumResolutionValue.DirectionsGroup.HorizontalCableLocation),
                mediumResolutionValue.DirectionsGroup.CurrentDirection,
                mediumResolutionValue.CompassDirection,
                mediumResolutionValue.AlertsAndWarningsGroup.IsSwingWarningActive,
                mediumResolutionValue.AlertsAndWarningsGroup.IsOverloadWarningActive,
                settings.IsAntennaCompensationEnabled,
                settings.IsUtilitiesSystemEnabled,
                settings.IsTicketSystemEnabled,
                settings.TicketState,
                mediumResolutionValue.SignalStrength.ToString(CultureInfo.CurrentCulture),
                value.SignalStrengthsGroup.ActiveFaultFindingSignal1,
                value.SignalStrengthsGroup.ActiveFaultFindingSignal2,
                value.SignalStrengthsGroup.Power,
                value.SignalStrengthsGroup.Radio,
                value.SignalStrengthsGroup.AlternatingCurrentVoltageGainOrFaultFinding,
                value.CurrentDirectionPhase,
                value.AlternativeCurrentVoltageGainOrFaultFindingPhase,
                value.IsOverloadProtectionActive,
                value.IsSprayWandActive,
                value.IsGpsReferencePointActive,
                value.CompassDirectionsGroup.AntennaCompassDirection,
                value.CompassDirectionsGroup.MagneticCompassDirection,
                (int)value.KeypadButtonEvents,
                mainBattery?.Percentage ?? 0,
                mainBattery == null ? null : FormatEnum(mainBattery.State),
                (float)(mainBattery?.Voltage ?? 0m),
                (float)(realTimeClockBattery?.Voltage ?? 0m),
                value.Temperature,
                value.IsElectronicCertificationActive,
                value.IsSelfTestActive,
                value.IsCurrentDirectionResetActive,
                value.IsCalibrationSafeIndicatorActive,
                value.IsPeakDetectorActive,
                value.IsPcmxPeakDetectorActive,
                value.IsMrxPeakDetectorActive,
                value.NumberOfSatellites,
                value.Altitude,
                value.HorizontalDilutionOfPrecision,
                settings.SessionReference,
                settings.LogRecordIdentifier,
                FormatEnum(settings.Language),
                settings.Frequency,
                FormatEnum(settings.OperatingMode),
                FormatEnum(settings.AntennaMode),
                FormatEnum(settings.Accessory),
                FormatEnum(settings.GpsMode),
                FormatEnum(settings.BluetoothMode),
                FormatEnum(settings.BluetoothAsciiFormat),
                FormatEnum(settings.BluetoothLowEnergyMode),
                FormatEnum(settings.BluetoothLowEnergyAsciiFormat),
                FormatEnum(settings.BatteryType),
                FormatEnum(settings.VolumeLevel),
                FormatEnum(settings.TxOutputSetting),
                FormatEnum(settings.PowerMode),
                FormatEnum(settings.LocateMode),
                FormatEnum(settings.HorizontalCableLocationType),
                FormatEnum(settings.TxStatus),
                settings.IsCompassEnabled,
                FormatEnum(settings.Alerts),
                settings.IsSideStepEnabled,
                settings.IsAutoTimeoutEnabled,
                settings.IsSprayWandEnabled,
                settings.IsCalSafeEnabled,
                settings.IsVibrationFeedbackEnabled,
                settings.MarkerType,
                settings.Utility.Type.HasValue ? FormatEnum(settings.Utility.Type.Value) : null,
                FormatEnum(settings.Utility.Selection),
                settings.UtilityOwner,
                settings.SurveyMeasurementLogEvent,
                settings.RxTicketingReferenceNumber.ToString(),
                settings.SubTicketReferenceId,
                value.GpsHeading,
                value.GpsGroundSpeed);
        }

        /// <summary>
        /// The export object reuses the grid row, so shared values are formatted the same way as in
        /// the grid, and Depth is in the current mDistanceFormat. It adds the raw
        /// RealTimeClockDateTime in two properties, WasRealTimeClockDateTimeCalculated as "Yes" or
        /// "No", and the source FilePath.
        /// </summary>
        private LowResolutionUsageLogForExport CreateLowResolutionUsageLogForExport(FileAssociatedObject<RxUsageLogGroup> usageLogGroup)
        {
            // Building a full row per log means every displayed value is computed again for each
            // exported line.
            DataCollectorUsageLogRow row = CreateDataCollectorUsageLogRow(usageLogGroup.Object);
            ChronoDynamicLog<LowResolutionUsageLogData> lowResolutionUsageLog = usageLogGroup.Object.LowResolutionUsageLog;

            return new LowResolutionUsageLogForExport
            {
                Reference = row.Reference,
                RealTimeClockDateTime = lowResolutionUsageLog.RealTimeClockDateTime,
                localizedRealTimeClockDateTime = lowResolutionUsageLog.RealTimeClockDateTime,
                Depth = row.Depth,
                Current = row.Current,
                Gain = row.Gain,
                GpsFix = row.GpsFix,
                Longitude = row.Longitude,
                Latitude = row.Latitude,
                WasRealTimeClockDateTimeUpdated = row.WasRealTimeClockDateTimeUpdated,
                WasRealTimeClockDateTimeCalculated = lowResolutionUsageLog.WasRealTimeClockDateTimeCalculated ? "Yes" : "No",
                CurrentDirection = row.CurrentDirection,
                CompassDirection = row.CompassDirection,
                IsSwingWarningActive = row.IsSwingWarningActive,
                IsOverloadWarningActive = row.IsOverloadWarningActive,
                IsAntennaCompensationEnabled = row.IsAntennaCompensationEnabled,
                IsUtilitiesSystemEnabled = row.IsUtilitiesSystemEnabled,
                IsTicketSystemEnabled = row.IsTicketSystemEnabled,
                TicketState = row.TicketState,
                SignalStrength = row.SignalStrength,
                ActiveFaultFindingSignal1 = row.ActiveFaultFindingSignal1,
                ActiveFaultFindingSignal2 = row.ActiveFaultFindingSignal2,
                Power = row.Power,
                Radio = row.Radio,
                AlternatingCurrentVoltageGainOrFaultFinding = row.AlternatingCurrentVoltageGainOrFaultFinding,
                CurrentDirectionPhase = row.CurrentDirectionPhase,
                AlternativeCurrentVoltageGainOrFaultFindingPhase = row.AlternativeCurrentVoltageGainOrFaultFindingPhase,
                IsOverloadProtectionActive = row.IsOverloadProtectionActive,
                IsSprayWandActive = row.IsSprayWandActive,
                IsGpsReferencePointActive = row.IsGpsReferencePointActive,
                AntennaCompassDirection = row.AntennaCompassDirection,
                MagneticCompassDirection = row.MagneticCompassDirection,
                KeypadButtonEvents = row.KeypadButtonEvents,
                MainBatteryPercentage = row.MainBatteryPercentage,
                MainBatteryState = row.MainBatteryState,
                MainBatteryVoltage = row.MainBatteryVoltage,
                RTCBatteryVoltage = row.RTCBatteryVoltage,
                Temperature = row.Temperature,
                IsElectronicCertificationActive = row.IsElectronicCertificationActive,
                IsSelfTestActive = row.IsSelfTestActive,
                IsCurrentDirectionResetActive = row.IsCurrentDirectionResetActive,
                IsCalibrationSafeIndicatorActive = row.IsCalibrationSafeIndicatorActive,
                IsPeakDetectorActive = row.IsPeakDetectorActive,
                IsPcmxPeakDetectorActive = row.IsPcmxPeakDetectorActive,
                IsMrxPeakDetectorActive = row.IsMrxPeakDetectorActive,
                NumberOfSatellites = row.NumberOfSatellites,
                Altitude = row.Altitude,
                HorizontalDilutionOfPrecision = row.HorizontalDilutionOfPrecision,
                SessionReference = row.SessionReference,
                LogRecordIdentifier = row.LogRecordIdentifier,
                Language = row.Language,
                Frequency = row.Frequency,
                OperatingMode = row.OperatingMode,
                AntennaMode = row.AntennaMode,
                Accessory = row.Accessory,
                GpsMode = row.GpsMode,
                BluetoothMode = row.BluetoothMode,
                BluetoothAsciiFormat = row.BluetoothAsciiFormat,
                BluetoothLowEnergyMode = row.BluetoothLowEnergyMode,
                BluetoothLowEnergyAsciiFormat = row.BluetoothLowEnergyAsciiFormat,
                BatteryType = row.BatteryType,
                VolumeLevel = row.VolumeLevel,
                TxOutputSetting = row.TxOutputSetting,
                PowerMode = row.PowerMode,
                LocateMode = row.LocateMode,
                HorizontalCableLocationType = row.HorizontalCableLocationType,
                TxStatus = row.TxStatus,
                IsCompassEnabled = row.IsCompassEnabled,
                Alerts = row.Alerts,
                IsSideStepEnabled = row.IsSideStepEnabled,
                IsAutoTimeoutEnabled = row.IsAutoTimeoutEnabled,
                IsSprayWandEnabled = row.IsSprayWandEnabled,
                IsCalSafeEnabled = row.IsCalSafeEnabled,
                IsVibrationFeedbackEnabled = row.IsVibrationFeedbackEnabled,
                MarkerType = row.MarkerType,
                UtilityType = row.UtilityType,
                UtilitySelection = row.UtilitySelection,
                UtilityOwner = row.UtilityOwner,
                SurveyMeasurementLogEvent = row.SurveyMeasurementLogEvent,
                RxTicketingReferenceNumber = row.RxTicketingReferenceNumber,
                SubTicketReferenceId = row.SubTicketReferenceId,
                GPSHeading = row.GPSHeading,
                GPSGroundSpeed = row.GPSGroundSpeed,
                HorizontalCableLocation = row.HorizontalCableLocation,
                FilePath = usageLogGroup.FilePath
            };
        }

        /// <summary>
        /// The usage-log groups of the selected grid rows, in the grid's order.
        /// </summary>
        private IEnumerable<FileAssociatedObject<RxUsageLogGroup>> SelectedUsageLogGroups()
        {
            // The Tag cast relies on PopulateUsageLogsDataGridView having tagged each row. ToArray
            // takes a snapshot of the selection at call time.
            return mUsageLogsDataGridView.Rows.Cast<DataGridViewRow>().Where(dataGridViewRow => dataGridViewRow.Selected).Select(dataGridViewRow => (FileAssociatedObject<RxUsageLogGroup>)dataGridViewRow.Tag).ToArray();
        }

        /// <summary>
        /// The keys of a usage-log group's nodes in the filter tree under the usage logs: its file,
        /// its date in the registry's date format and its session.
        /// </summary>
        private static string[] CreateDataFilterTreeNodeKeys(FileAssociatedObject<RxUsageLogGroup> usageLogGroup, string dateFormat)
        {
            // Used both to build the filter tree and to find a group's leaf in it, so both callers
            // must pass the same dateFormat.
            ChronoDynamicLog<LowResolutionUsageLogData> lowResolutionUsageLog = usageLogGroup.Object.LowResolutionUsageLog;

            // The file key is the full path. The date key is formatted with the invariant culture,
            // so separators in the format string come out unchanged. All groups with the same
            // file, date and session share one leaf, so checking that leaf shows or hides all of
            // them together.
            return new[]
            {
                usageLogGroup.FilePath,
                lowResolutionUsageLog.RealTimeClockDateTime.ToString(dateFormat, CultureInfo.InvariantCulture),
                "Session " + lowResolutionUsageLog.Value.Settings.SessionReference
            };
        }

        /// <summary>
        /// Builds the filter tree, every node checked, sorted by <see cref="DataFilterTreeViewComparer"/>.
        /// </summary>
        private void PopulateDataFilterTreeView()
        {
            // Fills mDateFormat from the registry. PopulateUsageLogsDataGridView later reuses this
            // field to rebuild the same keys.
            MRXRegistry.Instance.GetDateFormat(ref mDateFormat);

            // Clearing first lets the tree be rebuilt without leftover nodes.
            mDataFilterTreeView.Nodes.Clear();
            TreeNode usageLogsTreeNode = mDataFilterTreeView.Nodes.Add("Usage Logs");

            foreach (FileAssociatedObject<RxUsageLogGroup> usageLogGroup in mUsageLogGroups)
            {
                string[] treeNodeKeys = CreateDataFilterTreeNodeKeys(usageLogGroup, mDateFormat);
                // Nodes[key] looks nodes up by Name. File nodes are named by full path but show
                // only the file name, so same-named files in different folders get separate nodes
                // with the same text.
                TreeNode fileTreeNode = usageLogsTreeNode.Nodes[treeNodeKeys[0]] ?? usageLogsTreeNode.Nodes.Add(treeNodeKeys[0], Path.GetFileName(treeNodeKeys[0]));
                // The date node is named and labelled by the same formatted date text.
                TreeNode dateTreeNode = fileTreeNode.Nodes[treeNodeKeys[1]] ?? fileTreeNode.Nodes.Add(treeNodeKeys[1], treeNodeKeys[1]);

                // Only one session leaf is added per key; repeated groups reuse it.
                if (dateTreeNode.Nodes[treeNodeKeys[2]] == null)
                {
                    dateTreeNode.Nodes.Add(treeNodeKeys[2], treeNodeKeys[2]);
                }
            }

            // Set around the bulk check so that the AfterCheck raised for each node does not
            // refill the grid. DataCollectorForm_Load fills the grid once afterwards.
            mbCheckingDataFilterTreeNodes = true;
            CheckTreeNode(usageLogsTreeNode, true);
            mbCheckingDataFilterTreeNodes = false;
            // Setting the sorter reorders the nodes. Lookups still work, because they go by node
            // Name rather than position.
            mDataFilterTreeView.TreeViewNodeSorter = new DataFilterTreeViewComparer();
            mDataFilterTreeView.ExpandAll();
        }

        /// <summary>
        /// Recursive and depth-first. Each Checked assignment can raise AfterCheck, which is why
        /// callers set mbCheckingDataFilterTreeNodes around it.
        /// </summary>
        private static void CheckTreeNode(TreeNode treeNode, bool isChecked)
        {
            treeNode.Checked = isChecked;

            foreach (TreeNode childTreeNode in treeNode.Nodes)
            {
                CheckTreeNode(childTreeNode, isChecked);
            }
        }

        /// <summary>
        /// Shows the usage logs whose session is checked in the filter tree.
        /// </summary>
        private void PopulateUsageLogsDataGridView()
        {
            // Only the session leaf's check state decides whether a group is shown. File and date
            // nodes matter only through the cascade in mDataFilterTreeView_AfterCheck. Nodes[0] is
            // the single "Usage Logs" root, and every group has a leaf because the tree was built
            // from the same mUsageLogGroups and mDateFormat.
            FileAssociatedObject<RxUsageLogGroup>[] displayedUsageLogGroups = mUsageLogGroups.Where(usageLogGroup =>
            {
                string[] treeNodeKeys = CreateDataFilterTreeNodeKeys(usageLogGroup, mDateFormat);

                return mDataFilterTreeView.Nodes[0].Nodes[treeNodeKeys[0]].Nodes[treeNodeKeys[1]].Nodes[treeNodeKeys[2]].Checked;
            }).ToArray();

            // Clears the old rows before the new ones are added.
            DataGridViewPopulator.Empty(mUsageLogsDataGridView);
            // The tag loop below relies on the grid having one row per group, in array order.
            PopulateDataGridView(displayedUsageLogGroups.Select(usageLogGroup => CreateDataCollectorUsageLogRow(usageLogGroup.Object)), mUsageLogsDataGridView);

            for (int rowIndex = 0; rowIndex < displayedUsageLogGroups.Length; rowIndex++)
            {
                // The Tag links the row back to its group for SelectedUsageLogGroups and both
                // exports.
                mUsageLogsDataGridView.Rows[rowIndex].Tag = displayedUsageLogGroups[rowIndex];
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The outer catch logs failures outside the per-file reads, such as the registry read or
        /// filling the tree and grid, and leaves the window open.
        /// </summary>
        private void DataCollectorForm_Load(object sender, EventArgs e)
        {
            try
            {
                mDistanceFormat = MRXRegistry.Instance.GetDistanceFormat();

                // Each file is read on its own, so that one which can't be read is named in the
                // log and the others are shown.
                foreach (string usageLogFilePath in mUsageLogFilePaths)
                {
                    try
                    {
                        // The deserializer is given a one-element array, and each resulting group
                        // is paired with its file path. Concat plus ToArray replaces the array for
                        // each file, so groups from files read earlier are kept.
                        mUsageLogGroups = mUsageLogGroups.Concat(UsageLogGroupDeserializer.DeserializeUsageLogGroups(new[] { UsageLogGroupDeserializer.ReadHighResolutionUsageLogIdentitiesFromDisk(usageLogFilePath) })
                                                                                          .SelectMany(usageLogGroupsOfFile => usageLogGroupsOfFile.Object.Select(usageLogGroup => new FileAssociatedObject<RxUsageLogGroup>(usageLogGroupsOfFile.FilePath, usageLogGroup))))
                                                         .ToArray();
                    }
                    catch (Exception ex)
                    {
                        // Logging the path identifies which file failed; the loop then continues
                        // with the next one.
                        ExceptionLog.Instance.Write("DataCollectorForm.DataCollectorForm_Load: " + usageLogFilePath, ex);
                    }
                }

                // The tree must exist before the grid is filled, because the grid filter looks up
                // session leaves in it.
                PopulateDataFilterTreeView();
                PopulateUsageLogsDataGridView();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("DataCollectorForm.DataCollectorForm_Load", ex);
            }
        }

        /// <summary>
        /// When the user checks or unchecks a node, its descendants are set to match while the flag
        /// is raised, so their own AfterCheck events do nothing. The grid is then refilled once.
        /// For example, unchecking a date node unchecks all its sessions and rebuilds the grid a
        /// single time. Parent nodes are not updated when their children change.
        /// </summary>
        private void mDataFilterTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // A node's children follow it, and the grid is filled again once they have.
                if (!mbCheckingDataFilterTreeNodes)
                {
                    mbCheckingDataFilterTreeNodes = true;
                    foreach (TreeNode childTreeNode in e.Node.Nodes)
                    {
                        CheckTreeNode(childTreeNode, e.Node.Checked);
                    }
                    mbCheckingDataFilterTreeNodes = false;

                    PopulateUsageLogsDataGridView();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("DataCollectorForm.mDataFilterTreeView_AfterCheck", ex);
            }
        }

        /// <summary>
        /// Cancelling the dialog exports nothing. Exceptions are written to the log and not shown
        /// to the user.
        /// </summary>
        private void mExportToCsvToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog { InitialDirectory = FileManagement.UserApplicationDataDirectory, Filter = "CSV Files (*.csv)|*.csv", OverwritePrompt = true })
                {
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ExportSelectedUsageLogsToCsv(saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("DataCollectorForm.mExportToCsvToolStripButton_Click", ex);
            }
        }

        /// <summary>
        /// A new displayed-data control is built for each opening, while the colour control and
        /// ColorDialog are shared. This keeps colours across openings, and the reset request only
        /// resets mDisplayedDataTabSettings in memory.
        /// </summary>
        private void mKmlOptionsToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                UsageLogDisplayedMapDataControl displayedMapDataControl = new UsageLogDisplayedMapDataControl();
                displayedMapDataControl.MapDisplayedDataResetRequest += (objectSender, eventArgs) => mDisplayedDataTabSettings.InMemoryReset();

                KmlOptionsForm kmlOptionsForm = new KmlOptionsForm(null)
                {
                    Text = "Usage Log KML Options",
                    PlacemarkDescriptorColorOptionsControl = mColorOptionsControl,
                    DisplayedMapDataControl = displayedMapDataControl,
                    ColorDialog = mColorOptionsControl.ColorDialog
                };

                // OK keeps the displayed-data settings and Cancel goes back to the saved ones;
                // the dialog itself does the same with its placemark settings.
                switch (kmlOptionsForm.ShowDialog(this))
                {
                    // SaveEveryValue keeps the values edited in the dialog for later KML exports.
                    case DialogResult.OK:
                        mDisplayedDataTabSettings.SaveEveryValue();
                        break;
                    // Reload discards in-memory edits, including a reset done from the dialog.
                    case DialogResult.Cancel:
                        mDisplayedDataTabSettings.Reload();
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("DataCollectorForm.mKmlOptionsToolStripButton_Click", ex);
            }
        }

        /// <summary>
        /// Because of the short-circuit, the export runs only after OK, and the message appears
        /// only when ExportSelectedUsageLogsToKml returned false, which means no file was written.
        /// </summary>
        private void mExportToKmlToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog { InitialDirectory = FileManagement.UserApplicationDataDirectory, Filter = "KML Files (*.kml)|*.kml", OverwritePrompt = true })
                {
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK && !ExportSelectedUsageLogsToKml(saveFileDialog.FileName))
                    {
                        MessageBox.Show(this, $"None of the selected Usage Logs has a GPS position that meets the KML Options “Minimum Number of Satellites” filter value of {mDisplayedDataTabSettings.MinimumNumberOfSatellites}.", "Failed to export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("DataCollectorForm.mExportToKmlToolStripButton_Click", ex);
            }
        }

        #endregion
    }
}
