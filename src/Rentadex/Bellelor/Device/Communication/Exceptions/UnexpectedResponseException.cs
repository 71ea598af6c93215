using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Device.Communication.Exceptions
{
    /// <summary>
    /// The exception that is thrown when an unexpected response returned from device.
    /// </summary>
    [Serializable]
    public class UnexpectedResponseException : Exception
    {
        /// <summary>
        /// The command that was sent to device that generated the unexpected response.
        /// </summary>
        public string Command { get; }

        /// <summary>
        /// The unexpected response from device.
        /// </summary>
        public CommandAsciiResponse CommandResponse { get; }

        #region Constructors (4)

        /// <summary>
        /// Initializes the exception class to a specific error message, an
        /// inner (nested) exception to be handled subsequently, the command
        /// that was sent to the device, and the unexpected response that was
        /// returned from the device.
        /// <param name="command">
        /// The command that was sent to device that generated the unexpected response.
        /// </param>
        /// <param name="commandResponse">
        /// The unexpected response from device.
        /// </param>
        /// <param name="message">
        /// Additional information on the specific exceptional occurrence.
        /// </param>
        /// <param name="inner">
        /// An inner (nested) exception to be handled subsequently.
        /// </param>
        /// </summary>

        public UnexpectedResponseException(string command, CommandAsciiResponse commandResponse,
            string message, Exception inner) : base(message, inner)
        {
            // Every public constructor chains to this one, so this is the only place Command and
            // CommandResponse are set. Neither is checked for null. The three-argument form passes
            // a null inner exception. The two-argument form builds its message from the command in
            // quotes, then the response's string form, on separate CRLF lines. A null command or
            // response shows there as empty text.
            Command = command;
            // The deserialization constructor does not pass through here, so on an instance built
            // from serialized data both properties stay null.
            CommandResponse = commandResponse;
        }

        /// <summary>
        /// Initializes the exception class to a specific error message, the
        /// command that was sent to the device, and the unexpected response that
        /// was returned from the device.
        /// <param name="command">
        /// The command that was sent to device that generated the unexpected response.
        /// </param>
        /// <param name="commandResponse">
        /// The unexpected response from device.
        /// </param>
        /// <param name="message">
        /// Additional information on the specific exceptional occurrence.
        /// </param>
        /// </summary>
        public UnexpectedResponseException(string command, CommandAsciiResponse commandResponse,
            string message) : this(command, commandResponse, message, null)
        { }

        /// <summary>
        /// Initializes the exception class to a generic error message, the
        /// command that was sent to the device, and the unexpected response that
        /// was returned from the device.
        /// <param name="command">
        /// The command that was sent to device that generated the unexpected response.
        /// </param>
        /// <param name="commandResponse">
        /// The unexpected response from device.
        /// </param>
        /// </summary>
        public UnexpectedResponseException(string command, CommandAsciiResponse commandResponse) :
            this(command, commandResponse,
                $"The device did not return an expected response to the command it was sent.\r\n{nameof(Command)}: \"{command}\"\r\n{commandResponse}")
        { }

        /// <summary>Constructor for deserialization.</summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected UnexpectedResponseException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        #endregion Constructors
    }
}
