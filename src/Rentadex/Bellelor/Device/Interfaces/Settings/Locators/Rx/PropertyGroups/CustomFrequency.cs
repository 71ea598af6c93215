/*
 * Immutable value holding a frequency number with its enable flag, locate mode and
 * current-direction flag. It is set once through a constructor that Json.NET also uses for
 * deserialization. Both operators, both Equals overloads and the hash all compare the same four
 * properties.
 */
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
using Newtonsoft.Json;
using Rentadex.Bellelor.Data;
using System;
using System.ComponentModel;
using Newtonsoft.Json.Converters;

namespace Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups
{
    public readonly struct CustomFrequency : IEquatable<CustomFrequency>
    {
        /// <summary>
        /// == and != both delegate to the typed Equals, so two values count as equal only when all
        /// four properties match.
        /// </summary>
        public static bool operator ==(CustomFrequency left, CustomFrequency right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CustomFrequency left, CustomFrequency right)
        {
            return !left.Equals(right);
        }

        public uint Value { get; }

        [DisplayName("Is Enabled?")]
        public bool IsEnabled { get; }

        [DisplayName("Locate Mode")]
        public LocateMode LocateMode { get; }
 
        [DisplayName("Is Using Current Direction?")]
        public bool IsUsingCurrentDirection { get; }

        /// <summary>
        /// Json.NET matches JSON properties to these parameters by name. When
        /// isUsingCurrentDirection is left out, whether in code or in JSON, it ends up false.
        /// </summary>
        [JsonConstructor]
        public CustomFrequency(uint value, bool isEnabled, LocateMode locateMode, bool isUsingCurrentDirection = false)
        {
            Value = value;
            IsEnabled = isEnabled;
            LocateMode = locateMode;
            IsUsingCurrentDirection = isUsingCurrentDirection;
        }

        public bool Equals(CustomFrequency other)
        {
            return Value == other.Value && IsEnabled == other.IsEnabled && LocateMode == other.LocateMode && IsUsingCurrentDirection == other.IsUsingCurrentDirection;
        }

        public override bool Equals(object obj)
        {
            // A boxed CustomFrequency is compared field by field, and any other object falls back
            // to the base value-type comparison.
            return obj is CustomFrequency other ? Equals(other) : base.Equals(obj);
        }

        /// <summary>
        /// Hashes the same four fields that Equals compares, so equal values hash alike. Each flag
        /// contributes 1 when true and 0 when false, so Value 5 with only IsEnabled set gets the
        /// same hash as Value 5 with only IsUsingCurrentDirection set.
        /// </summary>
        public override int GetHashCode() => Value.GetHashCode() ^ IsEnabled.GetHashCode() ^ LocateMode.GetHashCode() ^ IsUsingCurrentDirection.GetHashCode();
    }
}
