#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The chart each Survey Measurement Log field is drawn as in the KML placemark descriptor; empty (none) for the fields shown as text.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogFieldKmlChartTypes : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogFieldKmlChartTypes defaultInstance = ((SurveyMeasurementLogFieldKmlChartTypes)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogFieldKmlChartTypes())));
        
        public static SurveyMeasurementLogFieldKmlChartTypes Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? LogRecordIdentifier {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["LogRecordIdentifier"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Reference {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Reference"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? RealTimeClockUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["RealTimeClockUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? RealTimeClockLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["RealTimeClockLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? AutonomousGpsUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["AutonomousGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? AutonomousGpsLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["AutonomousGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? DifferentialGpsUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["DifferentialGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? DifferentialGpsLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["DifferentialGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BarChart")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? HorizontalCableLocation {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["HorizontalCableLocation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Depth {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Depth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? MarkerDepth {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["MarkerDepth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Current {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Current"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? CurrentDirectionPhase {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["CurrentDirectionPhase"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Gain {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Gain"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? MarkerGain {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["MarkerGain"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Frequency {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Frequency"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? SignalStrength {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["SignalStrength"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? MarkerSignalStrength {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["MarkerSignalStrength"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? ActiveFaultFindingSignal {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["ActiveFaultFindingSignal"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? CompassAngle {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["CompassAngle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? OperatingMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["OperatingMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? AntennaMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["AntennaMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Accessory {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Accessory"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? LocateMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["LocateMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? UtilitySelection {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["UtilitySelection"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? UtilityType {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["UtilityType"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Latitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Latitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Longitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Longitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? Altitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["Altitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? GeoidHeight {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["GeoidHeight"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? GpsFix {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["GpsFix"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? GpsMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["GpsMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? NumberOfSatellites {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["NumberOfSatellites"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? HorizontalDilutionOfPrecision {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["HorizontalDilutionOfPrecision"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? DifferentialGpsIdentity {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["DifferentialGpsIdentity"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? IsOverloaded {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["IsOverloaded"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? DisplayText {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["DisplayText"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? TimeIndicator {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["TimeIndicator"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? BatteryState {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["BatteryState"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? CommunicationProtocol {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["CommunicationProtocol"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? VolumeLevel {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["VolumeLevel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType? WasRealTimeClockTimeUpdated {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.ChartType?)(this["WasRealTimeClockTimeUpdated"]));
            }
        }
    }
}

#pragma warning restore 1591
