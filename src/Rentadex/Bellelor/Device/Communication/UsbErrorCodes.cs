#region Using Directives

using System;
using System.Runtime.InteropServices;

using Rentadex.Bellelor.Device.Communication.ErrorCodes;

using Newtonsoft.Json;

#endregion

namespace Rentadex.Bellelor.Device.Communication
{
    /// <summary>
    /// The codes the locator's USB interface library returns for a transfer: its own code (NO_ERROR, or
    /// USB_BASE + n as listed in USBInterface) and the code of the WinDriver driver beneath it. The library
    /// returns the two by value as one 8-byte structure, so the layout must stay two 32-bit fields in this
    /// order. Two instances with the same codes are equal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public readonly struct UsbErrorCodes : IEquatable<UsbErrorCodes>
    {
        #region Inner Types

        /// <summary>
        /// The library's result codes.
        /// </summary>
        public enum Results
        {
            /// <summary>
            /// The transfer succeeded (the library's NO_ERROR).
            /// </summary>
            Success = 0
        }

        #endregion

        #region Instance Properties

        [System.ComponentModel.DisplayName("USB Interface Error Code")]
        public uint UsbInterfaceErrorCode { get; }

        [System.ComponentModel.DisplayName("WinDriver Error Code")]
        public WinDriverError WinDriverErrorCode { get; }

        #endregion

        #region Constructors

        [JsonConstructor()]
        public UsbErrorCodes(uint usbInterfaceErrorCode, WinDriverError winDriverErrorCode)
        {
            this.UsbInterfaceErrorCode = usbInterfaceErrorCode;
            this.WinDriverErrorCode = winDriverErrorCode;
        }

        #endregion

        #region Overrides of Object

        public bool Equals(UsbErrorCodes other) => this.UsbInterfaceErrorCode == other.UsbInterfaceErrorCode && this.WinDriverErrorCode == other.WinDriverErrorCode;

        public override bool Equals(object obj) => obj is UsbErrorCodes usbErrorCodes ? this.Equals(usbErrorCodes) : base.Equals(obj);

        public override int GetHashCode() => this.UsbInterfaceErrorCode.GetHashCode() ^ this.WinDriverErrorCode.GetHashCode();

        #endregion
    }
}
