namespace Rentadex.Bellelor.Math
{
    /// <summary>
    /// Brings a value into a range, either by wrapping it round or by holding it at the nearer
    /// end.
    /// </summary>
    public static class ValueWrapper
    {
        /// <summary>
        /// Wraps the value into minimum (included) to maximum (excluded), as a true modulo, so a
        /// value below minimum comes round from the top: Wrap(-1, 0, 26) is 25.
        /// </summary>
        public static int Wrap(int value, int minimum, int maximum)
        {
            var size = maximum - minimum;
            var offset = (value - minimum) % size;
            return (offset < 0 ? offset + size : offset) + minimum;
        }

        /// <summary>
        /// Holds the value between minimum and maximum, both included.
        /// </summary>
        public static long Clamp(long value, long minimum, long maximum)
        {
            return value < minimum ? minimum : value > maximum ? maximum : value;
        }
    }
}
