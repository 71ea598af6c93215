/*
 * Holds one low-resolution locator usage log record as an immutable value: readings such as depth,
 * current and gain, status flags, compass, keypad and battery data, GPS fix details and a Settings
 * value. The JSON constructor sets every property exactly once, and no property can change
 * afterwards. The typed Equals compares every field in declaration order and treats the battery
 * collection as an ordered sequence. The == and != operators and Equals(object) all route through
 * the typed Equals.
 */
namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
	using Data.DataSymbols;
	using Data.MarkUp.Xml.Kml;
	using PropertyGroups;
	using Properties;
	using Reflection;
	using Newtonsoft.Json;
	using Settings.Locators.Rx;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;

	public readonly struct LowResolutionUsageLogData : IEquatable<LowResolutionUsageLogData>
	{
		/// <summary>
		/// Both operators defer to the typed Equals, so == compares every field, including the
		/// battery sequence item by item.
		/// </summary>
		public static bool operator ==(LowResolutionUsageLogData left, LowResolutionUsageLogData right) => left.Equals(right);

		public static bool operator !=(LowResolutionUsageLogData left, LowResolutionUsageLogData right) => !left.Equals(right);

		[MetresDataSymbol]
		[KmlPlacemarkDescriptionProperty]
		public float Depth { get; }

		[AmpageDataSymbol]
		[KmlPlacemarkDescriptionProperty]
		public float Current { get; }

		[DecibelsDataSymbol]
		[KmlPlacemarkDescriptionProperty]
		public byte Gain { get; }

		[DisplayName("Signal Strengths")]
		[IgnorableReference]
		[IgnorableData]
		public SignalStrengthsGroup SignalStrengthsGroup { get; }

		[DegreesDataSymbol]
		[DisplayName("Current Direction Phase")]
		[Hidden]
		[IgnorableData]
		public ushort CurrentDirectionPhase { get; }

		[DisplayName("Alternating Current Voltage Gain / Fault-Finding Phase")]
		[Hidden]
		[IgnorableData]
		public ushort AlternativeCurrentVoltageGainOrFaultFindingPhase { get; }

		[DisplayName("Is Overload Protection Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsOverloadProtectionActive { get; }

		[DisplayName("Is Spray Wand Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsSprayWandActive { get; }

		[DisplayName("Is GPS Reference Point Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsGpsReferencePointActive { get; }

		[DisplayName("Compass Directions")]
		[IgnorableReference]
		[IgnorableData]
		public CompassDirectionsGroup CompassDirectionsGroup { get; }

		[DisplayName("Keypad Button Events")]
		[Hidden]
		[IgnorableData]
		public KeypadButtonEvents KeypadButtonEvents { get; }

		/// <summary>
		/// The constructor stores the caller's reference as given rather than copying it. If a
		/// mutable collection is changed after construction, what Equals and GetHashCode see
		/// changes too. The value may be null, and Equals handles that case.
		/// </summary>
		[DisplayName("Batteries' Information")]
		[IgnorableData]
		public IEnumerable<BatteryInformation> BatteriesInformation { get; }

		[DegreesCelciusDataSymbol]
		[Hidden]
		[IgnorableData]
		public byte Temperature { get; }

		[DisplayName("Is E-Cert Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsElectronicCertificationActive { get; }

		[DisplayName("Is Self-Test Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsSelfTestActive { get; }

		[DisplayName("Is Current Direction Reset Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsCurrentDirectionResetActive { get; }

		[DisplayName("Is Calibration-Safe Indicator Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsCalibrationSafeIndicatorActive { get; }

		[DisplayName("Is Peak Detector Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsPeakDetectorActive { get; }

		[DisplayName("Is PCMX Peak Detector Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsPcmxPeakDetectorActive { get; }

		[DisplayName("Is MRX Peak Detector Active?")]
		[Hidden]
		[IgnorableData]
		public bool IsMrxPeakDetectorActive { get; }

		[DisplayName("GPS Fix")]
		[KmlPlacemarkDescriptionProperty]
		public GpsFix GpsFix { get; }

		[DisplayName("Number of Satellites")]
		[Hidden]
		[IgnorableData]
		public byte NumberOfSatellites { get; }

		[MetresDataSymbol]
		[KmlPlacemarkDescriptionProperty]
		[Hidden]
		[IgnorableData]
		public short? Altitude { get; }

		[MetresDataSymbol]
		[DisplayName("Horizontal Dilution of Precision")]
		[Hidden]
		[IgnorableData]
		public byte? HorizontalDilutionOfPrecision { get; }

		[DegreesDataSymbol]
		public double? Longitude { get; }

		[DegreesDataSymbol]
		public double? Latitude { get; }

		[DegreesDataSymbol]
		[DisplayName("GPS Heading")]
		public decimal? GpsHeading { get; }

		[KilometresPerHourDataSymbol]
		[DisplayName("GPS Ground Speed")]
		public decimal? GpsGroundSpeed { get; }

		/// <summary>
		/// Compared through Settings.Equals, so the Settings type alone decides whether two
		/// settings values count as equal.
		/// </summary>
		[IgnorableReference]
		public Settings Settings { get; }

		/// <summary>
		/// Newtonsoft.Json calls this constructor and matches JSON property names to parameter
		/// names without regard to case. Every argument is assigned unchecked, so no range or null
		/// validation happens here.
		/// </summary>
		[JsonConstructor]
		public LowResolutionUsageLogData(float depth, float current, byte gain, SignalStrengthsGroup signalStrengthsGroup, ushort currentDirectionPhase, ushort alternativeCurrentVoltageGainOrFaultFindingPhase, bool isOverloadProtectionActive, bool isSprayWandActive, bool isGpsReferencePointActive, CompassDirectionsGroup compassDirectionsGroup, KeypadButtonEvents keypadButtonEvents, IEnumerable<BatteryInformation> batteriesInformation, byte temperature, bool isElectronicCertificationActive, bool isSelfTestActive, bool isCurrentDirectionResetActive, bool isCalibrationSafeIndicatorActive, bool isPeakDetectorActive, bool isPcmxPeakDetectorActive, bool isMrxPeakDetectorActive, GpsFix gpsFix, byte numberOfSatellites, short? altitude, byte? horizontalDilutionOfPrecision, double? longitude, double? latitude, decimal? gpsHeading, decimal? gpsGroundSpeed, Settings settings)
		{
			Depth = depth;
			Current = current;
			Gain = gain;
			SignalStrengthsGroup = signalStrengthsGroup;
			CurrentDirectionPhase = currentDirectionPhase;
			AlternativeCurrentVoltageGainOrFaultFindingPhase = alternativeCurrentVoltageGainOrFaultFindingPhase;
			IsOverloadProtectionActive = isOverloadProtectionActive;
			IsSprayWandActive = isSprayWandActive;
			IsGpsReferencePointActive = isGpsReferencePointActive;
			CompassDirectionsGroup = compassDirectionsGroup;
			KeypadButtonEvents = keypadButtonEvents;
			BatteriesInformation = batteriesInformation;
			Temperature = temperature;
			IsElectronicCertificationActive = isElectronicCertificationActive;
			IsSelfTestActive = isSelfTestActive;
			IsCurrentDirectionResetActive = isCurrentDirectionResetActive;
			IsCalibrationSafeIndicatorActive = isCalibrationSafeIndicatorActive;
			IsPeakDetectorActive = isPeakDetectorActive;
			IsPcmxPeakDetectorActive = isPcmxPeakDetectorActive;
			IsMrxPeakDetectorActive = isMrxPeakDetectorActive;
			GpsFix = gpsFix;
			NumberOfSatellites = numberOfSatellites;
			Altitude = altitude;
			HorizontalDilutionOfPrecision = horizontalDilutionOfPrecision;
			Longitude = longitude;
			Latitude = latitude;
			GpsHeading = gpsHeading;
			GpsGroundSpeed = gpsGroundSpeed;
			Settings = settings;
		}

		#region Equals, GetHashCode

		/// <summary>
		/// Compares field by field in declaration order and returns false at the first mismatch.
		/// float.Equals, unlike ==, treats NaN as equal to NaN, so two records whose Depth is NaN
		/// still match on that field.
		/// </summary>
		public bool Equals(LowResolutionUsageLogData other)
		{
			if (!Depth.Equals(other.Depth))
				return false;

			if (!Current.Equals(other.Current))
				return false;

			if (!Gain.Equals(other.Gain))
				return false;

			if (!SignalStrengthsGroup.Equals(other.SignalStrengthsGroup))
				return false;

			if (!CurrentDirectionPhase.Equals(other.CurrentDirectionPhase))
				return false;

			if (!AlternativeCurrentVoltageGainOrFaultFindingPhase.Equals(other.AlternativeCurrentVoltageGainOrFaultFindingPhase))
				return false;

			if (!IsOverloadProtectionActive.Equals(other.IsOverloadProtectionActive))
				return false;

			if (!IsSprayWandActive.Equals(other.IsSprayWandActive))
				return false;

			if (!IsGpsReferencePointActive.Equals(other.IsGpsReferencePointActive))
				return false;

			if (!CompassDirectionsGroup.Equals(other.CompassDirectionsGroup))
				return false;

			if (!KeypadButtonEvents.Equals(other.KeypadButtonEvents))
				return false;

			// Null on both sides counts as equal, and null on only one side as unequal. Otherwise
			// SequenceEqual needs the same count and pairwise equal items in the same order, e.g.
			// [A, B] and [B, A] differ.
			if (BatteriesInformation == null)
			{
				if (other.BatteriesInformation != null)
					return false;
			}
			else if (other.BatteriesInformation == null || !BatteriesInformation.SequenceEqual(other.BatteriesInformation))
				return false;

			if (!Temperature.Equals(other.Temperature))
				return false;

			if (!IsElectronicCertificationActive.Equals(other.IsElectronicCertificationActive))
				return false;

			if (!IsSelfTestActive.Equals(other.IsSelfTestActive))
				return false;

			if (!IsCurrentDirectionResetActive.Equals(other.IsCurrentDirectionResetActive))
				return false;

			if (!IsCalibrationSafeIndicatorActive.Equals(other.IsCalibrationSafeIndicatorActive))
				return false;

			if (!IsPeakDetectorActive.Equals(other.IsPeakDetectorActive))
				return false;

			if (!IsPcmxPeakDetectorActive.Equals(other.IsPcmxPeakDetectorActive))
				return false;

			if (!IsMrxPeakDetectorActive.Equals(other.IsMrxPeakDetectorActive))
				return false;

			if (!GpsFix.Equals(other.GpsFix))
				return false;

			if (!NumberOfSatellites.Equals(other.NumberOfSatellites))
				return false;

			// Nullable Equals treats two nulls as equal and a null against any value as unequal.
			// Two values compare with the underlying type's Equals, and the same rule holds for
			// the GPS fields below.
			if (!Altitude.Equals(other.Altitude))
				return false;

			if (!HorizontalDilutionOfPrecision.Equals(other.HorizontalDilutionOfPrecision))
				return false;

			if (!Longitude.Equals(other.Longitude))
				return false;

			if (!Latitude.Equals(other.Latitude))
				return false;

			if (!GpsHeading.Equals(other.GpsHeading))
				return false;

			if (!GpsGroundSpeed.Equals(other.GpsGroundSpeed))
				return false;

			// Reaching this line means every earlier field matched, so Settings alone decides the
			// result.
			return Settings.Equals(other.Settings);
		}

		/// <summary>
		/// A boxed LowResolutionUsageLogData goes to the typed overload. Anything else, including
		/// null, falls to ValueType.Equals, which returns false for null or a different type.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is LowResolutionUsageLogData logData)
				return Equals(logData);

			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			// Starts from the XOR of the hashes of the first eleven fields, from Depth through
			// KeypadButtonEvents.
			var hashCode = Depth.GetHashCode() ^
								Current.GetHashCode() ^
								Gain.GetHashCode() ^
								SignalStrengthsGroup.GetHashCode() ^
								CurrentDirectionPhase.GetHashCode() ^
								AlternativeCurrentVoltageGainOrFaultFindingPhase.GetHashCode() ^
								IsOverloadProtectionActive.GetHashCode() ^
								IsSprayWandActive.GetHashCode() ^
								IsGpsReferencePointActive.GetHashCode() ^
								CompassDirectionsGroup.GetHashCode() ^
								KeypadButtonEvents.GetHashCode();

			// Folds the battery items' hashes together with XOR from a seed of 0, so an empty
			// sequence yields 0 while a null one yields null. Item order does not change the
			// result, e.g. item hashes 4 and 1 give 5 either way.
			var batteriesInformationHashCode = BatteriesInformation?.Select(item => item.GetHashCode())
															 .Aggregate(0, (hashCode1, hashCode2) => hashCode1 ^ hashCode2);

			if (batteriesInformationHashCode != null)
				return hashCode ^ batteriesInformationHashCode.Value;

			hashCode = 0 ^
						Temperature.GetHashCode() ^
						IsElectronicCertificationActive.GetHashCode() ^
						IsSelfTestActive.GetHashCode() ^
						IsCurrentDirectionResetActive.GetHashCode() ^
						IsCalibrationSafeIndicatorActive.GetHashCode() ^
						IsPeakDetectorActive.GetHashCode() ^
						IsPcmxPeakDetectorActive.GetHashCode() ^
						IsMrxPeakDetectorActive.GetHashCode() ^
						GpsFix.GetHashCode() ^
						NumberOfSatellites.GetHashCode();

			return (hashCode ^ Altitude?.GetHashCode()) ??
					HorizontalDilutionOfPrecision?.GetHashCode() ??
					Longitude?.GetHashCode() ??
					Latitude?.GetHashCode() ??
					GpsHeading?.GetHashCode() ??
					GpsGroundSpeed?.GetHashCode() ??
					Settings.GetHashCode();
		}

		#endregion
	}
}
