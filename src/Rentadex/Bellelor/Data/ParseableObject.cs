namespace Rentadex.Bellelor.Data
{
    /// <summary>
    ///     Represents raw data together with the result of parsing it, so that data which could not be parsed is kept rather than lost.
    /// </summary>
    /// <typeparam name="TUnparsed"> The type of the raw data. </typeparam>
    /// <typeparam name="TParsed"> The type the raw data is parsed into. </typeparam>
    public readonly struct ParseableObject<TUnparsed, TParsed>
    {
        /// <summary>
        ///     The raw data.
        /// </summary>
        public TUnparsed UnparsedObject { get; }

        /// <summary>
        ///     The parsed data; only meaningful when <see cref="WasObjectParsedSuccessfully" /> is true.
        /// </summary>
        public TParsed ParsedObject { get; }

        /// <summary>
        ///     A value indicating whether the raw data was parsed successfully.
        /// </summary>
        public bool WasObjectParsedSuccessfully { get; }

        /// <summary>
        ///     Why parsing failed, if it did.
        /// </summary>
        public string FailureReason { get; }

        public ParseableObject(TUnparsed unparsedObject, TParsed parsedObject, bool wasObjectParsedSuccessfully, string failureReason)
        {
            UnparsedObject = unparsedObject;
            ParsedObject = parsedObject;
            WasObjectParsedSuccessfully = wasObjectParsedSuccessfully;
            FailureReason = failureReason;
        }
    }
}
