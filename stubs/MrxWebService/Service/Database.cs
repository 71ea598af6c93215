// Stand-in for the online MrxWebService: the service's store. Not product code.
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace MrxWebServiceStandIn
{
    /// <summary>
    /// The records of the stand-in: one DataSet, kept as XML in the data directory. Tables and columns
    /// are in the order the programs read them by position (WebServiceInterface, Common MRXData, the updater
    /// DownloadThread, MRXManager forms and threads). A new data file starts from <see cref="Seed"/>.
    /// </summary>
    public sealed class Database
    {
        /// <summary>Environment variable that names the data directory; the host sets it.</summary>
        public const string DataDirectoryVariable = "MRX_WEB_SERVICE_DATA_DIRECTORY";

        /// <summary>Name of the data file in the data directory.</summary>
        internal const string DataFileName = "MrxWebService.xml";

        /// <summary>
        /// Table name, then its columns: "Name" is a string, "Name:int", "Name:int?" (may be empty),
        /// "Name:double" and "Name:date" are typed. The first column is always the ID.
        /// </summary>
        private static readonly string[][] Schema =
        {
            new[] { "T_USER", "ID:int", "EmailAddress", "PassWord", "RealName", "Access", "Company", "AddressLine1", "AddressLine2", "PostCode", "CountyState", "CountryRegion", "TelephoneNumber", "MobileNumber", "EcertCount", "Privilege", "Notification", "MarketingNotification" },
            new[] { "T_MESSAGE", "ID:int", "Username", "From", "Day:int", "Month:int", "Year:int", "Hour:int", "Minute:int", "Second:int", "Subject", "Body" },
            new[] { "T_MESSAGE_TO", "ID:int", "MessageID:int", "Username", "Status" },
            new[] { "T_EXTENDED_WARRANTY", "ID:int", "User", "SerialNumber", "PurchaseDate", "RegistrationDate" },
            new[] { "T_LOG", "ID:int", "Description", "Date:date" },
            new[] { "T_SYSTEM", "ID:int", "Name", "Value" },
            new[] { "T_PRODUCT", "ID:int", "Name" },
            new[] { "T_VERSION", "ID:int", "Product", "BitCount:int", "Major:int", "Minor:int", "Build:int?", "Revision:int?", "Day:int", "Month:int", "Year:int", "Installer", "Description", "LocalDownloadSubdirectory" },
            new[] { "T_MENU", "ID:int", "PageID:int", "OptionID:int", "WidgetID:int" },
            new[] { "T_MENU_OPTION", "ID:int", "Option", "Value:int", "Text", "Tag", "OptionsText", "OptionsTag", "DisclaimerText", "DisclaimerTag" },
            new[] { "T_MENU_PAGE", "ID:int", "Page", "Value:int", "DefaultText", "LanguageTag" },
            new[] { "T_MENU_WIDGET", "ID:int", "Widget", "Value:int" },
            new[] { "T_CONFIG", "ID:int", "Code:int", "Product", "ModeID", "RDMDisplay", "Bluetooth:int", "Iloc:int", "PowerDepth:int", "ActivityTimeout:int", "MMCSDHardware:int", "CDStethoscope:int", "GuidanceMode:int", "CalSafe:int", "RedMarker:int", "GPS:int", "DisplayDepthCurrent:int", "AFrame:int", "LogMenu:int", "AntennaNullMenu:int", "AntennaSingleMenu:int" },
            new[] { "T_CONFIG_MODE", "ID:int", "DspFunctionID:int", "PassiveFunctionID:int", "ModeIcons:int", "CalibrationFrequencyIndexID:int", "SignalUnitsID:int", "GradientMethodID:int", "K1:double", "PowerSwitchID:int", "DepthSwitchID:int", "ActiveFrequency:double", "CDEnabled:int", "CDRatio:double", "Decimation:int", "ActiveSincOrder:int", "FIRBandwidth:int", "LOTracking:int", "SignalPathID:int", "IntermediateFrequency:int", "FPGAPreScalar:int", "WaveformID:int", "TransformID:int", "AlphanumericIndicatorID:int", "SoundID:int", "MenuOptionID:int", "Description" },
            new[] { "T_CONFIG_MODE_LINK", "ID:int", "ConfigID:int", "ModeID:int", "AntennaMode1ID:int", "AntennaMode2ID:int", "AntennaMode3ID:int", "AntennaMode4ID:int", "AntennaMode5ID:int", "AntennaModeCount:int", "FrequencyEnabled:int", "CompassEnabled:int", "HWHighGainEnabled:int" },
            new[] { "T_CONFIG_MARKER_LINK", "ID:int", "ConfigID:int", "MarkerID:int", "Available:int", "Enabled:int" },
            new[] { "T_CONFIG_FEATURE_LINK", "ID:int", "ConfigID:int", "MenuOptionID:int", "Default:int" },
            new[] { "T_CONFIG_ALPHANUMERIC", "ID:int", "Alphanumeric", "Value:int" },
            new[] { "T_CONFIG_ANTENNA_MODE", "ID:int", "Mode", "Value:int" },
            new[] { "T_CONFIG_CALIBRATION_FREQUENCY_INDEX", "ID:int", "Name", "Value:int" },
            new[] { "T_CONFIG_DEPTH_SWITCH", "ID:int", "Switch", "Value:int" },
            new[] { "T_CONFIG_DSP_FUNCTION", "ID:int", "Function", "Value:int" },
            new[] { "T_CONFIG_FIR_BANDWIDTH", "ID:int", "Bandwidth", "Value:int" },
            new[] { "T_CONFIG_GRADIENT_METHOD", "ID:int", "Method", "Value:int" },
            new[] { "T_CONFIG_PASSIVE_FUNCTION", "ID:int", "Function", "Value:int" },
            new[] { "T_CONFIG_POWER_SWITCH", "ID:int", "Switch", "Value:int" },
            new[] { "T_CONFIG_SIGNAL_PATH", "ID:int", "Signal", "Value:int" },
            new[] { "T_CONFIG_SIGNAL_UNITS", "ID:int", "Units", "Value:int" },
            new[] { "T_CONFIG_SOUND", "ID:int", "Sound", "Value:int" },
            new[] { "T_CONFIG_TRANSFORM", "ID:int", "Transform", "Value:int" },
            new[] { "T_CONFIG_WAVEFORM", "ID:int", "Waveform", "Value:int" },
            new[] { "T_MARKER", "ID:int", "Marker", "Value:int" },
            new[] { "T_MARKER_MODE", "ID:int", "ModeID:int", "MarkerID:int", "AdcSample:int", "RepeatControl:int" },
            new[] { "T_CFI", "ID:int", "SerialNumber", "CommonFlashInterfaceNumber" },
        };

        private static readonly object InstanceLock = new object();

        private static Database instance;

        private readonly DataSet dataSet;

        private readonly string dataFilePath;

        private Database(string dataDirectory)
        {
            dataSet = new DataSet("MrxWebService");
            foreach (var tableSchema in Schema)
            {
                var table = dataSet.Tables.Add(tableSchema[0]);
                foreach (var column in tableSchema.Skip(1))
                {
                    var parts = column.Split(':');
                    table.Columns.Add(parts[0], ColumnType(parts.Length == 1 ? "string" : parts[1]));
                }
            }

            DataDirectory = dataDirectory;
            FilesDirectory = Path.Combine(dataDirectory, "files");
            dataFilePath = Path.Combine(dataDirectory, DataFileName);
            Directory.CreateDirectory(FilesDirectory);
            if (File.Exists(dataFilePath))
            {
                dataSet.ReadXml(dataFilePath, XmlReadMode.IgnoreSchema);
            }
            else
            {
                Seed.Fill(this);
                Save();
            }
        }

        /// <summary>The one store of this process, opened on first use.</summary>
        internal static Database Instance
        {
            get
            {
                lock (InstanceLock)
                {
                    if (instance == null)
                    {
                        var dataDirectory = Environment.GetEnvironmentVariable(DataDirectoryVariable);
                        if (string.IsNullOrEmpty(dataDirectory))
                        {
                            throw new InvalidOperationException(DataDirectoryVariable + " is not set.");
                        }

                        instance = new Database(Path.GetFullPath(dataDirectory));
                    }

                    return instance;
                }
            }
        }

        /// <summary>Opens the store now (seeding a new data file), so that files/ exists before any request.</summary>
        public static void Open()
        {
            _ = Instance;
        }

        /// <summary>The data directory.</summary>
        internal string DataDirectory { get; }

        /// <summary>The folder served over HTTP as /files (LiveMrxWebServiceDirectoryUrl).</summary>
        internal string FilesDirectory { get; }

        /// <summary>Lock to hold around every read or change.</summary>
        internal object SyncRoot => dataSet;

        /// <summary>The table with the given name.</summary>
        internal DataTable this[string tableName] => dataSet.Tables[tableName];

        /// <summary>Adds a row with the next free ID; values are the columns after the ID.</summary>
        internal int Insert(string tableName, params object[] values)
        {
            var table = this[tableName];
            var id = table.Rows.Count == 0 ? 1 : table.Rows.Cast<DataRow>().Max(row => (int)row["ID"]) + 1;
            table.Rows.Add(new object[] { id }.Concat(values.Select(value => value ?? DBNull.Value)).ToArray());
            return id;
        }

        /// <summary>A copy of the table's rows that pass the filter, named as the client named its table.</summary>
        internal DataTable Copy(string tableName, string clientTableName, Func<DataRow, bool> filter = null)
        {
            var copy = this[tableName].Clone();
            copy.TableName = string.IsNullOrEmpty(clientTableName) ? tableName : clientTableName;
            foreach (var row in this[tableName].Rows.Cast<DataRow>().Where(filter ?? (row => true)))
            {
                copy.ImportRow(row);
            }

            return copy;
        }

        /// <summary>Accepts the changes (dropping deleted rows) and writes the data file.</summary>
        internal void Save()
        {
            dataSet.AcceptChanges();
            var temporaryFilePath = dataFilePath + ".tmp";
            dataSet.WriteXml(temporaryFilePath, XmlWriteMode.IgnoreSchema);
            File.Copy(temporaryFilePath, dataFilePath, true);
            File.Delete(temporaryFilePath);
        }

        private static Type ColumnType(string type)
        {
            switch (type)
            {
                case "int":
                case "int?":
                    return typeof(int);
                case "double":
                    return typeof(double);
                case "date":
                    return typeof(DateTime);
                default:
                    return typeof(string);
            }
        }
    }
}
