/*
 * Fetches product files from a web server directory into local folders and rebuilds the
 * configuration. Run takes a boxed Parameter, pairs each source path with a destination, asks
 * OverwriteFilesCallback whether existing destinations may be replaced, sizes each file, then
 * streams the files in buffer-sized chunks while reporting status and overall progress through the
 * caller's callbacks. The server configuration path from the settings is never downloaded.
 * DownloadConfiguration instead empties the shared MRXData.Instance.ConfigData, refills it table
 * by table through the Read methods, and writes it only if every read returned 1. Per-file
 * failures are collected, and they end the run in ErrorCallback in place of
 * ProcessCompletedCallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Globalization;
using System.Reflection;

using log4net;

using Rentadex.Bellelor.Extensions.Syntax;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Version = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Version;

namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    /// <summary>
    /// Holds no state besides the logger. Every Read method and DownloadConfiguration work on the
    /// one MRXData.Instance.ConfigData object. Run is the only method of the class itself that is
    /// not private.
    /// </summary>
    static class DownloadThread
    {
        /// <summary>
        /// Logger named after this class. Run uses it only to note reads that returned fewer bytes
        /// than requested.
        /// </summary>
        readonly static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region read singleton methods
        /// <summary>
        /// Fetches the version record stored under the key "M-CONFIGURATION" and stores it as
        /// ConfigData.Version. Returns 1 on success, -1 when the web service returns -1, and 0 when
        /// anything throws, for example a conversion out of range. DownloadConfiguration treats -1
        /// and 0 alike, because any code other than 1 counts as failure.
        /// </summary>
        private static int ReadProductVersion()
        {
            int result = 0;
            try
            {
                // bitCount goes to the service by value as 0. The other locals are filled through
                // ref, and build and revision may come back null, which the Version constructor
                // accepts as they are.
                int bitCount = 0;
                int majorVersion = 0;
                int minorVersion = 0;
                int? build = null;
                int? revision = null;
                int day = 0;
                int month = 0;
                int year = 0;
                string installer = string.Empty;
                string localDownloadDirectory = string.Empty;
                string description = string.Empty;
                string errorMessage = string.Empty;

                // A return of -1 ends the method before any Version is built, so
                // ConfigData.Version is not assigned by this call.
                if (WebServiceInterface.Instance.GetVersionRecord("M-CONFIGURATION", bitCount, ref majorVersion, ref minorVersion, ref build, ref revision, ref day, ref month, ref year, ref installer, ref description, ref localDownloadDirectory, ref errorMessage) == -1)
                {
                    return -1;
                }

                // The narrowing conversions throw OverflowException when a value does not fit. Day
                // and month must lie within 0 to 255, and year and both version numbers must fit a
                // 16-bit signed integer, up to 32767. A day of 300 would throw, reach the catch
                // and make the method return 0.
                Version version = new Version(Convert.ToByte(day), Convert.ToByte(month), Convert.ToInt16(year), Convert.ToInt16(majorVersion), Convert.ToInt16(minorVersion), description, installer, localDownloadDirectory, "M-CONFIGURATION", "", build, revision);

                MRXData.Instance.ConfigData.Version = version;

                // Set only after the version is stored, so a return of 1 means ConfigData.Version
                // holds this record.
                result = 1;
            }
            catch (Exception exception)
            {
                // Exceptions are handed to ExceptionLog with a method label and then swallowed.
                // The caller sees only the 0 in result.
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadProductVersion", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads every row of T_MENU and adds one MenuData per row to ConfigData. All the table
        /// readers follow the same steps. An empty, named DataTable is filled through ref. A -1
        /// from the service leaves result at 0. Columns are read by position. Any exception is
        /// logged and yields 0; an example is InvalidCastException from Convert.ToInt32 on a DBNull
        /// cell.
        /// </summary>
        private static int ReadMenuDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable menuDataTable = new System.Data.DataTable();
                menuDataTable.TableName = "T_MENU";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllMenuRecords(ref menuDataTable, ref errorMessage) != -1)
                {
                    // An empty result table still reaches result = 1, so zero rows added counts as
                    // success.
                    foreach (System.Data.DataRow dataRow in menuDataTable.Rows)
                    {
                        MenuData menuData = new MenuData();
                        // Columns are taken by index, so the service must return them in the order
                        // ID, PageID, OptionID, WidgetID. A reordered table would put values into
                        // the wrong properties or fail conversion.
                        menuData.ID = Convert.ToInt32(dataRow[0]);
                        menuData.PageID = Convert.ToInt32(dataRow[1]);
                        menuData.OptionID = Convert.ToInt32(dataRow[2]);
                        menuData.WidgetID = Convert.ToInt32(dataRow[3]);

                        // Each row is added as soon as it is built, so a conversion failure in a
                        // later row leaves the earlier rows in ConfigData even though the method
                        // returns 0.
                        MRXData.Instance.ConfigData.AddMenuData(menuData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadMenuDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_MENU_OPTION. Columns 0 and 2 are converted to int; columns 1 and 3 to 8 are kept
        /// as text. ToString on a DBNull cell gives an empty string, so missing text cells do not
        /// fail the read, while a DBNull in column 0 or 2 does.
        /// </summary>
        private static int ReadMenuOptionDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable menuOptionDataTable = new System.Data.DataTable();
                menuOptionDataTable.TableName = "T_MENU_OPTION";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllMenuOptionRecords(ref menuOptionDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in menuOptionDataTable.Rows)
                    {
                        MenuOptionData menuOptionData = new MenuOptionData();
                        menuOptionData.ID = Convert.ToInt32(dataRow[0]);
                        menuOptionData.Option = dataRow[1].ToString();
                        menuOptionData.Value = Convert.ToInt32(dataRow[2]);
                        menuOptionData.Text = dataRow[3].ToString();
                        menuOptionData.Tag = dataRow[4].ToString();
                        menuOptionData.OptionsText = dataRow[5].ToString();
                        menuOptionData.OptionsTag = dataRow[6].ToString();
                        menuOptionData.DisclaimerText = dataRow[7].ToString();
                        menuOptionData.DisclaimerTag = dataRow[8].ToString();

                        MRXData.Instance.ConfigData.AddMenuOptionData(menuOptionData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadMenuOptionDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_MENU_PAGE into MenuPageData. ID and Value are converted to int; the page name,
        /// default text and language tag stay as text, with DBNull becoming an empty string.
        /// </summary>
        private static int ReadMenuPageDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable menuPageDataTable = new System.Data.DataTable();
                menuPageDataTable.TableName = "T_MENU_PAGE";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllMenuPageRecords(ref menuPageDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in menuPageDataTable.Rows)
                    {
                        MenuPageData menuPageData = new MenuPageData();
                        menuPageData.ID = Convert.ToInt32(dataRow[0]);
                        menuPageData.Page = dataRow[1].ToString();
                        menuPageData.Value = Convert.ToInt32(dataRow[2]);
                        menuPageData.DefaultText = dataRow[3].ToString();
                        menuPageData.LanguageTag = dataRow[4].ToString();

                        MRXData.Instance.ConfigData.AddMenuPageData(menuPageData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadMenuPageDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_MENU_WIDGET, three columns per row: an integer ID, the widget name as text, and
        /// an integer value.
        /// </summary>
        private static int ReadMenuWidgetDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable menuWidgetDataTable = new System.Data.DataTable();
                menuWidgetDataTable.TableName = "T_MENU_WIDGET";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllMenuWidgetRecords(ref menuWidgetDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in menuWidgetDataTable.Rows)
                    {
                        MenuWidgetData menuWidgetData = new MenuWidgetData();
                        menuWidgetData.ID = Convert.ToInt32(dataRow[0]);
                        menuWidgetData.Widget = dataRow[1].ToString();
                        menuWidgetData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddMenuWidgetData(menuWidgetData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadMenuWidgetDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG, twenty columns per row, into ConfigData objects. Columns 2 to 4 stay
        /// text and columns 5 to 7 are flags compared as text. Columns 0, 1 and 8 to 19 must
        /// convert to int, so one DBNull or non-numeric cell among them fails the whole read with
        /// 0.
        /// </summary>
        private static int ReadConfigDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configDataTable = new System.Data.DataTable();
                configDataTable.TableName = "T_CONFIG";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigRecords(ref configDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configDataTable.Rows)
                    {
                        ConfigData configData = new ConfigData();
                        configData.ID = Convert.ToInt32(dataRow[0]);
                        configData.Code = Convert.ToInt32(dataRow[1]);
                        configData.Product = dataRow[2].ToString();
                        configData.ModeID = dataRow[3].ToString();
                        configData.RDMDisplay = dataRow[4].ToString();
                        // Only a cell whose text is exactly "1" gives true; "0", "True" or an
                        // empty DBNull cell all give false. An integer cell holding 1 has the
                        // ToString "1" and is also true.
                        configData.Bluetooth = dataRow[5].ToString() == "1" ? true : false;
                        configData.Iloc = dataRow[6].ToString() == "1" ? true : false;
                        configData.PowerDepth = dataRow[7].ToString() == "1" ? true : false;
                        // From here on the remaining columns are stored as ints, even those that
                        // act as switches, rather than being turned into bools like the three
                        // flags above.
                        configData.ActivityTimeout = Convert.ToInt32(dataRow[8]);
                        configData.MMCSDHardware = Convert.ToInt32(dataRow[9]);
                        configData.CDStethoscope = Convert.ToInt32(dataRow[10]);
                        configData.GuidanceMode = Convert.ToInt32(dataRow[11]);
                        configData.CalSafe = Convert.ToInt32(dataRow[12]);
                        configData.RedMarker = Convert.ToInt32(dataRow[13]);
                        configData.GPS = Convert.ToInt32(dataRow[14]);
                        configData.DisplayDepthCurrent = Convert.ToInt32(dataRow[15]);
                        configData.AFrame = Convert.ToInt32(dataRow[16]);
                        configData.LogMenu = Convert.ToInt32(dataRow[17]);
                        configData.AntennaNullMenu = Convert.ToInt32(dataRow[18]);
                        configData.AntennaSingleMenu = Convert.ToInt32(dataRow[19]);

                        MRXData.Instance.ConfigData.AddConfigData(configData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_MODE, twenty-five columns per row. Columns 7, 10 and 12 become doubles
        /// and the rest ints. Every column is converted, so any DBNull cell makes the read fail
        /// with 0.
        /// </summary>
        private static int ReadConfigModeDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configModeDataTable = new System.Data.DataTable();
                configModeDataTable.TableName = "T_CONFIG_MODE";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigModeRecords(ref configModeDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configModeDataTable.Rows)
                    {
                        ConfigModeData configModeData = new ConfigModeData();
                        configModeData.ID = Convert.ToInt32(dataRow[0]);
                        configModeData.DspFunctionID = Convert.ToInt32(dataRow[1]);
                        configModeData.PassiveFunctionID = Convert.ToInt32(dataRow[2]);
                        configModeData.ModeIcons = Convert.ToInt32(dataRow[3]);
                        configModeData.CalibrationFrequencyIndexID = Convert.ToInt32(dataRow[4]);
                        configModeData.SignalUnitsID = Convert.ToInt32(dataRow[5]);
                        configModeData.GradientMethodID = Convert.ToInt32(dataRow[6]);
                        // When the cell holds text, InvariantCulture makes "." the decimal
                        // separator whatever the machine's culture, so "1.25" becomes 1.25. A cell
                        // that is already numeric is converted directly.
                        configModeData.K1 = Convert.ToDouble(dataRow[7], CultureInfo.InvariantCulture);
                        configModeData.PowerSwitchID = Convert.ToInt32(dataRow[8]);
                        configModeData.DepthSwitchID = Convert.ToInt32(dataRow[9]);
                        configModeData.ActiveFrequency = Convert.ToDouble(dataRow[10], CultureInfo.InvariantCulture);
                        configModeData.CDEnabled = Convert.ToInt32(dataRow[11]);
                        configModeData.CDRatio = Convert.ToDouble(dataRow[12], CultureInfo.InvariantCulture);
                        configModeData.Decimation = Convert.ToInt32(dataRow[13]);
                        configModeData.ActiveSincOrder = Convert.ToInt32(dataRow[14]);
                        configModeData.FIRBandwidth = Convert.ToInt32(dataRow[15]);
                        configModeData.LOTracking = Convert.ToInt32(dataRow[16]);
                        configModeData.SignalPathID = Convert.ToInt32(dataRow[17]);
                        configModeData.IntermediateFrequency = Convert.ToInt32(dataRow[18]);
                        configModeData.FPGAPreScalar = Convert.ToInt32(dataRow[19]);
                        configModeData.WaveformID = Convert.ToInt32(dataRow[20]);
                        configModeData.TransformID = Convert.ToInt32(dataRow[21]);
                        configModeData.AlphanumericIndicatorID = Convert.ToInt32(dataRow[22]);
                        configModeData.SoundID = Convert.ToInt32(dataRow[23]);
                        configModeData.MenuOptionID = Convert.ToInt32(dataRow[24]);

                        MRXData.Instance.ConfigData.AddConfigModeData(configModeData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigModeDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_MODE_LINK, all twelve columns as ints. They are the link's ID, the config
        /// and mode IDs, five antenna mode IDs, the antenna mode count, and three enable values
        /// kept as numbers.
        /// </summary>
        private static int ReadConfigModeLinkDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configModeLinkDataTable = new System.Data.DataTable();
                configModeLinkDataTable.TableName = "T_CONFIG_MODE_LINK";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigModeLinkRecords(ref configModeLinkDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configModeLinkDataTable.Rows)
                    {
                        ConfigModeLinkData configModeLinkData = new ConfigModeLinkData();
                        configModeLinkData.ID = Convert.ToInt32(dataRow[0]);
                        configModeLinkData.ConfigID = Convert.ToInt32(dataRow[1]);
                        configModeLinkData.ModeID = Convert.ToInt32(dataRow[2]);
                        configModeLinkData.AntennaMode1ID = Convert.ToInt32(dataRow[3]);
                        configModeLinkData.AntennaMode2ID = Convert.ToInt32(dataRow[4]);
                        configModeLinkData.AntennaMode3ID = Convert.ToInt32(dataRow[5]);
                        configModeLinkData.AntennaMode4ID = Convert.ToInt32(dataRow[6]);
                        configModeLinkData.AntennaMode5ID = Convert.ToInt32(dataRow[7]);
                        configModeLinkData.AntennaModeCount = Convert.ToInt32(dataRow[8]);
                        configModeLinkData.FrequencyEnabled = Convert.ToInt32(dataRow[9]);
                        configModeLinkData.CompassEnabled = Convert.ToInt32(dataRow[10]);
                        configModeLinkData.HWHighGainEnabled = Convert.ToInt32(dataRow[11]);                
                        // AntennaModeCount is stored as read. Nothing here checks it against how
                        // many of the five antenna mode IDs are filled.
                        MRXData.Instance.ConfigData.AddConfigModeLinkData(configModeLinkData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigModeLinkDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_MARKER_LINK: five integer columns linking a config ID to a marker ID,
        /// with the available and enabled values kept as ints.
        /// </summary>
        private static int ReadConfigMarkerLinkDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configMarkerLinkDataTable = new System.Data.DataTable();
                configMarkerLinkDataTable.TableName = "T_CONFIG_MARKER_LINK";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigMarkerLinkRecords(ref configMarkerLinkDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configMarkerLinkDataTable.Rows)
                    {
                        ConfigMarkerLinkData configMarkerLinkData = new ConfigMarkerLinkData();
                        configMarkerLinkData.ID = Convert.ToInt32(dataRow[0]);
                        configMarkerLinkData.ConfigID = Convert.ToInt32(dataRow[1]);
                        configMarkerLinkData.MarkerID = Convert.ToInt32(dataRow[2]);
                        configMarkerLinkData.Available = Convert.ToInt32(dataRow[3]);
                        configMarkerLinkData.Enabled = Convert.ToInt32(dataRow[4]);

                        MRXData.Instance.ConfigData.AddConfigMarkerLinkData(configMarkerLinkData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigMarkerLinkDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_FEATURE_LINK: four integer columns linking a config ID to a menu option
        /// ID, plus that option's default.
        /// </summary>
        private static int ReadConfigFeatureLinkDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configFeatureLinkDataTable = new System.Data.DataTable();
                configFeatureLinkDataTable.TableName = "T_CONFIG_FEATURE_LINK";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigFeatureLinkRecords(ref configFeatureLinkDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configFeatureLinkDataTable.Rows)
                    {
                        ConfigFeatureLinkData configFeatureLinkData = new ConfigFeatureLinkData();
                        configFeatureLinkData.ID = Convert.ToInt32(dataRow[0]);
                        configFeatureLinkData.ConfigID = Convert.ToInt32(dataRow[1]);
                        configFeatureLinkData.MenuOptionID = Convert.ToInt32(dataRow[2]);
                        configFeatureLinkData.Default = Convert.ToInt32(dataRow[3]);

                        MRXData.Instance.ConfigData.AddConfigFeatureLinkData(configFeatureLinkData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigFeatureLinkDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_ALPHANUMERIC. This reader and the others down to ReadMarkerDBTable share
        /// one row shape: an integer ID in column 0, a name kept as text in column 1, and an
        /// integer value in column 2.
        /// </summary>
        private static int ReadConfigAlphanumericDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configAlphanumericDataTable = new System.Data.DataTable();
                configAlphanumericDataTable.TableName = "T_CONFIG_ALPHANUMERIC";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigAlphanumericRecords(ref configAlphanumericDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configAlphanumericDataTable.Rows)
                    {
                        ConfigAlphanumericData configAlphanumericData = new ConfigAlphanumericData();
                        configAlphanumericData.ID = Convert.ToInt32(dataRow[0]);
                        configAlphanumericData.Alphanumeric = dataRow[1].ToString();
                        configAlphanumericData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigAlphanumericData(configAlphanumericData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigAlphanumericDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_ANTENNA_MODE rows (ID, mode text, value) into ConfigAntennaModeData.
        /// </summary>
        private static int ReadConfigAntennaModeDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configAntennaModeDataTable = new System.Data.DataTable();
                configAntennaModeDataTable.TableName = "T_CONFIG_ANTENNA_MODE";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigAntennaModeRecords(ref configAntennaModeDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configAntennaModeDataTable.Rows)
                    {
                        ConfigAntennaModeData configAntennaModeData = new ConfigAntennaModeData();
                        configAntennaModeData.ID = Convert.ToInt32(dataRow[0]);
                        configAntennaModeData.Mode = dataRow[1].ToString();
                        configAntennaModeData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigAntennaModeData(configAntennaModeData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigAntennaModeDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_CALIBRATION_FREQUENCY_INDEX rows (ID, name text, value). An empty name
        /// cell becomes an empty string rather than failing.
        /// </summary>
        private static int ReadConfigCalibrationFrequencyIndexDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configCalibrationFrequencyIndexDataTable = new System.Data.DataTable();
                configCalibrationFrequencyIndexDataTable.TableName = "T_CONFIG_CALIBRATION_FREQUENCY_INDEX";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigCalibrationFrequencyIndexRecords(ref configCalibrationFrequencyIndexDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configCalibrationFrequencyIndexDataTable.Rows)
                    {
                        ConfigCalibrationFrequencyIndexData configCalibrationFrequencyIndexData = new ConfigCalibrationFrequencyIndexData();
                        configCalibrationFrequencyIndexData.ID = Convert.ToInt32(dataRow[0]);
                        configCalibrationFrequencyIndexData.Name = dataRow[1].ToString();
                        configCalibrationFrequencyIndexData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigCalibrationFrequencyIndexData(configCalibrationFrequencyIndexData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigCalibrationFrequencyIndexDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_DEPTH_SWITCH rows (ID, switch text, value) into ConfigDepthSwitchData.
        /// </summary>
        private static int ReadConfigDepthSwitchDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configDepthSwitchDataTable = new System.Data.DataTable();
                configDepthSwitchDataTable.TableName = "T_CONFIG_DEPTH_SWITCH";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigDepthSwitchRecords(ref configDepthSwitchDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configDepthSwitchDataTable.Rows)
                    {
                        ConfigDepthSwitchData configDepthSwitchData = new ConfigDepthSwitchData();
                        configDepthSwitchData.ID = Convert.ToInt32(dataRow[0]);
                        configDepthSwitchData.Switch = dataRow[1].ToString();
                        configDepthSwitchData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigDepthSwitchData(configDepthSwitchData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigDepthSwitchDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_DSP_FUNCTION rows (ID, function text, value). The web service call is
        /// GetAllConfigDspFunctionRecords, even though the method name capitalises DSP.
        /// </summary>
        private static int ReadConfigDSPFunctionDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configDspFunctionDataTable = new System.Data.DataTable();
                configDspFunctionDataTable.TableName = "T_CONFIG_DSP_FUNCTION";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigDspFunctionRecords(ref configDspFunctionDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configDspFunctionDataTable.Rows)
                    {
                        ConfigDspFunctionData configDspFunctionData = new ConfigDspFunctionData();
                        configDspFunctionData.ID = Convert.ToInt32(dataRow[0]);
                        configDspFunctionData.Function = dataRow[1].ToString();
                        configDspFunctionData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigDspFunctionData(configDspFunctionData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigDSPFunctionDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_FIR_BANDWIDTH rows. The bandwidth in column 1 is kept as text, while the
        /// integer form is in column 2.
        /// </summary>
        private static int ReadConfigFIRBandwidthDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configFirBandwidthDataTable = new System.Data.DataTable();
                configFirBandwidthDataTable.TableName = "T_CONFIG_FIR_BANDWIDTH";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigFIRBandwidthRecords(ref configFirBandwidthDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configFirBandwidthDataTable.Rows)
                    {
                        ConfigFirBandwidthData configFirBandwidthData = new ConfigFirBandwidthData();
                        configFirBandwidthData.ID = Convert.ToInt32(dataRow[0]);
                        configFirBandwidthData.Bandwidth = dataRow[1].ToString();
                        configFirBandwidthData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigFirBandwidthData(configFirBandwidthData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigFirBandwidthDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_GRADIENT_METHOD rows (ID, method text, value) into
        /// ConfigGradientMethodData.
        /// </summary>
        private static int ReadConfigGradientMethodDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configGradientMethodDataTable = new System.Data.DataTable();
                configGradientMethodDataTable.TableName = "T_CONFIG_GRADIENT_METHOD";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigGradientMethodRecords(ref configGradientMethodDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configGradientMethodDataTable.Rows)
                    {
                        ConfigGradientMethodData configGradientMethodData = new ConfigGradientMethodData();
                        configGradientMethodData.ID = Convert.ToInt32(dataRow[0]);
                        configGradientMethodData.Method = dataRow[1].ToString();
                        configGradientMethodData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigGradientMethodData(configGradientMethodData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigGradientMethodDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_PASSIVE_FUNCTION rows (ID, function text, value) into
        /// ConfigPassiveFunctionData.
        /// </summary>
        private static int ReadConfigPassiveFunctionDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configPassiveFunctionDataTable = new System.Data.DataTable();
                configPassiveFunctionDataTable.TableName = "T_CONFIG_PASSIVE_FUNCTION";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigPassiveFunctionRecords(ref configPassiveFunctionDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configPassiveFunctionDataTable.Rows)
                    {
                        ConfigPassiveFunctionData configPassiveFunctionData = new ConfigPassiveFunctionData();
                        configPassiveFunctionData.ID = Convert.ToInt32(dataRow[0]);
                        configPassiveFunctionData.Function = dataRow[1].ToString();
                        configPassiveFunctionData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigPassiveFunctionData(configPassiveFunctionData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigPassiveFunctionDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_POWER_SWITCH rows (ID, switch text, value) into ConfigPowerSwitchData.
        /// </summary>
        private static int ReadConfigPowerSwitchDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configPowerSwitchDataTable = new System.Data.DataTable();
                configPowerSwitchDataTable.TableName = "T_CONFIG_POWER_SWITCH";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigPowerSwitchRecords(ref configPowerSwitchDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configPowerSwitchDataTable.Rows)
                    {
                        ConfigPowerSwitchData configPowerSwitchData = new ConfigPowerSwitchData();
                        configPowerSwitchData.ID = Convert.ToInt32(dataRow[0]);
                        configPowerSwitchData.Switch = dataRow[1].ToString();
                        configPowerSwitchData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigPowerSwitchData(configPowerSwitchData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigPowerSwitchDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_SIGNAL_PATH rows (ID, signal text, value) into ConfigSignalPathData.
        /// </summary>
        private static int ReadConfigSignalPathDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configSignalPathDataTable = new System.Data.DataTable();
                configSignalPathDataTable.TableName = "T_CONFIG_SIGNAL_PATH";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigSignalPathRecords(ref configSignalPathDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configSignalPathDataTable.Rows)
                    {
                        ConfigSignalPathData configSignalPathData = new ConfigSignalPathData();
                        configSignalPathData.ID = Convert.ToInt32(dataRow[0]);
                        configSignalPathData.Signal = dataRow[1].ToString();
                        configSignalPathData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigSignalPathData(configSignalPathData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigSignalPathDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_SIGNAL_UNITS rows (ID, units text, value) into ConfigSignalUnitsData.
        /// </summary>
        private static int ReadConfigSignalUnitsDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configSignalUnitsDataTable = new System.Data.DataTable();
                configSignalUnitsDataTable.TableName = "T_CONFIG_SIGNAL_UNITS";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigSignalUnitsRecords(ref configSignalUnitsDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configSignalUnitsDataTable.Rows)
                    {
                        ConfigSignalUnitsData configSignalUnitsData = new ConfigSignalUnitsData();
                        configSignalUnitsData.ID = Convert.ToInt32(dataRow[0]);
                        configSignalUnitsData.Units = dataRow[1].ToString();
                        configSignalUnitsData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigSignalUnitsData(configSignalUnitsData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigSignalUnitsDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_SOUND rows (ID, sound text, value) into ConfigSoundData.
        /// </summary>
        private static int ReadConfigSoundDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configSoundDataTable = new System.Data.DataTable();
                configSoundDataTable.TableName = "T_CONFIG_SOUND";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigSoundRecords(ref configSoundDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configSoundDataTable.Rows)
                    {
                        ConfigSoundData configSoundData = new ConfigSoundData();
                        configSoundData.ID = Convert.ToInt32(dataRow[0]);
                        configSoundData.Sound = dataRow[1].ToString();
                        configSoundData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigSoundData(configSoundData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigSoundDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_TRANSFORM rows (ID, transform text, value) into ConfigTransformData.
        /// </summary>
        private static int ReadConfigTransformDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configTransformDataTable = new System.Data.DataTable();
                configTransformDataTable.TableName = "T_CONFIG_TRANSFORM";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigTransformRecords(ref configTransformDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configTransformDataTable.Rows)
                    {
                        ConfigTransformData configTransformData = new ConfigTransformData();
                        configTransformData.ID = Convert.ToInt32(dataRow[0]);
                        configTransformData.Transform = dataRow[1].ToString();
                        configTransformData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigTransformData(configTransformData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigTransformDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_CONFIG_WAVEFORM rows (ID, waveform text, value) into ConfigWaveformData.
        /// </summary>
        private static int ReadConfigWaveformDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable configWaveformDataTable = new System.Data.DataTable();
                configWaveformDataTable.TableName = "T_CONFIG_WAVEFORM";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllConfigWaveformRecords(ref configWaveformDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in configWaveformDataTable.Rows)
                    {
                        ConfigWaveformData configWaveformData = new ConfigWaveformData();
                        configWaveformData.ID = Convert.ToInt32(dataRow[0]);
                        configWaveformData.Waveform = dataRow[1].ToString();
                        configWaveformData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddConfigWaveformData(configWaveformData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadConfigWaveformDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_MARKER lookup rows. Each table is stored independently, and no reader checks
        /// that the IDs held in link or mode rows exist in the lookup rows.
        /// </summary>
        private static int ReadMarkerDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable markerDataTable = new System.Data.DataTable();
                markerDataTable.TableName = "T_MARKER";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllMarkerRecords(ref markerDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in markerDataTable.Rows)
                    {
                        MarkerData markerData = new MarkerData();
                        markerData.ID = Convert.ToInt32(dataRow[0]);
                        markerData.Marker = dataRow[1].ToString();
                        markerData.Value = Convert.ToInt32(dataRow[2]);

                        MRXData.Instance.ConfigData.AddMarkerData(markerData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadMarkerDBTable", exception);
            }

            return result;
        }
        /// <summary>
        /// Reads T_MARKER_MODE: five integer columns pairing a mode ID with a marker ID, plus the
        /// ADC sample and repeat control values.
        /// </summary>
        private static int ReadMarkerModeDBTable()
        {
            int result = 0;
            try
            {
                System.Data.DataTable markerModeDataTable = new System.Data.DataTable();
                markerModeDataTable.TableName = "T_MARKER_MODE";
                string errorMessage = string.Empty;
                if (WebServiceInterface.Instance.GetAllMarkerModeRecords(ref markerModeDataTable, ref errorMessage) != -1)
                {
                    foreach (System.Data.DataRow dataRow in markerModeDataTable.Rows)
                    {
                        MarkerModeData markerModeData = new MarkerModeData();
                        markerModeData.ID = Convert.ToInt32(dataRow[0]);
                        markerModeData.ModeID = Convert.ToInt32(dataRow[1]);
                        markerModeData.MarkerID = Convert.ToInt32(dataRow[2]);
                        markerModeData.AdcSample = Convert.ToInt32(dataRow[3]);
                        markerModeData.RepeatControl = Convert.ToInt32(dataRow[4]);

                        MRXData.Instance.ConfigData.AddMarkerModeData(markerModeData);
                    }

                    result = 1;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.ReadMarkerModeDBTable", exception);
            }

            return result;
        }
        #endregion
        /// <summary>
        /// Rebuilds the configuration from web service tables instead of a downloaded file.
        /// ConfigData is emptied first, because every Read method only adds to it. All 26 readers
        /// then run. On any failure an AggregateException lists the failing readers and Write is
        /// not reached, so ConfigData stays partly filled in memory.
        /// </summary>
        private static void DownloadConfiguration(string sourceUrl, string destinationFilePath)
        {
            MRXConfigData mrxConfigData = MRXData.Instance.ConfigData;
            mrxConfigData.Clear();

            // The array initializer calls every reader in order before any result is checked. A
            // failure early on therefore does not stop later tables from being read. Each
            // ReadResult pairs a reader's name with its code.
            var assignmentResults = new[]
            {
                new ReadResult("ReadProductVersion", DownloadThread.ReadProductVersion()),
                new ReadResult("ReadMenuDBTable", DownloadThread.ReadMenuDBTable()),
                new ReadResult("ReadMenuOptionDBTable", DownloadThread.ReadMenuOptionDBTable()),
                new ReadResult("ReadMenuPageDBTable", DownloadThread.ReadMenuPageDBTable()),
                new ReadResult("ReadMenuWidgetDBTable", DownloadThread.ReadMenuWidgetDBTable()),
                new ReadResult("ReadConfigDBTable", DownloadThread.ReadConfigDBTable()),
                new ReadResult("ReadConfigModeDBTable", DownloadThread.ReadConfigModeDBTable()),
                new ReadResult("ReadConfigModeLinkDBTable", DownloadThread.ReadConfigModeLinkDBTable()),
                new ReadResult("ReadConfigMarkerLinkDBTable", DownloadThread.ReadConfigMarkerLinkDBTable()),
                new ReadResult("ReadConfigFeatureLinkDBTable", DownloadThread.ReadConfigFeatureLinkDBTable()),
                new ReadResult("ReadConfigAlphanumericDBTable", DownloadThread.ReadConfigAlphanumericDBTable()),
                new ReadResult("ReadConfigAntennaModeDBTable", DownloadThread.ReadConfigAntennaModeDBTable()),
                new ReadResult("ReadConfigCalibrationFrequencyIndexDBTable", DownloadThread.ReadConfigCalibrationFrequencyIndexDBTable()),
                new ReadResult("ReadConfigDepthSwitchDBTable", DownloadThread.ReadConfigDepthSwitchDBTable()),
                new ReadResult("ReadConfigDSPFunctionDBTable", DownloadThread.ReadConfigDSPFunctionDBTable()),
                new ReadResult("ReadConfigFIRBandwidthDBTable", DownloadThread.ReadConfigFIRBandwidthDBTable()),
                new ReadResult("ReadConfigGradientMethodDBTable", DownloadThread.ReadConfigGradientMethodDBTable()),
                new ReadResult("ReadConfigPassiveFunctionDBTable", DownloadThread.ReadConfigPassiveFunctionDBTable()),
                new ReadResult("ReadConfigPowerSwitchDBTable", DownloadThread.ReadConfigPowerSwitchDBTable()),
                new ReadResult("ReadConfigSignalPathDBTable", DownloadThread.ReadConfigSignalPathDBTable()),
                new ReadResult("ReadConfigSignalUnitsDBTable", DownloadThread.ReadConfigSignalUnitsDBTable()),
                new ReadResult("ReadConfigSoundDBTable", DownloadThread.ReadConfigSoundDBTable()),
                new ReadResult("ReadConfigTransformDBTable", DownloadThread.ReadConfigTransformDBTable()),
                new ReadResult("ReadConfigWaveformDBTable", DownloadThread.ReadConfigWaveformDBTable()),
                new ReadResult("ReadMarkerDBTable", DownloadThread.ReadMarkerDBTable()),
                new ReadResult("ReadMarkerModeDBTable", DownloadThread.ReadMarkerModeDBTable())
            };

            // The configuration file is rewritten only when every table has been read (1).
            if (assignmentResults.Any(readResult => readResult.ReturnCode != 1))
            {
                // The message lists each failed ReadResult through its ToString, one per line,
                // such as "MethodName = ReadMarkerDBTable, ReturnCode = 0". Run catches this type
                // and records it as the configuration entry's error.
                throw new AggregateException(
                    "One or more of the configuration's tables could not be read from the web service." +
                        Environment.NewLine + string.Join(Environment.NewLine, 
                            assignmentResults.Where(readResult => readResult.ReturnCode != 1)
                        )
                );
            }

            // The configuration file's folder is made when nothing has been written to it yet.
            Directory.CreateDirectory(Path.GetDirectoryName(FileManagement.GetFilePath(FileManagement.FileType.Configuration, false)));
            // Reached only when all 26 codes were 1, so the written configuration holds every
            // table from this download.
            mrxConfigData.Write();
        }

        /// <summary>
        /// One product's request: source paths relative to the server directory, all saved into one
        /// destination folder. Only the file name of each source path is used for the destination.
        /// For example, "a/b/setup.exe" with folder "C:\Out" is saved as "C:\Out\setup.exe", and
        /// two sources with the same file name map to the same destination file.
        /// </summary>
        internal struct SourceFileUrlAndDestinationDirectoryPath
        {
            internal SourceFileUrlAndDestinationDirectoryPath(string product, IEnumerable<string> sourceFilePaths, string destinationDirectoryPath) : this()
            {
                Product = product;
                SourceFilePaths = sourceFilePaths;
                DestinationDirectoryPath = destinationDirectoryPath;
            }

            internal string Product { get; }
            internal IEnumerable<string> SourceFilePaths { get; }
            internal string DestinationDirectoryPath { get; }
        }

        /// <summary>
        /// Bundles everything Run needs, so it can travel as the single object argument of a thread
        /// start. Run calls the callbacks directly, on whichever thread runs it.
        /// </summary>
        internal struct Parameter
        {
            /// <summary>
            /// errorCallback is typed Action&lt;Exception&gt; but stored in an
            /// Action&lt;AggregateException&gt; property. Delegate contravariance allows this
            /// assignment.
            /// </summary>
            internal Parameter(IEnumerable<SourceFileUrlAndDestinationDirectoryPath> sourceFileUrlsAndDestinationDirectoryPaths, Action<string> statusUpdateCallback, Action<Processing.Progress> progressChangedCallback, Func<IEnumerable<string>, bool> overwriteFilesCallback, Action<Exception> errorCallback, Action<string, string> fileDownloadCompletedCallback, Action<IEnumerable<string>> processCompletedCallback) : this()
            {
                SourceFilePathsAndDestinationDirectoryPaths = sourceFileUrlsAndDestinationDirectoryPaths;
                StatusUpdateCallback = statusUpdateCallback;
                ProgressChangedCallback = progressChangedCallback;
                OverwriteFilesCallback = overwriteFilesCallback;
                ErrorCallback = errorCallback;
                FileDownloadCompletedCallback = fileDownloadCompletedCallback;
                ProcessCompletedCallback = processCompletedCallback;
            }

            internal IEnumerable<SourceFileUrlAndDestinationDirectoryPath> SourceFilePathsAndDestinationDirectoryPaths { get; }
            internal Action<string> StatusUpdateCallback { get; }
            internal Action<Processing.Progress> ProgressChangedCallback { get; }
            /// <summary>
            /// Receives the destination paths of files that already exist, and returns true to
            /// overwrite them or false to keep them. It is not called when none exist.
            /// </summary>
            internal Func<IEnumerable<string>, bool> OverwriteFilesCallback { get; }
            internal Action<AggregateException> ErrorCallback { get; }
            internal Action<string, string> FileDownloadCompletedCallback { get; }
            internal Action<IEnumerable<string>> ProcessCompletedCallback { get; }
        }

        /// <summary>
        /// Downloads every requested entry and reports through the Parameter's callbacks. HTTP and
        /// file errors of single downloads are collected rather than thrown. Other exceptions do
        /// leave Run: a failed cast of the argument, an exception from a callback, or a
        /// non-aggregate exception from the configuration step.
        /// </summary>
        internal static void Run(object unparsedParameter)
        {
            var parameter = (Parameter)unparsedParameter;
            // Flattens the products into one entry per source path. Distinct compares the
            // anonymous objects by all three properties with case-sensitive equality. The same
            // path requested twice for one product is therefore downloaded once, while the same
            // path under two products remains twice.
            var sourceAndDestinationFilePaths = (
                    from sourceFilePathsAndDestinationDirectoryPath 
                    in parameter.SourceFilePathsAndDestinationDirectoryPaths
                    from sourceFilePath
                    in sourceFilePathsAndDestinationDirectoryPath.SourceFilePaths
                    select new
                    {
                        Product = sourceFilePathsAndDestinationDirectoryPath.Product, 
                        sourceFilePath, 
                        DestinationFilePath = Path.Combine(
                            sourceFilePathsAndDestinationDirectoryPath.DestinationDirectoryPath, 
                            Path.GetFileName(sourceFilePath)
                        )
                    }
                   ).Distinct();
            // Base URL to which each source path is appended with a "/" separator. It is also used
            // for the URLs named in the final error message.
            var documentServerUrl = Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.LiveMrxWebServiceDirectoryUrl;
            // The source path that triggers DownloadConfiguration instead of an HTTP download. It
            // is matched ignoring case throughout this method.
            var serverConfigurationSourceFilePath = Properties.Settings.Default.ServerConfigurationSourceFilePath;
            var statusCallback = parameter.StatusUpdateCallback;
            var fileDownloadCallback = parameter.FileDownloadCompletedCallback;
            // Destinations that already exist, excluding the configuration, which is always
            // rebuilt without asking. The query is deferred, so File.Exists runs when the query is
            // enumerated rather than at this line.
            var nonDatabaseExistingSourceAndDestinationFilePaths = (
                    from sourceAndDestinationFilePath
                    in sourceAndDestinationFilePaths
                    where !string.Equals(
                        sourceAndDestinationFilePath.sourceFilePath, 
                        serverConfigurationSourceFilePath, 
                        StringComparison.OrdinalIgnoreCase
                    )
                    where File.Exists(sourceAndDestinationFilePath.DestinationFilePath)
                    select sourceAndDestinationFilePath
                   );
            // When at least one such file exists and the callback returns false, those destination
            // paths are kept and later skipped. When the callback returns true, or nothing exists,
            // the set is empty and every entry is downloaded. For example, two existing files and
            // a false answer keep both, while new files still download.
            var preservedExistingNonDatabaseFilePaths = 
                nonDatabaseExistingSourceAndDestinationFilePaths.Any() && !parameter.OverwriteFilesCallback(
                    from existingNonDatabaseSourceAndDestinationFilePath 
                    in nonDatabaseExistingSourceAndDestinationFilePaths 
                    select existingNonDatabaseSourceAndDestinationFilePath.DestinationFilePath
                ) ? 
                (
                    from existingNonDatabaseSourceAndDestinationFilePath 
                    in nonDatabaseExistingSourceAndDestinationFilePaths 
                    select existingNonDatabaseSourceAndDestinationFilePath.DestinationFilePath
                ) : 
                Enumerable.Empty<string>();
            // Drops the preserved destinations, comparing paths ignoring case, so "C:\Out\A.DLL"
            // matches "c:\out\a.dll".
            var downloadableSourceAndDestinationFilePaths = sourceAndDestinationFilePaths.Where(
                sourceAndDestinationFilePath => preservedExistingNonDatabaseFilePaths.All(
                    preservedExistingNonDatabaseFilePath => !string.Equals(
                        preservedExistingNonDatabaseFilePath, 
                        sourceAndDestinationFilePath.DestinationFilePath, 
                        StringComparison.OrdinalIgnoreCase
                    )
                )
            );
            // Collects every failure of the run. ProcessCompletedCallback fires only when this
            // list stays empty.
            var exceptions = new List<Exception>(downloadableSourceAndDestinationFilePaths.Count());

            // Asks the server for a file's length with its own request and returns the response's
            // ContentLength. On failure it records the error and returns 0. The file still takes
            // part in the download loop but adds nothing to the progress total.
            long GetSourceFileSize(string sourceFilePath)
            {
                try
                {
                    // The URL is the base, "/", and the relative path, so a base B and a path
                    // "app/x.zip" give "B/app/x.zip".
                    return WebRequest.Create(documentServerUrl + "/" + sourceFilePath)
                        .GetResponse()
                        .UseThenClose(webResponse => webResponse.ContentLength);
                }
                catch (WebException webException) when (webException.Response != null)
                {
                    // When the server sent an error response, its body text becomes the message of
                    // a new WebException that wraps the original. The server's explanation then
                    // reaches the error callback.
                    exceptions.Add(
                        webException.Response.GetResponseStream().UseThenClose(
                            errorResponseStream => new StreamReader(errorResponseStream).Use(
                                streamReader => new WebException(streamReader.ReadToEnd(), webException)
                            )
                        )
                    );
                    return 0L;
                }
                catch (Exception exception)
                {
                    exceptions.Add(exception);
                    return 0L;
                }
            }

            var downloadableSizedSourceAndDestinationFilePaths = 
                from sourceAndDestinationFilePath
                in downloadableSourceAndDestinationFilePaths
                select new
                {
                    // The configuration entry gets size 0 without any request, because it is
                    // rebuilt from web service tables and reports no byte progress.
                    sourceAndDestinationFilePath.Product,
                    sourceAndDestinationFilePath.sourceFilePath,
                    sourceAndDestinationFilePath.DestinationFilePath,
                    SourceFileSize = string.Equals(
                        sourceAndDestinationFilePath.sourceFilePath,
                        serverConfigurationSourceFilePath,
                        StringComparison.OrdinalIgnoreCase
                    ) ? 
                        0L : 
                        GetSourceFileSize(sourceAndDestinationFilePath.sourceFilePath)
                };
            var downloadedSourceAndDestinationFilePaths = new List<string>(downloadableSourceAndDestinationFilePaths.Count());
            var overallBytesDownloaded = 0L;
            // Total bytes expected across all files, used as the progress denominator. For
            // example, files of 1000 and 2000 bytes give 3000, and a file whose size request
            // failed counts as 0.
            var overallSizeBytes = downloadableSizedSourceAndDestinationFilePaths.Sum(
                downloadableSizedSourceAndDestinationFilePath => downloadableSizedSourceAndDestinationFilePath.SourceFileSize
            );

            // Each entry either rebuilds the configuration or downloads one file. Failures
            // continue to the next entry. Only successes reach fileDownloadCallback and the list
            // passed to ProcessCompletedCallback.
            foreach (var downloadableSizedSourceAndDestinationFilePath in downloadableSizedSourceAndDestinationFilePaths)
            {
                var sourceFilePath = downloadableSizedSourceAndDestinationFilePath.sourceFilePath;
                var sourceUrl = documentServerUrl + "/" + sourceFilePath;
                var destinationFilePath = downloadableSizedSourceAndDestinationFilePath.DestinationFilePath;

                // Matched ignoring case, so the settings path and the requested path may differ in
                // letter case.
                if (string.Equals(sourceFilePath, serverConfigurationSourceFilePath, StringComparison.OrdinalIgnoreCase))
                {
                    // The second argument supplies the English text alongside the language tag
                    // name.
                    statusCallback(
                        LanguageData.Instance.GetTagFromName(
                            "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.UpdatingConfiguration", 
                            "Updating Configuration"
                        )
                    );

                    try
                    {
                        DownloadConfiguration(sourceUrl, destinationFilePath);
                    }
                    catch (AggregateException aggregateException)
                    {
                        // Only AggregateException, the failed-read case, is caught here. The
                        // configuration is then neither reported as downloaded nor added to the
                        // result list.
                        exceptions.Add(aggregateException);
                        continue;
                    }                    

                    // The configuration counts as downloaded under the destination path built from
                    // its source file name.
                    fileDownloadCallback(destinationFilePath, downloadableSizedSourceAndDestinationFilePath.Product);
                    downloadedSourceAndDestinationFilePaths.Add(destinationFilePath);
                    continue;
                }

                // Shown once for each software file, before its request starts.
                statusCallback(
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DownloadingSoftware",
                        "Downloading Software"
                    )
                );

                try
                {
                    // Creates the destination folder and any missing parents. It does nothing when
                    // the folder already exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFilePath));
                    // The buffer size from the settings is used both for the FileStream's own
                    // buffer and for the size of each read chunk.
                    var bufferSize = Properties.Settings.Default.DownloadBufferSize;

                    // new Uri throws UriFormatException for a malformed URL; the general catch
                    // below records it.
                    using (var webResponse = WebRequest.Create(new Uri(sourceUrl)).GetResponse())
                    using (var responseStream = webResponse.GetResponseStream())
                    using (var fileStream = File.Create(destinationFilePath, bufferSize))
                    {
                        // Presets the file length to the size measured by GetSourceFileSize, which
                        // is 0 when that request failed. The writes below then fill the file from
                        // the start.
                        fileStream.SetLength(downloadableSizedSourceAndDestinationFilePath.SourceFileSize);                        
                        var buffer = new byte[bufferSize];
                        // The loop is bounded by this response's own ContentLength, not by the
                        // size measured earlier.
                        var fileSize = webResponse.ContentLength;
                        var progressChangedCallback = parameter.ProgressChangedCallback;
                        var bytesReadInFile = 0;
                        var bytesRead = 0;

                        // Each pass subtracts the bytes actually read. For example, with
                        // bufferSize 4096 a 10000-byte file is read in chunks of 4096, 4096 and
                        // 1808, ending at 0.
                        for (var bytesLeftToRead = fileSize; bytesLeftToRead > 0; bytesLeftToRead -= bytesRead)
                        {                            
                            // Asks for at most the remaining bytes. The cast to int cannot
                            // overflow, because the chosen value never exceeds bufferSize.
                            var bytesToRead = (int)(bytesLeftToRead < bufferSize ? bytesLeftToRead : bufferSize);
                            bytesRead = responseStream.Read(buffer, 0, bytesToRead);

                            // The stream has ended before the announced length: the file is incomplete.
                            if (bytesRead == 0)
                            {
                                throw new EndOfStreamException(string.Format("The server closed the connection with {0} of the file's {1} bytes not received.", bytesLeftToRead, fileSize));
                            }

                            // Stream.Read may return fewer bytes than asked for without the stream
                            // having ended. That case is only logged, and the next pass asks for
                            // the rest.
                            if (bytesRead != bytesToRead)
                            {
                                log.Info(
                                    string.Format(
                                        "Tried to read {0} bytes but only read {1} bytes ({2} not retrieved).", 
                                        bytesToRead, 
                                        bytesRead, 
                                        bytesToRead - bytesRead
                                    )
                                );
                            }

                            // Only the bytesRead actually received are counted and written, never
                            // the whole buffer.
                            bytesReadInFile += bytesRead;
                            fileStream.Write(buffer, 0, bytesRead);

                            // Progress is reported after every chunk: the bytes of earlier files
                            // plus this file's bytes so far, over the overall total. For example,
                            // 1000 bytes done before and 500 bytes of a 2000-byte file read give
                            // 1500 of 3000.
                            progressChangedCallback(
                                new Processing.Progress(
                                    overallBytesDownloaded + bytesReadInFile, 
                                    overallSizeBytes
                                )
                            );
                        }

                        // Added only after the whole file has arrived. A failed file's partial
                        // bytes are therefore not carried into later progress values.
                        overallBytesDownloaded += bytesReadInFile;
                        fileStream.Close();
                        responseStream.Close();
                        webResponse.Close();
                    }
                }
                catch (WebException webException) when (webException.Response != null)
                {                    
                    // Same handling as in GetSourceFileSize: the server's error body becomes the
                    // message of a wrapping WebException.
                    using (var errorResponseStream = webException.Response.GetResponseStream())
                    using (var streamReader = new StreamReader(errorResponseStream))
                    {
                        exceptions.Add(new WebException(streamReader.ReadToEnd(), webException));
                    }

                    continue;
                }
                catch (Exception exception)
                {
                    // Any other failure is recorded and the next entry follows. That includes
                    // EndOfStreamException from a stream that ended early and IO errors while
                    // creating or writing the file.
                    exceptions.Add(exception);
                    continue;
                }

                // Reached only when the using block finished without an exception.
                fileDownloadCallback(destinationFilePath, downloadableSizedSourceAndDestinationFilePath.Product);
                downloadedSourceAndDestinationFilePaths.Add(destinationFilePath);
            }

            // One failure is enough to replace the completion callback with the error callback.
            // This holds even when other files were downloaded and already reported through
            // fileDownloadCallback.
            if (exceptions.Any())
            {
                // The message lists the URLs of all requested entries, not only the failing ones,
                // and the individual failures travel as inner exceptions. With an empty base URL
                // only the relative paths are listed.
                parameter.ErrorCallback(
                    new AggregateException(
                        "One or more exceptions occurred when attempting to download from the following URLs:" +
                            Environment.NewLine + string.Join(
                                Environment.NewLine, 
                                from sourceAndDestinationFilePath in sourceAndDestinationFilePaths
                                select !string.IsNullOrEmpty(documentServerUrl) ? 
                                    documentServerUrl + "/" + sourceAndDestinationFilePath.sourceFilePath : 
                                    sourceAndDestinationFilePath.sourceFilePath
                            ), 
                        exceptions
                    )
                );

                return;
            }

            // Receives only the destination paths that were written, in processing order.
            // Preserved files and failed entries are not included.
            parameter.ProcessCompletedCallback(downloadedSourceAndDestinationFilePaths);
        }


        /// <summary>
        /// Pairs a Read method's name with its return code so that failures can be listed. ToString
        /// produces the text used in DownloadConfiguration's exception message.
        /// </summary>
        private struct ReadResult
        {
            internal string MethodName { get; }
            internal int ReturnCode { get; }

            internal ReadResult(string methodName, int returnCode)
            {
                MethodName = methodName;
                ReturnCode = returnCode;
            }

            public override string ToString()
            {
                // For example, new ReadResult("ReadMenuDBTable", 0) gives "MethodName =
                // ReadMenuDBTable, ReturnCode = 0".
                return $"{nameof(MethodName)} = {MethodName}, {nameof(ReturnCode)} = {ReturnCode}";
            }
        }
    }
}
