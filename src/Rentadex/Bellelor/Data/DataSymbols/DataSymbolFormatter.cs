using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    /// Builds display formats from the data symbols kept in a property collection (e.g. a
    /// DataColumn's extended properties or a column tag) under a key, as an enumerable of
    /// <see cref="IDataSymbol"/>.
    /// </summary>
    public static class DataSymbolFormatter
    {
        /// <summary>
        /// Shows up to ten decimals and no trailing zeros, so coordinates keep their precision.
        /// </summary>
        private const string numberFormatString = "0.##########";

        private const char percentCharacter = '%';

        /// <summary>
        /// Creates a custom numeric format string that writes a number followed by the symbols,
        /// e.g. "0.##########\ \m" shows 1.5 as "1.5 m". Every symbol character is written as a
        /// literal except '%', which stays the percent placeholder: it writes the culture's percent
        /// sign and multiplies the value by 100, so percentages must be divided by 100 before they
        /// are shown. With no symbols the result is empty, which leaves values unformatted.
        /// </summary>
        public static string CreateUnparameterizedSymbolFormatString(IDictionary properties, string dataSymbolsKey)
        {
            IDataSymbol[] dataSymbols = GetDataSymbols(properties, dataSymbolsKey).ToArray();

            if (!dataSymbols.Any()) return string.Empty;

            return numberFormatString + string.Concat(dataSymbols.SelectMany((IDataSymbol dataSymbol) => dataSymbol.Symbol)
                                                                 .Select((char symbolCharacter) => symbolCharacter == percentCharacter ? percentCharacter.ToString() : "\\" + symbolCharacter));
        }

        /// <summary>
        /// Tells whether the symbols under the key include a <typeparamref name="TDataSymbol"/>.
        /// </summary>
        public static bool ContainsDataSymbol<TDataSymbol>(IDictionary properties, string dataSymbolsKey)
            where TDataSymbol : IDataSymbol
        {
            return GetDataSymbols(properties, dataSymbolsKey).OfType<TDataSymbol>().Any();
        }

        private static IEnumerable<IDataSymbol> GetDataSymbols(IDictionary properties, string dataSymbolsKey)
        {
            return (properties.Contains(dataSymbolsKey) ? properties[dataSymbolsKey] as IEnumerable<IDataSymbol> : null) ?? Enumerable.Empty<IDataSymbol>();
        }
    }
}
