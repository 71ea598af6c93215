using System;
using System.IO;
using System.Net;

namespace Rentadex.Bellelor.Extensions.Syntax
{
    public static class UsingExtensions
    {
        /// <summary>
        /// Extension method for use native keyword for any disposable object.
        /// </summary>
        /// <typeparam name="TDisposable">The type of the T disposable.</typeparam>
        /// <param name="usableObject">The usable object.</param>
        /// <param name="usageAction">The action to be executed as usage.</param>
        public static void Use<TDisposable>(this TDisposable usableObject, Action<TDisposable> usageAction)
            where TDisposable : IDisposable
        {
            // Dispose runs even when the action throws; a null object skips Dispose but is still
            // passed to the action.
            using (usableObject)
            {
                usageAction(usableObject);
            }
        }

        /// <summary>
        /// Extension method for use native keyword for any disposable object.
        /// </summary>
        /// <typeparam name="TDisposable">The type of the T disposable.</typeparam>
        /// <typeparam name="TResult">The type of the T result.</typeparam>
        /// <param name="usableObject">The usable object.</param>
        /// <param name="usageFunction">The function to be executed as usage.</param>
        public static TResult Use<TDisposable, TResult>(this TDisposable usableObject, Func<TDisposable, TResult> usageFunction)
            where TDisposable : IDisposable
        {
            using (usableObject)
            {
                // The result is computed before disposal, so it must not lazily read the object
                // afterwards.
                return usageFunction(usableObject);
            }
        }

        /// <summary>
        /// Helper method for use native keyword for a newly created disposable object.
        /// </summary>
        /// <typeparam name="TDisposable">The type of the T disposable.</typeparam>
        /// <typeparam name="TResult">The type of the T result.</typeparam>
        /// <param name="usageFunction">The function to be executed as usage.</param>
        public static TResult Use<TDisposable, TResult>(Func<TDisposable, TResult> usageFunction) where TDisposable : IDisposable, new()
        {
            // The instance lives only for this call; returning it from the function hands back a
            // disposed object.
            using (var usableObject = new TDisposable())
            {
                return usageFunction(usableObject);
            }
        }

        /// <summary>
        /// Extension method for use native keyword for a stream.
        /// </summary>
        /// <typeparam name="TStream">The type of the stream.</typeparam>
        /// <typeparam name="TResult">The type of the T result.</typeparam>
        /// <param name="stream">The stream.</param>
        /// <param name="usageFunction">The function to be executed as usage.</param>
        public static TResult UseThenClose<TStream, TResult>(this TStream stream, Func<TStream, TResult> usageFunction) where TStream : Stream
        {
            return stream.Use(usableStream =>
            {
                var returnValue = usageFunction(usableStream);
                // Close runs only if the function returns normally; otherwise the enclosing using
                // still disposes the stream. Results must be fully read before this point.
                usableStream.Close();
                return returnValue;
            });
        }

        /// <summary>
        /// Extension method for use native keyword for a stream reader.
        /// </summary>
        /// <typeparam name="TResult">The type of the T result.</typeparam>
        /// <param name="streamReader">The stream reader.</param>
        /// <param name="usageFunction">The function to be executed as usage.</param>
        public static TResult UseThenClose<TResult>(this StreamReader streamReader, Func<StreamReader, TResult> usageFunction)
        {
            return streamReader.Use(usableStreamReader =>
            {
                var returnValue = usageFunction(streamReader);
                // Closing happens after the function returns, so a lazily read result would find
                // the reader closed.
                usableStreamReader.Close();
                return returnValue;
            });
        }

        /// <summary>
        /// Extension method for use native keyword for stream writer.
        /// </summary>
        /// <typeparam name="TStreamWriter">The type of the T stream writer.</typeparam>
        /// <param name="streamWriter">The stream writer.</param>
        /// <param name="usageAction">The action to be executed as usage.</param>
        public static void UseThenClose<TStreamWriter>(this TStreamWriter streamWriter, Action<TStreamWriter> usageAction) where TStreamWriter : StreamWriter
        {
            streamWriter.Use(usableStreamWriter =>
            {
                usageAction(streamWriter);
                // If the action throws, this is skipped and the disposal in Use still releases the
                // writer.
                usableStreamWriter.Close();
            });
        }

        /// <summary>
        /// Extension method for use native keyword for web response.
        /// </summary>
        /// <typeparam name="TResult">The type of the T result.</typeparam>
        /// <param name="webResponse">The web response.</param>
        /// <param name="usageFunction">The function to be executed as usage.</param>
        public static TResult UseThenClose<TResult>(this WebResponse webResponse, Func<WebResponse, TResult> usageFunction)
        {
            // The response is disposed on exit even when the function throws, so the result must
            // not rely on the response stream staying open.
            using (webResponse)
            {
                var returnValue = usageFunction(webResponse);
                webResponse.Close();
                return returnValue;
            }
        }
    }
}
