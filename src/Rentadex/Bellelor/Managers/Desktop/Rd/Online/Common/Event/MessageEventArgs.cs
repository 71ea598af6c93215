/*
 * Event arguments carrying a sent message, whether sending succeeded, and a ready-made status line
 * for handlers.
 */
using System;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Event
{
    public class MessageEventArgs : EventArgs
    {
        public MessageObject MessageObject{ get; }
        public bool WasSuccessful{ get; }
        public string SendingStatus { get; }

        public MessageEventArgs(MessageObject messageObject, bool wasSuccessful)
        {
            MessageObject = messageObject;
            WasSuccessful = wasSuccessful;
            // Reads messageObject.To, so messageObject must not be null. For example, To "x" with
            // wasSuccessful false gives "Error Sending Message to: x".
            SendingStatus = wasSuccessful ? "Message Sent Successfully to: " + messageObject.To : "Error Sending Message to: " + messageObject.To;
        }
    }
}
