namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms
{
    /// <summary>
    /// A modal window that shows the progress of work running behind it: a title and a status line
    /// that the work updates as it goes.
    /// </summary>
    public interface IModalProgressReporter
    {
        /// <summary>
        /// The window's title.
        /// </summary>
        string Text { set; }

        /// <summary>
        /// The line that says what the work is doing now.
        /// </summary>
        string StatusText { get; set; }
    }
}
