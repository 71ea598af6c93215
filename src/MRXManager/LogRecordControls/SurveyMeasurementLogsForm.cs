/*
 * Builds, once per process, a static catalogue of the survey measurement log fields that can
 * appear in KML placemarks, and a map from each field name to a function that reads that field
 * from a log. Each field is paired with its section order, chart type and a selection flag read
 * from persisted visibility settings, and the static constructor writes later selection changes
 * back to those settings. A set of GPS checks decides whether a log has coordinates, a fix and
 * enough satellites, and the export menu helper uses them to enable a KML export item or to append
 * a reason to its text. Static field initialisers run in textual order before the static
 * constructor body, so the field array exists before the dictionary and the event subscriptions
 * that read it.
 */
namespace MRXManager.LogRecordControls
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Data;
	using System.IO;
	using System.Linq;
	using System.Management;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using global::log4net;
	using global::log4net.Core;
	using MRXManager.Properties;
	using Rentadex.Bellelor.Configuration;
	using Rentadex.Bellelor.Device.Interfaces;
	using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
	using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
	using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
	using Rentadex.Bellelor.Desktop.WinForms;
	using Rentadex.Bellelor.Desktop.WinForms.Kml;
	using Rentadex.Bellelor.Desktop.WinForms.Kml.Export;
	using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
	using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
	using Rentadex.Bellelor.Reflection;
	using Rentadex.Bellelor.Regional;
	

	public partial class SurveyMeasurementLogsForm : UserControl
	{
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Also serves as a case label in the value extractor below, so the field named "Depth"
		/// maps to Value.Depth.
		/// </summary>
		private const string szSurveyDepthColHdr = "Depth";
		private static readonly Type enumType = typeof(Enum);
		private static readonly string surveyReferenceColumnName = "Reference";
		/// <summary>
		/// The display names of the HorizontalCableLocation property are joined with " / ", so two
		/// names "A" and "B" give the caption "A / B".
		/// </summary>
		private static readonly string horizontalCableLocationColumnCaption = string.Join(" / ", DataLister.GetPropertyDisplayNames(typeof(SurveyMeasurementLogData).GetProperty("HorizontalCableLocation")));
		private static readonly Settings settings = Settings.Default;
		private static readonly SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings = SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default;
		private static readonly Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings commonSettings = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default;
		private static readonly MessagePadInformationColors messagePadInformationColors = MessagePadInformationColors.Default;
		private static readonly MessagePadWarningColors messagePadWarningColors = MessagePadWarningColors.Default;
		private static readonly MessagePadErrorColors messagePadErrorColors = MessagePadErrorColors.Default;
		private static readonly ConnectorsPlacemarkSettings connectorsPlacemarkSettings = ConnectorsPlacemarkSettings.Default;
		private static readonly SurveyMeasurementLogsMapDisplayedDataTabSettings displayedDataTabSettings = SurveyMeasurementLogsMapDisplayedDataTabSettings.Default;
		private static readonly IconPlacemarkTabSettings iconPlacemarkTabSettings = IconPlacemarkTabSettings.Default;
		private static readonly LabelPlacemarkTabSettings labelPlacemarkTabSettings = LabelPlacemarkTabSettings.Default;
		private static readonly KmlPlacemarkIconTypeUrls kmlPlacemarkIconTypeUrls = KmlPlacemarkIconTypeUrls.Default;
		private static readonly ColorDialogCustomColors colorDialogCustomColors = ColorDialogCustomColors.Default;
		private static readonly SurveyMeasurementLogColumnDisplayIndices surveyMeasurementLogColumnDisplayIndices = SurveyMeasurementLogColumnDisplayIndices.Default;
		private static readonly SurveyMeasurementLogColumnVisibilities surveyMeasurementLogColumnVisibilities = SurveyMeasurementLogColumnVisibilities.Default;
		private static readonly SurveyMeasurementLogFieldKmlVisibilities surveyMeasurementLogFieldKmlVisibilities = SurveyMeasurementLogFieldKmlVisibilities.Default;
		/// <summary>
		/// Both localized texts start with " : " because they are appended directly after the menu
		/// prefix text in SetKmlExportMenuItemTextAndEnabledState.
		/// </summary>
		private static readonly string szNoGpsData = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.NoGpsData", " : No GPS Data");
		private static readonly string szMinimumSatellitesData = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.MinimumSatellitesData", " : Invalid GPS Data");
		/// <summary>
		/// Creates one selectable field for each property of the KML visibility settings, skipping
		/// properties marked with SettingsMigrationAttribute. The property name is the key into
		/// every other lookup table below, and the casts require each of those tables to hold a
		/// value of the cast type under that name.
		/// </summary>
		private static readonly SelectablePlacemarkDescriptorField[] selectablePlacemarkDescriptorFields = surveyMeasurementLogFieldKmlVisibilities.Properties.Cast<SettingsProperty>().Where(settingsProperty => !settingsProperty.Attributes.ContainsKey(typeof(SettingsMigrationAttribute))).Select((SettingsProperty surveyMeasurementLogFieldKmlVisibility) =>
			{
				string fieldName = surveyMeasurementLogFieldKmlVisibility.Name;
				PlacemarkDescriptorSection kmlPlacemarkDescriptorSection = (PlacemarkDescriptorSection) SurveyMeasurementLogFieldKmlPlacemarkSections.Default[fieldName];
				string fieldDisplayString = Properties.SurveyMeasurementLogFieldsPlacemarkDescriptorDisplayText.ResourceManager.GetString(fieldName);
				PlacemarkDescriptorType placemarkDescriptorType = (PlacemarkDescriptorType) SurveyMeasurementLogFieldPlacemarkDescriptorTypes.Default[fieldName];
				PlacemarkDescriptorDataGroup placemarkDescriptorDataGroup = (PlacemarkDescriptorDataGroup) SurveyMeasurementLogFieldDataGroups.Default[fieldName];
				int sectionFieldOrder;

				// The section decides which order table supplies the field's position within that
				// section; a section other than the four listed gets -1.
				switch (kmlPlacemarkDescriptorSection)
				{
					case PlacemarkDescriptorSection.Heading:
						sectionFieldOrder = (int) SurveyMeasurementLogKmlPlacemarkDescriptorHeadingFieldOrder.Default[fieldName];
						break;
					case PlacemarkDescriptorSection.Timestamp:
						sectionFieldOrder = (int) SurveyMeasurementLogKmlPlacemarkDescriptorTimestampFieldOrder.Default[fieldName];
						break;
					case PlacemarkDescriptorSection.Data:
						sectionFieldOrder = (int) SurveyMeasurementLogKmlPlacemarkDescriptorDataFieldOrder.Default[fieldName];
						break;
					case PlacemarkDescriptorSection.Chart:
						sectionFieldOrder = (int) SurveyMeasurementLogKmlPlacemarkDescriptorChartFieldOrder.Default[fieldName];
						break;
					default:
						sectionFieldOrder = -1;
						break;
				}

				PlacemarkDescriptorField placemarkDescriptorField = new PlacemarkDescriptorField(fieldName, fieldDisplayString, placemarkDescriptorType, placemarkDescriptorDataGroup, kmlPlacemarkDescriptorSection, sectionFieldOrder);
				// The chart type is nullable, so a field with a null entry carries no chart type.
				ChartType? kmlFieldChartType = (ChartType?) SurveyMeasurementLogFieldKmlChartTypes.Default[surveyMeasurementLogFieldKmlVisibility.Name];
				// The initial selection comes from the persisted visibility setting under the same
				// name.
				bool isSelected = (bool) surveyMeasurementLogFieldKmlVisibilities[surveyMeasurementLogFieldKmlVisibility.Name];
				return new SelectablePlacemarkDescriptorField(placemarkDescriptorField, kmlFieldChartType, isSelected);
			}).ToArray();
		/// <summary>
		/// Keys the exportable fields by field name; each entry pairs the field with its text
		/// classification, suffix symbol and a value extractor that receives one tagged log at a
		/// time.
		/// </summary>
		private static readonly IDictionary<string, ExportablePlacemarkDescriptorField> placemarkDescriptorFieldsDictionary = selectablePlacemarkDescriptorFields.ToDictionary(selectablePlacemarkDescriptorField => selectablePlacemarkDescriptorField.Field.Name, selectablePlacemarkDescriptorField => new ExportablePlacemarkDescriptorField(
			selectablePlacemarkDescriptorField.Field,
			GetPlacemarkDescriptorFieldTextPresentationDataClassification(selectablePlacemarkDescriptorField.Field.Name),
			surveyMeasurementLog =>
			{
				// The field name captured for this entry picks the case on every call. Reference
				// and RealTimeClockDateTime are read from the tagged log wrapper rather than from
				// its Value, and enum fields are returned as display strings, not as enum values.
				switch (selectablePlacemarkDescriptorField.Field.Name)
				{
					case "LogRecordIdentifier":
						return surveyMeasurementLog.Value.LogRecordIdentifier;
					case "DifferentialGpsIdentity":
						return surveyMeasurementLog.Value.DifferentialGpsIdentity;
					case "Reference":
						return surveyMeasurementLog.Reference;
					case "RealTimeClockUtcDateTime":
						return surveyMeasurementLog.RealTimeClockDateTime;
					case "RealTimeClockLocalDateTime":
						return surveyMeasurementLog.RealTimeClockDateTime.ToLocalTime();
					case "AutonomousGpsUtcDateTime":
						return surveyMeasurementLog.Value.AutonomousGpsDateTime;
					case "AutonomousGpsLocalDateTime":
						// Null-conditional conversion, so a log without an autonomous GPS time
						// yields null instead of throwing; the differential GPS local time below
						// works the same way.
						return surveyMeasurementLog.Value.AutonomousGpsDateTime?.ToLocalTime();
					case "DifferentialGpsUtcDateTime":
						return surveyMeasurementLog.Value.DifferentialGpsDateTime;
					case "DifferentialGpsLocalDateTime":
						return surveyMeasurementLog.Value.DifferentialGpsDateTime?.ToLocalTime();
					case szSurveyDepthColHdr:
						return surveyMeasurementLog.Value.Depth;
					case "MarkerDepth":
						return surveyMeasurementLog.Value.MarkerDepth;
					case "Current":
						return surveyMeasurementLog.Value.Current;
					case "CurrentDirectionPhase":
						return surveyMeasurementLog.Value.CurrentDirectionPhase;
					case "Gain":
						return surveyMeasurementLog.Value.Gain;
					case "MarkerGain":
						return surveyMeasurementLog.Value.MarkerGain;
					case "Frequency":
						return surveyMeasurementLog.Value.Frequency;
					case "Altitude":
						return surveyMeasurementLog.Value.Altitude;
					case "GeoidHeight":
						return surveyMeasurementLog.Value.GeoidHeight;
					case "ActiveFaultFindingSignal":
						return surveyMeasurementLog.Value.ActiveFaultFindingSignal;
					case "CompassAngle":
						return surveyMeasurementLog.Value.CompassAngle;
					case "OperatingMode":
						return surveyMeasurementLog.Value.OperatingMode.GetEnumFieldDisplayString();
					case "AntennaMode":
						return surveyMeasurementLog.Value.AntennaMode.GetEnumFieldDisplayString();
					case "Accessory":
						return surveyMeasurementLog.Value.Accessory.GetEnumFieldDisplayString();
					case "Longitude":
						return surveyMeasurementLog.Value.Longitude;
					case "Latitude":
						return surveyMeasurementLog.Value.Latitude;
					case "GpsFix":
						return surveyMeasurementLog.Value.GpsFix.GetEnumFieldDisplayString();
					case "GpsMode":
						return surveyMeasurementLog.Value.GpsMode.GetEnumFieldDisplayString();
					case "SignalStrength":
						return surveyMeasurementLog.Value.SignalStrength;
					case "MarkerSignalStrength":
						return surveyMeasurementLog.Value.MarkerSignalStrength;
					case "NumberOfSatellites":
						return surveyMeasurementLog.Value.NumberOfSatellites;
					case "LocateMode":
						return surveyMeasurementLog.Value.LocateMode.GetEnumFieldDisplayString();
					case "HorizontalCableLocation":
						return surveyMeasurementLog.Value.HorizontalCableLocation.GetEnumFieldDisplayString();
					case "HorizontalDilutionOfPrecision":
						return surveyMeasurementLog.Value.HorizontalDilutionOfPrecision;
					case "IsOverloaded":
						return surveyMeasurementLog.Value.IsOverloaded;
					case "DisplayText":
						return surveyMeasurementLog.Value.DisplayText;
					case "TimeIndicator":
						return surveyMeasurementLog.Value.TimeIndicator;
					case "BatteryState":
						return surveyMeasurementLog.Value.BatteryState.GetEnumFieldDisplayString();
					case "CommunicationProtocol":
						return surveyMeasurementLog.Value.CommunicationProtocol.GetEnumFieldDisplayString();
					case "VolumeLevel":
						return surveyMeasurementLog.Value.VolumeLevel.GetEnumFieldDisplayString();
					case "WasRealTimeClockTimeUpdated":
						return surveyMeasurementLog.Value.WasRealTimeClockTimeUpdated;
					default:
						// The Utility fields are nested values, so they are matched here by name
						// rather than by case labels. A log whose utility type is null yields null
						// for UtilityType.
						if (selectablePlacemarkDescriptorField.Field.Name == "UtilitySelection")
						{
							return surveyMeasurementLog.Value.Utility.Selection.GetEnumFieldDisplayString();
						}
						
						if (selectablePlacemarkDescriptorField.Field.Name == "UtilityType")
						{
							return surveyMeasurementLog.Value.Utility.Type?.GetEnumFieldDisplayString();
						}
						
						// This throws only when the extractor is called for an unmatched name, not
						// while the dictionary is being built.
						throw new NotSupportedException($"No support currently exists for the Survey Measurement Log field named {selectablePlacemarkDescriptorField.Field.Name}.");
				}
			},
			GetPlacemarkDescriptorFieldSuffixDataSymbolString(selectablePlacemarkDescriptorField.Field.Name)));
		/// <summary>
		/// Combines the folder for serialized log records with the subfolder name from the common
		/// settings.
		/// </summary>
		private static readonly string serializedSurveyMeasurementLogsDirectory = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.SerializedLogRecords), commonSettings.SurveyMeasurementLogsFolderName);
		/// <summary>
		/// Built once from the pattern string in the common settings and matched without regard to
		/// case.
		/// </summary>
		private static readonly Regex declassifiedIntegratedFinancialSystemsSerialNumberRegex = new Regex(commonSettings.DeclassifiedIntegratedFinancialSystemsRegexString, RegexOptions.IgnoreCase);
		/// <summary>
		/// Unit labels ordered from the smallest unit to the largest.
		/// </summary>
		private static readonly string[] suffixes = new[]{"Bytes", "KB", "MB", "GB", "TB", "PB"};

		/// <summary>
		/// Keeps the visibility settings in step with the selection. Whenever a field's IsSelected
		/// changes, the new value is stored under the field's name, so the settings hold the
		/// current choice. Other property changes are ignored.
		/// </summary>
		static SurveyMeasurementLogsForm()
		{
			foreach (SelectablePlacemarkDescriptorField selectablePlacemarkDescriptorField in selectablePlacemarkDescriptorFields)
			{
				selectablePlacemarkDescriptorField.PropertyChanged += (sender, e) =>
					{
						if (e.PropertyName == "IsSelected")
						{
							surveyMeasurementLogFieldKmlVisibilities[selectablePlacemarkDescriptorField.Field.Name] = selectablePlacemarkDescriptorField.IsSelected;
						}
					};
			}
		}

		/// <summary>
		/// Both coordinates must be present and the fix must be something other than GpsFix.None. A log
		/// that has coordinates but no fix counts as having no GPS data.
		/// </summary>
		private static bool DoesLogHaveGpsData(SurveyMeasurementLogData surveyMeasurementLogData) => surveyMeasurementLogData.Latitude != null && surveyMeasurementLogData.Longitude != null && surveyMeasurementLogData.GpsFix != GpsFix.None;

		/// <summary>
		/// A log passes when its satellite count reaches the configured threshold; with a threshold
		/// of 4, a log with 3 satellites fails and a log with 4 passes.
		/// </summary>
		private static bool DoesLogHaveRequiredNumberOfSatellitesForValidGpsData(SurveyMeasurementLogData surveyMeasurementLogData) => surveyMeasurementLogData.NumberOfSatellites >= displayedDataTabSettings.MinimumMinimumNumberOfSatellites;

		/// <summary>
		/// Valid means coordinates and a fix are present and the satellite count also meets the
		/// threshold; a log with a fix but too few satellites is invalid.
		/// </summary>
		private static bool IsGPSLogValid(SurveyMeasurementLogData surveyMeasurementLogData) => DoesLogHaveGpsData(surveyMeasurementLogData) && DoesLogHaveRequiredNumberOfSatellitesForValidGpsData(surveyMeasurementLogData);

		/// <summary>
		/// Enables the menu item when at least one log is valid and otherwise explains why it is
		/// disabled. The sequence may be enumerated twice, so it must give the same logs on each
		/// pass.
		/// </summary>
		private static void SetKmlExportMenuItemTextAndEnabledState(ToolStripMenuItem kmlExportMenuItem, IEnumerable<TaggableLog<SurveyMeasurementLogData>> surveyMeasurementLogsForExport, string exportMenuItemPrefixText)
		{
			// An empty sequence leaves Any false, so the item is disabled and shows the
			// no-GPS-data text.
			bool enableExport = surveyMeasurementLogsForExport.Any(surveyMeasurementLog => IsGPSLogValid(surveyMeasurementLog.Value));

			kmlExportMenuItem.Enabled = enableExport;

			// When export is enabled, null is appended, which leaves the prefix unchanged. When it
			// is disabled, a log that has GPS data but too few satellites selects the invalid-data
			// text; for example, prefix "Export" with such logs gives "Export : Invalid GPS Data"
			// with the default texts. If no log has GPS data at all, the no-GPS-data text is
			// appended.
			kmlExportMenuItem.Text = exportMenuItemPrefixText + (enableExport ? null : (surveyMeasurementLogsForExport.Any(surveyMeasurementLog => DoesLogHaveGpsData(surveyMeasurementLog.Value)) ? szMinimumSatellitesData : szNoGpsData));
		}
    }
}
