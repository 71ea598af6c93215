/*
 * Writes export progress to a modal dialog, putting row counts and a combined percentage in its
 * text and the message in its status.
 */
using Rentadex.Bellelor.Processing;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms
{
    public static class ModalProgressFunctions
    {
        public static void ReportXlsxExportProgressToModalDialog(IModalProgressReporter modalDialog, Progress progressStagesProgress, Progress rowsProgress, string statusMessage)
        {
            // Example: stage 50%, rows 40% and 2 stages give 50 + 40/2 = 70%.
            modalDialog.Text = string.Format("Row {0} of {1} ({2:0.###}%)", rowsProgress.CurrentProgress, rowsProgress.TotalProgress, (progressStagesProgress.CurrentProgressPercentage + rowsProgress.CurrentProgressPercentage / (decimal)progressStagesProgress.TotalProgress));
            modalDialog.StatusText = statusMessage;
        }
    }
}
