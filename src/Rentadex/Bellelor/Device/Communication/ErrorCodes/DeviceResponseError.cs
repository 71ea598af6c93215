using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace Rentadex.Bellelor.Device.Communication.ErrorCodes
{
    /// <summary>
    /// Defines possible device error codes received as a bad response to a command
    /// </summary>
    public enum DeviceResponseError : int
    {
        /// <summary>
        /// SyntaxError
        /// </summary>
        [Display(Name = "Syntax Error")]
        SyntaxError,

        /// <summary>
        /// Incorrect Number of Parameters
        /// </summary>
        [Display(Name = "Incorrect Number of Parameters")]
        IncorrectNumberOfParameters,

        /// <summary>
        /// Command Not Found
        /// </summary>
        [Display(Name = "Command Not Found")]
        CommandNotFound,

        /// <summary>
        /// Command Not Available
        /// </summary>
        [Display(Name = "Command Not Available")]
        CommandNotAvailable = 7,

        /// <summary>
        /// Unknown Command
        /// </summary>
        [Display(Name = "Unknown Command")]
        UnknownCommand,

        /// <summary>
        /// Bad Parameter
        /// </summary>
        [Display(Name = "Bad Parameter")]
        BadParameter,

        /// <summary>
        /// Invalid Key
        /// </summary>
        [Display(Name = "Invalid Key")]
        InvalidKey,

        /// <summary>
        /// Attribute Not Supported
        /// </summary>
        [Display(Name = "Attribute Not Supported")]
        AttributeNotSupported,

        /// <summary>
        /// Attribute Not Implemented
        /// </summary>
        [Display(Name = "Attribute Not Implemented")]
        AttributeNotImplemented,

        /// <summary>
        /// Authentication Required
        /// </summary>
        [Display(Name = "Authentication Required")]
        AuthenticationRequired,

        /// <summary>
        /// RESPONSE_BUFFER_OVERFLOW
        /// </summary>
        [Display(Name = "Response Buffer Overflow")]
        ResponseBufferOverflow = 100

    }
}
