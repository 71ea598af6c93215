using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData
{
    /// <summary>
    /// One of the locator's custom frequency channels as saved with a menu configuration: whether
    /// it is on, the frequency in hertz, whether it locates a sonde rather than a line, and whether
    /// current direction is on (line channels only).
    /// </summary>
    [Serializable]
    public struct CustomFrequency
    {
        public bool enabled;
        public bool sonde_line;
        public uint frequency;
        public bool cd_enabled;
    }
}
