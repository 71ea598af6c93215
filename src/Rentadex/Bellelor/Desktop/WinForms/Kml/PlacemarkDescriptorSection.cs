namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// The part of the placemark descriptor a field is written in. Each section keeps its own field
    /// order.
    /// </summary>
    public enum PlacemarkDescriptorSection
    {
        /// <summary>
        /// The heading at the top of the descriptor.
        /// </summary>
        Heading,

        /// <summary>
        /// The date and time lines under the heading.
        /// </summary>
        Timestamp,

        /// <summary>
        /// The table of labelled values.
        /// </summary>
        Data,

        /// <summary>
        /// The charts at the bottom of the descriptor.
        /// </summary>
        Chart
    }
}
