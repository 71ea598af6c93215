namespace Rentadex.Bellelor.Processing
{
    /// <summary>
    /// How far a piece of work has gone: so many units done of so many in all.
    /// </summary>
    public class Progress
    {
        public Progress(long currentProgress, long totalProgress)
        {
            CurrentProgress = currentProgress;
            TotalProgress = totalProgress;
        }

        /// <summary>
        /// The units done so far.
        /// </summary>
        public long CurrentProgress { get; }

        /// <summary>
        /// The units in all.
        /// </summary>
        public long TotalProgress { get; }

        /// <summary>
        /// The share done, from 0 to 100; 0 while the total is unknown (0).
        /// </summary>
        public decimal CurrentProgressPercentage
        {
            get
            {
                return TotalProgress == 0 ? 0m : CurrentProgress * 100m / TotalProgress;
            }
        }
    }
}
