namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    /// <summary>
    /// The recipient a message was sent to, as reported back to the sender.
    /// </summary>
    public class MessageObject
    {
        /// <summary>
        /// The user name (e-mail address) of the recipient.
        /// </summary>
        public string To { get; }
    }
}
