#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The order of the Survey Measurement Log fields within the heading section of the KML placemark descriptor.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogKmlPlacemarkDescriptorHeadingFieldOrder : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogKmlPlacemarkDescriptorHeadingFieldOrder defaultInstance = ((SurveyMeasurementLogKmlPlacemarkDescriptorHeadingFieldOrder)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogKmlPlacemarkDescriptorHeadingFieldOrder())));
        
        public static SurveyMeasurementLogKmlPlacemarkDescriptorHeadingFieldOrder Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LogRecordIdentifier {
            get {
                return ((int)(this["LogRecordIdentifier"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Reference {
            get {
                return ((int)(this["Reference"]));
            }
        }
    }
}

#pragma warning restore 1591
