#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The order of the Survey Measurement Log fields within the timestamp section of the KML placemark descriptor.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogKmlPlacemarkDescriptorTimestampFieldOrder : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogKmlPlacemarkDescriptorTimestampFieldOrder defaultInstance = ((SurveyMeasurementLogKmlPlacemarkDescriptorTimestampFieldOrder)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogKmlPlacemarkDescriptorTimestampFieldOrder())));
        
        public static SurveyMeasurementLogKmlPlacemarkDescriptorTimestampFieldOrder Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RealTimeClockUtcDateTime {
            get {
                return ((int)(this["RealTimeClockUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int RealTimeClockLocalDateTime {
            get {
                return ((int)(this["RealTimeClockLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int AutonomousGpsUtcDateTime {
            get {
                return ((int)(this["AutonomousGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int AutonomousGpsLocalDateTime {
            get {
                return ((int)(this["AutonomousGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int DifferentialGpsUtcDateTime {
            get {
                return ((int)(this["DifferentialGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int DifferentialGpsLocalDateTime {
            get {
                return ((int)(this["DifferentialGpsLocalDateTime"]));
            }
        }
    }
}

#pragma warning restore 1591
