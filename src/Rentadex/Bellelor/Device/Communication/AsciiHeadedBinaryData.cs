/*
 * Holds a device response as an ASCII header string plus a sequence of raw bytes, as an immutable
 * value type that Json.NET can rebuild through its constructor. Equality compares the header by
 * string equality and the bytes element by element, so two instances built from different
 * collection types with the same bytes are equal.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

#endregion

namespace Rentadex.Bellelor.Device.Communication
{
    public readonly struct AsciiHeadedBinaryData : System.IEquatable<AsciiHeadedBinaryData>
    {
        public static bool operator ==(AsciiHeadedBinaryData left, AsciiHeadedBinaryData right) => left.Equals(right);

        public static bool operator !=(AsciiHeadedBinaryData left, AsciiHeadedBinaryData right) => !left.Equals(right);

        [System.ComponentModel.DisplayName("Main Response Header")]
        public string MainResponseHeader { get; }

        [System.ComponentModel.DisplayName("Response Data Packets")]
        public IEnumerable<byte> ResponseDataPackets { get; }

        [JsonConstructor()]
        public AsciiHeadedBinaryData(string mainResponseHeader, IEnumerable<byte> responseDataPackets)
        {
            this.MainResponseHeader = mainResponseHeader;
            this.ResponseDataPackets = responseDataPackets;
        }

        #region Overrides of Object

        public bool Equals(AsciiHeadedBinaryData other)
        {
            // Two null packet sequences count as equal, while null against non-null does not.
            var result = this.MainResponseHeader.Equals(other.MainResponseHeader) &&
                         ((this.ResponseDataPackets == null) ? (other.ResponseDataPackets == null) : (other.ResponseDataPackets != null && this.ResponseDataPackets.SequenceEqual(other.ResponseDataPackets)));

            return result;
        }

        public override bool Equals(object obj) => obj is AsciiHeadedBinaryData asciiDataResponse ? this.Equals(asciiDataResponse) : base.Equals(obj);

        public override int GetHashCode()
        {
            var mainResponseHeaderHashCode = this.MainResponseHeader.GetHashCode();
            // XOR of the per-byte hashes depends only on the bytes, not on the collection type.
            // Null packets make this value null, the XOR on the next line then stays null, and
            // GetValueOrDefault turns the whole hash into 0.
            var responseDataPacketsHashCode = this.ResponseDataPackets?.Select(item => item.GetHashCode()).Aggregate(0, (hashCode1, hashCode2) => hashCode1 ^ hashCode2);
            var result = mainResponseHeaderHashCode ^ responseDataPacketsHashCode;

            return result.GetValueOrDefault();
        }

        #endregion
    }
}
