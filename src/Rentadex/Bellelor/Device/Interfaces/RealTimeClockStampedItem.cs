/*
 * Pairs a value with the real-time clock date-time it was stamped with and gives value equality
 * over that pair. The log item types derive from it and extend its typed Equals and its hash. When
 * JSON is deserialized through this base type, JsonSubtypes chooses the derived type from the
 * properties present.
 */
namespace Rentadex.Bellelor.Device.Interfaces
{
    using global::Rentadex.Bellelor.Reflection;
    using JsonSubTypes;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;



    /// <summary>
    /// A WasRealTimeClockDateTimeCalculated property selects ChronoDynamicLog and a Reference
    /// property selects TaggableLog; with neither property, the base type itself is created.
    /// </summary>
    [JsonConverter(typeof(JsonSubtypes)),
     JsonSubtypes.KnownSubTypeWithProperty(typeof(Logs.Locators.Rx.ChronoDynamicLog <>), "WasRealTimeClockDateTimeCalculated"),
     JsonSubtypes.KnownSubTypeWithProperty(typeof(Logs.Locators.Rx.TaggableLog       <>), "Reference"                         )]
    public class RealTimeClockStampedItem<TValue> : IRealTimeClockTimestampable, IEquatable<RealTimeClockStampedItem<TValue>>
    {
        /// <summary>
        /// A null left operand equals only a null right operand; otherwise the typed Equals
        /// decides.
        /// </summary>
        public static bool operator ==(RealTimeClockStampedItem<TValue> left, RealTimeClockStampedItem<TValue> right)
            => left is null ? right is null : left.Equals(right);

        public static bool operator !=(RealTimeClockStampedItem<TValue> left, RealTimeClockStampedItem<TValue> right)
            => !(left is null ? right is null : left.Equals(right));



        [DisplayName("Real-Time Clock Date-Time"), RecordKey]
        public DateTime RealTimeClockDateTime { get; }

        [IgnorableReference]
        public TValue   Value                 { get; }



        [JsonConstructor]
        public RealTimeClockStampedItem(DateTime realTimeClockDateTime, TValue value)
            => (RealTimeClockDateTime, Value)
                = (realTimeClockDateTime, value);


        #region Equality and Comparison

        /// <summary>
        /// A null check runs first, then the timestamp, then Value through its own Equals.
        /// Subclasses build on this by calling base.Equals before their own fields.
        /// </summary>
        public bool Equals(RealTimeClockStampedItem<TValue> other)
            =>      !(other is null)
            && this.RealTimeClockDateTime.Equals(other.RealTimeClockDateTime)
            && this.Value                .Equals(other.Value                )
            ;

        /// <summary>
        /// For any other type, the call falls to object.Equals, which compares references and so
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
            => obj is RealTimeClockStampedItem<TValue> other
            ?  Equals(other)
            :  base.Equals(obj);

        public override int GetHashCode()
            => RealTimeClockDateTime.GetHashCode()
            ^  Value                .GetHashCode();

        #endregion
    }
}
