/*
 * Exports the survey measurement logs chosen in the grid to a KML file, and refreshes the grid and
 * toolbar when the serial number selection or depth format changes. ExportToKML matches grid rows
 * to entries of surveyMeasurementLogs by position, keeps those with GPS data, serializes a kml
 * object with pushpin styles and placemark folders, then opens the file. The
 * CreateKmlPlacemarkDescriptor overloads turn one log and its horizontal cable location into
 * descriptor text with an optional bar chart. RunPopulateSurveyMeasurementsThread empties the
 * table, starts a background thread and shows a modal wait dialog.
 */
namespace MRXManager.LogRecordControls {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using MRXManager.PleaseWaitForm;
    using Rentadex.Bellelor.Data.DataGridView;
    using Rentadex.Bellelor.Data.Security.Ciphering;
    using Rentadex.Bellelor.Device.Interfaces;
    using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
    using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
    using Rentadex.Bellelor.Desktop.WinForms;
    using Rentadex.Bellelor.Desktop.WinForms.Kml;
    using Rentadex.Bellelor.Desktop.WinForms.Kml.Export;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
    using Rentadex.Bellelor.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class SurveyMeasurementLogsForm : UserControl {
        /// <summary>
        /// Does nothing when the user cancels the dialog. A message appears only when no log
        /// qualifies; otherwise the file is written and opened.
        /// </summary>
        private void ExportToKML() {
            // The dialog opens in the user's application data folder with a name from
            // ExportFilename, and asks before overwriting an existing file.
            var saveFileDialog = new SaveFileDialog {
                InitialDirectory = FileManagement.UserApplicationDataDirectory,
                OverwritePrompt = true,
                FileName = ExportFilename(),
                Filter = "KML Files (*.kml)|*.kml"
            };
            // Grid row indices that qualify for export: the selected rows (every row when exporting
            // all) that the table shows. With filtering on, a row qualifies only if its satellite
            // count also reaches the minimum.
            var exportableIndices = surveyMeasurementLogsDataGridView.Rows.Cast<DataGridViewRow>().Where(dataGridViewRow => (isExportAll || dataGridViewRow.Selected) && (displayedDataTabSettings.FilterDisplayedData ? dataGridViewRow.Visible && Convert.ToInt32(dataGridViewRow.Cells[DataGridViewManagement.SurveyMeasurementLogs.NumberOfSatellitesDataGridViewTextBoxColumn.Name].Value) >= displayedDataTabSettings.MinimumNumberOfSatellites : dataGridViewRow.Visible)).Select(dataGridViewRow => dataGridViewRow.Index).ToArray();
            // The flag is copied into a local, so the lambda below reads a fixed value.
            // MinimumNumberOfSatellites is still read from the settings each time the query runs.
            var filterDisplayedData = displayedDataTabSettings.FilterDisplayedData;
            // Grid row index i is matched to element i of surveyMeasurementLogs, so this relies on
            // the grid rows staying in the same order as the list. Only a log with GPS data can be
            // placed on the map, so the others are left out. The satellite test is repeated here
            // against the log value itself.
            var exportableSurveyMeasurementLogs = surveyMeasurementLogs.Where((surveyMeasurementLog, index) => exportableIndices.Contains(index) && DoesLogHaveGpsData(surveyMeasurementLog.Value) && (filterDisplayedData ? surveyMeasurementLog.Value.NumberOfSatellites >= displayedDataTabSettings.MinimumNumberOfSatellites : true));
            // The query is lazy. It is evaluated here for Any and again by ToArray below, so the grid and
            // settings must not change in between.
            var exportableExists = exportableSurveyMeasurementLogs.Any();
            // Because && short-circuits, the save dialog is not shown when nothing qualifies.
            // Cancelling falls through both branches without a message.
            if (exportableExists && saveFileDialog.ShowDialog() == DialogResult.OK) {
                var filename = saveFileDialog.FileName;
                // The path is stored before the file is written, so the field holds it even if
                // writing later throws.
                surveyMeasurementLogsExportFilePath = filename;
                // Any whole index modulo 1 is 0 (for example, index 3 gives 3 % 1 = 0), so every
                // exportable log is kept. ToArray evaluates the lazy query for the last time here.
                var surveyMeasurementLogsToExport = exportableSurveyMeasurementLogs.Where((surveyMeasurementLogToExport, index) => (Decimal)index % Convert.ToDecimal(1) == 0m).ToArray();
                // Read once, so the connector line style and the placemarks built below agree on
                // whether connectors are drawn.
                var displayPlacemarkConnectors = connectorsPlacemarkSettings.DisplayPlacemarkConnectors;

                // The using block closes the file before Process.Start below opens it, so the viewer sees
                // the complete KML.
                using (StreamWriter streamWriter = new StreamWriter(filename)) {
                    // The serializer is built for the kml root type, so the object graph below
                    // sets the element layout of the file.
                    var xmlSerializer = new XmlSerializer(typeof(kml));
                    // The document is named after the chosen file path. A style map links the
                    // normal and highlight states to two pushpin styles.
                    var kml = new kml {
                        Document = new kmlDocument {
                            name = filename,
                            StyleMap = new kmlDocumentStyleMap {
                                id = "msn_pushpin",
                                Pair = new kmlDocumentStyleMapPair[] { new kmlDocumentStyleMapPair {
                                        // These style URLs are the ids of the two styles below
                                        // with a leading '#', so the ids and URLs must be changed
                                        // together.
                                        key = "normal",
                                        styleUrl = "#sn_pushpin"
                                    }, new kmlDocumentStyleMapPair {
                                        key = "highlight",
                                        styleUrl = "#sh_pushpin"
                                    } }
                            },
                            Style = new kmlDocumentStyle[] { new kmlDocumentStyle {
                                    // Normal pushpin: the icon URL comes from
                                    // kmlPlacemarkIconTypeUrls keyed by the selected icon resource
                                    // name, the hot spot is 20 by 2 pixels, and the percentages
                                    // become KML scales (150 gives 1.5). Items holds the icon, hot
                                    // spot, color string and scale in that order.
                                    id = "sn_pushpin",
                                    IconStyle = new kmlDocumentStyleIconStyle {
                                        Items = new Object[] { new kmlDocumentStyleIconStyleIcon {
                                            // The same key lookup is used for the highlight style,
                                            // so both states show the same icon image.
                                            href = kmlPlacemarkIconTypeUrls[iconPlacemarkTabSettings.SelectedPlacemarkIconTypeImageResourceName]
                                        }, new kmlDocumentStyleIconStyleHotSpot {
                                            x = 20,
                                            y = 2,
                                            xunits = "pixels",
                                            yunits = "pixels"
                                        }, iconPlacemarkTabSettings.PlacemarkIconNormalColor.ToKmlHexadecimalColorString(), (Decimal)iconPlacemarkTabSettings.PlacemarkIconScale / 100
                                    }
                                },
                                    LabelStyle = new kmlDocumentStyleLabelStyle {
                                        color = labelPlacemarkTabSettings.PlacemarkLabelNormalColor.ToKmlHexadecimalColorString(),
                                        scale = (Decimal)labelPlacemarkTabSettings.PlacemarkLabelSize / 100
                                    }
                                }, new kmlDocumentStyle {
                                    id = "sh_pushpin",
                                    IconStyle = new kmlDocumentStyleIconStyle {
                                        Items = new Object[] { new kmlDocumentStyleIconStyleIcon {
                                            // The highlight style copies the normal style and
                                            // differs only in the highlight icon and label colors.
                                            href = kmlPlacemarkIconTypeUrls[iconPlacemarkTabSettings.SelectedPlacemarkIconTypeImageResourceName]
                                        }, new kmlDocumentStyleIconStyleHotSpot {
                                            x = 20,
                                            y = 2,
                                            xunits = "pixels",
                                            yunits = "pixels"
                                        }, iconPlacemarkTabSettings.PlacemarkIconHighlightColor.ToKmlHexadecimalColorString(), (Decimal)iconPlacemarkTabSettings.PlacemarkIconScale / 100
                                    }
                                },
                                    LabelStyle = new kmlDocumentStyleLabelStyle {
                                        color = labelPlacemarkTabSettings.PlacemarkLabelHighlightColor.ToKmlHexadecimalColorString(),
                                        scale = (Decimal)labelPlacemarkTabSettings.PlacemarkLabelSize / 100
                                    }
                                }
                            }.Concat(displayPlacemarkConnectors ? new kmlDocumentStyle[] { new kmlDocumentStyle {
                                // Added only when connectors are displayed; otherwise the empty
                                // sequence leaves just the two pushpin styles. The line and
                                // polygon colors both take the connector color, and the width is
                                // the line thickness as a decimal.
                                id = "s_linestyle",
                                LineStyle = new kmlDocumentStyleLineStyle {
                                    color = connectorsPlacemarkSettings.PlacemarkConnectorColor.ToKmlHexadecimalColorString(),
                                    width = (Decimal)connectorsPlacemarkSettings.PlacemarkConnectorLineThickness
                                },
                                polystyle = new kmlDocumentPolyLineStyle { color = connectorsPlacemarkSettings.PlacemarkConnectorColor.ToKmlHexadecimalColorString() }
                            } } : Enumerable.Empty<kmlDocumentStyle>()).ToArray(),
                            Folder = CreateExportableKmlPlacemarks(surveyMeasurementLogsToExport, displayPlacemarkConnectors).ToArray()
                        }
                    };
                    // The whole document is written in one call; an exception here leaves a partly
                    // written file behind.
                    xmlSerializer.Serialize(streamWriter, kml);
                }

                // Opens the finished file with whatever program the system associates with .kml
                // files.
                Process.Start(filename);
            } else if (!exportableExists) {
                // "selected " is inserted only when exporting the selection, so the text reads
                // "None of the Survey…" when exporting all.
                MessageBox.Show($"None of the {(isExportAll ? "" : "selected ")}Survey Measurement Logs meet the KML Options “Minimum Number of Satellites” filter value of {displayedDataTabSettings.MinimumNumberOfSatellites}.  Please check the “Number of Satellites” column and/or reduce the “Minimum Number of Satellites” requirement in the KML Options Dialog in order to proceed with the KML export.", "Failed to export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the descriptor from the log, the selected fields looked up by name in
        /// placemarkDescriptorFieldsDictionary, the three descriptor colors and the chart array.
        /// TransformText turns it into the returned string. Field order follows
        /// selectablePlacemarkDescriptorFields.
        /// </summary>
        private String CreateKmlPlacemarkDescriptor(TaggableLog<SurveyMeasurementLogData> surveyMeasurementLog, DataTable horizontalCableLocationDataTable) {
            // Single throws unless exactly one selectable field is the HorizontalCableLocation bar
            // chart. The chart is added only when that field is selected. The first axis spans
            // positions 1 to 11 in steps of 1, matching the table's 11 columns. The second axis
            // spans 0 to 1, matching the one-hot values. Only the fields selected in the KML
            // options are described.
            return new SurveyMeasurementLogKmlPlacemarkDescriptor(surveyMeasurementLog, selectablePlacemarkDescriptorFields.Where(selectablePlacemarkDescriptorField => selectablePlacemarkDescriptorField.IsSelected).Select(visiblePlacemarkDescriptorField => placemarkDescriptorFieldsDictionary[visiblePlacemarkDescriptorField.Field.Name]), new PlacemarkDescriptorFormattingOptions(surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBackgroundColor, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorDataTextColor), selectablePlacemarkDescriptorFields.Single(selectablePlacemarkDescriptorField => selectablePlacemarkDescriptorField.ChartType == ChartType.BarChart && selectablePlacemarkDescriptorField.Field.Name == nameof(SurveyMeasurementLogData.HorizontalCableLocation)).IsSelected ? new Chart[] { new Chart(ChartType.BarChart, nameof(SurveyMeasurementLogData.HorizontalCableLocation), new ChartTitle(horizontalCableLocationColumnCaption, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartTitleTextColor), new ChartAxis(null, 1, 11, 1, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor, true), new ChartAxis(null, 0, 1, 1, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor, false), surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor, surveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor, 0, horizontalCableLocationDataTable) } : Enumerable.Empty<Chart>().ToArray()).TransformText();
        }

        /// <summary>
        /// Builds a one-row, 11-column table describing where the log's horizontal cable location
        /// falls, and passes it to the other overload.
        /// </summary>
        private String CreateKmlPlacemarkDescriptor(TaggableLog<SurveyMeasurementLogData> surveyMeasurementLog) {
            // The text is produced inside the using block, so the table is disposed only after the
            // descriptor no longer needs it.
            using (var horizontalCableLocationDataTable = new DataTable("HorizontalCableLocationDataTable")) {
                // The headers run ←5, ←4, ←3, ←2, ←1, 0, 1→ … 5→ (11 columns). Column index i is
                // named after HorizontalCableLocation value i + 1 in camel case plus "DataColumn",
                // so index 0 gets value 1 and header "←5".
                horizontalCableLocationDataTable.Columns.AddRange(Enumerable.Range(1, 5).OrderByDescending(number => number).Select(number => $"←{number}").Concat(new String[] { "0" }).Concat(Enumerable.Range(1, 5).Select(number => $"{number}→")).Select((columnHeader, index) => new DataColumn($"{((HorizontalCableLocation)(index + 1)).ToString().ToCamelCase()}DataColumn", typeof(Int32)) { Caption = columnHeader }).ToArray());
                // One-hot row: position n gets 1 only when the log's location value equals n. A
                // value of 4 gives 0,0,0,1,0,0,0,0,0,0,0, and a value outside 1 to 11 gives all
                // zeros.
                horizontalCableLocationDataTable.Rows.Add(Enumerable.Range(1, 11).Select(horizontalCableLocationEnumFieldIndex => Convert.ToInt32((Int32)surveyMeasurementLog.Value.HorizontalCableLocation == horizontalCableLocationEnumFieldIndex)).Cast<Object>().ToArray());
                return CreateKmlPlacemarkDescriptor(surveyMeasurementLog, horizontalCableLocationDataTable);
            }
        }

        /// <summary>
        /// Rebinds the grid to the stored log file of the chosen serial number and updates which
        /// toolbar buttons are enabled.
        /// </summary>
        private void IntegratedFinancialSystemsSerialNumberToolStripComboBox_SelectedIndexChanged(Object sender, EventArgs e) {
            var selectedIntegratedFinancialSystemsSerialNumber = integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem?.ToString();
            // This assignment also stores the path in surveyMeasurementLogsSourceFilePath. When
            // nothing is selected, both the path and the field become null, and that null is what
            // the grid is rebound with below. The file name is the enciphered declassified serial
            // number plus the configured log file format as its extension.
            var selectedSurveyMeasurementLogsFilePath = surveyMeasurementLogsSourceFilePath = selectedIntegratedFinancialSystemsSerialNumber != null ? Path.Combine(serializedSurveyMeasurementLogsDirectory, $"{FileNameCipherer.Encipher(IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(selectedIntegratedFinancialSystemsSerialNumber))}.{commonSettings.SerializedLogRecordFileFormat}") : null;
            // Both device checks run before rebinding, so the read and delete buttons reflect the
            // device and not the newly chosen file.
            var isDevicePluggedInAndSelected = IsDevicePluggedInAndSelected();
            var locatorHasSurveyMeasurementLogs = NumberOfSurveyMeasurementLogsOnLocator != 0;

            // Reading needs a selected, connected device that holds at least one survey
            // measurement log. Both operands are plain booleans, so & gives the same result as &&.
            readSurveyMeasurementLogsToolStripButton.Enabled = isDevicePluggedInAndSelected & locatorHasSurveyMeasurementLogs;
            // Delete is enabled whenever no device is connected and selected. Otherwise it is
            // enabled only if a stored file exists for the connected device's own serial number,
            // with the path built the same way as above.
            deleteSurveyMeasurementLogsToolStripButton.Enabled = !isDevicePluggedInAndSelected || File.Exists(Path.Combine(serializedSurveyMeasurementLogsDirectory, $"{FileNameCipherer.Encipher(IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(CurrentDeviceIntegratedFinancialSystemsSerialNumber))}.{commonSettings.SerializedLogRecordFileFormat}"));

            // Rebinding comes before the two checks below, so they count the selected rows of the
            // new data.
            SetBindingSourceDataSourceAndBackingModel(selectedSurveyMeasurementLogsFilePath);

            // The reference and export buttons need at least one selected row in the rebound grid.
            referenceSurveyMeasurementLogsToolStripDropDownButton.Enabled = surveyMeasurementLogsDataGridView.SelectedRows.Count > 0;
            mSurveyMeasurementsExportToolStripDropDownButton.Enabled = surveyMeasurementLogsDataGridView.SelectedRows.Count > 0;
        }

        /// <summary>
        /// The depth format has been changed in the options: the table is filled again, so its
        /// depths are shown in the new format.
        /// </summary>
        internal void DepthEvent(object source, MRXManager.Event.DepthEventArgs e) {
            // Refilling is skipped when the format did not actually change, so it does not rebuild
            // the grid for nothing.
            if (e.mOldFormat != e.mNewFormat) {
                ShowFilteredSurveyMeasurementLogs();
            }
        }

        /// <summary>
        /// ShowDialog blocks this caller until the wait dialog closes, while the background thread
        /// runs on its own. The table is cleared before the thread starts.
        /// </summary>
        private void RunPopulateSurveyMeasurementsThread() {
            try {
                // The table is emptied; its columns stay.
                SetBindingSourceDataSourceAndBackingModel(Enumerable.Empty<TaggableLog<SurveyMeasurementLogData>>());

                // Both events are reset before the new thread starts, so neither is left signalled
                // from an earlier run.
                mEventStopPopulateSurveyThread.Reset();
                mEventPopulateSurveyThreadStopped.Reset();
                // A new Thread object is made on every call and kept in mPopulateSurveyThread. Its
                // name makes it easy to identify in a debugger.
                mPopulateSurveyThread = new Thread(PopulateSurveyThreadFunction) {
                    Name = "Populate Survey List"
                };
                mPopulateSurveyThread.Start();

                // The localized text is looked up by tag name, with "Populating Data" used as the
                // default text.
                var tag = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.PopulatingData", "Populating Data");
                mPleaseWaitPopulateSurveyForm.SetText(tag);
                mPleaseWaitPopulateSurveyForm.ShowDialog();
            } catch (ObjectDisposedException ex) {
                // Reached when a disposed object is used, such as a wait form that has already
                // been closed. After logging, a new wait form is made and shown. A thread that has
                // already started is not started again.
                ExceptionLog.Instance.Write("SurveyForm.RunPopulateSurveyMeasurementsThread", ex);

                mPleaseWaitPopulateSurveyForm = new PleaseWaitForm();
                var tag = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.PopulatingData", "Populating Data");
                mPleaseWaitPopulateSurveyForm.SetText(tag);
                mPleaseWaitPopulateSurveyForm.ShowDialog();
            } catch (Exception e) {
                // Any other exception is only logged. No wait dialog is shown, and if the thread
                // has started it keeps running.
                ExceptionLog.Instance.Write("SurveyForm.RunPopulateSurveyMeasurementsThread", e);
            }
        }
    }
}
