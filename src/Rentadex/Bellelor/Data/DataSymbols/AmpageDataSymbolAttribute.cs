using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are currents in amperes, shown with the symbol " A".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class AmpageDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => " A";

        public AmpageDataSymbolAttribute()
        {
        }
    }
}
