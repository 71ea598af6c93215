using System;

namespace MRXDataCollector.Event
{
    /// <summary>
    /// OutputEventArgs class sends path of file
    /// </summary>
    public class OutputEventArgs : EventArgs
    {
        /// <summary>
        /// Set once by the constructor but public and writable, so handlers may change it.
        /// </summary>
        public string FilePath;

        /// <summary>
        /// Constructor for OutputEventArgs
        /// </summary>
        /// <param name="filePath">path of file</param>
        public OutputEventArgs(string filePath)
        {
            FilePath = filePath;
        }

    }//OutputEventArgs

    /// <summary>
    /// Only OutputEventHandler carries data, the output file path; the others send plain EventArgs.
    /// </summary>
    public delegate void CancelEventHandler(object source, EventArgs e);
    public delegate void DisplayEventHandler(object source, EventArgs e);
    public delegate void FieldEventHandler(object source, EventArgs e);
    public delegate void FilterEventHandler(object source, EventArgs e);
    public delegate void OutputEventHandler(object source, OutputEventArgs e);
}
