namespace LocatorLogDatas.Models
{
    /// <summary>
    /// One part of a composite field.
    /// </summary>
    public class CompositeFieldModel
    {
        /// <summary>
        /// The header of the part; with bit fields it prefixes each bit field's display name.
        /// </summary>
        public string name { get; set; }
    }
}
