using System;

namespace Rentadex.Bellelor.ExceptionManagement
{
    /// <summary>
    /// Argument checks that hand the checked value back, so they can stand inside an expression.
    /// </summary>
    public static class ArgumentRangeExtensions
    {
        /// <summary>
        /// Returns the value when it lies between minimum and maximum, both included; otherwise
        /// throws an ArgumentOutOfRangeException naming the parameter.
        /// </summary>
        public static T ThrowArgumentOutOfRangeExceptionIfOutOfRange<T>(this T value, string paramName, T minimum, T maximum)
            where T : IComparable<T>
        {
            if (value.CompareTo(minimum) < 0 || value.CompareTo(maximum) > 0)
            {
                throw new ArgumentOutOfRangeException(paramName, value, string.Format("{0} must be from {1} to {2}.", paramName, minimum, maximum));
            }

            return value;
        }
    }
}
