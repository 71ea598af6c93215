using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// Converts a measurement type to and from the text kept in the registry.
    /// </summary>
    public static class Measurement
    {
        /// <summary>
        /// "imperial" (any case) gives Imperial; any other text gives Metric.
        /// </summary>
        public static MeasurementType GetMeasurementType(string szMeasurementType)
        {
            return string.Equals(szMeasurementType, MeasurementTypeString(MeasurementType.Imperial), StringComparison.OrdinalIgnoreCase) ? MeasurementType.Imperial : MeasurementType.Metric;
        }

        /// <summary>
        /// The registry text of a measurement type: "metric" or "imperial".
        /// </summary>
        public static string MeasurementTypeString(MeasurementType measurementType)
        {
            return measurementType == MeasurementType.Imperial ? "imperial" : "metric";
        }
    }
}
