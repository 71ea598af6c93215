using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are frequencies in hertz, shown with the symbol " Hz".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class HertzDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => " Hz";

        public HertzDataSymbolAttribute()
        {
        }
    }
}
