namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// State shared by the forms and threads of a program about the connected locator.
    /// </summary>
    public static class Shared
    {
        /// <summary>
        /// Set when the user asks for the connected locator to be read again; the USB connection
        /// thread clears it once it has done so.
        /// </summary>
        public static bool IsRefresh { get; set; }

        /// <summary>
        /// The common flash interface number of the connected locator; null or empty while none is
        /// known.
        /// </summary>
        public static string CommonFlashInterfaceNumber { get; set; }
    }
}
