/*
 * Holds one survey measurement log record in a flat, display-ready form, for a property-grid style
 * view that reads the DisplayName and unit data-symbol attributes on each property. The
 * constructor converts the raw record values once: timestamps become UTC and local text, device
 * enums become display strings through DataLister, and booleans become "Yes" or "No". Numbers and
 * nullable numbers are kept as given. Every property except Reference is get-only and fixed once
 * construction ends. Reference is the one editable value and raises PropertyChanged when it
 * changes, so a bound view can refresh that single field.
 */
namespace MRXManager.LogRecordControls
{
    using System;
    using System.ComponentModel;
    using Rentadex.Bellelor.Data.DataSymbols;
    using Rentadex.Bellelor.Device.Interfaces;
    using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
    using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
    using Rentadex.Bellelor.Reflection;

    /// <summary>
    /// The class implements INotifyPropertyChanged, but only the Reference setter raises the event.
    /// The other properties cannot change after construction, so they never need to notify.
    /// </summary>
    internal class FlatSurveyMeasurementLog : INotifyPropertyChanged
    {
        #region Setup

        [DisplayName("Log Record Identifier")]
        public uint LogRecordIdentifier { get; }

        [DisplayName("Differential GPS ID")]
        public uint? DifferentialGpsIdentity { get; }

        /// <summary>
        /// Backing field for Reference. Both the property setter and the constructor write it
        /// through that setter.
        /// </summary>
        private string reference;

