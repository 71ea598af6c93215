/*
 * Holds five float signal strengths as an immutable value built by Newtonsoft.Json through the
 * marked constructor. These are two active fault-finding signals, power, radio, and an
 * alternating-current gain or fault-finding value tagged with DecibelsDataSymbol. Equality and
 * hashing combine all five members, and the operators reuse Equals.
 */
#region Using Directives

using System;

using Newtonsoft.Json;

using Rentadex.Bellelor.Data.DataSymbols;
using Rentadex.Bellelor.Reflection;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

#endregion

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups
{
	public readonly struct SignalStrengthsGroup : IEquatable<SignalStrengthsGroup>
	{
		[DisplayName("Active Fault Finding Signal #1 Strength")]
		public float ActiveFaultFindingSignal1 { get; }

		[DisplayName("Active Fault Finding Signal #2 Strength")]
		public float ActiveFaultFindingSignal2 { get; }

		[DisplayName("Power Signal Strength")]
		public float Power { get; }

		[DisplayName("Radio Signal Strength")]
		public float Radio { get; }

		[DisplayName("Alternating Current Voltage Gain / Fault-Finding Signal Strength")]
		[DecibelsDataSymbol]
		public float AlternatingCurrentVoltageGainOrFaultFinding { get; }

		[JsonConstructor]
		public SignalStrengthsGroup(float activeFaultFindingSignal1, float activeFaultFindingSignal2,
			float power, float radio, float alternatingCurrentVoltageGainOrFaultFinding)
		{
			ActiveFaultFindingSignal1 = activeFaultFindingSignal1;
			ActiveFaultFindingSignal2 = activeFaultFindingSignal2;
			Power = power;
			Radio = radio;
			this.AlternatingCurrentVoltageGainOrFaultFinding = alternatingCurrentVoltageGainOrFaultFinding;
		}

		#region Equality Members

		public static bool operator ==(SignalStrengthsGroup left, SignalStrengthsGroup right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(SignalStrengthsGroup left, SignalStrengthsGroup right)
		{
			return !left.Equals(right);
		}

		public bool Equals(SignalStrengthsGroup other)
		{
			// float.Equals treats two NaN values as equal, unlike ==, so a group holding NaN still
			// equals a copy of itself.
			return ActiveFaultFindingSignal1.Equals(other.ActiveFaultFindingSignal1)
					&& ActiveFaultFindingSignal2.Equals(other.ActiveFaultFindingSignal2)
					&& Power.Equals(other.Power)
					&& Radio.Equals(other.Radio)
					&& AlternatingCurrentVoltageGainOrFaultFinding.Equals(other.AlternatingCurrentVoltageGainOrFaultFinding);
		}

		public override bool Equals(object obj)
		{
			// Null or another type goes to ValueType.Equals, which returns false.
			if (!(obj is SignalStrengthsGroup)) return base.Equals(obj);

			return Equals((SignalStrengthsGroup)obj);
		}

		public override int GetHashCode()
		{
			// All members are floats, so any two equal readings cancel under XOR. For example,
			// Power and Radio both at 1.5 contribute nothing, and the hash comes from the other
			// three.
			return ActiveFaultFindingSignal1.GetHashCode()
					^ ActiveFaultFindingSignal2.GetHashCode()
					^ Power.GetHashCode()
					^ Radio.GetHashCode()
					^ AlternatingCurrentVoltageGainOrFaultFinding.GetHashCode();
		}

		#endregion
	}
}
