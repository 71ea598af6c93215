/*
 * Holds one shared set of configuration, survey, option and calibration data objects, along with
 * the loaders that fill them. ReadConfigDatabase first clears the configuration and reads the
 * product version. It then calls 25 table readers. Each reader asks the web service singleton to
 * fill a DataTable and copies its rows, by column position, into typed records added to
 * ConfigData. The configuration is written to file only when every reader reports 1. The other
 * loaders read files, and the survey, option and calibration loaders retry once after
 * BackupRecover. Failures are logged through ExceptionLog and reported as false or 0 instead of
 * being thrown.
 */
using System;
using System.Data;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using System.IO;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData
{
/// <summary>
/// Reached through Instance. The constructor is private and Instance is its only caller, so every
/// reader below that writes through Instance.ConfigData is writing into this same object's
/// mConfigData field.
/// </summary>
public class MRXData
{

    /// <summary>
    /// Set on the first Instance access and never reset anywhere in this class, so every later
    /// access returns the same object.
    /// </summary>
    private static MRXData mMrxInstance;
    /// <summary>
    /// Target of all 25 table readers, of ReadProductVersion and of ReadConfigFile. It can be
    /// swapped through the ConfigData setter, or by Read, which receives it by ref.
    /// </summary>
    private MRXConfigData.MRXConfigData mConfigData;
    /// <summary>
    /// Cleared at the start of every ReadSurveyFile call, then filled (or replaced, since Read
    /// takes it by ref) from the file named by the caller.
    /// </summary>
    private MRXSurveyData.MRXSurveyData mSurveyData;
    /// <summary>
    /// ReadOptionFile reads into this without clearing it first, unlike the survey data.
    /// </summary>
    private MRXOptionData.MRXOptionData mOptionData;
    /// <summary>
    /// Filled by ReadCalibrationFile, which also reads into it without clearing it first.
    /// </summary>
    private MRXCalibrationData.MRXCalibrationData mCalibrationData;

    /// <summary>
    /// Builds the four data objects in field order. An exception from any of them is logged and
    /// swallowed, so the object is still created and every field after the failing one stays null.
    /// For example, if the survey constructor throws, mOptionData and mCalibrationData stay null,
    /// and later calls through those fields see null.
    /// </summary>
    private MRXData()
    {
        try
        {
            //Create Config Data object
            mConfigData = new MRXConfigData.MRXConfigData();

            //Create Survey Data object
            mSurveyData = new MRXSurveyData.MRXSurveyData();

            //Create Option Data object
            mOptionData = new MRXOptionData.MRXOptionData();

            mCalibrationData = new MRXCalibrationData.MRXCalibrationData();
        }
        catch (Exception ex)
        {
            // The tag follows the same Class.Method pattern as the loaders' log entries, so
            // entries from the constructor can be told apart from them.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.MRXData", ex);
        }
    }

    /// <summary>
    /// Creates the object on first access and returns the stored one afterwards. It is the only
    /// place in this class that calls the private constructor.
    /// </summary>
    public static MRXData Instance
    {
        get
        {
            //Provide return for instance creation if required
            if (mMrxInstance == null)
            {
                // Runs the constructor, which can leave some of the four fields null if one of the
                // data constructors threw.
                mMrxInstance = new MRXData();
            }
            return mMrxInstance;
        }
    }

    /// <summary>
    /// Fetches the version record for the fixed key M-CONFIGURATION and stores it as
    /// ConfigData.Version. Returns -1 only when the service call itself reports -1. Otherwise it
    /// returns 0, even after a conversion error has been logged, so the caller's test for -1 does
    /// not stop on a bad version record.
    /// </summary>
    private int ReadProductVersion()
    {
        // Here 0 means success. Unlike the table readers, this method never returns 1, and
        // ReadConfigDatabase tests it only against -1.
        int nReturn = 0;
        try
        {
            int nBitCount = 0;
            int nMajorVersion = 0;
            int nMinorVersion = 0;
            // Nullable, so a record without build or revision numbers is passed on to Version as
            // null. Both stay null unless the service sets them through the ref parameters.
            int? build = null;
            int? revision = null;
            int nDay = 0;
            int nMonth = 0;
            int nYear = 0;
            string szInstaller = String.Empty;
            string szDescription = String.Empty;
            string szLocalDownloadDirectory = String.Empty;
            string szError = String.Empty;

            // Bit count 0 is passed as is. Every other value comes back through the ref
            // parameters and keeps its default here if the service does not set it.
            if (WebServiceInterface.WebServiceInterface.Instance.GetVersionRecord("M-CONFIGURATION", nBitCount, ref nMajorVersion, ref nMinorVersion, ref build, ref revision, ref nDay, ref nMonth, ref nYear, ref szInstaller, ref szDescription, ref szLocalDownloadDirectory, ref szError) == -1)
                return -1;

            // Convert.ToByte throws OverflowException for a day or month outside 0 to 255.
            // Convert.ToInt16 throws for a year, major or minor version outside -32768 to 32767;
            // the exception is then logged and the version not assigned.
            CommonData.Version version = new CommonData.Version
            (Convert.ToByte(nDay),
             Convert.ToByte(nMonth),
             Convert.ToInt16(nYear),
             Convert.ToInt16(nMajorVersion),
             Convert.ToInt16(nMinorVersion),
             szDescription,
             szInstaller,
             szLocalDownloadDirectory,
             "M-CONFIGURATION",
             "", build, revision);

            // Instance returns this same object, so this sets mConfigData.Version. The assignment
            // is reached only after every conversion above has succeeded.
            Instance.ConfigData.Version = version;
        }
        catch (Exception ex)
        {
            // Logged and swallowed. nReturn stays 0, so ReadConfigDatabase carries on to the table
            // readers, with Version left as it was.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadProductVersion", ex);
        }

        return nReturn;
    }

    /// <summary>
    /// Loads menu records. The pattern repeats in every reader below: the service fills a named
    /// DataTable, each row becomes a MenuData built from columns 0 to 3 by position, and each
    /// record is added to ConfigData in row order. Returns 1 when the service call did not return
    /// -1 and every row converted, including when there are zero rows. Returns 0 on a -1 reply or
    /// on any exception.
    /// </summary>
    private int ReadMenuDBTable()
    {
        // Starts as failure. Only a loop that runs to its end changes it to 1.
        int nReturn = 0;
        
        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            // The table name is set before the call. The table goes by ref, so the loop reads
            // whatever table object the service leaves in the variable.
            instanceDataTable.TableName = "T_MENU";
            string szErrorText = String.Empty;

            // Only -1 counts as a service failure. Any other reply, 0 included, lets the rows be
            // read.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllMenuRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.MenuData menuData = new MRXConfigData.MenuData();

                    // Columns are read by position, not by name, so the service's column order
                    // must be 0 ID, 1 PageID, 2 OptionID, 3 WidgetID. A DBNull cell makes
                    // Convert.ToInt32 throw InvalidCastException, and text such as "abc" throws
                    // FormatException. A fractional double cell is rounded to nearest with halves
                    // to even, so 2.5 gives 2 and 3.5 gives 4.
                    menuData.ID = Convert.ToInt32(instanceDataRow[0]);
                    menuData.PageID = Convert.ToInt32(instanceDataRow[1]);
                    menuData.OptionID = Convert.ToInt32(instanceDataRow[2]);
                    menuData.WidgetID = Convert.ToInt32(instanceDataRow[3]);

                    // Each record is added as soon as its row converts. If a later row throws, the
                    // earlier rows stay in ConfigData while the method returns 0.
                    Instance.ConfigData.AddMenuData(menuData);
                }

                // Reached only after the loop ends, so a table with no rows also yields 1.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            // The exception is logged, not rethrown. The caller sees only the 0 left in nReturn.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadMenuDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads menu option records from nine columns, following the same fill, map, add and 1-or-0
    /// pattern as ReadMenuDBTable.
    /// </summary>
    private int ReadMenuOptionDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            // The name is set only on the local table before it is handed to the service by ref.
            instanceDataTable.TableName = "T_MENU_OPTION";
            string szErrorText = String.Empty;

            // As in the other readers, only a -1 reply skips the rows and leaves the result at 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllMenuOptionRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.MenuOptionData menuOptionData = new MRXConfigData.MenuOptionData();

                    // ID and Value (columns 0 and 2) go through Convert.ToInt32, so a DBNull in
                    // either throws and ends the whole read with 0.
                    menuOptionData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Text columns use ToString. DBNull.ToString returns an empty string, so a
                    // null Option, Text, Tag or disclaimer cell becomes "" instead of stopping the
                    // read.
                    menuOptionData.Option = instanceDataRow[1].ToString();
                    menuOptionData.Value = Convert.ToInt32(instanceDataRow[2]);
                    menuOptionData.Text = instanceDataRow[3].ToString();
                    menuOptionData.Tag = instanceDataRow[4].ToString();
                    menuOptionData.OptionsText = instanceDataRow[5].ToString();
                    menuOptionData.OptionsTag = instanceDataRow[6].ToString();
                    // Column 8 is the last one read. A table with fewer than nine columns throws
                    // IndexOutOfRangeException at the first missing index, and the read returns 0.
                    menuOptionData.DisclaimerText = instanceDataRow[7].ToString();
                    menuOptionData.DisclaimerTag = instanceDataRow[8].ToString();
                    // One MenuOptionData is added per row, in row order.
                    Instance.ConfigData.AddMenuOptionData(menuOptionData);
                }

                // Reached only when every row converted.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadMenuOptionDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads menu page records from five columns: integer ID and Value at positions 0 and 2, and
    /// text at positions 1, 3 and 4.
    /// </summary>
    private int ReadMenuPageDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_MENU_PAGE";
            string szErrorText = String.Empty;

            // A -1 reply leaves the page list untouched and returns 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllMenuPageRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.MenuPageData menuPageData = new MRXConfigData.MenuPageData();

                    menuPageData.ID = Convert.ToInt32(instanceDataRow[0]);
                    menuPageData.Page = instanceDataRow[1].ToString();
                    // Value is the only integer besides ID. A DBNull here aborts the read, while a
                    // DBNull in the text cells becomes "".
                    menuPageData.Value = Convert.ToInt32(instanceDataRow[2]);
                    menuPageData.DefaultText = instanceDataRow[3].ToString();
                    menuPageData.LanguageTag = instanceDataRow[4].ToString();
                    // Records are appended in the order the service returned the rows.
                    Instance.ConfigData.AddMenuPageData(menuPageData);
                }

                // Set only after every row converted.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadMenuPageDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads menu widget records from three columns: integer ID, widget text and integer Value.
    /// </summary>
    private int ReadMenuWidgetDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_MENU_WIDGET";
            string szErrorText = String.Empty;

            // Same -1 test as the other readers.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllMenuWidgetRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.MenuWidgetData menuWidgetData = new MRXConfigData.MenuWidgetData();

                    // Columns 0 and 2 are integers. Column 1 is kept as text.
                    menuWidgetData.ID = Convert.ToInt32(instanceDataRow[0]);
                    menuWidgetData.Widget = instanceDataRow[1].ToString();
                    menuWidgetData.Value = Convert.ToInt32(instanceDataRow[2]);
                    // Added per row, so rows converted before a failure stay in ConfigData.
                    Instance.ConfigData.AddMenuWidgetData(menuWidgetData);
                }

                // 1 only after the loop finishes.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadMenuWidgetDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads the main configuration records, 20 columns per row, in the same pattern as the other
    /// readers. Only ReadConfigModeDBTable maps more columns.
    /// </summary>
    private int ReadConfigDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG";
            string szErrorText = String.Empty;

            // A -1 reply skips the rows and returns 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigData configData = new MRXConfigData.ConfigData();

                    // Columns 0 and 1 are integers. Columns 2 to 4 are kept as text, so ModeID
                    // here is a string, while ReadConfigModeLinkDBTable reads its ModeID with
                    // Convert.ToInt32.
                    configData.ID = Convert.ToInt32(instanceDataRow[0]);
                    configData.Code = Convert.ToInt32(instanceDataRow[1]);
                    configData.Product = instanceDataRow[2].ToString();
                    configData.ModeID = instanceDataRow[3].ToString();
                    configData.RDMDisplay = instanceDataRow[4].ToString();
                    // A flag is true only when the cell's text is exactly "1". The values "0", "",
                    // DBNull, "true" and a boolean cell (whose text is "True") all give false, and
                    // none of them throws.
                    configData.Bluetooth = instanceDataRow[5].ToString() == "1" ? true : false;
                    configData.Iloc = instanceDataRow[6].ToString() == "1" ? true : false;
                    configData.PowerDepth = instanceDataRow[7].ToString() == "1" ? true : false;
                    // Columns 8 to 19 are integers, converted one by one. The first that cannot
                    // convert aborts the row, and the method returns 0 with the earlier rows
                    // already added.
                    configData.ActivityTimeout = Convert.ToInt32(instanceDataRow[8]);
                    configData.MMCSDHardware = Convert.ToInt32(instanceDataRow[9]);
                    configData.CDStethoscope = Convert.ToInt32(instanceDataRow[10]);
                    configData.GuidanceMode = Convert.ToInt32(instanceDataRow[11]);
                    configData.CalSafe = Convert.ToInt32(instanceDataRow[12]);
                    configData.RedMarker = Convert.ToInt32(instanceDataRow[13]);
                    configData.GPS = Convert.ToInt32(instanceDataRow[14]);
                    configData.DisplayDepthCurrent = Convert.ToInt32(instanceDataRow[15]);
                    configData.AFrame = Convert.ToInt32(instanceDataRow[16]);
                    configData.LogMenu = Convert.ToInt32(instanceDataRow[17]);
                    configData.AntennaNullMenu = Convert.ToInt32(instanceDataRow[18]);
                    configData.AntennaSingleMenu = Convert.ToInt32(instanceDataRow[19]);

                    // One ConfigData record is added per row.
                    Instance.ConfigData.AddConfigData(configData);
                }

                // Reached only when all rows converted.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            // Logged. The caller sees 0.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads mode records, 25 columns per row, mixing integer IDs and flags with three
    /// floating-point values.
    /// </summary>
    private int ReadConfigModeDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_MODE";
            string szErrorText = String.Empty;

            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigModeRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigModeData configModeData = new MRXConfigData.ConfigModeData();

                    // Positions 0 to 24 must follow exactly this order. A table with fewer than 25
                    // columns throws at the first missing index, and the method returns 0.
                    configModeData.ID = Convert.ToInt32(instanceDataRow[0]);
                    configModeData.DspFunctionID = Convert.ToInt32(instanceDataRow[1]);
                    configModeData.PassiveFunctionID = Convert.ToInt32(instanceDataRow[2]);
                    configModeData.ModeIcons = Convert.ToInt32(instanceDataRow[3]);
                    configModeData.CalibrationFrequencyIndexID = Convert.ToInt32(instanceDataRow[4]);
                    configModeData.SignalUnitsID = Convert.ToInt32(instanceDataRow[5]);
                    configModeData.GradientMethodID = Convert.ToInt32(instanceDataRow[6]);
                    // K1, ActiveFrequency and CDRatio are converted with the invariant culture, so
                    // a string cell "2.5" reads as 2.5 on every machine. Under a culture that
                    // writes decimals with a comma, parsing "2.5" without the invariant culture
                    // would not give 2.5.
                    configModeData.K1 = Convert.ToDouble(instanceDataRow[7], System.Globalization.CultureInfo.InvariantCulture);
                    configModeData.PowerSwitchID = Convert.ToInt32(instanceDataRow[8]);
                    configModeData.DepthSwitchID = Convert.ToInt32(instanceDataRow[9]);
                    // Same invariant-culture conversion as K1, here for the active frequency.
                    configModeData.ActiveFrequency = Convert.ToDouble(instanceDataRow[10], System.Globalization.CultureInfo.InvariantCulture);
                    configModeData.CDEnabled = Convert.ToInt32(instanceDataRow[11]);
                    // Third and last double column. The remaining columns return to
                    // Convert.ToInt32.
                    configModeData.CDRatio = Convert.ToDouble(instanceDataRow[12], System.Globalization.CultureInfo.InvariantCulture);
                    configModeData.Decimation = Convert.ToInt32(instanceDataRow[13]);
                    configModeData.ActiveSincOrder = Convert.ToInt32(instanceDataRow[14]);
                    configModeData.FIRBandwidth = Convert.ToInt32(instanceDataRow[15]);
                    configModeData.LOTracking = Convert.ToInt32(instanceDataRow[16]);
                    configModeData.SignalPathID = Convert.ToInt32(instanceDataRow[17]);
                    // Stored as an integer. A double cell such as 32768.5 is rounded half to even
                    // to 32768, not rejected, while a string cell "32768.5" throws
                    // FormatException.
                    configModeData.IntermediateFrequency = Convert.ToInt32(instanceDataRow[18]);
                    configModeData.FPGAPreScalar = Convert.ToInt32(instanceDataRow[19]);
                    configModeData.WaveformID = Convert.ToInt32(instanceDataRow[20]);
                    configModeData.TransformID = Convert.ToInt32(instanceDataRow[21]);
                    configModeData.AlphanumericIndicatorID = Convert.ToInt32(instanceDataRow[22]);
                    configModeData.SoundID = Convert.ToInt32(instanceDataRow[23]);
                    // Column 24 is the last one read. Any further columns in the table are
                    // ignored.
                    configModeData.MenuOptionID = Convert.ToInt32(instanceDataRow[24]);
                    
                    // One ConfigModeData is added per row, in row order.
                    Instance.ConfigData.AddConfigModeData(configModeData);
                }

                // 1 only when every row converted.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            // Logged and swallowed. The method returns 0.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigModeDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads links between configurations and modes, 12 integer columns per row. Every column uses
    /// Convert.ToInt32, so a DBNull in any cell ends the read with 0.
    /// </summary>
    private int ReadConfigModeLinkDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_MODE_LINK";
            string szErrorText = String.Empty;

            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigModeLinkRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigModeLinkData configModeLinkData = new MRXConfigData.ConfigModeLinkData();

                    configModeLinkData.ID = Convert.ToInt32(instanceDataRow[0]);
                    configModeLinkData.ConfigID = Convert.ToInt32(instanceDataRow[1]);
                    configModeLinkData.ModeID = Convert.ToInt32(instanceDataRow[2]);
                    // Five antenna mode IDs sit in columns 3 to 7 and the count in column 8. The
                    // reader stores all five and the count as given, without checking one against
                    // the other.
                    configModeLinkData.AntennaMode1ID = Convert.ToInt32(instanceDataRow[3]);
                    configModeLinkData.AntennaMode2ID = Convert.ToInt32(instanceDataRow[4]);
                    configModeLinkData.AntennaMode3ID = Convert.ToInt32(instanceDataRow[5]);
                    configModeLinkData.AntennaMode4ID = Convert.ToInt32(instanceDataRow[6]);
                    configModeLinkData.AntennaMode5ID = Convert.ToInt32(instanceDataRow[7]);
                    configModeLinkData.AntennaModeCount = Convert.ToInt32(instanceDataRow[8]);
                    configModeLinkData.FrequencyEnabled = Convert.ToInt32(instanceDataRow[9]);
                    configModeLinkData.CompassEnabled = Convert.ToInt32(instanceDataRow[10]);
                    configModeLinkData.HWHighGainEnabled = Convert.ToInt32(instanceDataRow[11]);                    

                    // Added per row. Earlier rows stay added if a later one throws.
                    Instance.ConfigData.AddConfigModeLinkData(configModeLinkData);
                }

                // Set after the loop completes.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigModeLinkDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads links between configurations and markers, five integer columns per row.
    /// </summary>
    private int ReadConfigMarkerLinkDBTable()
    {
        int nReturn = 0;
        
        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_MARKER_LINK";
            string szErrorText = String.Empty;

            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigMarkerLinkRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigMarkerLinkData configMarkerLinkData = new MRXConfigData.ConfigMarkerLinkData();

                    configMarkerLinkData.ID = Convert.ToInt32(instanceDataRow[0]);
                    configMarkerLinkData.ConfigID = Convert.ToInt32(instanceDataRow[1]);
                    configMarkerLinkData.MarkerID = Convert.ToInt32(instanceDataRow[2]);
                    // Available and Enabled are kept as integers, unlike the "1"-string flags in
                    // ReadConfigDBTable.
                    configMarkerLinkData.Available = Convert.ToInt32(instanceDataRow[3]);
                    configMarkerLinkData.Enabled = Convert.ToInt32(instanceDataRow[4]);

                    // Each link record is appended in row order.
                    Instance.ConfigData.AddConfigMarkerLinkData(configMarkerLinkData);
                }

                // 1 only after all rows converted.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigMarkerLinkDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads links between configurations and menu options, with a default value per link, in four
    /// integer columns.
    /// </summary>
    private int ReadConfigFeatureLinkDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_FEATURE_LINK";
            string szErrorText = String.Empty;

            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigFeatureLinkRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigFeatureLinkData configFeatureLinkData = new MRXConfigData.ConfigFeatureLinkData();

                    configFeatureLinkData.ID = Convert.ToInt32(instanceDataRow[0]);
                    configFeatureLinkData.ConfigID = Convert.ToInt32(instanceDataRow[1]);
                    configFeatureLinkData.MenuOptionID = Convert.ToInt32(instanceDataRow[2]);
                    // Default is read like the other columns, so a DBNull here also aborts the
                    // read with 0.
                    configFeatureLinkData.Default = Convert.ToInt32(instanceDataRow[3]);

                    // Added per row.
                    Instance.ConfigData.AddConfigFeatureLinkData(configFeatureLinkData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigFeatureLinkDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads alphanumeric lookup records: integer ID, text and integer Value.
    /// </summary>
    private int ReadConfigAlphanumericDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_ALPHANUMERIC";
            string szErrorText = String.Empty;

            // A -1 reply skips the rows and returns 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigAlphanumericRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigAlphanumericData configAlphanumericData = new MRXConfigData.ConfigAlphanumericData();

                    configAlphanumericData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // A DBNull text cell becomes "", while the integer columns 0 and 2 throw on
                    // DBNull.
                    configAlphanumericData.Alphanumeric = instanceDataRow[1].ToString();
                    configAlphanumericData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigAlphanumericData(configAlphanumericData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigAlphanumericDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads antenna mode lookup records: integer ID, mode text and integer Value.
    /// </summary>
    private int ReadConfigAntennaModeDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_ANTENNA_MODE";
            string szErrorText = String.Empty;

            // Same -1 failure test.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigAntennaModeRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigAntennaModeData configAntennaModeData = new MRXConfigData.ConfigAntennaModeData();

                    configAntennaModeData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Mode is kept as text. Value holds the integer.
                    configAntennaModeData.Mode = instanceDataRow[1].ToString();
                    configAntennaModeData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added in row order.
                    Instance.ConfigData.AddConfigAntennaModeData(configAntennaModeData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigAntennaModeDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads calibration frequency index lookup records: integer ID, name text and integer Value.
    /// </summary>
    private int ReadConfigCalibrationFrequencyIndexDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_CALIBRATION_FREQUENCY_INDEX";
            string szErrorText = String.Empty;

            // A -1 reply skips the rows and returns 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigCalibrationFrequencyIndexRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigCalibrationFrequencyIndexData configCalibrationFrequencyIndexData = new MRXConfigData.ConfigCalibrationFrequencyIndexData();

                    configCalibrationFrequencyIndexData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Name is taken with ToString, so DBNull gives "".
                    configCalibrationFrequencyIndexData.Name = instanceDataRow[1].ToString();
                    configCalibrationFrequencyIndexData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigCalibrationFrequencyIndexData(configCalibrationFrequencyIndexData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigCalibrationFrequencyIndexDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads depth switch lookup records: integer ID, switch text and integer Value.
    /// </summary>
    private int ReadConfigDepthSwitchDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_DEPTH_SWITCH";
            string szErrorText = String.Empty;

            // Same -1 failure test.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigDepthSwitchRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigDepthSwitchData configDepthSwitchData = new MRXConfigData.ConfigDepthSwitchData();

                    configDepthSwitchData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Switch is text. ID and Value go through Convert.ToInt32.
                    configDepthSwitchData.Switch = instanceDataRow[1].ToString();
                    configDepthSwitchData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigDepthSwitchData(configDepthSwitchData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigDepthSwitchDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads DSP function lookup records: integer ID, function text and integer Value.
    /// </summary>
    private int ReadConfigDSPFunctionDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_DSP_FUNCTION";
            string szErrorText = String.Empty;

            // A -1 reply leaves the result at 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigDspFunctionRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigDspFunctionData configDSPFunctionData = new MRXConfigData.ConfigDspFunctionData();

                    configDSPFunctionData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Function text is taken with ToString, so DBNull gives "".
                    configDSPFunctionData.Function = instanceDataRow[1].ToString();
                    configDSPFunctionData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigDspFunctionData(configDSPFunctionData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigDSPFunctionDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads FIR bandwidth lookup records: integer ID, bandwidth text and integer Value.
    /// </summary>
    private int ReadConfigFIRBandwidthDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_FIR_BANDWIDTH";
            string szErrorText = String.Empty;

            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigFIRBandwidthRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigFirBandwidthData configFirBandwidthData = new MRXConfigData.ConfigFirBandwidthData();

                    configFirBandwidthData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Bandwidth is kept as text here, while ReadConfigModeDBTable reads its
                    // FIRBandwidth column as an integer.
                    configFirBandwidthData.Bandwidth = instanceDataRow[1].ToString();
                    configFirBandwidthData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigFirBandwidthData(configFirBandwidthData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            // The log tag spells the name with Fir rather than FIR, so search logs for that
            // spelling.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigFirBandwidthDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads gradient method lookup records: integer ID, method text and integer Value.
    /// </summary>
    private int ReadConfigGradientMethodDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_GRADIENT_METHOD";
            string szErrorText = String.Empty;

            // Same -1 failure test.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigGradientMethodRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigGradientMethodData configGradientMethodData = new MRXConfigData.ConfigGradientMethodData();

                    configGradientMethodData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Method is text. The other two columns are integers.
                    configGradientMethodData.Method = instanceDataRow[1].ToString();
                    configGradientMethodData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigGradientMethodData(configGradientMethodData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigGradientMethodDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads passive function lookup records: integer ID, function text and integer Value.
    /// </summary>
    private int ReadConfigPassiveFunctionDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_PASSIVE_FUNCTION";
            string szErrorText = String.Empty;

            // A -1 reply skips the rows.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigPassiveFunctionRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigPassiveFunctionData configPassiveFunctionData = new MRXConfigData.ConfigPassiveFunctionData();

                    configPassiveFunctionData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Function text comes from ToString, so DBNull gives "".
                    configPassiveFunctionData.Function = instanceDataRow[1].ToString();
                    configPassiveFunctionData.Value = Convert.ToInt32(instanceDataRow[2]);
                    // Added per row, in row order.
                    Instance.ConfigData.AddConfigPassiveFunctionData(configPassiveFunctionData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigPassiveFunctionDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads power switch lookup records: integer ID, switch text and integer Value.
    /// </summary>
    private int ReadConfigPowerSwitchDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_POWER_SWITCH";
            string szErrorText = String.Empty;

            // Same -1 failure test.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigPowerSwitchRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigPowerSwitchData configPowerSwitchData = new MRXConfigData.ConfigPowerSwitchData();

                    configPowerSwitchData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Switch is text. ID and Value are integers.
                    configPowerSwitchData.Switch = instanceDataRow[1].ToString();
                    configPowerSwitchData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigPowerSwitchData(configPowerSwitchData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigPowerSwitchDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads signal path lookup records: integer ID, signal text and integer Value.
    /// </summary>
    private int ReadConfigSignalPathDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_SIGNAL_PATH";
            string szErrorText = String.Empty;

            // A -1 reply leaves the result at 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigSignalPathRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigSignalPathData configSignalPathData = new MRXConfigData.ConfigSignalPathData();

                    configSignalPathData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Signal text comes from ToString, so DBNull gives "".
                    configSignalPathData.Signal = instanceDataRow[1].ToString();
                    configSignalPathData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigSignalPathData(configSignalPathData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigSignalPathDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads signal units lookup records: integer ID, units text and integer Value.
    /// </summary>
    private int ReadConfigSignalUnitsDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_SIGNAL_UNITS";
            string szErrorText = String.Empty;

            // Same -1 failure test.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigSignalUnitsRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigSignalUnitsData configSignalUnitsData = new MRXConfigData.ConfigSignalUnitsData();

                    configSignalUnitsData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Units is text. ID and Value are integers.
                    configSignalUnitsData.Units = instanceDataRow[1].ToString();
                    configSignalUnitsData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigSignalUnitsData(configSignalUnitsData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigSignalUnitsDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads sound lookup records: integer ID, sound text and integer Value.
    /// </summary>
    private int ReadConfigSoundDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_SOUND";
            string szErrorText = String.Empty;

            // A -1 reply skips the rows.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigSoundRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigSoundData configSoundData = new MRXConfigData.ConfigSoundData();

                    configSoundData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Sound text comes from ToString, so DBNull gives "".
                    configSoundData.Sound = instanceDataRow[1].ToString();
                    configSoundData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigSoundData(configSoundData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigSoundDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads transform lookup records: integer ID, transform text and integer Value.
    /// </summary>
    private int ReadConfigTransformDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_TRANSFORM";
            string szErrorText = String.Empty;

            // Same -1 failure test.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigTransformRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigTransformData configTransformData = new MRXConfigData.ConfigTransformData();

                    configTransformData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Transform is text. The other two columns are integers.
                    configTransformData.Transform = instanceDataRow[1].ToString();
                    configTransformData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigTransformData(configTransformData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigTransformDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads waveform lookup records: integer ID, waveform text and integer Value.
    /// </summary>
    private int ReadConfigWaveformDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_CONFIG_WAVEFORM";
            string szErrorText = String.Empty;

            // A -1 reply leaves the result at 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllConfigWaveformRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.ConfigWaveformData configWaveformData = new MRXConfigData.ConfigWaveformData();

                    configWaveformData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Waveform text comes from ToString, so DBNull gives "".
                    configWaveformData.Waveform = instanceDataRow[1].ToString();
                    configWaveformData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddConfigWaveformData(configWaveformData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigWaveformDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads marker lookup records: integer ID, marker text and integer Value.
    /// </summary>
    private int ReadMarkerDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_MARKER";
            string szErrorText = String.Empty;

            // Same -1 failure test.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllMarkerRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.MarkerData markerData = new MRXConfigData.MarkerData();

                    markerData.ID = Convert.ToInt32(instanceDataRow[0]);
                    // Marker is text. ID and Value are integers.
                    markerData.Marker = instanceDataRow[1].ToString();
                    markerData.Value = Convert.ToInt32(instanceDataRow[2]);

                    // Added per row.
                    Instance.ConfigData.AddMarkerData(markerData);
                }

                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadMarkerDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads mode-marker records from five integer columns: ID, mode ID, marker ID, ADC sample and
    /// repeat control.
    /// </summary>
    private int ReadMarkerModeDBTable()
    {
        int nReturn = 0;

        try
        {
            //Create data table and populate from web service
            DataTable instanceDataTable = new DataTable();
            instanceDataTable.TableName = "T_MARKER_MODE";
            string szErrorText = String.Empty;

            // A -1 reply skips the rows and returns 0.
            if (WebServiceInterface.WebServiceInterface.Instance.GetAllMarkerModeRecords(ref instanceDataTable, ref szErrorText) != -1)
            {
                //Populate MRXConfigData object
                foreach (DataRow instanceDataRow in instanceDataTable.Rows)
                {
                    MRXConfigData.MarkerModeData markerModeData = new MRXConfigData.MarkerModeData();

                    markerModeData.ID = Convert.ToInt32(instanceDataRow[0]);
                    markerModeData.ModeID = Convert.ToInt32(instanceDataRow[1]);
                    markerModeData.MarkerID = Convert.ToInt32(instanceDataRow[2]);
                    // AdcSample and RepeatControl are read like the IDs, so a DBNull in either
                    // aborts the read.
                    markerModeData.AdcSample = Convert.ToInt32(instanceDataRow[3]);
                    markerModeData.RepeatControl = Convert.ToInt32(instanceDataRow[4]);

                    // Added per row. This is the last of the 25 readers called by
                    // ReadConfigDatabase.
                    Instance.ConfigData.AddMarkerModeData(markerModeData);
                }

                // 1 only after all rows converted.
                nReturn = 1;
            }
        }
        catch (Exception ex)
        {
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadMarkerModeDBTable", ex);
        }
        return nReturn;
    }

    /// <summary>
    /// Loads the configuration tables (version, menus, configurations, markers) from the web
    /// service into ConfigData and, when every table was read, writes them to the configuration
    /// file. Returns true only then; ConfigData is cleared first, so after a failure it holds only
    /// the tables read until then.
    /// </summary>
    public bool ReadConfigDatabase()
    {
        // Everything below runs inside one try. An exception from Clear or Write is logged and
        // ends in the false at the bottom.
        try
        {
            // Cleared before any reader runs, so this load starts from an emptied object instead
            // of adding to rows from an earlier call.
            mConfigData.Clear();

            // Only a -1 service reply stops the load here. A version conversion error returns 0,
            // and the tables are still read.
            if (ReadProductVersion() == -1)
                return false;

            // Every table is read even after one fails, so each failure is logged.
            int[] tableResults =
            {
                ReadMenuDBTable(),
                ReadMenuOptionDBTable(),
                ReadMenuPageDBTable(),
                ReadMenuWidgetDBTable(),
                ReadConfigDBTable(),
                ReadConfigModeDBTable(),
                ReadConfigModeLinkDBTable(),
                ReadConfigMarkerLinkDBTable(),
                ReadConfigFeatureLinkDBTable(),
                ReadConfigAlphanumericDBTable(),
                ReadConfigAntennaModeDBTable(),
                ReadConfigCalibrationFrequencyIndexDBTable(),
                ReadConfigDepthSwitchDBTable(),
                ReadConfigDSPFunctionDBTable(),
                ReadConfigFIRBandwidthDBTable(),
                ReadConfigGradientMethodDBTable(),
                ReadConfigPassiveFunctionDBTable(),
                ReadConfigPowerSwitchDBTable(),
                ReadConfigSignalPathDBTable(),
                ReadConfigSignalUnitsDBTable(),
                ReadConfigSoundDBTable(),
                ReadConfigTransformDBTable(),
                ReadConfigWaveformDBTable(),
                ReadMarkerDBTable(),
                ReadMarkerModeDBTable()
            };

            // Each reader returns 1 or 0, so any 0 fails the load. For results {1, 1, 0, 1, ...},
            // Exists finds the 0, the method returns false and Write is skipped, leaving
            // ConfigData partly filled.
            if (Array.Exists(tableResults, tableResult => tableResult != 1))
                return false;

            // Reached only when all 25 readers returned 1. Write saves the freshly loaded
            // ConfigData.
            mConfigData.Write();
            // True only after Write returned without throwing.
            return true;
        }
        catch (Exception ex)
        {
            // Logged and swallowed. The method falls through to return false.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigDatabase", ex);
        }
        return false;
    }

    /// <summary>
    /// Loads ConfigData from the configuration file when that file exists. Unlike
    /// ReadConfigDatabase, it does not clear ConfigData first. Unlike the survey, option and
    /// calibration loaders, it makes no backup recovery attempt.
    /// </summary>
    public bool ReadConfigFile()
    {
        //Path For Config Data File
        string szMrxConfigFile = FileManagement.GetFilePath(FileManagement.FileType.Configuration, true);

        // GetFilePath ran above, outside this try, so an exception from it reaches the caller
        // instead of the exception log.
        try
        {
            // A missing file returns false, with ConfigData left as it was.
            if (System.IO.File.Exists(szMrxConfigFile))
            {
                // Passed by ref, so Read can replace mConfigData with a new object. Its bool
                // result is returned unchanged.
                return MRXConfigData.MRXConfigData.Read(szMrxConfigFile, ref mConfigData);
            }    
        }
        catch (Exception ex)
        {
            // Logged. The method returns false.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadConfigFile", ex);
        }
        return false;
    }

    /// <summary>
    /// Loads survey data from the path the caller gives. If the first read fails, BackupRecover is
    /// called with that path and the file is read once more.
    /// </summary>
    public bool ReadSurveyFile(string szFile)
    {
        try
        {
            // Clearing happens before the existence check, so a missing file still empties
            // SurveyData.
            mSurveyData.Clear();
            bool bReturn = false;

            if (System.IO.File.Exists(szFile))
            {
                // Passed by ref, so Read may replace mSurveyData as well as fill it.
                bReturn = MRXSurveyData.MRXSurveyData.Read(szFile, ref mSurveyData);

                // On a failed first read, BackupRecover is called with szFile and Read runs a
                // second time. That second result is returned, whatever it is. No check for a
                // backup file is made here, unlike ReadOptionFile.
                if (!bReturn)
                {
                    Utilities.Utilities.BackupRecover(szFile);
                    //reload original file after recover
                    bReturn = MRXSurveyData.MRXSurveyData.Read(szFile, ref mSurveyData);
                }
            }

            // False when the file was missing or both reads failed.
            return bReturn;
        }
        catch (Exception ex)
        {
            // Logged. The method returns false.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadSurveyFile", ex);
        }
        return false;
    }

    /// <summary>
    /// Loads option data from the setup-tab settings file. When that file is missing or its read
    /// fails, and a backup exists, BackupRecover runs and the file is read once more.
    /// </summary>
    public bool ReadOptionFile()
    {
        try
        {
            // Passes false as the second argument, whereas ReadConfigFile's call passes true.
            string szMrxOptionFile = FileManagement.GetFilePath(FileManagement.FileType.SetupTabSettings, false);

            bool bReturn = false;

            if (System.IO.File.Exists(szMrxOptionFile))
            {
                // Read receives mOptionData by ref, so it may replace the object.
                bReturn = MRXOptionData.MRXOptionData.Read(szMrxOptionFile, ref mOptionData);
            }
            // This branch also runs when the file was missing. So, unlike the survey and
            // calibration loaders, a missing option file is still recovered if a backup exists.
            if (!bReturn)
            {
                //Recover Option File from backup
                if (System.IO.File.Exists(FileManagement.GetBackupFilePath(FileManagement.FileType.SetupTabSettings)))
                {
                    // Recovery is called with the main file path, while the existence check above
                    // asked FileManagement for the backup path.
                    Utilities.Utilities.BackupRecover(szMrxOptionFile);

                    // The result of this second read is what the method returns.
                    bReturn = MRXOptionData.MRXOptionData.Read(szMrxOptionFile, ref mOptionData);
                }
            }

            // False when neither the file nor a recovered copy could be read.
            return bReturn;
        }
        catch (Exception ex)
        {
            // Logged. The method returns false.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadOptionFile", ex);
        }
        return false;
    }

    /// <summary>
    /// Loads calibration data with the same read, recover and read-again sequence as
    /// ReadSurveyFile, but from the fixed calibration path and without clearing the object first.
    /// </summary>
    public bool ReadCalibrationFile()
    {
        try
        {
            string szCalibrationFile = FileManagement.GetFilePath(FileManagement.FileType.Calibration, false);

            bool bReturn = false;

            // A missing calibration file returns false without trying recovery.
            if (System.IO.File.Exists(szCalibrationFile))
            {
                bReturn = MRXCalibrationData.MRXCalibrationData.Read(szCalibrationFile, ref mCalibrationData);

                // Only a failed read of an existing file leads to BackupRecover and a second read,
                // whose result is returned.
                if (!bReturn)
                {
                    Utilities.Utilities.BackupRecover(szCalibrationFile);
                    //reload original file after recover
                    bReturn = MRXCalibrationData.MRXCalibrationData.Read(szCalibrationFile, ref mCalibrationData);
                }
            }

            // False when the file was missing or both reads failed.
            return bReturn;
        }
        catch (Exception ex)
        {
            // Logged. The method returns false.
            ExceptionLog.ExceptionLog.Instance.Write("MRXData.ReadCalibrationFile", ex);
        }
        return false;
    }

    /// <summary>
    /// Read and write access to the shared configuration object. Assigning a new object here
    /// redirects every table reader, since they reach the data through Instance.ConfigData.
    /// Assigning null makes the next ReadConfigDatabase throw at Clear, which it logs before
    /// returning false.
    /// </summary>
    public MRXConfigData.MRXConfigData ConfigData
    {
        get { return mConfigData; }
        set
        {
            mConfigData = value;
        }
    }

    /// <summary>
    /// Assigning null makes the next ReadSurveyFile throw at Clear, which it logs before returning
    /// false.
    /// </summary>
    public MRXSurveyData.MRXSurveyData SurveyData
    {
        get { return mSurveyData; }
        set
        {
            mSurveyData = value;
        }
    }

    /// <summary>
    /// The object assigned here is the one ReadOptionFile passes to Read by ref.
    /// </summary>
    public MRXOptionData.MRXOptionData OptionData
    {
        get { return mOptionData; }
        set
        {
            mOptionData = value;
        }
    }

    /// <summary>
    /// The object assigned here is the one ReadCalibrationFile passes to Read by ref.
    /// </summary>
    public MRXCalibrationData.MRXCalibrationData CalibrationData
    {
        get { return mCalibrationData; }
        set
        {
            mCalibrationData = value;
        }
    }
}
}
