namespace Rentadex.Bellelor.Device.Interfaces
{
    using HeaderProperties;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;



    /// <summary>
    /// The primary header structure for a device; this provides ancillary
    /// descriptive data called 'header' data. Along with the items that all
    /// devices include in their files (e.g., serial number), certain ones
    /// tend to have some additional header items.
    /// </summary>
    /// <typeparam name="TSettings">
    /// The type of the <see cref="InitialSettings"/> property value.
    /// </typeparam>
    public struct Device<TSettings>
    {
        /// <summary>
        /// Device-based asset identification number.
        /// 
        /// <para>"IFS_SN"</para>
        /// </summary>
        public IntegratedFinancialSystemsSerialNumber IntegratedFinancialSystemsSerialNumber { get; }

        /// <summary>
        /// The country code of the current user set-up.
        /// 
        /// <para>"CC"</para>
        /// </summary>
        public CountryCode CountryCode { get; }

        /// <summary>
        /// The components and version numbers of the device.
        /// </summary>
        public Firmware Firmware { get; }

        /// <summary>
        /// If applicable, the date(s) and time(s) that the device was factory
        /// calibrated.
        /// 
        /// <para>"FC1 Dd, Tt", "FC2 Dd, Tt", "FC3 Dd, Tt"[0007][0008] and
        /// "FC4 Dd, Tt"[0008]</para>
        /// </summary>
        public IEnumerable<DateTime> FactoryCalibrations{ get; }

        /// <summary>
        /// <para>
        /// If applicable, The date(s) on which the device passed an
        /// electronic certification test.
        /// </para>
        /// 
        /// 
        /// <para>"ET1 Dd, Tt", "ET2 Dd, Tt", "ET3 Dd, Tt" and "ET4 Dd, Tt"</para>
        /// </summary>
        /// <remarks>
        /// All PASSED electronic certification tests should have a non-<see langword="null"/>
        /// value; hence, this is a <see cref="DateTime"/> array and not a
        /// nullable <see cref="DateTime"/> array.
        /// </remarks>
        public IEnumerable<DateTime> ElectronicCertificationTests{ get; }

        /// <summary>
        /// <para>
        /// If applicable, the plant number at which the device was used and
        /// the date and time the device was configured for use before use at
        /// the specified plant. Up to 5 plants are maintained in memory for
        /// the Cable Avoidance Tools, and 10 for the Inspection Video
        /// Transmitter.
        /// </para>
        /// 
        /// <para>"P1KiloPlantNumber, D1 D, T1 T" through "P10KiloPlantNumber, D10 D, T10 T"</para>
        /// </summary>
        public IEnumerable<DeviceLocation> UsageLocations{ get; }

        /// <summary>
        /// Details the settings that the device is configured with at the
        /// time the header structure has been created.
        /// </summary>
        public TSettings InitialSettings{ get; }

        /// <summary>
        /// Provides the security state of the Cable Avoidance Tool; this
        /// member will remain unassigned should the device not be equipped to
        /// provide this feature (typically due to lack of firmware support).
        /// </summary>
        public DeviceSecurity? Security{ get; }

        /// <summary>
        /// <para>
        /// Records details concerning any errors that occurred during the initial start-up process.
        /// </para>
        /// 
        /// <para>"ET[n]"</para>
        /// </summary>
        public IEnumerable<DeviceError> StartUpErrors { get; }

        /// <summary>
        /// <para>
        /// For Firmware version 9.x, this allows for distinguishing between
        /// "XG" and "METsense(Detect+)" Cable Avoidance Tools. XG = 0,
        /// METsense/Detect+ = 2.
        /// </para>
        /// 
        /// <para>"CC"</para>
        /// </summary>
        public byte ConfigurationCode { get; }

        /// <summary>
        /// <para>
        /// User specified / editable in-use locations string. If the current
        /// connection involves a File Mode, retrieved from Logs.txt for V8.x;
        /// otherwise, an empty string for V8.x, or a String Command User
        /// Location for V9.x.
        /// </para>
        /// 
        /// <para>"CD"</para>
        /// </summary>
        public string UserInformation { get; }



        /// <summary>
        /// Only the four sequence parameters get a fallback. A null sequence becomes an empty one,
        /// so readers can enumerate without null checks. Settings, security and user information
        /// are kept exactly as passed.
        /// </summary>
        [JsonConstructor]
        public Device(
            IntegratedFinancialSystemsSerialNumber integratedFinancialSystemsSerialNumber,
            CountryCode                            countryCode,
            Firmware                               firmware,
            IEnumerable<DateTime>                  factoryCalibrations,
            IEnumerable<DateTime>                  electronicCertificationTests,
            IEnumerable<DeviceLocation>            usageLocations,
            TSettings                              initialSettings,
            DeviceSecurity?                        security                                                                                 = null,
            IEnumerable<DeviceError>               startupErrors                                                                            = null,
            byte                                   configurationCode                                                                        = 0,
            string                                 userInformation                                                                          = default)
        {
            IntegratedFinancialSystemsSerialNumber = integratedFinancialSystemsSerialNumber;
            CountryCode                            = countryCode;
            Firmware                               = firmware;
            // An absent calibration list in JSON deserializes to an empty sequence rather than
            // null.
            FactoryCalibrations                    = factoryCalibrations              ?? Enumerable.Empty<DateTime        >()                                          ;
            ElectronicCertificationTests           = electronicCertificationTests     ?? Enumerable.Empty<DateTime        >()                                          ;
            UsageLocations                         = usageLocations                   ?? Enumerable.Empty<DeviceLocation  >()                                          ;
            InitialSettings                        = initialSettings                                                                                                   ;
            // Null means the device does not report a security state. It does not mean the state
            // is unset.
            Security                               = security                                                                                                          ;
            // A device with no start-up errors yields an empty sequence, the same as one whose
            // JSON omits the list.
            StartUpErrors                          = startupErrors                    ?? Enumerable.Empty<DeviceError     >()                                          ;
            // The default of 0 matches the XG configuration described for firmware 9.x headers.
            ConfigurationCode                      = configurationCode                                                                                                 ;
            // This defaults to null, not an empty string, when the caller or the JSON omits it.
            UserInformation                        = userInformation                                                                                                   ;
        }
    }
}
