/*
 * Handles the survey measurement log view's toolbar accessors, its filter column choice and its
 * background work. File system watcher events on the serialized logs folder are passed to a helper
 * that keeps the serial number combo box in step with the files. Saving downloaded logs,
 * populating, exporting and clearing device logs run off the UI thread. Their callbacks go back
 * through Invoke, so grid, button and please-wait form changes happen on the control's own thread.
 * The please-wait form is shown modally while the clear thread works and is closed from the
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using MRXManager.ConnectionManager;
using MRXManager.MRXThread;
using MRXManager.PleaseWaitForm;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.EventArguments;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using MRXManager.SystemMessageData;

namespace MRXManager.LogRecordControls
{
    /// <summary>
    /// This class implements the form used for all survey measurement information, including selecting survey measurement blocks,
    /// displaying the survey measurement blocks in a table form and clearing the survey measurement blocks from the unit.
    /// </summary>
    public partial class SurveyMeasurementLogsForm : UserControl
    {
        /// <summary>
        /// Expose the survey measurement read button.
        /// </summary>
        public ToolStripButton ReadSurveyMeasurementsToolStripButton
        {
            get
            {
                return readSurveyMeasurementLogsToolStripButton;
            }
            set
            {
                readSurveyMeasurementLogsToolStripButton = value;
            }
        }

        /// <summary>
        /// Expose the survey measurement integrated financial systems serial number combo box.
        /// </summary>
        public ToolStripComboBox SurveyMeasurementsSerialNumberToolStripComboBox
        {
            get
            {
                return integratedFinancialSystemsSerialNumberToolStripComboBox;
            }
            set
            {
                integratedFinancialSystemsSerialNumberToolStripComboBox = value;
            }
        }

        /// <summary>
        /// Expose the survey measurement filter text string.
        /// </summary>
        public string FilterText
        {
            get
            {
                return mszFilterText;
            }
            // Only the backing field changes; the filter text box is not touched here, so callers
            // keep the two in step themselves.
            set
            {
                mszFilterText = value;
            }
        }

        /// <summary>
        /// Expose the survey measurement filter column text string. 
        /// </summary>
        public string FilterColumn
        {
            get
            {
                return mszFilterColumn;
            }
            // Storing a column name here does not clear or re-apply the filter text; the combo box
            // handler below is what clears the text box.
            set
            {
                mszFilterColumn = value;
            }
        }

        /// <summary>
        /// Expose the survey measurement filter text box.
        /// </summary>
        public ToolStripTextBox FilterToolStripTextBox
        {
            get
            {
                return mFilterToolStripTextBox;
            }
            set
            {
                mFilterToolStripTextBox = value;
            }
        }

        /// <summary>
        /// Expose the survey measurement filter combo box.
        /// </summary>
        public ToolStripComboBox FilterToolStripComboBox
        {
            get
            {
                return mFilterToolStripComboBox;
            }
            set
            {
                mFilterToolStripComboBox = value;
            }
        }

        /// <summary>
        /// Select a column that will used to populate the survey measurement filter in the filter combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFilterToolStripComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            try
            {
                // The first entry means no column: both the column name and the typed filter text
                // are cleared. Any other entry stores its displayed text as the column name.
                if( mFilterToolStripComboBox.SelectedIndex == 0 )
                {
                    mszFilterColumn = string.Empty;
                    mFilterToolStripTextBox.Clear();
                }
                else
                {
                    mszFilterColumn = mFilterToolStripComboBox.SelectedItem.ToString();
                }
            }
            catch( Exception ex )
            {
                // The exception is logged and swallowed, so a bad selection never escapes the
                // event handler.
                ExceptionLog.Instance.Write( "SurveyForm.mFilterToolStripComboBox_SelectedIndexChanged", ex );
            }
        }

        private void SurveyMeasurementLogsFileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            // File names in the folder are enciphered identifiers (see the save path below), so
            // the cipherer is passed along with the raw watcher event.
            IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.UpdateContent( integratedFinancialSystemsSerialNumberToolStripComboBox, e, null, FileNameCipherer );
        }

        private void SurveyMeasurementLogsFileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            // Besides the current device's serial number, the helper gets a callback that empties
            // the bound data and disables the delete button. When that callback runs is decided
            // inside the helper.
            IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.UpdateContentAndSelection( integratedFinancialSystemsSerialNumberToolStripComboBox, this.CurrentDeviceIntegratedFinancialSystemsSerialNumber, e,
                                                                                                      () =>
                                                                                                      {
                                                                                                          SetBindingSourceDataSourceAndBackingModel( Enumerable.Empty<TaggableLog<SurveyMeasurementLogData>>() );
                                                                                                          deleteSurveyMeasurementLogsToolStripButton.Enabled = false;
                                                                                                      },
                                                                                                      null,
                                                                                                      this.FileNameCipherer );
        }

        private void SurveyMeasurementLogsFileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            // A rename uses the overload without a clearing callback, so the grid contents are
            // left as they are.
            IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.UpdateContentAndSelection( integratedFinancialSystemsSerialNumberToolStripComboBox, this.CurrentDeviceIntegratedFinancialSystemsSerialNumber, e, this.FileNameCipherer );
        }

        private void SaveSurveyMeasurementLogsAndPopulateDataGridView( IEnumerable<TaggableLog<SurveyMeasurementLogData>> surveyMeasurementLogsFromDevice )
        {
            // Saving runs on its own named thread so the UI stays responsive. The thread gets the
            // target path, the downloaded logs, a null argument and a callback that reports what
            // ended up on disk.
            var thread = new Thread( SaveSurveyMeasurementLogsThread.Run ) { Name = "Save Survey Measurement Logs Thread" };
            thread.Start
            (
                new SaveSurveyMeasurementLogsThread.Parameter
                (
                    Path.Combine( serializedSurveyMeasurementLogsDirectory, this.FileNameCipherer.Encipher( ConnectionManager.ConnectionManager.Instance.UnitHeader.DeclassifiedIdentifier ) + "." + commonSettings.SerializedLogRecordFileFormat ),
                    surveyMeasurementLogsFromDevice,
                    null,
                    ( surveyMeasurementLogsOnDisk, filePath, exception ) =>
                    {
                        // The callback runs on the worker thread. Invoke needs a window handle, so
                        // without one it throws instead of trying to marshal.
                        if( !IsHandleCreated )
                        {
                            throw new InvalidOperationException( "Unable to Invoke the Callback from SaveSurveyMeasurementLogsThread - IsHandleCreated is " + false + "." );
                        }
                        // Invoke blocks the worker until the lambda has finished on the UI thread.
                        // Its result, null for an Action, is what the callback returns to the save
                        // thread.
                        return Invoke( new Action<IEnumerable<TaggableLog<SurveyMeasurementLogData>>, string, Exception>
                                       ( ( mainThreadSurveyMeasurementLogsOnDisk, mainThreadFilePath, mainThreadException ) =>
                                         {
                                             // The wait form is closed first, whether or not the
                                             // save failed, so the warning box below is not hidden
                                             // behind it.
                                             this.pleaseWaitForm.Close( true );
                                             // A save failure means the logs exist only in memory.
                                             // The user is warned that closing the app would
                                             // require reading them from the locator again, and
                                             // the exception is logged.
                                             if( mainThreadException != null )
                                             {
                                                 MessageBox.Show
                                                 (
                                                     owner: this,
                                                     text: "Failed to save TaggableLogs to: \"" + mainThreadFilePath + "\".  This data will have to be re-retrieved from the locator if this application is closed.  Please refer to the exception log for more details about this failure.",
                                                     caption: "Failed to save TaggableLogs.",
                                                     buttons: MessageBoxButtons.OK,
                                                     icon: MessageBoxIcon.Warning
                                                 );
                                                 log.Error(mainThreadException.Message, mainThreadException);
                                             }

                                             // The grid is bound to whatever the thread reports as
                                             // the on-disk logs, even when saving failed.
                                             SetBindingSourceDataSourceAndBackingModel( mainThreadSurveyMeasurementLogsOnDisk );
                                             // Deleting is allowed only after a successful save.
                                             deleteSurveyMeasurementLogsToolStripButton.Enabled = ( mainThreadException == null );
                                             SystemMessageData.SystemMessageData systemMessageData = SystemMessageData.SystemMessageData.Instance;
                                             systemMessageData.Text( LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.SurveyMeasurementLogtransfer", "Survey Measurement Log transfer completed successfully." ), SystemMessageData.SystemMessageData.Message.Information );
                                             systemMessageData.Divider( SystemMessageData.SystemMessageData.Message.Information );
                                         } ),
                                         surveyMeasurementLogsOnDisk,
                                         filePath,
                                         exception
                                       );
                    }
                )
            );
        }

        /// <summary>
        /// Thread body for populating the grid: the worker gets the stop-request event, the stopped
        /// signal and this form, and runs synchronously on the calling thread. Any exception is
        /// logged here rather than left unhandled on the thread.
        /// </summary>
        private void PopulateSurveyThreadFunction()
        {
            try
            {
                var runningSurveyPopulateThread = new SurveyPopulateThread( mEventStopPopulateSurveyThread, mEventPopulateSurveyThreadStopped, this );
                runningSurveyPopulateThread.Run();
            }
            catch( Exception ex )
            {
                ExceptionLog.Instance.Write( "SurveyForm.PopulateSurveyThreadFunction", ex );
            }
        } // PopulateSurveyThreadFunction

        private void InitializeExportSurveyThread()
        {
            try
            {
                // Both events start unsignaled and are replaced on every call, dropping any
                // earlier instances held in these fields.
                mEventStopExportSurveyThread = new ManualResetEvent( false );
                mEventExportSurveyThreadStopped = new ManualResetEvent( false );
                // ExportSurveyComplete is wrapped in the finished delegate and kept in a field for
                // the export path to call.
                mExportSurveyThreadFinished = new ExportSurveyThreadFinished( ExportSurveyComplete );

                // The export wait form is created once here. Its text comes from language data,
                // with "Exporting Data" as the fallback.
                mPleaseWaitExportSurveyForm = new PleaseWaitForm.PleaseWaitForm();
                string tagName = LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.SurveyExportThread.ExportingData", "Exporting Data" );
                mPleaseWaitExportSurveyForm.SetText( tagName );
            }
            catch( Exception ex )
            {
                ExceptionLog.Instance.Write( "MRXManagerForm.InitializeExportSurveyThread", ex );
            }
        }

        private void ExportSurveyComplete()
        {
            // The outer try also covers closing the wait form. The inner try reports file-opening
            // problems to the user as well as logging them.
            try
            {
                // close the wait window
                mPleaseWaitExportSurveyForm.Close(true);
                // Show the complete file
                try
                {

                    // The comparisons below are culture-sensitive and case-sensitive. For example,
                    // "report.CSV" gives ".CSV", which matches none of them, so the file is not
                    // opened.
                    string ext = Path.GetExtension(surveyMeasurementLogsExportFilePath);

                    bool csv = (string.Compare(ext, ".csv") == 0);
                    bool xls = (string.Compare(ext, ".xls") == 0);
                    bool xlsx = (string.Compare(ext, ".xlsx") == 0);
                    bool isKml = (string.Compare(ext, ".kml") == 0);
                    // KML output is opened only when an internet connection is reported. Other
                    // extensions fall through and are never opened.
                    bool isConnected = ConnectionManager.ConnectionManager.Instance.MyInternetConnectionStatus == ConnectionManager.ConnectionManager.InternetConnectionStatus.Connected;

                    if (csv || xls || xlsx || (isKml && isConnected))
                    {

                        // An empty or null result means no program is associated with the file. In
                        // that case three warning lines and a divider go to the system message
                        // area instead of launching anything.
                        if (string.IsNullOrEmpty(Utilities.FindExecutable(surveyMeasurementLogsExportFilePath)))
                        {
                            string displayText = LanguageData.Instance.GetTagFromName("MRXManager.ExportForm.MRXManagerForm.DisplayFile", "Unable to display file");
                            string fileExtensionText = LanguageData.Instance.GetTagFromName("MRXManager.ExportForm.MRXManagerForm.FileExtension", "No program associated with file extension");

                            SystemMessageData.SystemMessageData.Instance.Text(displayText, SystemMessageData.SystemMessageData.Message.Warning);
                            SystemMessageData.SystemMessageData.Instance.Text(surveyMeasurementLogsExportFilePath, SystemMessageData.SystemMessageData.Message.Warning);
                            SystemMessageData.SystemMessageData.Instance.Text(fileExtensionText, SystemMessageData.SystemMessageData.Message.Warning);
                            SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Warning);
                        }
                        else
                        {
                            // Opens the exported file with its associated program.
                            Process.Start(surveyMeasurementLogsExportFilePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLog.Instance.Write("MRXManagerForm.ExportSurveyComplete", ex);

                    // Language lookup with an English fallback. The message is followed by the
                    // export path so the user can locate the file.
                    string fileOpenError = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.OpenExportFileError", "Error Writing to Export File");

                    SystemMessageData.SystemMessageData.Instance.Text(fileOpenError, SystemMessageData.SystemMessageData.Message.Error);

                    SystemMessageData.SystemMessageData.Instance.Text(surveyMeasurementLogsExportFilePath, SystemMessageData.SystemMessageData.Message.Error);
                    SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.ExportSurveyComplete", ex);
            }
        }

        private void ClearSurveyMeasurementsToolStripButton_Click( object sender, EventArgs e )
        {
            // The firmware version is parsed before asking the user, and passed to the clear
            // thread with the request.
            var deviceFirmwareVersion = VersionCommands.ParseOverallFirmwareVersion( ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.OverallVersion );
            // The count is captured once, so the dialog and the wait text show the same number
            // even if the property changes while the dialog is open.
            uint numberOfSurveyMeasurementLogsOnLocatorLocal = this.NumberOfSurveyMeasurementLogsOnLocator;
            // For 1 the text reads "Log", and for any other count, 0 included, it reads "Logs".
            // The wait text below repeats the same test inline.
            bool isSingularForm = ( numberOfSurveyMeasurementLogsOnLocatorLocal == 1u );
            // Nothing is deleted unless the user answers Yes. The question names the connected
            // unit's serial number and the captured count.
            if( MessageBox.Show
                (
                    owner: this,
                    text: string.Format
                        ( CultureInfo.InvariantCulture,
                            "This will delete all Survey Measurement Logs on the currently-connected locator ({0});" + " if you proceed, these logs will no longer be available to transfer to the PC to be " + "displayed in the table currently on-screen." + "\r\n\r\nDo you wish to proceed to delete the {1} Survey Measurement Log{2} from the connected device " + "(this operation is not reversable)?",
                            this.CurrentDeviceIntegratedFinancialSystemsSerialNumber,
                            numberOfSurveyMeasurementLogsOnLocatorLocal,
                            ( isSingularForm ? string.Empty : "s" )
                        ),
                    caption: "Delete All Survey Measurement Logs from Device?",
                    buttons: MessageBoxButtons.YesNo,
                    icon: MessageBoxIcon.Question
                ) == DialogResult.Yes )
            {
                pleaseWaitForm.SetText( string.Format( CultureInfo.InvariantCulture, "Deleting {0} Survey Measurement Log{1}...", numberOfSurveyMeasurementLogsOnLocatorLocal, ( ( numberOfSurveyMeasurementLogsOnLocatorLocal == 1u ) ? string.Empty : "s" ) ) );
                // Clearing runs on a new thread. Its callback marshals to the UI thread, sets the
                // count to 0 only if deletion succeeded (otherwise the count is unchanged), and
                // closes the wait form.
                new Thread( SurveyMeasurementLogsThread.Clear )
                .Start( new SurveyMeasurementLogsThread.ClearParameter( deviceFirmwareVersion, wasDeletionSuccessful => Invoke( new Action<bool>( mainThreadWasDeletionSuccessful =>
                {
                    this.NumberOfSurveyMeasurementLogsOnLocator = ( mainThreadWasDeletionSuccessful ) ? 0u : this.NumberOfSurveyMeasurementLogsOnLocator;
                    this.pleaseWaitForm.Close( true );
                } ), wasDeletionSuccessful ) ) );
                // The thread is started before this modal call. ShowDialog blocks here until the
                // callback closes the wait form.
                pleaseWaitForm.ShowDialog( this );
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose( bool disposing )
        {
            // Components are disposed only on an explicit dispose, not when called from a
            // finalizer, and only if the container was created.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
