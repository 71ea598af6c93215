/*
 * Keeps the application's user preferences as strings in one registry tree under the current user.
 * On first use it also mirrors a machine-wide data folder into a shared program-data folder.
 * Instance builds the single object lazily, and its constructor calls Create. Create first runs
 * the folder sync, a recursive mirror plus a separate firmware pass, and then opens or creates
 * each preference subkey in a fixed order, keeping the writable handles in fields. Each getter or
 * setter then reads or writes the unnamed default value of one handle. A handle left null because
 * Create stopped early makes most getters and setters return false, but the language pair throws
 * instead.
 */
#region --- Using Directives ---
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Rentadex.Bellelor.ExceptionManagement;
using Rentadex.Bellelor.Linq;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
#endregion

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry
{
    using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;

    /// <summary>
    /// This holds open writable handles to one registry subkey per preference under the current
    /// user. Each value is kept in the subkey's unnamed default value.
    /// </summary>
    public class MRXRegistry
    {
        /// <summary>
        /// Folder and file name lists for the sync, plus the registry path format, come from these
        /// application settings.
        /// </summary>
        private static readonly Settings settings = Settings.Default;

        /// <summary>
        /// Supplies the company and product names that Create places into the root registry path,
        /// so both depend on the built assembly's attributes.
        /// </summary>
        private static readonly Assembly thisAssembly = Assembly.GetExecutingAssembly();
        /// <summary>
        /// Read once per process. The product name appears in the root key path and also names the
        /// temporary key that Create checks for a previous user name.
        /// </summary>
        private static readonly string productName = thisAssembly.GetProductName();

        /// <summary>
        /// Set on the first read of Instance and not cleared anywhere in this class, so Instance
        /// keeps returning that same object.
        /// </summary>
        private static MRXRegistry mInstance;
        /// <summary>
        /// Assigned from Registry.CurrentUser at the start of Create. The root tree, the temporary
        /// previous-user key and the Windows measurement setting read during Create all sit below
        /// this handle.
        /// </summary>
        private RegistryKey currentUserKey;

        /// <summary>
        /// Root application key under the current user and parent of every preference group. If
        /// opening it fails, Create stops and all the other handles stay null.
        /// </summary>
        private RegistryKey mMrxKey;

        /// <summary>
        /// Group of the admin credentials. Its two children hold the admin name and the stored
        /// admin password string.
        /// </summary>
        private RegistryKey mAdminUserKey;
        private RegistryKey mAdminUserNameKey;
        private RegistryKey mAdminPasswordKey;

        /// <summary>
        /// Group of the regular user's credentials. During Create, the name child may be filled
        /// from the temporary previous-user key.
        /// </summary>
        private RegistryKey mUserKey;
        private RegistryKey mUserNameKey;
        private RegistryKey mPasswordKey;

        /// <summary>
        /// Both flags sit directly under the root key and are seeded as bool strings: sign-in on
        /// startup defaults to False and session identify to True.
        /// </summary>
        private RegistryKey mSignInOnStartupKey;
        private RegistryKey mSessionIdentifyKey;

        /// <summary>
        /// Operator group and its name, title and ID children. These are created with no default
        /// value, so reads give an empty string until a setter writes one.
        /// </summary>
        private RegistryKey mOperatorKey;
        private RegistryKey mOperatorNameKey;
        private RegistryKey mOperatorTitleKey;
        private RegistryKey mOperatorIDKey;

        /// <summary>
        /// Survey measurements group. Its export format child defaults to "1", and the whole KML
        /// export group also sits below it.
        /// </summary>
        private RegistryKey mSurveyMeasurementsKey;
        private RegistryKey mSurveyExportFormatKey;

        /// <summary>
        /// KML export group. The fields from here to the battery group are its children or
        /// grandchildren, and each holds one export option as a string.
        /// </summary>
        private RegistryKey mKmlExportKey;
        private RegistryKey mKmlMarkerTypeKey;
        private RegistryKey mKmlMarkerSignalKey;
        private RegistryKey mKmlMarkerDepthKey;
        private RegistryKey mKmlMarkerGainKey;
        private RegistryKey mKmlSurveyModeKey;
        private RegistryKey mKmlSurveyFrequencyKey;
        private RegistryKey mKmlSurveyLogIdKey;
        private RegistryKey mKmlSurveyVolumeKey;
        private RegistryKey mKmlSurveyBatteryKey;
        private RegistryKey mKmlSurveySondeLineKey;
        private RegistryKey mKmlSurveyAccessoryTypeKey;
        private RegistryKey mKmlSurveyAntennaModeKey;
        private RegistryKey mKmlSurveyLeftRightArrowsKey;
        private RegistryKey mKmlSurveyCompassAngleKey;
        private RegistryKey mKmlSurveyDepthKey;
        private RegistryKey mKmlSurveyFaultFindSignal;
        private RegistryKey mKmlSurveyCurrentKey;
        private RegistryKey mKmlSurveyCdPhaseKey;
        private RegistryKey mKmlSurveySignalStrengthKey;
        private RegistryKey mKmlSurveyGainKey;
        private RegistryKey mKmlSurveyGpsModeKey;
        private RegistryKey mKmlDataLogMarkerModeKey;
        private RegistryKey mKmlDataLogAccessoryEnabledKey;
        private RegistryKey mKmlDataLogFfArrowKey;
        private RegistryKey mKmlDataLogUserWarningKey;
        private RegistryKey mKmlDataLogStrikeAlertSoundingKey;
        private RegistryKey mKmlDataLogTemperatureKey;
        private RegistryKey mKmlDataLogDopStatusKey;
        private RegistryKey mKmlDataLogOverloadWarningKey;
        private RegistryKey mKmlDataLogAudioIndicationKey;
        private RegistryKey mKmlDataLogCdResetKey;
        private RegistryKey mKmlDataLogKeyStrokeKey;
        private RegistryKey mKmlDataLogMenuActiveKey;
        private RegistryKey mKmlDataLogBluetoothEnabledKey;
        private RegistryKey mKmlDataLogSideStepActiveKey;
        private RegistryKey mKmlDataLogLanguageKey;
        private RegistryKey mKmlDataLogDepthUnitsKey;
        private RegistryKey mKmlDataLogPowerSettingKey;
        private RegistryKey mKmlDataLogCompassEnabledKey;

        /// <summary>
        /// Icon, label, line and tag settings. Each colour is split into a parent key plus one
        /// child per channel, and channel values are stored as decimal strings such as "255".
        /// </summary>
        private RegistryKey mKmlIconNameKey;
        private RegistryKey mKmlIconPathKey;
        private RegistryKey mKmlIconColourKey;
        private RegistryKey mKmlIconColourNormalRedKey;
        private RegistryKey mKmlIconColourNormalGreenKey;
        private RegistryKey mKmlIconColourNormalBlueKey;
        private RegistryKey mKmlIconColourHighlightRedKey;
        private RegistryKey mKmlIconColourHighlightGreenKey;
        private RegistryKey mKmlIconColourHighlightBlueKey;
        private RegistryKey mKmlIconScaleKey;
        private RegistryKey mKmlLabelScaleKey;
        private RegistryKey mKmlLabelFormatKey;
        private RegistryKey mKmlLabelColourKey;
        private RegistryKey mKmlLabelColourOpacityKey;
        private RegistryKey mKmlLabelColourNormalRedKey;
        private RegistryKey mKmlLabelColourNormalGreenKey;
        private RegistryKey mKmlLabelColourNormalBlueKey;
        private RegistryKey mKmlLabelColourHighlightRedKey;
        private RegistryKey mKmlLabelColourHighlightGreenKey;
        private RegistryKey mKmlLabelColourHighlightBlueKey;
        private RegistryKey mKmlLineDisplayKey;
        private RegistryKey mKmlLineWidthKey;
        private RegistryKey mKmlLineColourKey;
        private RegistryKey mKmlLineColourRedKey;
        private RegistryKey mKmlLineColourGreenKey;
        private RegistryKey mKmlLineColourBlueKey;
        private RegistryKey mKmlTagFormatKey;
        private RegistryKey mKmlTagHeaderColourKey;
        private RegistryKey mKmlTagHeaderColourRedKey;
        private RegistryKey mKmlTagHeaderColourGreenKey;
        private RegistryKey mKmlTagHeaderColourBlueKey;
        private RegistryKey mKmlTagLocateDataColourKey;
        private RegistryKey mKmlTagLocateDataColourRedKey;
        private RegistryKey mKmlTagLocateDataColourGreenKey;
        private RegistryKey mKmlTagLocateDataColourBlueKey;
        private RegistryKey mKmlTagMarkerDataColourKey;
        private RegistryKey mKmlTagMarkerDataColourRedKey;
        private RegistryKey mKmlTagMarkerDataColourGreenKey;
        private RegistryKey mKmlTagMarkerDataColourBlueKey;
        private RegistryKey mKmlFilterDataLogsKey;
        private RegistryKey mKmlFilterSurveyMeasurementsKey;
        private RegistryKey mKmlFilterSatellitesKey;
        private RegistryKey mKmlFilterPrecisionKey;
        private RegistryKey mKmlFilterSampleKey;

        /// <summary>
        /// Battery test group under the root key. Its six children hold voltage thresholds as
        /// decimal strings, such as "3.5" for the high alkaline level.
        /// </summary>
        private RegistryKey mBatteryTestKey;
        private RegistryKey mBatteryTestHighAlkalineKey;
        private RegistryKey mBatteryTestHighLithiumIonKey;
        private RegistryKey mTestHighUsbForRd8100And7100Key;
        private RegistryKey mBatteryTestLowAlkalineKey;
        private RegistryKey mBatteryTestLowLithiumIonKey;
        private RegistryKey mTestLowUsbForRd8100And7100Key;

        /// <summary>
        /// Both keys sit under the root key. The delivery address has no default, and the delete
        /// flag defaults to False.
        /// </summary>
        private RegistryKey mDeliveryAddressKey;
        private RegistryKey mDeleteSurveyDataKey;

        /// <summary>
        /// Display, contact and paging settings under the root key. Distance format and measurement
        /// type are linked: when Create finds a changed measurement type, it also rewrites the
        /// distance format.
        /// </summary>
        private RegistryKey mDateFormatKey;
        private RegistryKey mDistanceFormatKey;
        private RegistryKey mMeasurementTypeKey;
        private RegistryKey mTimeZoneKey;
        private RegistryKey mSupportEmailKey;
        private RegistryKey mMailServerKey;
        private RegistryKey mConfigurationUpgradeKey;
        private RegistryKey mPageSizeKey;
        private RegistryKey mLanguageDataKey;

        /// <summary>
        /// Mirrors one folder level into another and recurses into subfolders. It returns the
        /// FileInfo of every file created or overwritten at this level and below. Extra destination
        /// files and folders are deleted first, then missing or older source files are copied.
        /// Folders named in the ignore lists are neither deleted nor followed. Copies that fail and
        /// are given up are left out of the result. Each IO step goes through a local helper that
        /// asks the handler and calls itself again on Retry.
        /// </summary>
        [SuppressMessage("ReSharper", "SwitchStatementHandlesSomeKnownEnumValuesWithDefault")]
        #region --- ApplicationEventSubscriber ---
        private static IEnumerable<FileInfo> SynchronizeDestinationDirectoryToSourceDirectory(
            DirectoryInfo sourceDirectoryInformation,
            DirectoryInfo destinationDirectoryInformation,
            IEnumerable<string> applicationGeneratedFolderNames,
            IEnumerable<string> applicationGeneratedFileNames,
            IEnumerable<string> firmwareFolderNames,
            Func<System.SystemException, DialogResult> systemExceptionHandler = null)
        {
            // If no handler is given, the exception filter lets errors propagate to the caller.
            // With a handler, Retry repeats the call with no limit, and any other answer yields an
            // empty list and marks the listing as given up.
            var wasFileListingGivenUp = false;
            // Set by the subfolder helper when a listing is given up. The extra-folder filter
            // below then deletes nothing at this level, because an empty source list would make
            // every destination subfolder look extra.
            var wasSubDirectoryListingGivenUp = false;
            // Lists the files of one folder. It serves both the source listing and the destination
            // listing, so giving up on either one sets the shared file flag.
            FileInfo[] fileInformationRetriever(DirectoryInfo directoryInformation)
            {
                try
                {
                    // Returns an array, so the result is a snapshot taken now. Later deletions and
                    // copies do not change it.
                    return directoryInformation.GetFiles();
                }
                catch (System.SystemException systemException) when (systemExceptionHandler != null)
                {
                    // The handler receives the listing exception unchanged. Only the file deleter
                    // and the copy helper rewrap access errors to add a path.
                    var buttonPressed = systemExceptionHandler(systemException);
                    switch (buttonPressed)
                    {
                        // Yes is treated like Retry, so a handler that shows Yes/No buttons also
                        // gets a repeat.
                        case DialogResult.Retry:
                        case DialogResult.Yes:
                            // The repeat is a recursive call, so each Retry adds a stack frame
                            // until the listing succeeds or the user gives up.
                            return fileInformationRetriever(directoryInformation);
                        default:
                            // A listing given up is no empty folder: the step below then deletes
                            // no destination file.
                            wasFileListingGivenUp = true;
                            // An empty array rather than null keeps the later Any, Select and
                            // SingleOrDefault calls working without null checks.
                            return Enumerable.Empty<FileInfo>().ToArray();
                    }
                }
            }


            // Lists the subfolders of the source folder. The destination subfolders are enumerated
            // directly further down, not through this helper.
            DirectoryInfo[] subDirectoryInformationRetriever(DirectoryInfo directoryInformation)
            {
                try
                {
                    // Returns only the immediate subfolders. Deeper levels are reached by the
                    // recursive call near the end of the method.
                    return directoryInformation.GetDirectories();
                }
                catch (System.SystemException systemException) when (systemExceptionHandler != null)
                {
                    // Answers are handled as for files: Retry or Yes lists again, and anything
                    // else gives up on this level's subfolders.
                    var buttonPressed = systemExceptionHandler(systemException);
                    switch (buttonPressed)
                    {
                        case DialogResult.Retry:
                        case DialogResult.Yes:
                            return subDirectoryInformationRetriever(directoryInformation);
                        default:
                            // With this flag set, no destination subfolder at this level is
                            // deleted, and the empty array also means no subfolder is recursed
                            // into.
                            wasSubDirectoryListingGivenUp = true;
                            return Enumerable.Empty<DirectoryInfo>().ToArray();
                    }
                }

            }


            // Retry calls the deleter again. Any other answer leaves the file in place without
            // further notice.
            void destinationFileDeleter(FileInfo fileToDelete)
            {
                // Deleting a read-only file raises UnauthorizedAccessException, which the first
                // catch rewraps with the file's path before asking the handler.
                try
                {
                    // FileInfo.Delete does not throw when the file no longer exists, so a file
                    // already removed by another process passes without any dialog.
                    fileToDelete.Delete();
                }
                catch (System.UnauthorizedAccessException exception) when (systemExceptionHandler != null)
                {
                    // Access errors are rewrapped with the file's full path so the dialog names
                    // the file. The original exception is kept as the inner exception.
                    var newException = new System.UnauthorizedAccessException(string.Format(Resources.ASecurtiyIssuePreventedTheDeletionOfTheFileFormatStringMessage, fileToDelete.FullName), exception);
                    // The cast only matches the handler's parameter type.
                    // UnauthorizedAccessException already derives from SystemException.
                    var systemException = (System.SystemException)newException;
                    var buttonPressed = systemExceptionHandler(systemException);
                    switch (buttonPressed)
                    {
                        case DialogResult.Retry:
                        case DialogResult.Yes:
                            // The retry is recursive and rebuilds the message each time, so every
                            // failed attempt shows a fresh dialog that names the file.
                            destinationFileDeleter(fileToDelete);
                            break;
                    }
                }
                catch (System.SystemException systemException) when (systemExceptionHandler != null)
                {
                    // Catches every other SystemException, such as an IOException for a file held
                    // open elsewhere. Here the handler gets the original message without an added
                    // path.
                    var buttonPressed = systemExceptionHandler(systemException);
                    switch (buttonPressed)
                    {
                        case DialogResult.Retry:
                        case DialogResult.Yes:
                            destinationFileDeleter(fileToDelete);
                            break;
                    }
                }
            }


            // Removes one extra destination subfolder. Unlike the file deleter, it passes access
            // errors to the handler without adding the folder's path.
            void destinationDirectoryDeleter(DirectoryInfo directoryToDelete)
            {
                try
                {
                    // The delete is recursive, so an extra destination subdirectory goes with
                    // everything inside it.
                    directoryToDelete.Delete(recursive: true);
                }
                catch (System.SystemException systemException) when (systemExceptionHandler != null)
                {
                    // A Retry repeats the whole recursive delete. Anything the failed attempt
                    // already removed stays removed.
                    var buttonPressed = systemExceptionHandler(systemException);
                    switch (buttonPressed)
                    {
                        case DialogResult.Retry:
                        case DialogResult.Yes:
                            destinationDirectoryDeleter(directoryToDelete);
                            break;
                    }
                }
            }


            // Creates the destination folder when it is missing. DirectoryInfo.Create does not
            // fail when the folder already exists, so a repeat after a partial failure does not
            // fail for that reason.
            void destinationDirectoryCreator()
            {
                try
                {
                    destinationDirectoryInformation.Create();
                }
                catch (System.SystemException systemException) when (systemExceptionHandler != null)
                {
                    var buttonPressed = systemExceptionHandler(systemException);
                    switch (buttonPressed)
                    {
                        case DialogResult.Retry:
                        case DialogResult.Yes:
                            // If the user cancels instead, the folder stays missing. The copy
                            // helper below checks again and creates it before each file.
                            destinationDirectoryCreator();
                            break;
                    }
                }
            }


            // The source is listed once here. This array feeds both the deletion filter and the
            // copy query, and if the listing is given up it is empty and no destination file is
            // deleted.
            var sourceDirectoryFileInformations = fileInformationRetriever(sourceDirectoryInformation);
            // Source subfolders are listed before any deletion, so the extra-folder check compares
            // against a fixed list.
            var sourceDirectorySubDirectoryInformations = subDirectoryInformationRetriever(sourceDirectoryInformation);

            // If the destination does not exist yet, it has no files to compare, so every source
            // file is copied.
            var destinationDirectoryExists = destinationDirectoryInformation.Exists;
            // When the destination exists, its listing is also taken before any deletion. The copy
            // query below matches source names against this snapshot.
            var destinationDirectoryFileInformations = destinationDirectoryExists
                ? fileInformationRetriever(destinationDirectoryInformation)
                : Enumerable.Empty<FileInfo>();

            // Application-generated and firmware folders are never deleted from the destination
            // and never recursed into from the source.
            var folderNamesToIgnore = applicationGeneratedFolderNames.Concat(firmwareFolderNames);

            // Deletions run only for an existing destination. A missing one is created instead and
            // starts empty.
            if (destinationDirectoryExists)
            {
                // Names are compared case-insensitively, matching Windows file names. A file is
                // removed only if it is neither a generated file nor present in the source.
                var destinationDirectoryExtraFileInformations = destinationDirectoryFileInformations
                    .Where(file => wasFileListingGivenUp == false
                                && applicationGeneratedFileNames.Any(fileName => string.Equals(fileName, file.Name, StringComparison.OrdinalIgnoreCase)) == false
                                && sourceDirectoryFileInformations.Any(sourceDirectoryFileInformation => string.Equals(sourceDirectoryFileInformation.Name, file.Name, StringComparison.OrdinalIgnoreCase)) == false);

                // The deferred filter runs its name checks while this loop enumerates it. Example:
                // source a.txt and b.txt against destination A.TXT and c.txt deletes only c.txt,
                // unless c.txt is in the generated-file list.
                foreach (var extraDestinationDirectoryFileInformation in destinationDirectoryExtraFileInformations)
                {
                    destinationFileDeleter(extraDestinationDirectoryFileInformation);
                }

                // Subdirectories are listed lazily here, after the file deletions have run.
                var destinationDirectoryExtraSubDirectoryInformations = destinationDirectoryInformation
                    .EnumerateDirectories()
                    .Where(subDirectory => wasSubDirectoryListingGivenUp == false
                                        && sourceDirectorySubDirectoryInformations.Any(sourceDirectorySubDirectoryInformation => string.Equals(sourceDirectorySubDirectoryInformation.Name, subDirectory.Name, StringComparison.OrdinalIgnoreCase)) == false
                                        && folderNamesToIgnore.Any(folderNameToIgnore => string.Equals(folderNameToIgnore, subDirectory.Name, StringComparison.OrdinalIgnoreCase)) == false);

                // A destination subfolder is deleted only when the source has no subfolder of that
                // name and the name is not in an ignore list. For example, a firmware folder is
                // kept even if the source lacks it.
                foreach (var extraDestinationDirectorySubDirectoryInformation in destinationDirectoryExtraSubDirectoryInformations)
                {
                    destinationDirectoryDeleter(extraDestinationDirectorySubDirectoryInformation);
                }
            }
            else
            {
                // A new destination has nothing to delete. If creating it is cancelled, each copy
                // below tries to create the folder again.
                destinationDirectoryCreator();
            }


            // Captured by the copy helper and by the recursive calls, which all build paths below
            // this folder.
            var destinationDirectory = destinationDirectoryInformation.FullName;

            // Copies one source file into the destination folder under the same name. It returns
            // the new FileInfo, or null when the user gives up after an error.
            FileInfo destinationFileInformationPopulator(FileInfo sourceFileInformation)
            {
                // The target keeps the source file's name. For example, a.txt from the source
                // folder becomes a.txt inside destinationDirectory.
                var sourceFilePath = Path.Combine(destinationDirectory, sourceFileInformation.Name);

                try
                {
                    // The folder is checked again before each copy because it may have been
                    // removed or not yet created by the time the copy runs.
                    if (Directory.Exists(destinationDirectory) == false)
                    {
                        // CreateDirectory also creates any missing parent folders, so a deep
                        // target level appears in one step.
                        Directory.CreateDirectory(destinationDirectory);
                    }

                    // The copy overwrites, so a newer source file replaces the destination copy.
                    var copiedFileInformation = sourceFileInformation.CopyTo(sourceFilePath, overwrite: true);
                    return copiedFileInformation;
                }
                catch (System.UnauthorizedAccessException exception) when (systemExceptionHandler != null)
                {
                    // The message names the target path, which is the file that could not be
                    // overwritten, such as a read-only copy in the destination.
                    var newException = new System.UnauthorizedAccessException(string.Format(Resources.ASecurtiyIssuePreventedTheOverwritingOfTheFileFormatStringMessage, sourceFilePath), exception);
                    var systemException = (System.SystemException)newException;
                    var buttonPressed = systemExceptionHandler(systemException);
                    switch (buttonPressed)
                    {
                        case DialogResult.Retry:
                        case DialogResult.Yes:
                            // Retry repeats the copy. Any other answer returns null, and that file
                            // is dropped from the result.
                            return destinationFileInformationPopulator(sourceFileInformation);
                        default:
                            // Null marks a skipped copy. The final Where removes it, so callers
                            // see only files that were actually written.
                            return null;
                    }
                }
                catch (System.SystemException systemException) when (systemExceptionHandler != null)
                {
                    var buttonPressed = systemExceptionHandler(systemException);
                    switch (buttonPressed)
                    {
                        case DialogResult.Retry:
                        case DialogResult.Yes:
                            // Other errors, such as a locked target file, get the same Retry or
                            // give-up handling, but with the original message.
                            return destinationFileInformationPopulator(sourceFileInformation);
                        default:
                            return null;
                    }
                }
            }


            // This query is deferred. The copies run only when ToArray below enumerates it, which
            // is after all deletions. A destination file that is missing from the earlier listing
            // gets a FileInfo built from its path, so its Exists property decides.
            var potentiallyCreatedDestinationOnlyFileInformations = sourceDirectoryFileInformations
                .Select(sourceDirectoryFileInformation=> new
                            { sourceDirectoryFileInformation,
                              MatchingDestinationDirectoryFileInformation = destinationDirectoryFileInformations
                                    .SingleOrDefault(destinationDirectoryFileInformation => string.Equals(destinationDirectoryFileInformation.Name, sourceDirectoryFileInformation.Name, StringComparison.OrdinalIgnoreCase))
                                    ?? new FileInfo(Path.Combine(destinationDirectoryInformation.FullName, sourceDirectoryFileInformation.Name))
                            })
                .Where(fileInformationPair => fileInformationPair.MatchingDestinationDirectoryFileInformation.Exists == false
                                           || fileInformationPair.sourceDirectoryFileInformation.LastWriteTimeUtc > fileInformationPair.MatchingDestinationDirectoryFileInformation.LastWriteTimeUtc)
                .Select(fileInformationPair => destinationFileInformationPopulator(fileInformationPair.sourceDirectoryFileInformation));

            // Still the same deferred query, so nothing has been copied at this point.
            var potentiallyCreatedFileInformations =
                potentiallyCreatedDestinationOnlyFileInformations;

            // Each non-ignored source subfolder is mirrored by a recursive call into a destination
            // subfolder of the same name, and the files it writes are flattened into this level's
            // result. Nested levels use the name lists from settings rather than the lists passed
            // to this call, and the exception handler is passed down unchanged.
            var potentiallyCreatedSubDirectorySourceFileInformations = sourceDirectorySubDirectoryInformations
                .Where(sourceDirectorySubDirectoryInformation => folderNamesToIgnore.Any(folderNameToIgnore => string.Equals(folderNameToIgnore, sourceDirectorySubDirectoryInformation.Name, StringComparison.OrdinalIgnoreCase)) == false)
                .SelectMany(nonFirmwareSourceDirectorySubDirectoryInformation => SynchronizeDestinationDirectoryToSourceDirectory(nonFirmwareSourceDirectorySubDirectoryInformation, new DirectoryInfo(Path.Combine(destinationDirectory, nonFirmwareSourceDirectorySubDirectoryInformation.Name)), settings.LocalApplicationGeneratedFolderNames.AsEnumerable(), settings.LocalApplicationGeneratedFileNames.AsEnumerable(), settings.FirmwareFolderNames.AsEnumerable(), systemExceptionHandler));

            // Nulls from skipped copies are removed here, and ToArray forces every copy and
            // recursion to run.
            var createdFileInformations = potentiallyCreatedFileInformations
                .Concat(potentiallyCreatedSubDirectorySourceFileInformations)
                .Where(createdFileInformation => createdFileInformation != null)
                .ToArray();


            // The array is fully built, so the caller can enumerate it more than once without
            // repeating any copy.
            return createdFileInformations;
        }
        #endregion

        /// <summary>
        /// Create registry entry.
        /// </summary>
        public void Create()
        {
            // Reads the same Settings.Default instance as the static field. Its format string
            // decides where under the current user the whole tree lives.
            var settings = Settings.Default;
            var rootRegistryKeyPathFormatString = settings.RootRegistryKeyPathFormatString;
            // The root path is built from the assembly's company and product names, placed into
            // the format string from settings, plus the build-name suffix. Changing any of these
            // moves all stored preferences to a new key.
            var rootRegistryKeyPath = string.Format(rootRegistryKeyPathFormatString, thisAssembly.GetCompanyName(), productName)
                                          + AssemblyExtensions.BuildNameSuffix;
            // Names a key directly under the current user. It is checked after the user keys exist
            // and deleted once its previous-user name has been copied.
            var tempRootRegistryKeyPath = $"Temp {productName}";

            try
            {
                // The null check guards the rest of Create, which uses this handle in the sync
                // summary path and in every registry step below.
                currentUserKey = Registry.CurrentUser;
                if (currentUserKey == null)
                {
                    // Returning here skips both the folder sync and the registry setup, so every
                    // handle stays null.
                    return;
                }

                // COPY FILES FROM ONE LOCATION TO ANOTHER
                var applicationDataDirectoryFilePath = FileManagement.SourceDataDirectory;
                // This is the destination of the mirror, and the source is SourceDataDirectory
                // above. Both passes below build their paths from these two folders.
                var applicationDataCommonFolderPath =
                    FileManagement.GetFolderPath(
                        FileManagement.FolderType.OtherProgramData);

                // Materialized once, so both sync passes receive the same firmware list without
                // reading settings again.
                var firmwareFolderNames = settings.FirmwareFolderNames.AsEnumerable().ToArray();

                // This flag is set by the handler, so the summary below is written only when at
                // least one IO or security error occurred during mirroring.
                var wasSystemExceptionThrown = false;
                
                // The handler logs the error and asks the user. Retry makes the failing step call
                // itself again; Cancel makes that step give up and the sync carries on.
                DialogResult SystemExceptionHandler(SystemException systemException)
                {
                    // Captured by this closure. The sync methods never return this fact, so the
                    // flag is the only way Create learns that an error happened.
                    wasSystemExceptionThrown = true;
                    // The error is logged before the dialog appears, so even a failure that a
                    // later Retry overcomes stays in the log.
                    ExceptionLog.Instance.Write(null, systemException);
                    // The dialog offers only Retry and Cancel. Closing it returns Cancel, which
                    // the sync steps treat as giving up.
                    return MessageBox.Show(systemException.GetFullExceptionMessage(includeStackTrace: false), "An IO or Security Exception Occurred", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                }


                // The application data folder is mirrored into shared program data first, and then
                // the firmware download subfolder is synced separately. Firmware folders are
                // excluded from the first pass so the two passes do not handle the same files.
                // Without the machine-wide data folder (a program run where it was not installed)
                // there is nothing to mirror: a missing source would be listed as empty, and every
                // file and folder of the user's data folder would then look extra and be deleted.
                var copiedFiles = !Directory.Exists(applicationDataDirectoryFilePath) ? new FileInfo[0] : SynchronizeDestinationDirectoryToSourceDirectory(
                            new DirectoryInfo(applicationDataDirectoryFilePath),
                            new DirectoryInfo(applicationDataCommonFolderPath),
                            settings.LocalApplicationGeneratedFolderNames.AsEnumerable(),
                            settings.LocalApplicationGeneratedFileNames.AsEnumerable(),
                            firmwareFolderNames,
                            SystemExceptionHandler)
                        .Concat(FirmwarePackageManagement.SynchronizeTargetFirmwareDirectoryToSource(
                            Path.Combine(applicationDataDirectoryFilePath, settings.ExpectedFirmwareDownloadSubdirectory),
                            Path.Combine(applicationDataCommonFolderPath, settings.ExpectedFirmwareDownloadSubdirectory),
                            firmwareFolderNames,
                            SystemExceptionHandler))
                        .ToArray();

                // The summary is written after both passes. For example, one failed copy and two
                // written files produce a log entry with two quoted paths on separate lines.
                if (wasSystemExceptionThrown)
                {
                    // Gives the text "SystemException", which becomes the first argument of the
                    // summary format.
                    var systemExceptionType = nameof(System.SystemException);
                    // The summary lists each written file in quotes, one per line, or a
                    // placeholder when nothing was written.
                    var commaSplitFileSummary = copiedFiles.Any()
                        ? string.Join(Environment.NewLine, copiedFiles.Select(fileWrittenToDataDirectory=> $"\"{fileWrittenToDataDirectory.FullName}\""))
                        : Resources.NoFilesCreatedOrOverwrittenPlaceholder;

                    // Arguments in order: the exception type name, the destination folder, the
                    // source folder, then the file list or the placeholder.
                    ExceptionLog.Instance.Write(string.Format(Resources.FileSynchronizationProcessCreationSummaryExceptionFormatStringMessage, systemExceptionType, applicationDataCommonFolderPath, applicationDataDirectoryFilePath, commaSplitFileSummary));
                }

                // Every step returns on failure, so the key fields after the failing one stay
                // null. Their getters then return false and their setters do nothing.
                if (CreateKey(currentUserKey, ref mMrxKey, rootRegistryKeyPath) == false)
                {
                    // Without the root key no group can be opened, so Create ends here with every
                    // handle still null.
                    return;
                }

                // Admin credentials get their own group below the root key. If it fails, neither
                // admin handle can be opened.
                if (CreateKey(mMrxKey, ref mAdminUserKey, "AdminUser") == false)
                {
                    return;
                }

                // No default is given, so a new admin name key has no value and GetAdminUsername
                // reads it as an empty string.
                if (CreateKey(mAdminUserKey, ref mAdminUserNameKey, "AdminUsername") == false)
                {
                    return;
                }

                // Created without a default. SetAdminPassword later writes an encrypted string, or
                // a 64-character string as given.
                if (CreateKey(mAdminUserKey, ref mAdminPasswordKey, "AdminPassword") == false)
                {
                    return;
                }

                // The user group is created before the temp-key check, because that check writes
                // into its Username child.
                if (CreateKey(mMrxKey, ref mUserKey, "User") == false)
                {
                    return;
                }

                // The Username handle must be set before the temp-key step, which copies the
                // previous user name into it.
                if (CreateKey(mUserKey, ref mUserNameKey, "Username") == false)
                {
                    return;
                }

                // No default is given: the password stays empty until SetPassword stores one, and
                // until then GetPassword returns false.
                if (CreateKey(mUserKey, ref mPasswordKey, "Password") == false)
                {
                    return;
                }

                // A "Temp <product>" key left in the current-user hive can carry a previous user
                // name under "PreviousUser". The name is copied into Username, and the whole temp
                // tree is then deleted so the copy happens only once.
                if (KeyExists(currentUserKey, tempRootRegistryKeyPath))
                {
                    // Opened writable. If the PreviousUser subkey is missing, the result is null
                    // and nothing is copied, but the temp tree is still deleted.
                    var previousUserKey = currentUserKey.OpenSubKey(Path.Combine(tempRootRegistryKeyPath, "PreviousUser"), true);
                    if (previousUserKey != null && previousUserKey.GetValue("") != null)
                    {
                        // Only the unnamed default value is carried across. If it is missing,
                        // Username keeps its own.
                        mUserNameKey.SetValue("", previousUserKey.GetValue(""));
                    }

                    // DELETE TEMP REGISTRY KEY
                    currentUserKey.DeleteSubKeyTree(tempRootRegistryKeyPath);
                }

                // Flags are stored as the strings bool.TrueString or bool.FalseString, not as
                // DWORDs.
                if (CreateKey(mMrxKey, ref mSignInOnStartupKey, "Sign In On Startup", bool.FalseString) == false)
                {
                    return;
                }

                // Session Identify starts as True, unlike the sign-in flag, so a new profile has
                // it switched on.
                if (CreateKey(mMrxKey, ref mSessionIdentifyKey, "Session Identify", bool.TrueString) == false)
                {
                    return;
                }

                // Operator group. Its three children below are created without defaults and read
                // as empty strings until set.
                if (CreateKey(mMrxKey, ref mOperatorKey, "Operator") == false)
                {
                    return;
                }

                if (CreateKey(mOperatorKey, ref mOperatorNameKey, "Name") == false)
                {
                    return;
                }

                if (CreateKey(mOperatorKey, ref mOperatorTitleKey, "Title") == false)
                {
                    return;
                }

                if (CreateKey(mOperatorKey, ref mOperatorIDKey, "ID") == false)
                {
                    return;
                }

                // Survey group. The export format and the whole KML export tree hang below it, so
                // a failure here leaves every KML handle null.
                if (CreateKey(mMrxKey, ref mSurveyMeasurementsKey, "Survey Measurements") == false)
                {
                    return;
                }

                // The survey export format starts as the string "1". Its getter returns that text
                // unparsed.
                if (CreateKey(mSurveyMeasurementsKey, ref mSurveyExportFormatKey, "Survey Export Format", "1") == false)
                {
                    return;
                }

                // The KML export group is the parent of every option key created from here to the
                // battery group, in a fixed order. A failure on any one of them leaves the later
                // ones null.
                if (CreateKey(mSurveyMeasurementsKey, ref mKmlExportKey, "KML Export") == false)
                {
                    return;
                }

                // Marker options default to True. The stored text is bool.TrueString, so readers
                // can parse it with bool.Parse.
                if (CreateKey(mKmlExportKey, ref mKmlMarkerTypeKey, "Marker Type", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlMarkerSignalKey, "Marker Signal", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlMarkerDepthKey, "Marker Depth", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlMarkerGainKey, "Marker Gain", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyModeKey, "Survey Mode", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyFrequencyKey, "Survey Frequency", bool.TrueString) == false)
                {
                    return;
                }

                // Log ID is the first survey option that starts as False. The options from here
                // through Compass Angle all default to False.
                if (CreateKey(mKmlExportKey, ref mKmlSurveyLogIdKey, "Survey Log ID", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyVolumeKey, "Survey Volume", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyBatteryKey, "Survey Battery", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveySondeLineKey, "Survey Sonde Line", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyAccessoryTypeKey, "Survey Accessory Type", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyAntennaModeKey, "Survey Antenna Mode", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyLeftRightArrowsKey, "Survey Left Right Arrows", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyCompassAngleKey, "Survey Compass Angle", bool.FalseString) == false)
                {
                    return;
                }

                // From Depth onward, the survey options default to True again.
                if (CreateKey(mKmlExportKey, ref mKmlSurveyDepthKey, "Survey Depth", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyFaultFindSignal, "Survey Fault Find Signal", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyCurrentKey, "Survey Current", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyCdPhaseKey, "Survey CD Phase", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveySignalStrengthKey, "Survey Signal Strength", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyGainKey, "Survey Gain", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlSurveyGpsModeKey, "Survey GPS Mode", bool.TrueString) == false)
                {
                    return;
                }

                // The data log options start here, and each one Create sets up defaults to True.
                if (CreateKey(mKmlExportKey, ref mKmlDataLogMarkerModeKey, "Data Log Marker Mode", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogAccessoryEnabledKey, "Data Log Accessory Enabled", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogFfArrowKey, "Data Log FF Arrow", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogUserWarningKey, "Data Log User Warnings", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogStrikeAlertSoundingKey, "Data Log Strike Alert Sounding", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogTemperatureKey, "Data Log Temperature", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogDopStatusKey, "Data Log DOP Status", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogOverloadWarningKey, "Data Log Overload Warning", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogAudioIndicationKey, "Data Log Audio Indication", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogCdResetKey, "Data Log CD Reset", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogKeyStrokeKey, "Data Log Key Stroke", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogMenuActiveKey, "Data Log Menu Active", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogBluetoothEnabledKey, "Data Log Bluetooth Enabled", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogSideStepActiveKey, "Data Log Side Step Active", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogLanguageKey, "Data Log Language", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogDepthUnitsKey, "Data Log Depth Units", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogPowerSettingKey, "Data Log Power Setting", bool.TrueString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlDataLogCompassEnabledKey, "Data Log Compass Enabled", bool.TrueString) == false)
                {
                    return;
                }

                // The icon name default is a plain text name. The next key holds the matching icon
                // path as its own default.
                if (CreateKey(mKmlExportKey, ref mKmlIconNameKey, "Icon Name", "wht-pushpin") == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlIconPathKey, "Icon Path", "http://maps.google.com/mapfiles/kml/pushpin/wht-pushpin.png") == false)
                {
                    return;
                }

                // Icon scale starts as the text "10" and is read back unchanged by
                // GetKmlIconScale.
                if (CreateKey(mKmlExportKey, ref mKmlIconScaleKey, "Icon Scale", "10") == false)
                {
                    return;
                }

                // Icon Colour is only a parent key. It holds no value of its own, and its six
                // children hold the normal and highlight channels.
                if (CreateKey(mKmlExportKey, ref mKmlIconColourKey, "Icon Colour") == false)
                {
                    return;
                }

                // Normal and highlight colours both default to red 0, green 0, blue 255, so both
                // icon states start fully blue.
                if (CreateKey(mKmlIconColourKey, ref mKmlIconColourNormalRedKey, "Normal Red", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlIconColourKey, ref mKmlIconColourNormalGreenKey, "Normal Green", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlIconColourKey, ref mKmlIconColourNormalBlueKey, "Normal Blue", "255") == false)
                {
                    return;
                }

                if (CreateKey(mKmlIconColourKey, ref mKmlIconColourHighlightRedKey, "Highlight Red", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlIconColourKey, ref mKmlIconColourHighlightGreenKey, "Highlight Green", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlIconColourKey, ref mKmlIconColourHighlightBlueKey, "Highlight Blue", "255") == false)
                {
                    return;
                }

                // Label scale starts as "10", the same text as the icon scale, but it is stored in
                // its own key.
                if (CreateKey(mKmlExportKey, ref mKmlLabelScaleKey, "Label Scale", "10") == false)
                {
                    return;
                }

                // The label format defaults to the text "INDEX".
                if (CreateKey(mKmlExportKey, ref mKmlLabelFormatKey, "Label Format", "INDEX") == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlLabelColourKey, "Label Colour") == false)
                {
                    return;
                }

                // Label colour has an extra Opacity child, defaulting to "255", which the icon and
                // line colours do not have.
                if (CreateKey(mKmlLabelColourKey, ref mKmlLabelColourOpacityKey, "Opacity", "255") == false)
                {
                    return;
                }

                if (CreateKey(mKmlLabelColourKey, ref mKmlLabelColourNormalRedKey, "Normal Red", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlLabelColourKey, ref mKmlLabelColourNormalGreenKey, "Normal Green", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlLabelColourKey, ref mKmlLabelColourNormalBlueKey, "Normal Blue", "255") == false)
                {
                    return;
                }

                if (CreateKey(mKmlLabelColourKey, ref mKmlLabelColourHighlightRedKey, "Highlight Red", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlLabelColourKey, ref mKmlLabelColourHighlightGreenKey, "Highlight Green", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlLabelColourKey, ref mKmlLabelColourHighlightBlueKey, "Highlight Blue", "255") == false)
                {
                    return;
                }

                // Line display starts as False. A width of "1" and a blue line colour follow.
                if (CreateKey(mKmlExportKey, ref mKmlLineDisplayKey, "Line Display", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlLineWidthKey, "Line Width", "1") == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlLineColourKey, "Line Colour") == false)
                {
                    return;
                }

                // The line colour children are named just Red, Green and Blue, without the Normal
                // or Highlight prefix used for icons and labels.
                if (CreateKey(mKmlLineColourKey, ref mKmlLineColourRedKey, "Red", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlLineColourKey, ref mKmlLineColourGreenKey, "Green", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlLineColourKey, ref mKmlLineColourBlueKey, "Blue", "255") == false)
                {
                    return;
                }

                // Tag format starts as "TEXT". The three tag colour groups that follow are direct
                // children of the KML export key, not of the tag format key.
                if (CreateKey(mKmlExportKey, ref mKmlTagFormatKey, "Tag Format", "TEXT") == false)
                {
                    return;
                }

                // Each tag colour group, header, locate data and marker data, is blue by default:
                // "0", "0", "255".
                if (CreateKey(mKmlExportKey, ref mKmlTagHeaderColourKey, "Header Colour") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagHeaderColourKey, ref mKmlTagHeaderColourRedKey, "Red", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagHeaderColourKey, ref mKmlTagHeaderColourGreenKey, "Green", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagHeaderColourKey, ref mKmlTagHeaderColourBlueKey, "Blue", "255") == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlTagLocateDataColourKey, "Locate Data Colour") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagLocateDataColourKey, ref mKmlTagLocateDataColourRedKey, "Red", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagLocateDataColourKey, ref mKmlTagLocateDataColourGreenKey, "Green", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagLocateDataColourKey, ref mKmlTagLocateDataColourBlueKey, "Blue", "255") == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlTagMarkerDataColourKey, "Marker Data Colour") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagMarkerDataColourKey, ref mKmlTagMarkerDataColourRedKey, "Red", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagMarkerDataColourKey, ref mKmlTagMarkerDataColourGreenKey, "Green", "0") == false)
                {
                    return;
                }

                if (CreateKey(mKmlTagMarkerDataColourKey, ref mKmlTagMarkerDataColourBlueKey, "Blue", "255") == false)
                {
                    return;
                }

                // Both filter flags start as False. The numeric filters that follow start as "1",
                // "1000" and "1".
                if (CreateKey(mKmlExportKey, ref mKmlFilterDataLogsKey, "Filter Data Logs", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlFilterSurveyMeasurementsKey, "Filter Survey Measurements", bool.FalseString) == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlFilterSatellitesKey, "Filter Satellites", "1") == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlFilterPrecisionKey, "Filter Precision", "1000") == false)
                {
                    return;
                }

                if (CreateKey(mKmlExportKey, ref mKmlFilterSampleKey, "Filter Sample", "1") == false)
                {
                    return;
                }

                // Battery test group, placed directly under the root key.
                if (CreateKey(mMrxKey, ref mBatteryTestKey, "Battery Test") == false)
                {
                    return;
                }

                // For each source the high threshold is above the low one: alkaline 3.5 over 3.3,
                // lithium ion 3.7 over 3.5, USB 4.0 over 2.8.
                if (CreateKey(mBatteryTestKey, ref mBatteryTestHighAlkalineKey, "Alkaline High", "3.5") == false)
                {
                    return;
                }

                if (CreateKey(mBatteryTestKey, ref mBatteryTestHighLithiumIonKey, "Lithium Ion High", "3.7") == false)
                {
                    return;
                }

                if (CreateKey(mBatteryTestKey, ref mTestHighUsbForRd8100And7100Key, "USB RD8100 High", "4.0") == false)
                {
                    return;
                }

                if (CreateKey(mBatteryTestKey, ref mBatteryTestLowAlkalineKey, "Alkaline Low", "3.3") == false)
                {
                    return;
                }

                if (CreateKey(mBatteryTestKey, ref mBatteryTestLowLithiumIonKey, "Lithium Ion Low", "3.5") == false)
                {
                    return;
                }

                if (CreateKey(mBatteryTestKey, ref mTestLowUsbForRd8100And7100Key, "USB RD8100 Low", "2.8") == false)
                {
                    return;
                }

                // Delivery address has no default and reads as an empty string until
                // SetDeliveryAddress writes one.
                if (CreateKey(mMrxKey, ref mDeliveryAddressKey, "Delivery Address") == false)
                {
                    return;
                }

                if (CreateKey(mMrxKey, ref mDeleteSurveyDataKey, "Delete Survey Data", bool.FalseString) == false)
                {
                    return;
                }

                // The language key starts as "English". Its getter and setter throw, instead of
                // returning false, when this step was not reached.
                if (CreateKey(mMrxKey, ref mLanguageDataKey, "Application Language", "English") == false)
                {
                    return;
                }

                // The date format default is a .NET custom pattern: two-digit day, two-digit
                // month, then four-digit year, separated by slashes.
                if (CreateKey(mMrxKey, ref mDateFormatKey, "Date Format", "dd/MM/yyyy") == false)
                {
                    return;
                }

                // Centimetres is only the first-run default. A later change of the measurement
                // type overwrites it through CreateKey.
                if (CreateKey(mMrxKey, ref mDistanceFormatKey, "Depth Format", DistanceConversionFunctions.GetFormatString(DistanceFormat.centimetres)) == false)
                {
                    // Depth Format must exist before Measurement Type, because a changed
                    // measurement type calls SetDepthFormat, which returns false while that handle
                    // is null.
                    return;
                }

                // Windows keeps its measurement system under "Control Panel\International" as the
                // string "iMeasure". "1" selects imperial and any other value selects metric.
                var isThisUnitImperial = currentUserKey.OpenSubKey(@"Control Panel\International").GetValue("iMeasure").ToString();

                // Together with CreateKey, this step realigns the stored measurement type with the
                // Windows setting on every start.
                if (CreateKey(mMrxKey, ref mMeasurementTypeKey, "Measurement Type", Measurement.MeasurementTypeString(isThisUnitImperial == 1.ToString() ? MeasurementType.IMPERIAL : MeasurementType.METRIC)) == false)
                {
                    return;
                }

                // The system time zone Id is stored only when the key is first created, so later
                // changes in Windows are not picked up.
                if (CreateKey(mMrxKey, ref mTimeZoneKey, "Time Zone", TimeZoneInfo.Local.Id) == false)
                {
                    // Time zone is the last step whose default comes from the machine. The support
                    // and mail defaults below are fixed strings.
                    return;
                }

                // Support address and mail server are stored once, on first creation. Later starts
                // keep whatever a setter wrote.
                if (CreateKey(mMrxKey, ref mSupportEmailKey, "Support Email", "support@vendor.example") == false)
                {
                    return;
                }

                if (CreateKey(mMrxKey, ref mMailServerKey, "Mail Server", "smtp.vendor.example") == false)
                {
                    return;
                }

                // Configuration upgrade flag starts as False.
                if (CreateKey(mMrxKey, ref mConfigurationUpgradeKey, "Configuration Upgrade", bool.FalseString) == false)
                {
                    return;
                }

                // ReSharper disable once InvertIf
                if (CreateKey(mMrxKey, ref mPageSizeKey, "Page Size", "1000") == false)
                {
                    // Page Size is the last step, so reaching the end of the try means no earlier
                    // step stopped Create.
                    return;
                }
            }
            catch (Exception exception)
            {
                // An exception here is only logged. Fields assigned before it keep their keys, and
                // later ones stay null.
                ExceptionLog.Instance.Write("MRXRegistry.Create", exception);
            }
        }

        #region --- .Get Functions ---
        /// <summary>
        /// Get admin username from registry.
        /// </summary>
        public bool GetAdminUsername(ref string szUsername)
        {
            try
            {
                // A null handle means Create never reached the admin name step. The ref value then
                // keeps whatever the caller passed in.
                if (mAdminUserNameKey == null)
                {
                    return false;
                }

                // Each value sits in the unnamed default value of its own subkey. Convert.ToString
                // of a missing value gives an empty string, so the result is true with "".
                szUsername = Convert.ToString(mAdminUserNameKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                // Any exception from the read is logged with this method's name and turned into
                // false. The ref value may then be unchanged.
                ExceptionLog.Instance.Write("MRXRegistry.GetAdminUsername", exception);
                return false;
            }
        }

        /// <summary>
        /// Get username from registry.
        /// </summary>
        public bool GetUsername(ref string szUsername)
        {
            try
            {
                // Create may have filled this key from the temporary previous-user key, so the
                // first read can already return a name.
                if (mUserNameKey == null)
                {
                    return false;
                }

                // GetValue with "" reads the key's unnamed default value. A value of another
                // registry type is turned into text by Convert.ToString.
                szUsername = Convert.ToString(mUserNameKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetUsername", exception);
                return false;
            }
        }

        /// <summary>
        /// This wraps GetUsername in the Try pattern. userName stays null when the key is not
        /// available.
        /// </summary>
        public bool TryGetUserName(out string userName)
        {
            // Starting from null lets the caller tell a missing key (null) from an empty stored
            // name ("").
            var userNameOrDefault = default(string);
            var wasGetUsernameSuccessfull = GetUsername(ref userNameOrDefault);

            // The ref result is copied into the out parameter, so userName is assigned on every
            // path, as out requires.
            userName = userNameOrDefault;
            return wasGetUsernameSuccessfull;
        }

        /// <summary>
        /// Get admin password from registry.
        /// </summary>
        public bool GetAdminPassword(ref string szPassword)
        {
            try
            {
                if (mPasswordKey == null)
                {
                    return false;
                }

                // The stored string is whatever SetAdminPassword wrote, either the encrypted form
                // or a 64-character value stored as given. No decryption happens here.
                szPassword = Convert.ToString(mAdminPasswordKey.GetValue(""));
                // An empty stored password counts as no password and returns false.
                return szPassword != string.Empty;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetAdminPassword", exception);
                return false;
            }
        }

        /// <summary>
        /// Get password from Registry
        /// </summary>
        public bool GetPassword(ref string szPassword)
        {
            try
            {
                // A null handle means the user group was not set up. The caller's value is left as
                // passed.
                if (mPasswordKey == null)
                {
                    return false;
                }

                // The value comes back in its stored form, normally encrypted by SetPassword, and
                // is not decrypted here.
                szPassword = Convert.ToString(mPasswordKey.GetValue(""));
                // An empty stored password counts as no password and returns false, so callers can
                // treat false as "not set".
                return szPassword != string.Empty;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetPassword", exception);
                return false;
            }
        }

        /// <summary>
        /// This wraps GetPassword in the Try pattern. password is null when the key is missing, and
        /// "" when the password is empty.
        /// </summary>
        public bool TryGetPassword(out string password)
        {
            var passwordOrDefault = default(string);
            var wasGetPasswordSuccessful = GetPassword(ref passwordOrDefault);

            password = passwordOrDefault;
            // The result is false both for a missing key and for an empty password. Only the out
            // value, null or "", tells them apart.
            return wasGetPasswordSuccessful;
        }

        /// <summary>
        /// Get sign in on startup from registry.
        /// </summary>
        public bool GetSignInOnStartup(ref string szValue)
        {
            try
            {
                // Create writes "False" here on first creation, so a new profile reads the
                // bool.FalseString text, not a bool.
                if (mSignInOnStartupKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mSignInOnStartupKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetSignInOnStartup", exception);
                return false;
            }
        }

        /// <summary>
        /// Get session identify from registry.
        /// </summary>
        public bool GetSessionIdentify(ref string szValue)
        {
            try
            {
                // A new profile reads "True" here, the default Create writes for session identify.
                if (mSessionIdentifyKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mSessionIdentifyKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetSessionIdentify", exception);
                return false;
            }
        }

        /// <summary>
        /// Get operator name from registry.
        /// </summary>
        public bool GetOperatorName(ref string szName)
        {
            try
            {
                // Operator name has no default, so a new profile reads an empty string with a true
                // result.
                if (mOperatorNameKey == null)
                {
                    return false;
                }

                szName = Convert.ToString(mOperatorNameKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetOperatorName", exception);
                return false;
            }
        }

        /// <summary>
        /// Get operator title from registry.
        /// </summary>
        public bool GetOperatorTitle(ref string szTitle)
        {
            try
            {
                // Operator title starts without a value, like name and ID, so true with "" is the
                // usual first result.
                if (mOperatorTitleKey == null)
                {
                    return false;
                }

                szTitle = Convert.ToString(mOperatorTitleKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetOperatorTitle", exception);
                return false;
            }
        }

        /// <summary>
        /// Get operator ID from registry.
        /// </summary>
        public bool GetOperatorID(ref string szID)
        {
            try
            {
                // The ID is returned as text. Any numeric meaning is up to the caller.
                if (mOperatorIDKey == null)
                {
                    return false;
                }

                szID = Convert.ToString(mOperatorIDKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetOperatorID", exception);
                return false;
            }
        }

        /// <summary>
        /// Get survey export format from registry.
        /// </summary>
        public bool GetSurveyExportFormat(ref string szFormat)
        {
            try
            {
                // A new profile reads "1" here, the default Create writes under the survey group.
                if (mSurveyExportFormatKey == null)
                {
                    return false;
                }

                szFormat = Convert.ToString(mSurveyExportFormatKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetSurveyExportFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey mode from registry.
        /// </summary>
        public bool GetKmlExportSurveyMode(ref string szMode)
        {
            try
            {
                // Survey mode starts as "True" in a new profile. The getter returns the text and
                // does not parse it.
                if (mKmlSurveyModeKey == null)
                {
                    return false;
                }

                szMode = Convert.ToString(mKmlSurveyModeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyMode", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey frequency from registry.
        /// </summary>
        public bool GetKmlExportSurveyFrequency(ref string szFrequency)
        {
            try
            {
                // Frequency starts as "True". Callers get the string exactly as a setter last
                // wrote it.
                if (mKmlSurveyFrequencyKey == null)
                {
                    return false;
                }

                szFrequency = Convert.ToString(mKmlSurveyFrequencyKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyFrequency", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey log id from registry.
        /// </summary>
        public bool GetKmlExportSurveyLogId(ref string szLogId)
        {
            try
            {
                // Log ID is one of the survey options that start as "False" in a new profile.
                if (mKmlSurveyLogIdKey == null)
                {
                    return false;
                }

                szLogId = Convert.ToString(mKmlSurveyLogIdKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyLogId", exception);
                return false;
            }
        }

        /// <summary>
        /// Get enable kml export survey volume from registry.
        /// </summary>
        public bool GetKmlExportSurveyVolume(ref string szData)
        {
            try
            {
                // Volume starts as "False". Its handle sits under the KML export key like the
                // other survey options.
                if (mKmlSurveyVolumeKey == null)
                {
                    return false;
                }

                szData = Convert.ToString(mKmlSurveyVolumeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyVolume", exception);
                return false;
            }
        }

        /// <summary>
        /// Get enable kml export survey battery from registry.
        /// </summary>
        public bool GetKmlExportSurveyBattery(ref string szData)
        {
            try
            {
                // This is the KML survey battery option, stored under KML export and defaulting to
                // "False". The battery voltage thresholds have their own group and getters.
                if (mKmlSurveyBatteryKey == null)
                {
                    return false;
                }

                szData = Convert.ToString(mKmlSurveyBatteryKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyBattery", exception);
                return false;
            }

        }

        /// <summary>
        /// Get enable kml export survey sonde line from registry.
        /// </summary>
        public bool GetKmlExportSurveySondeLine(ref string szData)
        {
            try
            {
                // Sonde line starts as "False". A false result here means the handle is null or
                // the read threw, not that the option is off.
                if (mKmlSurveySondeLineKey == null)
                {
                    return false;
                }

                szData = Convert.ToString(mKmlSurveySondeLineKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveySondeLine",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get enable kml export survey accessory type from registry.
        /// </summary>
        public bool GetKmlExportSurveyAccessoryType(ref string szData)
        {
            try
            {
                // Accessory type defaults to "False". The option value is the returned string, so
                // an option that is off still returns true.
                if (mKmlSurveyAccessoryTypeKey == null)
                {
                    return false;
                }

                szData = Convert.ToString(mKmlSurveyAccessoryTypeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyAccessoryType",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get enable kml export survey antenna mode from registry.
        /// </summary>
        public bool GetKmlExportSurveyAntennaMode(ref string szData)
        {
            try
            {
                // Antenna mode defaults to "False" in a new profile and is returned as the stored
                // text.
                if (mKmlSurveyAntennaModeKey == null)
                {
                    return false;
                }

                szData = Convert.ToString(mKmlSurveyAntennaModeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyAntennaMode",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get enable kml export survey left right arrows from registry.
        /// </summary>
        public bool GetKmlExportSurveyLeftRightArrows(ref string szData)
        {
            try
            {
                // Left-right arrows default to "False". A value written with other casing, such as
                // "false", comes back with that casing.
                if (mKmlSurveyLeftRightArrowsKey == null)
                {
                    return false;
                }

                szData = Convert.ToString(mKmlSurveyLeftRightArrowsKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyLeftRightArrows",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get enable kml export survey compass angle from registry.
        /// </summary>
        public bool GetKmlExportSurveyCompassAngle(ref string szData)
        {
            try
            {
                // Compass angle is the last survey option that defaults to "False".
                if (mKmlSurveyCompassAngleKey == null)
                {
                    return false;
                }

                szData = Convert.ToString(mKmlSurveyCompassAngleKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyCompassAngle",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey depth from registry.
        /// </summary>
        public bool GetKmlExportSurveyDepth(ref string szDepth)
        {
            try
            {
                // Depth starts as "True", the first of the survey options after the block that
                // defaults to False.
                if (mKmlSurveyDepthKey == null)
                {
                    return false;
                }

                szDepth = Convert.ToString(mKmlSurveyDepthKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyDepth", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey fault find signal from registry.
        /// </summary>
        public bool GetKmlExportSurveyFaultFindSignal(ref string szSignal)
        {
            try
            {
                // Fault find signal defaults to "True" and is read from the unnamed value like
                // every other option.
                if (mKmlSurveyFaultFindSignal == null)
                {
                    return false;
                }

                szSignal = Convert.ToString(mKmlSurveyFaultFindSignal.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyFaultFindSignal",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey current from registry.
        /// </summary>
        public bool GetKmlExportSurveyCurrent(ref string szCurrent)
        {
            try
            {
                // Current defaults to "True" in a new profile.
                if (mKmlSurveyCurrentKey == null)
                {
                    return false;
                }

                szCurrent = Convert.ToString(mKmlSurveyCurrentKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyCurrent", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey cd phase from registry.
        /// </summary>
        public bool GetKmlExportSurveyCdPhase(ref string szPhase)
        {
            try
            {
                // CD phase defaults to "True". A true result means only that the text was read.
                if (mKmlSurveyCdPhaseKey == null)
                {
                    return false;
                }

                szPhase = Convert.ToString(mKmlSurveyCdPhaseKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyCdPhase", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey signal strength from registry.
        /// </summary>
        public bool GetKmlExportSurveySignalStrength(ref string szSignal)
        {
            try
            {
                // Signal strength defaults to "True" and is returned unparsed.
                if (mKmlSurveySignalStrengthKey == null)
                {
                    return false;
                }

                szSignal = Convert.ToString(mKmlSurveySignalStrengthKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveySignalStrength",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey gain from registry.
        /// </summary>
        public bool GetKmlExportSurveyGain(ref string szGain)
        {
            try
            {
                // Survey gain defaults to "True". The marker gain option is a separate key with
                // its own getter.
                if (mKmlSurveyGainKey == null)
                {
                    return false;
                }

                szGain = Convert.ToString(mKmlSurveyGainKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyGain", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export survey gps mode from registry.
        /// </summary>
        public bool GetKmlExportSurveyGpsMode(ref string szMode)
        {
            try
            {
                // GPS mode defaults to "True". It is the last survey option Create sets up before
                // the data log options.
                if (mKmlSurveyGpsModeKey == null)
                {
                    return false;
                }

                szMode = Convert.ToString(mKmlSurveyGpsModeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportSurveyGpsMode", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log marker mode from registry.
        /// </summary>
        public bool GetKmlExportDataLogMarkerMode(ref string szMode)
        {
            try
            {
                // First of the data log options, all of which start as "True" in a new profile.
                if (mKmlDataLogMarkerModeKey == null)
                {
                    return false;
                }

                szMode = Convert.ToString(mKmlDataLogMarkerModeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportDataLogMarkerMode",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log accessory enabled from registry.
        /// </summary>
        public bool GetKmlExportDataLogAccessoryEnabled(ref string szEnabled)
        {
            try
            {
                // Accessory enabled starts as "True". The text is returned as stored, so a value
                // written in lower case comes back that way.
                if (mKmlDataLogAccessoryEnabledKey == null)
                {
                    return false;
                }

                szEnabled = Convert.ToString(mKmlDataLogAccessoryEnabledKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogAccessoryEnabled", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log ff arrow from registry.
        /// </summary>
        public bool GetKmlExportDataLogFfArrow(ref string szArrow)
        {
            try
            {
                // FF arrow starts as "True". A true result only says the read worked, not that the
                // option is on.
                if (mKmlDataLogFfArrowKey == null)
                {
                    return false;
                }

                szArrow = Convert.ToString(mKmlDataLogFfArrowKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportDataLogFfArrow",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log user warning from registry.
        /// </summary>
        public bool GetKmlExportDataLogUserWarning(ref string szWarning)
        {
            try
            {
                // The registry key behind this getter is named "Data Log User Warnings", in the
                // plural. It starts as "True".
                if (mKmlDataLogUserWarningKey == null)
                {
                    return false;
                }

                szWarning = Convert.ToString(mKmlDataLogUserWarningKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportDataLogUserWarning",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log strike alert sounding from registry.
        /// </summary>
        public bool GetKmlExportDataLogStrikeAlertSounding(ref string szSounding)
        {
            try
            {
                // Strike alert sounding starts as "True" in a new profile.
                if (mKmlDataLogStrikeAlertSoundingKey == null)
                {
                    return false;
                }

                szSounding = Convert.ToString(mKmlDataLogStrikeAlertSoundingKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogStrikeAlertSounding", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log temperature from registry.
        /// </summary>
        public bool GetKmlExportDataLogTemperature(ref string szTemperature)
        {
            try
            {
                // Temperature starts as "True". Like the other data log options, it lives directly
                // under the KML export key.
                if (mKmlDataLogTemperatureKey == null)
                {
                    return false;
                }

                szTemperature = Convert.ToString(mKmlDataLogTemperatureKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogTemperature", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log dop status from registry.
        /// </summary>
        public bool GetKmlExportDataLogDopStatus(ref string szStatus)
        {
            try
            {
                // DOP status starts as "True" and is returned as the stored string.
                if (mKmlDataLogDopStatusKey == null)
                {
                    return false;
                }

                szStatus = Convert.ToString(mKmlDataLogDopStatusKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportDataLogDopStatus",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log overload warning from registry.
        /// </summary>
        public bool GetKmlExportDataLogOverloadWarning(ref string szWarning)
        {
            try
            {
                // Overload warning starts as "True". A null handle here means Create stopped at or
                // before this data log option.
                if (mKmlDataLogOverloadWarningKey == null)
                {
                    return false;
                }

                szWarning = Convert.ToString(mKmlDataLogOverloadWarningKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogOverloadWarning", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log audio incication from registry.
        /// </summary>
        public bool GetKmlExportDataLogAudioIndication(ref string szIndication)
        {
            try
            {
                // Audio indication starts as "True" in a new profile.
                if (mKmlDataLogAudioIndicationKey == null)
                {
                    return false;
                }

                szIndication = Convert.ToString(mKmlDataLogAudioIndicationKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogAudioIndication", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log cd reset from registry.
        /// </summary>
        public bool GetKmlExportDataLogCdReset(ref string szReset)
        {
            try
            {
                // CD reset starts as "True". Callers parse the text themselves if they need a
                // bool.
                if (mKmlDataLogCdResetKey == null)
                {
                    return false;
                }

                szReset = Convert.ToString(mKmlDataLogCdResetKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportDataLogCdReset",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log key stroke from registry.
        /// </summary>
        public bool GetKmlExportDataLogKeyStroke(ref string szStroke)
        {
            try
            {
                // Key stroke starts as "True" and is read from the unnamed value of its own
                // subkey.
                if (mKmlDataLogKeyStrokeKey == null)
                {
                    return false;
                }

                szStroke = Convert.ToString(mKmlDataLogKeyStrokeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportDataLogKeyStroke",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log menu active from registry.
        /// </summary>
        public bool GetKmlExportDataLogMenuActive(ref string szActive)
        {
            try
            {
                // Menu active starts as "True" in a new profile.
                if (mKmlDataLogMenuActiveKey == null)
                {
                    return false;
                }

                szActive = Convert.ToString(mKmlDataLogMenuActiveKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportDataLogMenuActive",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log bluetooth enabled from registry.
        /// </summary>
        public bool GetKmlExportDataLogBluetoothEnabled(ref string szEnabled)
        {
            try
            {
                // Bluetooth enabled starts as "True". The value is text, not a DWORD.
                if (mKmlDataLogBluetoothEnabledKey == null)
                {
                    return false;
                }

                szEnabled = Convert.ToString(mKmlDataLogBluetoothEnabledKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogBluetoothEnabled", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log side step active from registry.
        /// </summary>
        public bool GetKmlExportDataLogSideStepActive(ref string szActive)
        {
            try
            {
                // Side step active starts as "True" in a new profile.
                if (mKmlDataLogSideStepActiveKey == null)
                {
                    return false;
                }

                szActive = Convert.ToString(mKmlDataLogSideStepActiveKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogSideStepActive", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log language from registry.
        /// </summary>
        public bool GetKmlExportDataLogLanguage(ref string szLanguage)
        {
            try
            {
                // This is the data log language option, a flag under KML export that starts as
                // "True". The application language is a separate key read by GetLanguageData.
                if (mKmlDataLogLanguageKey == null)
                {
                    return false;
                }

                szLanguage = Convert.ToString(mKmlDataLogLanguageKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogLanguage", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log depth units from registry.
        /// </summary>
        public bool GetKmlExportDataLogDepthUnits(ref string szUnits)
        {
            try
            {
                // This flag starts as "True". The depth display format itself is read by
                // GetDistanceFormat.
                if (mKmlDataLogDepthUnitsKey == null)
                {
                    return false;
                }

                szUnits = Convert.ToString(mKmlDataLogDepthUnitsKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogDepthUnits", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log power setting from registry.
        /// </summary>
        public bool GetKmlExportDataLogPowerSetting(ref string szSetting)
        {
            try
            {
                // Power setting starts as "True" in a new profile.
                if (mKmlDataLogPowerSettingKey == null)
                {
                    return false;
                }

                szSetting = Convert.ToString(mKmlDataLogPowerSettingKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogPowerSetting", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export data log compass enabled from registry.
        /// </summary>
        public bool GetKmlExportDataLogCompassEnabled(ref string szEnabled)
        {
            try
            {
                // Compass enabled is the last data log option Create sets up, and it starts as
                // "True".
                if (mKmlDataLogCompassEnabledKey == null)
                {
                    return false;
                }

                szEnabled = Convert.ToString(mKmlDataLogCompassEnabledKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetKmlExportDataLogCompassEnabled", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export marker type from registry.
        /// </summary>
        public bool GetKmlExportMarkerType(ref string szType)
        {
            try
            {
                // Marker type is the first option created under KML export and defaults to "True".
                if (mKmlMarkerTypeKey == null)
                {
                    return false;
                }

                szType = Convert.ToString(mKmlMarkerTypeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportMarkerType", exception);
                return false;
            }

        }

        /// <summary>
        /// Get kml export marker signal from registry.
        /// </summary>
        public bool GetKmlExportMarkerSignal(ref string szSignal)
        {
            try
            {
                // Marker signal defaults to "True" in a new profile.
                if (mKmlMarkerSignalKey == null)
                {
                    return false;
                }

                szSignal = Convert.ToString(mKmlMarkerSignalKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportMarkerSignal", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export marker depth from registry.
        /// </summary>
        public bool GetKmlExportMarkerDepth(ref string szDepth)
        {
            try
            {
                // Marker depth defaults to "True". The survey depth option is a separate key.
                if (mKmlMarkerDepthKey == null)
                {
                    return false;
                }

                szDepth = Convert.ToString(mKmlMarkerDepthKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportMarkerDepth", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml export marker gain from registry.
        /// </summary>
        public bool GetKmlExportMarkerGain(ref string szGain)
        {
            try
            {
                // Marker gain defaults to "True" and is returned as stored text.
                if (mKmlMarkerGainKey == null)
                {
                    return false;
                }

                szGain = Convert.ToString(mKmlMarkerGainKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlExportMarkerGain", exception);
                return false;
            }
        }

        /// <summary>
        /// Get KML Icon Name from registry.
        /// </summary>
        public bool GetKmlIconName(ref string szPin)
        {
            try
            {
                // A new profile reads the pushpin icon name that Create stores as the default.
                if (mKmlIconNameKey == null)
                {
                    return false;
                }

                szPin = Convert.ToString(mKmlIconNameKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconName", exception);
                return false;
            }
        }

        /// <summary>
        /// Get KML Icon Path from registry.
        /// </summary>
        public bool GetKmlIconPath(ref string szPin)
        {
            try
            {
                // Returns the icon path text unchanged, which in a new profile is the default path
                // Create wrote.
                if (mKmlIconPathKey == null)
                {
                    return false;
                }

                szPin = Convert.ToString(mKmlIconPathKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconPath", exception);
                return false;
            }
        }

        /// <summary>
        /// Get KML Icon Scale from registry.
        /// </summary>
        public bool GetKmlIconScale(ref string szScale)
        {
            try
            {
                // Icon scale starts as "10". It comes back as text, so callers convert it to a
                // number themselves.
                if (mKmlIconScaleKey == null)
                {
                    return false;
                }

                szScale = Convert.ToString(mKmlIconScaleKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconScale", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml icon colour normal red from registry.
        /// </summary>
        public bool GetKmlIconColourNormalRed(ref string szValue)
        {
            try
            {
                // Normal icon red starts as "0". Each channel is a separate string key under Icon
                // Colour.
                if (mKmlIconColourNormalRedKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlIconColourNormalRedKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconColourNormalRed", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml icon colour normal green from registry.
        /// </summary>
        public bool GetKmlIconColourNormalGreen(ref string szValue)
        {
            try
            {
                // Normal icon green starts as "0" in a new profile.
                if (mKmlIconColourNormalGreenKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlIconColourNormalGreenKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconColourNormalGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml icon colour normal blue from registry.
        /// </summary>
        public bool GetKmlIconColourNormalBlue(ref string szValue)
        {
            try
            {
                // Normal icon blue starts as "255", which makes the default icon blue.
                if (mKmlIconColourNormalBlueKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlIconColourNormalBlueKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconColourNormalBlue", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml icon colour highlight red from registry.
        /// </summary>
        public bool GetKmlIconColourHighlightRed(ref string szValue)
        {
            try
            {
                // Highlight icon red starts as "0". The highlight colour has its own three keys,
                // apart from the normal colour.
                if (mKmlIconColourHighlightRedKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlIconColourHighlightRedKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconColourHighlightRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml icon colour highlight green from registry.
        /// </summary>
        public bool GetKmlIconColourHighlightGreen(ref string szValue)
        {
            try
            {
                // Highlight icon green starts as "0" in a new profile.
                if (mKmlIconColourHighlightGreenKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlIconColourHighlightGreenKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconColourHighlightGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml icon colour highlight blue from registry.
        /// </summary>
        public bool GetKmlIconColourHighlightBlue(ref string szValue)
        {
            try
            {
                // Highlight icon blue starts as "255", matching the normal colour by default.
                if (mKmlIconColourHighlightBlueKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlIconColourHighlightBlueKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlIconColourHighlightBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label scale from registry.
        /// </summary>
        public bool GetKmlLabelScale(ref string szScale)
        {
            try
            {
                // Label scale starts as "10" and is returned as text.
                if (mKmlLabelScaleKey == null)
                {
                    return false;
                }

                szScale = Convert.ToString(mKmlLabelScaleKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelScale", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label format from registry.
        /// </summary>
        public bool GetKmlLabelFormat(ref string szFormat)
        {
            try
            {
                // Label format starts as "INDEX" in a new profile.
                if (mKmlLabelFormatKey == null)
                {
                    return false;
                }

                szFormat = Convert.ToString(mKmlLabelFormatKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label colour opacity from registry
        /// </summary>
        public bool GetKmlLabelColourOpacity(ref string szValue)
        {
            try
            {
                // Opacity starts as "255". Only the label colour has an opacity key.
                if (mKmlLabelColourOpacityKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLabelColourOpacityKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelColourOpacity", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label colour normal red from registry.
        /// </summary>
        public bool GetKmlLabelColourNormalRed(ref string szValue)
        {
            try
            {
                // Normal label red starts as "0". Label channel keys sit under Label Colour.
                if (mKmlLabelColourNormalRedKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLabelColourNormalRedKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelColourNormalRed", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label colour normal green from registry.
        /// </summary>
        public bool GetKmlLabelColourNormalGreen(ref string szValue)
        {
            try
            {
                // Normal label green starts as "0" in a new profile.
                if (mKmlLabelColourNormalGreenKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLabelColourNormalGreenKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelColourNormalGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label colour normal blue from registry.
        /// </summary>
        public bool GetKmlLabelColourNormalBlue(ref string szValue)
        {
            try
            {
                // Normal label blue starts as "255", so labels default to blue.
                if (mKmlLabelColourNormalBlueKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLabelColourNormalBlueKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelColourNormalBlue", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label colour highlight red from registry.
        /// </summary>
        public bool GetKmlLabelColourHighlightRed(ref string szValue)
        {
            try
            {
                // Highlight label red starts as "0" in a new profile.
                if (mKmlLabelColourHighlightRedKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLabelColourHighlightRedKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelColourHighlightRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label colour highlight green from registry.
        /// </summary>
        public bool GetKmlLabelColourHighlightGreen(ref string szValue)
        {
            try
            {
                // Highlight label green starts as "0" and is read from its own subkey.
                if (mKmlLabelColourHighlightGreenKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLabelColourHighlightGreenKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelColourHighlightGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml label colour highlight blue from registry.
        /// </summary>
        public bool GetKmlLabelColourHighlightBlue(ref string szValue)
        {
            try
            {
                // Highlight label blue starts as "255".
                if (mKmlLabelColourHighlightBlueKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLabelColourHighlightBlueKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLabelColourHighlightBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml display line from registry.
        /// </summary>
        public bool GetKmlDisplayLine(ref string szDisplay)
        {
            try
            {
                // Line display starts as "False". The handle field and the registry key are both
                // named for line display.
                if (mKmlLineDisplayKey == null)
                {
                    return false;
                }

                szDisplay = Convert.ToString(mKmlLineDisplayKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlDisplayLine", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml line width from registry.
        /// </summary>
        public bool GetKmlLineWidth(ref string szWidth)
        {
            try
            {
                // Line width starts as "1", returned as text.
                if (mKmlLineWidthKey == null)
                {
                    return false;
                }

                szWidth = Convert.ToString(mKmlLineWidthKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLineWidth", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml line colour red from registry.
        /// </summary>
        public bool GetKmlLineColourRed(ref string szValue)
        {
            try
            {
                // Line red starts as "0". Line colour has a single colour, with no normal or
                // highlight split.
                if (mKmlLineColourRedKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLineColourRedKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLineColourRed", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml line colour green from registry.
        /// </summary>
        public bool GetKmlLineColourGreen(ref string szValue)
        {
            try
            {
                // Line green starts as "0" in a new profile.
                if (mKmlLineColourGreenKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLineColourGreenKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLineColourGreen", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml line colour blue from registry.
        /// </summary>
        public bool GetKmlLineColourBlue(ref string szValue)
        {
            try
            {
                // Line blue starts as "255", so the default line is blue.
                if (mKmlLineColourBlueKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlLineColourBlueKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlLineColourBlue", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag format from registry.
        /// </summary>
        public bool GetKmlTagFormat(ref string szValue)
        {
            try
            {
                // Tag format starts as "TEXT" in a new profile.
                if (mKmlTagFormatKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagFormatKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour header red from registry.
        /// </summary>
        public bool GetKmlTagHeaderColourRed(ref string szValue)
        {
            try
            {
                // Header red starts as "0". Its key is Red under the Header Colour group.
                if (mKmlTagHeaderColourRedKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagHeaderColourRedKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagHeaderColourRed", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour header green from registry.
        /// </summary>
        public bool GetKmlTagHeaderColourGreen(ref string szValue)
        {
            try
            {
                // Header green starts as "0" in a new profile.
                if (mKmlTagHeaderColourGreenKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagHeaderColourGreenKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagHeaderColourGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour header blue from registry.
        /// </summary>
        public bool GetKmlTagHeaderColourBlue(ref string szValue)
        {
            try
            {
                // Header blue starts as "255".
                if (mKmlTagHeaderColourBlueKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagHeaderColourBlueKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagHeaderColourBlue", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour locate data red from registry.
        /// </summary>
        public bool GetKmlTagLocateDataColourRed(ref string szValue)
        {
            try
            {
                // Locate data red starts as "0". Its key is Red under the Locate Data Colour
                // group.
                if (mKmlTagLocateDataColourRedKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagLocateDataColourRedKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagLocateDataColourRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour locate data green from registry.
        /// </summary>
        public bool GetKmlTagLocateDataColourGreen(ref string szValue)
        {
            try
            {
                // Locate data green starts as "0" in a new profile.
                if (mKmlTagLocateDataColourGreenKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagLocateDataColourGreenKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagLocateDataColourGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour locate data blue from registry.
        /// </summary>
        public bool GetKmlTagLocateDataColourBlue(ref string szValue)
        {
            try
            {
                // Locate data blue starts as "255".
                if (mKmlTagLocateDataColourBlueKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagLocateDataColourBlueKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagLocateDataColourBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour marker data red from registry.
        /// </summary>
        public bool GetKmlTagMarkerDataColourRed(ref string szValue)
        {
            try
            {
                // Marker data red starts as "0". Its key is Red under the Marker Data Colour
                // group.
                if (mKmlTagMarkerDataColourRedKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagMarkerDataColourRedKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagMarkerDataColourRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour marker data green from registry.
        /// </summary>
        public bool GetKmlTagMarkerDataColourGreen(ref string szValue)
        {
            try
            {
                // Marker data green starts as "0" in a new profile.
                if (mKmlTagMarkerDataColourGreenKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagMarkerDataColourGreenKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagMarkerDataColourGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml tag colour marker data blue from registry.
        /// </summary>
        public bool GetKmlTagMarkerDataColourBlue(ref string szValue)
        {
            try
            {
                // Marker data blue starts as "255".
                if (mKmlTagMarkerDataColourBlueKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlTagMarkerDataColourBlueKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlTagMarkerDataColourBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml filter data logs from registry.
        /// </summary>
        public bool GetKmlFilterDataLogs(ref string szValue)
        {
            try
            {
                // Filter data logs starts as "False" in a new profile.
                if (mKmlFilterDataLogsKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlFilterDataLogsKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlFilterDataLogs", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml filter survey measurements from registry.
        /// </summary>
        public bool GetKmlFilterSurveyMeasurements(ref string szValue)
        {
            try
            {
                // Filter survey measurements starts as "False" and is returned as the stored text.
                if (mKmlFilterSurveyMeasurementsKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlFilterSurveyMeasurementsKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlFilterSurveyMeasurements", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml filter satellites from registry.
        /// </summary>
        public bool GetKmlFilterSatellites(ref string szValue)
        {
            try
            {
                // Satellite filter starts as "1", returned as text for the caller to parse.
                if (mKmlFilterSatellitesKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlFilterSatellitesKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlFilterSatellites", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml filter precision from registry.
        /// </summary>
        public bool GetKmlFilterPrecision(ref string szValue)
        {
            try
            {
                // Precision filter starts as "1000" in a new profile.
                if (mKmlFilterPrecisionKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlFilterPrecisionKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlFilterPrecision", exception);
                return false;
            }
        }

        /// <summary>
        /// Get kml filter sample from registry.
        /// </summary>
        public bool GetKmlFilterSample(ref string szValue)
        {
            try
            {
                // Sample filter starts as "1". It is the last KML export option Create sets up.
                if (mKmlFilterSampleKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mKmlFilterSampleKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetKmlFilterSample", exception);
                return false;
            }
        }

        /// <summary>
        /// Get battery test high alkaline value registry entry.
        /// </summary>
        public bool GetBatteryTestHighAlkalineValue(ref string szValue)
        {
            try
            {
                // High alkaline threshold starts as "3.5". No setter for this key exists in this
                // class, so the value changes only outside it.
                if (mBatteryTestHighAlkalineKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mBatteryTestHighAlkalineKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetBatteryTestHighAlkalineValue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get battery test high lioon value registry entry.
        /// </summary>
        public bool GetBatteryTestHighLithiumIonValue(ref string szValue)
        {
            try
            {
                // High lithium ion threshold starts as "3.7" in a new profile.
                if (mBatteryTestHighLithiumIonKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mBatteryTestHighLithiumIonKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetBatteryTestHighLithiumIonValue", exception);
                return false;
            }
        }

        /// <summary>
        /// Get test high USB For RD8100 and RD7100 value registry entry.
        /// </summary>
        public bool GetTestHighUsbForRd8100And7100Value(ref string szValue)
        {
            try
            {
                // High USB threshold starts as "4.0". The registry key is named "USB RD8100 High".
                if (mTestHighUsbForRd8100And7100Key == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mTestHighUsbForRd8100And7100Key.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetTestHighUsbForRd8100And7100Value", exception);
                return false;
            }
        }

        /// <summary>
        /// Get battery test low alkaline value registry entry.
        /// </summary>
        public bool GetBatteryTestLowAlkalineValue(ref string szValue)
        {
            try
            {
                // Low alkaline threshold starts as "3.3", below the high value of "3.5".
                if (mBatteryTestLowAlkalineKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mBatteryTestLowAlkalineKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetBatteryTestLowAlkalineValue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Get battery test low lio value registry entry.
        /// </summary>
        public bool GetBatteryTestLowLithiumIonValue(ref string szValue)
        {
            try
            {
                // Low lithium ion threshold starts as "3.5", below the high value of "3.7".
                if (mBatteryTestLowLithiumIonKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mBatteryTestLowLithiumIonKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetBatteryTestLowLithiumIonValue", exception);
                return false;
            }
        }

        /// <summary>
        /// Get test low USB for RD8100 and RD7100 value registry entry.
        /// </summary>
        public bool GetTestLowUsbForRd8100And7100Value(ref string szValue)
        {
            try
            {
                // Low USB threshold starts as "2.8". The registry key is named "USB RD8100 Low".
                if (mTestLowUsbForRd8100And7100Key == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mTestLowUsbForRd8100And7100Key.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.GetTestLowUsbForRd8100And7100Value", exception);
                return false;
            }
        }

        /// <summary>
        /// Get delivery address from registry.
        /// </summary>
        public bool GetDeliveryAddress(ref string szDeliveryAddress)
        {
            try
            {
                // Delivery address has no default, so a new profile returns true with an empty
                // string.
                if (mDeliveryAddressKey == null)
                {
                    return false;
                }

                szDeliveryAddress = Convert.ToString(mDeliveryAddressKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetDeliveryAddress", exception);
                return false;
            }
        }

        /// <summary>
        /// Get 'DeleteSurveyData' from registry.
        /// </summary>
        public bool GetDeleteSurveyData(ref string szDelete)
        {
            try
            {
                // Delete survey data starts as "False" in a new profile.
                if (mDeleteSurveyDataKey == null)
                {
                    return false;
                }

                szDelete = Convert.ToString(mDeleteSurveyDataKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetDeleteSurveyData", exception);
                return false;
            }
        }

        /// <summary>
        /// Get language data.
        /// </summary>
        public string GetLanguageData()
        {
            // Unlike the other getters, this throws when Create did not reach this key, so callers
            // must handle that case.
            if (mLanguageDataKey == null)
            {
                throw new InvalidOperationException($"Field {nameof(mLanguageDataKey)} is null");
            }

            // A new profile reads "English". There is no try here, so a registry error reaches the
            // caller unlogged.
            return Convert.ToString(mLanguageDataKey.GetValue(""));
        }

        /// <summary>
        /// Get date from registry.
        /// </summary>
        public bool GetDateFormat(ref string szFormat)
        {
            try
            {
                // A new profile reads the default day/month/year pattern that Create writes.
                if (mDateFormatKey == null)
                {
                    return false;
                }

                szFormat = Convert.ToString(mDateFormatKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetDateFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Get depth format from registry.
        /// </summary>
        public bool GetDistanceFormat(ref string szFormat)
        {
            try
            {
                // Create first seeds this with the centimetres format string. A measurement type
                // change at start-up rewrites it with the enum names metres or feetinches.
                if (mDistanceFormatKey == null)
                {
                    return false;
                }

                szFormat = Convert.ToString(mDistanceFormatKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetDepthFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Turns the stored format text into a DistanceFormat through
        /// DistanceConversionFunctions.GetFormat.
        /// </summary>
        public DistanceFormat GetDistanceFormat()
        {
            try
            {
                // The inner result is ignored. If the key is missing, the empty string goes to
                // GetFormat, and metres is returned only when an exception occurs.
                var format = "";
                GetDistanceFormat(ref format);
                return DistanceConversionFunctions.GetFormat(format);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetDepthFormat2", exception);
                return DistanceFormat.metres;
            }
        }

        /// <summary>
        /// Get depth format from registry.
        /// </summary>
        public bool GetMeasurementType(ref string szMeasurementType)
        {
            try
            {
                // Holds the text from Measurement.MeasurementTypeString. Create realigns it with
                // the Windows iMeasure setting on each start.
                if (mMeasurementTypeKey == null)
                {
                    return false;
                }

                szMeasurementType = Convert.ToString(mMeasurementTypeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetMeasurementType", exception);
                return false;
            }
        }

        /// <summary>
        /// Turns the stored measurement type text into the enum through
        /// Measurement.GetMeasurementType.
        /// </summary>
        public MeasurementType GetMeasurementType()
        {
            try
            {
                // The inner result is ignored. METRIC is the fallback only when an exception
                // occurs.
                var format = "";
                GetMeasurementType(ref format);
                return Measurement.GetMeasurementType(format);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetGetMeasurementType2", exception);
                return MeasurementType.METRIC;
            }
        }

        public bool GetTimeZone(ref string szZone)
        {
            try
            {
                // Returns the TimeZoneInfo.Local.Id captured when the key was first created, or
                // whatever SetTimeZone wrote later.
                if (mTimeZoneKey == null)
                {
                    return false;
                }

                szZone = Convert.ToString(mTimeZoneKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetTimeZone", exception);
                return false;
            }
        }

        /// <summary>
        /// Turns the stored date pattern into a DateFormat through Date.GetFormat.
        /// </summary>
        public DateFormat GetDateFormat()
        {
            try
            {
                // The inner result is ignored. ddmmyyyy is the fallback only when an exception
                // occurs.
                var format = "";
                GetDateFormat(ref format);
                return Date.GetFormat(format);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetDateFormat2", exception);
                return DateFormat.ddmmyyyy;
            }
        }

        /// <summary>
        /// Get support email from registry.
        /// </summary>
        public string GetSupportEmail()
        {
            try
            {
                // This returns null, not false, when the key is not available or reading fails.
                if (mSupportEmailKey == null)
                {
                    return null;
                }

                // A new profile reads the support address Create stored as the default.
                return Convert.ToString(mSupportEmailKey.GetValue(""));
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetSupportEmail", exception);
                return null;
            }
        }

        /// <summary>
        /// Get mail server from registry.
        /// </summary>
        public bool GetMailServer(ref string szServer)
        {
            try
            {
                // A new profile reads the mail server name Create stored as the default.
                if (mMailServerKey == null)
                {
                    return false;
                }

                szServer = Convert.ToString(mMailServerKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GeMailServer", exception);
                return false;
            }
        }

        /// <summary>
        /// Get configuration upgrade value from registry.
        /// </summary>
        public bool GetConfigurationUpgrade(ref string szValue)
        {
            try
            {
                // Configuration upgrade starts as "False" in a new profile.
                if (mConfigurationUpgradeKey == null)
                {
                    return false;
                }

                szValue = Convert.ToString(mConfigurationUpgradeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetConfigurationUpgrade", exception);
                return false;
            }
        }

        /// <summary>
        /// Get page size from registry.
        /// </summary>
        public bool GetPageSize(ref string szPageSize)
        {
            try
            {
                // Page size starts as "1000", returned as text for the caller to parse.
                if (mPageSizeKey == null)
                {
                    return false;
                }

                szPageSize = Convert.ToString(mPageSizeKey.GetValue(""));
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.GetPageSize", exception);
                return false;
            }
        }

        #endregion

        #region --- .Set Functions ---

        /// <summary>
        /// Set username to registry.
        /// </summary>
        public bool SetUsername(string szUsername)
        {
            try
            {
                // Writes the name as a registry string. A null argument makes RegistryKey.SetValue
                // throw, and the catch turns that into false.
                if (mUserNameKey == null)
                {
                    return false;
                }

                mUserNameKey.SetValue("", szUsername);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetUsername", exception);
                return false;
            }
        }

        /// <summary>
        /// Set password to registry.
        /// </summary>
        public bool SetPassword(string szPassword)
        {
            try
            {
                // An empty or null password clears the stored value instead of encrypting an empty
                // string.
                if (string.IsNullOrEmpty(szPassword))
                {
                    mPasswordKey.SetValue("", "");
                }
                else
                {
                    var szEncryption = string.Empty;

                    // A 64-character input is taken as already encrypted and stored unchanged, so
                    // it is not encrypted twice. Any other length is encrypted first, and a failed
                    // encryption stores nothing and returns false.
                    if (szPassword.Length == 64)
                    {
                        szEncryption = szPassword;
                    }
                    else if (!Encryption.Encryption.EncryptPassword(szPassword, ref szEncryption))
                    {
                        return false;
                    }

                    if (mPasswordKey == null)
                    {
                        return false;
                    }

                    // This stored form is what GetPassword later returns unchanged. Example: a
                    // 5-character password is stored encrypted, while a 64-character string is
                    // stored as given.
                    mPasswordKey.SetValue("", szEncryption);
                }

                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetPassword", exception);
                return false;
            }
        }

        /// <summary>
        /// Set admin username to registry.
        /// </summary>
        public bool SetAdminUsername(string szUsername)
        {
            try
            {
                // Writes the admin name as given. A null argument makes SetValue throw, and the
                // result is false.
                if (mAdminUserNameKey == null)
                {
                    return false;
                }

                mAdminUserNameKey.SetValue("", szUsername);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetAdminUsername", exception);
                return false;
            }
        }

        /// <summary>
        /// Set admin password to registry.
        /// </summary>
        public bool SetAdminPassword(string szPassword)
        {
            try
            {
                // An empty or null password clears the stored value.
                if (string.IsNullOrEmpty(szPassword))
                {
                    mAdminPasswordKey.SetValue("", "");
                }
                else
                {
                    var szEncryption = string.Empty;

                    // As with the user password, a 64-character input is stored as given and any
                    // other length is encrypted first.
                    if (szPassword.Length == 64)
                    {
                        szEncryption = szPassword;
                    }
                    else if (!Encryption.Encryption.EncryptPassword(szPassword, ref szEncryption))
                    {
                        return false;
                    }

                    if (mAdminPasswordKey == null)
                    {
                        return false;
                    }

                    // GetAdminPassword later returns this stored string as is.
                    mAdminPasswordKey.SetValue("", szEncryption);
                }

                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetAdminPassword", exception);
                return false;
            }
        }

        /// <summary>
        /// Set sign in on startup to registry.
        /// </summary>
        public bool SetSignInOnStartup(string szValue)
        {
            try
            {
                // Any string is accepted. bool.ToString gives "True" or "False", the same text as
                // Create's bool.FalseString default.
                if (mSignInOnStartupKey == null)
                {
                    return false;
                }

                mSignInOnStartupKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetSignInOnStartup", exception);
                return false;
            }
        }

        /// <summary>
        /// Set session identify to registry.
        /// </summary>
        public bool SetSessionIdentify(string szValue)
        {
            try
            {
                // Overwrites the default "True". Because the key then exists, Create does not
                // restore the default on later starts.
                if (mSessionIdentifyKey == null)
                {
                    return false;
                }

                mSessionIdentifyKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetSessionIdentify", exception);
                return false;
            }
        }

        /// <summary>
        /// Set operator name to registry.
        /// </summary>
        public bool SetOperatorName(string szOperatorName)
        {
            try
            {
                // An empty or null name stores "", so the getter then returns true with an empty
                // string.
                if (string.IsNullOrEmpty(szOperatorName))
                {
                    mOperatorNameKey.SetValue("", "");
                }
                else
                {
                    if (mOperatorNameKey == null)
                    {
                        return false;
                    }

                    mOperatorNameKey.SetValue("", szOperatorName);
                }

                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetOperatorName", exception);
                return false;
            }
        }

        /// <summary>
        /// Set operator title to registry.
        /// </summary>
        public bool SetOperatorTitle(string szOperatorTitle)
        {
            try
            {
                // An empty or null title stores "", clearing any earlier title.
                if (string.IsNullOrEmpty(szOperatorTitle))
                {
                    mOperatorTitleKey.SetValue("", "");
                }
                else
                {
                    if (mOperatorTitleKey == null)
                    {
                        return false;
                    }

                    mOperatorTitleKey.SetValue("", szOperatorTitle);
                }

                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetOperatorTitle", exception);
                return false;
            }
        }

        /// <summary>
        /// Set operator ID to registry.
        /// </summary>
        public bool SetOperatorID(string szOperatorID)
        {
            try
            {
                // An empty or null ID stores "", which the getter reads back as an empty string
                // with true.
                if (string.IsNullOrEmpty(szOperatorID))
                {
                    mOperatorIDKey.SetValue("", "");
                }
                else
                {
                    if (mOperatorIDKey == null)
                    {
                        return false;
                    }

                    mOperatorIDKey.SetValue("", szOperatorID);
                }

                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetOperatorID", exception);
                return false;
            }
        }

        /// <summary>
        /// Set survey export format to registry.
        /// </summary>
        public bool SetSurveyExportFormat(string szFormat)
        {
            try
            {
                // An empty or null format stores "", so the getter then returns "" rather than the
                // "1" default.
                if (string.IsNullOrEmpty(szFormat))
                {
                    mSurveyExportFormatKey.SetValue("", "");
                }
                else
                {
                    if (mOperatorIDKey == null)
                    {
                        return false;
                    }

                    mSurveyExportFormatKey.SetValue("", szFormat);
                }

                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetSurveyExportFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey mode to registry.
        /// </summary>
        public bool SetKmlExportSurveyMode(string szMode)
        {
            try
            {
                // Writes over the default "True". Create leaves an existing key's value alone, so
                // the new text survives restarts.
                if (mKmlSurveyModeKey == null)
                {
                    return false;
                }

                mKmlSurveyModeKey.SetValue("", szMode);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyMode", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey frequency to registry.
        /// </summary>
        public bool SetKmlExportSurveyFrequency(string szFrequency)
        {
            try
            {
                // The text is stored exactly as given, so later reads return the same casing and
                // spelling.
                if (mKmlSurveyFrequencyKey == null)
                {
                    return false;
                }

                mKmlSurveyFrequencyKey.SetValue("", szFrequency);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyFrequency",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey log id to registry.
        /// </summary>
        public bool SetKmlExportSurveyLogId(string szLogId)
        {
            try
            {
                // Replaces the default "False". A null argument makes SetValue throw, and the
                // result is false.
                if (mKmlSurveyLogIdKey == null)
                {
                    return false;
                }

                mKmlSurveyLogIdKey.SetValue("", szLogId);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyLogId", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey volume to registry.
        /// </summary>
        public bool SetKmlExportSurveyVolume(string szData)
        {
            try
            {
                // Stores the volume option text in the unnamed value of its subkey.
                if (mKmlSurveyVolumeKey == null)
                {
                    return false;
                }

                mKmlSurveyVolumeKey.SetValue("", szData);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyVolume", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey battery to registry.
        /// </summary>
        public bool SetKmlExportSurveyBattery(string szData)
        {
            try
            {
                // Writes the KML survey battery option. The battery thresholds are not changed by
                // this setter.
                if (mKmlSurveyBatteryKey == null)
                {
                    return false;
                }

                mKmlSurveyBatteryKey.SetValue("", szData);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyBattery", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey sonde line to registry.
        /// </summary>
        public bool SetKmlExportSurveySondeLine(string szData)
        {
            try
            {
                // Stores the sonde line option text. A false result means the handle is null or
                // the write threw.
                if (mKmlSurveySondeLineKey == null)
                {
                    return false;
                }

                mKmlSurveySondeLineKey.SetValue("", szData);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveySondeLine", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey accessory type to registry.
        /// </summary>
        public bool SetKmlExportSurveyAccessoryType(string szData)
        {
            try
            {
                // Stores the accessory type option text, replacing the default "False".
                if (mKmlSurveyAccessoryTypeKey == null)
                {
                    return false;
                }

                mKmlSurveyAccessoryTypeKey.SetValue("", szData);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyAccessoryType",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// SetKml ExportSurvey Antenna Mode
        /// </summary>
        public bool SetKmlExportSurveyAntennaMode(string szData)
        {
            try
            {
                // Stores the antenna mode option text. Later starts keep it, because Create writes
                // defaults only into newly created keys.
                if (mKmlSurveyAntennaModeKey == null)
                {
                    return false;
                }

                mKmlSurveyAntennaModeKey.SetValue("", szData);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyAntennaMode",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey left right arrows to registry.
        /// </summary>
        public bool SetKmlExportSurveyLeftRightArrows(string szData)
        {
            try
            {
                // Stores the left-right arrows option text as given.
                if (mKmlSurveyLeftRightArrowsKey == null)
                {
                    return false;
                }

                mKmlSurveyLeftRightArrowsKey.SetValue("", szData);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyLeftRightArrows",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey compass angle to registry.
        /// </summary>
        public bool SetKmlExportSurveyCompassAngle(string szData)
        {
            try
            {
                // Stores the compass angle option text, replacing the default "False".
                if (mKmlSurveyCompassAngleKey == null)
                {
                    return false;
                }

                mKmlSurveyCompassAngleKey.SetValue("", szData);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyCompassAngle",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey depth to registry.
        /// </summary>
        public bool SetKmlExportSurveyDepth(string szDepth)
        {
            try
            {
                // Stores the survey depth option. The marker depth option is a separate key with
                // its own setter.
                if (mKmlSurveyDepthKey == null)
                {
                    return false;
                }

                mKmlSurveyDepthKey.SetValue("", szDepth);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyDepth", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey fault find signal to registry.
        /// </summary>
        public bool SetKmlExportSurveyFaultFindSignal(string szSignal)
        {
            try
            {
                // Stores the fault find signal option text, replacing the default "True".
                if (mKmlSurveyFaultFindSignal == null)
                {
                    return false;
                }

                mKmlSurveyFaultFindSignal.SetValue("", szSignal);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyFaultFindSignal",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey current to registry.
        /// </summary>
        public bool SetKmlExportSurveyCurrent(string szCurrent)
        {
            try
            {
                // Stores the current option text as given.
                if (mKmlSurveyCurrentKey == null)
                {
                    return false;
                }

                mKmlSurveyCurrentKey.SetValue("", szCurrent);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyCurrent", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey cd phase to registry.
        /// </summary>
        public bool SetKmlExportSurveyCdPhase(string szPhase)
        {
            try
            {
                // Stores the CD phase option text. There is no check that the text is "True" or
                // "False".
                if (mKmlSurveyCdPhaseKey == null)
                {
                    return false;
                }

                mKmlSurveyCdPhaseKey.SetValue("", szPhase);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyCdPhase", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey signal strength to registry.
        /// </summary>
        public bool SetKmlExportSurveySignalStrength(string szSignal)
        {
            try
            {
                // Stores the signal strength option text, replacing the default "True".
                if (mKmlSurveySignalStrengthKey == null)
                {
                    return false;
                }

                mKmlSurveySignalStrengthKey.SetValue("", szSignal);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveySignalStrength",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey gain to registry.
        /// </summary>
        public bool SetKmlExportSurveyGain(string szGain)
        {
            try
            {
                // Stores the survey gain option. The marker gain option has its own setter.
                if (mKmlSurveyGainKey == null)
                {
                    return false;
                }

                mKmlSurveyGainKey.SetValue("", szGain);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyGain", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export survey gps mode to registry.
        /// </summary>
        public bool SetKmlExportSurveyGpsMode(string szMode)
        {
            try
            {
                // Stores the GPS mode option text as given.
                if (mKmlSurveyGpsModeKey == null)
                {
                    return false;
                }

                mKmlSurveyGpsModeKey.SetValue("", szMode);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportSurveyGpsMode", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log to registry.
        /// </summary>
        public bool SetKmlExportDataLogMarkerMode(string szMode)
        {
            try
            {
                // Stores the data log marker mode option, replacing the default "True".
                if (mKmlDataLogMarkerModeKey == null)
                {
                    return false;
                }

                mKmlDataLogMarkerModeKey.SetValue("", szMode);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportDataLogMarkerMode",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log accessory enabled to registry.
        /// </summary>
        public bool SetKmlExportDataLogAccessoryEnabled(string szEnabled)
        {
            try
            {
                // Stores the accessory enabled option text. Any string is accepted without
                // validation.
                if (mKmlDataLogAccessoryEnabledKey == null)
                {
                    return false;
                }

                mKmlDataLogAccessoryEnabledKey.SetValue("", szEnabled);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogAccessoryEnabled", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log ff arrow to registry.
        /// </summary>
        public bool SetKmlExportDataLogFfArrow(string szArrow)
        {
            try
            {
                // Stores the FF arrow option text as given.
                if (mKmlDataLogFfArrowKey == null)
                {
                    return false;
                }

                mKmlDataLogFfArrowKey.SetValue("", szArrow);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportDataLogFfArrow",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log user warning to registry.
        /// </summary>
        public bool SetKmlExportDataLogUserWarning(string szWarning)
        {
            try
            {
                // Writes to the key named "Data Log User Warnings", replacing its default "True".
                if (mKmlDataLogUserWarningKey == null)
                {
                    return false;
                }

                mKmlDataLogUserWarningKey.SetValue("", szWarning);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportDataLogUserWarning",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log strike alert sounding to registry.
        /// </summary>
        public bool SetKmlExportDataLogStrikeAlertSounding(string szSounding)
        {
            try
            {
                // Stores the strike alert sounding option text as given.
                if (mKmlDataLogStrikeAlertSoundingKey == null)
                {
                    return false;
                }

                mKmlDataLogStrikeAlertSoundingKey.SetValue("", szSounding);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogStrikeAlertSounding", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log temperature to registry.
        /// </summary>
        public bool SetKmlExportDataLogTemperature(string szTemperature)
        {
            try
            {
                // Stores the temperature option text, replacing the default "True".
                if (mKmlDataLogTemperatureKey == null)
                {
                    return false;
                }

                mKmlDataLogTemperatureKey.SetValue("", szTemperature);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportDataLogTemperature",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log dop status to registry.
        /// </summary>
        public bool SetKmlExportDataLogDopStatus(string szStatus)
        {
            try
            {
                // Stores the DOP status option text as given.
                if (mKmlDataLogDopStatusKey == null)
                {
                    return false;
                }

                mKmlDataLogDopStatusKey.SetValue("", szStatus);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportDataLogDopStatus",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log overload warning to registry.
        /// </summary>
        public bool SetKmlExportDataLogOverloadWarning(string szWarning)
        {
            try
            {
                // Stores the overload warning option text. The value survives restarts because
                // Create only opens existing keys.
                if (mKmlDataLogOverloadWarningKey == null)
                {
                    return false;
                }

                mKmlDataLogOverloadWarningKey.SetValue("", szWarning);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogOverloadWarning", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log audio indication to registry.
        /// </summary>
        public bool SetKmlExportDataLogAudioIndication(string szIndication)
        {
            try
            {
                // Stores the audio indication option text as given.
                if (mKmlDataLogAudioIndicationKey == null)
                {
                    return false;
                }

                mKmlDataLogAudioIndicationKey.SetValue("", szIndication);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogAudioIndication", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log cd reset to registry.
        /// </summary>
        public bool SetKmlExportDataLogCdReset(string szReset)
        {
            try
            {
                // Stores the CD reset option text, replacing the default "True".
                if (mKmlDataLogCdResetKey == null)
                {
                    return false;
                }

                mKmlDataLogCdResetKey.SetValue("", szReset);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportDataLogCdReset",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log key stroke to registry.
        /// </summary>
        public bool SetKmlExportDataLogKeyStroke(string szStroke)
        {
            try
            {
                // Stores the key stroke option text as given.
                if (mKmlDataLogKeyStrokeKey == null)
                {
                    return false;
                }

                mKmlDataLogKeyStrokeKey.SetValue("", szStroke);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportDataLogKeyStroke",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log menu active to registry.
        /// </summary>
        public bool SetKmlExportDataLogMenuActive(string szActive)
        {
            try
            {
                // Stores the menu active option text, replacing the default "True".
                if (mKmlDataLogMenuActiveKey == null)
                {
                    return false;
                }

                mKmlDataLogMenuActiveKey.SetValue("", szActive);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportDataLogMenuActive",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log bluetooth enabled to registry.
        /// </summary>
        public bool SetKmlExportDataLogBluetoothEnabled(string szEnabled)
        {
            try
            {
                // Stores the Bluetooth enabled option as a string value, not a DWORD.
                if (mKmlDataLogBluetoothEnabledKey == null)
                {
                    return false;
                }

                mKmlDataLogBluetoothEnabledKey.SetValue("", szEnabled);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogBluetoothEnabled", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log sidestep active to registry.
        /// </summary>
        public bool SetKmlExportDataLogSideStepActive(string szActive)
        {
            try
            {
                // Stores the side step active option text as given.
                if (mKmlDataLogSideStepActiveKey == null)
                {
                    return false;
                }

                mKmlDataLogSideStepActiveKey.SetValue("", szActive);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogSideStepActive", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log language to registry.
        /// </summary>
        public bool SetKmlExportDataLogLanguage(string szLanguage)
        {
            try
            {
                // Stores the data log language flag. The application language is changed only
                // through SetLanguageData.
                if (mKmlDataLogLanguageKey == null)
                {
                    return false;
                }

                mKmlDataLogLanguageKey.SetValue("", szLanguage);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogLanguage", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data lod depth units to registry.
        /// </summary>
        public bool SetKmlExportDataLogDepthUnits(string szUnits)
        {
            try
            {
                // Stores the depth units flag. The depth display format is changed through
                // SetDepthFormat.
                if (mKmlDataLogDepthUnitsKey == null)
                {
                    return false;
                }

                mKmlDataLogDepthUnitsKey.SetValue("", szUnits);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogDepthUnits", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log power setting to registry.
        /// </summary>
        public bool SetKmlExportDataLogPowerSetting(string szSetting)
        {
            try
            {
                // Stores the power setting option text as given.
                if (mKmlDataLogPowerSettingKey == null)
                {
                    return false;
                }

                mKmlDataLogPowerSettingKey.SetValue("", szSetting);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogPowerSetting", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export data log compass enabled to registry.
        /// </summary>
        public bool SetKmlExportDataLogCompassEnabled(string szEnabled)
        {
            try
            {
                // Stores the compass enabled option text, replacing the default "True".
                if (mKmlDataLogCompassEnabledKey == null)
                {
                    return false;
                }

                mKmlDataLogCompassEnabledKey.SetValue("", szEnabled);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write(
                    "MRXRegistry.SetKmlExportDataLogCompassEnabled", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export marker type to registry.
        /// </summary>
        public bool SetKmlExportMarkerType(string szType)
        {
            try
            {
                // Stores the marker type option text, replacing the default "True".
                if (mKmlMarkerTypeKey == null)
                {
                    return false;
                }

                mKmlMarkerTypeKey.SetValue("", szType);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportMarkerType", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export marker signal to registry.
        /// </summary>
        public bool SetKmlExportMarkerSignal(string szSignal)
        {
            try
            {
                // Stores the marker signal option text as given.
                if (mKmlMarkerSignalKey == null)
                {
                    return false;
                }

                mKmlMarkerSignalKey.SetValue("", szSignal);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportMarkerSignal", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export marker depth to registry.
        /// </summary>
        public bool SetKmlExportMarkerDepth(string szDepth)
        {
            try
            {
                // Stores the marker depth option. The survey depth option has its own setter.
                if (mKmlMarkerDepthKey == null)
                {
                    return false;
                }

                mKmlMarkerDepthKey.SetValue("", szDepth);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportMarkerDepth", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml export marker gain to registry.
        /// </summary>
        public bool SetKmlExportMarkerGain(string szGain)
        {
            try
            {
                // Stores the marker gain option text as given.
                if (mKmlMarkerGainKey == null)
                {
                    return false;
                }

                mKmlMarkerGainKey.SetValue("", szGain);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlExportMarkerGain", exception);
                return false;
            }
        }

        /// <summary>
        /// Set KML Icon Name to registry.
        /// </summary>
        public bool SetKmlIconName(string szPin)
        {
            try
            {
                // Stores the icon name as given, replacing the pushpin default.
                if (mKmlIconNameKey == null)
                {
                    return false;
                }

                mKmlIconNameKey.SetValue("", szPin);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconName", exception);
                return false;
            }
        }

        /// <summary>
        /// Set KML Icon Path to registry.
        /// </summary>
        public bool SetKmlIconPath(string szPin)
        {
            try
            {
                // Stores the icon path as given. The text is not checked to be a valid path or
                // address.
                if (mKmlIconPathKey == null)
                {
                    return false;
                }

                mKmlIconPathKey.SetValue("", szPin);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconPath", exception);
                return false;
            }
        }

        /// <summary>
        /// Set KML Icon Scale to registry.
        /// </summary>
        public bool SetKmlIconScale(string szScale)
        {
            try
            {
                // Stores the icon scale as text. A value such as "abc" is accepted here, and
                // parsing is left to readers.
                if (mKmlIconScaleKey == null)
                {
                    return false;
                }

                mKmlIconScaleKey.SetValue("", szScale);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconScale", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml icon colour normal red to registry.
        /// </summary>
        public bool SetKmlIconColourNormalRed(string szValue)
        {
            try
            {
                // Stores one channel as text. There is no range check, so "300" is written as
                // given.
                if (mKmlIconColourNormalRedKey == null)
                {
                    return false;
                }

                mKmlIconColourNormalRedKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconColourNormalRed", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml icon colour normal green to registry.
        /// </summary>
        public bool SetKmlIconColourNormalGreen(string szValue)
        {
            try
            {
                // Stores the normal icon green channel as given, replacing "0".
                if (mKmlIconColourNormalGreenKey == null)
                {
                    return false;
                }

                mKmlIconColourNormalGreenKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconColourNormalGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml icon colour normal blue to registry.
        /// </summary>
        public bool SetKmlIconColourNormalBlue(string szValue)
        {
            try
            {
                // Stores the normal icon blue channel, replacing the default "255".
                if (mKmlIconColourNormalBlueKey == null)
                {
                    return false;
                }

                mKmlIconColourNormalBlueKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconColourNormalBlue", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml icon colour high red to registry.
        /// </summary>
        public bool SetKmlIconColourHighlightRed(string szValue)
        {
            try
            {
                // Stores the highlight icon red channel. The normal colour keys are not changed.
                if (mKmlIconColourHighlightRedKey == null)
                {
                    return false;
                }

                mKmlIconColourHighlightRedKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconColourHighlightRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml icon colour high green to registry.
        /// </summary>
        public bool SetKmlIconColourHighlightGreen(string szValue)
        {
            try
            {
                // Stores the highlight icon green channel as given.
                if (mKmlIconColourHighlightGreenKey == null)
                {
                    return false;
                }

                mKmlIconColourHighlightGreenKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconColourHighlightGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml icon colour high blue to registry.
        /// </summary>
        public bool SetKmlIconColourHighlightBlue(string szValue)
        {
            try
            {
                // Stores the highlight icon blue channel, replacing the default "255".
                if (mKmlIconColourHighlightBlueKey == null)
                {
                    return false;
                }

                mKmlIconColourHighlightBlueKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlIconColourHighlightBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label scale to registry.
        /// </summary>
        public bool SetKmlLabelScale(string szScale)
        {
            try
            {
                // Stores the label scale text, replacing the default "10".
                if (mKmlLabelScaleKey == null)
                {
                    return false;
                }

                mKmlLabelScaleKey.SetValue("", szScale);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelScale", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label format to registry.
        /// </summary>
        public bool SetKmlLabelFormat(string szFormat)
        {
            try
            {
                // Stores the label format text, replacing the default "INDEX".
                if (mKmlLabelFormatKey == null)
                {
                    return false;
                }

                mKmlLabelFormatKey.SetValue("", szFormat);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label colour opacity to registry.
        /// </summary>
        public bool SetKmlLabelColourOpacity(string szValue)
        {
            try
            {
                // Stores the label opacity text. Like the colour channels, it is not
                // range-checked.
                if (mKmlLabelColourOpacityKey == null)
                {
                    return false;
                }

                mKmlLabelColourOpacityKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelColourOpacity", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label colour normal red to registry.
        /// </summary>
        public bool SetKmlLabelColourNormalRed(string szValue)
        {
            try
            {
                // Stores the normal label red channel as given.
                if (mKmlLabelColourNormalRedKey == null)
                {
                    return false;
                }

                mKmlLabelColourNormalRedKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelColourNormalRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label colour normal green to registry.
        /// </summary>
        public bool SetKmlLabelColourNormalGreen(string szValue)
        {
            try
            {
                // Stores the normal label green channel, replacing "0".
                if (mKmlLabelColourNormalGreenKey == null)
                {
                    return false;
                }

                mKmlLabelColourNormalGreenKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelColourNormalGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label colour normal blue to registry.
        /// </summary>
        public bool SetKmlLabelColourNormalBlue(string szValue)
        {
            try
            {
                // Stores the normal label blue channel, replacing the default "255".
                if (mKmlLabelColourNormalBlueKey == null)
                {
                    return false;
                }

                mKmlLabelColourNormalBlueKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelColourNormalBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label colour high red to registry.
        /// </summary>
        public bool SetKmlLabelColourHighlightRed(string szValue)
        {
            try
            {
                // Stores the highlight label red channel as given.
                if (mKmlLabelColourHighlightRedKey == null)
                {
                    return false;
                }

                mKmlLabelColourHighlightRedKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelColourHighlightRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label colour high green to registry.
        /// </summary>
        public bool SetKmlLabelColourHighlightGreen(string szValue)
        {
            try
            {
                // Stores the highlight label green channel, replacing "0".
                if (mKmlLabelColourHighlightGreenKey == null)
                {
                    return false;
                }

                mKmlLabelColourHighlightGreenKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelColourHighlightGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml label colour high blue to registry.
        /// </summary>
        public bool SetKmlLabelColourHighlightBlue(string szValue)
        {
            try
            {
                // Stores the highlight label blue channel, replacing the default "255".
                if (mKmlLabelColourHighlightBlueKey == null)
                {
                    return false;
                }

                mKmlLabelColourHighlightBlueKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLabelColourHighlightBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml display line to registry.
        /// </summary>
        public bool SetKmlDisplayLine(string szValue)
        {
            try
            {
                // Stores the line display flag text, replacing the default "False".
                if (mKmlLineDisplayKey == null)
                {
                    return false;
                }

                mKmlLineDisplayKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlDisplayLine", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml line width to registry.
        /// </summary>
        public bool SetKmlLineWidth(string szValue)
        {
            try
            {
                // Stores the line width text, replacing the default "1".
                if (mKmlLineWidthKey == null)
                {
                    return false;
                }

                mKmlLineWidthKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLineWidth", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml line colour red to registry.
        /// </summary>
        public bool SetKmlLineColourRed(string szValue)
        {
            try
            {
                // Stores the line red channel as given.
                if (mKmlLineColourRedKey == null)
                {
                    return false;
                }

                mKmlLineColourRedKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLineColourRed", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml line colour green to registry.
        /// </summary>
        public bool SetKmlLineColourGreen(string szValue)
        {
            try
            {
                // Stores the line green channel, replacing "0".
                if (mKmlLineColourGreenKey == null)
                {
                    return false;
                }

                mKmlLineColourGreenKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLineColourGreen", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml line colour blue to registry.
        /// </summary>
        public bool SetKmlLineColourBlue(string szValue)
        {
            try
            {
                // Stores the line blue channel, replacing the default "255".
                if (mKmlLineColourBlueKey == null)
                {
                    return false;
                }

                mKmlLineColourBlueKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlLineColourBlue", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag format to registry.
        /// </summary>
        public bool SetKmlTagFormat(string szValue)
        {
            try
            {
                // Stores the tag format text, replacing the default "TEXT".
                if (mKmlTagFormatKey == null)
                {
                    return false;
                }

                mKmlTagFormatKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour header red to registry.
        /// </summary>
        public bool SetKmlTagColourHeaderRed(string szValue)
        {
            try
            {
                // Writes the Red key under Header Colour, the same key GetKmlTagHeaderColourRed
                // reads.
                if (mKmlTagHeaderColourRedKey == null)
                {
                    return false;
                }

                mKmlTagHeaderColourRedKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourHeaderRed", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour header green to registry.
        /// </summary>
        public bool SetKmlTagColourHeaderGreen(string szValue)
        {
            try
            {
                // Writes the Green key under Header Colour as given.
                if (mKmlTagHeaderColourGreenKey == null)
                {
                    return false;
                }

                mKmlTagHeaderColourGreenKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourHeaderGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour header blue to registry.
        /// </summary>
        public bool SetKmlTagColourHeaderBlue(string szValue)
        {
            try
            {
                // Writes the Blue key under Header Colour, replacing the default "255".
                if (mKmlTagHeaderColourBlueKey == null)
                {
                    return false;
                }

                mKmlTagHeaderColourBlueKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourHeaderBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour locate data red to registry.
        /// </summary>
        public bool SetKmlTagColourLocateDataRed(string szValue)
        {
            try
            {
                // Writes the Red key under Locate Data Colour, the same key
                // GetKmlTagLocateDataColourRed reads.
                if (mKmlTagLocateDataColourRedKey == null)
                {
                    return false;
                }

                mKmlTagLocateDataColourRedKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourLocateDataRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour locate data green to registry.
        /// </summary>
        public bool SetKmlTagColourLocateDataGreen(string szValue)
        {
            try
            {
                // Writes the Green key under Locate Data Colour as given.
                if (mKmlTagLocateDataColourGreenKey == null)
                {
                    return false;
                }

                mKmlTagLocateDataColourGreenKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourLocateDataGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour locate data blue to registry.
        /// </summary>
        public bool SetKmlTagColourLocateDataBlue(string szValue)
        {
            try
            {
                // Writes the Blue key under Locate Data Colour, replacing the default "255".
                if (mKmlTagLocateDataColourBlueKey == null)
                {
                    return false;
                }

                mKmlTagLocateDataColourBlueKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourLocateDataBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour marker data red to registry.
        /// </summary>
        public bool SetKmlTagColourMarkerDataRed(string szValue)
        {
            try
            {
                // Writes the Red key under Marker Data Colour, the same key
                // GetKmlTagMarkerDataColourRed reads.
                if (mKmlTagMarkerDataColourRedKey == null)
                {
                    return false;
                }

                mKmlTagMarkerDataColourRedKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourMarkerDataRed",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour marker data green to registry.
        /// </summary>
        public bool SetKmlTagColourMarkerDataGreen(string szValue)
        {
            try
            {
                // Writes the Green key under Marker Data Colour as given.
                if (mKmlTagMarkerDataColourGreenKey == null)
                {
                    return false;
                }

                mKmlTagMarkerDataColourGreenKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourMarkerDataGreen",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml tag colour marker data blue to registry.
        /// </summary>
        public bool SetKmlTagColourMarkerDataBlue(string szValue)
        {
            try
            {
                // Writes the Blue key under Marker Data Colour, replacing the default "255".
                if (mKmlTagMarkerDataColourBlueKey == null)
                {
                    return false;
                }

                mKmlTagMarkerDataColourBlueKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlTagColourMarkerDataBlue",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml filter data logs to registry.
        /// </summary>
        public bool SetKmlFilterDataLogs(string szValue)
        {
            try
            {
                // Stores the filter data logs flag text, replacing the default "False".
                if (mKmlFilterDataLogsKey == null)
                {
                    return false;
                }

                mKmlFilterDataLogsKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlFilterDataLogs", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml filter survey measurements to registry.
        /// </summary>
        public bool SetKmlFilterSurveyMeasurements(string szValue)
        {
            try
            {
                // Stores the filter survey measurements flag text as given.
                if (mKmlFilterSurveyMeasurementsKey == null)
                {
                    return false;
                }

                mKmlFilterSurveyMeasurementsKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlFilterSurveyMeasurements",
                    exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml filter satellite to registry.
        /// </summary>
        public bool SetKmlFilterSatellites(string szValue)
        {
            try
            {
                // Stores the satellite filter text, replacing the default "1".
                if (mKmlFilterSatellitesKey == null)
                {
                    return false;
                }

                mKmlFilterSatellitesKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlFilterSatellites", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml filter precision to registry.
        /// </summary>
        public bool SetKmlFilterPrecision(string szValue)
        {
            try
            {
                // Stores the precision filter text, replacing the default "1000".
                if (mKmlFilterPrecisionKey == null)
                {
                    return false;
                }

                mKmlFilterPrecisionKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlFilterPrecision", exception);
                return false;
            }
        }

        /// <summary>
        /// Set kml filter sample to registry.
        /// </summary>
        public bool SetKmlFilterSample(string szValue)
        {
            try
            {
                // Stores the sample filter text, replacing the default "1".
                if (mKmlFilterSampleKey == null)
                {
                    return false;
                }

                mKmlFilterSampleKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetKmlFilterSample", exception);
                return false;
            }
        }

        /// <summary>
        /// Set delivery address to registry.
        /// </summary>
        public bool SetDeliveryAddress(string szDeliveryAddress)
        {
            try
            {
                // Stores the delivery address text. A null argument makes SetValue throw, and the
                // result is false.
                if (mDeliveryAddressKey == null)
                {
                    return false;
                }

                mDeliveryAddressKey.SetValue("", szDeliveryAddress);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetDeliveryAddress", exception);
                return false;
            }
        }

        /// <summary>
        /// Set 'DeleteSurveyData' to registry.
        /// </summary>
        public bool SetDeleteSurveyData(string szDelete)
        {
            try
            {
                // Stores the delete survey data flag text, replacing the default "False".
                if (mDeleteSurveyDataKey == null)
                {
                    return false;
                }

                mDeleteSurveyDataKey.SetValue("", szDelete);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetDeleteSurveyData", exception);
                return false;
            }
        }

        /// <summary>
        /// Set language data.
        /// </summary>
        public void SetLanguageData(string szLanguage)
        {
            // This throws instead of returning false when the key was never set up.
            if (mLanguageDataKey == null)
            {
                throw new InvalidOperationException($"Field {nameof(mLanguageDataKey)} is null");
            }

            // There is no try here, so a registry error during the write reaches the caller
            // unlogged.
            mLanguageDataKey.SetValue("", szLanguage);
        }

        /// <summary>
        /// Set date to registry.
        /// </summary>
        public bool SetDateFormat(string szFormat)
        {
            try
            {
                // Stores the date pattern that GetDateFormat later passes to Date.GetFormat.
                if (mDateFormatKey == null)
                {
                    return false;
                }

                mDateFormatKey.SetValue("", szFormat);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetDateFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Set depth format to registry.
        /// </summary>
        public bool SetDepthFormat(string szFormat)
        {
            try
            {
                // CreateKey calls this setter when the measurement type changes, passing the
                // DistanceFormat enum names metres or feetinches.
                if (mDistanceFormatKey == null)
                {
                    return false;
                }

                mDistanceFormatKey.SetValue("", szFormat);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetDepthFormat", exception);
                return false;
            }
        }

        /// <summary>
        /// Set measurement type to registry.
        /// </summary>
        public bool SetMeasurementType(string szMeasurementType)
        {
            try
            {
                // Writing here does not touch the depth format. On the next start Create
                // overwrites a stored value that differs from the Windows measurement setting.
                if (mMeasurementTypeKey == null)
                {
                    return false;
                }

                mMeasurementTypeKey.SetValue("", szMeasurementType);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetMeasurementType", exception);
                return false;
            }
        }

        /// <summary>
        /// Set time zone to registry.
        /// </summary>
        public bool SetTimeZone(string szZone)
        {
            try
            {
                // Stores the time zone Id as given, replacing the one captured on first creation.
                if (mTimeZoneKey == null)
                {
                    return false;
                }

                mTimeZoneKey.SetValue("", szZone);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetTimeZone", exception);
                return false;
            }
        }

        /// <summary>
        /// Set support email to registry.
        /// </summary>
        public bool SetSupportEmail(string szEmail)
        {
            try
            {
                // Stores the support address text, replacing the default Create wrote.
                if (mSupportEmailKey == null)
                {
                    return false;
                }

                mSupportEmailKey.SetValue("", szEmail);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetSupportEmail", exception);
                return false;
            }
        }

        /// <summary>
        /// Set mail server to registry.
        /// </summary>
        public bool SetMailServer(string szServer)
        {
            try
            {
                // Stores the mail server text, replacing the default Create wrote.
                if (mMailServerKey == null)
                {
                    return false;
                }

                mMailServerKey.SetValue("", szServer);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetMailServer", exception);
                return false;
            }
        }

        /// <summary>
        /// Set configuration upgrade value to registry.
        /// </summary>
        public bool SetConfigurationUpgrade(string szValue)
        {
            try
            {
                // Stores the configuration upgrade flag text, replacing the default "False".
                if (mConfigurationUpgradeKey == null)
                {
                    return false;
                }

                mConfigurationUpgradeKey.SetValue("", szValue);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetConfigurationUpgrade", exception);
                return false;
            }
        }

        /// <summary>
        /// Set page size to registry.
        /// </summary>
        public bool SetPageSize(string szPageSize)
        {
            try
            {
                // Stores the page size text, replacing the default "1000".
                if (mPageSizeKey == null)
                {
                    return false;
                }

                mPageSizeKey.SetValue("", szPageSize);
                return true;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.SetDepthFormat", exception);
                return false;
            }
        }

        #endregion

        #region --- Private Functions ---

        /// <summary>
        /// Check key exist or not.
        /// </summary>
        /// <returns>Returns bool if key exist or not</returns>
        bool KeyExists(RegistryKey hKey, string szSubKeyName)
        {
            // The key is opened writable to test that it exists. Any error is logged and counts as
            // "not there".
            try
            {
                // OpenSubKey returns null for a missing key, so the comparison alone gives the
                // answer. The opened handle is not kept.
                return hKey.OpenSubKey(szSubKeyName, true) != null;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXRegistry.KeyExists", exception);
                return false;
            }

        }

        /// <summary>
        /// Create key in registry.
        /// </summary>
        bool CreateKey(RegistryKey hKey, ref RegistryKey hSubKey, string szSubKeyName)
        {
            try
            {
                // The subkey is opened writable first and created only if it is missing, so an
                // existing subtree and its values are kept. A null result makes Create stop at
                // that step.
                hSubKey = (hKey.OpenSubKey(szSubKeyName, true) ?? hKey.CreateSubKey(szSubKeyName));
                return (hSubKey != null);
            }
            catch (Exception exception)
            {
                // Logged as CreateKey, while the overload with a default logs as CreateKey2, which
                // tells the two apart in the log.
                ExceptionLog.Instance.Write("MRXRegistry.CreateKey", exception);
                return false;
            }
        }

        /// <summary>
        /// Create key in registry with a default value.
        /// </summary>
        bool CreateKey(RegistryKey hKey, ref RegistryKey hSubKey, string szSubKeyName, string szSubKeyValue)
        {
            // A default is written only when the subkey is newly created, so values already in the
            // registry survive every start. "Measurement Type" is the one exception, covered
            // below.
            try
            {
                // Opening first means an existing key keeps its value. The default below is
                // written only after a successful create.
                hSubKey = hKey.OpenSubKey(szSubKeyName, true);
                if (hSubKey == null)
                {
                    hSubKey = hKey.CreateSubKey(szSubKeyName);
                    if (hSubKey != null)
                    {
                        // The default goes into the unnamed value, where every getter reads it.
                        hSubKey.SetValue("", szSubKeyValue);
                    }
                }
                else
                {
                    // Check if the Measurement Type has changed and then update all units to be the same
                    if (szSubKeyName == "Measurement Type")
                    {
                        var val = hSubKey.GetValue("").ToString();
                        if (hSubKey != null && val != szSubKeyValue)
                        {
                            hSubKey.SetValue("", szSubKeyValue);
                            // Compares the value case-insensitively with the enum names. For
                            // example, "Metric" or "METRIC" selects metres, "Imperial" selects
                            // feetinches, and any other text changes only the measurement type.
                            if (szSubKeyValue.ToUpper() == MeasurementType.METRIC.ToString().ToUpper())
                                SetDepthFormat(DistanceFormat.metres.ToString());
                            else if (szSubKeyValue.ToUpper() == MeasurementType.IMPERIAL.ToString().ToUpper())
                                SetDepthFormat(DistanceFormat.feetinches.ToString());
                        }
                    }
                }

                return (hSubKey != null);
            }
            catch (Exception exception)
            {
                // Any exception here, including one from the measurement check, returns false, so
                // Create stops at that step.
                ExceptionLog.Instance.Write("MRXRegistry.CreateKey2", exception);
                return false;
            }
        }

        #endregion

        #region --- Constructor / Deconstructor ---

        /// <summary>
        /// The constructor is private, so Instance is the only way to get the object and Create
        /// runs once per instance.
        /// </summary>
        private MRXRegistry()
        {
            // Construction runs the whole setup, including the file mirroring, which may show
            // dialogs.
            Create();
        }

        #endregion

        #region --- Static Instance ---

        /// <summary>
        /// The first read of Instance builds the object, and the constructor runs Create, so the
        /// file mirroring, any retry dialogs and the registry setup all happen on first use of
        /// Instance.
        /// </summary>
        public static MRXRegistry Instance => mInstance ?? (mInstance = new MRXRegistry());

        #endregion
    }
}
