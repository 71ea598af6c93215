using System.Linq;

namespace Rentadex.Bellelor.Data.DataSymbols
{
    /// <summary>
    /// Builds display formats for boolean data held as numbers.
    /// </summary>
    public static class BooleanDataFormatter
    {
        /// <summary>
        /// Creates a custom numeric format string that shows any non-zero number as
        /// <paramref name="trueString"/> and zero as <paramref name="falseString"/>, e.g.
        /// "\Y\e\s;\Y\e\s;\N\o". A null string stands for bool.TrueString or bool.FalseString.
        /// </summary>
        public static string CreateBooleanDisplayString(string trueString, string falseString)
        {
            string trueSection = EscapeLiteral(trueString ?? bool.TrueString);

            // Sections: positive; negative; zero.
            return string.Join(";", trueSection, trueSection, EscapeLiteral(falseString ?? bool.FalseString));
        }

        private static string EscapeLiteral(string literal)
        {
            return string.Concat(literal.Select((char literalCharacter) => "\\" + literalCharacter));
        }
    }
}
