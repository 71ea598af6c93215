namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// The system of units. The registry keeps the name in lower case ("metric", "imperial");
    /// METRIC and IMPERIAL are the same values under the upper-case names some callers use.
    /// </summary>
    public enum MeasurementType
    {
        Metric,
        Imperial,
        METRIC = Metric,
        IMPERIAL = Imperial
    }
}
