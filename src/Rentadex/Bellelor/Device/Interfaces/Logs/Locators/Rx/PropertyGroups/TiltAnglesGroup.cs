/*
 * Pairs a blade tilt angle and a paddle tilt angle, each a signed short tagged with
 * DegreesDataSymbol, as an immutable value. Newtonsoft.Json builds it through the marked
 * constructor, and it compares and hashes both members.
 */
#region Using Directives

using System;

using Newtonsoft.Json;

using Rentadex.Bellelor.Data.DataSymbols;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

#endregion

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups
{
	public readonly struct TiltAnglesGroup : IEquatable<TiltAnglesGroup>
	{
		[DisplayName("Blade Angle")]
		[DegreesDataSymbol]
		public short Blade { get; }

		[DisplayName("Paddle Angle")]
		[DegreesDataSymbol]
		public short Paddle { get; }

		[JsonConstructor]
		public TiltAnglesGroup(short blade, short paddle)
		{
			Blade = blade;
			Paddle = paddle;
		}

		#region Equality Members

		public static bool operator ==(TiltAnglesGroup left, TiltAnglesGroup right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(TiltAnglesGroup left, TiltAnglesGroup right)
		{
			return !left.Equals(right);
		}

		public bool Equals(TiltAnglesGroup other)
		{
			// Each angle is compared only with the same angle in the other value, so swapping
			// blade and paddle gives an unequal group.
			return Blade.Equals(other.Blade)
				&& Paddle.Equals(other.Paddle);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is TiltAnglesGroup)) return base.Equals(obj);

			return Equals((TiltAnglesGroup)obj);
		}

		public override int GetHashCode()
		{
			// Equal angles cancel under XOR, so blade and paddle both at -15 give a hash of 0.
			return Blade.GetHashCode()
				^ Paddle.GetHashCode();
		}

		#endregion
	}
}