        public string Reference
        {
            get
            {
                return reference;
            }
            set
            {
                // The check uses ordinal string equality, so assigning the same text, or null over
                // null, raises no event. For example, setting "A" to "A" is silent, while setting
                // "A" to "a" notifies.
                if (value != reference)
                {
                    reference = value;
                    // The null-conditional call skips the event when no handler is attached. This
                    // is always the case while the constructor runs, so the initial assignment
                    // never notifies anyone.
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Reference)));
                }
            }
        }

        /// <summary>
        /// The date-times are stored as text produced once at construction with the current
        /// culture's default format. A later culture change will not reformat them.
        /// </summary>
        [DisplayName("Real-Time Clock UTC Date-Time")]
        public string RealTimeClockUtcDateTime { get; }

        [DisplayName("Real-Time Clock Local Date-Time")]
        public string RealTimeClockLocalDateTime { get; }

        /// <summary>
        /// This value and the other GPS date-times are null when the record carried no time for
        /// that source. The view then shows the row empty.
        /// </summary>
        [DisplayName("Autonomous GPS UTC Date-Time")]
        public string AutonomousGpsUtcDateTime { get; }

        [DisplayName("Autonomous GPS Local Date-Time")]
        public string AutonomousGpsLocalDateTime { get; }

        [DisplayName("Differential GPS UTC Date-Time")]
        public string DifferentialGpsUtcDateTime { get; }

        [DisplayName("Differential GPS Local Date-Time")]
        public string DifferentialGpsLocalDateTime { get; }

        /// <summary>
        /// Depth is taken as a string and stored unchanged, unlike MarkerDepth, which is a float.
        /// </summary>
        [MetresDataSymbol]
        public string Depth { get; }

        [DisplayName("Marker Depth")]
        [MetresDataSymbol]
        public float MarkerDepth { get; }
        
        [AmpageDataSymbol]
        public float Current { get; }
        
        [DisplayName("Current Direction Phase")]
        [DegreesDataSymbol]
        public float CurrentDirectionPhase { get; }
        
        [DecibelsDataSymbol]
        public float Gain { get; }
        
        [DisplayName("Marker Gain")]
        [DecibelsDataSymbol]
        public float MarkerGain { get; }
        
        [HertzDataSymbol]
        public float Frequency { get; }
        
        /// <summary>
        /// Altitude and the other nullable numeric values stay null when the caller had none to
        /// pass.
        /// </summary>
        [MetresDataSymbol]
        public float? Altitude { get; }

        [DisplayName("Geoid Height")] 
        [MetresDataSymbol]
        public float? GeoidHeight { get; }
        
        [DisplayName("Active Fault-Finding Signal")]
        public float ActiveFaultFindingSignal { get; }
        
        [DisplayName("Compass Angle")]
        [DegreesDataSymbol]
        public ushort CompassAngle { get; }
        
        [DisplayName("Operating Mode")]
        public string OperatingMode { get; }
        
        [DisplayName("Antenna Mode")]
        public string AntennaMode { get; }

        public string Accessory { get; }

        [DegreesDataSymbol]
        public double? Longitude { get; }

        [DegreesDataSymbol]
        public double? Latitude { get; }

        [DisplayName("GPS Fix")]
        public string GpsFix { get; }

        [DisplayName("GPS Mode")]
        public string GpsMode { get; }

        [DisplayName("GPS Distance")]
        public string GpsDistance { get; }

        [DisplayName("Signal Strength")]
        public float SignalStrength { get; }

        [DisplayName("Marker Signal Strength")]
        public float MarkerSignalStrength { get; }

        [DisplayName("Number of Satellites")]
        public uint NumberOfSatellites { get; }
        
        [DisplayName("Locate Mode")]
        public string LocateMode { get; }

        [DisplayName("Utility Selection")]
        public string UtilitySelection { get; }

        [DisplayName("Utility Type")]
        public string UtilityType { get; }

        /// <summary>
        /// The label shown differs from the property name, so the view lists this value as
        /// "Peak/Proportional Arrows".
        /// </summary>
        [DisplayName("Peak/Proportional Arrows")]
        public string HorizontalCableLocation { get; }

        [DisplayName("Horizontal Dilution of Precision")]
        [MetresDataSymbol]
        public float? HorizontalDilutionOfPrecision { get; }

        /// <summary>
        /// This value and WasRealTimeClockTimeUpdated are text forms of booleans, always either
        /// "Yes" or "No".
        /// </summary>
        [DisplayName("Is Overloaded?")]
        public string IsOverloaded { get; }

        [DisplayName("Display Text")]
        public string DisplayText { get; }

        [DisplayName("Time Indicator")]
        public uint TimeIndicator { get; }

        [DisplayName("Battery State")]
        public string BatteryState { get; }

        [DisplayName("Communication Protocol")]
        public string CommunicationProtocol { get; }

        [DisplayName("Volume Level")]
        public string VolumeLevel { get; }

        [DisplayName("Was Real-Time Clock Updated?")]
        public string WasRealTimeClockTimeUpdated { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Parameter order matters here, because many neighbouring parameters share a type. For
        /// example, two adjacent floats or two nullable DateTimes swapped by a caller would compile
        /// without error and show the values under the wrong labels.
        /// </summary>
        internal FlatSurveyMeasurementLog(uint logRecordIdentifier, uint? differentialGpsIdentity, string reference, DateTime realTimeClockUtcDateTime, DateTime? autonomousGpsUtcDateTime, DateTime? differentialGpsUtcDateTime, string depth, float markerDepth, float current, float currentDirectionPhase, float gain, float markerGain, float frequency, float? altitude, float? geoidHeight, float activeFaultFindingSignal, ushort compassAngle, Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.OperatingMode operatingMode, Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.AntennaMode antennaMode, Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.Accessory accessory, double? longitude, double? latitude, Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.GpsFix gpsFix, Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.GpsMode gpsMode, string gpsDistance, float signalStrength, float markerSignalStrength, uint numberOfSatellites, Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.LocateMode locateMode, Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.UtilitySelection utilitySelection, Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.UtilityType? utilityType, Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.HorizontalCableLocation horizontalCableLocation, float? horizontalDilutionOfPrecision, bool isOverloaded, string displayText, uint timeIndicator, Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.BatteryState batteryState, Rentadex.Bellelor.Device.Interfaces.CommunicationProtocol communicationProtocol, Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.VolumeLevel volumeLevel, bool wasRealTimeClockTimeUpdated)
        {
            this.LogRecordIdentifier = logRecordIdentifier;
            this.DifferentialGpsIdentity = differentialGpsIdentity;
            this.Reference = reference;
            // The local text comes from the same value through ToLocalTime. A DateTime whose Kind
            // is Unspecified is treated as UTC, and one whose Kind is Local is left as it is. For
            // example, 12:00 UTC in a UTC+2 zone shows as 14:00 local.
            this.RealTimeClockUtcDateTime = realTimeClockUtcDateTime.ToString();
            this.RealTimeClockLocalDateTime = realTimeClockUtcDateTime.ToLocalTime().ToString();
            // The null-conditional calls make both UTC and local text null when the GPS time is
            // missing, rather than throwing.
            this.AutonomousGpsUtcDateTime = autonomousGpsUtcDateTime?.ToString();
            this.AutonomousGpsLocalDateTime = autonomousGpsUtcDateTime?.ToLocalTime().ToString();
            this.DifferentialGpsUtcDateTime = differentialGpsUtcDateTime?.ToString();
            this.DifferentialGpsLocalDateTime = differentialGpsUtcDateTime?.ToLocalTime().ToString();
            this.Depth = depth;
            this.MarkerDepth = markerDepth;
            this.Current = current;
            this.CurrentDirectionPhase = currentDirectionPhase;
            this.Gain = gain;
            this.MarkerGain = markerGain;
            this.Frequency = frequency;
            this.Altitude = altitude;
            this.GeoidHeight = geoidHeight;
            this.ActiveFaultFindingSignal = activeFaultFindingSignal;
            this.CompassAngle = compassAngle;
            // Enum values are turned into their display strings once, here, so the view never
            // needs the enum types.
            this.OperatingMode = DataLister.GetEnumFieldDisplayString(operatingMode);
            this.AntennaMode = DataLister.GetEnumFieldDisplayString(antennaMode);
            this.Accessory = DataLister.GetEnumFieldDisplayString(accessory);
            this.Longitude = longitude;
            this.Latitude = latitude;
            this.GpsFix = DataLister.GetEnumFieldDisplayString(gpsFix);
            this.GpsMode = DataLister.GetEnumFieldDisplayString(gpsMode);
            this.GpsDistance = gpsDistance;
            this.SignalStrength = signalStrength;
            this.MarkerSignalStrength = markerSignalStrength;
            this.NumberOfSatellites = numberOfSatellites;
            this.LocateMode = DataLister.GetEnumFieldDisplayString(locateMode);
            this.UtilitySelection = DataLister.GetEnumFieldDisplayString(utilitySelection);
            // utilityType is the only nullable enum parameter. It is checked with HasValue, so a
            // missing type becomes a null string instead of being passed on to DataLister.
            this.UtilityType = utilityType.HasValue ? DataLister.GetEnumFieldDisplayString(utilityType.Value) : null;
            this.HorizontalCableLocation = DataLister.GetEnumFieldDisplayString(horizontalCableLocation);
            this.HorizontalDilutionOfPrecision = horizontalDilutionOfPrecision;
            // The flag is shown as the literal text "Yes" or "No", not as a checkbox.
            this.IsOverloaded = isOverloaded ? "Yes" : "No";
            this.DisplayText = displayText;
            this.TimeIndicator = timeIndicator;
            this.BatteryState = DataLister.GetEnumFieldDisplayString(batteryState);
            this.CommunicationProtocol = DataLister.GetEnumFieldDisplayString(communicationProtocol);
            this.VolumeLevel = DataLister.GetEnumFieldDisplayString(volumeLevel);
            this.WasRealTimeClockTimeUpdated = wasRealTimeClockTimeUpdated ? "Yes" : "No";
        }

        #endregion
    }
}
