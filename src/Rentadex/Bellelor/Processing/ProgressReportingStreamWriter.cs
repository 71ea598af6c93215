using System.IO;

namespace Rentadex.Bellelor.Processing
{
    /// <summary>
    /// A text writer over a ProgressReportingStream that reports, as sender, how far the stream
    /// has been written. It flushes after each write, so the progress follows the text written.
    /// </summary>
    public class ProgressReportingStreamWriter : StreamWriter
    {
        public ProgressReportingStreamWriter(ProgressReportingStream stream)
            : base(stream)
        {
            AutoFlush = true;
            stream.ProgressChanged += (sender, e) => ProgressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Raised each time written text reaches the stream.
        /// </summary>
        public event ProgressChangedEventArgs.ProgressChangedEvent ProgressChanged;
    }
}
