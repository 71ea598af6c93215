/*
 * Wraps a native USB library, DelphiUsbInterfaceDll, as static P/Invoke entry points, and adds a
 * few managed helpers on top of them. The helpers are logging wrappers that record the calling
 * method and class before forwarding, ASCII text send and receive, error-code-to-name logging,
 * Windows error text lookup, and a read that trims its buffer to the bytes received. Connection
 * state, the USB PID, and the command and response word buffers all live inside the native
 * library. The class itself holds only a logger and the isSelfTest flag, so the order of native
 * calls is governed by the DLL. The structs EcertData and SelfTestResult are laid out sequentially
 * so the native side can fill them field by field through ref parameters.
 */
using System;
using System.Reflection;
using log4net;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rentadex.Bellelor.Extensions;
using Rentadex.Bellelor.Device.Communication;


namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface
{
    public class USBInterface
    {
        /// <summary>
        /// Shared by every wrapper and helper below. Forwarded calls are logged at Info, and error
        /// names from DisplayErrorCode are logged at Error.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// ReceiveReply allocates a buffer of this size and asks ReadBytes for exactly this many
        /// bytes, so one call returns at most 512 bytes of reply.
        /// </summary>
        public const int USB_MAX_BULK_PACKET_SIZE_BYTES = 512;
        public const int USB_IN_ENDPOINT_SIZE_BYTES = 512;
        // USB Meter Error codes
        public const int NO_ERROR = 0;
        /// <summary>
        /// Every USB code is an offset from 50, which keeps it apart from NO_ERROR = 0. For
        /// example, USB_INTERFACE_TIMEOUT is 50 + 4 = 54, and the set runs from 50 up to
        /// USB_SEMRELEASE_FAILED at 50 + 31 = 81.
        /// </summary>
        public const int USB_BASE = 50;
        public const int USB_NOT_INITIALISED_ERROR = USB_BASE + 0;
        public const int USB_WD_DRIVER_INIT_ERROR = USB_BASE + 1;
        public const int USB_WD_DRIVER_ERROR = USB_BASE + 2;
        public const int USB_NOT_CONNECTED = USB_BASE + 3;
        public const int USB_INTERFACE_TIMEOUT = USB_BASE + 4;
        public const int USB_INTERFACE_ERROR = USB_BASE + 5;
        public const int USB_RESPONSE_ACK = USB_BASE + 10;
        public const int USB_RESPONSE_NAK = USB_BASE + 11;
        public const int USB_BAD_RESPONSE = USB_BASE + 12;
        public const int USB_ERROR_NOT_INITIALISED = USB_BASE + 13;
        public const int USB_ERROR_DEVICE_NAME_NULL = USB_BASE + 14;
        public const int USB_ERROR_NEW = USB_BASE + 15;
        public const int USB_ERROR_PIPE_NULL = USB_BASE + 16;
        public const int USB_ERROR_OPEN_DEVICE = USB_BASE + 17;
        public const int USB_WRITEU32_ERROR = USB_BASE + 19;
        public const int USB_READU32_ERROR = USB_BASE + 20;
        public const int USB_WRITEBYTES_ERROR = USB_BASE + 21;
        public const int USB_ERROR_RX_BAD_HEADER = USB_BASE + 22;
        public const int USB_ERROR_RX_SHORT_LENGTH = USB_BASE + 23;
        public const int USB_ERROR_RX_LONG_LENGTH = USB_BASE + 24;
        public const int USB_ERROR_RX_BAD_CHECKSUM = USB_BASE + 25;
        public const int USB_NO_ACK_ERROR = USB_BASE + 26;
        public const int USB_ERROR_BOOTLOADER_CHECKSUM = USB_BASE + 27;
        public const int USB_SEM_NULL = USB_BASE + 28;
        public const int USB_SEMWAIT_TIMEOUT = USB_BASE + 29;
        public const int USB_SEMWAIT_FAILED = USB_BASE + 30;
        public const int USB_SEMRELEASE_FAILED = USB_BASE + 31;
        /// <summary>
        /// Evaluates to 79, the same value as USB_SEMWAIT_TIMEOUT. A 79 passed to DisplayErrorCode
        /// is therefore logged under the USB_SEMWAIT_TIMEOUT name, and a switch cannot carry both
        /// constants as separate cases.
        /// </summary>
        public const int RESPONSE_ERROR = USB_BASE + 29;

        public const int MAX_BYTES = 512;

        /// <summary>
        /// Counted in 32-bit words, so 48 words is 192 bytes.
        /// </summary>
        public const int ENCRYPTED_SIZE_U32 = 48;
        // index into data for start of random data in config
        public const int RANDOM_DATA_INDEX = 24;

        /// <summary>
        /// 24 words, which is 96 bytes. The index constants below address these words from 0 to 23.
        /// </summary>
        public const int ECERT_DATA_SIZE_U32 = 24;

        public const int BLOCK_SIZE_BYTES = 128;

        // Indices into the ECert data
        public const int DISPATCH_DATE_INDEX = 0;
        public const int CALSAFE_DATE_INDEX = 1;
        public const int CALIBRATION_VALID_TO_DATE_INDEX = 2;
        public const int EXTENDED_CAL_EXPIRY_DATE_INDEX = 3;
        public const int ECERT_DATE_INDEX = 4;
        public const int ECERT_VALIDITY_PERIOD_INDEX = 5;
        public const int ORIGINAL_CAL_VALIDITY_PERIOD_INDEX = 6;
        public const int CALSAFE_ENABLED_INDEX = 7;
        /// <summary>
        /// Indices 8 to 22 are spare slots with no matching field in EcertData. Only indices 0 to 7
        /// line up with that struct's fields.
        /// </summary>
        public const int SERVICE_ECERT_SPARE_2_INDEX = 8;
        public const int SERVICE_ECERT_SPARE_3_INDEX = 9;
        public const int SERVICE_ECERT_SPARE_4_INDEX = 10;
        public const int SERVICE_ECERT_SPARE_5_INDEX = 11;
        public const int SERVICE_ECERT_SPARE_6_INDEX = 12;
        public const int SERVICE_ECERT_SPARE_7_INDEX = 13;
        public const int SERVICE_ECERT_SPARE_8_INDEX = 14;
        public const int SERVICE_ECERT_SPARE_9_INDEX = 15;
        public const int SERVICE_ECERT_SPARE_10_INDEX = 16;
        public const int SERVICE_ECERT_SPARE_11_INDEX = 17;
        public const int SERVICE_ECERT_SPARE_12_INDEX = 18;
        public const int SERVICE_ECERT_SPARE_13_INDEX = 19;
        public const int SERVICE_ECERT_SPARE_14_INDEX = 20;
        public const int SERVICE_ECERT_SPARE_15_INDEX = 21;
        public const int SERVICE_ECERT_SPARE_16_INDEX = 22;
        /// <summary>
        /// The checksum occupies the last word of the block, at ECERT_DATA_SIZE_U32 - 1 = 23.
        /// </summary>
        public const int SERVICE_ECERT_CHECKSUM_INDEX = 23;

        /// <summary>
        /// The eight uint fields take 32 bytes, and Size = 64 pads the marshaled struct to 64
        /// bytes. Field order matches indices 0 to 7 above, which matters because ReadConfiguration
        /// fills the struct by position through a ref pointer.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential, Size = 64)]
        public struct EcertData
        {
            public uint DispatchDate;
            public uint CalSafeDate;
            public uint CalibrationValidToDate;
            public uint ExtendedCalExpiryDate;
            public uint ECertDate;
            public uint EcertValidityPeriod;
            public uint OriginalCalValidityPeriod;
            public uint CalsafeEnabledFlag;
        }

        #region External C functions.

        /// <summary>
        /// Static, so one flag is shared by every caller in the process.
        /// </summary>
        public static bool isSelfTest { get; set; }

        /// <summary>
        /// GetUsbPid returns this type. A native value the enum does not name, for example 5, still
        /// arrives as a LocatorProductTypes holding 5, so code switching on it needs a default
        /// branch.
        /// </summary>
        public enum LocatorProductTypes
        {
            Unknown = 0,
            Mrx = 1,
            RD8100_7100 = 2,
            RD8K1_7K1_MRX = 10,
        }

        /// <summary>
        /// Imported by full system path. It is private and called only from GetErrorMessage.
        /// </summary>
        [DllImport("C:\\Windows\\System32\\kernel32.dll")]
        private static extern int FormatMessage(int dwFlags, int lpSource, int dwMessageId, int dwLanguageId, ref string lpBuffer, int nSize, int Arguments);

        /// <summary>
        /// The native functions below act on state kept inside the DLL rather than in this class.
        /// Connection status, PID, driver error and message buffers are all read back through the
        /// matching Get functions.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void New();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Initialise();

        /// <summary>
        /// I1 marshals the return as a single byte instead of the default 4-byte Win32 BOOL, so
        /// only the low byte decides true or false.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool GetConnected();

        /// <summary>
        /// The same one-byte marshaling applies to the argument, so the native side receives 0 or 1
        /// in a single byte.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetConnected([MarshalAs(UnmanagedType.I1)]bool bConnected);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Close();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetNumberDevices();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetUsbPid(int nUsbPid);

        /// <summary>
        /// The native int is reinterpreted as LocatorProductTypes without any range check, while
        /// SetUsbPid takes a plain int.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern LocatorProductTypes GetUsbPid();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetWinDriverError(uint dwDrvError);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetWinDriverError();

        /// <summary>
        /// Raw import renamed with an _a suffix. The public InitCommandMessage wrapper further down
        /// logs the caller and then calls this one.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl, EntryPoint="InitCommandMessage")]
        public static extern void InitCommandMessage_a();

        /// <summary>
        /// Raw import behind the logging SetCommandMessage wrapper. It writes one uint at word
        /// position iIndex of the DLL's command buffer.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl, EntryPoint="SetCommandMessage")]
        public static extern void SetCommandMessage_a(int iIndex, uint ulValue);

        /// <summary>
        /// Reads back the uint at word position iIndex of the DLL's command buffer. The response
        /// buffer has the same Init, Set and Get trio below.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetCommandMessage(int iIndex);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void InitResponseMessage();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetResponseMessage(int iIndex, uint ulValue);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetResponseMessage(int iIndex);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetMaxMessageLength();

        /// <summary>
        /// Raw import behind the logging ResetMessageBuffers wrapper.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl, EntryPoint="ResetMessageBuffers")]
        public static extern void ResetMessageBuffers_a();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SendCommand();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int InitialiseWinDriver();

        /// <summary>
        /// This import shares the native entry point WriteMessage with the parameterless overload
        /// below. Passing a uint by ref hands over its address, so ref buffer[0] gives the native
        /// side the start of an array whose length goes in message_length. nRetry defaults to 3 at
        /// the C# call site when omitted.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl, EntryPoint="WriteMessage")]
        public static extern int WriteMessage_a(ref uint p_message, uint message_length, int nRetry = 3);

        /// <summary>
        /// pu32Rx receives the data and pu32RxLength receives the length through ref.
        /// u32MaxRxLength caps how much may be written, so it must not exceed the buffer behind
        /// pu32Rx.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadMessage(ref uint pu32Rx, ref uint pu32RxLength, uint u32MaxRxLength);

        /// <summary>
        /// The parameterless form of the same WriteMessage entry point, which works on the DLL's
        /// internal command buffer. The logging WriteMessage wrapper calls this one.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl, EntryPoint="WriteMessage")]
        public static extern int WriteMessage_a();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadMessage(uint u32RxLength);

        /// <summary>
        /// The byte array is passed as a pointer to its first element, and u32NoBytes is trusted as
        /// the count. It therefore must not exceed pu8Data.Length.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl, EntryPoint="WriteBytesToDevice")]
        public static extern UsbErrorCodes WriteBytesToDevice_a(
            byte[]	pu8Data,
            uint u32NoBytes,
            uint u32Timeout);

        /// <summary>
        /// Returns only a status code and no count of bytes read. For that reason ReceiveReply
        /// cannot tell how long the reply was.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadBytes(
            byte[] pu8Data,
            uint u32NoBytes);

        /// <summary>
        /// Reports the number of bytes actually read through u32BytesRead. ReadBytesFromTheDevice
        /// uses that count to shrink its result.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern UsbErrorCodes ReadBytesFromDevice(
            byte[] pu8Data,
            uint u32NoBytes,
            uint u32Timeout,
            ref uint u32BytesRead);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DetectUsbDevice(uint u32Devices);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SemaphoreWait();

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SemaphoreRelease();

        /// <summary>
        /// Fills an EcertData struct in place. The overload below returns the same eight values as
        /// separate ref uints, in the struct's field order.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadConfiguration(byte[] pu8Data, ref EcertData Config);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadConfiguration(byte[] pu8Data, ref uint DispatchDate, ref uint CalSafeDate, ref uint CalibrationValidToDate, ref uint ExtendedCalExpiryDate, ref uint ECertDate, ref uint EcertValidityPeriod, ref uint OriginalCalValidityPeriod, ref uint CalsafeEnabledFlag);

        /// <summary>
        /// Takes the same eight values in the same order as the EcertData fields and the index
        /// constants 0 to 7.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WriteConfiguration(byte[] pu8Data, uint DispatchDate, uint CalSafeDate, uint CalibrationValidToDate, uint ExtendedCalExpiryDate, uint EcertDate, uint EcertValidityPeriod, uint OriginalCalibrationValidityPeriod, uint CalSafeEnabled);

        /// <summary>
        /// The native side hands back a SAFEARRAY of BSTRs, which the marshaler converts to
        /// string[]. count comes back as a separate out value.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadStrings(byte[] pu8Data, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] ref string[] messages, out int count);

        /// <summary>
        /// The BSTR returned by the native side is converted to a managed string on return.
        /// ReadCalMarkerCert below works the same way.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadCalCert([MarshalAs(UnmanagedType.BStr)]out string CalCert);

        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadCalMarkerCert([MarshalAs(UnmanagedType.BStr)]out string CalMarkerCert);

        /// <summary>
        /// Pack = 1 removes all padding, so each field's offset is the running sum of 4-byte floats
        /// and uints before it. Most measurements follow a magnitude, high limit, low limit, status
        /// pattern, and the native layout must match this field order exactly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SelfTestResult
        {
            // Battery related fields
            public float m_BatteryVoltage;
            public float m_BatteryVoltageLowLimit;
            public uint m_Gpio_LithiumIon_Id;
            public uint m_Status;

            // Low Frequency, High Gain, Top
            public float m_TopMagnitudeLFHighGain;
            public float m_TopHighLimitLFHighGain;
            public float m_TopLowLimitLFHighGain;
            public uint m_TopStatusLFHighGain;

            // Low Frequency, High Gain, Bottom
            public float m_BottomMagnitudeLFHighGain;
            public float m_BottomHighLimitLFHighGain;
            public float m_BottomLowLimitLFHighGain;
            public uint m_BottomStatusLFHighGain;

            // Low Frequency, High Gain, Top Vert
            public float m_TopVertMagnitudeLFHighGain;
            public float m_TopVertHighLimitLFHighGain;
            public float m_TopVertLowLimitLFHighGain;
            public uint m_TopVertStatusLFHighGain;

            // Low Frequency, High Gain, Bottom Vert
            public float m_BottomVertMagnitudeLFHighGain;
            public float m_BottomVertHighLimitLFHighGain;
            public float m_BottomVertLowLimitLFHighGain;
            public uint m_BottomVertStatusLFHighGain;

            // Low Frequency, High Gain, M90
            public float m_M90MagnitudeLFHighGain;
            public float m_M90HighLimitLFHighGain;
            public float m_M90LowLimitLFHighGain;
            public uint m_M90StatusLFHighGain;

            // Low Frequency, High Gain, Horizontal Ratio
            public float m_HorizontalRatioLFHighGain;
            public float m_HorizontalRatioHighLimitLFHighGain;
            public float m_HorizontalRatioLowLimitLFHighGain;
            public uint m_HorizontalRatioStatusLFHighGain;

            // Low Frequency, High Gain, Vertical Ratio
            public float m_VerticalRatioLFHighGain;
            public float m_VerticalRatioHighLimitLFHighGain;
            public float m_VerticalRatioLowLimitLFHighGain;
            public uint m_VerticalRatioStatusLFHighGain;

            // High Frequency, High Gain, Top
            public float m_TopMagnitudeHFHighGain;
            public float m_TopHighLimitHFHighGain;
            public float m_TopLowLimitHFHighGain;
            public uint m_TopStatusHFHighGain;

            // High Frequency, High Gain, Bottom
            public float m_BottomMagnitudeHFHighGain;
            public float m_BottomHighLimitHFHighGain;
            public float m_BottomLowLimitHFHighGain;
            public uint m_BottomStatusHFHighGain;

            // High Frequency, High Gain, Top Vert
            public float m_TopVertMagnitudeHFHighGain;
            public float m_TopVertHighLimitHFHighGain;
            public float m_TopVertLowLimitHFHighGain;
            public uint m_TopVertStatusHFHighGain;

            // High Frequency, High Gain, Bottom Vert
            public float m_BottomVertMagnitudeHFHighGain;
            public float m_BottomVertHighLimitHFHighGain;
            public float m_BottomVertLowLimitHFHighGain;
            public uint m_BottomVertStatusHFHighGain;

            // High Frequency, High Gain, M90
            public float m_M90MagnitudeHFHighGain;
            public float m_M90HighLimitHFHighGain;
            public float m_M90LowLimitHFHighGain;
            public uint m_M90StatusHFHighGain;

            // High Frequency, High Gain, Horizontal Ratio
            public float m_HorizontalRatioHFHighGain;
            public float m_HorizontalRatioHighLimitHFHighGain;
            public float m_HorizontalRatioLowLimitHFHighGain;
            public uint m_HorizontalRatioStatusHFHighGain;

            // High Frequency, High Gain, Vertical Ratio
            public float m_VerticalRatioHFHighGain;
            public float m_VerticalRatioHighLimitHFHighGain;
            public float m_VerticalRatioLowLimitHFHighGain;
            public uint m_VerticalRatioStatusHFHighGain;


            // Low Frequency, Low Gain, Top
            public float m_TopMagnitudeLFLowGain;
            public float m_TopHighLimitLFLowGain;
            public float m_TopLowLimitLFLowGain;
            public uint m_TopStatusLFLowGain;


            // Low Frequency, Low Gain, Bottom
            public float m_BottomMagnitudeLFLowGain;
            public float m_BottomHighLimitLFLowGain;
            public float m_BottomLowLimitLFLowGain;
            public uint m_BottomStatusLFLowGain;

            // Low Frequency, Low Gain, Top Vert
            public float m_TopVertMagnitudeLFLowGain;
            public float m_TopVertHighLimitLFLowGain;
            public float m_TopVertLowLimitLFLowGain;
            public uint m_TopVertStatusLFLowGain;

            // Low Frequency, Low Gain, Bottom Vert
            public float m_BottomVertMagnitudeLFLowGain;
            public float m_BottomVertHighLimitLFLowGain;
            public float m_BottomVertLowLimitLFLowGain;
            public uint m_BottomVertStatusLFLowGain;


            // Low Frequency, Low Gain, M90
            public float m_M90MagnitudeLFLowGain;
            public float m_M90HighLimitLFLowGain;
            public float m_M90LowLimitLFLowGain;
            public uint m_M90StatusLFLowGain;


            // Low Frequency, Low Gain, Horizontal Ratio
            public float m_HorizontalRatioLFLowGain;
            public float m_HorizontalRatioHighLimitLFLowGain;
            public float m_HorizontalRatioLowLimitLFLowGain;
            public uint m_HorizontalRatioStatusLFLowGain;

            // Low Frequency, Low Gain, Vertical Ratio
            public float m_VerticalRatioLFLowGain;
            public float m_VerticalRatioHighLimitLFLowGain;
            public float m_VerticalRatioLowLimitLFLowGain;
            public uint m_VerticalRatioStatusLFLowGain;

            // High Frequency, Low Gain, Top
            public float m_TopMagnitudeHFLowGain;
            public float m_TopHighLimitHFLowGain;
            public float m_TopLowLimitHFLowGain;
            public uint m_TopStatusHFLowGain;


            // High Frequency, Low Gain, Bottom
            public float m_BottomMagnitudeHFLowGain;
            public float m_BottomHighLimitHFLowGain;
            public float m_BottomLowLimitHFLowGain;
            public uint m_BottomStatusHFLowGain;

            // High Frequency, Low Gain, Top Vert
            public float m_TopVertMagnitudeHFLowGain;
            public float m_TopVertHighLimitHFLowGain;
            public float m_TopVertLowLimitHFLowGain;
            public uint m_TopVertStatusHFLowGain;

            // High Frequency, Low Gain, Bottom Vert
            public float m_BottomVertMagnitudeHFLowGain;
            public float m_BottomVertHighLimitHFLowGain;
            public float m_BottomVertLowLimitHFLowGain;
            public uint m_BottomVertStatusHFLowGain;


            // High Frequency, Low Gain, M90
            public float m_M90MagnitudeHFLowGain;
            public float m_M90HighLimitHFLowGain;
            public float m_M90LowLimitHFLowGain;
            public uint m_M90StatusHFLowGain;


            // High Frequency, Low Gain, Horizontal Ratio
            public float m_HorizontalRatioHFLowGain;
            public float m_HorizontalRatioHighLimitHFLowGain;
            public float m_HorizontalRatioLowLimitHFLowGain;
            public uint m_HorizontalRatioStatusHFLowGain;

            // High Frequency, Low Gain, Vertical Ratio
            public float m_VerticalRatioHFLowGain;
            public float m_VerticalRatioHighLimitHFLowGain;
            public float m_VerticalRatioLowLimitHFLowGain;
            public uint m_VerticalRatioStatusHFLowGain;


            // Final sum of other test statuses
            public uint m_OverallStatus;

            // Source Date as 4 8-bit chars
            public uint m_Year0;
            public uint m_Year1;
            public uint m_Year2;
            public uint m_Year3;
            public uint m_Month0;
            public uint m_Month1;
            public uint m_Day0;
            public uint m_Day1;

            // Source Time as 4 8-bit chars
            public uint m_Hour0;
            public uint m_Hour1;
            public uint m_Minute0;
            public uint m_Minute1;
            public uint m_Second0;
            public uint m_Second1;

            /// <summary>
            /// These last six groups store status as bool rather than uint. With default struct
            /// marshaling each bool still occupies 4 bytes as a Win32 BOOL, so the offsets keep the
            /// 4-byte step.
            /// </summary>
            public float _TopLowGain;
            public float _TopLowGainHighLimit;
            public float _TopLowGainLowLimit;
            public bool _TopLowGainStatus;
            public float _BottomLowGain;
            public float _BottomLowGainHighLimit;
            public float _BottomLowGainLowLimit;
            public bool _BottomLowGainStatus;
            public float _TopMedGain;
            public float _TopMedGainHighLimit;
            public float _TopMedGainLowLimit;
            public bool _TopMedGainStatus;
            public float _BottomMedGain;
            public float _BottomMedGainHighLimit;
            public float _BottomMedGainLowLimit;
            public bool _BottomMedGainStatus;
            public float _TopHighGain;
            public float _TopHighGainHighLimit;
            public float _TopHighGainLowLimit;
            public bool _TopHighGainStatus;
            public float _BottomHighGain;
            public float _BottomHighGainHighLimit;
            public float _BottomHighGainLowLimit;
            public bool _BottomHighGainStatus;
        }

        /// <summary>
        /// The struct is passed by ref so the native side fills it in place. Its Pack = 1 layout
        /// must match what GetCertSelfTest writes.
        /// </summary>
        [DllImport("DelphiUsbInterfaceDll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCertSelfTest([MarshalAs(UnmanagedType.Struct)]ref SelfTestResult selfTestResult);

        #endregion

        // Wrapper for the native method with additional logging

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UsbErrorCodes WriteBytesToDevice(
            byte[] pu8Data,
            uint u32NoBytes,
            uint u32Timeout = 1000)
        {
            // Frame 0 is this wrapper, so GetFrame(1) is the direct caller, and NoInlining keeps
            // this method as its own frame so that index stays right. The whole array is decoded
            // for the log even when u32NoBytes is smaller, and bytes above 127 show as '?'.
            log.Info($"Command sent : {System.Text.Encoding.ASCII.GetString(pu8Data)} from method {new System.Diagnostics.StackTrace().GetFrame(1).GetMethod().Name} in class : {CallingClass()}.");
            return WriteBytesToDevice_a(pu8Data, u32NoBytes, u32Timeout);
        }

        // Wrapper for the native method with additional logging
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCommandMessage(int iIndex, uint ulValue)
        {
            // Same caller lookup as above: frame 1 gives the calling method's name, and
            // CallingClass gives its class.
            log.Info(
                $"SetCommandMessage called from method {new System.Diagnostics.StackTrace().GetFrame(1).GetMethod().Name} in class : {CallingClass()}."
            );
            SetCommandMessage_a(iIndex, ulValue);
        }

        // Wrapper for the native method with additional logging
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCommandMessage()
        {
            // Logs the caller before the native buffer is initialised, so the log shows which
            // class started each command.
            log.Info(
                $"InitCommandMessage called from method {new System.Diagnostics.StackTrace().GetFrame(1).GetMethod().Name} in class : {CallingClass()}."
            );
            InitCommandMessage_a();
        }

        // Wrapper for the native method with additional logging
        // This is required as the method is called often so need to log were it is called from 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetMessageBuffers()
        {
            // Logs before the native reset, so every buffer reset can be traced to its caller.
            log.Info(
                $"ResetMessageBuffers called from method {new System.Diagnostics.StackTrace().GetFrame(1).GetMethod().Name} in class : {CallingClass()}."
            );
            ResetMessageBuffers_a();
        }

        // Wrapper for the native method with additional logging
        // This is required as the method is called often so need to log were it is called from 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int WriteMessage()
        {
            // Forwards to the parameterless native WriteMessage, which sends whatever the DLL's
            // command buffer holds.
            log.Info(
                $"WriteMessage called from method {new System.Diagnostics.StackTrace().GetFrame(1).GetMethod().Name} in class : {CallingClass()}."
            );
            return WriteMessage_a(); 
        }

        // Returns the class that called the function in which this is used from
        public static string CallingClass()
        {
            // Starts at frame 2 because frame 0 is CallingClass and frame 1 is the logging
            // wrapper. Example: if Foo.Bar calls SetCommandMessage, frame 2 is Bar and the result
            // is Foo's full name. Called from anything other than a wrapper, frame 2 is one level
            // further up.
            var frameIndex = 2;

            while (true)
            {
                var method = new System.Diagnostics.StackFrame(frameIndex, false).GetMethod();
                var declaringType = method.DeclaringType;
                // A method with no declaring type, such as a global module method, has no class to
                // report, so its own name is returned instead.
                if (declaringType == null)
                {
                    return method.Name;
                }

                frameIndex++;

                // frameIndex has already been incremented, so continue moves to the next caller.
                // Frames whose types live in mscorlib, such as framework plumbing between the
                // wrapper and user code, are passed over until a type from another module appears.
                if (declaringType.Module.Name.Equals("mscorlib.dll", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // FullName includes the namespace, and nested types appear with a '+' between
                // outer and inner names.
                return declaringType.FullName;
            }
        }

        /// <summary>
        /// Sends a command to the device
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static UsbErrorCodes SendCommand(string command)
        {
            // ASCII encoding produces one byte per character, with non-ASCII characters replaced
            // by '?'. The character count therefore equals the byte count later passed to the
            // device.
            UInt32 dwLength = (UInt32)command.Length;            
            // A command of 257 characters or more is rejected before any device call. Exactly 256
            // is still sent.
            if (dwLength > 256)
            {
                log.Error("Command too long");
                // The rejection returns a locally built UsbErrorCodes from 1u and
                // WinDriverError.NO_ERROR rather than a value from the native layer.
                return new UsbErrorCodes(
                    1u,
                    Device.Communication.ErrorCodes.WinDriverError.NO_ERROR);
            }

            log.Info($"Sending command: {command}");
            // Goes through the logging wrapper, so the command text is logged twice: once here and
            // once with the caller's name. The 1000 timeout matches the wrapper's default.
            var result = WriteBytesToDevice(
                System.Text.Encoding.ASCII.GetBytes(command),
                dwLength,
                1000);
            log.Info("Command sent.");
            return result;
        }

        /// <summary>
        /// Receives the reply 
        /// </summary>
        /// <param name="_Command"></param>
        /// <returns></returns>
        public static int ReceiveReply(ref string _Command)
        {
            int nSuccess = (int)UsbErrorCodes.Results.Success;
            byte[] u8Rx = new byte[USB_MAX_BULK_PACKET_SIZE_BYTES];
            UInt32 uiRx = USB_MAX_BULK_PACKET_SIZE_BYTES;

            // Always requests the full 512 bytes. uiRx is not updated by ReadBytes, so it stays
            // 512 whatever the device sent.
            nSuccess = ReadBytes(u8Rx, uiRx);
            if (nSuccess != (int)UsbErrorCodes.Results.Success)
            {
                // A failing code is logged by its constant name, and the reply then falls through
                // to "No Reply" below.
                DisplayErrorCode(nSuccess);
            }

            if ((uiRx != 0) && (nSuccess == (int)UsbErrorCodes.Results.Success))
            {
                // Decodes the whole 512-byte buffer, so the string is always 512 characters long.
                // Bytes the native call did not write stay zero from allocation and decode as
                // '\0'.
                _Command = System.Text.Encoding.ASCII.GetString(u8Rx);
            }
            else
            {
                // Fixed text stands in for the reply on any failure. The return value still
                // carries the numeric code.
                _Command = "No Reply";
            }

            return nSuccess;
        }


        /// <summary>
        /// Maps a numeric code to its constant's name and logs it at Error level; nothing is
        /// returned. Values without a case, such as 0, 63 or a negative number, all log the generic
        /// text USB_ERROR.
        /// </summary>
        public static void DisplayErrorCode(int _Error)
        {
            string szErrorMessage = string.Empty;

            switch (_Error)
            {
                case (USB_NOT_INITIALISED_ERROR):
                    szErrorMessage = "USB_NOT_INITIALISED_ERROR";
                    break;
                case (USB_WD_DRIVER_INIT_ERROR):
                    szErrorMessage = "USB_WD_DRIVER_INIT_ERROR";
                    break;
                case (USB_WD_DRIVER_ERROR):
                    szErrorMessage = "USB_WD_DRIVER_ERROR";
                    break;
                case (USB_NOT_CONNECTED):
                    szErrorMessage = "USB_NOT_CONNECTED";
                    break;
                case (USB_INTERFACE_TIMEOUT):
                    szErrorMessage = "USB_INTERFACE_TIMEOUT";
                    break;
                case (USB_INTERFACE_ERROR):
                    szErrorMessage = "USB_INTERFACE_ERROR";
                    break;
                case (USB_RESPONSE_ACK):
                    szErrorMessage = "USB_RESPONSE_ACK";
                    break;
                case (USB_RESPONSE_NAK):
                    szErrorMessage = "USB_RESPONSE_NAK";
                    break;
                case (USB_BAD_RESPONSE):
                    szErrorMessage = "USB_BAD_RESPONSE";
                    break;
                case (USB_ERROR_DEVICE_NAME_NULL):
                    szErrorMessage = "USB_ERROR_DEVICE_NAME_NULL";
                    break;
                case (USB_ERROR_NEW):
                    szErrorMessage = "USB_ERROR_NEW";
                    break;
                case (USB_ERROR_PIPE_NULL):
                    szErrorMessage = "USB_ERROR_PIPE_NULL";
                    break;
                case (USB_ERROR_OPEN_DEVICE):
                    szErrorMessage = "USB_ERROR_OPEN_DEVICE";
                    break;
                case (USB_WRITEU32_ERROR):
                    szErrorMessage = "USB_WRITEU32_ERROR";
                    break;
                case (USB_READU32_ERROR):
                    szErrorMessage = "USB_READU32_ERROR";
                    break;
                case (USB_WRITEBYTES_ERROR):
                    szErrorMessage = "USB_WRITEBYTES_ERROR";
                    break;
                case (USB_ERROR_RX_BAD_HEADER):
                    szErrorMessage = "USB_ERROR_RX_BAD_HEADER";
                    break;
                case (USB_ERROR_RX_SHORT_LENGTH):
                    szErrorMessage = "USB_ERROR_RX_SHORT_LENGTH";
                    break;
                case (USB_ERROR_RX_LONG_LENGTH):
                    szErrorMessage = "USB_ERROR_RX_LONG_LENGTH";
                    break;
                case (USB_ERROR_RX_BAD_CHECKSUM):
                    szErrorMessage = "USB_ERROR_RX_BAD_CHECKSUM";
                    break;
                case (USB_NO_ACK_ERROR):
                    szErrorMessage = "USB_NO_ACK_ERROR";
                    break;
                case (USB_ERROR_BOOTLOADER_CHECKSUM):
                    szErrorMessage = "USB_ERROR_BOOTLOADER_CHECKSUM";
                    break;
                case (USB_SEM_NULL):
                    szErrorMessage = "USB_SEM_NULL";
                    break;
                case (USB_SEMWAIT_TIMEOUT):
                    szErrorMessage = "USB_SEMWAIT_TIMEOUT";
                    break;
                case (USB_SEMWAIT_FAILED):
                    szErrorMessage = "USB_SEMWAIT_FAILED";
                    break;
                case (USB_SEMRELEASE_FAILED):
                    szErrorMessage = "USB_SEMRELEASE_FAILED";
                    break;
                default:
                    szErrorMessage = "USB_ERROR";
                    break;
            }

            log.Error(szErrorMessage);
        }

        /// <summary>
        /// Gets the Windows error message from the error code
        /// </summary>
        /// <param name="nErrorCode"></param>
        /// <returns>Windows error message</returns>
        public static string GetErrorMessage(int nErrorCode)
        {
            // Win32 flags: 0x100 asks Windows to allocate the output buffer, 0x200 ignores insert
            // placeholders, and 0x1000 looks the code up in the system message table.
            const int nFormatMsgFlags = 0x00000100 | 0x00000200 | 0x00001000;
            const int nMaxSize = 255;

            int nRet = 0;
            string szMessage = string.Empty;

            nRet = FormatMessage(
                nFormatMsgFlags,
                0,
                nErrorCode,
                0,
                ref szMessage,
                nMaxSize,
                0);

            // FormatMessage returns the number of characters written, or 0 on failure. An unknown
            // code therefore yields null, not an empty string.
            return (nRet != 0) ? szMessage : null;
        }


        public static UsbErrorCodes ReadBytesFromTheDevice(
            ref byte[] pu8Data,
            uint u32NoBytes,
            uint u32Timeout)
        {
            // Starts at 0, so if the native call never sets it the result is an empty array.
            uint u32BytesRead = 0;
            var result = ReadBytesFromDevice(
                pu8Data,
                u32NoBytes,
                u32Timeout,
                ref u32BytesRead);

            // The caller's array is replaced by a new one exactly as long as the bytes read. For
            // example, a 512-byte buffer with 17 bytes received comes back as a 17-byte array.
            byte[] pu8Trim = new byte[u32BytesRead];

            // The copy runs whatever the result code is, so on failure the caller still gets
            // whatever partial bytes were reported.
            for (ulong ul = 0; ul < u32BytesRead; ul++)
            {
                pu8Trim[ul] = pu8Data[ul];
            }

            // Reassigning through ref swaps the caller's variable to the trimmed array. Other
            // references to the original buffer keep its full length.
            pu8Data = pu8Trim;

            return result;
        }
    }
}
