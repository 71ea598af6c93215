namespace Rentadex.Bellelor.Data
{
    /// <summary>
    ///     Classifies data by how it is presented as text; see <see cref="DataMemberType" />.
    /// </summary>
    public enum TextPresentationDataClassification
    {
        Text,
        IntegerNumber,
        DecimalNumber,
        BooleanValue,
        Enumeration
    }
}
