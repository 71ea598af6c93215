using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are levels in decibels, shown with the symbol " dB".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class DecibelsDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => " dB";

        public DecibelsDataSymbolAttribute()
        {
        }
    }
}
