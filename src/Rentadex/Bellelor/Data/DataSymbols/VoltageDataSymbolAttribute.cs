using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are voltages in volts, shown with the symbol " V".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class VoltageDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => " V";

        public VoltageDataSymbolAttribute()
        {
        }
    }
}
