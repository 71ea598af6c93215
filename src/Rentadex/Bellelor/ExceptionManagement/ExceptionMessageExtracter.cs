using System;
using System.Collections.Generic;

namespace Rentadex.Bellelor.ExceptionManagement
{
    /// <summary>
    /// Builds one message text from an exception and all its inner exceptions.
    /// </summary>
    public static class ExceptionMessageExtracter
    {
        /// <summary>
        /// The messages of the exception and of each inner exception, outermost first, one per
        /// line; with includeStackTrace, each message is followed by its stack trace.
        /// </summary>
        public static string GetFullExceptionMessage(this Exception exception, bool includeStackTrace)
        {
            var messages = new List<string>();
            for (var currentException = exception; currentException != null; currentException = currentException.InnerException)
            {
                messages.Add(includeStackTrace && currentException.StackTrace != null
                    ? currentException.Message + Environment.NewLine + currentException.StackTrace
                    : currentException.Message);
            }

            return string.Join(Environment.NewLine, messages);
        }
    }
}
