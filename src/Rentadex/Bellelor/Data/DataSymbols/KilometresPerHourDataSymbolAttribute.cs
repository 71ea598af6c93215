using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are speeds in kilometres per hour, shown with the symbol " km/h".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class KilometresPerHourDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => " km/h";

        public KilometresPerHourDataSymbolAttribute()
        {
        }
    }
}
