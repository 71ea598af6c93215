/*
 * Holds one receiver's settings record as a readonly struct whose get-only properties are filled
 * once by a single JSON-bindable constructor, which copies its arguments in the same order the
 * properties are declared. The last four parameters have defaults, so callers may omit the three
 * nullable flags and the ticket state. Equals(Settings) is the single comparison path: the == and
 * != operators and Equals(object) all route through it, and GetHashCode mixes the same set of
 * properties so equal records hash equally. Attributes on the properties carry display names and
 * markers such as record key, hidden, ignorable data and KML description, which only other code
 * acts on.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Data.DataSymbols;
using Rentadex.Bellelor.Data.MarkUp.Xml.Kml;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.Device.Interfaces.Settings.Transmitters.Tx.Properties;
using Rentadex.Bellelor.Reflection;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx
{
    /// <summary>
    /// Immutable snapshot of one receiver's settings. Equality is by value over every property, so
    /// two records differing only in SessionReference or LogRecordIdentifier are unequal.
    /// </summary>
    public readonly struct Settings : IEquatable<Settings>
    {
        /// <summary>
        /// Delegates to Equals(Settings), so == and Equals can never disagree.
        /// </summary>
        public static bool operator ==(Settings left, Settings right)
        {
            // Both operands are struct copies, so neither can be null here; for Settings? operands
            // the language lifts this operator, making null equal only null.
            return left.Equals(right);
        }

        /// <summary>
        /// Stays the exact negation of ==, even for NaN: two records alike except that both
        /// Frequency values are NaN give == true and != false.
        /// </summary>
        public static bool operator !=(Settings left, Settings right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Marked ignorable data, unlike LogRecordIdentifier below, which is the record key.
        /// </summary>
        [DisplayName("Session ID")]
        [IgnorableData]
        public ushort SessionReference { get; }

        /// <summary>
        /// Record key for this settings entry; it is hidden from display but still takes part in
        /// equality and hashing.
        /// </summary>
        [DisplayName("Log ID")]
        [RecordKey, Hidden]
        public uint LogRecordIdentifier { get; }

        /// <summary>
        /// Equals(Settings) compares this property through Language.Equals, not ==, and GetHashCode
        /// uses Language.GetHashCode, so both hinge on that type's own equality.
        /// </summary>
        [IgnorableData]
        public Language Language { get; }

        /// <summary>
        /// The HertzDataSymbol attribute only tags the value; nothing here checks its range or
        /// unit, and any float, including NaN or a negative value, is stored as given.
        /// </summary>
        [HertzDataSymbol, IgnorableData]
        public float Frequency { get; }

        /// <summary>
        /// One of five properties here tagged for KML placemark descriptions, with AntennaMode,
        /// GpsMode, PowerMode and LocateMode; inside the Utility group, Selection and Type carry
        /// the same tag in their own struct.
        /// </summary>
        [DisplayName("Operating Mode")]
        [KmlPlacemarkDescriptionProperty, IgnorableData]
        public OperatingMode OperatingMode { get; }

        [DisplayName("Antenna Mode")]
        [KmlPlacemarkDescriptionProperty, IgnorableData]
        public AntennaMode AntennaMode { get; }

        [IgnorableData]
        public Accessory Accessory { get; }

        [DisplayName("GPS Mode")]
        [KmlPlacemarkDescriptionProperty, IgnorableData]
        public GpsMode GpsMode { get; }

        /// <summary>
        /// This and the three nullable flags and TicketState below carry no IgnorableData marker,
        /// unlike most of their neighbours.
        /// </summary>
        [DisplayName("Was Real-Time Clock Updated?")]
        public bool WasRealTimeClockTimeUpdated { get; }

        /// <summary>
        /// Classic Bluetooth and low-energy settings share the BluetoothMode and AsciiFormat types
        /// but are separate properties, so a change to either pair alone makes two records unequal.
        /// </summary>
        [DisplayName("Bluetooth Mode")]
        [IgnorableData]
        public BluetoothMode BluetoothMode { get; }

        [DisplayName("Bluetooth ASCII Format")]
        [IgnorableData]
        public AsciiFormat BluetoothAsciiFormat { get; }

        [DisplayName("Bluetooth Low-Energy Mode")]
        [IgnorableData]
        public BluetoothMode BluetoothLowEnergyMode { get; }

        [DisplayName("Bluetooth Low-Energy ASCII Format")]
        [IgnorableData]
        public AsciiFormat BluetoothLowEnergyAsciiFormat { get; }

        [DisplayName("Battery Type")]
        [IgnorableData]
        public BatteryType BatteryType { get; }

        [DisplayName("Volume Level")]
        [IgnorableData]
        public VolumeLevel VolumeLevel { get; }

        [DisplayName("TX Output Setting")]
        [IgnorableData]
        public Transmitters.Tx.Properties.Output TxOutputSetting { get; }

        [DisplayName("Power Mode")]
        [KmlPlacemarkDescriptionProperty, IgnorableData]
        public PowerMode PowerMode { get; }

        [DisplayName("Locate Mode")]
        [KmlPlacemarkDescriptionProperty, IgnorableData]
        public LocateMode LocateMode { get; }

        [DisplayName("Horizontal Cable Location Type")]
        [IgnorableData]
        public HorizontalCableLocationType HorizontalCableLocationType { get; }

        /// <summary>
        /// TxStatus and TxOutputSetting describe transmitter state but are stored, compared and
        /// hashed like every receiver property.
        /// </summary>
        [DisplayName("TX Status")]
        [IgnorableData]
        public Status TxStatus { get; }

        /// <summary>
        /// Bool switches from here to IsVibrationFeedbackEnabled are each compared with == and hash
        /// to 0 for false and 1 for true, so two records that differ by swapping one true and one
        /// false between two switches hash equally yet are unequal.
        /// </summary>
        [DisplayName("Is Compass Enabled?")]
        [IgnorableData]
        public bool IsCompassEnabled { get; }

        [IgnorableData]
        public Alerts Alerts { get; }

        [DisplayName("Is Side-Step Enabled?")]
        [IgnorableData]
        public bool IsSideStepEnabled { get; }

        [DisplayName("Is Auto-Timeout Enabled?")]
        [IgnorableData]
        public bool IsAutoTimeoutEnabled { get; }

        [DisplayName("Is Spray Wand Enabled?")]
        [IgnorableData]
        public bool IsSprayWandEnabled { get; }

        [DisplayName("Is Cal-Safe Enabled?")]
        [IgnorableData]
        public bool IsCalSafeEnabled { get; }

        [DisplayName("Is Vibration Feedback Enabled?")]
        [IgnorableData]
        public bool IsVibrationFeedbackEnabled { get; }

        [DisplayName("Marker Type")]
        [IgnorableData]
        public MarkerType MarkerType { get; }

        /// <summary>
        /// Group value with its own equality; see Utility for how a raw byte splits into selection
        /// and type.
        /// </summary>
        [IgnorableReference, IgnorableData]
        public PropertyGroups.Utility Utility { get; }

        /// <summary>
        /// A plain ushort stored beside the Utility group rather than inside it, so it takes no
        /// part in Utility.Equals but still counts in Settings equality.
        /// </summary>
        [DisplayName("Utility Owner")]
        [IgnorableData]
        public ushort UtilityOwner { get; }

        [DisplayName("Survey Measurement Log Event")]
        [IgnorableData]
        public bool SurveyMeasurementLogEvent { get; }

        /// <summary>
        /// Guid compares by its full value; a record with the same ticket Guid but another
        /// SubTicketReferenceId is still unequal.
        /// </summary>
        [DisplayName("RX Ticket ID")]
        [IgnorableData]
        public Guid RxTicketingReferenceNumber { get; }

        [DisplayName("RX Sub-Ticket ID")]
        [IgnorableData]
        public ushort SubTicketReferenceId { get; }

        /// <summary>
        /// Nullable, so null means "not reported" and stays distinct from false in equality.
        /// </summary>
        [DisplayName("Is Antenna Compensation Enabled?")]
        public bool? IsAntennaCompensationEnabled { get; }

        [DisplayName("Is Utilities System Enabled?")]
        public bool? IsUtilitiesSystemEnabled { get; }

        [DisplayName("Is Ticket System Enabled?")]
        public bool? IsTicketSystemEnabled { get; }

        /// <summary>
        /// Not nullable, unlike the three flags before it; C# callers that leave out ticketState
        /// get Stopped from the constructor default, not the enum's zero value.
        /// </summary>
        [DisplayName("Ticket State")]
        public TicketState TicketState { get; }

        /// <summary>
        /// Used by Newtonsoft.Json; parameter names must match the property names for binding.
        /// default(Settings) skips this constructor, so its TicketState is the enum's zero value
        /// rather than Stopped.
        /// </summary>
        [JsonConstructor]
        public Settings(
            ushort sessionReference,
            uint logRecordIdentifier,
            Language language,
            float frequency,
            OperatingMode operatingMode,
            AntennaMode antennaMode,
            Accessory accessory,
            GpsMode gpsMode,
            bool wasRealTimeClockTimeUpdated,
            BluetoothMode bluetoothMode,
            AsciiFormat bluetoothAsciiFormat,
            BluetoothMode bluetoothLowEnergyMode,
            AsciiFormat bluetoothLowEnergyAsciiFormat,
            BatteryType batteryType,
            VolumeLevel volumeLevel,
            Transmitters.Tx.Properties.Output txOutputSetting,
            PowerMode powerMode,
            LocateMode locateMode,
            HorizontalCableLocationType horizontalCableLocationType,
            Status txStatus,
            bool isCompassEnabled,
            Alerts alerts,
            bool isSideStepEnabled,
            bool isAutoTimeoutEnabled,
            bool isSprayWandEnabled,
            bool isCalSafeEnabled,
            bool isVibrationFeedbackEnabled,
            MarkerType markerType,
            PropertyGroups.Utility utility,
            ushort utilityOwner,
            bool surveyMeasurementLogEvent,
            Guid rxTicketingReferenceNumber,
            ushort subTicketReferenceId,
            bool? isAntennaCompensationEnabled = default,
            bool? isUtilitiesSystemEnabled = default,
            bool? isTicketSystemEnabled = default,
            TicketState ticketState = TicketState.Stopped
        )
        {
            // Each argument goes straight into its property with no validation, conversion or
            // defaulting; get-only properties of a readonly struct can be assigned only in a
            // constructor, so this block is the one place non-default values enter.
            SessionReference = sessionReference;
            LogRecordIdentifier = logRecordIdentifier;
            Language = language;
            Frequency = frequency;
            OperatingMode = operatingMode;
            AntennaMode = antennaMode;
            Accessory = accessory;
            GpsMode = gpsMode;
            WasRealTimeClockTimeUpdated = wasRealTimeClockTimeUpdated;
            BluetoothMode = bluetoothMode;
            BluetoothAsciiFormat = bluetoothAsciiFormat;
            BluetoothLowEnergyMode = bluetoothLowEnergyMode;
            BluetoothLowEnergyAsciiFormat = bluetoothLowEnergyAsciiFormat;
            BatteryType = batteryType;
            VolumeLevel = volumeLevel;
            TxOutputSetting = txOutputSetting;
            PowerMode = powerMode;
            LocateMode = locateMode;
            HorizontalCableLocationType = horizontalCableLocationType;
            TxStatus = txStatus;
            IsCompassEnabled = isCompassEnabled;
            Alerts = alerts;
            IsSideStepEnabled = isSideStepEnabled;
            IsAutoTimeoutEnabled = isAutoTimeoutEnabled;
            IsSprayWandEnabled = isSprayWandEnabled;
            IsCalSafeEnabled = isCalSafeEnabled;
            IsVibrationFeedbackEnabled = isVibrationFeedbackEnabled;
            MarkerType = markerType;
            // The Utility group is copied in as built; any byte decoding happened before it
            // reached here, so a JSON-built Utility with a null Type keeps that null.
            Utility = utility;
            UtilityOwner = utilityOwner;
            SurveyMeasurementLogEvent = surveyMeasurementLogEvent;
            RxTicketingReferenceNumber = rxTicketingReferenceNumber;
            SubTicketReferenceId = subTicketReferenceId;
            // Null flags are kept as null, not folded to false, which keeps "not reported" visible
            // to Equals.
            IsAntennaCompensationEnabled = isAntennaCompensationEnabled;
            IsUtilitiesSystemEnabled = isUtilitiesSystemEnabled;
            IsTicketSystemEnabled = isTicketSystemEnabled;
            TicketState = ticketState;
        }

        /// <summary>
        /// Compares every property. Frequency uses float.Equals rather than ==, so two NaN
        /// frequencies count as equal here, keeping Equals consistent with GetHashCode.
        /// </summary>
        public bool Equals(Settings other)
        {
            // Nullable flags compare with lifted ==: null equals only null, and null never equals
            // true or false.
            return SessionReference == other.SessionReference && LogRecordIdentifier == other.LogRecordIdentifier && Language.Equals(other.Language) && Frequency.Equals(other.Frequency) && OperatingMode == other.OperatingMode && AntennaMode == other.AntennaMode && Accessory == other.Accessory && GpsMode == other.GpsMode && WasRealTimeClockTimeUpdated == other.WasRealTimeClockTimeUpdated && BluetoothMode == other.BluetoothMode && BluetoothAsciiFormat == other.BluetoothAsciiFormat && BluetoothLowEnergyMode == other.BluetoothLowEnergyMode && BluetoothLowEnergyAsciiFormat == other.BluetoothLowEnergyAsciiFormat && BatteryType == other.BatteryType && VolumeLevel == other.VolumeLevel && TxOutputSetting == other.TxOutputSetting && PowerMode == other.PowerMode && LocateMode == other.LocateMode && HorizontalCableLocationType == other.HorizontalCableLocationType && TxStatus == other.TxStatus && IsCompassEnabled == other.IsCompassEnabled && Alerts == other.Alerts && IsSideStepEnabled == other.IsSideStepEnabled && IsAutoTimeoutEnabled == other.IsAutoTimeoutEnabled && IsSprayWandEnabled == other.IsSprayWandEnabled && IsCalSafeEnabled == other.IsCalSafeEnabled && IsVibrationFeedbackEnabled == other.IsVibrationFeedbackEnabled && MarkerType == other.MarkerType && Utility.Equals(other.Utility) && UtilityOwner == other.UtilityOwner && SurveyMeasurementLogEvent == other.SurveyMeasurementLogEvent && RxTicketingReferenceNumber == other.RxTicketingReferenceNumber && SubTicketReferenceId == other.SubTicketReferenceId && IsAntennaCompensationEnabled == other.IsAntennaCompensationEnabled && IsUtilitiesSystemEnabled == other.IsUtilitiesSystemEnabled && IsTicketSystemEnabled == other.IsTicketSystemEnabled && TicketState == other.TicketState;
        }

        /// <summary>
        /// Any non-Settings object, including null or a boxed CustomFrequency, falls to
        /// ValueType.Equals and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Pattern matching unboxes a copy and hands it to the typed Equals, so boxed and
            // unboxed comparisons of the same two records give the same answer.
            return obj is Settings other ? Equals(other) : base.Equals(obj);
        }

        /// <summary>
        /// XOR of all property hashes keeps equal records hashing equally. A null flag contributes
        /// 0, the same as false, so it shares a hash but not equality. Adding a property means
        /// updating the constructor, Equals and this line together.
        /// </summary>
        public override int GetHashCode() => SessionReference.GetHashCode() ^ LogRecordIdentifier.GetHashCode() ^ Language.GetHashCode() ^ Frequency.GetHashCode() ^ OperatingMode.GetHashCode() ^ AntennaMode.GetHashCode() ^ Accessory.GetHashCode() ^ GpsMode.GetHashCode() ^ WasRealTimeClockTimeUpdated.GetHashCode() ^ BluetoothMode.GetHashCode() ^ BluetoothAsciiFormat.GetHashCode() ^ BluetoothLowEnergyMode.GetHashCode() ^ BluetoothLowEnergyAsciiFormat.GetHashCode() ^ BatteryType.GetHashCode() ^ VolumeLevel.GetHashCode() ^ TxOutputSetting.GetHashCode() ^ PowerMode.GetHashCode() ^ LocateMode.GetHashCode() ^ HorizontalCableLocationType.GetHashCode() ^ TxStatus.GetHashCode() ^ IsCompassEnabled.GetHashCode() ^ Alerts.GetHashCode() ^ IsSideStepEnabled.GetHashCode() ^ IsAutoTimeoutEnabled.GetHashCode() ^ IsSprayWandEnabled.GetHashCode() ^ IsCalSafeEnabled.GetHashCode() ^ IsVibrationFeedbackEnabled.GetHashCode() ^ MarkerType.GetHashCode() ^ Utility.GetHashCode() ^ UtilityOwner.GetHashCode() ^ SurveyMeasurementLogEvent.GetHashCode() ^ RxTicketingReferenceNumber.GetHashCode() ^ SubTicketReferenceId.GetHashCode() ^ (IsAntennaCompensationEnabled?.GetHashCode() ?? 0) ^ (IsUtilitiesSystemEnabled?.GetHashCode() ?? 0) ^ (IsTicketSystemEnabled?.GetHashCode() ?? 0) ^ TicketState.GetHashCode();
    }
}
