/*
 * Sends each status message two ways: it writes the raw text to the system message log, then
 * queues the text with a colour chosen by message kind. MessageConsumer later passes the queued
 * text and colour to the user interface. Queued messages are delivered only while
 * MessageConsumer.Start is looping.
 */
using System.Drawing;
using MRXManager.SystemMessageLog;

namespace MRXManager.SystemMessageData
{
    public class SystemMessageData
    {
        public enum Message
        {
            Information,
            Warning,
            Error,
            Success,
            Working
        }

        /// <summary>
        /// The colour fields are static, so this shared instance and any other instance pick the
        /// same colours.
        /// </summary>
        public static SystemMessageData Instance { get; } = new SystemMessageData();

        private static readonly MessagePadInformationColors messagePadInformationColors = MessagePadInformationColors.Default;
        private static readonly MessagePadWarningColors messagePadWarningColors = MessagePadWarningColors.Default;
        private static readonly MessagePadErrorColors messagePadErrorColors = MessagePadErrorColors.Default;

        public void Text(string text, Message message)
        {
            MRXManager.SystemMessageLog.SystemMessageLog.Instance.Write(text);

            string messageText = text;
            Color? fontColor = null;

            // Success and Working use the information colour. An enum value outside the five named
            // members matches no case and leaves fontColor null, so it is queued with the empty
            // default Color.
            switch (message)
            {
                case Message.Information:
                case Message.Success:
                case Message.Working:
                    fontColor = messagePadInformationColors.MessagePadInformationColour;
                    break;
                case Message.Warning:
                    fontColor = messagePadWarningColors.MessagePadWarningColour;
                    break;
                case Message.Error:
                    fontColor = messagePadErrorColors.MessagePadErrorColour;
                    break;
            }
            MessageConsumer.AddMessage(messageText, fontColor ?? default(Color));
        }

        public void Divider(Message message)
        {
            // The divider goes through Text, so it is also logged and coloured like a message of
            // the given kind.
            Text("..........................................................................", message);
        }
    }
}
