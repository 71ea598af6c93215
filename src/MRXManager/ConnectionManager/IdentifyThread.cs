using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

using log4net;

using MRXManager.MRXMessage;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

using LocateMode = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.LocateMode;

namespace MRXManager.ConnectionManager
{
    /// <summary>
    /// Identifies a locator that has just been plugged in and fills the connection manager with
    /// what the screens show of it: firmware versions, serial number, the eCert and CALSafe dates,
    /// custom frequencies, the number of survey logs, the PC's firmware package for its product and
    /// whether the web service knows its flash. It hands back the locator's usage-log directories.
    /// </summary>
    internal static class IdentifyThread
    {
        #region Static Fields

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Public Methods

        /// <summary>
        /// Identifies the connected locator.
        /// </summary>
        /// <param name="maximumUsageLogGroupDirectoriesPerRead">How many directories one directory command may ask for.</param>
        /// <param name="maximumNumberOfCommunicationEstablishmentAttempts">How many times to ask the locator for its version before giving up.</param>
        /// <param name="usbInstantiationWait">Milliseconds to wait before each of those attempts, for the USB link to come up.</param>
        /// <param name="overallFirmwareVersion">The overall firmware version known before identification, or null.</param>
        /// <param name="software">This program, for the web service.</param>
        /// <param name="softwareVersion">This program's version, for the web service.</param>
        /// <param name="supportedProducts">The model and option texts (for example "82MRXSG") this program supports.</param>
        /// <param name="stop">Set to stop identifying.</param>
        /// <param name="stopped">Set when identifying has stopped on request.</param>
        /// <param name="connectionManager">The connection manager to fill.</param>
        /// <returns>The locator's usage-log directories that hold logs.</returns>
        internal static IEnumerable<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>> Run(uint maximumUsageLogGroupDirectoriesPerRead, int maximumNumberOfCommunicationEstablishmentAttempts, int usbInstantiationWait, Version overallFirmwareVersion, ClientSoftware software, Version softwareVersion, IEnumerable<string> supportedProducts, ManualResetEvent stop, ManualResetEvent stopped, ConnectionManager connectionManager)
        {
            connectionManager.MyLocatorConnectionStatus = ConnectionManager.LocatorConnectionStatus.Identifying;
            try
            {
                // The locator answers only once its USB link is up: its version is asked for until
                // it answers.
                uint overallVersion = 0;
                for (int attempt = 1; overallVersion == 0; attempt++)
                {
                    if (stop.WaitOne(usbInstantiationWait))
                    {
                        stopped.Set();
                        connectionManager.MyLocatorConnectionStatus = ConnectionManager.LocatorConnectionStatus.IdentifyCancelled;
                        return Enumerable.Empty<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>>();
                    }
                    try
                    {
                        overallVersion = VersionCommands.GetOverallFirmwareVersion(command => NewProtocol.SendCommandAndReceiveAsciiReply(command, overallFirmwareVersion));
                    }
                    catch (Exception ex) when (attempt < maximumNumberOfCommunicationEstablishmentAttempts)
                    {
                        log.Info($"Locator not answering yet (attempt {attempt}): {ex.Message}");
                    }
                }

                ReadDeviceFirmwareVersion();
                Version version = VersionCommands.ParseOverallFirmwareVersion(connectionManager.MRXFirmwareVersion.OverallVersion);
                Func<string, CommandAsciiResponse> commandSender = command => NewProtocol.SendCommandAndReceiveAsciiReply(command, version);

                UnitHeader unitHeader = connectionManager.UnitHeader;
                unitHeader.IntegratedFinancialSystemsSerialNumber = IdentificationCommands.GetIntegratedFinancialSystemsSerialNumber(commandSender, version);
                string product = string.Format("{0}{1}", unitHeader.Model, unitHeader.Option);
                if (!supportedProducts.Contains(product, StringComparer.OrdinalIgnoreCase))
                {
                    throw new NotSupportedException($"The locator {unitHeader.IntegratedFinancialSystemsSerialNumber} ({product}) is not supported by this program.");
                }

                ReadEcertData(connectionManager);
                ReadLocatorSettings(connectionManager, unitHeader, commandSender, version);

                // The last survey log's index is their number, 0 when there are none.
                connectionManager.NumberOfSurveyMeasurementLogsOnLocator = SurveyMeasurementLogCommands.GetLastSurveyMeasurementLogIndex(commandSender, version);

                ReadPCFirmwareVersion(connectionManager);
                CheckCommonFlashInterfaceNumber(connectionManager, unitHeader);

                // Every directory is asked for, a few at a time; those without logs do not answer.
                var capacity = UsageLogGroupCommands.GetCapacityInformation(commandSender, version);
                var directories = UsageLogGroupCommands.ChangeDirectories(
                    command => NewProtocol.SendCommandAndReceiveAsciiReply(command, version, USBInterface.USB_MAX_BULK_PACKET_SIZE_BYTES, 1000u, maximumUsageLogGroupDirectoriesPerRead, 0),
                    0, capacity.MaximumNumberOfDirectories, version, maximumUsageLogGroupDirectoriesPerRead).ToArray();

                connectionManager.MyLocatorConnectionStatus = ConnectionManager.LocatorConnectionStatus.Identified;
                log.Info($"Identified {unitHeader.IntegratedFinancialSystemsSerialNumber}, firmware {version}, {directories.Length} usage-log directories, {connectionManager.NumberOfSurveyMeasurementLogsOnLocator} survey logs");
                return directories;
            }
            catch
            {
                connectionManager.MyLocatorConnectionStatus = ConnectionManager.LocatorConnectionStatus.IdentifyFailed;
                throw;
            }
        }

