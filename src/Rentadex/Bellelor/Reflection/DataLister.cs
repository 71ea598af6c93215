using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Rentadex.Bellelor.Data;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Lists the data held by an object, and the display strings of enumeration values, from
    /// reflection and the attributes of this namespace.
    /// </summary>
    /// <remarks>
    /// The data of an object are its public readable instance properties, base class first, then
    /// in declaration order, taken from the object's runtime type. A property of a data type
    /// (primitive, enumeration, string, decimal, date and time, time span, Guid, or a nullable of
    /// these) is one data member. A property marked <see cref="IgnorableReferenceAttribute"/> is
    /// replaced by the data of its declared type, read from the nested object (or null throughout
    /// when it is null). Any other property is a reference listed as one member: the value of its
    /// type's <see cref="DataKeyAttribute"/> property when the type has one, otherwise the object
    /// itself.
    /// </remarks>
    public static class DataLister
    {
        private const string defaultFlagDisplaySeparator = ", ";

        private static readonly Type dataKeyAttributeType = typeof(DataKeyAttribute);
        private static readonly Type hiddenAttributeType = typeof(HiddenAttribute);
        private static readonly Type ignorableDataAttributeType = typeof(IgnorableDataAttribute);
        private static readonly Type ignorableReferenceAttributeType = typeof(IgnorableReferenceAttribute);
        private static readonly Type recordKeyAttributeType = typeof(RecordKeyAttribute);

        /// <summary>
        /// Besides primitives and enumerations, the types whose values are data rather than objects
        /// holding data.
        /// </summary>
        private static readonly Type[] dataTypes = new[] { typeof(string), typeof(decimal), typeof(DateTime), typeof(DateTimeOffset), typeof(TimeSpan), typeof(Guid) };

        #region Enumeration Display

        /// <summary>
        /// Gets the DisplayAttribute of each field that makes up the value (one field, or each flag
        /// set in a [Flags] value), with Name set to the field name where the attribute has none.
        /// A field without the attribute gets a new one named after it, and a value made of no
        /// declared field gets one named after the number. A null value gives none.
        /// </summary>
        public static IEnumerable<DisplayAttribute> GetEnumFieldDisplayAttributes(Type enumType, object enumValue)
        {
            if (enumValue == null) return Enumerable.Empty<DisplayAttribute>();

            DisplayAttribute[] displayAttributes = EnumExtensions.GetEnumFields(enumType, enumValue).Select(GetEnumFieldDisplayAttribute).ToArray();

            return displayAttributes.Any() ? displayAttributes : new[] { new DisplayAttribute { Name = Convert.ToString(Enum.ToObject(enumType, enumValue)) } };
        }

        /// <summary>
        /// Joins the names of the display attributes with the enumeration's
        /// <see cref="FlagDisplaySeparatorAttribute"/>, or ", " when it has none.
        /// </summary>
        public static string GetEnumFieldDisplayString(Type enumType, IEnumerable<DisplayAttribute> enumFieldDisplayAttributes)
        {
            return string.Join(GetFlagDisplaySeparator(enumType), enumFieldDisplayAttributes.Select((DisplayAttribute displayAttribute) => displayAttribute.Name));
        }

        /// <summary>
        /// Gets the display string of a value: its [Display] name or else its field name, with the
        /// flags of a [Flags] value joined as in <see cref="GetEnumFieldDisplayString(Type, IEnumerable{DisplayAttribute})"/>.
        /// </summary>
        public static string GetEnumFieldDisplayString(this Type enumType, object enumField)
        {
            return GetEnumFieldDisplayString(enumType, GetEnumFieldDisplayAttributes(enumType, enumField));
        }

        public static string GetEnumFieldDisplayString<TEnum>(this TEnum enumField)
            where TEnum : struct, Enum
        {
            return typeof(TEnum).GetEnumFieldDisplayString((object)enumField);
        }

        /// <summary>
        /// As <see cref="GetEnumFieldDisplayString(Type, object)"/>, but flags are joined with
        /// <paramref name="flagSeparator"/> unless it is null. A null value gives null.
        /// </summary>
        public static string GetEnumFieldsDisplayString(Type enumType, object enumValue, string flagSeparator)
        {
            if (enumValue == null) return null;

            return string.Join(flagSeparator ?? GetFlagDisplaySeparator(enumType), GetEnumFieldDisplayAttributes(enumType, enumValue).Select((DisplayAttribute displayAttribute) => displayAttribute.Name));
        }

        /// <summary>
        /// Selects a string from the display attributes of each field that makes up the value,
        /// joins one field's strings with <paramref name="attributeSeparator"/> and the fields with
        /// <paramref name="flagSeparator"/>. Null strings are left out, and null (also for a null
        /// or DBNull value) is given when none is left.
        /// </summary>
        public static string GetEnumFieldsDisplayAttributeString(this Type enumType, object enumValue, Func<DisplayAttribute, string> displayAttributeStringSelector, string flagSeparator, string attributeSeparator)
        {
            if (enumValue == null || enumValue == DBNull.Value) return null;

            string[] fieldStrings = EnumExtensions.GetEnumFields(enumType, enumValue)
                                                  .Select((FieldInfo field) => string.Join(attributeSeparator,
                                                                                           new[] { GetEnumFieldDisplayAttribute(field) }.Select(displayAttributeStringSelector)
                                                                                                                                         .Where((string attributeString) => attributeString != null)))
                                                  .Where((string fieldString) => fieldString.Length > 0)
                                                  .ToArray();

            return fieldStrings.Any() ? string.Join(flagSeparator, fieldStrings) : null;
        }

        private static DisplayAttribute GetEnumFieldDisplayAttribute(FieldInfo enumField)
        {
            DisplayAttribute displayAttribute = enumField.GetCustomAttribute<DisplayAttribute>(false) ?? new DisplayAttribute();

            displayAttribute.Name = displayAttribute.Name ?? enumField.Name;

            return displayAttribute;
        }

        private static string GetFlagDisplaySeparator(Type enumType)
        {
            return enumType.GetCustomAttribute<FlagDisplaySeparatorAttribute>(false)?.Separator ?? defaultFlagDisplaySeparator;
        }

        #endregion

        #region Property Display

        /// <summary>
        /// Gets the names given to a property by its DisplayName and [Display] attributes, also when
        /// declared on the base class, or else the property name alone.
        /// </summary>
        public static IEnumerable<string> GetPropertyDisplayNames(PropertyInfo property)
        {
            string[] displayNames = property.GetCustomAttributes<DisplayNameAttribute>(true).Select((DisplayNameAttribute displayNameAttribute) => displayNameAttribute.DisplayName)
                                            .Concat(property.GetCustomAttributes<DisplayAttribute>(true).Select((DisplayAttribute displayAttribute) => displayAttribute.Name))
                                            .Where((string displayName) => displayName != null)
                                            .ToArray();

            return displayNames.Any() ? displayNames : new[] { property.Name };
        }

        #endregion

        #region Data Listing

        /// <summary>
        /// Lists the data members of an object with their values (see the remarks on
        /// <see cref="DataLister"/>), each with the path of property references that leads to it,
        /// its data symbols, and whether it is a record key or hidden. A member is hidden when it,
        /// or a reference it is listed through, is marked <see cref="HiddenAttribute"/>.
        /// </summary>
        public static IEnumerable<DataMember> EnumerateHeadedDataProperties<T>(this T @object)
        {
            if (@object == null) return Enumerable.Empty<DataMember>();

            return EnumerateDataMembers(@object, @object.GetType(), Enumerable.Empty<PropertyReference>(), false, true).ToArray();
        }

        /// <summary>
        /// Lists the values of the data members of an object, in the order of
        /// <see cref="EnumerateHeadedDataProperties{T}"/>. With <paramref name="includeUnknownData"/>
        /// false, properties marked <see cref="IgnorableDataAttribute"/> are left out, together with
        /// everything listed through them.
        /// </summary>
        public static IEnumerable<object> EnumerateDataProperties(this object @object, bool includeUnknownData = true)
        {
            if (@object == null) return Enumerable.Empty<object>();

            return EnumerateDataMembers(@object, @object.GetType(), Enumerable.Empty<PropertyReference>(), false, includeUnknownData).Select((DataMember dataMember) => dataMember.Value).ToArray();
        }

        private static IEnumerable<DataMember> EnumerateDataMembers(object @object, Type type, IEnumerable<PropertyReference> parentMemberPath, bool isParentHidden, bool includeIgnorableData)
        {
            foreach (PropertyInfo property in GetDataProperties(type))
            {
                if (!includeIgnorableData && Attribute.IsDefined(property, ignorableDataAttributeType, true)) continue;

                object value = @object == null ? null : property.GetValue(@object);
                bool isHidden = isParentHidden || Attribute.IsDefined(property, hiddenAttributeType, true);
                bool isIgnorableReference = Attribute.IsDefined(property, ignorableReferenceAttributeType, true);
                PropertyReference[] memberPath = parentMemberPath.Concat(new[] { CreatePropertyReference(property, !isIgnorableReference) }).ToArray();
                Type propertyType = property.PropertyType;
                PropertyInfo dataKeyProperty;

                if (IsDataType(propertyType))
                {
                    yield return CreateDataMember(memberPath, property, isParentHidden, value);
                }
                else if (isIgnorableReference)
                {
                    foreach (DataMember dataMember in EnumerateDataMembers(value, propertyType, memberPath, isHidden, includeIgnorableData))
                    {
                        yield return dataMember;
                    }
                }
                else if ((dataKeyProperty = GetDataProperties(propertyType).FirstOrDefault((PropertyInfo typeProperty) => Attribute.IsDefined(typeProperty, dataKeyAttributeType, true))) != null)
                {
                    yield return CreateDataMember(memberPath.Concat(new[] { CreatePropertyReference(dataKeyProperty, true) }).ToArray(),
                                                  dataKeyProperty,
                                                  isHidden,
                                                  value == null ? null : dataKeyProperty.GetValue(value));
                }
                else
                {
                    yield return CreateDataMember(memberPath, property, isParentHidden, value);
                }
            }
        }

        private static IEnumerable<PropertyInfo> GetDataProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                       .Where((PropertyInfo property) => property.CanRead && property.GetIndexParameters().Length == 0)
                       .OrderBy((PropertyInfo property) => GetInheritanceDepth(property.DeclaringType))
                       .ThenBy((PropertyInfo property) => property.MetadataToken);
        }

        private static int GetInheritanceDepth(Type type)
        {
            int depth = 0;

            for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType) depth++;

            return depth;
        }

        private static bool IsDataType(Type type)
        {
            Type valueType = Nullable.GetUnderlyingType(type) ?? type;

            return valueType.IsPrimitive || valueType.IsEnum || dataTypes.Contains(valueType);
        }

        private static PropertyReference CreatePropertyReference(PropertyInfo property, bool isDisplayable)
        {
            return new PropertyReference(property.Name, GetPropertyDisplayNames(property).First(), isDisplayable);
        }

        private static DataMember CreateDataMember(IEnumerable<PropertyReference> memberPath, PropertyInfo property, bool isParentHidden, object value)
        {
            return new DataMember(new DataMemberType(memberPath,
                                                     property,
                                                     property.PropertyType,
                                                     Attribute.GetCustomAttributes(property, true).OfType<IDataSymbol>().ToArray(),
                                                     Attribute.IsDefined(property, recordKeyAttributeType, true),
                                                     isParentHidden || Attribute.IsDefined(property, hiddenAttributeType, true)),
                                  value);
        }

        #endregion
    }
}
