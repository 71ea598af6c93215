using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Reads the attributes declared on enumeration fields. A value stands for the fields that make
    /// it up (see <see cref="EnumExtensions.SplitFlags{T}"/>), so a combination of flags reads the
    /// attributes of each flag set in it, in ascending order.
    /// </summary>
    public static class EnumFieldAttributeExtensions
    {
        private static readonly Type ambientValueAttributeType = typeof(AmbientValueAttribute);

        /// <summary>
        /// Lists every declared field of <typeparamref name="TEnum"/> in declaration order, with
        /// its attributes grouped by attribute type.
        /// </summary>
        public static IEnumerable<EnumFieldAttributeData<TEnum>> GetEnumFieldsAttributes<TEnum>()
            where TEnum : struct, Enum
        {
            return typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static)
                                .Select((FieldInfo field) => new EnumFieldAttributeData<TEnum>((TEnum)field.GetValue(null),
                                                                                              field.GetCustomAttributes(false)
                                                                                                   .Cast<Attribute>()
                                                                                                   .GroupBy((Attribute attribute) => attribute.GetType())
                                                                                                   .Select(attributes => new EnumFieldAttributeCollection(attributes.Key, attributes.ToArray()))
                                                                                                   .ToArray()))
                                .ToArray();
        }

        /// <summary>
        /// Selects a string from the value's <typeparamref name="TAttribute"/>, e.g. the code held
        /// by its AmbientValue. Gives the first string that is not null, or null when there is none.
        /// </summary>
        public static string GetEnumFieldAttributeString<TAttribute>(this Enum enumField, Func<TAttribute, string> attributeStringSelector)
            where TAttribute : Attribute
        {
            return SelectEnumFieldAttributeStrings(enumField?.GetType(), typeof(TAttribute), enumField, attributeStringSelector).FirstOrDefault();
        }

        /// <summary>
        /// Selects a string from each <typeparamref name="TAttribute"/> of the value and joins the
        /// strings that are not null with <paramref name="attributeStringAggregator"/>. Gives
        /// <paramref name="defaultString"/> when there is none.
        /// </summary>
        public static string GetEnumFieldAttributeString<TAttribute>(this Enum enumField, Func<TAttribute, string> attributeStringSelector, Func<string, string, string> attributeStringAggregator, string defaultString)
            where TAttribute : Attribute
        {
            string[] attributeStrings = SelectEnumFieldAttributeStrings(enumField?.GetType(), typeof(TAttribute), enumField, attributeStringSelector).ToArray();

            return attributeStrings.Any() ? attributeStrings.Aggregate(attributeStringAggregator) : defaultString;
        }

        /// <summary>
        /// As <see cref="GetEnumFieldAttributeString{TAttribute}(Enum, Func{TAttribute, string})"/>,
        /// with the enumeration and attribute types given (the value may be null), and
        /// <paramref name="defaultToEnumValueIfNoFieldNameAttributeIfSpecified"/> given when no
        /// attribute yields a string.
        /// </summary>
        public static string GetEnumFieldAttributeString<TAttribute>(this Enum enumField, Func<TAttribute, string> attributeStringSelector, Type enumType, Type attributeType, string defaultToEnumValueIfNoFieldNameAttributeIfSpecified = null)
            where TAttribute : Attribute
        {
            return SelectEnumFieldAttributeStrings(enumType, attributeType, enumField, attributeStringSelector).FirstOrDefault() ?? defaultToEnumValueIfNoFieldNameAttributeIfSpecified;
        }

        /// <summary>
        /// Gets the Value of the AmbientValueAttribute on the field of <paramref name="enumValue"/>,
        /// or null when it has none.
        /// </summary>
        public static object GetAmbientValue(this Type enumType, object enumValue)
        {
            return EnumExtensions.GetEnumFields(enumType, enumValue)
                                 .SelectMany((FieldInfo field) => field.GetCustomAttributes(ambientValueAttributeType, false).Cast<AmbientValueAttribute>())
                                 .Select((AmbientValueAttribute ambientValueAttribute) => ambientValueAttribute.Value)
                                 .FirstOrDefault();
        }

        public static object GetAmbientValue(this Enum enumField)
        {
            return enumField.GetType().GetAmbientValue(enumField);
        }

        /// <summary>
        /// Tells whether the field of the value carries an AmbientValueAttribute.
        /// </summary>
        public static bool HasAmbientValue(this Enum enumField)
        {
            return EnumExtensions.GetEnumFields(enumField.GetType(), enumField).Any((FieldInfo field) => field.IsDefined(ambientValueAttributeType, false));
        }

        private static IEnumerable<string> SelectEnumFieldAttributeStrings<TAttribute>(Type enumType, Type attributeType, object enumValue, Func<TAttribute, string> attributeStringSelector)
        {
            return EnumExtensions.GetEnumFields(enumType, enumValue)
                                 .SelectMany((FieldInfo field) => field.GetCustomAttributes(attributeType, false).Cast<TAttribute>())
                                 .Select(attributeStringSelector)
                                 .Where((string attributeString) => attributeString != null);
        }
    }
}
