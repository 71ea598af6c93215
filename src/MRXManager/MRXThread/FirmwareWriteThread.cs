/*
 * Runs a firmware update on a worker thread. Run takes a boxed Parameter that holds the source
 * directory, the device's current overall version, a reset event and a completion callback. It
 * raises the shared SoftwareData status flag. If the USB connection reports disconnected, it posts
 * warnings and stops; otherwise it posts progress messages around one FUpdate.Update call. Message
 * text comes from LanguageData, with English fallbacks, and goes to the shared SystemMessageData
 * log. The callback runs from a finally block once the try is entered, so the caller is notified
 * on success, on disconnect and on failure.
 */
namespace MRXManager.MRXThread {
    
    
    /// <summary>
    /// A static class containing the firmware write thread.
    /// </summary>
    public static class FirmwareWriteThread {
        
        /// <summary>
        /// Structure that contains the parameters to this thread.
        /// </summary>
        internal struct Parameter {
            
            /// <summary>
            /// The overall firmware version of the mrx.
            /// </summary>
            internal System.Version CurrentOverallFirmwareVersion {
                get;
            }
            
            /// <summary>
            /// The source directory that contains the firmware files.
            /// </summary>
            internal string FirmwareSourceDirectory {
                get;
            }
            
            /// <summary>
            /// Used to wait for LI.
            /// </summary>
            internal System.Threading.ManualResetEvent LocatorIdentificationManualResetEvent {
                get;
            }
            
            /// <summary>
            /// The method to call when complete.
            /// </summary>
            internal System.Action Callback {
                get;
            }
            
            /// <summary>
            /// Get-only auto-properties can be assigned only in a constructor, so a Parameter's
            /// values are fixed once it is built. Being a struct, it is boxed when passed to Run as
            /// an object.
            /// </summary>
            internal Parameter(System.Version currentOverallFirmwareVersion, string firmwareSourceDirectory, System.Threading.ManualResetEvent locatorIdentificationManualResetEvent, System.Action callback) {
                this.CurrentOverallFirmwareVersion = currentOverallFirmwareVersion;
                this.FirmwareSourceDirectory = firmwareSourceDirectory;
                this.LocatorIdentificationManualResetEvent = locatorIdentificationManualResetEvent;
                this.Callback = callback;
            }
        }
        
        /// <summary>
        /// A method to read the firmware versions of the mrx.
        /// </summary>
        /// <returns>Returns 0.</returns>
        private static int ReadMRXFirmwareVersion() {
            // This value is never changed below, so the method returns 0 whether the read succeeds
            // or throws.
            int result = 0;
            try {
                // A fresh FirmwareVersion is filled by ReadFirmwareVersion through the ref
                // argument. Each of its fields is then copied one by one into the
                // ConnectionManager singleton's MRXFirmwareVersion.
                MRXManager.MRXMessage.FirmwareVersion firmwareVersion = new MRXManager.MRXMessage.FirmwareVersion();
                MRXManager.MRXMessage.FirmwareMessage.ReadFirmwareVersion(ref firmwareVersion);
                MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.OverallVersion = firmwareVersion.OverallVersion;
                MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.MRXVersion = firmwareVersion.MRXVersion;
                MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.USB1Version = firmwareVersion.USB1Version;
                MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.USB2Version = firmwareVersion.USB2Version;
                MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.BootloaderVersion = firmwareVersion.BootloaderVersion;
                MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.ReservedVersion = firmwareVersion.ReservedVersion;
                MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.C6742Version = firmwareVersion.C6742Version;
            } catch(System.Exception exception) {
                // Errors are logged under the SoftwareWriteThread source string. If a copy step
                // throws, the fields already copied keep their new values.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareWriteThread.ReadMRXFirmwareVersion", exception);
            }
            return result;
        }
        
        /// <summary>
        /// The software thread main method.
        /// </summary>
        /// <param name="unparsedParameter">The object that was passed into this method.</param>
        public static void Run(object unparsedParameter) {
            // The unboxing cast runs before the try. An argument that is not a boxed Parameter
            // therefore throws here, and neither the catch nor the finally below runs, so Callback
            // is not called.
            Parameter parameter = ((Parameter)(unparsedParameter));
            try {
                // Set before any other step. It is cleared again on the disconnected path and
                // after a logged exception.
                MRXManager.MRXData.SoftwareData.Instance.Status = true;
                string statusText = string.Empty;
                // Only the Disconnected value stops the update here. Any other connection status
                // goes on to the update.
                if((MRXManager.ConnectionManager.ConnectionManager.Instance.MyUSBConnectionStatus == MRXManager.ConnectionManager.ConnectionManager.USBConnectionStatus.Disconnected)) {
                    string usbConnectionFailedText = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.USBConnectionFailed", "USB Connection Failed");
                    string pleaseReconnectText = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.PleaseReconnect", "Please Reconnect and Try Again");
                    MRXManager.SystemMessageData.SystemMessageData.Instance.Text(usbConnectionFailedText, MRXManager.SystemMessageData.SystemMessageData.Message.Warning);
                    MRXManager.SystemMessageData.SystemMessageData.Instance.Text(pleaseReconnectText, MRXManager.SystemMessageData.SystemMessageData.Message.Warning);
                    MRXManager.SystemMessageData.SystemMessageData.Instance.Divider(MRXManager.SystemMessageData.SystemMessageData.Message.Warning);
                    MRXManager.MRXData.SoftwareData.Instance.Status = false;
                    // Returning from inside the try still runs the finally block, so Callback
                    // fires on this path too.
                    return;
                }
                statusText = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.SoftwareWriteThread.USBConnected", "USB Connected");
                MRXManager.SystemMessageData.SystemMessageData.Instance.Text(statusText, MRXManager.SystemMessageData.SystemMessageData.Message.Information);
                // The battery message is posted only when Condition.BHasLoop is true. No battery
                // test is performed in this method itself.
                if(Condition.BHasLoop) {
                    statusText = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.SoftwareWriteThread.TestingBatteryLevel", "Testing Battery Level");
                    MRXManager.SystemMessageData.SystemMessageData.Instance.Text(statusText, MRXManager.SystemMessageData.SystemMessageData.Message.Information);
                }
                // The update runs synchronously on this thread, and the reset event is passed
                // through to it unchanged. Anything it throws skips the completion messages and
                // lands in the catch below.
                MRXManager.FirmwareUpdates.FUpdate.Update(parameter.FirmwareSourceDirectory, parameter.CurrentOverallFirmwareVersion, parameter.LocatorIdentificationManualResetEvent);
                // Status is not reset on this success path; only the disconnected and exception
                // paths set it back to false.
                statusText = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.SoftwareWriteThread.SoftwareWriteComplete", "Software Write Complete");
                MRXManager.SystemMessageData.SystemMessageData.Instance.Text(statusText, MRXManager.SystemMessageData.SystemMessageData.Message.Information);
                MRXManager.SystemMessageData.SystemMessageData.Instance.Divider(MRXManager.SystemMessageData.SystemMessageData.Message.Information);
            } catch(System.Exception exception) {
                // The exception is logged, the status is cleared and the thread ends quietly. No
                // warning is shown to the user.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareWriteThread.Run", exception);
                MRXManager.MRXData.SoftwareData.Instance.Status = false;
            } finally {
                // Callback runs on this worker thread and not on the thread that started Run. It
                // is called after the status flag has been set for whichever path ran.
                parameter.Callback();
            }
        }
    }
}
