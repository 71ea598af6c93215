using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are percentages (0 to 100), shown with the symbol "%".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class PercentageDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => "%";

        public PercentageDataSymbolAttribute()
        {
        }
    }
}
