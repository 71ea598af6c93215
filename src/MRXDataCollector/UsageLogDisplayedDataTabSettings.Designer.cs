namespace MRXDataCollector {
    /// <summary>
    /// Settings for the usage log display data tab.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class UsageLogDisplayedDataTabSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static UsageLogDisplayedDataTabSettings defaultInstance = ((UsageLogDisplayedDataTabSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new UsageLogDisplayedDataTabSettings())));
        
        public static UsageLogDisplayedDataTabSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Whether or not to filter map displayed data.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FilterDisplayedData {
            get {
                return ((bool)(this["FilterDisplayedData"]));
            }
            set {
                this["FilterDisplayedData"] = value;
            }
        }
        
        /// <summary>
        /// The minimum number of satellites for the map displayed data.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MinimumNumberOfSatellites {
            get {
                return ((int)(this["MinimumNumberOfSatellites"]));
            }
            set {
                this["MinimumNumberOfSatellites"] = value;
            }
        }
        
        /// <summary>
        /// The minimum minimum number of satellites for the map displayed data.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MinimumMinimumNumberOfSatellites {
            get {
                return ((int)(this["MinimumMinimumNumberOfSatellites"]));
            }
        }
        
        /// <summary>
        /// The maximum minimum number of satellites for the map displayed data.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int MaximumMinimumNumberOfSatellites {
            get {
                return ((int)(this["MaximumMinimumNumberOfSatellites"]));
            }
        }
        
        /// <summary>
        /// The final sampling rate for the map displayed data.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int FinalSamplingRate {
            get {
                return ((int)(this["FinalSamplingRate"]));
            }
            set {
                this["FinalSamplingRate"] = value;
            }
        }
    }
}
