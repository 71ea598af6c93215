using Newtonsoft.Json;
using System;
using System.Linq;

namespace Rentadex.Bellelor.Device.Communication.LogRetrieval
{
    /// <summary>
    /// Defines the log retrieval capacity attributes supported by a given firmware version.
    /// </summary>
    /// <remarks>
    /// <para>
    /// There is no way to query the device for this proprietary <see cref="Rentadex.Bellelor.Device.Communication.LogRetrieval"/> information.
    /// Instead it is necessary to extrapolate this shared information from a given firmware version as obtained via
    /// the <see cref="Rentadex.Bellelor.Device.Communication.IProtocolExtended.InfoDevice"/> method.
    /// See <see cref="Rentadex.Bellelor.Device.Communication.FirmwareVersion"/> for more.
    /// </para>
    /// </remarks>
    public readonly struct CapacityInformation : IEquatable<CapacityInformation>
    {
        /// <summary>
        /// Returns a value indicating whether the values of two <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/> objects are equal.
        /// </summary>
        /// <param name="left">The first <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/> to compare.</param>
        /// <param name="right">The second <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/> to compare.</param>
        /// <returns>encapsulated values are equal; otherwise, false.</returns>
        public static bool operator ==(CapacityInformation left, CapacityInformation right)
        {
            // Delegating to the typed Equals keeps the operator and Equals in agreement and avoids
            // boxing.
            return left.Equals(right);
        }

        /// <summary>
        /// Returns a value indicating whether the values of two <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/> objects are not equal.
        /// </summary>
        /// <param name="left">The first <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/> to compare.</param>
        /// <param name="right">The second <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/> to compare.</param>
        /// <returns>if encapsulated values are not equal; otherwise, false.</returns>
        public static bool operator !=(CapacityInformation left, CapacityInformation right)
        {
            // This is defined as the negation of ==, so the two operators can never both be true.
            return !(left == right);
        }

        /// <summary>
        /// Gets the maximum number of directories.
        /// </summary>
        public uint MaximumNumberOfDirectories { get; }

        /// <summary>
        /// Gets the maximum number of log records.
        /// </summary>
        public uint MaximumNumberOfLogRecords { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/> struct.
        /// </summary>
        /// <param name="maximumNumberOfDirectories">The maximum number of directories.</param>
        /// <param name="maximumNumberOfLogRecords">The maximum number of log records.</param>
        [JsonConstructor]
        public CapacityInformation(uint maximumNumberOfDirectories, uint maximumNumberOfLogRecords)
        {
            // Newtonsoft.Json fills these get-only properties only through this constructor. It
            // matches the parameter names to JSON property names, so renaming a parameter changes
            // which JSON values are read.
            MaximumNumberOfDirectories = maximumNumberOfDirectories;
            MaximumNumberOfLogRecords = maximumNumberOfLogRecords;
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(CapacityInformation other)
        {
            // Both limits must match. Two capacities with equal directory counts but different
            // record counts are unequal.
            return MaximumNumberOfDirectories.Equals(other.MaximumNumberOfDirectories) && MaximumNumberOfLogRecords.Equals(other.MaximumNumberOfLogRecords);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.CapacityInformation"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            // Anything that is not a boxed CapacityInformation, including null, goes to
            // ValueType.Equals. That returns false whenever the runtime types differ, so only a
            // boxed CapacityInformation can compare equal.
            if (obj is not CapacityInformation) return base.Equals(obj);

            // The type test above guarantees this unbox succeeds.
            var other = (CapacityInformation)obj;
            return Equals(other);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // This uses the same two fields as Equals, so equal instances always hash alike. The
            // XOR ignores field order and cancels equal values: (2, 3) and (3, 2) both hash to 1,
            // and (5, 5) hashes to 0.
            return MaximumNumberOfDirectories.GetHashCode() ^ MaximumNumberOfLogRecords.GetHashCode();
        }
    }
}
