namespace LocatorLogDatas.Models
{
    /// <summary>
    /// One entry of a field's lookup table.
    /// </summary>
    public class ValueModel
    {
        /// <summary>
        /// The raw value as it is matched: the log text for a whole field, the decimal number for
        /// a bit field.
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// The text the raw value is translated to.
        /// </summary>
        public string text { get; set; }
    }
}
