/*
 * Splits one packed byte into a utility selection and a utility type, or rebuilds the pair from
 * JSON through a private constructor. Both values are exposed for display and for KML placemark
 * descriptions. Equality and hashing always treat the two values as one pair.
 */
using Newtonsoft.Json;
using Rentadex.Bellelor.Data.DataSymbols;
using Rentadex.Bellelor.Data.MarkUp.Xml.Kml;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
using System;
using System.ComponentModel;
using Newtonsoft.Json.Converters;

namespace Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups
{
    public readonly struct Utility : IEquatable<Utility>
    {
        /// <summary>
        /// The low four bits become the selection. The type is 1 only when the high four bits are
        /// exactly 1000, and 0 otherwise. For example, 0x83 gives selection 3 and type 1, while
        /// 0x93 gives selection 3 and type 0.
        /// </summary>
        public Utility(byte unparsedUtilityTypeAndSelection) : this(
            (UtilitySelection)(unparsedUtilityTypeAndSelection & 0b1111),
            (UtilityType)((unparsedUtilityTypeAndSelection & 0b1111_0000) == 0b1000_0000 ? 1 : 0)
        )
        {
        }
        
        public static bool operator ==(Utility left, Utility right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Utility left, Utility right)
        {
            return !left.Equals(right);
        }

        [DisplayName("Utility Selection"), KmlPlacemarkDescriptionProperty]
        public UtilitySelection Selection { get; }

        /// <summary>
        /// Nullable because the JSON constructor can leave it unset, while the byte constructor
        /// always fills it.
        /// </summary>
        [DisplayName("Utility Type"), KmlPlacemarkDescriptionProperty]
        public UtilityType? Type { get; }

        /// <summary>
        /// Private, so other code has to go through the byte constructor, but the attribute still
        /// lets Json.NET call it. A type that is absent stays null.
        /// </summary>
        [JsonConstructor]
        private Utility(UtilitySelection selection, UtilityType? type = default)
        {
            Selection = selection;
            Type = type;
        }

        public bool Equals(Utility other)
        {
            // Lifted nullable comparison, so a null Type equals only another null Type.
            return Selection == other.Selection && Type == other.Type;
        }

        public override bool Equals(object obj)
        {
            return obj is Utility other ? Equals(other) : base.Equals(obj);
        }

        /// <summary>
        /// A null Type hashes to 0, which leaves the hash equal to the selection's alone.
        /// </summary>
        public override int GetHashCode() => Selection.GetHashCode() ^ Type.GetHashCode();
    }
}
