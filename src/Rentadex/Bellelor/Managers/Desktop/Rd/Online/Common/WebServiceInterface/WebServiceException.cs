using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    /// <summary>
    /// Raised when a web service call reports failure, carrying the call's result code (usually
    /// WebServiceInterface.WS_ERROR) and the error text the call gave.
    /// </summary>
    public class WebServiceException : Exception
    {
        /// <summary>
        /// A failure found outside a web service call, for example a status read that came back
        /// empty; its result code is WS_ERROR (-1).
        /// </summary>
        public WebServiceException(string message)
            : this(-1, message)
        {
        }

        public WebServiceException(int result, string message)
            : base(message)
        {
            Result = result;
        }

        /// <summary>
        /// The result code the failing call returned.
        /// </summary>
        public int Result { get; }
    }
}