        /// <summary>
        /// Reads the connected locator's firmware versions, product and product type into the
        /// connection manager's MRXFirmwareVersion.
        /// </summary>
        internal static void ReadDeviceFirmwareVersion()
        {
            FirmwareVersion firmwareVersion = new FirmwareVersion();
            FirmwareMessage.ReadFirmwareVersion(ref firmwareVersion);

            FirmwareVersion connectedFirmwareVersion = ConnectionManager.Instance.MRXFirmwareVersion;
            connectedFirmwareVersion.OverallVersion = firmwareVersion.OverallVersion;
            connectedFirmwareVersion.MRXVersion = firmwareVersion.MRXVersion;
            connectedFirmwareVersion.USB1Version = firmwareVersion.USB1Version;
            connectedFirmwareVersion.USB2Version = firmwareVersion.USB2Version;
            connectedFirmwareVersion.BootloaderVersion = firmwareVersion.BootloaderVersion;
            connectedFirmwareVersion.ReservedVersion = firmwareVersion.ReservedVersion;
            connectedFirmwareVersion.C6742Version = firmwareVersion.C6742Version;
            connectedFirmwareVersion.Product = firmwareVersion.Product;
            connectedFirmwareVersion.ProductType = firmwareVersion.ProductType;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The configuration block and its eCert and CALSafe words; the block is kept with them so
        /// that a write of new dates leaves the rest of it as it was.
        /// </summary>
        private static void ReadEcertData(ConnectionManager connectionManager)
        {
            var configuration = new byte[MRXData.EcertData.Length];
            var deviceEcertData = new USBInterface.EcertData();
            int result = USBInterface.ReadConfiguration(configuration, ref deviceEcertData);
            if (result != USBInterface.NO_ERROR)
            {
                throw new IOException($"The locator's configuration could not be read (error {result}).");
            }

            MRXData.EcertData ecertData = connectionManager.EcertData;
            ecertData.DispatchDate = deviceEcertData.DispatchDate;
            ecertData.CalSafeDate = deviceEcertData.CalSafeDate;
            ecertData.CalibrationValidToDate = deviceEcertData.CalibrationValidToDate;
            ecertData.ExtendedCalExpiryDate = deviceEcertData.ExtendedCalExpiryDate;
            ecertData.EcertDate = deviceEcertData.ECertDate;
            ecertData.EcertValidityPeriod = deviceEcertData.EcertValidityPeriod;
            ecertData.OriginalCalibrationValidityPeriod = deviceEcertData.OriginalCalValidityPeriod;
            ecertData.CalSafeEnabled = deviceEcertData.CalsafeEnabledFlag;
            ecertData.AdditionalInformation = configuration;
        }

        /// <summary>
        /// The settings the menu tab shows: the custom frequencies of the models that have them.
        /// </summary>
        private static void ReadLocatorSettings(ConnectionManager connectionManager, UnitHeader unitHeader, Func<string, CommandAsciiResponse> commandSender, Version version)
        {
            var locatorSettingData = connectionManager.LocatorSettingData;
            locatorSettingData.CustomFrequencies.Clear();

            if (Properties.Settings.Default.LocatorModelsSupportingCustomFrequencies.Contains(unitHeader.Model.ToString()))
            {
                locatorSettingData.CustomFrequencies.AddRange(FrequencyCommands.GetCustomFrequencies(commandSender, version).Select(customFrequency => new MRXThread.CustomFrequency
                {
                    enabled = customFrequency.IsEnabled,
                    frequency = customFrequency.Value,
                    sonde_line = customFrequency.LocateMode == LocateMode.Sonde,
                    cd_enabled = customFrequency.IsUsingCurrentDirection
                }));
            }
            locatorSettingData.ReadLocatorSetting = true;
        }

        /// <summary>
        /// The firmware package on the PC for the locator's product: the folder named after the
        /// product in the firmware folder; its pcversions.txt gives the version of its last
        /// installation set. None found leaves the PC version at 0, so nothing can be written.
        /// </summary>
        private static void ReadPCFirmwareVersion(ConnectionManager connectionManager)
        {
            FirmwareVersion pcFirmwareVersion = connectionManager.PCFirmwareVersion;
            pcFirmwareVersion.Clear();

            string product = connectionManager.MRXFirmwareVersion.Product;
            string firmwareFolder = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.FirmwareUpgrade), product);
            if (string.IsNullOrEmpty(product) || !Directory.Exists(firmwareFolder))
            {
                log.Info($"No firmware package for \"{product}\" in {firmwareFolder}");
                return;
            }

