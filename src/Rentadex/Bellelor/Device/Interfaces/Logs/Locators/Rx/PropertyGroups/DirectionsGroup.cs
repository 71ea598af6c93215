/*
 * Bundles three direction readings into an immutable value: a horizontal cable location and two
 * electrical directions. Newtonsoft.Json fills it through the marked constructor. Equality
 * compares the three members in declaration order, and the hash XORs their hashes, so the
 * operators, both Equals overloads and GetHashCode agree on which values count as the same.
 */
using System;

using Newtonsoft.Json;

using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups
{
	public readonly struct DirectionsGroup : IEquatable<DirectionsGroup>
	{
		[DisplayName("Peak/Proportional Arrows")] public HorizontalCableLocation HorizontalCableLocation { get; }
		[DisplayName("Electrical Current Direction")] public ElectricalDirection CurrentDirection { get; }

		[DisplayName("Alternating Electrical Current Voltage Gradient / Fault-Finding Direction")]
		public ElectricalDirection AlternatingCurrentVoltageGradientOrFaultFindingDirection { get; }

		/// <summary>
		/// Each parameter name must stay matched to its property name for Json.NET to fill that
		/// value during deserialization.
		/// </summary>
		[JsonConstructor]
		public DirectionsGroup(HorizontalCableLocation horizontalCableLocation, ElectricalDirection currentDirection,
			ElectricalDirection alternatingCurrentVoltageGradientOrFaultFindingDirection)
		{
			HorizontalCableLocation = horizontalCableLocation;
			CurrentDirection = currentDirection;
			AlternatingCurrentVoltageGradientOrFaultFindingDirection = alternatingCurrentVoltageGradientOrFaultFindingDirection;
		}

		#region Equality Members

		public static bool operator ==(DirectionsGroup left, DirectionsGroup right) => left.Equals(right);
		public static bool operator !=(DirectionsGroup left, DirectionsGroup right) => !left.Equals(right);

		public bool Equals(DirectionsGroup other)
		{
			return HorizontalCableLocation.Equals(other.HorizontalCableLocation)
				   && CurrentDirection.Equals(other.CurrentDirection)
				   && AlternatingCurrentVoltageGradientOrFaultFindingDirection.Equals(other.AlternatingCurrentVoltageGradientOrFaultFindingDirection);
		}

		public override bool Equals(object obj)
		{
			// A non-DirectionsGroup argument, null included, goes to ValueType.Equals, which
			// returns false for it.
			if (!(obj is DirectionsGroup))
				return base.Equals(obj);

			return Equals((DirectionsGroup)obj);
		}

		public override int GetHashCode()
		{
			// CurrentDirection and the gradient member share a type, so swapping their values
			// leaves the XOR unchanged, while Equals still separates such values.
			return HorizontalCableLocation.GetHashCode()
				   ^ CurrentDirection.GetHashCode()
				   ^ AlternatingCurrentVoltageGradientOrFaultFindingDirection.GetHashCode();
		}

		#endregion
	}
}
