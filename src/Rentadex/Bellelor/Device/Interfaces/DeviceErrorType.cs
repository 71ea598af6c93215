namespace Rentadex.Bellelor.Device.Interfaces
{
    /// <summary>
    /// An enumeration of the different error types that a device can be set with.
    /// </summary>
    public enum DeviceErrorType
    {
        /// <summary>
        /// A device application error.
        /// </summary>
        Application = 0,

        /// <summary>
        /// An application language table error.
        /// </summary>
        ApplicationLanguageTable = 1,

        /// <summary>
        /// A device marker application error.
        /// </summary>
        MarkerApplication = 2,

        /// <summary>
        /// A device factory configuration error.
        /// </summary>
        FactoryConfiguration = 3,

        /// <summary>
        /// A device service diagnostic error.
        /// </summary>
        Service = 4,

        /// <summary>
        /// A device update configuration error.
        /// </summary>
        UpdateConfiguration = 5,

        /// <summary>
        /// A device electronic certification error.
        /// </summary>
        ElectronicCertification = 6,

        /// <summary>
        /// A device Real Time Clock, Battery and Interrupt Check error.
        /// </summary>
        RealTimeClockBatteryAndInterruptCheck = 7
    }
}
