#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The group each Survey Measurement Log field is listed under in the KML options.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogFieldDataGroups : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogFieldDataGroups defaultInstance = ((SurveyMeasurementLogFieldDataGroups)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogFieldDataGroups())));
        
        public static SurveyMeasurementLogFieldDataGroups Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Identification")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup LogRecordIdentifier {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["LogRecordIdentifier"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Identification")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Reference {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Reference"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Identification")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup RealTimeClockUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["RealTimeClockUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Identification")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup RealTimeClockLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["RealTimeClockLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup AutonomousGpsUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["AutonomousGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup AutonomousGpsLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["AutonomousGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup DifferentialGpsUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["DifferentialGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup DifferentialGpsLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["DifferentialGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Directional")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup HorizontalCableLocation {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["HorizontalCableLocation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Measurement")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Depth {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Depth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Measurement")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup MarkerDepth {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["MarkerDepth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Measurement")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Current {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Current"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Directional")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup CurrentDirectionPhase {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["CurrentDirectionPhase"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Measurement")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Gain {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Gain"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Measurement")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup MarkerGain {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["MarkerGain"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Measurement")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Frequency {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Frequency"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SignalStrength")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup SignalStrength {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["SignalStrength"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SignalStrength")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup MarkerSignalStrength {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["MarkerSignalStrength"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SignalStrength")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup ActiveFaultFindingSignal {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["ActiveFaultFindingSignal"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Directional")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup CompassAngle {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["CompassAngle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup OperatingMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["OperatingMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup AntennaMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["AntennaMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Accessory {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Accessory"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup LocateMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["LocateMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup UtilitySelection {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["UtilitySelection"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup UtilityType {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["UtilityType"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Latitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Latitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Longitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Longitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup Altitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["Altitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup GeoidHeight {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["GeoidHeight"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup GpsFix {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["GpsFix"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup GpsMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["GpsMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup NumberOfSatellites {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["NumberOfSatellites"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gps")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup HorizontalDilutionOfPrecision {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["HorizontalDilutionOfPrecision"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Identification")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup DifferentialGpsIdentity {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["DifferentialGpsIdentity"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AlertsAndWarnings")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup IsOverloaded {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["IsOverloaded"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AlertsAndWarnings")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup DisplayText {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["DisplayText"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AlertsAndWarnings")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup TimeIndicator {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["TimeIndicator"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AlertsAndWarnings")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup BatteryState {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["BatteryState"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup CommunicationProtocol {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["CommunicationProtocol"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mode")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup VolumeLevel {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["VolumeLevel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AlertsAndWarnings")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup WasRealTimeClockTimeUpdated {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorDataGroup)(this["WasRealTimeClockTimeUpdated"]));
            }
        }
    }
}

#pragma warning restore 1591
