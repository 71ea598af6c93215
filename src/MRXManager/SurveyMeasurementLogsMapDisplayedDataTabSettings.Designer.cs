#pragma warning disable 1591

namespace MRXManager {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogsMapDisplayedDataTabSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogsMapDisplayedDataTabSettings defaultInstance = ((SurveyMeasurementLogsMapDisplayedDataTabSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogsMapDisplayedDataTabSettings())));
        
        public static SurveyMeasurementLogsMapDisplayedDataTabSettings Default {
            get {
                return defaultInstance;
            }
        }
        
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
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MinimumMinimumNumberOfSatellites {
            get {
                return ((int)(this["MinimumMinimumNumberOfSatellites"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int MaximumMinimumNumberOfSatellites {
            get {
                return ((int)(this["MaximumMinimumNumberOfSatellites"]));
            }
        }
    }
}

#pragma warning restore 1591
