#pragma warning disable 1591

namespace MRXManager {
    
    
    /// <summary>
    /// The position of each column of the Survey Measurement Logs table; one setting per column, named after its field.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SurveyMeasurementLogColumnDisplayIndices : global::System.Configuration.ApplicationSettingsBase {
        
        private static SurveyMeasurementLogColumnDisplayIndices defaultInstance = ((SurveyMeasurementLogColumnDisplayIndices)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SurveyMeasurementLogColumnDisplayIndices())));
        
        public static SurveyMeasurementLogColumnDisplayIndices Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LogRecordIdentifier {
            get {
                return ((int)(this["LogRecordIdentifier"]));
            }
            set {
                this["LogRecordIdentifier"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DifferentialGpsIdentity {
            get {
                return ((int)(this["DifferentialGpsIdentity"]));
            }
            set {
                this["DifferentialGpsIdentity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int Reference {
            get {
                return ((int)(this["Reference"]));
            }
            set {
                this["Reference"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int RealTimeClockUtcDateTime {
            get {
                return ((int)(this["RealTimeClockUtcDateTime"]));
            }
            set {
                this["RealTimeClockUtcDateTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int RealTimeClockLocalDateTime {
            get {
                return ((int)(this["RealTimeClockLocalDateTime"]));
            }
            set {
                this["RealTimeClockLocalDateTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int AutonomousGpsUtcDateTime {
            get {
                return ((int)(this["AutonomousGpsUtcDateTime"]));
            }
            set {
                this["AutonomousGpsUtcDateTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int AutonomousGpsLocalDateTime {
            get {
                return ((int)(this["AutonomousGpsLocalDateTime"]));
            }
            set {
                this["AutonomousGpsLocalDateTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int DifferentialGpsUtcDateTime {
            get {
                return ((int)(this["DifferentialGpsUtcDateTime"]));
            }
            set {
                this["DifferentialGpsUtcDateTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int DifferentialGpsLocalDateTime {
            get {
                return ((int)(this["DifferentialGpsLocalDateTime"]));
            }
            set {
                this["DifferentialGpsLocalDateTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int Depth {
            get {
                return ((int)(this["Depth"]));
            }
            set {
                this["Depth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int MarkerDepth {
            get {
                return ((int)(this["MarkerDepth"]));
            }
            set {
                this["MarkerDepth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int Current {
            get {
                return ((int)(this["Current"]));
            }
            set {
                this["Current"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int CurrentDirectionPhase {
            get {
                return ((int)(this["CurrentDirectionPhase"]));
            }
            set {
                this["CurrentDirectionPhase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("13")]
        public int Gain {
            get {
                return ((int)(this["Gain"]));
            }
            set {
                this["Gain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("14")]
        public int MarkerGain {
            get {
                return ((int)(this["MarkerGain"]));
            }
            set {
                this["MarkerGain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int Frequency {
            get {
                return ((int)(this["Frequency"]));
            }
            set {
                this["Frequency"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int Altitude {
            get {
                return ((int)(this["Altitude"]));
            }
            set {
                this["Altitude"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("17")]
        public int GeoidHeight {
            get {
                return ((int)(this["GeoidHeight"]));
            }
            set {
                this["GeoidHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("18")]
        public int ActiveFaultFindingSignal {
            get {
                return ((int)(this["ActiveFaultFindingSignal"]));
            }
            set {
                this["ActiveFaultFindingSignal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("19")]
        public int CompassAngle {
            get {
                return ((int)(this["CompassAngle"]));
            }
            set {
                this["CompassAngle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int OperatingMode {
            get {
                return ((int)(this["OperatingMode"]));
            }
            set {
                this["OperatingMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("21")]
        public int AntennaMode {
            get {
                return ((int)(this["AntennaMode"]));
            }
            set {
                this["AntennaMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22")]
        public int Accessory {
            get {
                return ((int)(this["Accessory"]));
            }
            set {
                this["Accessory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("23")]
        public int Longitude {
            get {
                return ((int)(this["Longitude"]));
            }
            set {
                this["Longitude"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public int Latitude {
            get {
                return ((int)(this["Latitude"]));
            }
            set {
                this["Latitude"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int GpsFix {
            get {
                return ((int)(this["GpsFix"]));
            }
            set {
                this["GpsFix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("26")]
        public int GpsMode {
            get {
                return ((int)(this["GpsMode"]));
            }
            set {
                this["GpsMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("27")]
        public int GpsDistance {
            get {
                return ((int)(this["GpsDistance"]));
            }
            set {
                this["GpsDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("28")]
        public int SignalStrength {
            get {
                return ((int)(this["SignalStrength"]));
            }
            set {
                this["SignalStrength"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("29")]
        public int MarkerSignalStrength {
            get {
                return ((int)(this["MarkerSignalStrength"]));
            }
            set {
                this["MarkerSignalStrength"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int NumberOfSatellites {
            get {
                return ((int)(this["NumberOfSatellites"]));
            }
            set {
                this["NumberOfSatellites"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("31")]
        public int LocateMode {
            get {
                return ((int)(this["LocateMode"]));
            }
            set {
                this["LocateMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public int UtilitySelection {
            get {
                return ((int)(this["UtilitySelection"]));
            }
            set {
                this["UtilitySelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("33")]
        public int UtilityType {
            get {
                return ((int)(this["UtilityType"]));
            }
            set {
                this["UtilityType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("34")]
        public int HorizontalCableLocation {
            get {
                return ((int)(this["HorizontalCableLocation"]));
            }
            set {
                this["HorizontalCableLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public int HorizontalDilutionOfPrecision {
            get {
                return ((int)(this["HorizontalDilutionOfPrecision"]));
            }
            set {
                this["HorizontalDilutionOfPrecision"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("36")]
        public int IsOverloaded {
            get {
                return ((int)(this["IsOverloaded"]));
            }
            set {
                this["IsOverloaded"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("37")]
        public int DisplayText {
            get {
                return ((int)(this["DisplayText"]));
            }
            set {
                this["DisplayText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38")]
        public int TimeIndicator {
            get {
                return ((int)(this["TimeIndicator"]));
            }
            set {
                this["TimeIndicator"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("39")]
        public int BatteryState {
            get {
                return ((int)(this["BatteryState"]));
            }
            set {
                this["BatteryState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int CommunicationProtocol {
            get {
                return ((int)(this["CommunicationProtocol"]));
            }
            set {
                this["CommunicationProtocol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("41")]
        public int VolumeLevel {
            get {
                return ((int)(this["VolumeLevel"]));
            }
            set {
                this["VolumeLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        public int WasRealTimeClockTimeUpdated {
            get {
                return ((int)(this["WasRealTimeClockTimeUpdated"]));
            }
            set {
                this["WasRealTimeClockTimeUpdated"] = value;
            }
        }
    }
}

#pragma warning restore 1591
