/*
 * Reads usage log groups from a USB-connected unit and merges them, one file per day, into
 * serialized files on disk. Run(Parameter) unpacks its argument into the private Run. That method
 * checks the USB status and calls GetSessionsByDay, which calls GetUsageLogGroups for each
 * directory: select the directory, move the log pointer to one end of its index range and read the
 * groups in batches. The combined groups are date-corrected into sessions and grouped by day. Each
 * day's groups are then merged into a file named from the enciphered unit identifier and the date.
 * The callback receives null on success and the exception on failure, and it is not called when
 * USB is disconnected.
 */
using Newtonsoft.Json;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Device.Interfaces;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Device.TemporalDistorter;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.ExceptionManagement.Exceptions;
using Rentadex.Bellelor.Math;
using Rentadex.Bellelor.Processing;
using Rentadex.Bellelor.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;

namespace MRXManager.MRXThread
{
    internal static class UsageLogTransferThread
    {
        /// <summary>
        /// Holds every argument of Run as one read-only value. ReadBatchSize defaults to null and
        /// is passed unchanged to the batch reads.
        /// </summary>
        internal struct Parameter
        {
            #region Properties
            internal IEnumerable<DirectoryInformation> DirectoriesInformation { get; }
            internal Action<Progress> ProgressReporter { get; }
            internal Action<Exception> Callback { get; }
            internal ReadDirection ReadDirection { get; }
            internal Version OverallFirmwareVersion { get; }
            internal IEncipherer FileNameEncipherer { get; }
            #endregion

            public uint? ReadBatchSize { get; }
            #region Construction
            internal Parameter(IEnumerable<DirectoryInformation> directoriesInformation, Action<Progress> progressReporter,
                Action<Exception> callback, ReadDirection readDirection, Version overallFirmwareVersion,
                IEncipherer fileNameEncipherer, uint? readBatchSize = null)
            {
                DirectoriesInformation = directoriesInformation;
                ProgressReporter = progressReporter;
                Callback = callback;
                ReadDirection = readDirection;
                OverallFirmwareVersion = overallFirmwareVersion;
                FileNameEncipherer = fileNameEncipherer;
                ReadBatchSize = readBatchSize;
            }
            #endregion
        }

        #region Static Read-Only Fields
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Methods
        /// <summary>
        /// Reads the groups in one directory's index range. It fails with InvalidOperationException
        /// unless the directory change reports exactly one selected directory.
        /// </summary>
        private static IEnumerable<UsageLogGroup> GetUsageLogGroups(uint directoryIndex, Unsigned32BitIntegerRange usageLogGroupIndexRange,
            ReadDirection readDirection, Action<Progress> progressReporter, Version overallFirmwareVersion, uint? readBatchSize = null)
        {
            var applicationSettings = MRXManager.Properties.Settings.Default;

            // ToArray makes the replies enumerate only once, so the count and the error message
            // below work from the same results.
            var setDirectoriesInformation =
                    UsageLogGroupCommands.ChangeDirectories(
                        command => MRXMessage.NewProtocol.SendCommandAndReceiveAsciiReply(
                            command, overallFirmwareVersion, 512, 1000u, 1u, 0),
                        directoryIndex, 1u, overallFirmwareVersion)
                        .ToArray();

            var numberOfSetDirectories = setDirectoriesInformation.Count();

            if (numberOfSetDirectories == 1)
            {
                // A backwards read starts at the range's End and a forwards read at its Start. Any
                // other ReadDirection value throws.
                var destinationIndex = readDirection switch
                {
                    ReadDirection.Backwards => usageLogGroupIndexRange.End,
                    ReadDirection.Forwards => usageLogGroupIndexRange.Start,
                    _ => throw new EnumValueNotSupportedException(readDirection)
                };
                UsageLogGroupCommands.SetUsageLogGroupPointer(
                    command => MRXMessage.NewProtocol.SendCommandAndReceiveAsciiReply(
                        command, overallFirmwareVersion, 512, 1000u, 1u, 0), destinationIndex, overallFirmwareVersion);

                var dataSet = UsageLogGroupCommands.ReadUsageLogGroups(
                    (command, numberOfUsageLogGroupsToRead) => MRXMessage.NewProtocol.SendCommandAndReceiveAsciiReply(
                        command, overallFirmwareVersion, 512, 500u, numberOfUsageLogGroupsToRead, 0),
                    usageLogGroupIndexRange, readDirection, Rentadex.Bellelor.Device.Communication.Properties.Settings.Default.FieldSeparationCharacter,
                    '\n', progressReporter, applicationSettings.MaximumNumberOfLogRetrievalReattempts, 
                    overallFirmwareVersion, 1000, 5, 25,
                    applicationSettings.ExpectedNumberOfFieldsPerUsageLogGroup, readBatchSize);

                return dataSet;
            }

            // The message lists each returned directory, using its parsed form when parsing
            // succeeded and its raw text otherwise. The list is left out when none were returned.
            throw new InvalidOperationException(
                $"{nameof(UsageLogGroupCommands.ChangeDirectories)} returned {numberOfSetDirectories} directories when only 1 was expected." +
                $"{(numberOfSetDirectories == 0? null: $"Information about these directories is as follows:{Environment.NewLine}{string.Join(Environment.NewLine, setDirectoriesInformation.Select(setDirectory => setDirectory.WasObjectParsedSuccessfully ? setDirectory.ParsedObject.ToString() : $"Unparsable Directory:{Environment.NewLine}{setDirectory.UnparsedObject}"))}")}");
        }

