namespace MRXManager.MRXMessage
{
    /// <summary>
    /// The firmware versions of one locator, or of the firmware package held on the PC. The
    /// overall version is the locator's single number major * 1000000 + minor * 1000 + revision,
    /// which VersionCommands.ParseOverallFirmwareVersion turns into a Version.
    /// </summary>
    public class FirmwareVersion
    {
        #region Constructor

        public FirmwareVersion()
        {
            Clear();
        }

        #endregion

        #region Properties

        public uint OverallVersion { get; set; }

        public uint MRXVersion { get; set; }

        public uint USB1Version { get; set; }

        public uint USB2Version { get; set; }

        public uint C6742Version { get; set; }

        public uint BootloaderVersion { get; set; }

        public uint ReservedVersion { get; set; }

        public uint USB2Crc { get; set; }

        public uint USB2WordLength { get; set; }

        /// <summary>
        /// The locator's PRODUCT attribute, for example "RD8200".
        /// </summary>
        public string Product { get; set; }

        /// <summary>
        /// The locator's PRODUCTTYPE attribute.
        /// </summary>
        public string ProductType { get; set; }

        /// <summary>
        /// The folder of the firmware package that holds this version (its pcversions.txt and
        /// .bin files). Empty for the versions read from a locator.
        /// </summary>
        public string NewFirmwareFolder { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets every version to 0 and the texts to empty.
        /// </summary>
        public void Clear()
        {
            OverallVersion = 0;
            MRXVersion = 0;
            USB1Version = 0;
            USB2Version = 0;
            C6742Version = 0;
            BootloaderVersion = 0;
            ReservedVersion = 0;
            USB2Crc = 0;
            USB2WordLength = 0;
            Product = string.Empty;
            ProductType = string.Empty;
            NewFirmwareFolder = string.Empty;
        }

        /// <summary>
        /// A copy that later changes to this object do not reach.
        /// </summary>
        public FirmwareVersion Clone()
        {
            return (FirmwareVersion)MemberwiseClone();
        }

        #endregion
    }
}
