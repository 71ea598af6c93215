namespace MRXDataCollector
{
	/// <summary>
	/// Low resolution reading, the Value of <see cref="Lowresolutionusagelog"/> and of
	/// <see cref="LowResolutionUsageLog"/>. Like the other classes of CsvHeadersMapping.cs, the
	/// property names follow the JSON and CSV header names.
	/// </summary>
	public class Value
	{
		public float Depth { get; set; }
		public float Current { get; set; }
		public int Gain { get; set; }
		public Signalstrengthsgroup SignalStrengthsGroup { get; set; }
		public int CurrentDirectionPhase { get; set; }
		public int AlternativeCurrentVoltageGainOrFaultFindingPhase { get; set; }
		public bool IsOverloadProtectionActive { get; set; }
		public bool IsSprayWandActive { get; set; }
		public bool IsGpsReferencePointActive { get; set; }
		public Compassdirectionsgroup CompassDirectionsGroup { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.KeypadButtonEvents KeypadButtonEvents { get; set; }
		public Batteriesinformation[] BatteriesInformation { get; set; }
		public int Temperature { get; set; }
		public bool IsElectronicCertificationActive { get; set; }
		public bool IsSelfTestActive { get; set; }
		public bool IsCurrentDirectionResetActive { get; set; }
		public bool IsCalibrationSafeIndicatorActive { get; set; }
		public bool IsPeakDetectorActive { get; set; }
		public bool IsPcmxPeakDetectorActive { get; set; }
		public bool IsMrxPeakDetectorActive { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.GpsFix GpsFix { get; set; }
		public int NumberOfSatellites { get; set; }
		public int? Altitude { get; set; }
		public int? HorizontalDilutionOfPrecision { get; set; }
		public double? Longitude { get; set; }
		public double? Latitude { get; set; }
		public decimal? GpsHeading { get; set; }
		public decimal? GpsGroundSpeed { get; set; }
		public Settings Settings { get; set; }
	}
}
