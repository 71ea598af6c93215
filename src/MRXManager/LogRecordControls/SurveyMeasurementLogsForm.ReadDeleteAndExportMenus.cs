/*
 * Reads survey measurement logs from the connected locator, deletes stored logs, and exports them
 * to CSV, XLS or KML, with a haversine helper that gives the distance between consecutive GPS
 * fixes. A read starts a background thread and hands it two callbacks that use Invoke to run on
 * the UI thread: one moves the progress bar, the other saves the logs, fills the grid or reports
 * an error. While the thread runs, a modal please-wait dialog holds the UI. Exports share form
 * state: isExportAll selects all rows or only the selected ones, the export path is kept in a
 * field, and a new export thread is started for each export. File names follow a format code
 * stored in the registry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;
using MRXManager.ConnectionManager;
using MRXManager.MRXThread;
using MRXManager.PleaseWaitForm;
using MRXManager.SystemMessageData;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Processing;
using Rentadex.Bellelor.Serialization;

namespace MRXManager.LogRecordControls
{
    public partial class SurveyMeasurementLogsForm : UserControl
    {
        /// <summary>
        /// Returns the distance in meters from the previous row's position to this log's position.
        /// It returns 0 when this log has no latitude, no longitude or no GPS fix, and also when
        /// the previous row has no coordinates.
        /// </summary>
        private static double CalculateGpsDistance(TaggableLog<SurveyMeasurementLogData> surveyMeasurementLog, double? previousRowLatitude, double? previousRowLongitude, IEnumerable<TaggableLog<SurveyMeasurementLogData>> index)
        {
            if (surveyMeasurementLog.Value.Latitude != null && surveyMeasurementLog.Value.Longitude != null && surveyMeasurementLog.Value.GpsFix != GpsFix.None)
            {                
                // Mean Earth radius in kilometers; it is multiplied by 1000 below, so the result
                // is in meters.
                int radiusOfEarthInKilometers = 6371;
                
                // Without a previous position there is nothing to measure from, so control falls
                // through to return 0. This is the case for the first fix in a series.
                if (previousRowLatitude.HasValue && previousRowLongitude.HasValue)
                {
                    // Haversine formula
                    double distanceInRadiansBetweenLatitudes = DegreesToRadians((double)surveyMeasurementLog.Value.Latitude - (double)previousRowLatitude);
                    // The sign of both differences has no effect, because each one is only used
                    // through the square of a sine.
                    double distanceInRadiansBetweenLongitudes = DegreesToRadians((double)surveyMeasurementLog.Value.Longitude - (double)previousRowLongitude);
                    
                    // This is the haversine term a = sin²(Δlat/2) +
                    // cos(lat1)·cos(lat2)·sin²(Δlon/2). Example: 1° north on the same longitude
                    // gives Δlat ≈ 0.017453 rad and a ≈ 7.615e-5.
                    double haversineFormulaResult = Math.Sin(distanceInRadiansBetweenLatitudes / 2) * Math.Sin(distanceInRadiansBetweenLatitudes / 2) + 
                                                     Math.Cos(DegreesToRadians((double)previousRowLatitude)) * Math.Cos(DegreesToRadians((double)surveyMeasurementLog.Value.Latitude)) 
                                                     * Math.Sin(distanceInRadiansBetweenLongitudes / 2) * Math.Sin(distanceInRadiansBetweenLongitudes / 2);

                    // c = 2·atan2(√a, √(1−a)) is the central angle. Continuing the example, c ≈
                    // 0.017453, so the result is 6371 × 1000 × 0.017453 ≈ 111,195 m.
                    return (2 * radiusOfEarthInKilometers * 1000 * Math.Atan2(Math.Sqrt(haversineFormulaResult), Math.Sqrt(1 - haversineFormulaResult)));
                }
            }
            
            return 0;
        }

        /// <summary>
        /// Converts degrees to radians, which Math.Sin and Math.Cos expect. For example, 180
        /// becomes π and 90 becomes about 1.5708.
        /// </summary>
        private static double DegreesToRadians(double degrees)
        {
            double degreesToRadiansFactor = Math.PI / 180.0;

            return degrees * degreesToRadiansFactor;
        }

        /// <summary>
        /// Thread save action to update the progress bar because worker
        /// thread is not allowed to access UI elements directly
        /// </summary>
        /// <param name="value">The value to set the progress bar to</param>
        private void UpdateToolStripProgressBar(int value)
        {
            //check if access is needed 
            if (surveyMeasurementLogsRetrievalToolStripProgressBar.GetCurrentParent().InvokeRequired)
            {
                //yes, call Invoke to use method on main thread
                surveyMeasurementLogsRetrievalToolStripProgressBar.GetCurrentParent().Invoke(new Action<int>(UpdateToolStripProgressBar), value);
            }
            else
            {
                //no, set value property
                surveyMeasurementLogsRetrievalToolStripProgressBar.Value = value;
            }
        }

        /// <summary>
        /// Starts the reader thread and then blocks in the modal please-wait dialog. The thread
        /// reports back only through the two callbacks built here. Both callbacks marshal to the UI
        /// thread with Invoke, and each throws if the control handle was never created.
        /// </summary>
        private void RunReadSurveyMeasurementLogsThread(Version overallFirmwareVersion)
        {
            // A setting of 0 means no limit. It is turned into null further down.
            uint maximumLogsToReadFromRx = settings.MaximumSurveyMeasurementLogsPerRead;

            try
            {

                // The thread's entry point takes its input as one ReadParameter object, which is
                // passed to Start.
                Thread readSurveyMeasurementLogsThread = new Thread(SurveyMeasurementLogsThread.Read)
                {
                    Name = "Read Survey Measurement Logs Thread"
                };

                // insert parameter data
                uint numberOfLogsOnLocator = this.NumberOfSurveyMeasurementLogsOnLocator;
                // Reading never asks the device to delete logs from this path, so the
                // deleted-from-device flag in the save callback is only set if the reader itself
                // reports a deletion.
                bool deleteLogsAfterReading = false;

                // Called on the reader thread. Invoke blocks that thread until the UI thread has
                // applied the update, so progress updates stay in order.
                Action<Progress> UpdateProgress = (progress) =>
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(new Action<Progress>((mainThreadProgress) =>
                        {
                            // Convert.ToInt32 rounds half to even, so 42.5% shows as 42 and 43.5%
                            // as 44.
                            this.surveyMeasurementLogsRetrievalToolStripProgressBar.Value = Convert.ToInt32(mainThreadProgress.CurrentProgressPercentage);
                            // The "#.00" format drops a leading zero, so 0.5 shows as ".50%" and
                            // 42.567 shows as "42.57%".
                            this.surveyMeasurementLogsRetrievalToolStripProgressBar.ToolTipText = String.Format("{0:#.00}%", mainThreadProgress.CurrentProgressPercentage);
                            // This already runs on the UI thread, so the helper takes its else
                            // branch and sets the same value again.
                            UpdateToolStripProgressBar(this.surveyMeasurementLogsRetrievalToolStripProgressBar.Value);
                        }), progress);
                    }
                    else
                    {
                        // The exception is raised on the thread that called the action, which is
                        // the reader thread, so the catch below does not see it.
                        throw new InvalidOperationException("Unable to Invoke progress update action - IsHandleCreated is " + bool.FalseString + ".");
                    }
                };

                // Called once by the reader with the logs, the two deletion flags and an
                // exception, which may be null. The call returns the result of Invoke, and that
                // result is null for an Action.
                Func<IEnumerable<TaggableLog<SurveyMeasurementLogData>>, bool, bool, Exception, object> SaveSurveyMeasurementLogsAndPopulateDataGridViewPrefunctionedForThread = (surveyMeasurementLogs, wereLogsToBeDeletedFromDevice, wereLogsSuccessfullyDeletedFromDevice, exception) =>
                {
                    if (this.IsHandleCreated)
                    {
                        // The lambda's parameters are the same values passed at the end of the
                        // call. They are renamed only to show that they are used on the main
                        // thread.
                        return this.Invoke(new Action<IEnumerable<TaggableLog<SurveyMeasurementLogData>>, bool, bool, Exception>
                        (
                            (mainThreadSurveyMeasurementLogs, mainThreadWereLogsToBeDeletedFromDevice, mainThreadWereLogsSuccessfullyDeletedFromLocator, mainThreadException) =>
                            {
                                // The locator's log count is reset only when the device confirms
                                // the deletion. A failed deletion leaves the count as it was.
                                if (mainThreadWereLogsSuccessfullyDeletedFromLocator)
                                    this.NumberOfSurveyMeasurementLogsOnLocator = 0;
                                
                                // If the reader fails, the logs are neither saved nor shown; the
                                // error is written to the system message area and the log, and the
                                // wait dialog is closed.
                                if (mainThreadException == null)
                                    this.SaveSurveyMeasurementLogsAndPopulateDataGridView(mainThreadSurveyMeasurementLogs);
                                else
                                {
                                    var message = MRXManager.SystemMessageData.SystemMessageData.Instance;
                                    message.Text(mainThreadException.Message, MRXManager.SystemMessageData.SystemMessageData.Message.Error);
                                    log.Error(mainThreadException.Message, mainThreadException);
                                    message.Divider(MRXManager.SystemMessageData.SystemMessageData.Message.Error);
                                    // Closing the dialog here lets ShowDialog in the caller return
                                    // even though nothing was saved.
                                    pleaseWaitForm.Close(true); // Ensure please wait form is closed
                                }
                            }
                        ),
                        surveyMeasurementLogs, wereLogsToBeDeletedFromDevice, wereLogsSuccessfullyDeletedFromDevice, exception);
                    }
                    
                    // This throw is reached only when the handle is missing, because the branch
                    // above returns.
                    throw new InvalidOperationException("Unable to Invoke SaveSurveyMeasurementLogsAndPopulateDataGridView - IsHandleCreated is " + bool.FalseString + ".");
                };

                // Maps 0 to null (no limit) and keeps any other value as it is; for example, 500
                // stays 500.
                var thisMaximumLogsToReadFromRx = maximumLogsToReadFromRx > 0 ? (uint?)maximumLogsToReadFromRx : default(uint?);
                
                // The thread is started before ShowDialog. ShowDialog blocks until the dialog
                // closes, but it keeps pumping messages, so the Invoke calls from the reader can
                // still run while it is open.
                readSurveyMeasurementLogsThread.Start(
                    new SurveyMeasurementLogsThread.ReadParameter
                    (
                        numberOfLogsOnLocator,
                        deleteLogsAfterReading,
                        UpdateProgress,
                        SaveSurveyMeasurementLogsAndPopulateDataGridViewPrefunctionedForThread,
                        overallFirmwareVersion,
                        thisMaximumLogsToReadFromRx
                    )
                );

                // The text comes from the language table, with "Reading Data" used if the tag is
                // missing.
                pleaseWaitForm.SetText(LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.SurveyReadThread.ReadingData", "Reading Data"));
                // Returns only once the dialog is closed.
                pleaseWaitForm.ShowDialog();
            }
            catch (Exception exception)
            {
                // Catches failures in setting up the thread and the dialog only. Exceptions inside
                // the reader thread are not caught here.
                ExceptionLog.Instance.Write("SurveyForm.RunReadSurveyThread", exception);
            }
        }

        private void mReadSurveyMeasurementsToolStripButton_Click(object sender, EventArgs e)
        {
            // The firmware version string from the current connection is parsed into a Version and
            // passed to the reader.
            RunReadSurveyMeasurementLogsThread(VersionCommands.ParseOverallFirmwareVersion(MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.OverallVersion));
        }

        /// <summary>
        /// Runs only when a serial number is selected in the combo box and the user confirms. If no
        /// rows or all rows are selected, the stored file is deleted; otherwise only the unselected
        /// logs are kept and written back to disk.
        /// </summary>
        private void DeleteSurveyMeasurementLogsToolStripButton_Click(object sender, EventArgs e)
        {
            const MessageBoxButtons MESSAGEBOX_BUTTON = MessageBoxButtons.YesNo;
            const MessageBoxIcon MESSAGEBOX_ICON = MessageBoxIcon.Question;
            string title = LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.Text", Assembly.GetExecutingAssembly().GetName().Name);
            string deletedMsg = LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.DeleteData", "Delete Data?");

            // SelectedItem is null when nothing is chosen, and in that case the whole handler does
            // nothing.
            string integratedFinancialSystemsSerialNumber = this.integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem == null ? null : this.integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem.ToString();

            if (integratedFinancialSystemsSerialNumber != null)
            {
                // The stored file name is the enciphered, declassified serial number plus the
                // configured serialized-log extension, placed in the serialized logs directory.
                string fileFullPath = System.IO.Path.Combine(serializedSurveyMeasurementLogsDirectory, this.FileNameCipherer.Encipher(IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(integratedFinancialSystemsSerialNumber)) + "." + commonSettings.SerializedLogRecordFileFormat);

                // This makes sure that the data file is deleted from disk and the binding source is deleted from memory.
                if (MessageBox.Show(this, deletedMsg, title, MESSAGEBOX_BUTTON, MESSAGEBOX_ICON) == DialogResult.Yes)
                {
                    // If the file is already gone, nothing is deleted and the user is shown its
                    // path.
                    if (File.Exists(fileFullPath))
                    {
                        var dataGridViewRows = this.surveyMeasurementLogsDataGridView.Rows;
                        // get the number of all the data grid view rows
                        int rowCount = dataGridViewRows.Count;
                        // get the number of selected rows
                        int selectedRowCount = this.surveyMeasurementLogsDataGridView.SelectedRows.Count;

                        // Both "nothing selected" and "everything selected" mean that all of the
                        // data is removed.
                        if (selectedRowCount == 0 || selectedRowCount == rowCount) // all rows are selected or nothing is selected
                        {
                            File.Delete(fileFullPath);
                        }
                        else // some of the rows are selected
                        {
                            // Pairs log i with grid row i by index and keeps the logs whose row is
                            // not selected. For example, with 5 rows and rows 1 and 3 selected,
                            // logs 0, 2 and 4 remain.
                            this.SetBindingSourceDataSourceAndBackingModel(
                                this.surveyMeasurementLogs
                                    .Select((surveyMeasurementLog, index) => new { surveyMeasurementLog, index })
                                    .Join(dataGridViewRows.Cast<DataGridViewRow>(), indexedSurveyMeasurementLog => indexedSurveyMeasurementLog.index, row => row.Index,
                                        (indexedSurveyMeasurementLog, row) => new { indexedSurveyMeasurementLog.surveyMeasurementLog, Selected = row.Selected })
                                    .Where(surveyMeasurementLogWithSelectionStatus => !surveyMeasurementLogWithSelectionStatus.Selected)
                                    .Select(surveyMeasurementLogWithSelectionStatus => surveyMeasurementLogWithSelectionStatus.surveyMeasurementLog)
                            );

                            // After the data source has been replaced, the form's log list is
                            // written back over the same file path.
                            IoSerializer.WriteToDisk(this.surveyMeasurementLogs, fileFullPath);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "The backing file for this data (\"" + fileFullPath + "\") no longer exists!", title);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the menu item texts each time the drop-down opens. The XLS item is only enabled
        /// or disabled when at least one row is selected. With no selection its state is left as it
        /// was.
        /// </summary>
        private void mSurveyMeasurementsExportToolStripDropDownButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Get strings
                string exportToCsvText = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.ExportToCSVSurveyMeasurementsToolStripMenuItem.Text", "Export to CSV/XLS");
                string exportToXlsText = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.ExportToXLSSurveyMeasurementsToolStripMenuItem.Text", "Export to XLS");
                string noExcelSuffix = LanguageData.Instance.GetTagFromName("MRXManager.SurveyForm.NoExcel", " : No Microsoft Exel installed");

                mExportToCSVSurveyMeasurementsToolStripMenuItem.Text = exportToCsvText;

                if (surveyMeasurementLogsDataGridView.SelectedRows.Count != 0)
                {
                    mExportToXLSSurveyMeasurementsToolStripMenuItem.Enabled = isExcelInstalled;
                    if (!isExcelInstalled)
                    {
                        // The suffix is added to the base text from the language table, so the
                        // texts do not pile up when the drop-down is opened again.
                        mExportToXLSSurveyMeasurementsToolStripMenuItem.Text = exportToXlsText + noExcelSuffix;
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mSurveyMeasurementsExportToolStripDropDownButton_Click", exception);
            }
        }

        /// <summary>
        /// Format codes stored in the registry are 1 for serial number, 2 for date and 3 for serial
        /// number followed by date. ExportFilename and the Format menu read them back.
        /// </summary>
        private void mFormatSerialNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MRXRegistry.Instance.SetSurveyExportFormat("1");
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mFormatSerialNumberToolStripMenuItem_Click", exception);
            }
        }

        private void mFormatDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MRXRegistry.Instance.SetSurveyExportFormat("2");
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mFormatDateToolStripMenuItem_Click", exception);
            }
        }

        private void mFormatSerialNumberDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MRXRegistry.Instance.SetSurveyExportFormat("3");
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mFormatSerialNumberDateToolStripMenuItem_Click", exception);
            }
        }

        /// <summary>
        /// Builds the suggested export file name from the stored format code. Any exception is
        /// logged and an empty name is returned, so the save dialog opens with no name filled in.
        /// </summary>
        private string ExportFilename()
        {
            string exportfilename = string.Empty;
            try
            {
                // Removes the character at index 2 of the selected serial number, so "ab_cde"
                // becomes "abcde". A missing selection or a string shorter than three characters
                // throws, which leads to the empty name.
                string surveyMeasurementLogSerialNumber = integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem.ToString().Remove(2, 1);
                string exportFormat = string.Empty;
                // exportFormat starts out empty. If the registry call leaves it unchanged,
                // Convert.ToInt32 throws a FormatException and the empty name is returned.
                MRXRegistry.Instance.GetSurveyExportFormat(ref exportFormat);
                switch (Convert.ToInt32(exportFormat))
                {
                    case 1:
                        exportfilename = surveyMeasurementLogSerialNumber;
                        break;
                    case 2:
                        exportfilename = GetValidFileNameDateTime();
                        break;
                    case 3:
                        exportfilename = GetValidFileNameDateTime();
                        exportfilename = surveyMeasurementLogSerialNumber + "-" + exportfilename;
                        break;
                    // Any code other than 1 to 3 falls back to the date name, which matches the
                    // item checked by the Format menu.
                    default:
                        exportfilename = GetValidFileNameDateTime();
                        break;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.ExportFilename", exception);
            }

            return exportfilename;
        }

        /// <summary>
        /// Turns the current local time, written in the current culture's format, into a name that
        /// is valid as a file name.
        /// </summary>
        private string GetValidFileNameDateTime()
        {
            string datetimestring = DateTime.Now.ToString();
            char[] invalidFilenameChars = Path.GetInvalidFileNameChars();
            foreach (char invalidFilenameChar in invalidFilenameChars)
            {
                // Each character that Path.GetInvalidFileNameChars reports, such as '/' and ':',
                // becomes '-'. Spaces are not in that set and stay as they are.
                datetimestring = datetimestring.Replace(invalidFilenameChar, '-');
            }

            return datetimestring;
        }

        /// <summary>
        /// Unchecks all three items first, then checks the one for the stored code, so exactly one
        /// item is checked. If the code cannot be read or parsed, all three are left unchecked.
        /// </summary>
        private void mFormatToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                mFormatSerialNumberToolStripMenuItem.Checked = false;
                mFormatDateToolStripMenuItem.Checked = false;
                mFormatSerialNumberDateToolStripMenuItem.Checked = false;

                string exportFormat = string.Empty;
                MRXRegistry.Instance.GetSurveyExportFormat(ref exportFormat);
                // Codes are mapped in the same way as in ExportFilename, including the fallback to
                // date.
                switch (Convert.ToInt32(exportFormat))
                {
                    case 1:
                        mFormatSerialNumberToolStripMenuItem.Checked = true;
                        break;
                    case 2:
                        mFormatDateToolStripMenuItem.Checked = true;
                        break;
                    case 3:
                        mFormatSerialNumberDateToolStripMenuItem.Checked = true;
                        break;
                    default:
                        mFormatDateToolStripMenuItem.Checked = true;
                        break;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mFormatSerialNumberDateToolStripMenuItem_Click", exception);
            }
        }

        private void mExportToCSVSurveyMeasurementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The scope flag is set before the export call, because the export reads form
                // state and does not take it as a parameter.
                isExportAll = false;
                ExportToCSV();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mExportToCSVSurveyMeasurementsToolStripMenuItem_Click", exception);
            }
        }

        private void mExportToCSVAllSurveyMeasurementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                isExportAll = true;
                ExportToCSV();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mExportToCSVSurveyMeasurementsToolStripMenuItem_Click", exception);
            }
        }

        /// <summary>
        /// Asks for a target path and then starts a background thread to write the CSV, so the UI
        /// stays responsive. If the dialog is cancelled, nothing happens.
        /// </summary>
        private void ExportToCSV()
        {
            // Display a file dialog.
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = FileManagement.UserApplicationDataDirectory, // set the initialDirectory
                OverwritePrompt = true, // prompt the user to make sure that they want to overwrite a file with the same name
                FileName = ExportFilename(),
                Filter = "CSV Files (*.csv)|*.csv"
            };

            // Show the dialog and get result.
            var dialogResult = saveFileDialog.ShowDialog();

            // If user clicks okay
            if (dialogResult == DialogResult.OK)
            {
                surveyMeasurementLogsExportFilePath = saveFileDialog.FileName; // get the file name
                // An existing file is removed only after the user has agreed to overwrite it in
                // the dialog, so the export thread starts from a missing file.
                if (File.Exists(surveyMeasurementLogsExportFilePath)) // delete the file if it exists already
                {
                    File.Delete(surveyMeasurementLogsExportFilePath);
                }

                // The lambda reads the path field when the thread runs. mExportDataThread now
                // refers to this export's thread.
                mExportDataThread = new Thread(() => ExportData(surveyMeasurementLogsExportFilePath, FileType.CSV)); // call the exportdata function using a thread
                mExportDataThread.Name = "Export Data";
                mExportDataThread.Start();
            }
        }

        private void mExportToXLSSurveyMeasurementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                isExportAll = false;
                ExportToXLS();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mExportToXLSSurveyMeasurementsToolStripMenuItem_Click", exception);
            }
        }

        private void mExportToXLSAllSurveyMeasurementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                isExportAll = true;
                ExportToXLS();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mExportToCSVSurveyMeasurementsToolStripMenuItem_Click", exception);
            }
        }

        /// <summary>
        /// Works like the CSV export, except that the file filter depends on how many rows will be
        /// exported and an existing file is not deleted first.
        /// </summary>
        private void ExportToXLS()
        {
            // Common Dialog for file save
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = FileManagement.UserApplicationDataDirectory, // set the initialDirectory
                OverwritePrompt = true, // prompt the user to make sure that they want to overwrite a file with the same name
                FileName = ExportFilename(),
                Filter = (isExportAll ? surveyMeasurementLogsDataGridView.Rows.Count : surveyMeasurementLogsDataGridView.SelectedRows.Count) > settings.MaximumNumberOfXlsSupportedRows - 1 ? "XLSX Files (*.xlsx)|*.xlsx" : "XLSX Files (*.xlsx)|*.xlsx|XLS Files (*.xls)|*.xls"
            };

            // Show the dialog and get result.
            DialogResult dialogResult = saveFileDialog.ShowDialog();

            // If user clicks okay
            if (dialogResult == DialogResult.OK)
            {
                surveyMeasurementLogsExportFilePath = saveFileDialog.FileName; // get the file name

                // The export runs in the same way as the CSV export, but with FileType.EXCEL.
                mExportDataThread = new Thread(() => ExportData(surveyMeasurementLogsExportFilePath, FileType.EXCEL)); // call the export data function using a thread
                mExportDataThread.Name = "Export Data";
                mExportDataThread.Start();
            }
        }

        private void exportSelectedToKmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports only the selected rows to KML, using the same shared scope flag as the
                // CSV and XLS exports.
                isExportAll = false;
                ExportToKML();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.exportSelectedToKmlToolStripMenuItem_Click", exception);
            }
        }

        private void mExportToKMLAllSurveyMeasurementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the flag to export every row, then runs the same KML export path.
                isExportAll = true;
                ExportToKML();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("SurveyForm.mExportToKMLAllSurveyMeasurementsToolStripMenuItem_Click", exception);
            }
        }
    }
}
