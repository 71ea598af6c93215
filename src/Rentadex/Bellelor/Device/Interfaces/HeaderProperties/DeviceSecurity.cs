namespace Rentadex.Bellelor.Device.Interfaces.HeaderProperties
{
    /// <summary>
    /// Represents the device security settings, including the lock status and the common flash interface number.
    /// </summary>
    public struct DeviceSecurity
    {
        /// <summary>
        /// Gets the current state of the device lock.
        /// </summary>
        public LockStatus LockStatus { get; }
        
        /// <summary>
        /// Gets the common flash interface number.
        /// </summary>
        public ulong CommonFlashInterfaceNumber { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceSecurity"/> struct.
        /// </summary>
        /// <param name="lockStatus">The current state of the device lock.</param>
        /// <param name="commonFlashInterfaceNumber">The common flash interface number.</param>
        public DeviceSecurity(LockStatus lockStatus, ulong commonFlashInterfaceNumber)
        {
            // Both values are stored as given with no range check, so any ulong, zero included, is
            // accepted. The struct defines no equality of its own, so comparisons fall to default
            // value-type equality.
            LockStatus = lockStatus;
            CommonFlashInterfaceNumber = commonFlashInterfaceNumber;
        }
    }
}
