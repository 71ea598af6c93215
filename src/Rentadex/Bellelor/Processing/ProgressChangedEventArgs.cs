using System;

namespace Rentadex.Bellelor.Processing
{
    /// <summary>
    /// Carries the progress of a stream being read or written.
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The handler of a progress change.
        /// </summary>
        public delegate void ProgressChangedEvent(object sender, ProgressChangedEventArgs e);

        public ProgressChangedEventArgs(Progress progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// The bytes done of the stream's length.
        /// </summary>
        public Progress Progress { get; }
    }
}
