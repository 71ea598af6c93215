#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The section of the KML placemark descriptor that shows each Survey Measurement Log field.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogFieldKmlPlacemarkSections : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogFieldKmlPlacemarkSections defaultInstance = ((SurveyMeasurementLogFieldKmlPlacemarkSections)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogFieldKmlPlacemarkSections())));
        
        public static SurveyMeasurementLogFieldKmlPlacemarkSections Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Heading")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection LogRecordIdentifier {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["LogRecordIdentifier"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Heading")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Reference {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Reference"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Timestamp")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection RealTimeClockUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["RealTimeClockUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Timestamp")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection RealTimeClockLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["RealTimeClockLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Timestamp")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection AutonomousGpsUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["AutonomousGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Timestamp")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection AutonomousGpsLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["AutonomousGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Timestamp")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection DifferentialGpsUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["DifferentialGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Timestamp")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection DifferentialGpsLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["DifferentialGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Chart")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection HorizontalCableLocation {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["HorizontalCableLocation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Depth {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Depth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection MarkerDepth {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["MarkerDepth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Current {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Current"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection CurrentDirectionPhase {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["CurrentDirectionPhase"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Gain {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Gain"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection MarkerGain {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["MarkerGain"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Frequency {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Frequency"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection SignalStrength {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["SignalStrength"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection MarkerSignalStrength {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["MarkerSignalStrength"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection ActiveFaultFindingSignal {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["ActiveFaultFindingSignal"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection CompassAngle {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["CompassAngle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection OperatingMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["OperatingMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection AntennaMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["AntennaMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Accessory {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Accessory"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection LocateMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["LocateMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection UtilitySelection {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["UtilitySelection"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection UtilityType {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["UtilityType"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Latitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Latitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Longitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Longitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection Altitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["Altitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection GeoidHeight {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["GeoidHeight"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection GpsFix {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["GpsFix"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection GpsMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["GpsMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection NumberOfSatellites {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["NumberOfSatellites"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection HorizontalDilutionOfPrecision {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["HorizontalDilutionOfPrecision"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection DifferentialGpsIdentity {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["DifferentialGpsIdentity"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection IsOverloaded {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["IsOverloaded"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection DisplayText {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["DisplayText"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection TimeIndicator {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["TimeIndicator"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection BatteryState {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["BatteryState"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection CommunicationProtocol {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["CommunicationProtocol"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection VolumeLevel {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["VolumeLevel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection WasRealTimeClockTimeUpdated {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorSection)(this["WasRealTimeClockTimeUpdated"]));
            }
        }
    }
}

#pragma warning restore 1591
