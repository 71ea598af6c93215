using System.Collections.Generic;

namespace LocatorLogDatas.Models
{
    /// <summary>
    /// Describes one log field, or one bit field packed inside a log field. Absent JSON keys stay
    /// null (false for composite), and LogDataTranslator reads null as "not used".
    /// </summary>
    public class SchemaModel
    {
        /// <summary>
        /// The field name as the locator writes it in the log field header.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// The header shown for the translated value.
        /// </summary>
        public string display_name { get; set; }

        /// <summary>
        /// One of the data types of LogDataConstants; it is applied only when there are no values.
        /// </summary>
        public string data_type { get; set; }

        /// <summary>
        /// For a bit field, the first bit used, counted from the least significant bit of the hex
        /// value.
        /// </summary>
        public string position { get; set; }

        /// <summary>
        /// For a bit field, the number of bits used from position.
        /// </summary>
        public string bits_used { get; set; }

        /// <summary>
        /// True when the field spans one raw value for each of its composite fields.
        /// </summary>
        public bool composite { get; set; }

        /// <summary>
        /// The parts of a composite field, in the order of their raw values.
        /// </summary>
        public List<CompositeFieldModel> composite_fields { get; set; }

        /// <summary>
        /// The bit fields packed in the field; each one gives its own translated value.
        /// </summary>
        public List<SchemaModel> bit_fields { get; set; }

        /// <summary>
        /// The lookup table from raw value to text.
        /// </summary>
        public List<ValueModel> values { get; set; }
    }
}
