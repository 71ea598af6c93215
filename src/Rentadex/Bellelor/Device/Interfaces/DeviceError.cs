namespace Rentadex.Bellelor.Device.Interfaces
{
    using Newtonsoft.Json;


    /// <summary>
    /// Records details concerning a single error that occurred during the initial start-up process.
    /// </summary>
    public struct DeviceError
    {
        /// <summary>
        /// <para>
        /// The type of error. Bit 7 = base misconfigured, Bit 6 = locator
        /// communication failure (boot page failure) and Bit 5 = other
        /// (any 'NI' (not installed) items, invalid settings, code
        /// failure, etc.)
        /// </para>
        /// 
        /// <para>"ET"</para>
        /// </summary>
        /// <remarks>
        /// Currently, our <see cref="DeviceErrorType"/> type only includes the <see langword="enum"/> members:
        /// <list type="bullet">
        /// <item><see cref="DeviceErrorType.Other"/></item>
        /// <item><see cref="DeviceErrorType.LocatorCommunication"/></item>
        /// <item><see cref="DeviceErrorType.BaseOrDisplayConfiguration"/></item>
        /// </list>
        /// 
        /// This is for forward compatibility.
        /// </remarks>
        public DeviceErrorType ErrorType { get; }

        /// <summary>
        /// <para>
        /// Error type code.
        /// </para>
        /// 
        /// <para>"EC"</para>
        /// </summary>
        /// <remarks>
        /// Our Firmware Developers currently do not specify the various
        /// <see cref="ErrorType"/>-dependent return values; hence, this remains an
        /// <see langword="int"/> instead of an
        /// <see langword="enum"/>.
        /// </remarks>
        public int Code { get; }

        /// <summary>
        /// <para>
        /// Error type display message.
        /// </para>
        /// 
        /// <para>"EM"</para>
        /// </summary>
        public string Message { get; }



        /// <summary>
        /// Json.NET binds the read-only properties through this constructor by matching parameter
        /// names to property names, so renaming either side breaks deserialization. No value is
        /// checked, and message may be null.
        /// </summary>
        [JsonConstructor]
        public DeviceError(DeviceErrorType errorType, int code, string message)
            => (ErrorType, Code, Message)
                = (errorType, code, message);
    }
}
