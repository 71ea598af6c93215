using System;

namespace Rentadex.Bellelor.Device.Communication
{
    /// <summary>
    /// Defines the direction logs are persisted.
    /// </summary>
    [Serializable]
    public enum ReadDirection
    {
        /// <summary>
        /// Denotes the logs are to be read / written backwards in time.
        /// </summary>
        Backwards,

        /// <summary>
        /// Denotes the logs are to be read / written forwards in time.
        /// </summary>
        Forwards
    }
}
