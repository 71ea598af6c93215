using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Threading;

namespace MRXManager.SystemMessageData
{
    /// <summary>
    /// A helper class to consume System Messages in another <see cref="Thread"/> to prevent deadlocks.
    /// </summary>
    internal static class MessageConsumer
    {
        /// <summary>
        /// A field that contains a <see cref="Message"/> collection.
        /// </summary>
        private static readonly ConcurrentQueue<Message> messages = new ConcurrentQueue<Message>();

        /// <summary>
        /// A field that contains a stop signal for the message consumer.
        /// </summary>
        /// <returns>
        /// True if a stop signal is present, otherwise false.
        /// </returns>
        private static bool stopConsuming = true;

        /// <summary>
        /// A struct that is used to carry a messaeg string and the text colour.
        /// </summary>
        private struct Message
        {
            internal string Text { get; }

            internal Color FontColor { get; }

            /// <summary>
            /// The values are fixed at construction because the struct has get-only properties.
            /// </summary>
            internal Message(string text, Color fontColor)
            {
                Text = text;
                FontColor = fontColor;
            }
        }

        /// <summary>
        /// Method to add a message to the <see cref="messages"/> collection.
        /// </summary>
        /// <param name="text">
        /// <see cref="string"/> representing a message to add to the <see cref="messages"/> collection.
        /// </param>
        /// <param name="fontColor">
        /// <see cref="Color"/> representing the text colour.
        /// </param>
        internal static void AddMessage(string text, Color fontColor) => messages.Enqueue(new Message(text, fontColor));

        /// <summary>
        /// Method to start consuming <see cref="Message"/>s in the <see cref="messages"/> collection.
        /// </summary>
        /// <param name="userInterfaceMessageAction">
        /// The <see cref="Action"/> that writes a message to the Message Pad.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when userInterfaceMessageAction is null.
        /// </exception>
        internal static void Start(Action<string, Color> userInterfaceMessageAction)
        {
            if (userInterfaceMessageAction == null)
            {
                throw new ArgumentNullException(nameof(userInterfaceMessageAction));
            }

            // Start blocks the calling thread until Stop is called, so it has to run on a worker
            // thread rather than the user interface thread.
            stopConsuming = false;
            // When the queue is empty this outer loop spins without sleeping, and it keeps polling
            // until stopConsuming becomes true.
            while (!stopConsuming)
            {
                // Checking stopConsuming here as well lets Stop take effect between two messages,
                // and anything still queued is left for a later Start.
                while (!messages.IsEmpty && !stopConsuming)
                {
                    // TryDequeue can fail even after IsEmpty was false, so the loop waits briefly
                    // and checks again instead of using an unset message.
                    if (!messages.TryDequeue(out Message message))
                    {
                        Thread.Sleep(1);
                        continue;
                    }
                    // The action runs on this consumer thread, so it has to marshal its own work
                    // onto the user interface thread.
                    userInterfaceMessageAction(message.Text, message.FontColor);
                }
            }
        }

        /// <summary>
        /// Method to stop the consumption of <see cref="Message"/>s.
        /// </summary>
        internal static void Stop() => stopConsuming = true;
    }
}
