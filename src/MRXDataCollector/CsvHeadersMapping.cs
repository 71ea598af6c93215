/*
 * Plain data classes for locator log records: usage-log entries at three resolutions, a settings
 * snapshot, battery information and grouped signal, compass, alert and tilt readings. They hold no
 * logic. Each usage-log class pairs a real-time-clock timestamp and a calculated flag with a Value
 * object, and Settings nests a Utility. Every property is a public auto get/set, so nothing here
 * checks ranges, nulls or consistency between fields.
 */
using System;
using System.Windows.Forms;

namespace MRXDataCollector
{
	public class Lowresolutionusagelog
	{
		public string Reference { get; set; }
		/// <summary>
		/// An unset DateTime stays at DateTime.MinValue, so a record built without a timestamp
		/// still carries a date rather than null.
		/// </summary>
		public DateTime RealTimeClockDateTime { get; set; }
		public Value Value { get; set; }
		/// <summary>
		/// This flag is a string, while the medium and high resolution logs use a bool, so code
		/// that fills or reads it must handle text here.
		/// </summary>
		public string WasRealTimeClockDateTimeCalculated { get; set; }
	}
	/// <summary>
	/// Five float readings with no units or limits set in this class; each reads 0 until assigned.
	/// </summary>
	public class Signalstrengthsgroup
	{
		public float ActiveFaultFindingSignal1 { get; set; }
		public float ActiveFaultFindingSignal2 { get; set; }
		public float Power { get; set; }
		public float Radio { get; set; }
		public float AlternatingCurrentVoltageGainOrFaultFinding { get; set; }
	}
	public class Compassdirectionsgroup
	{
		public int AntennaCompassDirection { get; set; }
		public int MagneticCompassDirection { get; set; }
	}

	/// <summary>
	/// Most enum types come from the Rx locator properties namespace, but TxOutputSetting and
	/// TxStatus use transmitter types and Language uses the general settings namespace.
	/// </summary>
	public class Settings
	{
		public int SessionReference { get; set; }
		public int LogRecordIdentifier { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Language Language { get; set; }
		public float Frequency { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.OperatingMode OperatingMode { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.AntennaMode AntennaMode { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.Accessory Accessory { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.GpsMode GpsMode { get; set; }
		public bool WasRealTimeClockTimeUpdated { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.BluetoothMode BluetoothMode { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.AsciiFormat BluetoothAsciiFormat { get; set; }
		/// <summary>
		/// Bluetooth Low Energy reuses the classic BluetoothMode and AsciiFormat enums, so both
		/// links take the same set of values.
		/// </summary>
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.BluetoothMode BluetoothLowEnergyMode { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.AsciiFormat BluetoothLowEnergyAsciiFormat { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.BatteryType BatteryType { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.VolumeLevel VolumeLevel { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Transmitters.Tx.Properties.Output TxOutputSetting { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.PowerMode PowerMode { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.LocateMode LocateMode { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.HorizontalCableLocationType HorizontalCableLocationType { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Transmitters.Tx.Properties.Status TxStatus { get; set; }
		public bool IsCompassEnabled { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.Alerts Alerts { get; set; }
		public bool IsSideStepEnabled { get; set; }
		public bool IsAutoTimeoutEnabled { get; set; }
		public bool IsSprayWandEnabled { get; set; }
		public bool IsCalSafeEnabled { get; set; }
		public bool IsVibrationFeedbackEnabled { get; set; }
		public int MarkerType { get; set; }
		/// <summary>
		/// Utility is a reference type, so it stays null until assigned and readers must allow for
		/// that.
		/// </summary>
		public Utility Utility { get; set; }
		public int UtilityOwner { get; set; }
		public bool SurveyMeasurementLogEvent { get; set; }
		public string RxTicketingReferenceNumber { get; set; }
		public int SubTicketReferenceId { get; set; }
	}

	/// <summary>
	/// Both properties are nullable, so null marks a missing selection or type, whereas the
	/// non-nullable enums in Settings fall back to their zero member instead.
	/// </summary>
	public class Utility
	{
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.UtilitySelection? Selection { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.UtilityType? Type { get; set; }
	}

	public class Batteriesinformation
	{
		public Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.BatteryState State { get; set; }
		/// <summary>
		/// Stored as a plain int; nothing here limits it to 0 to 100.
		/// </summary>
		public int Percentage { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.BatteryTargets BatteryTargets { get; set; }
		public float Voltage { get; set; }
	}
	/// <summary>
	/// Unlike the low and high resolution logs, this record has no Reference string.
	/// </summary>
	public class Mediumresolutionusagelog
	{
		public bool WasRealTimeClockDateTimeCalculated { get; set; }
		public DateTime RealTimeClockDateTime { get; set; }
		public Value1 Value { get; set; }
	}
	public class Value1
	{
		public Directionsgroup DirectionsGroup { get; set; }
		/// <summary>
		/// CompassDirection is a single int kept separately from the DirectionsGroup object above
		/// it.
		/// </summary>
		public int CompassDirection { get; set; }
		public Alertsandwarningsgroup AlertsAndWarningsGroup { get; set; }
		public int SignalStrength { get; set; }
		public Tiltanglesgroup TiltAnglesGroup { get; set; }
	}
	public class Alertsandwarningsgroup
	{
		public bool IsSwingWarningActive { get; set; }
		public bool IsStrikeAlertActive { get; set; }
		public bool IsOverloadWarningActive { get; set; }
		public bool IsActiveFault1AudioActive { get; set; }
		public bool IsActiveFault2AudioActive { get; set; }
		public bool IsPowerAudioActive { get; set; }
		public bool IsRadioAudioActive { get; set; }
	}
	public class Tiltanglesgroup
	{
		public int Blade { get; set; }
		public int Paddle { get; set; }
	}
	public class Highresolutionusagelog
	{
		public string Reference { get; set; }
		public bool WasRealTimeClockDateTimeCalculated { get; set; }
		public DateTime RealTimeClockDateTime { get; set; }
		public Value2 Value { get; set; }
	}
	/// <summary>
	/// Value2 holds only the bargraph point, so a high-resolution entry carries one int besides its
	/// reference and timestamp.
	/// </summary>
	public class Value2
	{
		public int BargraphPoint { get; set; }
	}
}
