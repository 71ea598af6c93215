namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Data;
    using Data.DataSymbols;
    using Device.Interfaces.Logs.Locators.Rx.Properties;
    using Device.Interfaces.Settings.Locators.Rx.Properties;
    using Newtonsoft.Json;
    using Reflection;
    using SettingsPropertyGroups = Device.Interfaces.Settings.Locators.Rx.PropertyGroups;

    /// <summary>
    /// Encapsulates the data recorded in the survey log of an Rx locator.
    /// </summary>
    public readonly struct SurveyMeasurementLogData : IEquatable<SurveyMeasurementLogData>
    {
        #region Fields
        /// <summary>
        /// Backing store for the <see cref="Latitude"/> property.
        /// </summary>
        private readonly double? latitude;

        /// <summary>
        /// Backing store for the <see cref="Longitude"/> property.
        /// </summary>
        private readonly double? longitude;

        /// <summary>
        /// Backing store for the <see cref="Utility"/> property.
        /// </summary>
        private readonly SettingsPropertyGroups.Utility utility;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SurveyMeasurementLogData"/> structure.
        /// </summary>
        /// <param name="logRecordIdentifier">
        /// The unique identifier of the log record.
        /// </param>
        /// <param name="operatingMode">
        /// The operating mode of the log record.
        /// </param>
        /// <param name="frequency">
        /// The frequency of the log record, in <b>hertz</b>.
        /// </param>
        /// <param name="displayText">
        /// The display text of the log record.
        /// </param>
        /// <param name="communicationProtocol">
        /// The communication-protocol of the log record.
        /// </param>
        /// <param name="compassAngle">
        /// The compass angle of the log record, in <b>degrees</b>.
        /// </param>
        /// <param name="horizontalCableLocation">
        /// The horizontal cable location of the log record.
        /// </param>
        /// <param name="antennaMode">
        /// The antenna mode of the log record.
        /// </param>
        /// <param name="accessory">
        /// The accessory of the log record.
        /// </param>
        /// <param name="locateMode">
        /// The locate-mode of the log record.
        /// </param>
        /// <param name="batteryState">
        /// The battery state of the log record.
        /// </param>
        /// <param name="volumeLevel">
        /// The volume level of the log record.
        /// </param>
        /// <param name="isOverloaded">
        /// An indication of whether the RXX is overloaded.
        /// </param>
        /// <param name="depth">
        /// The depth of the cable as measured by the RXX, in <b>metres</b>.
        /// </param>
        /// <param name="activeFaultFindingSignal">
        /// The active fault-finding signal.
        /// </param>
        /// <param name="current">
        /// The level of current, in <b>amperes</b>.
        /// </param>
        /// <param name="currentDirectionPhase">
        /// The angle for current direction of passive and proportional signals, in <b>degrees</b>.
        /// </param>
        /// <param name="signalStrength">
        /// The level of signal strength, in <b>microvolts</b>.
        /// </param>
        /// <param name="gain">
        /// The gain value that the RXX applies to the result of measurements,
        /// in <b>decibels</b>.
        /// </param>
        /// <param name="gpsMode">
        /// The GPS mode of the log record.
        /// </param>
        /// <param name="utility">
        /// The utility of the log record.
        /// </param>
        /// <param name="markerDepth">
        /// The depth of the marker, in <b>metres</b>.
        /// </param>
        /// <param name="markerSignalStrength">
        /// The level of signal strength detected at the marker, in <b>microvolts</b>.
        /// </param>
        /// <param name="markerGain">
        /// The gain applied to the marker measurement, in <b>decibels</b>.
        /// </param>
        /// <param name="wasRealTimeClockTimeUpdated">
        /// An indication of whether the Rx locator set its internal real-time clock with the date-time
        /// value from the GPS.
        /// </param>
        /// <param name="autonomousGpsDateTime">
        /// The autonomous GPS date-time, as recorded by the log record.
        /// </param>
        /// <param name="differentialGpsDateTime">
        /// The differential GPS date-time, as recorded by the log record.
        /// </param>
        /// <param name="differentialGpsIdentity">
        /// The differential gps identity of the log record.
        /// </param>
        /// <param name="horizontalDilutionOfPrecision">
        /// The estimate of the 2D-position (horizontal) accuracy of the GPS, in <b>metres</b>.
        /// </param>
        /// <param name="altitude">
        /// The antenna's altitude, expressed in <paramref name="altitudeUnits"/>, above mean-sea
        /// level.
        /// </param>
        /// <param name="geoidHeight">
        /// The geoidHeight of the log record.
        /// </param>
        /// <param name="geoidUnits">
        /// The geoidUnits of the log record.
        /// </param>
        /// <param name="gpsFix">
        /// The GPS fix of the log record.
        /// </param>
        /// <param name="numberOfSatellites">
        /// The numberOfSatellites of the log record.
        /// </param>
        /// <param name="altitudeUnits">
        /// The altitudeUnits of the log record.
        /// </param>
        /// <param name="longitude">
        /// The longitude, in <b>degrees</b>, of the log record.
        /// </param>
        /// <param name="latitude">
        /// The latitude, in <b>degrees</b>, of the log record.
        /// </param>
        /// <param name="timeIndicator">
        /// The time indicator of the log record.
        /// </param>
        [JsonConstructor]
        public SurveyMeasurementLogData(
            uint logRecordIdentifier,
            OperatingMode operatingMode,
            float frequency,
            string displayText,
            CommunicationProtocol communicationProtocol,
            ushort compassAngle,
            HorizontalCableLocation horizontalCableLocation,
            AntennaMode antennaMode,
            Accessory accessory,
            LocateMode locateMode,
            BatteryState batteryState,
            VolumeLevel volumeLevel,
            bool isOverloaded,
            float depth,
            float activeFaultFindingSignal,
            float current,
            float currentDirectionPhase,
            float signalStrength,
            float gain,
            GpsMode gpsMode,
            SettingsPropertyGroups.Utility utility,
            float markerDepth,
            float markerSignalStrength,
            float markerGain,
            bool wasRealTimeClockTimeUpdated,
            DateTime? autonomousGpsDateTime,
            DateTime? differentialGpsDateTime,
            uint? differentialGpsIdentity,
            float? horizontalDilutionOfPrecision,
            float? altitude,
            float? geoidHeight,
            GeoidUnits? geoidUnits,
            GpsFix gpsFix,
            uint numberOfSatellites,
            AltitudeUnits altitudeUnits,
            double? longitude,
            double? latitude,
            uint timeIndicator)
        {
            // Json.NET binds this constructor by matching each parameter name to a JSON property
            // name, ignoring case, so renaming a parameter stops that value from being read and it
            // arrives as its default instead.
            this.LogRecordIdentifier = logRecordIdentifier;
            this.OperatingMode = operatingMode;
            this.Frequency = frequency;
            // The display text is stored as given and may be null. Equals and GetHashCode both
            // check for null before reading it.
            this.DisplayText = displayText;
            this.CommunicationProtocol = communicationProtocol;
            this.CompassAngle = compassAngle;
            this.HorizontalCableLocation = horizontalCableLocation;
            this.AntennaMode = antennaMode;
            this.Accessory = accessory;
            this.LocateMode = locateMode;
            this.BatteryState = batteryState;
            this.VolumeLevel = volumeLevel;
            this.IsOverloaded = isOverloaded;
            this.Depth = depth;
            this.ActiveFaultFindingSignal = activeFaultFindingSignal;
            this.Current = current;
            this.CurrentDirectionPhase = currentDirectionPhase;
            this.SignalStrength = signalStrength;
            this.Gain = gain;
            this.GpsMode = gpsMode;
            // Utility is exposed through an expression-bodied property, so the value goes into its
            // explicit readonly field instead of an auto-property.
            this.utility = utility;
            this.MarkerDepth = markerDepth;
            this.MarkerSignalStrength = markerSignalStrength;
            this.MarkerGain = markerGain;
            this.WasRealTimeClockTimeUpdated = wasRealTimeClockTimeUpdated;
            this.AutonomousGpsDateTime = autonomousGpsDateTime;
            this.DifferentialGpsDateTime = differentialGpsDateTime;
            this.DifferentialGpsIdentity = differentialGpsIdentity;
            this.HorizontalDilutionOfPrecision = horizontalDilutionOfPrecision;
            this.Altitude = altitude;
            this.GeoidHeight = geoidHeight;
            this.GeoidUnits = geoidUnits;
            this.GpsFix = gpsFix;
            this.NumberOfSatellites = numberOfSatellites;
            this.AltitudeUnits = altitudeUnits;
            // Longitude and latitude also go into explicit fields, because their properties only
            // read those fields. Null means the record carries no position, and Equals treats two
            // null coordinates as matching.
            this.longitude = longitude;
            this.latitude = latitude;
            this.TimeIndicator = timeIndicator;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the unique identifier of the log record.
        /// </summary>
        /// <value>
        /// An unsigned 32-bit integer that represents a value greater than <b>0</b>. The value, together
        /// with the <see cref="TimeIndicator">time indicator</see>, are used by applications to determine
        /// whether a log record instance is unique within an Rx locator's survey log.
        /// </value>
        [DisplayName("Log Record Identifier")]
        public uint LogRecordIdentifier
        {
            // Get-only auto-properties can be assigned only in the constructor. Adding a setter
            // would break the immutability that equality and hashing rely on.
            get;
        }

        /// <summary>
        /// Gets the operating mode of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the operating mode of the log record.
        /// </value>
        [DisplayName("Operating Mode")]
        public OperatingMode OperatingMode
        {
            get;
        }

        /// <summary>
        /// Gets the frequency of the log record, in <b>hertz</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number that represents a value greater than <b>0</b>, that specifies
        /// the frequency of the log record, in <b>hertz</b>.
        /// </value>
        [HertzDataSymbol]
        public float Frequency
        {
            // The frequency is compared with float.Equals, which treats two NaN values as equal,
            // so a NaN reading does not stop a record from equalling itself.
            get;
        }

        /// <summary>
        /// Gets the display text of the log record.
        /// </summary>
        /// <value>
        /// A string that specifies the display text of the log record.
        /// </value>
        [DisplayName("Display Text")]
        public string DisplayText
        {
            // Null and empty text are different values here. Equals matches null only with null,
            // and an empty string only with another empty string.
            get;
        }

        /// <summary>
        /// Gets the communication-protocol of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the communication-protocol of the log record.
        /// </value>
        [DisplayName("Communication Protocol")]
        public CommunicationProtocol CommunicationProtocol
        {
            get;
        }

        /// <summary>
        /// Gets the compass angle of the log record, in <b>degrees</b>.
        /// </summary>
        /// <value>
        /// An unsigned 16-bit integer that represents a value greater than <b>0</b>, that specifies
        /// the compass angle of the log record, in <b>degrees</b>.
        /// </value>
        [DisplayName("Compass Angle")]
        [DegreesDataSymbol]
        public ushort CompassAngle
        {
            get;
        }

        /// <summary>
        /// Gets the horizontal cable location of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the horizontal cable location of the log record.
        /// </value>
        [DisplayName("Peak/Proportional Arrows")]
        public HorizontalCableLocation HorizontalCableLocation
        {
            get;
        }

        /// <summary>
        /// Gets the antenna mode of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the antenna mode of the log record.
        /// </value>
        [DisplayName("Antenna Mode")]
        public AntennaMode AntennaMode
        {
            get;
        }

        /// <summary>
        /// Gets the accessory of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the accessory.
        /// </value>
        public Accessory Accessory
        {
            get;
        }

        /// <summary>
        /// Gets the locate-mode of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the locate-mode of the log record.
        /// </value>
        [DisplayName("Locate Mode")]
        public LocateMode LocateMode
        {
            get;
        }

        /// <summary>
        /// Gets the battery state of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the batter state of the log record.
        /// </value>
        [DisplayName("Battery State")]
        public BatteryState BatteryState
        {
            get;
        }

        /// <summary>
        /// Gets the volume level of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the volume level of the log record.
        /// </value>
        [DisplayName("Volume Level")]
        public VolumeLevel VolumeLevel
        {
            get;
        }

        /// <summary>
        /// Gets an indication of whether the RXX is overloaded.
        /// </summary>
        /// <value>
        /// A <b>boolean</b> value that indicates whether the RXX is overloaded.
        /// </value>
        [DisplayName("Is Overloaded?")]
        public bool IsOverloaded
        {
            get;
        }

        /// <summary>
        /// Gets the depth of the cable as measured by the RXX, in <b>metres</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number, greater or equal to <b>0</b>, that specifies the depth of
        /// the cable, in <b>metres</b>.
        /// </value>
        [MetresDataSymbol]
        public float Depth
        {
            // The depth is compared exactly, with no tolerance. Two records whose depths differ
            // only by float rounding compare as unequal.
            get;
        }

        /// <summary>
        /// Gets the active fault-finding signal.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number, greater or equal to <b>0</b>, that represents the level of
        /// the active fault-finding signal, in <b>percent</b>.
        /// </value>
        [DisplayName("Active Fault-Finding Signal")]
        public float ActiveFaultFindingSignal
        {
            get;
        }

        /// <summary>
        /// Gets the level of current, in <b>amperes</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number, greater or equal to <b>0</b>, that represents the level of
        /// current, in <b>amperes</b>.
        /// </value>
        [AmpageDataSymbol]
        public float Current
        {
            get;
        }

        /// <summary>
        /// Gets the angle for current direction of passive and proportional signals, in <b>degrees</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number, that represents the angle for current direction of passive
        /// and proportional signals, in <b>degrees</b>.
        /// </value>
        [DisplayName("Current Direction Phase")]
        [DegreesDataSymbol]
        public float CurrentDirectionPhase
        {
            // Unlike most readings, this phase angle is documented with no lower bound, so
            // negative values are valid and are compared as stored.
            get;
        }

        /// <summary>
        /// Gets the level of signal strength, in <b>microvolts</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number, greater or equal to <b>0</b>, that represents the level of
        /// signal strength, in <b>microvolts</b>.
        /// </value>
        [DisplayName("Signal Strength")]
        public float SignalStrength
        {
            get;
        }

        /// <summary>
        /// Gets the gain value that the RXX applies to the result of measurements, in <b>decibels</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number that represents the gain value that the RXX applies to the
        /// result of measurements, in <b>decibels</b>.
        /// </value>
        [DecibelsDataSymbol]
        public float Gain
        {
            get;
        }

        /// <summary>
        /// Gets the GPS mode of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the GPS mode of the log record.
        /// </value>
        [DisplayName("GPS Mode")]
        public GpsMode GpsMode
        {
            get;
        }

        /// <summary>
        /// Gets the utility of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the utility.
        /// </value>
        [IgnorableReference]
        public SettingsPropertyGroups.Utility Utility => this.utility;

        /// <summary>
        /// Gets the depth of the marker, in <b>metres</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number, greater or equal to <b>0</b>, that specifies the depth of
        /// the marker, in <b>metres</b>.
        /// </value>
        [DisplayName("Marker Depth")]
        [MetresDataSymbol]
        public float MarkerDepth
        {
            get;
        }

        /// <summary>
        /// Gets the level of signal strength detected at the marker, in <b>microvolts</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number, greater or equal to <b>0</b>, that represents the level of
        /// signal strength, in <b>microvolts</b>, detected at the marker.
        /// </value>
        [DisplayName("Marker Signal Strength")]
        public float MarkerSignalStrength
        {
            get;
        }

        /// <summary>
        /// Gets the gain applied to the marker measurement, in <b>decibels</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number that represents the marker gain, in <b>decibels</b>.
        /// </value>
        [DisplayName("Marker Gain")]
        [DecibelsDataSymbol]
        public float MarkerGain
        {
            get;
        }

        /// <summary>
        /// Gets an indication of whether the Rx locator set its internal real-time clock with the
        /// date-time value from the GPS.
        /// </summary>
        /// <value>
        /// A <b>boolean</b> value that indicates whether the Rx locator set its internal real-time clock
        /// with the date-time value from the GPS.
        /// </value>
        [DisplayName("Was Real-Time Clock Updated?")]
        public bool WasRealTimeClockTimeUpdated
        {
            get;
        }

        /// <summary>
        /// Gets the autonomous GPS date-time, as recorded by the log record.
        /// </summary>
        /// <value>
        /// A <see cref="DateTime"/> value that specifies the date-time of the state corresponding to
        /// coordinated universal time (UTC), as recorded by the log record. The date-time may be <b>
        /// null</b>.
        /// </value>
        [DisplayName("Autonomous GPS Date-Time")]
        public DateTime? AutonomousGpsDateTime
        {
            // A null date-time equals only another null. A null value and a set value never match,
            // even when the rest of the fix is the same.
            get;
        }

        /// <summary>
        /// Gets the differential GPS date-time, as recorded by the log record.
        /// </summary>
        /// <value>
        /// A <see cref="DateTime"/> value that specifies the date-time of the state corresponding to
        /// coordinated universal time (UTC), as recorded by the log record. The date-time may be <b>
        /// null</b>.
        /// </value>
        [DisplayName("Differential GPS Date-Time")]
        public DateTime? DifferentialGpsDateTime
        {
            get;
        }

        /// <summary>
        /// Gets the differential GPS identity of the log record.
        /// </summary>
        /// <value>
        /// A <see cref="Nullable{UInt32}"/> value that specifies the identity.
        /// </value>
        [DisplayName("Differential GPS ID")]
        public uint? DifferentialGpsIdentity
        {
            get;
        }

        /// <summary>
        /// Gets the estimate of the 2D-position (horizontal) accuracy of the GPS, in <b>metres</b>.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number that represents the value of the estimate of the 2D-position
        /// (horizontal) accuracy of the GPS, in <b>metres</b>.
        /// </value>
        [DisplayName("Horizontal Dilution of Precision")]
        [MetresDataSymbol]
        public float? HorizontalDilutionOfPrecision
        {
            // Null means the dilution was not recorded. A null value never equals a recorded zero.
            get;
        }

        /// <summary>
        /// Gets the altitude of the log record.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number that represents the value of the antenna's altitude above
        /// mean-sea level, in <b>metres</b>.
        /// </value>
        [MetresDataSymbol]
        public float? Altitude
        {
            get;
        }

        /// <summary>
        /// Gets the geoidHeight of the log record.
        /// </summary>
        /// <value>
        /// A 32-bit floating-point number that represents the value of the geoidHeight, in <b>metres</b>
        /// .
        /// </value>
        [DisplayName("Geoid Height")]
        [MetresDataSymbol]
        public float? GeoidHeight
        {
            // The geoid height is kept apart from the altitude and is compared on its own. The two
            // are never combined into one value here.
            get;
        }

        /// <summary>
        /// Gets the geoidUnits of the log record.
        /// </summary>
        /// <value>
        /// A <see cref="Nullable{GeoidUnits}"/> value that specifies the geoidUnits.
        /// </value>
        [DisplayName("Geoid Units")]
        public GeoidUnits? GeoidUnits
        {
            get;
        }

        /// <summary>
        /// Gets the GPS fix of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the fix.
        /// </value>
        [DisplayName("GPS Fix")]
        public GpsFix GpsFix
        {
            get;
        }

        /// <summary>
        /// Gets the number of satellites.
        /// </summary>
        /// <value>
        /// An unsigned 32-bit integer that represents a value greater than <b>0</b>. The value
        /// specifies the number of satellites.
        /// </value>
        [DisplayName("Number of Satellites")]
        public uint NumberOfSatellites
        {
            // The satellite count is compared as a plain integer, so records that differ only in
            // this count are unequal.
            get;
        }

        /// <summary>
        /// Gets the altitude units of the log record.
        /// </summary>
        /// <value>
        /// A value that specifies the altitude units.
        /// </value>
        [DisplayName("Altitude Units")]
        public AltitudeUnits AltitudeUnits
        {
            get;
        }

        /// <summary>
        /// Gets the longitude, in <b>degrees</b>, of the log record.
        /// </summary>
        /// <value>
        /// A 64-bit floating-point number that specifies the value of the longitude, in <b>degrees</b>.
        /// </value>
        [DegreesDataSymbol]
        public double? Longitude => this.longitude;

        /// <summary>
        /// Gets the latitude, in <b>degrees</b>, of the log record.
        /// </summary>
        /// <value>
        /// A 64-bit floating-point number that specifies the value of the latitude, in <b>degrees</b>.
        /// </value>
        [DegreesDataSymbol]
        public double? Latitude => this.latitude;

        /// <summary>
        /// Gets the time indicator of the log record.
        /// </summary>
        /// <value>
        /// An unsigned 32-bit integer that represents a value greater than <b>0</b>. The value,
        /// together with the <see cref="LogRecordIdentifier">log record identifier</see>, are used by
        /// applications to determine whether an log record instance is unique within an Rx locator's
        /// survey log.
        /// </value>
        [DisplayName("Time Indicator")]
        public uint TimeIndicator
        {
            // The time indicator and the log record identifier together identify a record within
            // the survey log. Equals still compares every member, so two records with the same
            // pair but different readings are unequal.
            get;
        }
        #endregion

        #region Methods
        #region IEquatable<SurveyMeasurementLogData> Members
        /// <summary>
        /// Indicates whether the current instance is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">
        /// An instance to compare with this instance.
        /// </param>
        /// <returns>
        /// <b>true</b> if the current instance is equal to the <paramref name="other"/> parameter;
        /// otherwise <b>false</b>.
        /// </returns>
        public bool Equals(SurveyMeasurementLogData other)
        {
            // Members are compared one by one with short-circuit and, so the first difference ends
            // the comparison. The order does not change the result, only how far the comparison
            // runs.
            return
                this.LogRecordIdentifier.Equals(other.LogRecordIdentifier) &&
                this.OperatingMode.Equals(other.OperatingMode) &&
                this.Frequency.Equals(other.Frequency) &&
                (this.DisplayText == null ? other.DisplayText == null : this.DisplayText.Equals(other.DisplayText)) &&
                this.CommunicationProtocol.Equals(other.CommunicationProtocol) &&
                this.CompassAngle.Equals(other.CompassAngle) &&
                this.HorizontalCableLocation.Equals(other.HorizontalCableLocation) &&
                this.AntennaMode.Equals(other.AntennaMode) &&
                this.Accessory.Equals(other.Accessory) &&
                this.LocateMode.Equals(other.LocateMode) &&
                this.BatteryState.Equals(other.BatteryState) &&
                this.VolumeLevel.Equals(other.VolumeLevel) &&
                this.IsOverloaded.Equals(other.IsOverloaded) &&
                this.Depth.Equals(other.Depth) &&
                this.ActiveFaultFindingSignal.Equals(other.ActiveFaultFindingSignal) &&
                this.Current.Equals(other.Current) &&
                this.CurrentDirectionPhase.Equals(other.CurrentDirectionPhase) &&
                this.SignalStrength.Equals(other.SignalStrength) &&
                this.Gain.Equals(other.Gain) &&
                this.GpsMode.Equals(other.GpsMode) &&
                this.utility.Equals(other.utility) &&
                this.MarkerDepth.Equals(other.MarkerDepth) &&
                this.MarkerSignalStrength.Equals(other.MarkerSignalStrength) &&
                this.MarkerGain.Equals(other.MarkerGain) &&
                this.WasRealTimeClockTimeUpdated.Equals(other.WasRealTimeClockTimeUpdated) &&
                (this.AutonomousGpsDateTime == null
                    ? other.AutonomousGpsDateTime == null
                    : this.AutonomousGpsDateTime.Equals(other.AutonomousGpsDateTime)) &&
                (this.DifferentialGpsDateTime == null
                    ? other.DifferentialGpsDateTime == null
                    : this.DifferentialGpsDateTime.Equals(other.DifferentialGpsDateTime)) &&
                (this.DifferentialGpsIdentity == null
                    ? other.DifferentialGpsIdentity == null
                    : this.DifferentialGpsIdentity.Equals(other.DifferentialGpsIdentity)) &&
                (this.HorizontalDilutionOfPrecision == null
                    ? other.HorizontalDilutionOfPrecision == null
                    : this.HorizontalDilutionOfPrecision.Equals(other.HorizontalDilutionOfPrecision)) &&
                (this.Altitude == null ? other.Altitude == null : this.Altitude.Equals(other.Altitude)) &&
                (this.GeoidHeight == null
                    ? other.GeoidHeight == null
                    : this.GeoidHeight.Equals(other.GeoidHeight)) &&
                (this.GeoidUnits == null
                    ? other.GeoidUnits == null
                    : this.GeoidUnits.Equals(other.GeoidUnits)) &&
                this.GpsFix.Equals(other.GpsFix) &&
                this.NumberOfSatellites.Equals(other.NumberOfSatellites) &&
                this.AltitudeUnits.Equals(other.AltitudeUnits) &&
                (this.longitude == null
                    ? other.longitude == null
                    : this.longitude.Equals(other.longitude)) &&
                (this.latitude == null ? other.latitude == null : this.latitude.Equals(other.latitude)) &&
                this.TimeIndicator.Equals(other.TimeIndicator);
        }
        #endregion

        #region Object Overrides
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare with the current object.
        /// </param>
        /// <returns>
        /// <b>true</b> if the specified object is equal to the current object; otherwise <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Only a boxed SurveyMeasurementLogData is unboxed and compared member by member. Any
            // other object, including null, goes to the base comparison, which returns false for
            // it because it is not this struct type.
            return
                obj is SurveyMeasurementLogData
                    ? this.Equals((SurveyMeasurementLogData)obj)
                    : base.Equals(obj);
        }

        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is a hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            // The code is built only from members that Equals also compares. Records that compare
            // equal therefore always produce the same code, which dictionaries and hash sets
            // depend on.
            return
                this.LogRecordIdentifier.GetHashCode() ^
                this.OperatingMode.GetHashCode() ^
                this.Frequency.GetHashCode() ^
                this.DisplayText?.GetHashCode() ?? 0 ^
                this.CommunicationProtocol.GetHashCode() ^
                this.CompassAngle.GetHashCode() ^
                this.HorizontalCableLocation.GetHashCode() ^
                this.AntennaMode.GetHashCode() ^
                this.Accessory.GetHashCode() ^
                this.LocateMode.GetHashCode() ^
                this.BatteryState.GetHashCode() ^
                this.VolumeLevel.GetHashCode() ^
                this.IsOverloaded.GetHashCode() ^
                this.Depth.GetHashCode() ^
                this.ActiveFaultFindingSignal.GetHashCode() ^
                this.Current.GetHashCode() ^
                this.CurrentDirectionPhase.GetHashCode() ^
                this.SignalStrength.GetHashCode() ^
                this.Gain.GetHashCode() ^
                this.GpsMode.GetHashCode() ^
                this.utility.GetHashCode() ^
                this.MarkerDepth.GetHashCode() ^
                this.MarkerSignalStrength.GetHashCode() ^
                this.MarkerGain.GetHashCode() ^
                this.WasRealTimeClockTimeUpdated.GetHashCode() ^
                this.AutonomousGpsDateTime?.GetHashCode() ?? 0 ^
                this.DifferentialGpsDateTime?.GetHashCode() ?? 0 ^
                this.DifferentialGpsIdentity?.GetHashCode() ?? 0 ^
                this.HorizontalDilutionOfPrecision?.GetHashCode() ?? 0 ^
                this.Altitude?.GetHashCode() ?? 0 ^
                this.GeoidHeight?.GetHashCode() ?? 0 ^
                this.GeoidUnits?.GetHashCode() ?? 0 ^
                this.GpsFix.GetHashCode() ^
                this.NumberOfSatellites.GetHashCode() ^
                this.AltitudeUnits.GetHashCode() ^
                this.longitude?.GetHashCode() ?? 0 ^
                this.latitude?.GetHashCode() ?? 0 ^
                this.TimeIndicator.GetHashCode();
        }
        #endregion
        #endregion

        #region Operators
        /// <summary>
        /// Determines whether two specified instances of <see cref="SurveyMeasurementLogData"/> are
        /// equal.
        /// </summary>
        /// <param name="left">
        /// The instance that is to the left of the equality operator.
        /// </param>
        /// <param name="right">
        /// The instance that is to the right of the equality operator.
        /// </param>
        /// <returns>
        /// <b>true</b> if the two instances are equal; otherwise <b>false</b>.
        /// </returns>
        public static bool operator ==(SurveyMeasurementLogData left, SurveyMeasurementLogData right)
        {
            // The struct is a value type, so neither operand can be null and no null check is
            // needed before the comparison.
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two specified instances of <see cref="SurveyMeasurementLogData"/> are not
        /// equal.
        /// </summary>
        /// <param name="left">
        /// The instance that is to the left of the not-equal operator.
        /// </param>
        /// <param name="right">
        /// The instance that is to the right of the not-equal operator.
        /// </param>
        /// <returns>
        /// <b>true</b> if the two instances are not equal; otherwise <b>false</b>.
        /// </returns>
        public static bool operator !=(SurveyMeasurementLogData left, SurveyMeasurementLogData right)
        {
            // This is defined as the exact negation of ==, so for any two records exactly one of
            // the two operators returns true.
            return !left.Equals(right);
        }
        #endregion
    }
}
