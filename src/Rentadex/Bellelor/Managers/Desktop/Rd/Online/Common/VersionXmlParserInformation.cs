using Common = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common
{
	/// <summary>
	/// Contains all the element and attribute names required for parsing the Version.XML file.
	/// </summary>
	readonly struct VersionXmlParserInformation
	{
		/// <summary>
		/// Creates a new instances of the <see cref="VersionXmlParserInformation"/> structure filled with values from a <see cref="Common::Settings"/> object.
		/// </summary>
		/// <param name="settings">
		/// <para>[Optional]</para>
		/// <para>[Default: <see cref="Common::Settings.Default"/>]</para>
		/// <para>A <see cref="Common::Settings"/> object containing all the necessary configuration values used to fill the <see cref="VersionXmlParserInformation"/> object with.</para>
		/// </param>
		/// <returns>Returns a new instance of the <see cref="VersionXmlParserInformation"/> structure, filled with values from a <see cref="Common::Settings"/> object.</returns>
		internal static VersionXmlParserInformation CreateFromSettings(Common::Settings settings = null)
		{
			// A null argument falls back to the shared default settings, so callers can omit it.
			settings = settings ?? Common::Settings.Default;
			// Each name is copied from settings at this moment; later changes to the settings
			// object do not reach an instance already created.
			return new VersionXmlParserInformation(
				fileName: settings.VersionXmlFileName,
				productDetailsElementName: settings.VersionXmlProductDetailsElementName,
				productNameElementName: settings.VersionXmlProductNameElementName,
				versionElementName: settings.VersionXmlVersionElementName,
				versionMajorComponentElementName: settings.VersionXmlVersionMajorComponentElementName,
				versionMinorComponentElementName: settings.VersionXmlVersionMinorComponentElementName,
				versionBuildComponentElementName: settings.VersionXmlVersionBuildComponentElementName,
				dateElementName: settings.VersionXmlDateElementName,
				dateYearElementName: settings.VersionXmlDateYearElementName,
				dateMonthElementName: settings.VersionXmlDateMonthElementName,
				dateDayElementName: settings.VersionXmlDateDayElementName
			);
		}

		/// <summary>
		/// Gets the full name of the assembly's associated version XML file.
		/// </summary>
		internal string FileName { get; }
		/// <summary>
		/// Gets the name of the root element containing all the product details information.
		/// </summary>
		internal string ProductDetailsElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the product name information.
		/// </summary>
		internal string ProductNameElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the version information.
		/// </summary>
		internal string VersionElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the major component of the version information.
		/// </summary>
		internal string VersionMajorComponentElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the minor component of the version information.
		/// </summary>
		internal string VersionMinorComponentElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the build component of the version information.
		/// </summary>
		internal string VersionBuildComponentElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the date information.
		/// </summary>
		internal string DateElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the year component of the date information.
		/// </summary>
		internal string DateYearElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the month component of the date information.
		/// </summary>
		internal string DateMonthElementName { get; }
		/// <summary>
		/// Gets the name of the element containing the day component of the date information.
		/// </summary>
		internal string DateDayElementName { get; }

		/// <summary>
		/// Creates a new instances of the <see cref="VersionXmlParserInformation"/> structure.
		/// </summary>
		/// <param name="fileName">The full name of the assembly's associated version XML file.</param>
		/// <param name="productDetailsElementName">The name of the root element containing all the product details information.</param>
		/// <param name="productNameElementName">The name of the element containing the product name information.</param>
		/// <param name="versionElementName">The name of the element containing the version information.</param>
		/// <param name="versionMajorComponentElementName">The name of the element containing the major component of the version information.</param>
		/// <param name="versionMinorComponentElementName">The name of the element containing the minor component of the version information.</param>
		/// <param name="versionBuildComponentElementName">The name of the element containing the build component of the version information.</param>
		/// <param name="dateElementName">The name of the element containing the date information.</param>
		/// <param name="dateYearElementName">The name of the element containing the year component of the date information.</param>
		/// <param name="dateMonthElementName">The name of the element containing the month component of the date information.</param>
		/// <param name="dateDayElementName">The name of the element containing the day component of the date information.</param>
		internal VersionXmlParserInformation(string fileName, string productDetailsElementName, string productNameElementName, string versionElementName, string versionMajorComponentElementName, string versionMinorComponentElementName, string versionBuildComponentElementName, string dateElementName, string dateYearElementName, string dateMonthElementName, string dateDayElementName)
		{
			// Values are stored as given, with no null or empty checks, so a missing setting
			// surfaces only when the XML is parsed.
			FileName = fileName;
			ProductDetailsElementName = productDetailsElementName;
			ProductNameElementName = productNameElementName;
			VersionElementName = versionElementName;
			VersionMajorComponentElementName = versionMajorComponentElementName;
			VersionMinorComponentElementName = versionMinorComponentElementName;
			VersionBuildComponentElementName = versionBuildComponentElementName;
			DateElementName = dateElementName;
			DateYearElementName = dateYearElementName;
			DateMonthElementName = dateMonthElementName;
			DateDayElementName = dateDayElementName;
		}
	}
}