        private static IDictionary<DateTime, IEnumerable<IEnumerable<UsageLogGroup>>> GetSessionsByDay(IEnumerable<DirectoryInformation> directoriesInformation,
            Action<Progress> progressReporter, ReadDirection readDirection, Version overallFirmwareVersion, uint? readBatchSize = null)
        {
            var locatorUsageLogGroupIndexRanges = directoriesInformation.Select(directoryInformation => directoryInformation.LogRecordIndexRange);
            // The total is the sum of End minus Start over all directories. For example, ranges
            // 0–100 and 50–80 give 100 + 30 = 130 groups.
            var totalNumberOfUsageLogGroupsToRead = locatorUsageLogGroupIndexRanges.Sum(locatorUsageLogGroupIndexRange => (long)(locatorUsageLogGroupIndexRange.End - locatorUsageLogGroupIndexRange.Start));

            var usageLogGroupsByDay = UsageLogGroupDateTimeManipulator.CorrectUsageLogDateTimesByDatedSession(
                directoriesInformation.SelectMany((directoryInformation, index) => 
                    GetUsageLogGroups(directoryInformation.DirectoryIndex, directoryInformation.LogRecordIndexRange, readDirection, 
                        usageLogGroupsRetrievalProgress => progressReporter.Invoke(new Progress(ValueWrapper.Clamp(
                            usageLogGroupsRetrievalProgress.CurrentProgress + locatorUsageLogGroupIndexRanges.Take(index)
                                .Sum(range => (long)(range.End - range.Start)), 0L, totalNumberOfUsageLogGroupsToRead), totalNumberOfUsageLogGroupsToRead)),
                        overallFirmwareVersion, readBatchSize)),
            1000, 5, 25)
                .GroupBy(session => session.Min(usageLogGroup => usageLogGroup.LowResolutionUsageLog.RealTimeClockDateTime.Date))
                .ToDictionary(grouping => grouping.Key, grouping => grouping.AsEnumerable());

            return usageLogGroupsByDay;
        }

