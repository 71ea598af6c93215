namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// The order in which a date's day, month and year are shown. The registry keeps the matching
    /// pattern text, for example "dd/MM/yyyy" for ddmmyyyy (see Date.GetFormatString).
    /// </summary>
    public enum DateFormat
    {
        ddmmyyyy,
        mmddyyyy,
        yyyymmdd
    }
}
