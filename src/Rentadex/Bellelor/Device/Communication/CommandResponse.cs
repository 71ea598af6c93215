/*
 * Generic immutable result of a device command: codes for the command as a whole, per-step USB
 * codes, the typed response message and an optional device error. Json.NET rebuilds it through the
 * constructor. Equality is by value over all four members, with the response codes compared in
 * order. The operators route through Equals after handling a null left operand.
 * CommandAsciiResponse derives from it with a string message.
 */
#region Using Directives

#region .NET Namespaces

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

#region Rentadex Namespaces

using Rentadex.Bellelor.Device.Communication.ErrorCodes;

using Rentadex.Bellelor.ExceptionManagement.Exceptions;

#endregion

#region Others' Namespaces

using Newtonsoft.Json;

#endregion

#endregion

namespace Rentadex.Bellelor.Device.Communication
{
    public class CommandResponse<TResponse> : IEquatable<CommandResponse<TResponse>>
    {
        #region Static Members

        /// <summary>
        /// A null left operand equals only a null right operand; otherwise Equals returns false for
        /// a null right operand.
        /// </summary>
        public static bool operator ==(CommandResponse<TResponse> left, CommandResponse<TResponse> right) => (left is null) ? (right is null) : left.Equals(right);

        public static bool operator !=(CommandResponse<TResponse> left, CommandResponse<TResponse> right) => !(left == right);

        #endregion

        #region Instance Properties

        [System.ComponentModel.DisplayName("Command Response Codes")]
        public UsbErrorCodes CommandResponseCodes { get; }

        [System.ComponentModel.DisplayName("Response Codes")]
        public IEnumerable<UsbErrorCodes> ResponseCodes { get; }

        [System.ComponentModel.DisplayName("Response Message")]
        public TResponse ResponseMessage { get; }

        [System.ComponentModel.DisplayName("Device Response Error")]
        public DeviceResponseError? DeviceResponseError { get; }

        #endregion

        #region Constructors

        [JsonConstructor()]
        public CommandResponse(UsbErrorCodes commandResponseCodes, IEnumerable<UsbErrorCodes> responseCodes, TResponse responseMessage, DeviceResponseError? deviceResponseError)
        {
            this.CommandResponseCodes = commandResponseCodes;
            this.ResponseCodes = responseCodes;
            this.ResponseMessage = responseMessage;
            this.DeviceResponseError = deviceResponseError;
        }

        #endregion

        #region Overrides of Object

        public bool Equals(CommandResponse<TResponse> other)
        {
            // Every clause is null-aware. The ResponseCodes sequences must both be null or match
            // element by element in order. The message is compared with the type's default
            // comparer. The nullable device errors must both be absent or hold the same value.
            var result = !(other is null) && (this.CommandResponseCodes.Equals(other.CommandResponseCodes)) &&
                         ((this.ResponseCodes == null) ? (other.ResponseCodes == null) : (other.ResponseCodes != null && this.ResponseCodes.SequenceEqual(other.ResponseCodes))) &&
                         (EqualityComparer<TResponse>.Default.Equals(this.ResponseMessage, other.ResponseMessage)) &&
                         ((this.DeviceResponseError == null) ? (other.DeviceResponseError == null) : this.DeviceResponseError.Equals(other.DeviceResponseError));

            return result;
        }

        /// <summary>
        /// A derived instance such as CommandAsciiResponse passes the pattern test and is compared
        /// on these members alone. Any other object falls to reference equality, which is false
        /// here.
        /// </summary>
        public override bool Equals(object obj) => obj is CommandResponse<TResponse> commandResponse ? this.Equals(commandResponse) : base.Equals(obj);

        public override int GetHashCode()
        {
            var commandResponseCodesHashCode = this.CommandResponseCodes.GetHashCode();
            // XOR over the element hashes ignores order, yet it still agrees with the ordered
            // comparison because equal sequences always give equal XORs. A null ResponseCodes
            // makes this value null.
            var responseCodesHashCode = this.ResponseCodes?.Select(item => item.GetHashCode()).Aggregate(0, (hashCode1, hashCode2) => hashCode1 ^ hashCode2);
            var result = (commandResponseCodesHashCode ^ responseCodesHashCode) ?? (EqualityComparer<TResponse>.Default.GetHashCode(this.ResponseMessage) ^ this.DeviceResponseError?.GetHashCode());

            return result.GetValueOrDefault();
        }

        #endregion
    }
}
