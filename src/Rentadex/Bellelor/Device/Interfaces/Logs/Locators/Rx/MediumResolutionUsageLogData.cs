/*
 * Holds one medium-resolution receiver log record as an immutable value built from three property
 * groups and two raw readings: a byte compass direction and a ushort signal strength.
 * Newtonsoft.Json creates instances through the marked constructor, and the equality members
 * compare and hash all five members together, so two records are equal only when every group and
 * reading matches.
 */
#region Using Directives

using System;

using Newtonsoft.Json;

using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.Data.DataSymbols;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Reflection;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

#endregion

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
	public readonly struct MediumResolutionUsageLogData : IEquatable<MediumResolutionUsageLogData>
	{
		[DisplayName("Directions")]
		[IgnorableReference]
		[IgnorableData]
		public DirectionsGroup DirectionsGroup { get; }

		[DisplayName("Compass Direction")]
		[DegreesDataSymbol]
		[Hidden]
		[IgnorableData]
		public byte CompassDirection { get; }

		[DisplayName("Alerts and Warnings")]
		[IgnorableReference]
		[IgnorableData]
		public AlertsAndWarningsGroup AlertsAndWarningsGroup { get; }

		[DisplayName("Signal Strength")]
		[Hidden]
		[IgnorableData]
		public ushort SignalStrength { get; }

		[DisplayName("Tilt Angles")]
		[IgnorableReference]
		[IgnorableData]
		public TiltAnglesGroup TiltAnglesGroup { get; }

		/// <summary>
		/// Json.NET matches JSON property names to these parameter names, so renaming a parameter
		/// without renaming its property stops that value from being filled during deserialization.
		/// </summary>
		[JsonConstructor]
		public MediumResolutionUsageLogData(DirectionsGroup directionsGroup,
			byte compassDirection,
			AlertsAndWarningsGroup alertsAndWarningsGroup,
			ushort signalStrength,
			TiltAnglesGroup tiltAnglesGroup)
		{
			DirectionsGroup = directionsGroup;
			CompassDirection = compassDirection;
			AlertsAndWarningsGroup = alertsAndWarningsGroup;
			SignalStrength = signalStrength;
			TiltAnglesGroup = tiltAnglesGroup;
		}

		#region Equality Members

		public static bool operator ==(MediumResolutionUsageLogData left, MediumResolutionUsageLogData right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(MediumResolutionUsageLogData left, MediumResolutionUsageLogData right)
		{
			return !left.Equals(right);
		}

		public bool Equals(MediumResolutionUsageLogData other)
		{
			// The check stops at the first differing member and compares each group through its
			// own Equals; the order affects only how soon it stops, not the result.
			return DirectionsGroup.Equals(other.DirectionsGroup)
				&& CompassDirection.Equals(other.CompassDirection)
				&& AlertsAndWarningsGroup.Equals(other.AlertsAndWarningsGroup)
				&& SignalStrength.Equals(other.SignalStrength)
				&& TiltAnglesGroup.Equals(other.TiltAnglesGroup);
		}

		public override bool Equals(object obj)
		{
			// A null argument or one of another type goes to ValueType.Equals, which returns false
			// for both.
			if (!(obj is MediumResolutionUsageLogData)) return base.Equals(obj);

			return Equals((MediumResolutionUsageLogData)obj);
		}

		public override int GetHashCode()
		{
			// XOR keeps equal records hashing alike but ignores member position, so different
			// records can share a hash and Equals makes the final decision.
			return DirectionsGroup.GetHashCode()
				^ CompassDirection.GetHashCode()
				^ AlertsAndWarningsGroup.GetHashCode()
				^ SignalStrength.GetHashCode()
				^ TiltAnglesGroup.GetHashCode();
		}

		#endregion
	}
}
