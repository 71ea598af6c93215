/*
 * Names the device attributes that attribute read and write commands ask for, each as a distinct
 * power-of-two flag with its text tag in an AmbientValue attribute.
 */
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Device.Communication
{
    /// <summary>
    /// The various enumerated attributes of the <see cref="ResponseType.AttributeRead"/> response message.
    /// </summary>
    [Flags]
    public enum DeviceAttributes
    {
        /// <summary>
        /// Each value is one bit, so attributes combine with |; e.g. MainBatteryState |
        /// MainBatteryPercentage | MainBatteryVoltage is 1 + 2 + 4 = 7, which the battery commands
        /// request in one call.
        /// </summary>
        [AmbientValue("BATT")]
        MainBatteryState = 1,

        [AmbientValue("BATTPERCENT")]
        MainBatteryPercentage = 2,

        [AmbientValue("BATTVOLT")]
        MainBatteryVoltage = 4,

        [AmbientValue("BUBATTVOLT")]
        RtcBatteryVoltage = 8,

        [AmbientValue("PRODUCT")]
        ProductName = 16,

        [AmbientValue("PRODUCTTYPE")]
        ProductType = 32,

        [AmbientValue("RTC")]
        UtcRealTimeClock = 64,

        [AmbientValue("VERSION")]
        FirmwareVersion = 128,

        [AmbientValue("VERSIONS")]
        FirmwareModuleVersions = 256,

        [AmbientValue("CALDUE")]
        CalibrationDueIn = 512,

        [AmbientValue("CALSHUTDN")]
        CalibrationShutdown = 1024,

        [AmbientValue("ECERT")]
        ElectronicCertification = 2048,

        [AmbientValue("CUSTOMFREQ")]
        CustomFrequencies = 4096
    }
}
