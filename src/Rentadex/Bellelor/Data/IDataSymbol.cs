namespace Rentadex.Bellelor.Data
{
    /// <summary>
    ///     A symbol, such as a unit, that is written after the values of a data member.
    /// </summary>
    public interface IDataSymbol
    {
        /// <summary>
        ///     The symbol as written after a value, with its leading space if it takes one, e.g. " m", "°" or "%".
        /// </summary>
        string Symbol { get; }
    }
}
