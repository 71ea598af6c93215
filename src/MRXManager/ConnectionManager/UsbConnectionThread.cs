/*
 * Polls the USB connection to a device on a worker thread, started with a boxed Parameter, until
 * the stop event is set. Each pass may first repair bad device drivers, then reads whether a
 * device is connected, writes that status into the shared ConnectionManager and compares it with
 * the status the manager held before. On a fresh connection it blocks locator waiters, runs
 * IdentifyThread and then releases them. On a fresh disconnection it clears the manager. Both
 * transitions end in ConnectedDeviceChangedCallback, and any uncaught exception ends polling
 * through ErrorCallback.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading;
using log4net;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;

namespace MRXManager.ConnectionManager
{
    internal static class UsbConnectionThread
    {
        /// <summary>
        /// Bundles every setting, callback and event the polling thread needs into one value, so it
        /// can be handed to Run as a single object argument; the constructor is the only place its
        /// get-only members are set.
        /// </summary>
        internal readonly struct Parameter
        {
            /// <summary>
            /// Pause in milliseconds between polling passes, passed straight to Thread.Sleep.
            /// </summary>
            internal int IdentificationInterval { get; }
            internal uint MaximumUsageLogGroupDirectoriesPerRead { get; }
            internal int MaximumNumberOfCommunicationEstablishmentAttempts { get; }
            internal int UsbInstantiationWait { get; }
            /// <summary>
            /// Called with the ConnectionManager when a new connection is detected, before
            /// identification; the IAsyncResult it returns is later handed on to
            /// ConnectedDeviceChangedCallback.
            /// </summary>
            internal Func<ConnectionManager, IAsyncResult> IdentifyingNewDeviceCallback { get; }
            internal Action<ConnectionManager, IEnumerable<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>>, IAsyncResult> ConnectedDeviceChangedCallback { get; }
            internal IEnumerable<string> SupportedDeviceInstancePaths { get; }
            /// <summary>
            /// Asked whether to correct drivers for a present but stopped device; returning false
            /// turns off further correction attempts for this run.
            /// </summary>
            internal Func<bool> DetectedBadDeviceDriverCallback { get; }
            internal Action<string> InformationCallback { get; }
            internal Action<Exception> WarningCallback { get; }
            internal Action<string> WarningMessageCallback { get; }
            internal Action<Exception> ErrorCallback { get; }
            internal Version OverallFirmwareVersion { get; }
            internal ClientSoftware Software { get; }
            internal Version SoftwareVersion { get; }
            internal IEnumerable<string> SupportedProducts { get; }
            internal ConnectionManager ConnectionManager { get;}
            /// <summary>
            /// Reset while IdentifyThread runs and set again afterwards, so code waiting on it
            /// blocks for the duration of identification.
            /// </summary>
            internal ManualResetEvent LocatorIdentificationManualResetEvent { get; } 
            internal ManualResetEvent StopEvent { get; }
            internal ManualResetEvent StoppedEvent { get; }
            internal ILog Log { get; }

            internal Parameter(int identificationInterval, uint maximumUsageLogGroupDirectoriesPerRead, int maximumNumberOfCommunicationEstablishmentAttempts, int usbInstantiationWait, IEnumerable<string> supportedDeviceInstancePaths, Func<bool> detectedBadDeviceDriverCallback, Func<ConnectionManager, IAsyncResult> identifyingNewDeviceCallback, Action<ConnectionManager, IEnumerable<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>>, IAsyncResult> connectedDeviceChangedCallback, Action<string> informationCallback, Action<Exception> warningCallback, Action<string> warningMessageCallback, Action<Exception> errorCallback, Version overallFirmwareVersion, ClientSoftware software, Version softwareVersion, IEnumerable<string> supportedProducts, ConnectionManager connectionManager, ManualResetEvent locatorIdentificationManualResetEvent, ManualResetEvent stopEvent, ManualResetEvent stoppedEvent, ILog log)
            {
                IdentificationInterval = identificationInterval;
                MaximumUsageLogGroupDirectoriesPerRead = maximumUsageLogGroupDirectoriesPerRead;
                MaximumNumberOfCommunicationEstablishmentAttempts = maximumNumberOfCommunicationEstablishmentAttempts;
                UsbInstantiationWait = usbInstantiationWait;
                SupportedDeviceInstancePaths = supportedDeviceInstancePaths;
                DetectedBadDeviceDriverCallback = detectedBadDeviceDriverCallback;
                IdentifyingNewDeviceCallback = identifyingNewDeviceCallback;
                ConnectedDeviceChangedCallback = connectedDeviceChangedCallback;
                InformationCallback = informationCallback;
                WarningCallback = warningCallback;
                WarningMessageCallback = warningMessageCallback;
                ErrorCallback = errorCallback;
                OverallFirmwareVersion = overallFirmwareVersion;
                Software = software;
                SoftwareVersion = softwareVersion;
                SupportedProducts = supportedProducts;
                ConnectionManager = connectionManager;
                LocatorIdentificationManualResetEvent = locatorIdentificationManualResetEvent;
                StopEvent = stopEvent;
                StoppedEvent = stoppedEvent;
                Log = log;
            }
        }

        /// <summary>
        /// Entry point for a thread started with a Parameter argument. The unboxing cast runs
        /// before the try block, so an argument of another type throws out of the thread rather
        /// than reaching ErrorCallback.
        /// </summary>
        internal static void Run(object unparsedParameter)
        {
            Parameter parameter = (Parameter) unparsedParameter;
            ConnectionManager connectionManager = parameter.ConnectionManager;
            int identificationInterval = parameter.IdentificationInterval;
            ManualResetEvent locatorIdentificationManualResetEvent = parameter.LocatorIdentificationManualResetEvent;
            IEnumerable<string> supportedDeviceInstancePaths = parameter.SupportedDeviceInstancePaths;
            Action<string> informationCallback = parameter.InformationCallback;
            Action<Exception> warningCallback = parameter.WarningCallback;
            Action<string> warningMessageCallback = parameter.WarningMessageCallback;
            Action<Exception> errorCallback = parameter.ErrorCallback;
            ILog log = parameter.Log;

            
            // Cleared once the callback declines correction or elevation is cancelled; after that
            // no driver correction is attempted again in this run.
            bool doProvideIncorrectDevicesWithCorrectDeviceDrivers = true;
            // Starts false, so the first pass is eligible for driver correction; later passes see
            // the reading taken on the previous pass.
            bool isConnected = false;
           
            //  Poll for USB connection to the device...
            try
            {
                // Set up once before polling; if either call throws, the outer catch reports it
                // and the loop never starts.
                USBInterface.New();
                //  Prepare the device communicator for instantiation(s)...
                USBInterface.Initialise();

                // WaitOne(0) tests the stop event without blocking, so this loop notices a stop
                // request only at the start of a pass.
                while (!parameter.StopEvent.WaitOne(0))
                {
                    //  If the application has just started communicating and there is a device with a bad driver plugged in at start-up, proactively correct the driver...
                    if (!isConnected && doProvideIncorrectDevicesWithCorrectDeviceDrivers && supportedDeviceInstancePaths.Any(DeviceDriverCorrector.IsDevicePresentAndStopped))
                    {
                        if (parameter.DetectedBadDeviceDriverCallback.Invoke())
                        {
                            try
                            {
                                DeviceDriverCorrector.CorrectBadDeviceDrivers(supportedDeviceInstancePaths);
                            }
                            catch (System.ComponentModel.Win32Exception e) when (e.NativeErrorCode == 1223) // ERROR_CANCELLED
                            {
                                //  Cannot correct, so we don't try again until the application restarts...
                                errorCallback(new SecurityException("Administrative privilieges were required but declined to be given in order to correct the bad device driver for the connected device.  Please restart the application and provide the necessary administrative user credentials in order to perform this correction so that the connected device can be identified.", e));
                                // Only the elevation cancellation is caught here; other failures
                                // from the correction escape to the outer catch and end the
                                // polling loop.
                                doProvideIncorrectDevicesWithCorrectDeviceDrivers = false;
                            }
                        }
                        else
                            doProvideIncorrectDevicesWithCorrectDeviceDrivers = false;
                    }
                    
                    //  This is all only necessary if there is a refresh...
                    if (Shared.IsRefresh)
                    {
                        // A refresh forces this pass to read as disconnected and consumes the
                        // flag, so the next pass reads the real state. Example: with a device
                        // attached and status Connected, the refresh pass reports a disconnection
                        // and clears the manager, then the following pass sees the device again
                        // and runs a full identification.
                        isConnected = false;
                        Shared.IsRefresh = false;
                    }
                    else
                    {
                        isConnected = USBInterface.GetConnected();
                    }


                    //  Method precursors...
                    IAsyncResult locatorIdentification = null;
                    // The previous status is whatever this thread wrote on the last pass, or the
                    // manager's initial value. It is overwritten on every pass, so each transition
                    // is acted on once.
                    ConnectionManager.USBConnectionStatus previousUSBConnectionStatus = connectionManager.MyUSBConnectionStatus;
                    connectionManager.MyUSBConnectionStatus = (isConnected ? ConnectionManager.USBConnectionStatus.Connected : ConnectionManager.USBConnectionStatus.Disconnected);

                    //  Define state (responsibility switch first flag)
                    bool hasJustBeenConnected = isConnected && (previousUSBConnectionStatus != ConnectionManager.USBConnectionStatus.Connected);
                    // Any previous status other than Disconnected, not only Connected, counts as a
                    // fresh disconnection when no device is seen.
                    bool hasJustBeenDisconnected = !isConnected && !(previousUSBConnectionStatus == ConnectionManager.USBConnectionStatus.Disconnected);

                    //  Logging...
                    if (hasJustBeenConnected || hasJustBeenDisconnected)
                    {
                        log.Info($"{nameof(hasJustBeenConnected)}: {hasJustBeenConnected}");
                        log.Info($"{nameof(hasJustBeenDisconnected)}: {hasJustBeenDisconnected}");
                    }

                    //  State initialisation...
                    IEnumerable<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>> unparsedUsageLogGroupDirectories = Enumerable.Empty<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>>();
                    
                    // In self-test mode the status is still updated and logged, but neither
                    // identification, clearing nor the change callback runs.
                    if (!USBInterface.isSelfTest && (hasJustBeenConnected || hasJustBeenDisconnected))
                    {
                        if (hasJustBeenConnected)
                        {
                            locatorIdentification = parameter.IdentifyingNewDeviceCallback.Invoke(parameter.ConnectionManager);
                            // Reset returns false on failure, so it is retried until it succeeds;
                            // the event must be unsignalled before identification starts.
                            while (!locatorIdentificationManualResetEvent.Reset())
                                log.Warn("Failed to Reset locatorIdentificationAutoResetEvent prior to locator identification - re-attempting indefinitely.");
                            try
                            {
                                // Its result replaces the empty sequence set above; if it throws,
                                // the empty sequence is kept and the error only reported, so the
                                // change callback still runs.
                                unparsedUsageLogGroupDirectories = IdentifyThread.Run(parameter.MaximumUsageLogGroupDirectoriesPerRead, parameter.MaximumNumberOfCommunicationEstablishmentAttempts, parameter.UsbInstantiationWait, parameter.OverallFirmwareVersion, parameter.Software, parameter.SoftwareVersion, parameter.SupportedProducts, parameter.StopEvent, parameter.StoppedEvent, parameter.ConnectionManager);
                            }
                            catch (Exception ex)
                            {
                                errorCallback(ex);
                            }
                            // Set is retried like Reset and runs whether or not identification
                            // threw, so waiters are released after every connect.
                            while (!locatorIdentificationManualResetEvent.Set())
                                log.Warn("Failed to Set locatorIdentificationAutoResetEvent following to locator identification - re-attempting indefinitely.");
                        }
                        else
                        {
                            // On disconnection the callback below receives an empty directory
                            // sequence and a null IAsyncResult.
                            connectionManager.Clear();
                        }

                        parameter.ConnectedDeviceChangedCallback(parameter.ConnectionManager, unparsedUsageLogGroupDirectories, locatorIdentification);
                    }

                    // Sets how often the port is polled; the loop ends when the stop event is set or through an exception.
                    Thread.Sleep(identificationInterval);
                }
            }
            catch (Exception e)
            {
                // Reached for any exception not handled inside the loop; polling stops here and
                // the thread returns.
                errorCallback(e);
            }

        }

    }
}