        private static void Run(IEnumerable<DirectoryInformation> directoriesInformation, Action<Progress> progressReporter, Action<Exception> callback,
            ReadDirection readDirection, Version overallFirmwareVersion, IEncipherer fileNameCipherer, uint? readBatchSize = null)
        {
            var systemMessageData = MRXManager.SystemMessageData.SystemMessageData.Instance;
            var dataLog = MRXManager.MRXData.LoggingData.Instance.DataLog;

            var connectionManager = MRXManager.ConnectionManager.ConnectionManager.Instance;
            var languageDataInstance = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance;
            // The loop body runs only once. The do/while(false) lets break leave early on a
            // disconnect or an exception.
            do
            {
                try
                {
                    systemMessageData.Text(languageDataInstance.GetTagFromName("MRXManager.DataLogForm.TransferingDataLogDirectory", "Transferring Data Logs"),
                    SystemMessageData.SystemMessageData.Message.Information);

                    // Both shared logging lists are emptied and Status is set to true at the
                    // start. Status is set back to false only when USB is disconnected.
                    dataLog.MRXUnitLoggingDataList.Clear();
                    dataLog.MRXUnitNewLoggingDataList.Clear();
                    MRXManager.MRXData.LoggingData.Instance.Status = true;

                    // On a disconnect, error messages are written, Status is set to false and the
                    // method returns without calling the callback.
                    if (connectionManager.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Disconnected)
                    {
                        systemMessageData.Text(languageDataInstance.GetTagFromName("MRXManager.DataLogForm.USBConnectionFailed", "USB Connection Failed"), SystemMessageData.SystemMessageData.Message.Error);
                        systemMessageData.Text(languageDataInstance.GetTagFromName("MRXManager.DataLogForm.PleaseReconnect", "Please Reconnect and Try Again"), SystemMessageData.SystemMessageData.Message.Error);
                        systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Error);
                        MRXManager.MRXData.LoggingData.Instance.Status = false;

                        break;
                    }

                    systemMessageData.Text(languageDataInstance.GetTagFromName("MRXManager.DataLogForm.USBConnected", "USB Connected"),
                        SystemMessageData.SystemMessageData.Message.Information);

                    var usageLogGroupsByDay = GetSessionsByDay(directoriesInformation, progressReporter, readDirection, overallFirmwareVersion, readBatchSize);

                    var applicationSettings = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default;
                    var unitHeader = connectionManager.UnitHeader;

                    // Null or empty path parts are dropped, so when UsageLogGroupFolderName is
                    // unset the files go straight into the serialized log records folder.
                    var logFilePath = Path.Combine(new[] { Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.FileManagement.GetFolderPath(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.FileManagement.FolderType.SerializedLogRecords), applicationSettings.UsageLogGroupFolderName }.Where(folder => !string.IsNullOrEmpty(folder)).ToArray());
                    var fileExtension = applicationSettings.SerializedLogRecordFileFormat;

                    // CreateDirectory creates the folder when it is missing and returns the
                    // existing one otherwise.
                    var logFileDirectory = Directory.CreateDirectory(logFilePath);
                    logFileDirectory.EnumerateFiles($"*.{fileExtension}", SearchOption.TopDirectoryOnly);

                    var serializer = new JsonSerializer();
                    // A single comparer and serializer are shared by every per-day merge below.
                    var usageLogGroupIdentityEqualityComparer = new UsageLogGroupIdentityEqualityComparer();

                    foreach(var usageLogGroupsOnDayKeyValuePair in usageLogGroupsByDay)
                    {
                        // The file name is the enciphered text "identifier (date)". The date uses
                        // the yyyy-M-d format, so months and days have no leading zeros. The
                        // groups are merged into any existing file for that day, keyed by their
                        // real-time-clock time.
                        IoSerializer.MergeToDisk(usageLogGroupsOnDayKeyValuePair.Value.SelectMany(session => session).ToArray(),
                            Path.Combine(logFilePath, $"{fileNameCipherer.Encipher($"{unitHeader.DeclassifiedIdentifier} ({usageLogGroupsOnDayKeyValuePair.Key:yyyy-M-d})")}.{fileExtension}"),
                            usageLogGroup => usageLogGroup.LowResolutionUsageLog.RealTimeClockDateTime, false,
                            usageLogGroupIdentityEqualityComparer, serializer);
                    }

                    // A null argument tells the callback that the transfer finished without an
                    // exception.
                    callback(null);
                }
                catch (Exception exception)
                {
                    // The failure goes to the callback instead of being rethrown, so the caller
                    // learns of errors only through it.
                    callback(exception);
                    break;
                }
            } while (false);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Entry point: it passes each Parameter property to the private Run in order.
        /// </summary>
        internal static void Run(Parameter parameter) => Run(parameter.DirectoriesInformation, parameter.ProgressReporter, parameter.Callback,
            parameter.ReadDirection, parameter.OverallFirmwareVersion, parameter.FileNameEncipherer, parameter.ReadBatchSize);
        #endregion
    }
}
