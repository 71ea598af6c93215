using Rentadex.Bellelor.Math;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Rentadex.Bellelor.Device.Communication.LogRetrieval
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the log retrieval directory attributes for a given directory index.
    /// </summary>
    public readonly struct DirectoryInformation : IEquatable<DirectoryInformation>
    {
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // This builds four "Name = value" lines joined by CRLF, with the date first rather
            // than in declaration order. nameof keeps the labels in step with property renames.
            // DirectoryDateTime is formatted with the current culture, so the text varies by
            // machine and should not be parsed back.
            return string.Format("{0} = {1}\r\n{2} = {3}\r\n{4} = {5}\r\n{6} = {7}",
                nameof(DirectoryDateTime), DirectoryDateTime,
                nameof(DirectoryIndex), DirectoryIndex,
                nameof(LogRecordIndexRange), LogRecordIndexRange,
                nameof(NumberOfSessions), NumberOfSessions);
        }

        /// <summary>
        /// Returns a value indicating whether the values of two <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation"/> objects are equal.
        /// </summary>
        /// <param name="left">The first <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation"/> to compare.</param>
        /// <param name="right">The second <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation"/> to compare.</param>
        /// <returns>encapsulated values are equal; otherwise, false.</returns>
        public static bool operator ==(DirectoryInformation left, DirectoryInformation right)
        {
            // Delegating to the typed Equals keeps the operator and Equals in agreement without
            // boxing.
            return left.Equals(right);
        }

        /// <summary>
        /// Returns a value indicating whether the values of two <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation"/> objects are not equal.
        /// </summary>
        /// <param name="left">The first <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation"/> to compare.</param>
        /// <param name="right">The second <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation"/> to compare.</param>
        /// <returns>if encapsulated values are not equal; otherwise, false.</returns>
        public static bool operator !=(DirectoryInformation left, DirectoryInformation right)
        {
            // This is defined as the negation of ==, so the two operators always give opposite
            // results.
            return !(left == right);
        }

        /// <summary>
        /// Gets the index of the directory.
        /// </summary>
        public uint DirectoryIndex { get; }

        /// <summary>
        /// Gets the directory date time.
        /// </summary>
        public DateTime DirectoryDateTime { get; }

        /// <summary>
        /// Gets the log record index range present in the log record directory index.
        /// </summary>
        [DisplayName("Log Record Index Range")]
        public Unsigned32BitIntegerRange LogRecordIndexRange { get; }

        /// <summary>
        /// Gets the number of sessions.
        /// </summary>
        public uint NumberOfSessions { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryInformation"/> struct.
        /// </summary>
        /// <param name="directoryIndex">The directory index.</param>
        /// <param name="directoryDateTime">The directory date time.</param>
        /// <param name="logRecordIndexRange">The log record index range.</param>
        /// <param name="numberOfSessions">The number of sessions.</param>
        [JsonConstructor]
        public DirectoryInformation(uint directoryIndex, DateTime directoryDateTime, Unsigned32BitIntegerRange logRecordIndexRange, uint numberOfSessions)
        {
            // Newtonsoft.Json calls this constructor to populate the get-only properties. JSON
            // property names are matched to these parameter names, so renaming a parameter
            // silently leaves that value at its default when deserializing.
            DirectoryIndex = directoryIndex;
            DirectoryDateTime = directoryDateTime;
            LogRecordIndexRange = logRecordIndexRange;
            NumberOfSessions = numberOfSessions;
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(DirectoryInformation other)
        {
            // All four fields must match. DateTime equality compares ticks only, so the same clock
            // reading with a different DateTimeKind still counts as equal.
            return
                DirectoryIndex.Equals(other.DirectoryIndex) &&
                DirectoryDateTime.Equals(other.DirectoryDateTime) &&
                LogRecordIndexRange.Equals(other.LogRecordIndexRange) &&
                NumberOfSessions.Equals(other.NumberOfSessions);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object" /> is equal to the current <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation" />.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with the current <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation" />.</param>
        /// <returns><c>true</c> if the specified <see cref="T:System.Object" /> is equal to the current <see cref="T:Rentadex.Bellelor.Device.Communication.LogRetrieval.DirectoryInformation" />; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            // Anything that is not a boxed DirectoryInformation, including null, goes to
            // ValueType.Equals. That returns false for a different runtime type.
            if (obj is not DirectoryInformation) return base.Equals(obj);

            // The type test above guarantees this unbox succeeds.
            var other = (DirectoryInformation)obj;
            return Equals(other);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // This hashes exactly the four fields that Equals compares. It stays consistent with
            // Equals only while Unsigned32BitIntegerRange gives equal ranges equal hashes. The XOR
            // lets matching values cancel, for example a DirectoryIndex of 7 with NumberOfSessions
            // of 7.
            return DirectoryIndex.GetHashCode() ^ DirectoryDateTime.GetHashCode() ^ LogRecordIndexRange.GetHashCode() ^ NumberOfSessions.GetHashCode();
        }
    }
}
