using System;
using System.Globalization;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// Shows depths, measured by the locator in metres, in the units the user chose.
    /// </summary>
    public static class DistanceConversionFunctions
    {
        private const double mdMetresPerInch = 0.0254;

        /// <summary>
        /// The format named by the registry text, ignoring case, for example "feetinches"; any
        /// other text gives metres.
        /// </summary>
        public static DistanceFormat GetFormat(string szFormat)
        {
            DistanceFormat format;
            return Enum.TryParse(szFormat, true, out format) && Enum.IsDefined(typeof(DistanceFormat), format) ? format : DistanceFormat.metres;
        }

        /// <summary>
        /// The registry text of a format, for example "centimetres".
        /// </summary>
        public static string GetFormatString(DistanceFormat format)
        {
            return format.ToString();
        }

        /// <summary>
        /// A depth in metres shown in the given units: metres to two decimals ("1.25"), whole
        /// centimetres ("125"), whole millimetres ("1250"), feet and inches ("4' 1\"") or whole
        /// inches ("49").
        /// </summary>
        public static string ConvertToFormat(float depth, DistanceFormat format)
        {
            switch (format)
            {
                case DistanceFormat.centimetres:
                    return (depth * 100.0).ToString("0", CultureInfo.CurrentCulture);

                case DistanceFormat.millimetres:
                    return (depth * 1000.0).ToString("0", CultureInfo.CurrentCulture);

                case DistanceFormat.feetinches:
                    {
                        long inches = (long)System.Math.Round(System.Math.Abs(depth) / mdMetresPerInch, MidpointRounding.AwayFromZero);
                        return string.Format("{0}{1}' {2}\"", depth < 0 && inches != 0 ? "-" : string.Empty, inches / 12, inches % 12);
                    }

                case DistanceFormat.inches:
                    return (depth / mdMetresPerInch).ToString("0", CultureInfo.CurrentCulture);

                default:
                    return depth.ToString("0.00", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// The GPS altitude units field as its named value, for example 1 as Metres.
        /// </summary>
        public static AltitudeUnits ToAltitudeUnits(uint altitudeUnits)
        {
            return (AltitudeUnits)altitudeUnits;
        }
    }
}
