namespace Rentadex.Bellelor.Device.Communication.ErrorCodes
{
    /// <summary>
    /// Defines possible device error codes upon receiving responses to attribute read and write commands.
    /// </summary>
    public enum DeviceAttributeResponseError : byte
    {
        /// <summary>
        /// No Error
        /// </summary>
        Ok = 0x00,

        /// <summary>
        /// Invalid Data Field (the attribute's data field was out of range)
        /// </summary>
        InvalidData,

        /// <summary>
        /// Access Error (failed to read/write to the settings memory)
        /// </summary>
        SettingsAccessError,

        /// <summary>
        /// Invalid Configuration (attempt to set an invalid location configuration)
        /// </summary>
        InvalidConfiguration,

        /// <summary>
        /// Undefined Error
        /// </summary>
        Undefined = 0xFF
    }
}
