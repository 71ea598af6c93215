using System;

namespace Rentadex.Bellelor.Device.Interfaces.HeaderProperties
{
    /// <summary>
    /// Represents information about the device's firmware, including its version number, log schema version,
    /// and the framing protocol used for Bluetooth communication.
    /// </summary>
    public struct Firmware
    {
        /// <summary>
        /// Gets the version of the firmware currently installed on the device.
        /// </summary>
        public Version Version { get; }

        /// <summary>
        /// Gets the version of the log schema used by the device.
        /// </summary>
        public Version LogSchemaVersion { get; }

        /// <summary>
        /// Gets the name of the framing protocol used for sending data across Bluetooth point-to-point communication.
        /// </summary>
        public string BluetoothPointToPointFramingProtocolName { get; }

        /// <summary>
        /// Initializes a new instance of the Firmware struct.
        /// </summary>
        public Firmware(Version version, Version logSchemaVersion, string bluetoothPointToPointFramingProtocolName)
        {
            // The struct holds references to the Version objects and the name string. Nulls are
            // accepted unchanged, and default(Firmware) leaves all three properties null.
            Version = version;
            LogSchemaVersion = logSchemaVersion;
            BluetoothPointToPointFramingProtocolName = bluetoothPointToPointFramingProtocolName;
        }
    }
}
