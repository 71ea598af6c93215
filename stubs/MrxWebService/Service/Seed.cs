// Stand-in for the online MrxWebService: what a new data file starts with. Not product code.
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.Linq;
using Microsoft.CSharp;

namespace MrxWebServiceStandIn
{
    /// <summary>
    /// The seed of a new data file: the products and their version records (with the setup file the
    /// MRXManager record names, written under files/), the SUPPORTEMAIL system record, and a small
    /// consistent configuration of two locator models (menu pages, options and widgets, configuration,
    /// mode, link, lookup and marker rows) that the updater DownloadThread and Common MRXData turn into the
    /// configuration file and MRXManager MenuForm into the menu editor.
    /// </summary>
    internal static class Seed
    {
        /// <summary>Product of the main program (the AssemblyProduct of MRXManager.exe).</summary>
        internal const string MainProduct = "MRXManager";

        /// <summary>Product of the locator configuration tables, asked for by Common MRXData and the updater.</summary>
        internal const string ConfigurationProduct = "M-CONFIGURATION";

        /// <summary>
        /// Product of the firmware package of MRXManager's program data, which the installation leaves with its
        /// Version.xml (src/MRXManager/ProgramData/Firmware/RD8200).
        /// </summary>
        internal const string FirmwareProduct = "RD8200";

        /// <summary>Path under files/ of the main program's setup file (SetupExecutableName = setup.exe).</summary>
        internal const string SetupFilePath = "MRXManager/setup.exe";

        /// <summary>
        /// The configuration file's path in the configuration version's installer: the updater DownloadThread does
        /// not download this path but builds the configuration file from the tables (its
        /// ServerConfigurationSourceFilePath setting).
        /// </summary>
        internal const string ConfigurationSourceFilePath = "M-CONFIGURATION/MRXConfig.dat";

        /// <summary>
        /// Path under files/ of the configuration version's Version.xml, which the updater downloads into the
        /// configuration's download folder and lists as its downloaded version.
        /// </summary>
        internal const string ConfigurationVersionXmlPath = "M-CONFIGURATION/Version.xml";

        /// <summary>
        /// Installer field of the configuration version: its files, separated by ';' (the updater's
        /// SourceFileDelimitationCharacter setting).
        /// </summary>
        internal const string ConfigurationInstaller = ConfigurationVersionXmlPath + ";" + ConfigurationSourceFilePath;

