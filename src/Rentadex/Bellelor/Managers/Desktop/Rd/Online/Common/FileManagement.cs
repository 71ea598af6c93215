/*
 * Resolves where the program keeps its per-user and machine-wide files and folders. Each file or
 * folder type is mapped through application settings to one of three base data directories. Each
 * base is built at type initialization by appending a relative product subfolder to a Windows
 * special folder, and the type is then mapped to a relative name inside that base. On request, a
 * file missing from its per-user location is first copied from a machine-wide source directory,
 * which a setting can override. All members are static, and every path is computed once, in field
 * declaration order, when the class is first used.
 */
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common
{
    /// <remarks><see href="https://stackoverflow.com/questions/5131053/whats-the-difference-between-specialfolder-commonapplicationdata-and-specialfol"/><para>Q: What's the Difference Between SpecialFolder.CommonApplicationData and SpecialFolder.ApplicationData?</para></remarks>
    ///
    /// <remarks><see href="https://docs.microsoft.com/en-us/windows/desktop/shell/knownfolderid"/><para>&quot;FOLDERID_ProgramDataThis value is a synonym for FOLDERID_CommonAppData.&quot;</para></remarks>
    public static class FileManagement
    {
        #region Enumerations and Constants

        public enum DataDirectory { RoamingApplicationData, LocalApplicationData, Documents }
        /// <summary>
        /// CertificateResources and FirmwareUpgrade share their root with OtherProgramData and
        /// differ only in their subfolder names.
        /// </summary>
        public enum FolderType { OtherProgramData, CertificateResources, CertificatePdfs, SerializedLogRecords, ErrorLogs, FirmwareUpgrade }

#pragma warning disable CC0057 // Unused parameters
        public enum FileType { Configuration, SetupTabSettings
        #pragma warning restore CC0057 // Unused parameters
        , [Obsolete("This file type shouldn't be used anymore - it's not needed!")] Calibration }

        #endregion Enumerations and Constants

        #region Fields, Properties & Constructors

        /// <summary>
        /// Declared first because every later static initializer reads it; C# runs static field
        /// initializers in textual order, so moving this below them would leave them reading null.
        /// </summary>
        static readonly Settings settings = Settings.Default;

        static readonly string productName = Assembly.GetExecutingAssembly().GetProductName();

        /// <summary>
        /// Must be a relative path: Path.Combine returns its second argument unchanged when that
        /// argument is rooted, which would drop the special folder base in every property below.
        /// </summary>
        internal static string DataFolderSubDirectory { get; } = Path.Combine(settings.ManagersRootDataDirectory, productName);
        public static string ProgramDirectory { get; } = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86), DataFolderSubDirectory);
        /// <summary>
        /// Shared machine-wide source copies. SpecialFolderOption.Create makes the ProgramData
        /// folder if it is missing, so the returned path is never empty for that reason.
        /// The InstallationDataDirectory setting names another folder (a program's configuration file).
        /// </summary>
        public static string SourceDataDirectory { get; } = string.IsNullOrEmpty(settings.InstallationDataDirectory) ? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), DataFolderSubDirectory) : settings.InstallationDataDirectory;

        /// <remarks><see href="https://docs.microsoft.com/en-us/windows/desktop/shell/knownfolderid"/><para>&quot;FOLDERID_RoamingAppData FOLDERID_AppDataThe Roaming application-specific data. Do not use this field directly; instead, use the SHGetKnownFolderPath function. Default user: %USERPROFILE%\AppData\Roaming Roaming Local User not applicable &quot;ApplicationData Legacy XP path: C:\Documents and Settings&lt;username&gt;AppData\Roaming Windows XP: "</para></remarks>
        public static string RoamingApplicationDataDirectory { get; } = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData, System.Environment.SpecialFolderOption.DoNotVerify), DataFolderSubDirectory);

        /// <summary>
        /// Reached only through DataDirectories; DoNotVerify returns the path without checking for
        /// the folder or creating it.
        /// </summary>
        private static string LocalApplicationDataDirectory { get; } = LicenseManager.UsageMode == LicenseUsageMode.Designtime ? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.DoNotVerify), DataFolderSubDirectory) : Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.DoNotVerify), DataFolderSubDirectory);

        /// <summary>
        /// When the user-level environment variable named in settings is defined, its value is used
        /// with the configured documents folder name appended; when it is not defined, the Personal
        /// special folder is used instead.
        /// </summary>
        public static string UserDocumentsDirectory { get; } = System.Environment.GetEnvironmentVariable(settings.OneDriveRootDirectoryEnvironmentVariableName, EnvironmentVariableTarget.User) == null ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) : Path.Combine(System.Environment.GetEnvironmentVariable(settings.OneDriveRootDirectoryEnvironmentVariableName, EnvironmentVariableTarget.User), settings.OneDriveDocumentsFolderName);

        /// <summary>
        /// Relies on UserDocumentsDirectory being initialized above it.
        /// </summary>
        public static string UserApplicationDataDirectory { get; } = Path.Combine(UserDocumentsDirectory, DataFolderSubDirectory);

        /// <summary>
        /// Declared after the three directory properties, so it captures their already computed
        /// strings. It holds all three DataDirectory values, so a lookup throws
        /// KeyNotFoundException only for a value outside the enum, such as a cast integer.
        /// </summary>
        static System.Collections.Generic.IDictionary<DataDirectory, string> DataDirectories { get; } = new System.Collections.Generic.Dictionary<DataDirectory, string> { { DataDirectory.Documents, UserApplicationDataDirectory }, { DataDirectory.LocalApplicationData, LocalApplicationDataDirectory }, { DataDirectory.RoamingApplicationData, RoamingApplicationDataDirectory } };

        #endregion Fields, Properties & Constructors

        #region Methods

        #region Private Methods

        /// <summary>
        /// The base directory for each file type comes from a setting, not from the code; an
        /// unknown enum value throws.
        /// </summary>
        static DataDirectory GetFileDataDirectory(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.Configuration:
                    return settings.ConfigurationFileDataDirectory;

                case FileType.SetupTabSettings:
                    return settings.SetupTabSettingsFileDataDirectory;

                case FileType.Calibration:
                    return settings.CalibrationFileDataDirectory;

                default:
                    throw new ExceptionManagement.Exceptions.EnumValueNotSupportedException(fileType);
            }
        }

        /// <summary>
        /// At design time every folder maps to local application data, so the folder settings are
        /// not consulted inside the designer.
        /// </summary>
        static DataDirectory GetFolderDataDirectory(FolderType folderType)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return DataDirectory.LocalApplicationData;

            switch (folderType)
            {
                case FolderType.OtherProgramData:
                case FolderType.CertificateResources:
                case FolderType.FirmwareUpgrade:
                    return settings.OtherProgramDataFilesDataDirectory;

                case FolderType.CertificatePdfs:
                    return settings.CertificatePdfsDataDirectory;

                case FolderType.SerializedLogRecords:
                    return settings.SerializedLogRecordsDataDirectory;

                case FolderType.ErrorLogs:
                    return settings.ErrorLogsDataDirectory;

                default:
                    throw new ExceptionManagement.Exceptions.EnumValueNotSupportedException(folderType);
            }
        }

        /// <summary>
        /// Two-step lookup: the file type maps to a DataDirectory through settings, then the
        /// DataDirectory maps to its precomputed path.
        /// </summary>
        static string GetFileDirectory(FileType fileType) => DataDirectories[GetFileDataDirectory(fileType)];

        static string GetDataDirectoryRelativeFilePath(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.Configuration:
                    return settings.ConfigurationFileName;

                case FileType.SetupTabSettings:
                    return settings.SetupTabSettingsFileName;

                case FileType.Calibration:
                    return settings.CalibrationFileName;

                default:
                    throw new ExceptionManagement.Exceptions.EnumValueNotSupportedException(fileType);
            }
        }

        /// <summary>
        /// Returns a path relative to the base data directory. The value . keeps OtherProgramData
        /// and ErrorLogs at the base itself, since Path.Combine(base, ".") yields base\. and the
        /// file system resolves that to base.
        /// </summary>
        static string GetDataDirectoryRelativeFolderPath(FolderType folderType)
        {
            switch (folderType)
            {
                case FolderType.OtherProgramData:
                case FolderType.ErrorLogs:

                    return ".";

                case FolderType.CertificateResources:
                    return settings.CertificateResourcesFolderName;

                case FolderType.CertificatePdfs:
                    return settings.ElectronicCertificatesFolderName;

                case FolderType.SerializedLogRecords:
                    return settings.SerializedDataFolderName;

                // The firmware packages the updater downloads, one folder for each product type
                // (MRXRegistry mirrors them into the same subfolder).
                case FolderType.FirmwareUpgrade:
                    return settings.ExpectedFirmwareDownloadSubdirectory;

                default:
                    throw new ExceptionManagement.Exceptions.EnumValueNotSupportedException(folderType);
            }
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Example: if ConfigurationFileDataDirectory is Documents, the result is
        /// UserApplicationDataDirectory combined with ConfigurationFileName. When copying is
        /// requested and that file is absent, it is first copied from the same relative name under
        /// SourceDataDirectory. File.Copy throws if the source file or the target folder does not
        /// exist, and the copy is not retried.
        /// </summary>
        public static string GetFilePath(FileType fileType, bool copyFromSourceLocationIfNotPresent = true)
        {
            var dataDirectoryRelativeFilePath = GetDataDirectoryRelativeFilePath(fileType);
            var filePath = Path.Combine(GetFileDirectory(fileType), dataDirectoryRelativeFilePath);

            if (copyFromSourceLocationIfNotPresent && !File.Exists(filePath))
                File.Copy(Path.Combine(SourceDataDirectory, dataDirectoryRelativeFilePath), filePath);

            return filePath;
        }

        /// <summary>
        /// Configuration and Calibration are backed up by their machine-wide source copies, the
        /// same files GetFilePath copies from. SetupTabSettings keeps its backup in a
        /// settings-named subfolder of its own data directory. Only the path is computed; nothing
        /// is created or copied.
        /// </summary>
        public static string GetBackupFilePath(FileType fileType)
        {
            var dataDirectoryRelativeFilePath = GetDataDirectoryRelativeFilePath(fileType);

            switch (fileType)
            {
                case FileType.Configuration:
                case FileType.Calibration:
                    return Path.Combine(SourceDataDirectory, dataDirectoryRelativeFilePath);

                case FileType.SetupTabSettings:
                    return Path.Combine(GetFileDirectory(fileType), settings.ApplicationGeneratedFilesBackUpFolder, dataDirectoryRelativeFilePath);

                default:
                    throw new ExceptionManagement.Exceptions.EnumValueNotSupportedException(fileType);
            }
        }

        /// <summary>
        /// Example: FirmwareUpgrade finds its base through OtherProgramDataFilesDataDirectory and
        /// appends ExpectedFirmwareDownloadSubdirectory; at design time the base is always
        /// LocalApplicationDataDirectory. The folder is not created.
        /// </summary>
        public static string GetFolderPath(FolderType folderType) => Path.Combine(DataDirectories[GetFolderDataDirectory(folderType)], GetDataDirectoryRelativeFolderPath(folderType));

        #endregion Public Methods

        #endregion Methods
    }
}
