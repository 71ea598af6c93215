/*
 * Bundles one low-, one medium- and one high-resolution usage log record into a single immutable
 * value, built through its JSON constructor. Equality and hashing both delegate to the three
 * parts.
 */
namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
    using Reflection;
    using Newtonsoft.Json;
    using System;

    public readonly struct CompositeUsageLogData : IEquatable<CompositeUsageLogData>
    {
        /// <summary>
        /// Both operators route through the typed Equals, so they compare by value, part by part.
        /// </summary>
        public static bool operator ==(CompositeUsageLogData left, CompositeUsageLogData right) => left.Equals(right);

        public static bool operator !=(CompositeUsageLogData left, CompositeUsageLogData right) => !left.Equals(right);

        [IgnorableReference]
        public LowResolutionUsageLogData LowResolutionUsageLogData { get; }

        [IgnorableReference]
        public MediumResolutionUsageLogData MediumResolutionUsageLogData { get; }

        [IgnorableReference]
        public HighResolutionUsageLogData HighResolutionUsageLogData { get; }

        [JsonConstructor]
        public CompositeUsageLogData(LowResolutionUsageLogData lowResolutionUsageLogData, MediumResolutionUsageLogData mediumResolutionUsageLogData, HighResolutionUsageLogData highResolutionUsageLogData)
        {
            this.LowResolutionUsageLogData = lowResolutionUsageLogData;
            this.MediumResolutionUsageLogData = mediumResolutionUsageLogData;
            this.HighResolutionUsageLogData = highResolutionUsageLogData;
        }

        #region Equals, GetHashCode

        /// <summary>
        /// Checks the low part, then the medium part, then the high part, and returns false at the
        /// first part that differs.
        /// </summary>
        public bool Equals(CompositeUsageLogData other)
        {
            if (!this.LowResolutionUsageLogData.Equals(other.LowResolutionUsageLogData))
                return false;

            if (!this.MediumResolutionUsageLogData.Equals(other.MediumResolutionUsageLogData))
                return false;

            return this.HighResolutionUsageLogData.Equals(other.HighResolutionUsageLogData);
        }

        /// <summary>
        /// A boxed CompositeUsageLogData goes to the typed overload; anything else, null included,
        /// falls to ValueType.Equals, which returns false for null or a different type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CompositeUsageLogData compositeLogData)
                return Equals(compositeLogData);
            
            return base.Equals(obj);
        }

        /// <summary>
        /// XOR of the three part hashes, which ignores their order, e.g. part hashes 3, 5 and 6
        /// give 3 ^ 5 ^ 6 = 0.
        /// </summary>
        public override int GetHashCode()
        {
            return this.LowResolutionUsageLogData.GetHashCode() ^
                   this.MediumResolutionUsageLogData.GetHashCode() ^
                   this.HighResolutionUsageLogData.GetHashCode();
        }

        #endregion
    }
}
