using System.IO;

namespace Rentadex.Bellelor.Processing
{
    /// <summary>
    /// A text reader over a ProgressReportingStream that reports, as sender, how far the stream
    /// has been read.
    /// </summary>
    public class ProgressReportingStreamReader : StreamReader
    {
        public ProgressReportingStreamReader(ProgressReportingStream stream)
            : base(stream)
        {
            stream.ProgressChanged += (sender, e) => ProgressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Raised each time the reader takes more bytes from the stream.
        /// </summary>
        public event ProgressChangedEventArgs.ProgressChangedEvent ProgressChanged;
    }
}
