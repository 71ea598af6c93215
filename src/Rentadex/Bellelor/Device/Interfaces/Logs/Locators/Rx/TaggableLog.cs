/*
 * Defines three timestamped log item types built on RealTimeClockStampedItem. One also records
 * whether its timestamp was calculated, a sealed subtype of that one adds a settable Reference
 * string, and a direct subtype of the base adds Reference alone. Each layer's typed Equals calls
 * its base's typed Equals first and then compares its own field, and each hash XORs that field
 * into the base hash. When reading JSON, JsonSubtypes attributes here and on the base type pick
 * the subtype from which properties are present.
 */
namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
    using global::Rentadex.Bellelor.Reflection;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;



    /// <summary>
    /// Provides a basic structure for displaying log record metadata.
    /// </summary>
    public sealed class TaggableChronoDynamicLog<TValue>
        : ChronoDynamicLog<TValue>,
          ITaggable,
          IEquatable<TaggableChronoDynamicLog<TValue>>
    {
        /// <summary>
        /// left?.Equals(right) is null only when left is null, and in that case the result is
        /// whether right is also null.
        /// </summary>
        public static bool operator ==(TaggableChronoDynamicLog<TValue> left, TaggableChronoDynamicLog<TValue> right)
            => left?.Equals(right) ?? right is null;

        public static bool operator !=(TaggableChronoDynamicLog<TValue> left, TaggableChronoDynamicLog<TValue> right)
            => !(left == right);



        /// <summary>
        /// Reference is the only settable member, and it takes part in both Equals and GetHashCode.
        /// </summary>
        public string Reference { get; set; }



        [JsonConstructor]
        public TaggableChronoDynamicLog(DateTime realTimeClockDateTime, TValue value, bool wasRealTimeClockDateTimeCalculated, string reference = default)
            : base(realTimeClockDateTime, value, wasRealTimeClockDateTimeCalculated)
            => Reference = reference;


        #region Equality and Comparison

        /// <summary>
        /// base.Equals returns false for a null other, so other.Reference is read only when other
        /// is non-null; a null Reference equals only another null Reference.
        /// </summary>
        public bool Equals(TaggableChronoDynamicLog<TValue> other)
            => base     .Equals(other)
            && (Reference?.Equals(other.Reference) ?? other.Reference == null);

        public override bool Equals(object obj)
            => obj is TaggableChronoDynamicLog<TValue>  other
            ?  Equals(other)
            :  base.Equals(obj);

        /// <summary>
        /// Because ^ binds tighter than ??, a null Reference makes the whole expression null and
        /// the hash becomes 0; equal instances still get equal hashes.
        /// </summary>
        public override int GetHashCode()
            => base.GetHashCode()
            ^      Reference?.GetHashCode() ?? 0;

        #endregion
    }



    /// <summary>
    /// When a JSON object read as ChronoDynamicLog carries a Reference property, JsonSubtypes
    /// creates a TaggableChronoDynamicLog instead.
    /// </summary>
    [JsonConverter(typeof(JsonSubTypes.JsonSubtypes)), JsonSubTypes.JsonSubtypes.KnownSubTypeWithProperty(typeof(TaggableChronoDynamicLog<>), "Reference")]
    public class ChronoDynamicLog<TValue>
        : RealTimeClockStampedItem<TValue>,
          IEquatable<ChronoDynamicLog<TValue>>
    {
        public static bool operator ==(ChronoDynamicLog<TValue> left, ChronoDynamicLog<TValue> right)
            => left?.Equals(right) ?? right is null;

        public static bool operator !=(ChronoDynamicLog<TValue> left, ChronoDynamicLog<TValue> right)
            => !(left == right);



        [DisplayName("Was Real-Time Clock Date-Time Calculated?"), Hidden, IgnorableData]
        public bool WasRealTimeClockDateTimeCalculated { get; }



        [JsonConstructor]
        public ChronoDynamicLog(DateTime realTimeClockDateTime, TValue value, bool wasRealTimeClockDateTimeCalculated)
            : base(realTimeClockDateTime, value)
            => WasRealTimeClockDateTimeCalculated = wasRealTimeClockDateTimeCalculated;


        #region Equality and Comparison

        /// <summary>
        /// Two items with the same timestamp and value still differ when one timestamp was
        /// calculated and the other was not.
        /// </summary>
        public bool Equals(ChronoDynamicLog<TValue> other)
            =>        base              .Equals(other)
            && this.WasRealTimeClockDateTimeCalculated.Equals(other.WasRealTimeClockDateTimeCalculated);

        public override bool Equals(object obj)
            => obj is ChronoDynamicLog<TValue> other
            ?  Equals(other)
            :  base.Equals(obj);

        public override int GetHashCode()
            => base                          .GetHashCode()
            ^  WasRealTimeClockDateTimeCalculated.GetHashCode();
        #endregion
    }



    /// <summary>
    /// Provides a basic structure for displaying log record metadata.
    /// </summary>
    public class TaggableLog<TValue>
        : RealTimeClockStampedItem<TValue>,
          ITaggable,
          IEquatable<TaggableLog<TValue>>
    {
        public static bool operator ==(TaggableLog<TValue> left, TaggableLog<TValue> right)
            => left?.Equals(right) ?? right is null;

        public static bool operator !=(TaggableLog<TValue> left, TaggableLog<TValue> right)
            => !(left == right);



        public string Reference { get; set; }



        /// <summary>
        /// Unlike the chrono variant, reference has no default value here, so callers must pass it
        /// explicitly.
        /// </summary>
        [JsonConstructor]
        public TaggableLog(DateTime realTimeClockDateTime, TValue value, string reference)
            : base(realTimeClockDateTime, value)
            => Reference = reference;


        #region Equality and Comparison

        public bool Equals(TaggableLog<TValue> other)
            => base     .Equals(other)
            && (Reference?.Equals(other.Reference) ?? other.Reference == null);

        public override bool Equals(object obj)
            => obj is TaggableLog<TValue>  other
            ?  Equals(other)
            :  base.Equals(obj);

        public override int GetHashCode()
            => base.GetHashCode()
            ^      Reference?.GetHashCode() ?? 0;
        #endregion
    }
}
