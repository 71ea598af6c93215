/*
 * Pairs an antenna compass direction and a magnetic compass direction, each a ushort, as one
 * immutable value. Newtonsoft.Json builds it through the marked constructor, and it compares and
 * hashes member by member.
 */
#region Using Directives

using System;

using Newtonsoft.Json;

using Rentadex.Bellelor.Data.DataSymbols;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

#endregion

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups
{
	public readonly struct CompassDirectionsGroup : IEquatable<CompassDirectionsGroup>
	{
		[DisplayName("Antenna Compass Direction")]
		[DegreesDataSymbol]
		public ushort AntennaCompassDirection { get; }

		[DisplayName("Magnetic Compass Direction")]
		[DegreesDataSymbol]
		public ushort MagneticCompassDirection { get; }

		[JsonConstructor]
		public CompassDirectionsGroup(ushort antennaCompassDirection, ushort magneticCompassDirection)
		{
			AntennaCompassDirection = antennaCompassDirection;
			MagneticCompassDirection = magneticCompassDirection;
		}

		#region Equality Members

		public static bool operator ==(CompassDirectionsGroup left, CompassDirectionsGroup right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(CompassDirectionsGroup left, CompassDirectionsGroup right)
		{
			return !left.Equals(right);
		}

		public bool Equals(CompassDirectionsGroup other)
		{
			// Each direction is compared only with the same direction in the other value, so
			// swapping the two readings gives an unequal group.
			return AntennaCompassDirection.Equals(other.AntennaCompassDirection) && MagneticCompassDirection.Equals(other.MagneticCompassDirection);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is CompassDirectionsGroup)) return base.Equals(obj);

			return Equals((CompassDirectionsGroup)obj);
		}

		public override int GetHashCode()
		{
			// A ushort hashes to its own value, so (10, 20) and (20, 10) both hash to 30 while
			// Equals tells them apart, and (5, 5) hashes to 0.
			return AntennaCompassDirection.GetHashCode() ^ MagneticCompassDirection.GetHashCode();
		}

		#endregion
	}
}
