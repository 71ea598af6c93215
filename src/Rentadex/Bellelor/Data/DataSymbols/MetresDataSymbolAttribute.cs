using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are lengths in metres, shown with the symbol " m".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class MetresDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => " m";

        public MetresDataSymbolAttribute()
        {
        }
    }
}