            var installationSets = new FirmwareUpdates.FirmwareUpdate(firmwareFolder).InstallationSets;
            uint overallVersion;
            if (installationSets != null && installationSets.Any() && uint.TryParse(installationSets.Last().Version, out overallVersion))
            {
                pcFirmwareVersion.OverallVersion = overallVersion;
                pcFirmwareVersion.Product = product;
                pcFirmwareVersion.NewFirmwareFolder = firmwareFolder;
            }
        }

        /// <summary>
        /// Asks the web service for the common flash interface number it holds for the locator.
        /// The setup tab opens only with a number; a locator of a product that must have one
        /// (Settings.CFISupportedProducts) is marked unauthorised without.
        /// </summary>
        private static void CheckCommonFlashInterfaceNumber(ConnectionManager connectionManager, UnitHeader unitHeader)
        {
            Shared.CommonFlashInterfaceNumber = null;
            var result = WebServiceInterface.Instance.GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber(unitHeader.IntegratedFinancialSystemsSerialNumber);
            if (result.WasSuccessful)
            {
                Shared.CommonFlashInterfaceNumber = result.CommonFlashInterfaceNumber;
            }
            else
            {
                log.Info($"No common flash interface number for {unitHeader.IntegratedFinancialSystemsSerialNumber}: {result.UserErrorMessage}");
            }

            bool isCFIProduct = Properties.Settings.Default.CFISupportedProducts.Contains(string.Format("{0}{1}", unitHeader.Model, unitHeader.Option));
            connectionManager.IsCFIAuthorized = !isCFIProduct || !string.IsNullOrEmpty(Shared.CommonFlashInterfaceNumber);
        }

        #endregion
    }
}
