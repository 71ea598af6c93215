using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Finds the declared fields that make up an enumeration value. A value equal to a declared
    /// field is that field; any other value of a [Flags] enumeration is made of the declared
    /// single-bit fields whose bit it sets.
    /// </summary>
    public static class EnumExtensions
    {
        private static readonly Type flagsAttributeType = typeof(FlagsAttribute);

        /// <summary>
        /// Gets the display name of an enumeration value, e.g. "eCert™" for a field declared with
        /// [Display(Name = "eCert™")]; see <see cref="DataLister.GetEnumFieldDisplayString(Type, object)"/>.
        /// </summary>
        public static string GetEnumDisplayName(Enum enumField)
        {
            return enumField.GetType().GetEnumFieldDisplayString(enumField);
        }

        /// <summary>
        /// Splits a flags value into the declared fields of exactly one bit that it sets, in
        /// ascending order. Bits that no such field declares are dropped, so (T)int.MaxValue gives
        /// every single-bit field of T, and a declared combination of several bits is never
        /// returned itself.
        /// </summary>
        public static IEnumerable<T> SplitFlags<T>(this T flags)
            where T : struct, Enum
        {
            return GetSingleBitEnumFields(typeof(T), ToBits(flags)).Select((FieldInfo field) => (T)field.GetValue(null));
        }

        /// <summary>
        /// Gets the declared fields that make up an enumeration value, which may also be given as
        /// its underlying integer. A value equal to a declared field gives that field only (for
        /// example None for 0); otherwise a [Flags] enumeration gives the single-bit fields set in
        /// the value, and any other enumeration gives no field. A null value gives no field.
        /// </summary>
        internal static IEnumerable<FieldInfo> GetEnumFields(Type enumType, object enumValue)
        {
            if (enumValue == null) return Enumerable.Empty<FieldInfo>();

            ulong bits = ToBits(Enum.ToObject(enumType, enumValue));
            FieldInfo[] fields = enumType.GetFields(BindingFlags.Public | BindingFlags.Static);
            FieldInfo declaredField = fields.FirstOrDefault((FieldInfo field) => ToBits(field.GetRawConstantValue()) == bits);

            if (declaredField != null) return new[] { declaredField };
            else if (enumType.IsDefined(flagsAttributeType, false)) return GetSingleBitEnumFields(enumType, bits);
            else return Enumerable.Empty<FieldInfo>();
        }

        private static IEnumerable<FieldInfo> GetSingleBitEnumFields(Type enumType, ulong bits)
        {
            return enumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                           .Select((FieldInfo field) => new { field, fieldBits = ToBits(field.GetRawConstantValue()) })
                           .Where(fieldWithBits => fieldWithBits.fieldBits != 0 && (fieldWithBits.fieldBits & (fieldWithBits.fieldBits - 1)) == 0 && (bits & fieldWithBits.fieldBits) == fieldWithBits.fieldBits)
                           .OrderBy(fieldWithBits => fieldWithBits.fieldBits)
                           .Select(fieldWithBits => fieldWithBits.field)
                           .ToArray();
        }

        /// <summary>
        /// Reads an enumeration value, or its underlying integer, as a bit pattern. Negative values
        /// of signed types keep their two's complement bits.
        /// </summary>
        private static ulong ToBits(object value)
        {
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    return unchecked((ulong)Convert.ToInt64(value, CultureInfo.InvariantCulture));
                default:
                    return Convert.ToUInt64(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
