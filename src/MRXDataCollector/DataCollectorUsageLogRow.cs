using System.ComponentModel;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;

namespace MRXDataCollector;

/// <summary>
/// Represents the properties of a single log record.
/// </summary>
public readonly struct DataCollectorUsageLogRow
{
    /// <summary>
    /// Maps a flag to its display text: true gives "Yes", false gives "No", and null gives "N/A". A
    /// non-nullable bool argument converts implicitly to bool?, so it can only ever produce "Yes"
    /// or "No". Only the three nullable settings flags in the constructor can reach "N/A".
    /// </summary>
    private static string ConvertBooleanToDisplayString(bool? value) =>
        value.HasValue ? (value.Value ? "Yes" : "No") : "N/A";

    /// <inheritdoc cref="LowResolutionUsageLog.Reference" />
    public string Reference { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.RealTimeClockDateTime" />
    [DisplayName("Real-Time Clock Date-Time " /* Invariant */)]
    public string RealTimeClockDateTime { get; }

    /// <summary>
    /// This label matches the one on RealTimeClockDateTime except that it has no trailing space.
    /// That single space is the only thing keeping the two column headers distinct. Do not trim
    /// either label without renaming one of them.
    /// </summary>
    [DisplayName("Real-Time Clock Date-Time")]
    public string LocalizedRealTimeClockDateTime { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public string Depth { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public float Current { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public int Gain { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("GPS Fix")]
    public string GpsFix { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public double? Longitude { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public double? Latitude { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Was Real-Time Clock Updated?" /* Invariant */)]
    public string WasRealTimeClockDateTimeUpdated { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Peak/Proportional Arrows" /* Invariant */)]
    public string HorizontalCableLocation { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Current Direction")]
    public ElectricalDirection CurrentDirection { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Compass Direction")]
    public int CompassDirection { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Swing Warning Active" /* Invariant */)]
    public string IsSwingWarningActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Overload Warning Active")]
    public string IsOverloadWarningActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Antenna Compensation Enabled?" /* Invariant */)]
    public string IsAntennaCompensationEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Utilities System Enabled?" /* Invariant */)]
    public string IsUtilitiesSystemEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Ticket System Enabled?" /* Invariant */)]
    public string IsTicketSystemEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Ticket State" /* Invariant */)]
    public TicketState TicketState { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Signal Strength" /* Invariant */)]
    public string SignalStrength { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Active Fault-Finding Signal Strength #1" /* Invariant */)]
    public float ActiveFaultFindingSignal1 { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Active Fault-Finding Signal Strength #2" /* Invariant */)]
    public float ActiveFaultFindingSignal2 { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Power Signal Strength" /* Invariant */)]
    public float Power { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Radio Signal Strength" /* Invariant */)]
    public float Radio { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Alternating Current Voltage Gain or Fault-Finding Signal Strength" /* Invariant */)]
    public float AlternatingCurrentVoltageGainOrFaultFinding { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Current Direction Phase")]
    public int CurrentDirectionPhase { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Alternative Current Voltage Gain or Fault-Finding Phase" /* Invariant */)]
    public int AlternativeCurrentVoltageGainOrFaultFindingPhase { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Overload Protection Active?" /* Invariant */)]
    public string IsOverloadProtectionActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Spray Wand Active?" /* Invariant */)]
    public string IsSprayWandActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is GPS Reference Point Active?" /* Invariant */)]
    public string IsGpsReferencePointActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Antenna Compass Direction")]
    public int AntennaCompassDirection { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Magnetic Compass Direction")]
    public int MagneticCompassDirection { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Keypad Button Events" /* Invariant */)]
    public int KeypadButtonEvents { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Main Battery Percentage")]
    public int MainBatteryPercentage { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Main Battery State" /* Invariant */)]
    public string MainBatteryState { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Main Battery Voltage")]
    public float MainBatteryVoltage { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("RTC Battery Voltage" /* Invariant */)]
    public float RTCBatteryVoltage { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Temperature" /* Invariant */)]
    public int Temperature { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Electronic Certification Active?" /* Invariant */)]
    public string IsElectronicCertificationActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Self-Test Active?" /* Invariant */)]
    public string IsSelfTestActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Current Direction Reset Active?" /* Invariant */)]
    public string IsCurrentDirectionResetActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Calibration-Safe Indicator Active?" /* Invariant */)]
    public string IsCalibrationSafeIndicatorActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Peak Detector Active?" /* Invariant */)]
    public string IsPeakDetectorActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is PCMX Peak Detector Active?" /* Invariant */)]
    public string IsPcmxPeakDetectorActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is MRX Peak Detector Active?" /* Invariant */)]
    public string IsMrxPeakDetectorActive { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Number of Satellites" /* Invariant */)]
    public int NumberOfSatellites { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Altitude")]
    public int? Altitude { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Horizontal Dilution of Precision" /* Invariant */)]
    public int? HorizontalDilutionOfPrecision { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Session Reference")]
    public int SessionReference { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Log Record Identifier" /* Invariant */)]
    public uint LogRecordIdentifier { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Language")]
    public string Language { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Frequency")]
    public float Frequency { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Operating Mode" /* Invariant */)]
    public string OperatingMode { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Antenna Mode" /* Invariant */)]
    public string AntennaMode { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Accessory")]
    public string Accessory { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("GPS Mode" /* Invariant */)]
    public string GpsMode { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Bluetooth Mode" /* Invariant */)]
    public string BluetoothMode { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Bluetooth ASCII Format" /* Invariant */)]
    public string BluetoothAsciiFormat { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Bluetooth Low-Energy Mode" /* Invariant */)]
    public string BluetoothLowEnergyMode { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Bluetooth Low-Energy ASCII Format" /* Invariant */)]
    public string BluetoothLowEnergyAsciiFormat { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Battery Type" /* Invariant */)]
    public string BatteryType { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Volume Level" /* Invariant */)]
    public string VolumeLevel { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("TX Output Setting" /* Invariant */)]
    public string TxOutputSetting { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Power Mode" /* Invariant */)]
    public string PowerMode { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Locator Mode" /* Invariant */)]
    public string LocateMode { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Horizontal Cable Location Type" /* Invariant */)]
    public string HorizontalCableLocationType { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("TX Status" /* Invariant */)]
    public string TxStatus { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Compass Enabled?" /* Invariant */)]
    public string IsCompassEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Alerts" /* Invariant */)]
    public string Alerts { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Side-Step Enabled?" /* Invariant */)]
    public string IsSideStepEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Auto-Timeout Enabled?" /* Invariant */)]
    public string IsAutoTimeoutEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Spray Wand Enabled?" /* Invariant */)]
    public string IsSprayWandEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Cal-Safe Enabled?" /* Invariant */)]
    public string IsCalSafeEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Vibration Feedback Enabled?" /* Invariant */)]
    public string IsVibrationFeedbackEnabled { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Marker Type" /* Invariant */)]
    public MarkerType MarkerType { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Utility Type" /* Invariant */)]
    public string UtilityType { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Utility Selection" /* Invariant */)]
    public string UtilitySelection { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Utility Owner" /* Invariant */)]
    public int UtilityOwner { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Survey Measurement Log Event" /* Invariant */)]
    public string SurveyMeasurementLogEvent { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("RX Ticketing Reference Number" /* Invariant */)]
    public string RxTicketingReferenceNumber { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Sub-Ticket Reference ID")]
    public int SubTicketReferenceId { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("GPS Heading" /* Invariant */)]
    public decimal? GPSHeading { get; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("GPS Ground Speed" /* Invariant */)]
    public decimal? GPSGroundSpeed { get; }

#pragma warning disable CS1572, MA0091 // We want to use the received values to complete the documentation for the constructor properly.
    /// <summary>
    /// Initialises a new instance of the <see cref="DataCollectorUsageLogRow" /> struct.
    /// </summary>
    /// <param name="reference">
    /// <inheritdoc cref="Reference" />
    /// </param>
    /// <param name="realTimeClockDateTime">
    /// <inheritdoc cref="RealTimeClockDateTime" />
    /// </param>
    /// <param name="localizedRealTimeClockDateTime">
    /// A localised version of <paramref name="realTimeClockDateTime" />.
    /// </param>
    /// <param name="depth">
    /// <inheritdoc cref="Depth" />
    /// </param>
    /// <param name="current">
    /// <inheritdoc cref="Current" />
    /// </param>
    /// <param name="gain">
    /// <inheritdoc cref="Gain" />
    /// </param>
    /// <param name="gpsFix">
    /// <inheritdoc cref="GpsFix" />
    /// </param>
    /// <param name="longitude">
    /// <inheritdoc cref="Longitude" />
    /// </param>
    /// <param name="latitude">
    /// <inheritdoc cref="Latitude" />
    /// </param>
    /// <param name="wasRealTimeClockDateTimeUpdated">
    /// <inheritdoc cref="WasRealTimeClockDateTimeUpdated" />
    /// </param>
    /// <param name="horizontalCableLocation">
    /// <inheritdoc cref="HorizontalCableLocation" />
    /// </param>
    /// <param name="currentDirection">
    /// <inheritdoc cref="CurrentDirection" />
    /// </param>
    /// <param name="compassDirection">
    /// <inheritdoc cref="CompassDirection" />
    /// </param>
    /// <param name="isSwingWarningActive">
    /// <inheritdoc cref="IsSwingWarningActive" />
    /// </param>
    /// <param name="isOverloadWarningActive">
    /// <inheritdoc cref="IsOverloadWarningActive" />
    /// </param>
    /// <param name="isAntennaCompensationEnabled">
    /// <inheritdoc cref="IsAntennaCompensationEnabled" />
    /// </param>
    /// <param name="isUtilitiesSystemEnabled">
    /// <inheritdoc cref="IsUtilitiesSystemEnabled" />
    /// </param>
    /// <param name="isTicketSystemEnabled">
    /// <inheritdoc cref="IsTicketSystemEnabled" />
    /// </param>
    /// <param name="ticketState">
    /// <inheritdoc cref="TicketState" />
    /// </param>
    /// <param name="signalStrength">
    /// <inheritdoc cref="SignalStrength" />
    /// </param>
    /// <param name="activeFaultFindingSignal1">
    /// <inheritdoc cref="ActiveFaultFindingSignal1" />
    /// </param>
    /// <param name="activeFaultFindingSignal2">
    /// <inheritdoc cref="ActiveFaultFindingSignal2" />
    /// </param>
    /// <param name="power">
    /// <inheritdoc cref="Power" />
    /// </param>
    /// <param name="radio">
    /// <inheritdoc cref="Radio" />
    /// </param>
    /// <param name="alternatingCurrentVoltageGainOrFaultFinding">
    /// <inheritdoc cref="AlternatingCurrentVoltageGainOrFaultFinding" />
    /// </param>
    /// <param name="currentDirectionPhase">
    /// <inheritdoc cref="CurrentDirectionPhase" />
    /// </param>
    /// <param name="alternativeCurrentVoltageGainOrFaultFindingPhase">
    /// <inheritdoc cref="AlternativeCurrentVoltageGainOrFaultFindingPhase" />
    /// </param>
    /// <param name="isOverloadProtectionActive">
    /// <inheritdoc cref="IsOverloadProtectionActive" />
    /// </param>
    /// <param name="isSprayWandActive">
    /// <inheritdoc cref="IsSprayWandActive" />
    /// </param>
    /// <param name="isGpsReferencePointActive">
    /// <inheritdoc cref="IsGpsReferencePointActive" />
    /// </param>
    /// <param name="antennaCompassDirection">
    /// <inheritdoc cref="AntennaCompassDirection" />
    /// </param>
    /// <param name="magneticCompassDirection">
    /// <inheritdoc cref="MagneticCompassDirection" />
    /// </param>
    /// <param name="keypadButtonEvents">
    /// <inheritdoc cref="KeypadButtonEvents" />
    /// </param>
    /// <param name="mainBatteryPercentage">
    /// <inheritdoc cref="MainBatteryPercentage" />
    /// </param>
    /// <param name="mainBatteryState">
    /// <inheritdoc cref="MainBatteryState" />
    /// </param>
    /// <param name="mainBatteryVoltage">
    /// <inheritdoc cref="MainBatteryVoltage" />
    /// </param>
    /// <param name="rTCBatteryVoltage">
    /// <inheritdoc cref="RTCBatteryVoltage" />
    /// </param>
    /// <param name="temperature">
    /// <inheritdoc cref="Temperature" />
    /// </param>
    /// <param name="isElectronicCertificationActive">
    /// <inheritdoc cref="IsElectronicCertificationActive" />
    /// </param>
    /// <param name="isSelfTestActive">
    /// <inheritdoc cref="IsSelfTestActive" />
    /// </param>
    /// <param name="isCurrentDirectionResetActive">
    /// <inheritdoc cref="IsCurrentDirectionResetActive" />
    /// </param>
    /// <param name="isCalibrationSafeIndicatorActive">
    /// <inheritdoc cref="IsCalibrationSafeIndicatorActive" />
    /// </param>
    /// <param name="isPeakDetectorActive">
    /// <inheritdoc cref="IsPeakDetectorActive" />
    /// </param>
    /// <param name="isPcmxPeakDetectorActive">
    /// <inheritdoc cref="IsPcmxPeakDetectorActive" />
    /// </param>
    /// <param name="isMrxPeakDetectorActive">
    /// <inheritdoc cref="IsMrxPeakDetectorActive" />
    /// </param>
    /// <param name="numberOfSatellites">
    /// <inheritdoc cref="NumberOfSatellites" />
    /// </param>
    /// <param name="altitude">
    /// <inheritdoc cref="Altitude" />
    /// </param>
    /// <param name="horizontalDilutionOfPrecision">
    /// <inheritdoc cref="HorizontalDilutionOfPrecision" />
    /// </param>
    /// <param name="sessionReference">
    /// <inheritdoc cref="SessionReference" />
    /// </param>
    /// <param name="logRecordIdentifier">
    /// <inheritdoc cref="LogRecordIdentifier" />
    /// </param>
    /// <param name="language">
    /// <inheritdoc cref="Language" />
    /// </param>
    /// <param name="frequency">
    /// <inheritdoc cref="Frequency" />
    /// </param>
    /// <param name="operatingMode">
    /// <inheritdoc cref="OperatingMode" />
    /// </param>
    /// <param name="antennaMode">
    /// <inheritdoc cref="AntennaMode" />
    /// </param>
    /// <param name="accessory">
    /// <inheritdoc cref="Accessory" />
    /// </param>
    /// <param name="gpsMode">
    /// <inheritdoc cref="GpsMode" />
    /// </param>
    /// <param name="bluetoothMode">
    /// <inheritdoc cref="BluetoothMode" />
    /// </param>
    /// <param name="bluetoothAsciiFormat">
    /// <inheritdoc cref="BluetoothAsciiFormat" />
    /// </param>
    /// <param name="bluetoothLowEnergyMode">
    /// <inheritdoc cref="BluetoothLowEnergyMode" />
    /// </param>
    /// <param name="bluetoothLowEnergyAsciiFormat">
    /// <inheritdoc cref="BluetoothLowEnergyAsciiFormat" />
    /// </param>
    /// <param name="batteryType">
    /// <inheritdoc cref="BatteryType" />
    /// </param>
    /// <param name="volumeLevel">
    /// <inheritdoc cref="VolumeLevel" />
    /// </param>
    /// <param name="txOutputSetting">
    /// <inheritdoc cref="TxOutputSetting" />
    /// </param>
    /// <param name="powerMode">
    /// <inheritdoc cref="PowerMode" />
    /// </param>
    /// <param name="locateMode">
    /// <inheritdoc cref="LocateMode" />
    /// </param>
    /// <param name="horizontalCableLocationType">
    /// <inheritdoc cref="HorizontalCableLocationType" />
    /// </param>
    /// <param name="txStatus">
    /// <inheritdoc cref="TxStatus" />
    /// </param>
    /// <param name="isCompassEnabled">
    /// <inheritdoc cref="IsCompassEnabled" />
    /// </param>
    /// <param name="alerts">
    /// <inheritdoc cref="Alerts" />
    /// </param>
    /// <param name="isSideStepEnabled">
    /// <inheritdoc cref="IsSideStepEnabled" />
    /// </param>
    /// <param name="isAutoTimeoutEnabled">
    /// <inheritdoc cref="IsAutoTimeoutEnabled" />
    /// </param>
    /// <param name="isSprayWandEnabled">
    /// <inheritdoc cref="IsSprayWandEnabled" />
    /// </param>
    /// <param name="isCalSafeEnabled">
    /// <inheritdoc cref="IsCalSafeEnabled" />
    /// </param>
    /// <param name="isVibrationFeedbackEnabled">
    /// <inheritdoc cref="IsVibrationFeedbackEnabled" />
    /// </param>
    /// <param name="markerType">
    /// <inheritdoc cref="MarkerType" />
    /// </param>
    /// <param name="utilityType">
    /// <inheritdoc cref="UtilityType" />
    /// </param>
    /// <param name="utilitySelection">
    /// <inheritdoc cref="UtilitySelection" />
    /// </param>
    /// <param name="utilityOwner">
    /// <inheritdoc cref="UtilityOwner" />
    /// </param>
    /// <param name="surveyMeasurementLogEvent">
    /// <inheritdoc cref="SurveyMeasurementLogEvent" />
    /// </param>
    /// <param name="rxTicketingReferenceNumber">
    /// <inheritdoc cref="RxTicketingReferenceNumber" />
    /// </param>
    /// <param name="subTicketReferenceId">
    /// <inheritdoc cref="SubTicketReferenceId" />
    /// </param>
    /// <param name="gPSHeading">
    /// <inheritdoc cref="GPSHeading" />
    /// </param>
    /// <param name="gPSGroundSpeed">
    /// <inheritdoc cref="GPSGroundSpeed" />
    /// </param>
    internal DataCollectorUsageLogRow(
        string reference,
        string realTimeClockDateTime,
        string localizedRealTimeClockDateTime,
        string depth,
        float current,
        int gain,
        string gpsFix,
        double? longitude,
        double? latitude,
        bool wasRealTimeClockDateTimeUpdated,
        string horizontalCableLocation,
        ElectricalDirection currentDirection,
        int compassDirection,
        bool isSwingWarningActive,
        bool isOverloadWarningActive,
        bool? isAntennaCompensationEnabled,
        bool? isUtilitiesSystemEnabled,
        bool? isTicketSystemEnabled,
        TicketState ticketState,
        string signalStrength,
        float activeFaultFindingSignal1,
        float activeFaultFindingSignal2,
        float power,
        float radio,
        float alternatingCurrentVoltageGainOrFaultFinding,
        int currentDirectionPhase,
        int alternativeCurrentVoltageGainOrFaultFindingPhase,
        bool isOverloadProtectionActive,
        bool isSprayWandActive,
        bool isGpsReferencePointActive,
        int antennaCompassDirection,
        int magneticCompassDirection,
        int keypadButtonEvents,
        int mainBatteryPercentage,
        string mainBatteryState,
        float mainBatteryVoltage,
        float rTCBatteryVoltage,
        int temperature,
        bool isElectronicCertificationActive,
        bool isSelfTestActive,
        bool isCurrentDirectionResetActive,
        bool isCalibrationSafeIndicatorActive,
        bool isPeakDetectorActive,
        bool isPcmxPeakDetectorActive,
        bool isMrxPeakDetectorActive,
        int numberOfSatellites,
        int? altitude,
        int? horizontalDilutionOfPrecision,
        int sessionReference,
        uint logRecordIdentifier,
        string language,
        float frequency,
        string operatingMode,
        string antennaMode,
        string accessory,
        string gpsMode,
        string bluetoothMode,
        string bluetoothAsciiFormat,
        string bluetoothLowEnergyMode,
        string bluetoothLowEnergyAsciiFormat,
        string batteryType,
        string volumeLevel,
        string txOutputSetting,
        string powerMode,
        string locateMode,
        string horizontalCableLocationType,
        string txStatus,
        bool isCompassEnabled,
        string alerts,
        bool isSideStepEnabled,
        bool isAutoTimeoutEnabled,
        bool isSprayWandEnabled,
        bool isCalSafeEnabled,
        bool isVibrationFeedbackEnabled,
        MarkerType markerType,
        string utilityType,
        string utilitySelection,
        int utilityOwner,
        bool surveyMeasurementLogEvent,
        string rxTicketingReferenceNumber,
        int subTicketReferenceId,
        decimal? gPSHeading,
        decimal? gPSGroundSpeed)
#pragma warning restore CS1572, MA0091
    {
        // Every value is assigned exactly once here and never changes afterwards, because the
        // struct is readonly. Callers must pass arguments in the declared order. Many neighbouring
        // parameters share a type (string, int, float, bool), so swapping two of them still
        // compiles and silently puts values in the wrong columns.
        Reference = reference;
        RealTimeClockDateTime = realTimeClockDateTime;
        // The localised text comes from the caller and is not derived from realTimeClockDateTime
        // here. If the caller passes strings for two different instants, the two date-time columns
        // will disagree and nothing here will catch it.
        LocalizedRealTimeClockDateTime = localizedRealTimeClockDateTime;
        // Depth is kept as the caller's string, already formatted. No unit or number formatting is
        // applied in this struct.
        Depth = depth;
        Current = current;
        Gain = gain;
        GpsFix = gpsFix;
        // A null longitude or latitude is stored as null rather than zero. An empty cell can then
        // be told apart from a real position of 0.
        Longitude = longitude;
        Latitude = latitude;
        // This parameter is a non-nullable bool, so this column only ever shows "Yes" or "No",
        // never "N/A".
        WasRealTimeClockDateTimeUpdated = ConvertBooleanToDisplayString(wasRealTimeClockDateTimeUpdated);
        HorizontalCableLocation = horizontalCableLocation;
        CurrentDirection = currentDirection;
        CompassDirection = compassDirection;
        // The swing and overload warning flags are non-nullable, so these columns always hold
        // "Yes" or "No".
        IsSwingWarningActive = ConvertBooleanToDisplayString(isSwingWarningActive);
        IsOverloadWarningActive = ConvertBooleanToDisplayString(isOverloadWarningActive);
        // These three settings flags are the only bool? parameters. A null value shows as "N/A",
        // which separates "not reported" from "No". If a parameter is changed to plain bool, its
        // "N/A" case is lost.
        IsAntennaCompensationEnabled = ConvertBooleanToDisplayString(isAntennaCompensationEnabled);
        IsUtilitiesSystemEnabled = ConvertBooleanToDisplayString(isUtilitiesSystemEnabled);
        IsTicketSystemEnabled = ConvertBooleanToDisplayString(isTicketSystemEnabled);
        // Enum values are stored as enums, not text. How they display depends on the grid or
        // exporter that reads the row.
        TicketState = ticketState;
        // SignalStrength arrives as a string, unlike the float signal readings below it. It is
        // stored exactly as given.
        SignalStrength = signalStrength;
        ActiveFaultFindingSignal1 = activeFaultFindingSignal1;
        ActiveFaultFindingSignal2 = activeFaultFindingSignal2;
        Power = power;
        Radio = radio;
        AlternatingCurrentVoltageGainOrFaultFinding = alternatingCurrentVoltageGainOrFaultFinding;
        CurrentDirectionPhase = currentDirectionPhase;
        AlternativeCurrentVoltageGainOrFaultFindingPhase = alternativeCurrentVoltageGainOrFaultFindingPhase;
        // The flags from here onwards are all non-nullable bools. Their columns therefore show
        // only "Yes" or "No".
        IsOverloadProtectionActive = ConvertBooleanToDisplayString(isOverloadProtectionActive);
        IsSprayWandActive = ConvertBooleanToDisplayString(isSprayWandActive);
        IsGpsReferencePointActive = ConvertBooleanToDisplayString(isGpsReferencePointActive);
        AntennaCompassDirection = antennaCompassDirection;
        MagneticCompassDirection = magneticCompassDirection;
        KeypadButtonEvents = keypadButtonEvents;
        MainBatteryPercentage = mainBatteryPercentage;
        // MainBatteryState is text chosen by the caller. Only the percentage and voltage are
        // numeric.
        MainBatteryState = mainBatteryState;
        MainBatteryVoltage = mainBatteryVoltage;
        RTCBatteryVoltage = rTCBatteryVoltage;
        Temperature = temperature;
        IsElectronicCertificationActive = ConvertBooleanToDisplayString(isElectronicCertificationActive);
        IsSelfTestActive = ConvertBooleanToDisplayString(isSelfTestActive);
        IsCurrentDirectionResetActive = ConvertBooleanToDisplayString(isCurrentDirectionResetActive);
        IsCalibrationSafeIndicatorActive = ConvertBooleanToDisplayString(isCalibrationSafeIndicatorActive);
        IsPeakDetectorActive = ConvertBooleanToDisplayString(isPeakDetectorActive);
        IsPcmxPeakDetectorActive = ConvertBooleanToDisplayString(isPcmxPeakDetectorActive);
        IsMrxPeakDetectorActive = ConvertBooleanToDisplayString(isMrxPeakDetectorActive);
        NumberOfSatellites = numberOfSatellites;
        // Altitude and horizontal dilution of precision may be null, and null is kept. It is not
        // replaced by zero.
        Altitude = altitude;
        HorizontalDilutionOfPrecision = horizontalDilutionOfPrecision;
        SessionReference = sessionReference;
        // LogRecordIdentifier is unsigned, so it can hold values above int.MaxValue. Anything that
        // copies it into an int column can overflow.
        LogRecordIdentifier = logRecordIdentifier;
        Language = language;
        Frequency = frequency;
        OperatingMode = operatingMode;
        AntennaMode = antennaMode;
        Accessory = accessory;
        GpsMode = gpsMode;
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
        // IsCompassEnabled is a plain bool here, so its column never shows "N/A".
        IsCompassEnabled = ConvertBooleanToDisplayString(isCompassEnabled);
        Alerts = alerts;
        IsSideStepEnabled = ConvertBooleanToDisplayString(isSideStepEnabled);
        IsAutoTimeoutEnabled = ConvertBooleanToDisplayString(isAutoTimeoutEnabled);
        IsSprayWandEnabled = ConvertBooleanToDisplayString(isSprayWandEnabled);
        IsCalSafeEnabled = ConvertBooleanToDisplayString(isCalSafeEnabled);
        IsVibrationFeedbackEnabled = ConvertBooleanToDisplayString(isVibrationFeedbackEnabled);
        MarkerType = markerType;
        UtilityType = utilityType;
        UtilitySelection = utilitySelection;
        UtilityOwner = utilityOwner;
        // The survey measurement event arrives as a bool but is stored as text, like the other
        // flags. It shows "Yes" or "No".
        SurveyMeasurementLogEvent = ConvertBooleanToDisplayString(surveyMeasurementLogEvent);
        RxTicketingReferenceNumber = rxTicketingReferenceNumber;
        SubTicketReferenceId = subTicketReferenceId;
        // Heading and ground speed keep their decimal? type, and a null value stays null.
        GPSHeading = gPSHeading;
        GPSGroundSpeed = gPSGroundSpeed;
    }
}
