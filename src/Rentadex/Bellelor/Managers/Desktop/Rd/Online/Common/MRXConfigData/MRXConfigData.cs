/*
 * Holds one configuration set as a header, a version record and 25 typed record lists for menus,
 * configuration options and markers, and moves the whole set to and from a file with
 * BinaryFormatter. Callers fill the lists through the Add methods or the list properties. Write
 * then serializes the object through GetObjectData, which stores each list and each version field
 * under a fixed key. The static Read rebuilds an instance through the serialization constructor,
 * which must ask for exactly the same keys. FindMenuDetails joins menu rows to page, option and
 * widget rows by ID. Most members log failures to ExceptionLog and carry on; the serialization
 * constructor rethrows instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Reflection;
using System.IO;
using CommonData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
    using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;
    /// <summary>
    /// Implementing ISerializable makes GetObjectData and the (SerializationInfo, StreamingContext)
    /// constructor a matched pair. Every key written in one must be read under the same name and
    /// type in the other, so adding, renaming or removing a list means changing both places. Files
    /// already written keep the old key set.
    /// </summary>
    [Serializable]
    public class MRXConfigData : ISerializable
    {
        #region Member Variables

        /// <summary>
        /// Written whole under the "Header" key and, unlike every other member, left untouched by
        /// Clear.
        /// </summary>
        private CommonData.HeaderData mHeader;
		/// <summary>
		/// Not serialized as one object: its date, major, minor and four strings each go under
		/// their own key. The serialization constructor builds a fresh Version and refills it field
		/// by field.
		/// </summary>
		private CommonData.Version mVersion;

        /// <summary>
        /// FindMenuDetails treats MenuData rows as links: each row's OptionID, PageID and WidgetID
        /// are matched against the ID of a row in the option, page and widget lists.
        /// </summary>
        private List<MenuData> mMenuData;
        private List<MenuOptionData> mMenuOptionData;
        private List<MenuPageData> mMenuPageData;
        private List<MenuWidgetData> mMenuWidgetData;

        /// <summary>
        /// Serialized under the key "ConfigurationData", not under the property name.
        /// </summary>
        private List<ConfigData> mConfigData;

        /// <summary>
        /// Serialized under the key "ConfigList", which differs from both the field and the
        /// property name; keep that key if the field is renamed.
        /// </summary>
        private List<ConfigModeData> mConfigModeData;
        private List<ConfigModeLinkData> mConfigModeLinkData;
        private List<ConfigFeatureLinkData> mConfigFeatureLinkData;
        private List<ConfigMarkerLinkData> mConfigMarkerLinkData;

        /// <summary>
        /// Each list in this group, and the two marker lists below, is stored under a key equal to
        /// its property name.
        /// </summary>
        private List<ConfigAlphanumericData> mConfigAlphanumericData;
        private List<ConfigAntennaModeData> mConfigAntennaModeData;
        private List<ConfigCalibrationFrequencyIndexData> mConfigCalibrationFrequencyIndexData;
        private List<ConfigDepthSwitchData> mConfigDepthSwitchData;
        private List<ConfigDspFunctionData> mConfigDspFunctionData;
        private List<ConfigFirBandwidthData> mConfigFirBandwidthData;
        private List<ConfigGradientMethodData> mConfigGradientMethodData;
        private List<ConfigPassiveFunctionData> mConfigPassiveFunctionData;
        private List<ConfigPowerSwitchData> mConfigPowerSwitchData;
        private List<ConfigSignalPathData> mConfigSignalPathData;
        private List<ConfigSignalUnitsData> mConfigSignalUnitsData;
        private List<ConfigSoundData> mConfigSoundData;
        private List<ConfigTransformData> mConfigTransformData;
        private List<ConfigWaveformData> mConfigWaveformData;

        private List<MarkerData> mMarkerData;
        private List<MarkerModeData> mMarkerModeData;

        #endregion

        #region Constructor

        /// <summary>
        /// Starts every list empty, so the Add methods, Clear and Debug can be called at once
        /// without null checks. A failure here is logged and swallowed, which can leave later
        /// fields null.
        /// </summary>
        public MRXConfigData()
        {
            try
            {   
                // The header name and the two unsigned values are fixed literals; a deserialized
                // instance takes its header from the file instead.
                mHeader = new CommonData.HeaderData("Configuration", 1u, 0u);
                mVersion = new CommonData.Version();

                mMenuData = new List<MenuData>();
                mMenuOptionData = new List<MenuOptionData>();
                mMenuPageData = new List<MenuPageData>();
                mMenuWidgetData = new List<MenuWidgetData>();
                
                mConfigData = new List<ConfigData>();

                mConfigModeData = new List<ConfigModeData>();
                mConfigModeLinkData = new List<ConfigModeLinkData>();
                mConfigFeatureLinkData = new List<ConfigFeatureLinkData>();
                mConfigMarkerLinkData = new List<ConfigMarkerLinkData>();

                mConfigAlphanumericData = new List<ConfigAlphanumericData>();
                mConfigAntennaModeData = new List<ConfigAntennaModeData>();
                mConfigCalibrationFrequencyIndexData = new List<ConfigCalibrationFrequencyIndexData>();
                mConfigDepthSwitchData = new List<ConfigDepthSwitchData>();
                mConfigDspFunctionData = new List<ConfigDspFunctionData>();
                mConfigFirBandwidthData = new List<ConfigFirBandwidthData>();
                mConfigGradientMethodData = new List<ConfigGradientMethodData>();
                mConfigPassiveFunctionData = new List<ConfigPassiveFunctionData>();
                mConfigPowerSwitchData = new List<ConfigPowerSwitchData>();
                mConfigSignalPathData = new List<ConfigSignalPathData>();
                mConfigSignalUnitsData = new List<ConfigSignalUnitsData>();
                mConfigSoundData = new List<ConfigSoundData>();
                mConfigTransformData = new List<ConfigTransformData>();
                mConfigWaveformData = new List<ConfigWaveformData>();

                mMarkerData = new List<MarkerData>();
                mMarkerModeData = new List<MarkerModeData>();
            }
            catch (Exception exError)
            {
                ExceptionLog.Instance.Write("MRXConfigData.MRXConfigData", exError);
            }
        }

        /// <summary>
        /// Called by BinaryFormatter during Deserialize, never directly. It reads each key that
        /// GetObjectData wrote. SerializationInfo throws when a key is absent or cannot be
        /// converted, so a file lacking any one of these keys cannot be loaded.
        /// </summary>
        public MRXConfigData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                mHeader = (CommonData.HeaderData)info.GetValue("Header", typeof(CommonData.HeaderData));
				// Version is rebuilt here rather than read as a whole, matching the separate keys
				// that GetObjectData writes for it.
				mVersion = new CommonData.Version();
				mVersion.date = ((CommonData.Date)info.GetValue("Date", typeof (CommonData.Date)));
				// Major and minor are read as 16-bit integers.
				mVersion.major = info.GetInt16("Major");
				mVersion.minor = info.GetInt16("Minor");
				mVersion.description = info.GetString("Description");
				mVersion.installer = info.GetString("Installer");
				mVersion.product = info.GetString("Product");
				mVersion.releaseNotes = info.GetString("ReleaseNotes");

                // The lists are taken as deserialized; their contents come from the file as they
                // are, with no checks for duplicates or broken ID links.
                mMenuData = (List<MenuData>)info.GetValue("MenuData", typeof(List<MenuData>));
                mMenuOptionData = (List<MenuOptionData>)info.GetValue("MenuOptionData", typeof(List<MenuOptionData>));
                mMenuPageData = (List<MenuPageData>)info.GetValue("MenuPageData", typeof(List<MenuPageData>));
                mMenuWidgetData = (List<MenuWidgetData>)info.GetValue("MenuWidgetData", typeof(List<MenuWidgetData>));

                mConfigData = (List<ConfigData>)info.GetValue("ConfigurationData", typeof(List<ConfigData>));

                // "ConfigList" is the key under which GetObjectData stores the mode list.
                mConfigModeData = (List<ConfigModeData>)info.GetValue("ConfigList", typeof(List<ConfigModeData>));
                mConfigModeLinkData = (List<ConfigModeLinkData>)info.GetValue("ConfigModeLinkData", typeof(List<ConfigModeLinkData>));
                mConfigFeatureLinkData = (List<ConfigFeatureLinkData>)info.GetValue("ConfigFeatureLinkData", typeof(List<ConfigFeatureLinkData>));
                mConfigMarkerLinkData = (List<ConfigMarkerLinkData>)info.GetValue("ConfigMarkerLinkData", typeof(List<ConfigMarkerLinkData>));

                mConfigAlphanumericData = (List<ConfigAlphanumericData>)info.GetValue("ConfigAlphanumericData", typeof(List<ConfigAlphanumericData>));
                mConfigAntennaModeData = (List<ConfigAntennaModeData>)info.GetValue("ConfigAntennaModeData", typeof(List<ConfigAntennaModeData>));
                mConfigCalibrationFrequencyIndexData = (List<ConfigCalibrationFrequencyIndexData>)info.GetValue("ConfigCalibrationFrequencyIndexData", typeof(List<ConfigCalibrationFrequencyIndexData>));
                mConfigDepthSwitchData = (List<ConfigDepthSwitchData>)info.GetValue("ConfigDepthSwitchData", typeof(List<ConfigDepthSwitchData>));
                mConfigDspFunctionData = (List<ConfigDspFunctionData>)info.GetValue("ConfigDspFunctionData", typeof(List<ConfigDspFunctionData>));
                mConfigFirBandwidthData = (List<ConfigFirBandwidthData>)info.GetValue("ConfigFirBandwidthData", typeof(List<ConfigFirBandwidthData>));
                mConfigGradientMethodData = (List<ConfigGradientMethodData>)info.GetValue("ConfigGradientMethodData", typeof(List<ConfigGradientMethodData>));
                mConfigPassiveFunctionData = (List<ConfigPassiveFunctionData>)info.GetValue("ConfigPassiveFunctionData", typeof(List<ConfigPassiveFunctionData>));
                mConfigPowerSwitchData = (List<ConfigPowerSwitchData>)info.GetValue("ConfigPowerSwitchData", typeof(List<ConfigPowerSwitchData>));
                mConfigSignalPathData = (List<ConfigSignalPathData>)info.GetValue("ConfigSignalPathData", typeof(List<ConfigSignalPathData>));
                mConfigSignalUnitsData = (List<ConfigSignalUnitsData>)info.GetValue("ConfigSignalUnitsData", typeof(List<ConfigSignalUnitsData>));
                mConfigSoundData = (List<ConfigSoundData>)info.GetValue("ConfigSoundData", typeof(List<ConfigSoundData>));
                mConfigTransformData = (List<ConfigTransformData>)info.GetValue("ConfigTransformData", typeof(List<ConfigTransformData>));
                mConfigWaveformData = (List<ConfigWaveformData>)info.GetValue("ConfigWaveformData", typeof(List<ConfigWaveformData>));

                mMarkerData = (List<MarkerData>)info.GetValue("MarkerData", typeof(List<MarkerData>));
                mMarkerModeData = (List<MarkerModeData>)info.GetValue("MarkerModeData", typeof(List<MarkerModeData>));
            }
            catch (Exception exError)
            {
                ExceptionLog.Instance.Write("MRXConfigData.MRXConfigData", exError);
                // Rethrowing lets the failure reach Deserialize and then Read's catch, so Read
                // returns false rather than handing back a half-filled object.
                throw;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties the version and all 25 lists in place, but keeps the header and the list
        /// instances themselves. References obtained earlier from the properties therefore see the
        /// lists become empty. If a setter has put null into a list field, the
        /// NullReferenceException is caught and logged, and every list after that one stays
        /// uncleared.
        /// </summary>
        public void Clear()
        {
            try
            {
                // Clear is called on the current Version instance; a Version assigned through the
                // property is the one reset.
                mVersion.Clear();
                
                mMenuData.Clear();
                mMenuOptionData.Clear();
                mMenuPageData.Clear();
                mMenuWidgetData.Clear();

                mConfigData.Clear();

                mConfigModeData.Clear();
                mConfigModeLinkData.Clear();
                mConfigFeatureLinkData.Clear();
                mConfigMarkerLinkData.Clear();

                mConfigAlphanumericData.Clear();
                mConfigAntennaModeData.Clear();
                mConfigCalibrationFrequencyIndexData.Clear();
                mConfigDepthSwitchData.Clear();
                mConfigDspFunctionData.Clear();
                mConfigFirBandwidthData.Clear();
                mConfigGradientMethodData.Clear();
                mConfigPassiveFunctionData.Clear();
                mConfigPowerSwitchData.Clear();
                mConfigSignalPathData.Clear();
                mConfigSignalUnitsData.Clear();
                mConfigSoundData.Clear();
                mConfigTransformData.Clear();
                mConfigWaveformData.Clear();

                mMarkerData.Clear();
                mMarkerModeData.Clear();
            }
            catch (Exception exError)
            {
                ExceptionLog.Instance.Write("MRXConfigData.Clear", exError);
            }
        }

        /// <summary>
        /// Writes the version string and each list's count at Info level through the class logger,
        /// one line per member, in the same order the fields are declared. It has no try block, so
        /// a null list field makes it throw to the caller.
        /// </summary>
        public void Debug()
        {
            log.Info(string.Format("mVersion {0}", mVersion.AsString()));

            log.Info(string.Format("mMenuData {0}", mMenuData.Count));
            log.Info(string.Format("mMenuOptionData {0}", mMenuOptionData.Count));
            log.Info(string.Format("mMenuPageData {0}", mMenuPageData.Count));
            log.Info(string.Format("mMenuWidgetData {0}", mMenuWidgetData.Count));

            log.Info(string.Format("mConfigData {0}", mConfigData.Count));

            log.Info(string.Format("mConfigModeData {0}", mConfigModeData.Count));
            log.Info(string.Format("mConfigModeLinkData {0}", mConfigModeLinkData.Count));
            log.Info(string.Format("mConfigFeatureLinkData {0}", mConfigFeatureLinkData.Count));
            log.Info(string.Format("mConfigMarkerLinkData {0}", mConfigMarkerLinkData.Count));

            log.Info(string.Format("mConfigAlphanumericData {0}", mConfigAlphanumericData.Count));
            log.Info(string.Format("mConfigAntennaModeData {0}", mConfigAntennaModeData.Count));
            log.Info(string.Format("mConfigCalibrationFrequencyIndexData {0}", mConfigCalibrationFrequencyIndexData.Count));
            log.Info(string.Format("mConfigDepthSwitchData {0}", mConfigDepthSwitchData.Count));
            log.Info(string.Format("mConfigDspFunctionData {0}", mConfigDspFunctionData.Count));
            log.Info(string.Format("mConfigFirBandwidthData {0}", mConfigFirBandwidthData.Count));
            log.Info(string.Format("mConfigGradientMethodData {0}", mConfigGradientMethodData.Count));
            log.Info(string.Format("mConfigPassiveFunctionData {0}", mConfigPassiveFunctionData.Count));
            log.Info(string.Format("mConfigPowerSwitchData {0}", mConfigPowerSwitchData.Count));
            log.Info(string.Format("mConfigSignalPathData {0}", mConfigSignalPathData.Count));
            log.Info(string.Format("mConfigSignalUnitsData {0}", mConfigSignalUnitsData.Count));
            log.Info(string.Format("mConfigSoundData {0}", mConfigSoundData.Count));
            log.Info(string.Format("mConfigTransformData {0}", mConfigTransformData.Count));
            log.Info(string.Format("mConfigWaveformData {0}", mConfigWaveformData.Count));

            log.Info(string.Format("mMarkerData {0}", mMarkerData.Count));
            log.Info(string.Format("mMarkerModeData {0}", mMarkerModeData.Count));
        }

        /// <summary>
        /// Loads a configuration file into the caller's variable. data is replaced only when the
        /// file is non-empty and deserializes without error. The return value reports only whether
        /// an exception happened: an existing empty file returns true with data untouched, and any
        /// failure, including a missing file or a constructor rethrow, is logged and returns false.
        /// </summary>
        public static bool Read(string szFile, ref MRXConfigData data)
        {
            try
            {
                // FileShare.ReadWrite lets other handles keep reading or writing the file while it
                // is open here.
                FileStream fsRead = new FileStream(szFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The custom binder is set on this reader only; type resolution during Read goes
                // through it, while Write uses the formatter's default behaviour.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bfRead = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new Utilities.DataFileSerializationBinder() };

                // A zero-length file skips Deserialize, which would otherwise fail for lack of a
                // stream header, and falls through to return true.
                if (fsRead.Length > 0)
                {
                    // The cast fails if the stream's root object is not an MRXConfigData; that
                    // exception is caught below and turns into false.
                    data = ((MRXConfigData)(bfRead.Deserialize(fsRead)));
                }

                fsRead.Close();
                fsRead.Dispose();

                return true;
            }
            catch (Exception exError)
            {
                ExceptionLog.Instance.Write("MRXConfigData.Read", exError);
                return false;
            }
        }

        /// <summary>
        /// Saves to the standard configuration path that FileManagement supplies. The path lookup
        /// sits outside the try block, so an exception from it reaches the caller, while anything
        /// after it is only logged. The caller gets no result either way.
        /// </summary>
        public void Write()
        {
            string szFile = FileManagement.GetFilePath(FileManagement.FileType.Configuration, false);

            try
            {
                // Deleting first removes the previous file even if the later write fails; in that
                // case no configuration file is left at this path.
                if (File.Exists(szFile))
                {
                    File.Delete(szFile);
                }

                // The overload below catches and logs its own errors, so this catch only sees
                // failures from the existence check or the delete.
                Write(szFile);
            }
            catch (Exception exError)
            {
                ExceptionLog.Instance.Write("MRXConfigData.Write", exError);
            }
        }

        /// <summary>
        /// Serializes this object to the given path through GetObjectData. Errors are logged and
        /// not rethrown, so callers cannot tell whether the file was written.
        /// </summary>
        public void Write(string configurationFilePath)
        {
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bfWrite = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // FileMode.Create makes a new file or truncates an existing one, so leftover bytes
                // from a longer earlier file never remain.
                using (FileStream fsWrite = new FileStream(configurationFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    bfWrite.Serialize(fsWrite, this);
                    fsWrite.Close();
                }
            }
            catch (Exception exError)
            {
                ExceptionLog.Instance.Write("MRXConfigData.Write", exError);
            }
        }

        /// <summary>
        /// Called by BinaryFormatter during Serialize. It stores the header, each version field and
        /// every list under the keys the serialization constructor reads. An exception here is
        /// logged and swallowed. In that case the keys after the failing one are never added, and a
        /// later Read of that file fails when the constructor asks for them.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Header", mHeader);
				// Version fields are flattened into separate keys so the constructor can rebuild
				// them one by one.
				info.AddValue("Date", mVersion.date);
                info.AddValue("Major", mVersion.major);
				info.AddValue("Minor", mVersion.minor);
                info.AddValue("Description", mVersion.description);
				info.AddValue("Installer", mVersion.installer);
				info.AddValue("Product", mVersion.product);
                info.AddValue("ReleaseNotes", mVersion.releaseNotes);

                info.AddValue("MenuData", mMenuData);
                info.AddValue("MenuOptionData", mMenuOptionData);
                info.AddValue("MenuPageData", mMenuPageData);
                info.AddValue("MenuWidgetData", mMenuWidgetData);

                info.AddValue("ConfigurationData", mConfigData);

                // The mode list goes under "ConfigList", the key the constructor reads it back
                // from.
                info.AddValue("ConfigList", mConfigModeData);
                info.AddValue("ConfigModeLinkData", mConfigModeLinkData);
                info.AddValue("ConfigFeatureLinkData", mConfigFeatureLinkData);
                info.AddValue("ConfigMarkerLinkData", mConfigMarkerLinkData);

                info.AddValue("ConfigAlphanumericData", mConfigAlphanumericData);
                info.AddValue("ConfigAntennaModeData", mConfigAntennaModeData);
                info.AddValue("ConfigCalibrationFrequencyIndexData", mConfigCalibrationFrequencyIndexData);
                info.AddValue("ConfigDepthSwitchData", mConfigDepthSwitchData);
                info.AddValue("ConfigDspFunctionData", mConfigDspFunctionData);
                info.AddValue("ConfigFirBandwidthData", mConfigFirBandwidthData);
                info.AddValue("ConfigGradientMethodData", mConfigGradientMethodData);
                info.AddValue("ConfigPassiveFunctionData", mConfigPassiveFunctionData);
                info.AddValue("ConfigPowerSwitchData", mConfigPowerSwitchData);
                info.AddValue("ConfigSignalPathData", mConfigSignalPathData);
                info.AddValue("ConfigSignalUnitsData", mConfigSignalUnitsData);
                info.AddValue("ConfigSoundData", mConfigSoundData);
                info.AddValue("ConfigTransformData", mConfigTransformData);
                info.AddValue("ConfigWaveformData", mConfigWaveformData);

                info.AddValue("MarkerData", mMarkerData);
                info.AddValue("MarkerModeData", mMarkerModeData);
            }
            catch (Exception exError)
            {
                ExceptionLog.Instance.Write("MRXConfigData.GetObjectData", exError);
            }
        }

        #region Menu

        /// <summary>
        /// The Add methods simply append: no duplicate or ID checks. Because List accepts null, a
        /// null entry is stored and can later break lookups such as FindMenuDetails. Calling one
        /// after a setter has put null into the field throws.
        /// </summary>
        public void AddMenuData(MenuData data)
        {
            mMenuData.Add(data);
        }

        public void AddMenuOptionData(MenuOptionData data)
        {
            mMenuOptionData.Add(data);
        }

        public void AddMenuPageData(MenuPageData data)
        {
            mMenuPageData.Add(data);
        }

        public void AddMenuWidgetData(MenuWidgetData data)
        {
            mMenuWidgetData.Add(data);
        }

        #endregion Menu

        #region Configuration

        /// <summary>
        /// Same plain append as the menu methods; entries keep insertion order, which is the order
        /// they are serialized in.
        /// </summary>
        public void AddConfigData(ConfigData data)
        {
            mConfigData.Add(data);
        }

        public void AddConfigModeData(ConfigModeData data)
        {
            mConfigModeData.Add(data);
        }

        public void AddConfigModeLinkData(ConfigModeLinkData data)
        {
            mConfigModeLinkData.Add(data);
        }

        public void AddConfigFeatureLinkData(ConfigFeatureLinkData data)
        {
            mConfigFeatureLinkData.Add(data);
        }

        public void AddConfigMarkerLinkData(ConfigMarkerLinkData data)
        {
            mConfigMarkerLinkData.Add(data);
        }

        public void AddConfigAlphanumericData(ConfigAlphanumericData data)
        {
            mConfigAlphanumericData.Add(data);
        }

        public void AddConfigAntennaModeData(ConfigAntennaModeData data)
        {
            mConfigAntennaModeData.Add(data);
        }

        public void AddConfigCalibrationFrequencyIndexData(ConfigCalibrationFrequencyIndexData data)
        {
            mConfigCalibrationFrequencyIndexData.Add(data);
        }

        public void AddConfigDepthSwitchData(ConfigDepthSwitchData data)
        {
            mConfigDepthSwitchData.Add(data);
        }

        public void AddConfigDspFunctionData(ConfigDspFunctionData data)
        {
            mConfigDspFunctionData.Add(data);
        }

        public void AddConfigFirBandwidthData(ConfigFirBandwidthData data)
        {
            mConfigFirBandwidthData.Add(data);
        }

        public void AddConfigGradientMethodData(ConfigGradientMethodData data)
        {
            mConfigGradientMethodData.Add(data);
        }

        public void AddConfigPassiveFunctionData(ConfigPassiveFunctionData data)
        {
            mConfigPassiveFunctionData.Add(data);
        }

        public void AddConfigPowerSwitchData(ConfigPowerSwitchData data)
        {
            mConfigPowerSwitchData.Add(data);
        }

        public void AddConfigSignalPathData(ConfigSignalPathData data)
        {
            mConfigSignalPathData.Add(data);
        }

        public void AddConfigSignalUnitsData(ConfigSignalUnitsData data)
        {
            mConfigSignalUnitsData.Add(data);
        }

        public void AddConfigSoundData(ConfigSoundData data)
        {
            mConfigSoundData.Add(data);
        }

        public void AddConfigTransformData(ConfigTransformData data)
        {
            mConfigTransformData.Add(data);
        }

        public void AddConfigWaveformData(ConfigWaveformData data)
        {
            mConfigWaveformData.Add(data);
        }

        #endregion Configuration

        #region Markers

        /// <summary>
        /// Marker entries are appended unchecked, like every other Add method.
        /// </summary>
        public void AddMarkerData(MarkerData data)
        {
            mMarkerData.Add(data);
        }

        public void AddMarkerModeData(MarkerModeData data)
        {
            mMarkerModeData.Add(data);
        }

        #endregion Markers

        #endregion

        #region Properties

        /// <summary>
        /// Replacing the header here changes what GetObjectData writes under "Header"; Clear does
        /// not reset it.
        /// </summary>
        public CommonData.HeaderData Header
        {
            get { return mHeader; }
            set { mHeader = value; }
        }

        /// <summary>
        /// The getter hands out the live Version instance, so changes made through it show up in
        /// Clear, Debug and the next Write.
        /// </summary>
        public CommonData.Version Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        #region Menu

        /// <summary>
        /// Each list getter returns the live list, not a copy, so callers can change the contents
        /// directly. A setter replaces the reference outright and accepts null, which Clear, Debug,
        /// the Add methods and serialization do not expect.
        /// </summary>
        public List<MenuData> MenuData
        {
            get { return mMenuData; }
            set { mMenuData = value; }
        }

        public List<MenuOptionData> MenuOptionData
        {
            get { return mMenuOptionData; }
            set { mMenuOptionData = value; }
        }

        public List<MenuPageData> MenuPageData
        {
            get { return mMenuPageData; }
            set { mMenuPageData = value; }
        }

        public List<MenuWidgetData> MenuWidgetData
        {
            get { return mMenuWidgetData; }
            set { mMenuWidgetData = value; }
        }

        #endregion Menu

        #region Configuration

        public List<ConfigData> ConfigData
        {
            get { return mConfigData; }
            set { mConfigData = value; }
        }

        public List<ConfigModeData> ConfigModeData
        {
            get { return mConfigModeData; }
            set { mConfigModeData = value; }
        }

        public List<ConfigModeLinkData> ConfigModeLinkData
        {
            get { return mConfigModeLinkData; }
            set { mConfigModeLinkData = value; }
        }

        public List<ConfigFeatureLinkData> ConfigFeatureLinkData
        {
            get { return mConfigFeatureLinkData; }
            set { mConfigFeatureLinkData = value; }
        }

        public List<ConfigMarkerLinkData> ConfigMarkerLinkData
        {
            get { return mConfigMarkerLinkData; }
            set { mConfigMarkerLinkData = value; }
        }

        public List<ConfigAlphanumericData> ConfigAlphanumericData
        {
            get { return mConfigAlphanumericData; }
            set { mConfigAlphanumericData = value; }
        }

        public List<ConfigAntennaModeData> ConfigAntennaModeData
        {
            get { return mConfigAntennaModeData; }
            set { mConfigAntennaModeData = value; }
        }

        public List<ConfigCalibrationFrequencyIndexData> ConfigCalibrationFrequencyIndexData
        {
            get { return mConfigCalibrationFrequencyIndexData; }
            set { mConfigCalibrationFrequencyIndexData = value; }
        }

        public List<ConfigDepthSwitchData> ConfigDepthSwitchData
        {
            get { return mConfigDepthSwitchData; }
            set { mConfigDepthSwitchData = value; }
        }

        public List<ConfigDspFunctionData> ConfigDspFunctionData
        {
            get { return mConfigDspFunctionData; }
            set { mConfigDspFunctionData = value; }
        }

        public List<ConfigFirBandwidthData> ConfigFirBandwidthData
        {
            get { return mConfigFirBandwidthData; }
            set { mConfigFirBandwidthData = value; }
        }

        public List<ConfigGradientMethodData> ConfigGradientMethodData
        {
            get { return mConfigGradientMethodData; }
            set { mConfigGradientMethodData = value; }
        }

        public List<ConfigPassiveFunctionData> ConfigPassiveFunctionData
        {
            get { return mConfigPassiveFunctionData; }
            set { mConfigPassiveFunctionData = value; }
        }

        public List<ConfigPowerSwitchData> ConfigPowerSwitchData
        {
            get { return mConfigPowerSwitchData; }
            set { mConfigPowerSwitchData = value; }
        }

        public List<ConfigSignalPathData> ConfigSignalPathData
        {
            get { return mConfigSignalPathData; }
            set { mConfigSignalPathData = value; }
        }

        public List<ConfigSignalUnitsData> ConfigSignalUnitsData
        {
            get { return mConfigSignalUnitsData; }
            set { mConfigSignalUnitsData = value; }
        }

        public List<ConfigSoundData> ConfigSoundData
        {
            get { return mConfigSoundData; }
            set { mConfigSoundData = value; }
        }

        public List<ConfigTransformData> ConfigTransformData
        {
            get { return mConfigTransformData; }
            set { mConfigTransformData = value; }
        }

        public List<ConfigWaveformData> ConfigWaveformData
        {
            get { return mConfigWaveformData; }
            set { mConfigWaveformData = value; }
        }

        #endregion Configuration

        #region Markers

        public List<MarkerData> MarkerData
        {
            get { return mMarkerData; }
            set { mMarkerData = value; }
        }

        public List<MarkerModeData> MarkerModeData
        {
            get { return mMarkerModeData; }
            set { mMarkerModeData = value; }
        }

        #endregion Markers

        #endregion

        #region Logging

        /// <summary>
        /// A single static logger, named by the declaring type, shared by all instances and used
        /// only by Debug.
        /// </summary>
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Menu Lookup

        /// <summary>
        /// Fills the ref strings with the page, option and widget details for one menu option. It
        /// first finds the first MenuData row whose OptionID equals nMenuOptionID, then looks up
        /// the page by that row's PageID, the option by its OptionID and the widget by its
        /// WidgetID. For example, with nMenuOptionID 5 and a matching row holding PageID 2 and
        /// WidgetID 7, the three page strings come from page 2, the widget from widget 7 and the
        /// seven option strings from option 5. Each value is assigned in turn, and the lookups are
        /// repeated per string rather than cached.
        /// </summary>
        public void FindMenuDetails(int nMenuOptionID,
            ref string szPage,
            ref string szPageText,
            ref string szPageTag,
            ref string szOption,
            ref string szWidget,
            ref string szDefaultText,
            ref string szLanguageTag,
            ref string szDefaultOptionsText,
            ref string szOptionsLanguageTag,
            ref string szDefaultDisclaimerText,
            ref string szDisclaimerLanguageTag)
        {
            try
            {
                // When several MenuData rows share the option ID, only the first in list order is
                // used.
                MenuData foundMenuData = mMenuData.Find(delegate(MenuData d)
                {
                    return d.OptionID == nMenuOptionID;
                });

                // List.Find returns the type's default when nothing matches. For reference types
                // that is null, so a missing menu row or missing page, option or widget row throws
                // at the member access. Strings assigned before that point keep their new values,
                // while this one and later ones keep what the caller passed in.
                szPage = MenuPageData.Find(delegate(MenuPageData p)
                {
                    return p.ID == foundMenuData.PageID;
                }).Page;

                szPageText = MenuPageData.Find(p => p.ID == foundMenuData.PageID).DefaultText;
                szPageTag = MenuPageData.Find(p => p.ID == foundMenuData.PageID).LanguageTag;
                // The option is found by the menu row's OptionID, which equals nMenuOptionID
                // because of the first lookup.
                szOption = MenuOptionData.Find(o => o.ID == foundMenuData.OptionID).Option;
                szWidget = MenuWidgetData.Find(w => w.ID == foundMenuData.WidgetID).Widget;
                szDefaultText = MenuOptionData.Find(o => o.ID == foundMenuData.OptionID).Text;
                szLanguageTag = MenuOptionData.Find(o => o.ID == foundMenuData.OptionID).Tag;
                szDefaultOptionsText = MenuOptionData.Find(o => o.ID == foundMenuData.OptionID).OptionsText;
                szOptionsLanguageTag = MenuOptionData.Find(o => o.ID == foundMenuData.OptionID).OptionsTag;
                szDefaultDisclaimerText = MenuOptionData.Find(o => o.ID == foundMenuData.OptionID).DisclaimerText;
                szDisclaimerLanguageTag = MenuOptionData.Find(o => o.ID == foundMenuData.OptionID).DisclaimerTag;
            }
            catch (Exception exception)
            {
                // Every lookup failure ends here: it is logged and not rethrown, so callers should
                // set the ref strings to known values beforehand if they need to detect a partial
                // result.
                ExceptionLog.Instance.Write("MRXConfigData.FindMenuDetails", exception);
            }
        }

        #endregion
    }
}
