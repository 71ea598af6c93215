using System;
using System.Collections.Generic;
using System.Linq;

using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;

using DeviceCustomFrequency = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups.CustomFrequency;

namespace MRXManager.MRXThread
{
    /// <summary>
    /// Writes the menu tab's settings to the connected locator: its custom frequencies, through the
    /// CUSTOMFREQ attribute.
    /// </summary>
    public static class WriteSettingsThread
    {
        /// <summary>
        /// What the write needs; the callback is given null on success, otherwise what went wrong.
        /// </summary>
        internal readonly struct Parameter
        {
            internal IEnumerable<DeviceCustomFrequency> CustomFrequencies { get; }
            internal Version OverallFirmwareVersion { get; }
            internal Action<Exception> Callback { get; }

            internal Parameter(IEnumerable<DeviceCustomFrequency> customFrequencies, Version overallFirmwareVersion, Action<Exception> callback)
            {
                CustomFrequencies = customFrequencies;
                OverallFirmwareVersion = overallFirmwareVersion;
                Callback = callback;
            }
        }

        /// <summary>
        /// Runs the write on the calling thread and then calls back, whatever happened.
        /// </summary>
        internal static void Run(Parameter parameter)
        {
            // This stays null on success, which is how the callback tells success from failure.
            Exception exception = null;
            try
            {
                var connectionManager = ConnectionManager.ConnectionManager.Instance;
                // Any status other than Connected is refused. Throwing sends the reason to the
                // callback like any other failure.
                if (connectionManager.MyUSBConnectionStatus != ConnectionManager.ConnectionManager.USBConnectionStatus.Connected)
                {
                    throw new InvalidOperationException(LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.USBConnectionFailed", "USB Connection Failed"));
                }

                var overallFirmwareVersion = parameter.OverallFirmwareVersion;
                // The sequence is enumerated once, here, whatever the caller passed.
                var customFrequencies = parameter.CustomFrequencies.ToArray();
                var deviceAttributeResponseError = FrequencyCommands.SetCustomFrequencies(command => MRXMessage.NewProtocol.SendCommandAndReceiveAsciiReply(command, overallFirmwareVersion), overallFirmwareVersion, customFrequencies);
                if (deviceAttributeResponseError != DeviceAttributeResponseError.Ok)
                {
                    // A refusal from the locator is turned into an exception so the callback
                    // reports it.
                    throw new InvalidOperationException($"The locator refused the custom frequencies: {deviceAttributeResponseError}.");
                }
            }
            catch (Exception ex)
            {
                // No exception leaves Run from the write itself; each one goes to the callback.
                exception = ex;
            }
            finally
            {
                // A null callback discards the outcome. An exception thrown by the callback does
                // leave Run.
                parameter.Callback?.Invoke(exception);
            }
        }
    }
}
