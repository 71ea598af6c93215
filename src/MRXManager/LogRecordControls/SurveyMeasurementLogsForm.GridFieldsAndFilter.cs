/*
 * Builds the survey-measurement view for the selected locator and handles the toolbar and grid
 * events around it. PopulateSurveyMeasurementsGrid empties the shared MRXDataTable singleton,
 * recreates its columns, and reads the locator's survey file through the MRXData singleton. It
 * turns each record into one row of display values, then hands off to
 * ApplySurveyMeasurementsFieldSelection, which drops hidden columns and reorders the rest. The
 * locator and filter handlers reset or update mszFilterText and mszFilterColumn before calling
 * RunPopulateSurveyMeasurementsThread. The KML options and field chooser dialogs keep their edits
 * in settings objects, which are saved on OK and, for KML, reloaded on Cancel.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using log4net;

using MRXDataCollector.MRXDataTable;
using MRXDataCollector.OptionsForm;

using MRXManager.MRXData;
using MRXManager.Properties;
using MRXManager.SurveyCollectionData;

using Rentadex.Bellelor.Configuration;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Desktop.WinForms;
using Rentadex.Bellelor.Desktop.WinForms.Kml;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData;

using static Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.DistanceConversionFunctions;
using static Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;
using static Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData;
using static Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData.MRXData;
using static Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry.MRXRegistry;
using static Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData.MRXSurveyData;
using static Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData.UnitSurveyData;
using static Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms.FieldChooserForm;

using GpsMode = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.GpsMode;
using MarkerType = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.MarkerType;
using OperatingMode = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.OperatingMode;
using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;
using LanguageData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData;
using MRXRegistry = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry.MRXRegistry;

namespace MRXManager.LogRecordControls
{
    /// <summary>
    /// Form for displaying the Rx's survey measurement logs
    /// </summary>
    public partial class SurveyMeasurementLogsForm : UserControl

    {
        #region PopulateSurveyMeasurementsGrid method

		/// <summary>
		/// Populates the Survey Measurement Logs grid control with log values.
		/// </summary>
		public void PopulateSurveyMeasurementsGrid()
        {
            // Any exception is written to the exception log and swallowed, so a failure part way
            // through leaves the table with whatever columns and rows were added before it.
            try
            {
                // clear & configure columns
                MRXDataTable.Instance.mDataTable.Clear();
                // Rows are cleared before columns, and the view's sort and row filter are reset so
                // the DefaultView holds no references to the column names that are removed here
                // and added again below.
                MRXDataTable.Instance.mDataTable.Columns.Clear();
                MRXDataTable.Instance.mDataTable.DefaultView.Sort = string.Empty;
                MRXDataTable.Instance.mDataTable.DefaultView.RowFilter = string.Empty;

                // configure MRXDataTable table
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyLogColHdr, typeof(uint));
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyReferenceColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyModeColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyGpsDistanceColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyDepthColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyCurrentColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyPhaseColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveySignalColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveySignalStrengthColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyGainColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyFrequencyColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyProtocolColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyCompassAngleColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyLeftRightArrowsColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyAntennaModeColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyAccessoryTypeColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveySondeLineColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyBatteryColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyVolumeColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyOverloadFlagColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyGpsModeColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyMarkerTypeColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyMarkerDepthColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyMarkerSignalColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyMarkerGainColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyRtcDateColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyRtcTimeColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyRtcUpdatedColHdr);

                // The GPS block follows the RTC block. Its column names must match the keys used
                // when the row is filled below, or the indexer throws and the catch ends the whole
                // population.
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyGpsDateColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyUtcColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyLatAngColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyLatDirColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyLongAngColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyLongDirColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyGpsFixColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyNumberSatellitesColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyHorizontalDilutionColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyAltitudeValueColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyAltitudeUnitsColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyGeoidValueColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyGeoidUnitsColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyDgpsTimeColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyDgpsIdColHdr);
                MRXDataTable.Instance.mDataTable.Columns.Add(szSurveyTimeReferenceColHdr);

                // Invoke runs the lambda on the thread that owns the combo box and waits for it,
                // so locatorSerialNumber is set before FileName uses it; with no selection it
                // stays an empty string.
                var locatorSerialNumber = string.Empty;
                this.Invoke((MethodInvoker)(() => {
                    // A SelectedIndex of -1 means no locator is chosen; returning early leaves the
                    // serial number empty.
                    if (integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex == -1) return;

                    locatorSerialNumber = integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem.ToString();
                }));

                // open survey file

                var szSurveyFileName = FileName(locatorSerialNumber);

                // Loads the file into the MRXData singleton, and the loop below reads its
                // SurveyData.UnitSurveyData, so the read must come first.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData.MRXData.Instance.ReadSurveyFile(szSurveyFileName);

                // Date and distance formats are fetched once here rather than once per record.
                var dateFormat = MRXRegistry.Instance.GetDateFormat();
                var distanceFormat = MRXRegistry.Instance.GetDistanceFormat();

                // add Survey values to MRXDataTable
                foreach (var unitSurveyData in Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData.MRXData.Instance.SurveyData.UnitSurveyData)
                {
                    // NewRow takes the schema just built, so every column name indexed below must
                    // be one of those added above.
                    var surveyDataRow = MRXDataTable.Instance.mDataTable.NewRow();
                    var surveyAdditionalData = new UnitSurveyAdditionalData();
                    // Unpacks the locator's AdditionalData into separate fields; the protocol,
                    // compass, arrows, antenna, accessory, sonde, battery, volume and overload
                    // columns all come from it.
                    surveyAdditionalData.ConvertToStructure(unitSurveyData.LocatorData.AdditionalData);

                    // this is the source of the log display values
                    surveyDataRow[szSurveyLogColHdr] = unitSurveyData.LocatorData.EepromFileIndex;
                    // The description entered by the user for the record goes into the reference
                    // column.
                    surveyDataRow[surveyReferenceColumnName] = unitSurveyData.UserData.Description;
                    // Casting to the enum stores its name text in the string column; a raw number
                    // with no enum name shows as its digits.
                    surveyDataRow[szSurveyModeColHdr] = (OperatingMode)unitSurveyData.LocatorData.Mode;
                    surveyDataRow[szSurveyGpsDistanceColHdr] = unitSurveyData.GpsDistance.ToString("0.00");
                    surveyDataRow[szSurveyDepthColHdr] = ConvertToFormat(unitSurveyData.LocatorData.Depth, distanceFormat);
                    // Current is scaled by 1000 and kept to two decimals, so 0.0125 becomes
                    // "12.50".
                    surveyDataRow[szSurveyCurrentColHdr] = (unitSurveyData.LocatorData.Current * 1000).ToString("0.00");
                    surveyDataRow[szSurveyPhaseColHdr] = unitSurveyData.LocatorData.CDPhase.ToString("0.00");
                    surveyDataRow[szSurveySignalColHdr] = unitSurveyData.LocatorData.FaultFindSignal.ToString("0.00");
                    // Signal strength is scaled by 100 with one decimal, so 0.456 becomes "45.6".
                    surveyDataRow[szSurveySignalStrengthColHdr] = (unitSurveyData.LocatorData.SignalStrength*100).ToString("0.0");
                    // The NaN check is needed because Convert.ToUInt32 throws OverflowException on
                    // NaN. Other values round to the nearest whole number with ties going to even,
                    // so 12.5 gives "12" and 13.5 gives "14".
                    surveyDataRow[szSurveyGainColHdr] = float.IsNaN(unitSurveyData.LocatorData.Gain) ? "NaN" : Convert.ToUInt32(unitSurveyData.LocatorData.Gain).ToString();
                    // A NaN frequency is shown as the text "NaN"; any other value is kept to two
                    // decimals.
                    surveyDataRow[szSurveyFrequencyColHdr] = float.IsNaN(unitSurveyData.LocatorData.LocateFrequency) ? "NaN" : unitSurveyData.LocatorData.LocateFrequency.ToString("0.00");
                    surveyDataRow[szSurveyProtocolColHdr] = surveyAdditionalData.ProtocolId;
                    // A compass angle of exactly 511 is shown as "NONE"; any other value is shown
                    // as its number.
                    surveyDataRow[szSurveyCompassAngleColHdr] = surveyAdditionalData.CompassAngle == 511 ? "NONE" : surveyAdditionalData.CompassAngle.ToString();
                    surveyDataRow[szSurveyLeftRightArrowsColHdr] = (LeftRightArrows)surveyAdditionalData.LeftRightArrows;

                    // Serial numbers containing "/71" or "/81" decode the antenna mode with the
                    // AntennaModeBlackBird enum; all others use AntennaMode.
                    if (locatorSerialNumber.Contains("/71") || locatorSerialNumber.Contains("/81"))
                    {
                        
                        // The enum name is written first and then overwritten on the next line
                        // only when the raw value is 7.
                        surveyDataRow[szSurveyAntennaModeColHdr] = (AntennaModeBlackBird)surveyAdditionalData.AntennaMode;
                        // When the mode is not 7, the cell is assigned its own current value, so
                        // the enum name from the line above stays.
                        surveyDataRow[szSurveyAntennaModeColHdr] = (surveyAdditionalData.AntennaMode == 7) ? "PEAK+" : surveyDataRow[szSurveyAntennaModeColHdr];
                    }
                    else
                    {
                        // Non-matching serial numbers, including the empty string when no locator
                        // is selected, take this branch.
                        surveyDataRow[szSurveyAntennaModeColHdr] = (AntennaMode)surveyAdditionalData.AntennaMode;
                    }
                    
                    surveyDataRow[szSurveyAccessoryTypeColHdr] = (AccessoryType)surveyAdditionalData.AccessoryType;
                    surveyDataRow[szSurveySondeLineColHdr] = (SondeLine)surveyAdditionalData.SondeLine;
                    surveyDataRow[szSurveyBatteryColHdr] = (Battery)surveyAdditionalData.Battery;
                    surveyDataRow[szSurveyVolumeColHdr] = (Volume)surveyAdditionalData.Volume;
                    surveyDataRow[szSurveyOverloadFlagColHdr] = (NoYes)surveyAdditionalData.OverloadFlag;
                    // The GPS mode here comes from the locator record, while the remaining GPS
                    // columns come from GpsData.
                    surveyDataRow[szSurveyGpsModeColHdr] = (GpsMode)unitSurveyData.LocatorData.LocatorGpsMode;
                    surveyDataRow[szSurveyMarkerTypeColHdr] = (MarkerType)unitSurveyData.MrxData.Type;
                    // Marker depth uses the same distance format as the locator depth, so both
                    // columns show the same units.
                    surveyDataRow[szSurveyMarkerDepthColHdr] = ConvertToFormat(unitSurveyData.MrxData.Depth, distanceFormat);
                    surveyDataRow[szSurveyMarkerSignalColHdr] = unitSurveyData.MrxData.Signal.ToString("0.00");
                    // Marker gain is rounded the same way as locator gain but has no NaN check.
                    surveyDataRow[szSurveyMarkerGainColHdr] = Convert.ToUInt32(unitSurveyData.MrxData.Gain).ToString();
                    surveyDataRow[szSurveyRtcDateColHdr] = unitSurveyData.RtcData.Date.ConvertDateToString(dateFormat);
                    surveyDataRow[szSurveyRtcTimeColHdr] = unitSurveyData.RtcData.Time.AsString();
                    surveyDataRow[szSurveyRtcUpdatedColHdr] = (RtcUpdated)unitSurveyData.RtcData.GpsRtcUpdate;
                    // The GPS day, month and year are put into a Date, with the year narrowed to
                    // short, so they are formatted like the RTC date.
                    var gpsDate = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date(unitSurveyData.GpsData.Day, unitSurveyData.GpsData.Month, (short)unitSurveyData.GpsData.Year);
                    surveyDataRow[szSurveyGpsDateColHdr] = gpsDate.ConvertDateToString(dateFormat);
                    surveyDataRow[szSurveyUtcColHdr] = unitSurveyData.GpsData.UTC;
                    // Latitude is shown as an absolute value with six decimals and the sign moves
                    // to the direction column, so -33.8688 becomes "33.868800" with "SOUTH".
                    surveyDataRow[szSurveyLatAngColHdr] = Math.Abs(unitSurveyData.GpsData.Latitude).ToString("n6");
                    // Zero counts as non-negative, so a latitude of 0 is labelled NORTH and a
                    // longitude of 0 is labelled EAST.
                    surveyDataRow[szSurveyLatDirColHdr] = unitSurveyData.GpsData.Latitude >= 0 ? "NORTH" : "SOUTH";
                    surveyDataRow[szSurveyLongAngColHdr] = Math.Abs(unitSurveyData.GpsData.Longitude).ToString("n6");
                    surveyDataRow[szSurveyLongDirColHdr] = unitSurveyData.GpsData.Longitude >= 0 ? "EAST" : "WEST";
                    surveyDataRow[szSurveyGpsFixColHdr] = (GpsFix)unitSurveyData.GpsData.GpsFix;
                    surveyDataRow[szSurveyNumberSatellitesColHdr] = unitSurveyData.GpsData.NumberSatellites;
                    surveyDataRow[szSurveyHorizontalDilutionColHdr] = unitSurveyData.GpsData.HorizontalDilution.ToString("0.00");
                    surveyDataRow[szSurveyAltitudeValueColHdr] = unitSurveyData.GpsData.Altitude;
                    // Altitude units are mapped through ToAltitudeUnits, while geoid units below
                    // are a plain enum cast.
                    surveyDataRow[szSurveyAltitudeUnitsColHdr] = ToAltitudeUnits(unitSurveyData.GpsData.AltitudeUnits);
                    surveyDataRow[szSurveyGeoidValueColHdr] = unitSurveyData.GpsData.GeoID.ToString("0.00");
                    surveyDataRow[szSurveyGeoidUnitsColHdr] = (GeoidUnits)unitSurveyData.GpsData.GeoIDUnits;
                    surveyDataRow[szSurveyDgpsTimeColHdr] = unitSurveyData.GpsData.DgpsTime;
                    surveyDataRow[szSurveyDgpsIdColHdr] = unitSurveyData.GpsData.DgpsID;
                    surveyDataRow[szSurveyTimeReferenceColHdr] = (TimeReference)unitSurveyData.GpsData.TimeReference;  
                    
                    // Each row is added once all of its cells are set, so Rows.Count equals the
                    // number of survey records read.
                    MRXDataTable.Instance.mDataTable.Rows.Add(surveyDataRow);
                }

                // Column trimming runs only after the rows exist, because
                // ApplySurveyMeasurementsFieldSelection returns early on a table with no rows.
                ApplySurveyMeasurementsFieldSelection();

                // update rows and columns values
                MRXDataTable.Instance.mRows = MRXDataTable.Instance.mDataTable.Rows.Count;
                // The counts are taken after the field selection, so mColumns is the number of
                // visible columns, not the number created above.
                MRXDataTable.Instance.mColumns = MRXDataTable.Instance.mDataTable.Columns.Count;

            }
            catch (Exception e)
            {
                // The log tag names SurveyForm, not this class, and every handler in this file
                // uses that same prefix.
                ExceptionLog.Instance.Write("SurveyForm.PopulateSurveyMeasurementsGrid", e);
            }
        }

        #endregion
        #region ApplySurveyMeasurementsFieldSelection method

		/// <summary>
		/// Applies the field selections to the survey measurements grid.
		/// </summary>
		public void ApplySurveyMeasurementsFieldSelection()
        {
            // Errors here, such as a display-index name that matches no column, are logged and
            // stop the reordering part way through.
            try
            {
                // Use string names from data grid
                var visibleFields = new List<string>();
                // GetVisibleFields fills the list passed by reference with the column names that
                // should stay.
                SurveyCollectionData.SurveyCollectionData.Instance.GetVisibleFields(ref visibleFields);

                var numVisibleFields = visibleFields.Count;

                // With no visible fields, no columns or no rows, nothing is removed, so an empty
                // survey file keeps all columns.
                if (numVisibleFields == 0 || MRXDataTable.Instance.mDataTable.Columns.Count == 0 || MRXDataTable.Instance.mDataTable.Rows.Count == 0) return;

                // Columns are gathered first and removed in a second loop, because removing from
                // DataColumnCollection while enumerating it throws InvalidOperationException.
                var columnsToRemove = new List<DataColumn>();

                //Remove Columns
                foreach (DataColumn column in MRXDataTable.Instance.mDataTable.Columns)
                {
                    var columnName = column.ColumnName;
                    // Matching uses the column name exactly, so visible field names must equal the
                    // header strings used when the columns were created.
                    if (!visibleFields.Contains(columnName)) columnsToRemove.Add(column);
                }

                foreach (var column in columnsToRemove)
                {
                    // Removing a column also drops its values from every row.
                    MRXDataTable.Instance.mDataTable.Columns.Remove(column);
                }

                columnsToRemove.Clear();

                //Reorder columns
                for (var i = 0; i < numVisibleFields; i++)
                {
                    // Columns are placed from left to right, so an earlier column keeps its
                    // position as later ones are set. For visible fields Log and Depth with Depth
                    // at display index 0, Depth moves to ordinal 0 and Log then goes to 1. If a
                    // name matches no column, the indexer returns null and SetOrdinal throws into
                    // the catch.
                    var fieldName = SurveyCollectionData.SurveyCollectionData.Instance.GetNameFromDisplayIndex(i);
                    MRXDataTable.Instance.mDataTable.Columns[fieldName].SetOrdinal(i);
                }
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("SurveyForm.ApplySurveyMeasurementsFieldSelection", e);
            }
        }

        #endregion

        #region UI input event handlers

        #region Menu tab event handlers
        /// <summary>
        /// The three option controls and the dialog share KmlOptionsColorDialog, so custom colours
        /// picked in any tab end up in the same dialog.
        /// </summary>
        private void KmlOptionsToolStripButton_Click(object sender, EventArgs e)
        {
            // This control edits the placemark colour settings that are saved or reloaded when the
            // dialog closes.
            var placemarkDescriptorColorOptionsControl = new SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl
            {
                ColorDialog = KmlOptionsColorDialog
            };

            // This control edits displayedDataTabSettings, which is saved on OK and reloaded on
            // Cancel below.
            var displayedDataControl = new SurveyMeasurementLogDisplayedMapDataControl();

            // selectablePlacemarkDescriptorFields lists the fields the dialog lets the user choose
            // for placemark descriptions.
            var surveyMeasurementLogKmlOptionsForm = new KmlOptionsForm(selectablePlacemarkDescriptorFields)
            {
                Text = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.SurveyMeasurementLogKMLOptionsText", "Survey Measurement Log KML Options"),
                PlacemarkDescriptorColorOptionsControl = placemarkDescriptorColorOptionsControl,
                DisplayedMapDataControl = displayedDataControl,
                ColorDialog = KmlOptionsColorDialog
            };

            // Reset requests change the settings in memory only; nothing is stored until the
            // dialog returns OK.
            surveyMeasurementLogKmlOptionsForm.PlacemarkDescriptorFieldVisibilitiesResetRequest += (objectSender, eventArgs) =>
            {
                surveyMeasurementLogFieldKmlVisibilities.InMemoryReset();
                // The placemark field bindings are rebuilt after the reset so the dialog shows the
                // default visibilities.
                ForceKmlPlacemarkDescriptorRebind();
            };

            placemarkDescriptorColorOptionsControl.PlacemarkDescriptorColorResetRequest += (objectSenderColor, eventArgsColor) =>
            {
                // Resets only the colour settings in memory; Cancel below reloads them from
                // storage.
                surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.InMemoryReset();
            };

            displayedDataControl.MapDisplayedDataResetRequest += (objectSender, eventArgs) =>
            {
                // A Cancel result reloads displayedDataTabSettings, so this reset is kept only
                // when the dialog returns OK.
                displayedDataTabSettings.InMemoryReset();
            };

            // The switch handles only OK and Cancel; any other dialog result leaves the in-memory
            // edits as they are.
            switch (surveyMeasurementLogKmlOptionsForm.ShowDialog())
            {
                case DialogResult.OK:
                    // OK stores the custom colours and every setting group, including any resets
                    // made while the dialog was open.
                    KmlOptionsColorDialog.SaveColorDialogCustomColors(colorDialogCustomColors);
                    surveyMeasurementLogFieldKmlVisibilities.SaveEveryValue();
                    surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SaveEveryValue();
                    displayedDataTabSettings.SaveEveryValue();
                    break;
                case DialogResult.Cancel:
                    // Cancel reloads each group from storage, which drops both edits and in-memory
                    // resets.
                    ReloadKmlPlacemarkDescriptorVisibilities();
                    surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Reload();
                    displayedDataTabSettings.Reload();
                    break;
            }
        }
        #endregion

        #region UI element event handlers

        #region surveyMeasurementLogsDataGridView event handlers

        /// <summary>
        /// Rebuilds button captions, the reference box and enabled states whenever the grid
        /// selection changes.
        /// </summary>
        private void SurveyMeasurementLogsDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            var languageDataInstance = LanguageData.Instance;

            // The SelectedRows count drives every caption and enabled state set below.
            var selectedRowCount = surveyMeasurementLogsDataGridView.SelectedRows.Count;
            var anySelectedRows = selectedRowCount > 0;
            // A null suffix adds nothing when interpolated, so captions gain " (3)" only while
            // three rows are selected.
            var selectedRowCountText = anySelectedRows ? $" ({selectedRowCount})" : null;

            // With no selection the count is every row in the grid, so two selected rows give
            // "Delete 2 Logs from PC" and an unselected grid of five rows gives "Delete 5 Logs
            // from PC". The text built here is the fallback passed to GetTagFromName.
            var deleteSelectedLogsButtonText = $"Delete {(anySelectedRows ? selectedRowCount : surveyMeasurementLogsDataGridView.Rows.Count)} Log{(selectedRowCount == 1 ? null : "s")} from PC";
            deleteSurveyMeasurementLogsToolStripButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.DeleteSurveyMeasurementsToolStripButton.Text", deleteSelectedLogsButtonText);

            // Both drop-down captions get the same selected-row suffix.
            referenceSurveyMeasurementLogsToolStripDropDownButton.Text = $"{languageDataInstance.GetTagFromName("MRXManager.SurveyForm.ReferenceSurveyMeasurementsToolStripDropDownButton.Text", "Reference")}{selectedRowCountText}";
            mSurveyMeasurementsExportToolStripDropDownButton.Text = $"{languageDataInstance.GetTagFromName("MRXManager.SurveyForm.SurveyMeasurementsExportToolStripDropDownButton.Text", "Export")}{selectedRowCountText}";

            // Grab the selected surveyMeasurementLogs rows' reference
            var selectedLogReferences = anySelectedRows
                ? GetSelectedRows()
                    .Select(row => surveyMeasurementLogs[row.Index].Reference)
                    .Select(reference =>
                    {
                        // Empty references become null so they collapse into one distinct value.
                        // References "A", "" and "A" give {"A", null}, a count of 2, and the box
                        // is cleared; if every selected log has "A", the box shows "A".
                        if (!string.IsNullOrEmpty(reference))
                        {
                            return reference;
                        }

                        return null;
                    }).Distinct()
                : Enumerable.Empty<string>();

            // Show the reference only when all selected logs share a single one
            referenceControl.Text = selectedLogReferences.Count() == 1
                ? selectedLogReferences.Single()
                : null;

            // Update the buttons to enabled/disabled based on rows selected
            referenceSurveyMeasurementLogsToolStripDropDownButton.Enabled = anySelectedRows;
            // The export drop-down and both of its spreadsheet items are enabled only while at
            // least one row is selected.
            mSurveyMeasurementsExportToolStripDropDownButton.Enabled = anySelectedRows;
            mExportToCSVSurveyMeasurementsToolStripMenuItem.Enabled = anySelectedRows;
            mExportToXLSSurveyMeasurementsToolStripMenuItem.Enabled = anySelectedRows;

            // Grid row indices are used directly as positions in surveyMeasurementLogs, so the
            // grid rows must stay in the same order as that list.
            var selectedSurveyMeasurementLogs = new List<TaggableLog<SurveyMeasurementLogData>>();

            // SelectedRows does not come in grid order, so the indices are sorted first and the
            // logs are passed on in ascending row order.
            surveyMeasurementLogsDataGridView.SelectedRows
                .Cast<DataGridViewRow>()
                .Select(dataGridViewRow => dataGridViewRow.Index)
                .OrderBy(index => index)
                .ToList()
                .ForEach(index => selectedSurveyMeasurementLogs.Add(surveyMeasurementLogs[index]));

            // This helper gets the selected logs and sets the caption and enabled state of the KML
            // export item from them.
            SetKmlExportMenuItemTextAndEnabledState(
                exportSelectedToKmlToolStripMenuItem,
                selectedSurveyMeasurementLogs,
                LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.exportSelectedToKmlToolStripMenuItem.Text",
                    "Export Selected Rows to KML"));
        }

        #endregion surveyMeasurementLogsDataGridView event handlers

        #region FieldChooserSurveyMeasurementLogsToolStripButton event handlers

        /// <summary>
        /// Opens the field chooser on the grid's current columns and, on OK, applies and stores
        /// each column's visibility and position.
        /// </summary>
        private void FieldChooserSurveyMeasurementLogsToolStripButton_Click(object sender, EventArgs e)
        {
            // The chooser is filled from the grid's columns each time it opens, so it starts from
            // their current state.
            fieldChooserForm.Populate(surveyMeasurementLogsDataGridView.Columns.Cast<DataGridViewColumn>(), true);

            var result = fieldChooserForm.ShowDialog();
            // Any result other than OK leaves the grid and the stored settings unchanged.
            if (result != DialogResult.OK) return;

            // The item's position in FieldSelectionItems becomes the column's DisplayIndex, so the
            // third item gets DisplayIndex 2.
            foreach (var fieldTuple in fieldChooserForm.FieldSelectionItems.Select((fieldSelectionItem, index) => new
            {
                fieldSelectionItem,
                index
            }))
            {
                var fieldSelectionItem = fieldTuple.fieldSelectionItem;
                var fieldName = fieldSelectionItem.Name;

                // Single throws if no column, or more than one column, has this DataPropertyName;
                // this handler does not catch that.
                var updatedColumn = surveyMeasurementLogsDataGridView.Columns
                    .Cast<DataGridViewColumn>()
                    .Single(column => column.DataPropertyName == fieldName);

                var fieldVisibility = fieldSelectionItem.IsChecked;
                var fieldDisplayIndex = fieldTuple.index;

                // The grid is updated before the settings are written, so a missing setting still
                // changes the display for this session.
                updatedColumn.Visible = fieldVisibility;
                updatedColumn.DisplayIndex = fieldDisplayIndex;

                try
                {
                    // A missing setting property only logs a warning; the loop goes on with the
                    // other fields.
                    surveyMeasurementLogColumnVisibilities[fieldName] = fieldVisibility;
                }
                catch (SettingsPropertyNotFoundException settingsPropertyNotFoundException)
                {
                    log.Warn($"Failed to write the {fieldName} column visibility setting of {fieldVisibility} to the application configuration because no such setting exists.  The value of this setting will be lost when this process ends.", settingsPropertyNotFoundException);
                }

                try
                {
                    // The display-index write is caught on its own, so a failure here does not
                    // undo the visibility stored just above.
                    surveyMeasurementLogColumnDisplayIndices[fieldName] = fieldDisplayIndex;
                }
                catch (SettingsPropertyNotFoundException settingsPropertyNotFoundException)
                {
                    log.Warn($"Failed to write the {fieldName} column visibility setting of {fieldDisplayIndex} to the application configuration because no such setting exists.  The value of this setting will be lost when this process ends.", settingsPropertyNotFoundException);
                }
            }

            // Both settings objects are saved once, after every field has been written.
            surveyMeasurementLogColumnVisibilities.Save();
            surveyMeasurementLogColumnDisplayIndices.Save();
        }

        #endregion FieldChooserSurveyMeasurementLogsToolStripButton event handlers

        #region locatorSerialNumberToolStripComboBox event handlers

        /// <summary>
        /// Event Handler for Locator DropDown
        /// </summary>
        private void FieldEventHandler(object source, EventArgs e)
        {
            // When the locator changes, the filter items, filter text and filter column are
            // cleared before the logs are loaded again, so the old filter is not applied to the
            // new logs.
            try
            {
                //Clear filter
                mFilterToolStripComboBox.Items.Clear();
                mFilterToolStripTextBox.Clear();
                mszFilterText   = string.Empty;
                mszFilterColumn = string.Empty;

                // The survey measurements are loaded again through
                // RunPopulateSurveyMeasurementsThread, as the Apply and Cancel handlers also do.
                RunPopulateSurveyMeasurementsThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.FieldEventHandler", ex);
            }
        }

        #endregion locatorSerialNumberToolStripComboBox event handlers

        #region mFilter event handlers
        /// <summary>
        /// Applies the filter when Enter is pressed
        /// </summary>
        private void mFilterToolStripTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only Enter triggers this and it goes through the Apply handler; every other key
                // just edits the text.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    mFilterApplyToolStripButton_Click(sender, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.mFilterToolStripTextBox_KeyPress", ex);
            }
        }

        /// <summary>
        /// Apply filter and re-populate the survey measurements
        /// </summary>
        private void mFilterApplyToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // mszFilterText already follows every edit through the TextChanged handler, so no
                // extra step is needed before loading again.
                RunPopulateSurveyMeasurementsThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.mFilterApplyToolStripButton_Click", ex);
            }
        }

        /// <summary>
        /// Clear the filter parameters
        /// Re-populate the survey measurements
        /// </summary>
        private void mFilterCancelToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Both stored filter values are cleared before the controls, so the load that
                // follows uses no filter.
                mszFilterText   = string.Empty;
                mszFilterColumn = string.Empty;

                mFilterToolStripTextBox.Clear();
                // Setting index 0 needs at least one item in the filter combo; with none it
                // throws, the catch logs it, and the load below does not run.
                mFilterToolStripComboBox.SelectedIndex = 0;

                // Loading again with the filter cleared brings back all the rows.
                RunPopulateSurveyMeasurementsThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.mFilterCancelToolStripButton_Click", ex);
            }
        }

        private void mFilterToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every edit updates the stored filter text, but rows are refilled only by Apply,
                // Enter, Cancel, a locator change or a new depth format.
                mszFilterText = mFilterToolStripTextBox.Text;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyForm.mFilterToolStripTextBox_TextChanged", ex);
            }
        }
        #endregion mFilter event handlers

        #endregion UI element event handlers

        #endregion UI input event handlers
    }
}
