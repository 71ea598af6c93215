using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are temperatures in degrees Celsius, shown with the symbol " °C".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class DegreesCelciusDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => " °C";

        public DegreesCelciusDataSymbolAttribute()
        {
        }
    }
}
