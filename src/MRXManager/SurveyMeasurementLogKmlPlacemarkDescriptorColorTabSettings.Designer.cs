#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The colours of the KML placemark descriptors of Survey Measurement Logs (the colour tab of the KML options).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings defaultInstance = ((SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings())));
        
        public static SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color SurveyMeasurmentLogPlacemarkDescriptorBackgroundColor {
            get {
                return ((global::System.Drawing.Color)(this["SurveyMeasurmentLogPlacemarkDescriptorBackgroundColor"]));
            }
            set {
                this["SurveyMeasurmentLogPlacemarkDescriptorBackgroundColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Navy")]
        public global::System.Drawing.Color SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor {
            get {
                return ((global::System.Drawing.Color)(this["SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor"]));
            }
            set {
                this["SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SurveyMeasurmentLogPlacemarkDescriptorDataTextColor {
            get {
                return ((global::System.Drawing.Color)(this["SurveyMeasurmentLogPlacemarkDescriptorDataTextColor"]));
            }
            set {
                this["SurveyMeasurmentLogPlacemarkDescriptorDataTextColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Navy")]
        public global::System.Drawing.Color SurveyMeasurmentLogPlacemarkDescriptorBarChartTitleTextColor {
            get {
                return ((global::System.Drawing.Color)(this["SurveyMeasurmentLogPlacemarkDescriptorBarChartTitleTextColor"]));
            }
            set {
                this["SurveyMeasurmentLogPlacemarkDescriptorBarChartTitleTextColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor {
            get {
                return ((global::System.Drawing.Color)(this["SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor"]));
            }
            set {
                this["SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lime")]
        public global::System.Drawing.Color SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor {
            get {
                return ((global::System.Drawing.Color)(this["SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor"]));
            }
            set {
                this["SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor"] = value;
            }
        }
    }
}

#pragma warning restore 1591