        /// <summary>Fills a new store.</summary>
        internal static void Fill(Database database)
        {
            database.Insert("T_SYSTEM", "SUPPORTEMAIL", "support@localhost");

            database.Insert("T_PRODUCT", MainProduct);
            database.Insert("T_PRODUCT", ConfigurationProduct);
            database.Insert("T_PRODUCT", FirmwareProduct);
            // Product, BitCount, Major, Minor, Build, Revision, Day, Month, Year, Installer, Description, LocalDownloadSubdirectory
            database.Insert("T_VERSION", MainProduct, 32, 1, 1, 0, 0, 2, 6, 2025, SetupFilePath, "MRXManager 1.1 (32-bit)", "MRXManager");
            database.Insert("T_VERSION", MainProduct, 64, 1, 1, 0, 0, 2, 6, 2025, SetupFilePath, "MRXManager 1.1 (64-bit)", "MRXManager");
            // Bit count 0 is the record Common MRXData and the updater DownloadThread read for the configuration file;
            // 32 and 64 are the ones the updater's list asks for, by the bit count of the updater's process.
            foreach (var bitCount in new[] { 0, 32, 64 })
            {
                database.Insert("T_VERSION", ConfigurationProduct, bitCount, 1, 0, null, null, 2, 6, 2025, ConfigurationInstaller, "Locator configuration 1.0", "Configuration");
            }

            // The firmware package at the version the program data holds, as its Version.xml names it.
            foreach (var bitCount in new[] { 32, 64 })
            {
                database.Insert("T_VERSION", FirmwareProduct, bitCount, 3, 3, 0, 0, 14, 12, 2026, "pcversions.txt", "RD8200 locator firmware 3.3.0", "Firmware/RD8200");
            }

            WriteSetupFile(Path.Combine(database.FilesDirectory, SetupFilePath), "1.1.0.0");
            WriteVersionXmlFile(Path.Combine(database.FilesDirectory, ConfigurationVersionXmlPath), ConfigurationProduct, 1, 0, 2, 6, 2025, "Locator configuration 1.0", ConfigurationInstaller, "Configuration");

            // Widgets as MRXManager MenuForm draws them.
            database.Insert("T_MENU_WIDGET", "LIST", 0);
            database.Insert("T_MENU_WIDGET", "RADIOPAIR", 1);
            database.Insert("T_MENU_WIDGET", "CHECKBOX", 2);
            database.Insert("T_MENU_WIDGET", "CHECKBOXPAIR", 3);
            database.Insert("T_MENU_WIDGET", "CUSTFREQ", 4);

            // Page, Value, DefaultText, LanguageTag
            database.Insert("T_MENU_PAGE", "GENERAL", 0, "General", "MRXManager.MenuForm.GeneralPage.Text");
            database.Insert("T_MENU_PAGE", "MODES", 1, "Modes", "MRXManager.MenuForm.ModesPage.Text");
            database.Insert("T_MENU_PAGE", "MARKERS", 2, "Markers", "MRXManager.MenuForm.MarkersPage.Text");
            database.Insert("T_MENU_PAGE", "FREQUENCIES", 3, "Custom Frequencies", "MRXManager.MenuForm.FrequenciesPage.Text");

            // Option, Value, Text, Tag, OptionsText, OptionsTag, DisclaimerText, DisclaimerTag; options 6
            // and 7 are the markers (MRXManager MenuForm looks marker IDs up as menu option IDs).
            database.Insert("T_MENU_OPTION", "VOLUME", 0, "Volume", "MRXManager.MenuForm.Volume.Text", "Off|Low|Medium|High", "MRXManager.MenuForm.Volume.Options", "", "");
            database.Insert("T_MENU_OPTION", "BACKLIGHT", 1, "Backlight", "MRXManager.MenuForm.Backlight.Text", "Auto|On", "MRXManager.MenuForm.Backlight.Options", "", "");
            database.Insert("T_MENU_OPTION", "BLUETOOTH", 2, "Bluetooth", "MRXManager.MenuForm.Bluetooth.Text", "Enabled", "MRXManager.MenuForm.Enabled.Text", "", "");
            database.Insert("T_MENU_OPTION", "POWER50", 3, "Power 50 Hz", "MRXManager.MenuForm.Power50.Text", "Enabled", "MRXManager.MenuForm.Enabled.Text", "", "");
            database.Insert("T_MENU_OPTION", "ACTIVE8K", 4, "Active 8 kHz", "MRXManager.MenuForm.Active8k.Text", "Enabled", "MRXManager.MenuForm.Enabled.Text", "", "");
            database.Insert("T_MENU_OPTION", "FAULTFIND", 5, "Fault-find marker", "MRXManager.MenuForm.FaultFind.Text", "Enabled", "MRXManager.MenuForm.Enabled.Text", "", "");
            database.Insert("T_MENU_OPTION", "SONDE", 6, "Sonde marker", "MRXManager.MenuForm.Sonde.Text", "Enabled", "MRXManager.MenuForm.Enabled.Text", "Check the sonde frequency before use.", "MRXManager.MenuForm.Sonde.Disclaimer");
            database.Insert("T_MENU_OPTION", "CUSTOMFREQ", 7, "Custom frequencies", "MRXManager.MenuForm.CustomFrequencies.Text", "", "", "", "");

            // PageID, OptionID, WidgetID
            database.Insert("T_MENU", 1, 1, 1);
            database.Insert("T_MENU", 1, 2, 2);
            database.Insert("T_MENU", 1, 3, 3);
            database.Insert("T_MENU", 2, 4, 3);
            database.Insert("T_MENU", 2, 5, 3);
            database.Insert("T_MENU", 3, 6, 4);
            database.Insert("T_MENU", 3, 7, 4);
            database.Insert("T_MENU", 4, 8, 5);

            // Lookups: name, value.
            InsertLookup(database, "T_CONFIG_ALPHANUMERIC", "NONE", "FREQUENCY");
            InsertLookup(database, "T_CONFIG_ANTENNA_MODE", "PEAK", "NULL", "BROAD PEAK");
            InsertLookup(database, "T_CONFIG_CALIBRATION_FREQUENCY_INDEX", "50 Hz", "8 kHz");
            InsertLookup(database, "T_CONFIG_DEPTH_SWITCH", "OFF", "ON");
            InsertLookup(database, "T_CONFIG_DSP_FUNCTION", "POWER", "ACTIVE");
            InsertLookup(database, "T_CONFIG_FIR_BANDWIDTH", "NARROW", "WIDE");
            InsertLookup(database, "T_CONFIG_GRADIENT_METHOD", "STANDARD");
            InsertLookup(database, "T_CONFIG_PASSIVE_FUNCTION", "NONE", "POWER");
            InsertLookup(database, "T_CONFIG_POWER_SWITCH", "OFF", "ON");
            InsertLookup(database, "T_CONFIG_SIGNAL_PATH", "LOW", "HIGH");
            InsertLookup(database, "T_CONFIG_SIGNAL_UNITS", "dB", "mA");
            InsertLookup(database, "T_CONFIG_SOUND", "TONE");
            InsertLookup(database, "T_CONFIG_TRANSFORM", "NONE");
            InsertLookup(database, "T_CONFIG_WAVEFORM", "SINE");

            // Code, Product, ModeID, RDMDisplay, Bluetooth, Iloc, PowerDepth, ActivityTimeout, MMCSDHardware,
            // CDStethoscope, GuidanceMode, CalSafe, RedMarker, GPS, DisplayDepthCurrent, AFrame, LogMenu,
            // AntennaNullMenu, AntennaSingleMenu
            database.Insert("T_CONFIG", 82, "10/82", "1,2", "RD8200", 1, 1, 1, 300, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1);
            database.Insert("T_CONFIG", 72, "10/72", "1", "RD7200", 0, 0, 1, 300, 0, 0, 0, 1, 0, 0, 1, 0, 1, 1, 0);
            // The RD8200 MRX SG (the locator stand-in's model): the RD8200's menu and modes.
            database.Insert("T_CONFIG", 83, "10/82MRXSG", "1,2", "MRX SG", 1, 1, 1, 300, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1);

            // DspFunctionID, PassiveFunctionID, ModeIcons, CalibrationFrequencyIndexID, SignalUnitsID,
            // GradientMethodID, K1, PowerSwitchID, DepthSwitchID, ActiveFrequency, CDEnabled, CDRatio,
            // Decimation, ActiveSincOrder, FIRBandwidth, LOTracking, SignalPathID, IntermediateFrequency,
            // FPGAPreScalar, WaveformID, TransformID, AlphanumericIndicatorID, SoundID, MenuOptionID, Description
            database.Insert("T_CONFIG_MODE", 1, 2, 1, 1, 1, 1, 1.0, 2, 2, 50.0, 0, 0.0, 4, 3, 1, 0, 1, 0, 1, 1, 1, 1, 1, 4, "Power 50 Hz");
            database.Insert("T_CONFIG_MODE", 2, 1, 2, 2, 1, 1, 1.0, 2, 2, 8192.0, 1, 0.5, 8, 3, 2, 1, 2, 0, 1, 1, 1, 2, 1, 5, "Active 8 kHz");

            // ConfigID, ModeID, AntennaMode1ID..AntennaMode5ID, AntennaModeCount, FrequencyEnabled,
            // CompassEnabled, HWHighGainEnabled
            database.Insert("T_CONFIG_MODE_LINK", 1, 1, 1, 2, 3, 0, 0, 3, 1, 1, 0);
            database.Insert("T_CONFIG_MODE_LINK", 1, 2, 1, 2, 3, 0, 0, 3, 1, 1, 1);
            database.Insert("T_CONFIG_MODE_LINK", 2, 1, 1, 2, 0, 0, 0, 2, 1, 0, 0);
            database.Insert("T_CONFIG_MODE_LINK", 3, 1, 1, 2, 3, 0, 0, 3, 1, 1, 0);
            database.Insert("T_CONFIG_MODE_LINK", 3, 2, 1, 2, 3, 0, 0, 3, 1, 1, 1);

            // ConfigID, MenuOptionID, Default (an index into the option's choices)
            database.Insert("T_CONFIG_FEATURE_LINK", 1, 1, 2);
            database.Insert("T_CONFIG_FEATURE_LINK", 1, 2, 0);
            database.Insert("T_CONFIG_FEATURE_LINK", 1, 3, 1);
            database.Insert("T_CONFIG_FEATURE_LINK", 2, 1, 1);
            database.Insert("T_CONFIG_FEATURE_LINK", 2, 2, 0);
            database.Insert("T_CONFIG_FEATURE_LINK", 1, 8, 0);
            database.Insert("T_CONFIG_FEATURE_LINK", 3, 1, 2);
            database.Insert("T_CONFIG_FEATURE_LINK", 3, 2, 0);
            database.Insert("T_CONFIG_FEATURE_LINK", 3, 3, 1);
            database.Insert("T_CONFIG_FEATURE_LINK", 3, 8, 0);

            // Markers keep the IDs of their menu options (6, 7): Marker, Value.
            database["T_MARKER"].Rows.Add(6, "FAULT FIND", 0);
            database["T_MARKER"].Rows.Add(7, "SONDE", 1);

            // ConfigID, MarkerID, Available, Enabled
            database.Insert("T_CONFIG_MARKER_LINK", 1, 6, 1, 1);
            database.Insert("T_CONFIG_MARKER_LINK", 1, 7, 1, 0);
            database.Insert("T_CONFIG_MARKER_LINK", 2, 6, 1, 1);
            database.Insert("T_CONFIG_MARKER_LINK", 3, 6, 1, 1);
            database.Insert("T_CONFIG_MARKER_LINK", 3, 7, 1, 0);

            // ModeID, MarkerID, AdcSample, RepeatControl
            database.Insert("T_MARKER_MODE", 1, 6, 32, 1);
            database.Insert("T_MARKER_MODE", 2, 7, 64, 2);

            // SerialNumber, CommonFlashInterfaceNumber: the locator stand-in's (stubs/DelphiUsbInterfaceDll).
            database.Insert("T_CFI", "10/82MRXSG-US-120034", "0089227E2201");
        }

