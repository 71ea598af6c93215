#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The order of the Survey Measurement Log fields within the chart section of the KML placemark descriptor.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogKmlPlacemarkDescriptorChartFieldOrder : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogKmlPlacemarkDescriptorChartFieldOrder defaultInstance = ((SurveyMeasurementLogKmlPlacemarkDescriptorChartFieldOrder)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogKmlPlacemarkDescriptorChartFieldOrder())));
        
        public static SurveyMeasurementLogKmlPlacemarkDescriptorChartFieldOrder Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HorizontalCableLocation {
            get {
                return ((int)(this["HorizontalCableLocation"]));
            }
        }
    }
}

#pragma warning restore 1591
