/*
 * Reads product version numbers from file version resources of executables or DLLs, from the
 * installed product's uninstaller under Program Files (x86), and from XML documents rooted at
 * ProductDetails. System.Version results carry only the four numeric parts. The unqualified
 * Version type also gets product name, description and UTC build timestamp from the main assembly,
 * or date, description, installer and other fields from the XML. GetVersion and GetMrxVersion
 * choose a reader from the file name or extension. GetLocalFirmwareVersions scans subfolders for
 * version.xml files and skips any folder it cannot read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Rentadex.Bellelor.Data.MarkUp.Xml;
using Rentadex.Bellelor.Extensions.Syntax;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
	public static class ProductVersionInformation
	{
		#region Public members

		/// <summary>
		/// Get the file version using Product Version information
		/// e.g: the current installation version
		/// </summary>
		/// <returns></returns>
		public static System.Version GetProductVersion()
		{
			// FileVersionInfo.GetVersionInfo throws if the uninstaller file is not there.
			return GetFileVersion(GetUninstallerFilePath());
		}

		/// <summary>
		/// Get the file version using Product Version information
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static System.Version GetFileVersion(string filePath)
		{
			return GetVersion(FileVersionInfo.GetVersionInfo(filePath));
		}

		/// <summary>
		/// Get the MRX file version using Product Version information
		/// If <paramref name="downloadedSetupFilePath"/> is not provided,
		/// uses the current installation version
		/// </summary>
		/// <param name="mainAssembly"></param>
		/// <param name="downloadedSetupFilePath"></param>
		/// <returns></returns>
		public static Version GetProductVersion(
			Assembly mainAssembly,
			string downloadedSetupFilePath = null)
		{
			// Only a null path falls back to the installed uninstaller. An empty string is passed
			// through, because ?? replaces only null.
			var installerVersionInfo = FileVersionInfo.GetVersionInfo(downloadedSetupFilePath ?? GetUninstallerFilePath());

			return new Version(
				GetVersion(installerVersionInfo),
				mainAssembly.GetProductName(),
				mainAssembly.GetDescription(),
				mainAssembly.GetUtcBuildTimestamp());
		}

		public static System.Version ReadFromXml(string versionXmlFilePath)
		{
			return File.OpenText(versionXmlFilePath)
				.Use(
					streamReader =>
						{
							var xPathNavigator = new XPathDocument(streamReader).CreateNavigator();

							// Major and Minor are required: a missing node gives null and
							// ValueAsInt then throws. Build and Revision become 0 when absent, so
							// a file with only Major 2 and Minor 1 yields 2.1.0.0.
							return new System.Version(
								xPathNavigator.GetXmlProductDetailsValue("Version/Major").ValueAsInt, 
								xPathNavigator.GetXmlProductDetailsValue("Version/Minor").ValueAsInt, 
								xPathNavigator.GetXmlProductDetailsValue("Version/Build")?.ValueAsInt ?? 0, 
								xPathNavigator.GetXmlProductDetailsValue("Version/Revision")?.ValueAsInt ?? 0);
						});
		}

		public static Version ReadFromXmlAsMrxVersion(string versionXmlFilePath)
		{
			return File.OpenText(versionXmlFilePath)
				.Use(
					streamReader =>
						{
							var xPathNavigator = new XPathDocument(streamReader).CreateNavigator();

							// Date parts are read as byte, byte and short, and Minor as short.
							// Build and Revision stay null when their nodes are missing rather
							// than becoming 0.
							return new Version(
								xPathNavigator.GetXmlProductDetailsValue("Date/Day")
									.ValueAs<byte>(),
								xPathNavigator.GetXmlProductDetailsValue("Date/Month")
									.ValueAs<byte>(),
								xPathNavigator.GetXmlProductDetailsValue("Date/Year")
									.ValueAs<short>(),
								xPathNavigator.GetXmlProductDetailsValue("Version/Major").ValueAsInt,
								xPathNavigator.GetXmlProductDetailsValue("Version/Minor")
									.ValueAs<short>(),
								xPathNavigator.GetXmlProductDetailsValue("Description").Value,
								xPathNavigator.GetXmlProductDetailsValue("Installer").Value,
								xPathNavigator.GetXmlProductDetailsValue("LocalDownloadSubdirectory").Value,
								xPathNavigator.GetXmlProductDetailsValue("Product").Value,
								xPathNavigator.GetXmlProductDetailsValue("ReleaseNotes").Value,
								xPathNavigator.GetXmlProductDetailsValue("Version/Build")?.ValueAsInt,
								xPathNavigator.GetXmlProductDetailsValue("Version/Revision")?.ValueAsInt);
						});
		}

		public static System.Version GetVersion(string filePath)
		{
			// Returns null for a missing file, an unhandled extension, or an XML file not named
			// exactly Version.xml.
			if (!File.Exists(filePath)) return null;

			var fileName = Path.GetFileName(filePath);

			// The extension is upper-cased, so setup.Exe matches EXE. The XML branch compares the
			// name case-sensitively, though, so version.xml returns null.
			switch (Path.GetExtension(fileName).TrimStart('.').ToUpper())
			{
				case "EXE":
				case "DLL":
					return GetFileVersion(filePath);
				case "XML":
					if (fileName == "Version.xml")
					{
						return ReadFromXml(filePath);
					}
					break;
				
				default:
					return null;
			}

			return null;
		}

		public static Version GetMrxVersion(Assembly mainAssembly, string filePath)
		{
			// Unlike GetVersion, this name match ignores case. Every other path goes to the
			// installer-file reader.
			return
				string.Equals(Path.GetFileName(filePath), "Version.xml", StringComparison.OrdinalIgnoreCase)
					? ReadFromXmlAsMrxVersion(filePath)
					: GetProductVersion(mainAssembly, filePath);
		}

		/// <summary>
		/// Holds one firmware folder's product name and its numeric version parts.
		/// </summary>
		public class FirmwareVersionInfo
		{
			public string ProductName { get; set; }
			public int Major { get; set; }
			public int Minor { get; set; }
			public int Build { get; set; }
		}

		public static System.Collections.Generic.List<FirmwareVersionInfo> GetLocalFirmwareVersions(string firmwareFolderPath)
		{
			var results = new System.Collections.Generic.List<FirmwareVersionInfo>();
			// Only immediate subfolders are checked, and a folder without version.xml is skipped.
			foreach (var dir in Directory.GetDirectories(firmwareFolderPath))
			{
				var versionFile = Path.Combine(dir, "version.xml");
				if (!File.Exists(versionFile)) continue;

				try
				{
					var doc = System.Xml.Linq.XDocument.Load(versionFile);
					var verElem = doc.Root?.Element("Version");
					
					if (verElem != null)
					{
						// Major and Minor must both parse, or the folder adds no entry. Build
						// defaults to 0 when absent, but a non-numeric Build makes int.Parse
						// throw, and the catch then drops that folder too.
						if (int.TryParse(verElem.Element("Major")?.Value, out var major))
						{
							if (int.TryParse(verElem.Element("Minor")?.Value, out var minor))
							{
								results.Add(new FirmwareVersionInfo
								{
									ProductName = doc.Root.Element("Product")?.Value?.Trim() ?? Path.GetFileName(dir),
									Major = major,
									Minor = minor,
									Build = int.Parse(verElem.Element("Build")?.Value ?? "0")
								});
							}
						}
					}
				}
				catch (Exception)
				{
					// Ignore invalid xml or missing nodes
				}
			}
			return results;
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Get current installer or uninstaller file path
		/// </summary>
		/// <returns></returns>
		private static string GetUninstallerFilePath()
		{
			// The doubled braces in the format string emit literal braces, giving Program Files
			// (x86)\<uninstallers dir>\{<product code>}\<setup exe>.
			return Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
				settings.ProgramFilesX86InstallShieldUninstallersDirectory,
				string.Format("{{{0}}}", settings.InstallShieldProductCode),
				settings.SetupExecutableName);
		}

		private static XPathNavigator GetXmlProductDetailsValue(
			this XPathNavigator xPathNavigator,
			string xmlSubPath)
		{
			// Paths are absolute from the ProductDetails root, so Version/Major selects
			// /ProductDetails/Version/Major. Returns null when no node matches.
			return xPathNavigator.SelectSingleNode("/ProductDetails/" + xmlSubPath);
		}

		private static System.Version GetVersion(
			FileVersionInfo installerVersionInfo)
		{
			return new System.Version(
				installerVersionInfo.FileMajorPart,
				installerVersionInfo.FileMinorPart,
				installerVersionInfo.FileBuildPart,
				installerVersionInfo.FilePrivatePart);
		}

		#endregion

		#region Instance data

		/// <summary>
		/// Read once when the class is first used; it supplies the folder, product code and
		/// executable name for the uninstaller path.
		/// </summary>
		private static readonly Settings settings = Settings.Default;

		#endregion
	}
}
