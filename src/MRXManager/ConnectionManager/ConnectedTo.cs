namespace MRXManager.ConnectionManager
{
    /// <summary>
    /// The older numbering of the USB connection state, kept for the extended warranty
    /// registration window, which compares the current state with it.
    /// </summary>
    internal static class ConnectedTo
    {
        /// <summary>
        /// The first state, 0. As a constant 0 it compares with any enumeration: against
        /// ConnectionManager.USBConnectionStatus it matches Connected (also 0), so the registration
        /// window follows the connected locator's serial number and leaves a typed one alone when
        /// no locator is plugged in.
        /// </summary>
        public const int DISSCONNECTED = 0;
    }
}
