namespace Rentadex.Bellelor.Math
{
    /// <summary>
    /// An inclusive range of signed 32-bit integers, such as a run of bit positions.
    /// </summary>
    public struct Signed32BitIntegerRange
    {
        public Signed32BitIntegerRange(int start, int end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// The first value of the range.
        /// </summary>
        public int Start { get; }

        /// <summary>
        /// The last value of the range, included.
        /// </summary>
        public int End { get; }
    }
}
