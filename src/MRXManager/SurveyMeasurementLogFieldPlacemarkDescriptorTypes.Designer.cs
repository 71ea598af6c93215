#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The kind of value each Survey Measurement Log field holds in the KML placemark descriptor.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogFieldPlacemarkDescriptorTypes : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogFieldPlacemarkDescriptorTypes defaultInstance = ((SurveyMeasurementLogFieldPlacemarkDescriptorTypes)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogFieldPlacemarkDescriptorTypes())));
        
        public static SurveyMeasurementLogFieldPlacemarkDescriptorTypes Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WholeNumber")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType LogRecordIdentifier {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["LogRecordIdentifier"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Reference {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Reference"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType RealTimeClockUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["RealTimeClockUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType RealTimeClockLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["RealTimeClockLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType AutonomousGpsUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["AutonomousGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType AutonomousGpsLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["AutonomousGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType DifferentialGpsUtcDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["DifferentialGpsUtcDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType DifferentialGpsLocalDateTime {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["DifferentialGpsLocalDateTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType HorizontalCableLocation {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["HorizontalCableLocation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Metres")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Depth {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Depth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Metres")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType MarkerDepth {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["MarkerDepth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WholeNumber")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Current {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Current"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Angle")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType CurrentDirectionPhase {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["CurrentDirectionPhase"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Decibels")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Gain {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Gain"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Decibels")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType MarkerGain {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["MarkerGain"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Hertz")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Frequency {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Frequency"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Percentage")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType SignalStrength {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["SignalStrength"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Percentage")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType MarkerSignalStrength {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["MarkerSignalStrength"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Percentage")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType ActiveFaultFindingSignal {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["ActiveFaultFindingSignal"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Angle")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType CompassAngle {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["CompassAngle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType OperatingMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["OperatingMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType AntennaMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["AntennaMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Accessory {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Accessory"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType LocateMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["LocateMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType UtilitySelection {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["UtilitySelection"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType UtilityType {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["UtilityType"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Angle")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Latitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Latitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Angle")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Longitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Longitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Metres")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType Altitude {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["Altitude"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Metres")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType GeoidHeight {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["GeoidHeight"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType GpsFix {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["GpsFix"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType GpsMode {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["GpsMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WholeNumber")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType NumberOfSatellites {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["NumberOfSatellites"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Metres")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType HorizontalDilutionOfPrecision {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["HorizontalDilutionOfPrecision"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WholeNumber")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType DifferentialGpsIdentity {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["DifferentialGpsIdentity"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType IsOverloaded {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["IsOverloaded"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType DisplayText {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["DisplayText"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WholeNumber")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType TimeIndicator {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["TimeIndicator"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType BatteryState {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["BatteryState"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType CommunicationProtocol {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["CommunicationProtocol"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType VolumeLevel {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["VolumeLevel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Selection")]
        public global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType WasRealTimeClockTimeUpdated {
            get {
                return ((global::Rentadex.Bellelor.Desktop.WinForms.Kml.PlacemarkDescriptorType)(this["WasRealTimeClockTimeUpdated"]));
            }
        }
    }
}

#pragma warning restore 1591
