using System;

namespace Rentadex.Bellelor.ExceptionManagement.Exceptions
{
    /// <summary>
    /// Thrown where a switch over an enum meets a value that it has no case for, such as a value
    /// added to the enum later or an undefined value cast from an integer.
    /// </summary>
    public class EnumValueNotSupportedException : Exception
    {
        public EnumValueNotSupportedException(Enum value)
            : base(string.Format("The {0} value \"{1}\" is not supported.", value?.GetType().Name ?? nameof(Enum), value))
        {
            Value = value;
        }

        /// <summary>
        /// The value that was not supported.
        /// </summary>
        public Enum Value { get; }
    }
}
