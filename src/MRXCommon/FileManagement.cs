/*
 * Resolves where configuration files and data folders live for the current user. Every path is
 * built as a base folder plus a sub-path formed from a configured root and the assembly's product
 * name. Settings choose which of three base folders (Documents, local or roaming application data)
 * each file or folder type uses, and which name it has inside that folder. GetFilePath can also
 * seed a missing file by copying it from the machine-wide common application data folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Rentadex.Bellelor.ExceptionManagement.Exceptions;
using MRXCommon.AssemblyManager;

namespace MRXCommon {
	public static class FileManagement {
		public enum FileType {
			Configuration,
			SetupTabSettings,
			[Obsolete("This file type shouldn't be used anymore - it's not needed!")]
			Calibration
		}

		public enum FolderType {
			OtherProgramData,
			CertificateResources,
			CertificatePdfs,
			SerializedLogRecords,
			ErrorLogs
		}

		/// <summary>
		/// Static initializers run in textual order, so settings and productName must stay above
		/// the properties that read them. DataDirectories must stay below every directory property
		/// it stores, or it would capture nulls.
		/// </summary>
		private static readonly Properties.Settings settings = Properties.Settings.Default;
		private static readonly string productName = Assembly.GetExecutingAssembly().GetProductName();
		/// <summary>
		/// With a root of A and a product name of B, this yields A\B, and each base folder below
		/// gets that sub-path appended.
		/// </summary>
		internal static string DataFolderSubDirectory { get; } = Path.Combine(settings.ManagersRootDataDirectory, productName);
		public static string ProgramDirectory { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), DataFolderSubDirectory);
		/// <summary>
		/// The Create option makes the system folder if it is absent. This folder is the source
		/// that GetFilePath copies missing files from.
		/// </summary>
		public static string SourceDataDirectory { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.Create), DataFolderSubDirectory);
		public static string RoamingApplicationDataDirectory { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), DataFolderSubDirectory);

		private static string LocalApplicationDataDirectory { get; } = LicenseManager.UsageMode == LicenseUsageMode.Designtime ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), DataFolderSubDirectory) :
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), DataFolderSubDirectory);

		/// <summary>
		/// If the user-level environment variable named in settings is unset, the Personal
		/// (Documents) folder is used. Otherwise its value is combined with the configured
		/// documents folder name.
		/// </summary>
		public static string UserDocumentsDirectory { get; } = Environment.GetEnvironmentVariable(settings.OneDriveRootDirectoryEnvironmentVariableName, EnvironmentVariableTarget.User) == null ?
			Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Path.Combine(Environment.GetEnvironmentVariable(settings.OneDriveRootDirectoryEnvironmentVariableName, EnvironmentVariableTarget.User), settings.OneDriveDocumentsFolderName);

		public static string UserApplicationDataDirectory { get; } = Path.Combine(UserDocumentsDirectory, DataFolderSubDirectory);

		public enum DataDirectory {
			RoamingApplicationData,
			LocalApplicationData,
			Documents
		}

		/// <summary>
		/// Indexing this map with a DataDirectory value that has no entry throws
		/// KeyNotFoundException, so every value a setting can return must be one of these three
		/// keys.
		/// </summary>
		private static IDictionary<DataDirectory, string> DataDirectories { get; } = new Dictionary<DataDirectory, string> {
			{DataDirectory.Documents, UserApplicationDataDirectory },
			{DataDirectory.LocalApplicationData, LocalApplicationDataDirectory },
			{DataDirectory.RoamingApplicationData, RoamingApplicationDataDirectory}
		};

		private static DataDirectory GetFileDataDirectory(FileType fileType) {
			switch (fileType) {
				case FileType.Configuration:
					return settings.ConfigurationFileDataDirectory;
				case FileType.SetupTabSettings:
					return settings.SetupTabSettingsFileDataDirectory;
				case FileType.Calibration:
					return settings.CalibrationFileDataDirectory;
				default:
					throw new EnumValueNotSupportedException(fileType);
			}
		}

		private static DataDirectory GetFolderDataDirectory(FolderType folderType) {
			// At design time every folder type resolves to local application data. Because this
			// check runs before the switch, an unsupported value does not throw in the designer.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) {
				return DataDirectory.LocalApplicationData;
			}

			switch (folderType) {
				case FolderType.OtherProgramData:
				case FolderType.CertificateResources:
					return settings.OtherProgramDataFilesDataDirectory;
				case FolderType.CertificatePdfs:
					return settings.CertificatePdfsDataDirectory;
				case FolderType.SerializedLogRecords:
					return settings.SerializedLogRecordsDataDirectory;
				case FolderType.ErrorLogs:
					return settings.ErrorLogsDataDirectory;
				default:
					throw new EnumValueNotSupportedException(folderType);
			}
		}

		/// <summary>
		/// Chooses the base folder for a file type through its setting and the DataDirectories map.
		/// </summary>
		private static string GetFileDirectory(FileType fileType) {
			return DataDirectories[GetFileDataDirectory(fileType)];
		}

		private static string GetDataDirectoryRelativeFilePath(FileType fileType) {
			switch (fileType) {
				case FileType.Configuration:
					return settings.ConfigurationFileName;
				case FileType.SetupTabSettings:
					return settings.SetupTabSettingsFileName;
				case FileType.Calibration:
					return settings.CalibrationFileName;
				default:
					throw new EnumValueNotSupportedException(fileType);
			}
		}

		private static string GetDataDirectoryRelativeFolderPath(FolderType folderType) {
			switch (folderType) {
				case FolderType.OtherProgramData:
				case FolderType.ErrorLogs:
					// "." makes the result the base folder itself: with a base of D, Path.Combine
					// gives D\., which names D.
					return ".";
				case FolderType.CertificateResources:
					return settings.CertificateResourcesFolderName;
				case FolderType.CertificatePdfs:
					return settings.ElectronicCertificatesFolderName;
				case FolderType.SerializedLogRecords:
					return settings.SerializedDataFolderName;
				default:
					throw new EnumValueNotSupportedException(folderType);
			}
		}

		/// <summary>
		/// The file path is the chosen base folder plus the configured file name. When copying is
		/// requested and no file exists there, the same relative name is copied from
		/// SourceDataDirectory. An exception from File.Copy, such as a missing source file or a
		/// missing target folder, reaches the caller. An existing file is never overwritten.
		/// </summary>
		public static string GetFilePath(FileType fileType, bool copyFromSourceLocationIfNotPresent = true) {
			var dataDirectoryRelativeFilePath = GetDataDirectoryRelativeFilePath(fileType);
			var filePath = Path.Combine(GetFileDirectory(fileType), dataDirectoryRelativeFilePath);
			if (copyFromSourceLocationIfNotPresent && !File.Exists(filePath)) {
				File.Copy(Path.Combine(SourceDataDirectory, dataDirectoryRelativeFilePath), filePath);
			}

			return filePath;
		}

		/// <summary>
		/// Unlike GetFilePath, this neither creates nor checks the folder; it only composes the
		/// path.
		/// </summary>
		public static string GetFolderPath(FolderType folderType) {
			return Path.Combine(DataDirectories[GetFolderDataDirectory(folderType)], GetDataDirectoryRelativeFolderPath(folderType));
		}
	}
}
