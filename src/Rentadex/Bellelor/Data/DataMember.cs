/*
 * Pairs a data member description with the value it holds, and gives the pair value equality. Two
 * instances are equal when their DataMemberType values are equal and their values are both null or
 * equal by the value's own Equals. The operators and the hash code follow that same rule.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Data
{
    /// <summary>
    ///     Represents a small compositum of a data member (property for example) and the data value that resides in it.
    /// </summary>
    public readonly struct DataMember : IEquatable<DataMember>
    {
        [DisplayName("Data Member Type")]
        public DataMemberType DataMemberType { get; }

        public object Value { get; }

        [JsonConstructor]
        public DataMember(DataMemberType dataMemberType, object value)
        {
            DataMemberType = dataMemberType;
            Value = value;
        }

        #region IEquatable Implementation:

        public bool Equals(DataMember other)
        {
            // The check uses the stored value's own Equals, so a boxed int 1 and a boxed long 1
            // compare unequal.
            return DataMemberType.Equals(other.DataMemberType) &&
                   ((Value == null && other.Value == null) || (Value != null && Value.Equals(other.Value)));
        }

        public override bool Equals(object obj)
        {
            if (obj is DataMember)
            {
                return Equals((DataMember)obj);
            }
            else return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            var result = DataMemberType.GetHashCode();
            // Every null value hashes to 0, whatever its type. Two equal instances with null
            // values therefore still share a hash.
            if (Value == null) return 0;
            return result ^ Value.GetHashCode();
        }

        #endregion

        public static bool operator ==(DataMember left, DataMember right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(DataMember left, DataMember right)
        {
            return !left.Equals(right);
        }
    }
}
