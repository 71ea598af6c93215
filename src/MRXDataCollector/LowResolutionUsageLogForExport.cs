/*
 * Holds one low-resolution log record in a mutable, settable form for export, with the same
 * columns as DataCollectorUsageLogRow plus WasRealTimeClockDateTimeCalculated and FilePath. Unlike
 * the row struct, both date-time columns here are DateTime rather than preformatted strings. The
 * yes/no columns are plain strings with no conversion. The row struct fills its matching columns
 * with "Yes", "No" or "N/A" through ConvertBooleanToDisplayString, but here the text is whatever
 * the caller assigns. DisplayName attributes give the column headings. Where a property has none
 * (Reference, Depth, Current, Gain, Longitude, Latitude, FilePath), System.ComponentModel property
 * descriptors report the property name instead.
 */
using System;
using System.ComponentModel;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;

namespace MRXDataCollector;

/// <summary>
/// Represents a single log record containing low resolution information to export.
/// </summary>
public class LowResolutionUsageLogForExport
{
    private string wasRealTimeClockDateTimeUpdated;

    private string wasRealTimeClockDateTimeCalculated;

    /// <inheritdoc cref="LowResolutionUsageLog.Reference" />
    public string Reference { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.RealTimeClockDateTime" />
    [DisplayName("Real-Time Clock Date-Time " /* Invariant */)]
    public DateTime RealTimeClockDateTime { get; set; }

    /// <summary>
    /// DateTime counterpart of the row struct's LocalizedRealTimeClockDateTime. Its heading text,
    /// trailing space included, is identical to RealTimeClockDateTime's above, but it lacks the
    /// Invariant marker that the other one carries. Anything that looks up columns by display name
    /// sees these two under the same heading, so it must tell them apart by property name. Note the
    /// lowercase property name: code that reads it by name must match that exact casing.
    /// </summary>
    [DisplayName("Real-Time Clock Date-Time ")]
    public DateTime localizedRealTimeClockDateTime { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public string Depth { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public float Current { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public int Gain { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("GPS Fix")]
    public string GpsFix { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public double? Longitude { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    public double? Latitude { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Was Real-Time Clock Updated?" /* Invariant */)]
    public string WasRealTimeClockDateTimeUpdated { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.WasRealTimeClockDateTimeCalculated" />
    [DisplayName("Was Real-Time Clock Calculated?" /* Invariant */)]
    public string WasRealTimeClockDateTimeCalculated { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Current Direction")]
    public ElectricalDirection CurrentDirection { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Compass Direction")]
    public int CompassDirection { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Swing Warning Active" /* Invariant */)]
    public string IsSwingWarningActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Overload Warning Active")]
    public string IsOverloadWarningActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Antenna Compensation Enabled?" /* Invariant */)]
    public string IsAntennaCompensationEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Utilities System Enabled?" /* Invariant */)]
    public string IsUtilitiesSystemEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Ticket System Enabled?" /* Invariant */)]
    public string IsTicketSystemEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Ticket State" /* Invariant */)]
    public TicketState TicketState { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Signal Strength" /* Invariant */)]
    public string SignalStrength { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Active Fault-Finding Signal Strength #1" /* Invariant */)]
    public float ActiveFaultFindingSignal1 { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Active Fault-Finding Signal Strength #2" /* Invariant */)]
    public float ActiveFaultFindingSignal2 { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Power Signal Strength" /* Invariant */)]
    public float Power { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Radio Signal Strength" /* Invariant */)]
    public float Radio { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Alternating Current Voltage Gain or Fault-Finding Signal Strength" /* Invariant */)]
    public float AlternatingCurrentVoltageGainOrFaultFinding { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Current Direction Phase")]
    public int CurrentDirectionPhase { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Alternative Current Voltage Gain or Fault-Finding Phase" /* Invariant */)]
    public int AlternativeCurrentVoltageGainOrFaultFindingPhase { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Overload Protection Active?" /* Invariant */)]
    public string IsOverloadProtectionActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Spray Wand Active?" /* Invariant */)]
    public string IsSprayWandActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is GPS Reference Point Active?" /* Invariant */)]
    public string IsGpsReferencePointActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Antenna Compass Direction")]
    public int AntennaCompassDirection { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Magnetic Compass Direction")]
    public int MagneticCompassDirection { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Keypad Button Events" /* Invariant */)]
    public int KeypadButtonEvents { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Main Battery Percentage")]
    public int MainBatteryPercentage { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Main Battery State" /* Invariant */)]
    public string MainBatteryState { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Main Battery Voltage")]
    public float MainBatteryVoltage { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("RTC Battery Voltage" /* Invariant */)]
    public float RTCBatteryVoltage { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Temperature" /* Invariant */)]
    public int Temperature { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Electronic Certification Active?" /* Invariant */)]
    public string IsElectronicCertificationActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Self-Test Active?" /* Invariant */)]
    public string IsSelfTestActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Current Direction Reset Active?" /* Invariant */)]
    public string IsCurrentDirectionResetActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Calibration-Safe Indicator Active?" /* Invariant */)]
    public string IsCalibrationSafeIndicatorActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Peak Detector Active?" /* Invariant */)]
    public string IsPeakDetectorActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is PCMX Peak Detector Active?" /* Invariant */)]
    public string IsPcmxPeakDetectorActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is MRX Peak Detector Active?" /* Invariant */)]
    public string IsMrxPeakDetectorActive { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Number of Satellites" /* Invariant */)]
    public int NumberOfSatellites { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Altitude")]
    public int? Altitude { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Horizontal Dilution of Precision" /* Invariant */)]
    public int? HorizontalDilutionOfPrecision { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Session Reference")]
    public int SessionReference { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Log Record Identifier" /* Invariant */)]
    public uint LogRecordIdentifier { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Language")]
    public string Language { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Frequency")]
    public float Frequency { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Operating Mode" /* Invariant */)]
    public string OperatingMode { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Antenna Mode" /* Invariant */)]
    public string AntennaMode { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Accessory")]
    public string Accessory { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("GPS Mode" /* Invariant */)]
    public string GpsMode { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Bluetooth Mode" /* Invariant */)]
    public string BluetoothMode { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Bluetooth ASCII Format" /* Invariant */)]
    public string BluetoothAsciiFormat { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Bluetooth Low-Energy Mode" /* Invariant */)]
    public string BluetoothLowEnergyMode { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Bluetooth Low-Energy ASCII Format" /* Invariant */)]
    public string BluetoothLowEnergyAsciiFormat { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Battery Type" /* Invariant */)]
    public string BatteryType { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Volume Level" /* Invariant */)]
    public string VolumeLevel { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("TX Output Setting" /* Invariant */)]
    public string TxOutputSetting { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Power Mode" /* Invariant */)]
    public string PowerMode { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Locator Mode" /* Invariant */)]
    public string LocateMode { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Horizontal Cable Location Type" /* Invariant */)]
    public string HorizontalCableLocationType { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("TX Status" /* Invariant */)]
    public string TxStatus { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Compass Enabled?" /* Invariant */)]
    public string IsCompassEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Alerts" /* Invariant */)]
    public string Alerts { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Side-Step Enabled?" /* Invariant */)]
    public string IsSideStepEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Auto-Timeout Enabled?" /* Invariant */)]
    public string IsAutoTimeoutEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Spray Wand Enabled?" /* Invariant */)]
    public string IsSprayWandEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Cal-Safe Enabled?" /* Invariant */)]
    public string IsCalSafeEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Is Vibration Feedback Enabled?" /* Invariant */)]
    public string IsVibrationFeedbackEnabled { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Marker Type" /* Invariant */)]
    public MarkerType MarkerType { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Utility Type" /* Invariant */)]
    public string UtilityType { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Utility Selection" /* Invariant */)]
    public string UtilitySelection { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Utility Owner" /* Invariant */)]
    public int UtilityOwner { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Survey Measurement Log Event" /* Invariant */)]
    public string SurveyMeasurementLogEvent { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("RX Ticketing Reference Number" /* Invariant */)]
    public string RxTicketingReferenceNumber { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Sub-Ticket Reference ID" /* Invariant */)]
    public int SubTicketReferenceId { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("GPS Heading" /* Invariant */)]
    public decimal? GPSHeading { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("GPS Ground Speed" /* Invariant */)]
    public decimal? GPSGroundSpeed { get; set; }

    /// <inheritdoc cref="LowResolutionUsageLog.Value" />
    [DisplayName("Peak/Proportional Arrows" /* Invariant */)]
    public string HorizontalCableLocation { get; set; }

    /// <summary>
    /// Has no DisplayName attribute and no counterpart in DataCollectorUsageLogRow or
    /// LowResolutionUsageLog, so it is set separately from the copied log fields. A
    /// descriptor-based reader labels this column with the property name itself.
    /// </summary>
    public string FilePath { get; set; }
}
