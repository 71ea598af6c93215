using System;
using System.Collections.Generic;

namespace Rentadex.Bellelor.Math
{
    /// <summary>
    /// An inclusive range of unsigned 32-bit integers, such as the indices of the log records to
    /// read: 10 to 19 holds ten indices. Two ranges with the same ends are equal.
    /// </summary>
    public struct Unsigned32BitIntegerRange : IEquatable<Unsigned32BitIntegerRange>
    {
        public Unsigned32BitIntegerRange(uint start, uint end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// The first value of the range.
        /// </summary>
        public uint Start { get; }

        /// <summary>
        /// The last value of the range, included.
        /// </summary>
        public uint End { get; }

        /// <summary>
        /// Every value from Start to End in order; nothing when End is below Start.
        /// </summary>
        public IEnumerable<uint> CreateEnumeration()
        {
            for (ulong value = Start; value <= End; value++)
            {
                yield return (uint)value;
            }
        }

        public bool Equals(Unsigned32BitIntegerRange other)
        {
            return Start == other.Start && End == other.End;
        }

        public override bool Equals(object obj)
        {
            return obj is Unsigned32BitIntegerRange other && Equals(other);
        }

        public override int GetHashCode()
        {
            return unchecked((int)(Start * 397) ^ (int)End);
        }
    }
}
