using System;
using System.Threading;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;

using MRXManager.MRXData;

namespace MRXManager.MRXThread
{
    /// <summary>
    /// Writes the setup tab's calibration schedule (the eCert and CALSafe words of
    /// ConnectionManager's EcertData) into the connected locator's configuration, then tells the
    /// tab through its mWriteSetupThreadFinished delegate. SetupData holds the outcome and the
    /// activity-log text.
    /// </summary>
    public class SetupWriteThread
    {
        #region Fields

        private readonly ManualResetEvent mEventStop;
        private readonly ManualResetEvent mEventStopped;
        private readonly SetupForm.SetupForm mForm;

        #endregion

        #region Constructor

        public SetupWriteThread(ManualResetEvent eventStop, ManualResetEvent eventStopped, SetupForm.SetupForm form)
        {
            mEventStop = eventStop;
            mEventStopped = eventStopped;
            mForm = form;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the write on the calling thread.
        /// </summary>
        /// <param name="overallFirmwareVersion">The connected locator's overall firmware version.</param>
        public void Run(Version overallFirmwareVersion)
        {
            var setupData = SetupData.Instance;
            var systemMessageData = SystemMessageData.SystemMessageData.Instance;
            var language = LanguageData.Instance;
            // Status and Log are reset first, so an early return or an exception leaves Status
            // false and no stale log from an earlier run.
            setupData.Status = false;
            setupData.Log = string.Empty;

            try
            {
                var connectionManager = ConnectionManager.ConnectionManager.Instance;
                // Only the Disconnected status stops the write here; any other status goes on to
                // the write.
                if (connectionManager.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Disconnected)
                {
                    systemMessageData.Text(language.GetTagFromName("MRXManager.SetupForm.USBConnectionFailed", "USB Connection Failed"), SystemMessageData.SystemMessageData.Message.Error);
                    systemMessageData.Text(language.GetTagFromName("MRXManager.SetupForm.PleaseReconnect", "Please Reconnect and Try Again"), SystemMessageData.SystemMessageData.Message.Error);
                    systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Error);
                    return;
                }

                // Stop is checked only this once; after this point a set stop event no longer
                // halts the write.
                if (IsThreadCancelled())
                {
                    return;
                }

                systemMessageData.Text(language.GetTagFromName("MRXManager.SetupForm.WritingSetupInformation", "Writing Setup Information"), SystemMessageData.SystemMessageData.Message.Information);

                // The rest of the configuration block goes back as it was read at identification.
                var ecertData = connectionManager.EcertData;
                var configuration = new byte[EcertData.Length];
                // Bytes past the end of AdditionalInformation stay zero, and extra bytes are
                // dropped. For example, if Length were 64 and AdditionalInformation held 40 bytes,
                // the last 24 bytes would be written as zero.
                Array.Copy(ecertData.AdditionalInformation, configuration, Math.Min(ecertData.AdditionalInformation.Length, configuration.Length));

                int result = USBInterface.WriteConfiguration(configuration, ecertData.DispatchDate, ecertData.CalSafeDate, ecertData.CalibrationValidToDate, ecertData.ExtendedCalExpiryDate, ecertData.EcertDate, ecertData.EcertValidityPeriod, ecertData.OriginalCalibrationValidityPeriod, ecertData.CalSafeEnabled);
                if (result != USBInterface.NO_ERROR)
                {
                    // On failure Status stays false and Log stays empty.
                    USBInterface.DisplayErrorCode(result);
                    systemMessageData.Text(language.GetTagFromName("MRXManager.SetupForm.ErrorWritingSetupInformation", "Error Writing Setup Information"), SystemMessageData.SystemMessageData.Message.Error);
                    systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Error);
                    return;
                }

                // CalSafeDate is counted in seconds from the Unix epoch in UTC, so 86400 gives
                // 1970-01-02.
                DateTime calSafeDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(ecertData.CalSafeDate);
                // Only a CalSafeEnabled of exactly 1 is logged as Yes.
                setupData.Log = string.Format("CALSafe Date {0:yyyy-MM-dd} ; CALSafe Enabled {1} ; {2}", calSafeDate, ecertData.CalSafeEnabled == 1 ? "Yes" : "No", connectionManager.UnitHeader.IntegratedFinancialSystemsSerialNumber);
                setupData.Status = true;

                systemMessageData.Text(language.GetTagFromName("MRXManager.SetupForm.SetupWriteComplete", "Setup Write Complete"), SystemMessageData.SystemMessageData.Message.Information);
                systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Information);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so Status stays false and no error
                // message is shown.
                ExceptionLog.Instance.Write("SetupWriteThread.Run", ex);
            }
            finally
            {
                // This is set before the Invoke. Invoke blocks until the UI thread runs the
                // delegate, so a UI thread waiting on this event would otherwise never get to it.
                mEventStopped.Set();
                // Closes the tab's wait dialog; Invoke waits until the tab has done so.
                mForm.Invoke(mForm.mWriteSetupThreadFinished);
            }
        }

        #endregion

        #region Private Methods

        private bool IsThreadCancelled()
        {
            // A zero timeout polls the stop event without blocking.
            return mEventStop.WaitOne(0, true);
        }

        #endregion
    }
}
