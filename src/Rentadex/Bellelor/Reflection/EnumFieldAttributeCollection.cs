using System;
using System.Collections.Generic;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    ///     Represents the attributes of one type that are declared on an enumeration field.
    /// </summary>
    public sealed class EnumFieldAttributeCollection
    {
        /// <summary>
        ///     The type of every attribute in the collection.
        /// </summary>
        public Type AttributeType { get; }

        /// <summary>
        ///     The attributes, in declaration order.
        /// </summary>
        public IEnumerable<Attribute> Attributes { get; }

        public EnumFieldAttributeCollection(Type attributeType, IEnumerable<Attribute> attributes)
        {
            AttributeType = attributeType;
            Attributes = attributes;
        }
    }
}
