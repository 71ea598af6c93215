using System;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    ///     Marks a data property whose values are angles in degrees, shown with the symbol "°".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class DegreesDataSymbolAttribute : Attribute, IDataSymbol
    {
        public string Symbol => "°";

        public DegreesDataSymbolAttribute()
        {
        }
    }
}
