#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

#endregion

namespace Rentadex.Bellelor.Device.Communication.LogRetrieval
{
    /// <summary>
    /// Parses one field, by its index, of a log record line split into fields. The locator writes the whole
    /// numbers of usage log groups in hexadecimal, so whole numbers are read as hexadecimal unless
    /// isHexadecimal is false; fractions are decimal. All parsing is culture-invariant, and a field that does
    /// not parse throws (FormatException or OverflowException).
    /// </summary>
    public static class LogRecordFieldExtensions
    {
        #region Static Methods

        private static NumberStyles GetNumberStyles(bool isHexadecimal) => isHexadecimal ? NumberStyles.HexNumber : NumberStyles.Integer;

        public static byte ParseByte(this IEnumerable<string> fieldValues, int index, bool isHexadecimal = true) => byte.Parse(fieldValues.ElementAt(index), GetNumberStyles(isHexadecimal), CultureInfo.InvariantCulture);

        public static ushort ParseUshort(this IEnumerable<string> fieldValues, int index, bool isHexadecimal = true) => ushort.Parse(fieldValues.ElementAt(index), GetNumberStyles(isHexadecimal), CultureInfo.InvariantCulture);

        /// <summary>
        /// Hexadecimal text is read as a 16-bit two's complement value, so "FFFE" gives -2.
        /// </summary>
        public static short ParseShort(this IEnumerable<string> fieldValues, int index, bool isHexadecimal = true) => short.Parse(fieldValues.ElementAt(index), GetNumberStyles(isHexadecimal), CultureInfo.InvariantCulture);

        public static uint ParseUint(this IEnumerable<string> fieldValues, int index, bool isHexadecimal = true) => uint.Parse(fieldValues.ElementAt(index), GetNumberStyles(isHexadecimal), CultureInfo.InvariantCulture);

        public static int ParseInt(this IEnumerable<string> fieldValues, int index, bool isHexadecimal = true) => int.Parse(fieldValues.ElementAt(index), GetNumberStyles(isHexadecimal), CultureInfo.InvariantCulture);

        public static float ParseFloat(this IEnumerable<string> fieldValues, int index) => float.Parse(fieldValues.ElementAt(index), NumberStyles.Float, CultureInfo.InvariantCulture);

        public static double ParseDouble(this IEnumerable<string> fieldValues, int index) => double.Parse(fieldValues.ElementAt(index), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// The locator writes a GUID as 32 hexadecimal digits.
        /// </summary>
        public static Guid ParseGuid(this IEnumerable<string> fieldValues, int index) => Guid.Parse(fieldValues.ElementAt(index));

        #endregion
    }
}
