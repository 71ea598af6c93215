namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// The units a depth is shown in. The names are the registry's "Depth Format" text.
    /// </summary>
    public enum DistanceFormat
    {
        metres,
        centimetres,
        millimetres,
        feetinches,
        inches
    }
}