        private static void InsertLookup(Database database, string tableName, params string[] names)
        {
            for (var value = 0; value < names.Length; value++)
            {
                database.Insert(tableName, names[value], value);
            }
        }

        /// <summary>
        /// Writes a product's Version.xml (the format Common ProductVersionInformation reads).
        /// </summary>
        private static void WriteVersionXmlFile(string path, string product, int major, int minor, int day, int month, int year, string description, string installer, string localDownloadSubdirectory)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(
                new XElement(
                    "ProductDetails",
                    new XElement("Version", new XElement("Major", major), new XElement("Minor", minor)),
                    new XElement("Date", new XElement("Day", day), new XElement("Month", month), new XElement("Year", year)),
                    new XElement("Description", description),
                    new XElement("Installer", installer),
                    new XElement("LocalDownloadSubdirectory", localDownloadSubdirectory),
                    new XElement("Product", product),
                    new XElement("ReleaseNotes", string.Empty))).Save(path);
        }

        /// <summary>
        /// Compiles the setup file: a small program that carries the version as its file version (the
        /// updater reads it as the downloaded version) and, when the updater starts it, notes in
        /// setup.log next to itself that it ran. It installs nothing.
        /// </summary>
        private static void WriteSetupFile(string path, string version)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var source = string.Join(
                Environment.NewLine,
                "// Stand-in setup file written by the MrxWebService stand-in's seed; installs nothing.",
                "using System;",
                "using System.IO;",
                "using System.Reflection;",
                "[assembly: AssemblyProduct(\"" + MainProduct + "\")]",
                "[assembly: AssemblyVersion(\"" + version + "\")]",
                "[assembly: AssemblyFileVersion(\"" + version + "\")]",
                "static class Setup",
                "{",
                "    static int Main()",
                "    {",
                "        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, \"setup.log\"),",
                "            DateTime.Now.ToString(\"u\") + \" setup " + version + " ran; nothing installed\" + Environment.NewLine);",
                "        return 0;",
                "    }",
                "}");
            using (var provider = new CSharpCodeProvider())
            {
                var parameters = new CompilerParameters { GenerateExecutable = true, OutputAssembly = path };
                var results = provider.CompileAssemblyFromSource(parameters, source);
                if (results.Errors.HasErrors)
                {
                    throw new InvalidOperationException("The setup file did not compile: " + results.Errors[0].ErrorText);
                }
            }
        }
    }
}
