using System;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Gives a flags enumeration the text that joins the display names of the flags set in one
    /// value, e.g. " + " shows TxKey | LogKey as "TX Key + Log Key". Without it
    /// <see cref="DataLister"/> joins them with ", ".
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, Inherited = false, AllowMultiple = false)]
    public sealed class FlagDisplaySeparatorAttribute : Attribute
    {
        /// <summary>
        ///     The text written between the display names of two flags.
        /// </summary>
        public string Separator { get; }

        public FlagDisplaySeparatorAttribute(string separator)
        {
            Separator = separator;
        }
    }
}
