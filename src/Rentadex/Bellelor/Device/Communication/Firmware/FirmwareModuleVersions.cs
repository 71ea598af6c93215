using System;
using Newtonsoft.Json;

namespace Rentadex.Bellelor.Device.Communication.Firmware
{
    /// <summary>
    /// Represents version(s) of different module that comprise the
    /// firmware on a device.
    /// </summary>
    public readonly struct FirmwareModuleVersions : IEquatable<FirmwareModuleVersions>
    {
        /// <summary>
        /// Reports wether two <see cref="FirmwareModuleVersions"/> are equal.
        /// </summary>
        /// <param name="left">First <see cref="FirmwareModuleVersions"/> to compare.</param>
        /// <param name="right">Second <see cref="FirmwareModuleVersions"/> to compare.</param>
        /// <returns><c>true</c> if the two are equal; <c>false</c> otherwise.</returns>
        public static bool operator ==(FirmwareModuleVersions left, FirmwareModuleVersions right)
        { return left.Equals(right); }

        /// <summary>
        /// Reports wether two <see cref="FirmwareModuleVersions"/> are unequal.
        /// </summary>
        /// <param name="left">First <see cref="FirmwareModuleVersions"/> to compare.</param>
        /// <param name="right">Second <see cref="FirmwareModuleVersions"/> to compare.</param>
        /// <returns><c>true</c> if the two are not equal; <c>false</c> otherwise.</returns>
        public static bool operator !=(FirmwareModuleVersions left, FirmwareModuleVersions right)
        { return !left.Equals(right); }

        #region Properties (8)

        /// <summary>Gets the version of the primary product firmware.</summary>
        /// <value>The primary product firmware version.</value>
        public UInt32 PrimaryProduct { get; }

        /// <summary>Gets the version of the primary communications firmware.</summary>
        /// <value>The primary communications firmware version.</value>
        public UInt32 PrimaryCommunications { get; }

        /// <summary>Gets the version of the primary USB firmware.</summary>
        /// <value>The primary USB firmware version.</value>
        public UInt32 PrimaryUsb { get; }

        /// <summary>Gets the version of the secondary bootloader firmware.</summary>
        /// <value>The secondary bootloader firmware version.</value>
        public UInt32 SecondaryBootloader { get; }

        /// <summary>Gets the version of the Bluetooth® low energy firmware.</summary>
        /// <value>The Bluetooth® low energy firmware version.</value>
        public UInt32 BluetoothLowEnergy { get; }

        /// <summary>Gets the version of the secondary USB firmware.</summary>
        /// <value>The Secondary USB firmware version.</value>
        public UInt32 SecondaryUsb { get; }

        /// <summary>Gets the version of the primary bootloader firmware.</summary>
        /// <value>The primary bootloader firmware version.</value>
        public UInt32 PrimaryBootloader { get; }

        /// <summary>Gets the version of the language strings module installed on the device.</summary>
        /// <value>The language string module version.</value>
        public UInt32 Languages { get; }

        #endregion Properties
        #region Constructors (1)

        /// <summary>
        /// Initializes the <see cref="FirmwareModuleVersions"/> structure with information
        /// indicating the version(s) of each of the component firmware(s).
        /// </summary>
        /// <param name="primaryProduct">Specifies the version of the primary product firmware.</param>
        /// <param name="primaryCommunications">Specifies the version of the primary communications firmware.</param>
        /// <param name="primaryUsb">Specifies the version of the primary USB firmware.</param>
        /// <param name="secondaryBootloader">Specifies the version of the secondary bootloader firmware.</param>
        /// <param name="bluetoothLowEnergy">Specifies the version of the bluetooth low energy firmware.</param>
        /// <param name="secondaryUsb">Specifies the version of the secondary USB firmware.</param>
        /// <param name="primaryBootloader">Specifies the version of the primary bootloader firmware.</param>
        /// <param name="languages">Specifies the version of the language strings module installed on the device.</param>
        [JsonConstructor]
        public FirmwareModuleVersions(uint primaryProduct, uint primaryCommunications, uint primaryUsb,
            uint secondaryBootloader, uint bluetoothLowEnergy, uint secondaryUsb,
            uint primaryBootloader, uint languages)
        {
            // Newtonsoft.Json binds JSON properties to these parameters by name, ignoring case,
            // because the properties are get-only and cannot be set afterwards. Renaming a
            // parameter so it no longer matches its property leaves that module at 0 after
            // deserialization. Every field starts at 0 in default(FirmwareModuleVersions), so 0
            // may mean either a real version or an unset one.
            PrimaryProduct = primaryProduct;
            PrimaryCommunications = primaryCommunications;
            PrimaryUsb = primaryUsb;
            SecondaryBootloader = secondaryBootloader;
            BluetoothLowEnergy = bluetoothLowEnergy;
            SecondaryUsb = secondaryUsb;
            PrimaryBootloader = primaryBootloader;
            Languages = languages;
        }

        #endregion Constructors

        #region Methods (2)

        /// <summary>
        /// Reports whether another <see cref="FirmwareModuleVersions"/> is equal to
        /// this <see cref="FirmwareModuleVersions"/>.
        /// </summary>
        /// <param name="other">The other <see cref="FirmwareModuleVersions"/> to compare.</param>
        /// <returns>
        /// <c>true</c> if the <paramref name="other"/> is equal to this <see cref="FirmwareModuleVersions"/>;
        /// <c>false</c> otherwise.
        /// </returns>
        public bool Equals(FirmwareModuleVersions other)
        {
            // Two instances are equal only when all eight module versions match. The chain stops
            // at the first field that differs. The order of the checks changes speed, not the
            // result. Any property added later must join this chain and GetHashCode together.
            if (PrimaryProduct.Equals(other.PrimaryProduct))
                if (PrimaryCommunications.Equals(other.PrimaryCommunications))
                    if (PrimaryUsb.Equals(other.PrimaryUsb))
                        if (SecondaryBootloader.Equals(other.SecondaryBootloader))
                            if (BluetoothLowEnergy.Equals(other.BluetoothLowEnergy))
                                if (SecondaryUsb.Equals(other.SecondaryUsb))
                                    if (PrimaryBootloader.Equals(other.PrimaryBootloader))
                                        return Languages.Equals(other.Languages);
            // Reached when any of the first seven versions differs. A difference in Languages
            // alone is returned by the last comparison above.
            return false;
        }

        /// <summary>
        /// Reports whether the <paramref name="obj"/> is equal to this
        /// <see cref="FirmwareModuleVersions"/>.
        /// </summary>
        /// <param name="obj">The other <see cref="object"/> to compare.</param>
        /// <returns>
        /// <c>true</c> if the <paramref name="obj"/> is a boxed, equal to this <see cref="FirmwareModuleVersions"/>;
        /// <c>false</c> otherwise.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A boxed FirmwareModuleVersions goes to the field-by-field comparison. Null or any
            // other type goes to ValueType.Equals, which gives false because the runtime types
            // differ.
            return obj is FirmwareModuleVersions x
                ? Equals(x)
                : base.Equals(obj);
        }

        /// <summary>
        /// Returns a hash-code for this <see cref="FirmwareModuleVersions"/>.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this <see cref="FirmwareModuleVersions"/>.</returns>
        public override int GetHashCode()
        {
            // This uses the same eight fields as Equals, so equal instances always give equal
            // hashes. The hash of a UInt32 is its bit pattern read as an Int32. For example,
            // PrimaryProduct 0x00010002 and PrimaryUsb 0x00000003 with all other fields 0 give
            // 0x00010001.
            return PrimaryProduct.GetHashCode()
                ^ PrimaryCommunications.GetHashCode()
                ^ PrimaryUsb.GetHashCode()
                ^ SecondaryBootloader.GetHashCode()
                ^ BluetoothLowEnergy.GetHashCode()
                ^ SecondaryUsb.GetHashCode()
                ^ PrimaryBootloader.GetHashCode()
                ^ Languages.GetHashCode();
        }

        #endregion Methods
    }
}
