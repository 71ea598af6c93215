/*
 * Clears the device's usage logs on a worker thread and reports the outcome through a callback.
 * Run receives a boxed Parameter and posts progress lines to the shared system-message singleton.
 * It checks the USB connection, runs a battery test, then sends the usage-log deletion command
 * built from application settings. Every device command goes through the new-protocol ASCII
 * send/receive using the caller's firmware version. LoggingData.Status is set true at the start
 * and set back to false on each handled failure. Once the try block is entered, the finally block
 * posts the completion message and passes the success flag to the callback.
 */
using MRXManager.ConnectionManager;
using MRXManager.MRXData;
using MRXManager.Properties;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using System;
using System.Windows.Forms;
using MRXManager.SystemMessageData;

namespace MRXManager.MRXThread
{
    public static class DataLogClearThread
    {
        /// <summary>
        /// Bundles the two values Run needs into one object so they can arrive through its single
        /// object argument; Callback may be null, since every call to it uses ?.Invoke.
        /// </summary>
        internal struct Parameter
        {
            internal Action<bool> Callback { get; }
            internal Version OverallFirmwareVersion { get; }

            internal Parameter(Action<bool> callback, Version overallFirmwareVersion)
            {
                Callback = callback;
                OverallFirmwareVersion = overallFirmwareVersion;
            }
        }

        public static void Run(object uncastParameter)
        {
            // Unboxing cast: a null argument raises NullReferenceException and any other type
            // raises InvalidCastException, both before any message is posted or the callback is
            // reached.
            var parameter = (Parameter)uncastParameter;

            var overallFirmwareVersion = parameter.OverallFirmwareVersion;
            // Stays false unless the deletion command completes without throwing; the finally
            // block passes this value to the callback.
            var success = false;

            var systemMessageData = SystemMessageData.SystemMessageData.Instance;
            var language = LanguageData.Instance;
            var connection = ConnectionManager.ConnectionManager.Instance;
            var loggingData = LoggingData.Instance;

            systemMessageData.Text(language.GetTagFromName("MRXManager.DataLogForm.ClearingDataLogDirectory", "Clearing Data Logs"), SystemMessageData.SystemMessageData.Message.Information);

            loggingData.Status = true;

            // This check sits outside the try block. Returning here skips the finally block, so
            // the completion message does not run and the callback is invoked here with false.
            if (connection.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Disconnected)
            {
                var message1 = LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.USBConnectionFailed", "USB Connection Failed");
                var message2 = LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.PleaseReconnect", "Please Reconnect and Try Again");
                systemMessageData.Text(message1, SystemMessageData.SystemMessageData.Message.Error);
                systemMessageData.Text(message2, SystemMessageData.SystemMessageData.Message.Error);
                systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Error);
                LoggingData.Instance.Status = false;
                parameter.Callback?.Invoke(false);
                return;
            }

            systemMessageData.Text(language.GetTagFromName("MRXManager.DataLogForm.USBConnected", "USB Connected"), SystemMessageData.SystemMessageData.Message.Information);

            // The battery-test notice is posted only when this flag is set; the test itself runs
            // either way.
            if (Condition.BHasLoop)
            {
                systemMessageData.Text(LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.TestingBatteryLevel", "Testing Battery Level"), SystemMessageData.SystemMessageData.Message.Information);
            }

            var batteryLevel = 0;

            try
            {
                // BatteryTest returns false for a low battery and may update batteryLevel through
                // the ref argument. Returning from here still runs the finally block, so the
                // warning lines are followed by the completion message and then by the callback
                // with false.
                if (!USBMessage.BatteryTest(false, ref batteryLevel, command => MRXMessage.NewProtocol.SendCommandAndReceiveAsciiReply(command, overallFirmwareVersion), overallFirmwareVersion))
                {
                    systemMessageData.Text(language.GetTagFromName("MRXManager.DataLogForm.BatteryLevelLow", "Battery Level Low"), SystemMessageData.SystemMessageData.Message.Warning);
                    systemMessageData.Text( language.GetTagFromName("MRXManager.DataLogForm.PleaseReplaceBatteries", "Please Replace Batteries and Try Again"), SystemMessageData.SystemMessageData.Message.Warning);
                    systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Warning);
                    loggingData.Status = false;
                    return;
                }

                systemMessageData.Text(language.GetTagFromName("MRXManager.DataLogForm.ClearingDataLogDirectory", "Clearing Data Logs"), SystemMessageData.SystemMessageData.Message.Information);

                var emmcMessage = new MRXMessage.EmmcMessage();
                // The value returned by Initialise overwrites batteryLevel, which is not read
                // again in this method.
                batteryLevel = emmcMessage.Initialise();

                var settings = Settings.Default;

                // The inner try handles only an unexpected device reply, showing user-facing error
                // text. Any other exception escapes to the outer catch, which only writes it to
                // the exception log, so success stays false and no error text is shown.
                try
                {
                    UsageLogGroupCommands.DeleteUsageLogs(command => MRXMessage.NewProtocol.SendCommandAndReceiveAsciiReply(command, overallFirmwareVersion),
                        overallFirmwareVersion, settings.DeviceUsageLogsDeletionKey, settings.ExpectedSuccessfulDeviceUsageLogsDeletionMessage);
                }
                catch (UnexpectedResponseException ex)
                {
                    ExceptionLog.Instance.Write(ex.Message);
                    ExceptionLog.Instance.Write("StackTrace:");
                    ExceptionLog.Instance.Write(ex.StackTrace);

                    systemMessageData.Text( language.GetTagFromName("MRXManager.DataLogForm.ErrorClearingDataLogDirectory", "Error Clearing Data Logs"), SystemMessageData.SystemMessageData.Message.Error);
                    systemMessageData.Text(language.GetTagFromName("MRXManager.DataLogForm.PleaseReconnect", "Please Reconnect and Try Again"), SystemMessageData.SystemMessageData.Message.Error);
                    systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Error);
                    loggingData.Status = false;
                    return;
                }

                success = true;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("DataLogClearThread.Run", ex);
            }
            finally
            {
                // This runs after success and after both handled failures inside the try, so in
                // those failure cases the completion text follows the warning or error lines.
                systemMessageData.Text(LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.ClearingDataLogsComplete", "Clearing Data Logs Complete"), SystemMessageData.SystemMessageData.Message.Information);
                systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Information);
                parameter.Callback?.Invoke(success);
            }
        }
    }
}
