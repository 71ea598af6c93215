/*
 * Models a battery reading as an immutable value made of a target and a voltage; the depletable
 * subclass adds a charge state and a percentage. JSON deserialization builds the subclass when the
 * payload carries a State property. Both classes compare by value, so readings can be matched or
 * de-duplicated. When only a state is known, the subclass fills in the percentage as the top of
 * that state's band, using the same bands that map a percentage back to a state.
 */
using Newtonsoft.Json;
using Rentadex.Bellelor.Data.DataSymbols;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.ExceptionManagement.Exceptions;
using Rentadex.Bellelor.Reflection;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups
{
    /// <summary>
    /// JsonSubtypes inspects the payload and builds a DepletableBatteryInformation when a State
    /// property is present, otherwise a plain BatteryInformation.
    /// </summary>
    [JsonConverter(typeof(JsonSubTypes.JsonSubtypes))]
    [JsonSubTypes.JsonSubtypes.KnownSubTypeWithProperty(typeof(DepletableBatteryInformation), nameof(DepletableBatteryInformation.State))]
    public class BatteryInformation : IEquatable<BatteryInformation>
    {
        /// <summary>
        /// Checks for null before calling Equals, so two null references compare equal and a single
        /// null compares unequal without throwing.
        /// </summary>
        public static bool operator == (BatteryInformation left, BatteryInformation right) => left is null ? right is null : left.Equals(right);
        public static bool operator != (BatteryInformation left, BatteryInformation right) => !(left == right);

        [DisplayName("Battery")]
        [DataKey]   // If this BatteryInformation is an attribute of another it will be exposed as 'Battery'.
        public BatteryTargets BatteryTargets { get; }

        [VoltageDataSymbol]
        public decimal Voltage { get; }

        [JsonConstructor]
        public BatteryInformation(BatteryTargets batteryTargets, decimal voltage)
        {
            BatteryTargets = batteryTargets;
            Voltage = voltage;
        }

        /// <summary>
        /// Equality is by value over the runtime type, the target and the voltage, and must stay consistent with
        /// GetHashCode.
        /// </summary>
        public bool Equals(BatteryInformation other)
            => !(other is null)
               && GetType() == other.GetType()
               && BatteryTargets.Equals(other.BatteryTargets)
               && Voltage.Equals(other.Voltage);

        public override bool Equals(object obj)
        {
            // A null argument or one that isn't a battery reading falls back to object reference
            // equality, which gives false here.
            var other = obj as BatteryInformation;
            return other is null ? base.Equals(obj) : Equals(other);
        }

        /// <summary>
        /// Combines the same two fields that Equals compares, so equal readings always produce
        /// equal hashes.
        /// </summary>
        public override int GetHashCode()
            => BatteryTargets.GetHashCode() 
               ^ Voltage.GetHashCode();
    }
    
    /// <summary>
    /// The base GetType check means an instance of this class never equals a plain
    /// BatteryInformation, even when the target and voltage match.
    /// </summary>
    public sealed class DepletableBatteryInformation : BatteryInformation, IEquatable<DepletableBatteryInformation>
    {
        public static bool operator == (DepletableBatteryInformation left, DepletableBatteryInformation right) => left is null ? right is null : left.Equals(right);
        public static bool operator != (DepletableBatteryInformation left, DepletableBatteryInformation right) => !(left == right);

        /// <summary>
        /// JsonSubtypes keys on this property's name to choose this subclass, so renaming it
        /// changes which type is deserialized.
        /// </summary>
        public BatteryState State { get; }

        [PercentageDataSymbol]
        [IgnorableData]
        public byte Percentage { get; }

        [JsonConstructor]
        public DepletableBatteryInformation(BatteryTargets batteryTargets, decimal voltage, BatteryState state, byte percentage) : base(batteryTargets, voltage)
        {
            State = state;
            Percentage = percentage;
        }

        /// <summary>
        /// Derives the percentage from the state, so BatteryState.Low gives 40; a state outside the
        /// six handled values throws EnumValueNotSupportedException.
        /// </summary>
        public DepletableBatteryInformation(BatteryTargets batteryTargets, decimal voltage, BatteryState state) : this(batteryTargets, voltage, state, DeriveBatteryPercentageFromState(state))
        {
        }

        /// <summary>
        /// base.Equals rejects a null argument or a different runtime type first, and &amp;&amp;
        /// short-circuits, so State and Percentage are only read on a non-null argument of the same
        /// type.
        /// </summary>
        public bool Equals(DepletableBatteryInformation other)
            => base.Equals(other)
                && State.Equals(other.State)
                && Percentage.Equals(other.Percentage);

        public override bool Equals(object obj)
        {
            var other = obj as DepletableBatteryInformation;
            // Any argument that isn't a DepletableBatteryInformation goes through the base
            // Equals(object), which returns false for it.
            return other is null ? base.Equals(obj) : Equals(other);
        }

        /// <summary>
        /// Includes the base hash, so the hash still covers every field that Equals compares.
        /// </summary>
        public override int GetHashCode()
            => base.GetHashCode() 
                ^ State.GetHashCode()
                ^ Percentage.GetHashCode();

        private static BatteryState DeriveBatteryStateFromLevel(byte percentage)
        {
            // Guards are tried in order, so each one after the first only needs a lower bound; for
            // example, 55 fails the test for above 60, passes the test for above 40, and gives
            // Medium.
            switch (percentage)
            {
                case byte level when level <= 100 && level > 80: return BatteryState.Full;
                case byte level when level > 60: return BatteryState.High;
                case byte level when level > 40: return BatteryState.Medium;
                case byte level when level > 20: return BatteryState.Low;
                case byte level when level > 0 : return BatteryState.VeryLow;
                case byte level when level == 0: return BatteryState.Dead;
                default: throw new ArgumentOutOfRangeException(
                                        nameof(percentage),
                                        string.Format("The {0} of {1} is not recognized as a valid {2}.",
                                            nameof(percentage),
                                            percentage,
                                            nameof(BatteryState)));
            }
        }

        /// <summary>
        /// Returns the highest percentage that DeriveBatteryStateFromLevel maps to each state, so
        /// converting a state to a percentage and back gives the same state, for example Medium
        /// gives 60 and 60 gives Medium.
        /// </summary>
        private static byte DeriveBatteryPercentageFromState(BatteryState batteryState)
        {
            switch (batteryState)
            {
                case BatteryState.Full: return 100;
                case BatteryState.High: return 80;
                case BatteryState.Medium: return 60;
                case BatteryState.Low: return 40;
                case BatteryState.VeryLow: return 20;
                case BatteryState.Dead: return 0;
                default: throw new EnumValueNotSupportedException(batteryState);
            }
        }
    }
}
