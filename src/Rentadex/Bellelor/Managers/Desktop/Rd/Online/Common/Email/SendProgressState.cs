/*
 * Carries the outcome of sending one email by pairing the message with any exception and a status
 * line that is built once, at construction.
 */
using System;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;


namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email
{
    public struct SendProgressState
    {
        #region Properties

        public EmailObject EmailObject { get; }

        public Exception Exception { get; }

        public string SendingStatus { get; }

        #endregion  //  Properties

        #region Constructors

        public SendProgressState(EmailObject emailObject, Exception exception)
        {
            EmailObject = emailObject;
            Exception = exception;
            // A null exception counts as success, and both texts name the recipient from the
            // message's To value.
            SendingStatus = (exception == null) ? $"Message Sent Successfully to: {emailObject.To}" : $"Error Sending Message to: {emailObject.To}";
        }

        /// <summary>
        /// Passing no exception makes the status read as sent.
        /// </summary>
        public SendProgressState(EmailObject emailObject) : this(emailObject, null) {}

        #endregion  //  Constructors
    }
}
