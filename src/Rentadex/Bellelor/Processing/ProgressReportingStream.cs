using System;
using System.IO;

namespace Rentadex.Bellelor.Processing
{
    /// <summary>
    /// Passes reads and writes on to another stream and reports, after each, how many bytes of
    /// the stream's length have gone through. The length is the inner stream's, unless SetLength
    /// has named the total expected, as a writer does before writing: SetLength does not change
    /// the inner stream.
    /// </summary>
    public class ProgressReportingStream : Stream
    {
        private readonly Stream mInnerStream;
        private long? mExpectedLength;
        private long mPosition;

        public ProgressReportingStream(Stream innerStream)
        {
            mInnerStream = innerStream ?? throw new ArgumentNullException(nameof(innerStream));
        }

        /// <summary>
        /// Raised after each read or write that moved some bytes.
        /// </summary>
        public event ProgressChangedEventArgs.ProgressChangedEvent ProgressChanged;

        public override bool CanRead => mInnerStream.CanRead;

        public override bool CanSeek => mInnerStream.CanSeek;

        public override bool CanWrite => mInnerStream.CanWrite;

        public override long Length => mExpectedLength ?? mInnerStream.Length;

        public override long Position
        {
            get { return mInnerStream.CanSeek ? mInnerStream.Position : mPosition; }
            set { mInnerStream.Position = value; }
        }

        public override void Flush()
        {
            mInnerStream.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var read = mInnerStream.Read(buffer, offset, count);
            Report(read);
            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            mInnerStream.Write(buffer, offset, count);
            Report(count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return mInnerStream.Seek(offset, origin);
        }

        /// <summary>
        /// Names the total number of bytes expected to go through, for the progress.
        /// </summary>
        public override void SetLength(long value)
        {
            mExpectedLength = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mInnerStream.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Report(int count)
        {
            if (count <= 0)
            {
                return;
            }
            mPosition += count;
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(new Progress(Position, Length)));
        }
    }
}
