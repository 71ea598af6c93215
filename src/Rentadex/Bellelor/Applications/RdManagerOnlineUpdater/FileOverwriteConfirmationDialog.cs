using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;

namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    /// <summary>
    /// Asks whether files already in the download folders may be overwritten by the download.
    /// ShowDialog answers Yes (overwrite them) or No (keep them and download the others only).
    /// </summary>
    public partial class FileOverwriteConfirmationDialog : Form
    {
        private IEnumerable<string> filePaths = Enumerable.Empty<string>();

        public FileOverwriteConfirmationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The full paths of the files that would be overwritten.
        /// </summary>
        public IEnumerable<string> FilePaths
        {
            get => filePaths;
            set
            {
                filePaths = (value ?? Enumerable.Empty<string>()).ToArray();
                filePathsListBox.Items.Clear();
                filePathsListBox.Items.AddRange(filePaths.Select(Path.GetFullPath).Cast<object>().ToArray());
            }
        }

        private void FileOverwriteConfirmationDialog_Load(object sender, EventArgs e)
        {
            Text = LanguageData.Instance.GetTagFromName(
                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.FileOverwriteConfirmationDialog.Text",
                "Overwrite Files?");
            questionLabel.Text = LanguageData.Instance.GetTagFromName(
                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.FileOverwriteConfirmationDialog.QuestionLabel.Text",
                "The following files have already been downloaded. Do you want to overwrite them?");
            yesButton.Text = LanguageData.Instance.GetTagFromName(
                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.FileOverwriteConfirmationDialog.YesButton.Text",
                "Yes");
            noButton.Text = LanguageData.Instance.GetTagFromName(
                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.FileOverwriteConfirmationDialog.NoButton.Text",
                "No");
        }
    }
}
