using System.Collections.Generic;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    ///     Represents one declared field of an enumeration together with the attributes declared on it.
    /// </summary>
    public sealed class EnumFieldAttributeData<TEnum>
    {
        /// <summary>
        ///     The enumeration field.
        /// </summary>
        public TEnum EnumField { get; }

        /// <summary>
        ///     The attributes declared on the field, one collection per attribute type.
        /// </summary>
        public IEnumerable<EnumFieldAttributeCollection> AttributeCollections { get; }

        public EnumFieldAttributeData(TEnum enumField, IEnumerable<EnumFieldAttributeCollection> attributeCollections)
        {
            EnumField = enumField;
            AttributeCollections = attributeCollections;
        }
    }
}
