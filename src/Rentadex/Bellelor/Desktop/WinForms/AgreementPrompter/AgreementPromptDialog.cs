using System;
using System.Windows.Forms;

namespace Rentadex.Bellelor.Desktop.WinForms.AgreementPrompter
{
    /// <summary>
    /// Shows an agreement held in a rich-text file and asks the user to accept or decline it.
    /// <see cref="Form.ShowDialog()"/> returns <see cref="DialogResult.OK"/> only when the user
    /// clicks the accept button; the decline button, Escape and the close box all return
    /// <see cref="DialogResult.Cancel"/>.
    /// </summary>
    public partial class AgreementPromptDialog : Form
    {
        #region Private Class Member Variables

        private string mAgreementFilePath;

        #endregion

        #region Public Properties

        public string AcceptButtonText
        {
            get
            {
                return this.mAcceptButton.Text;
            }

            set
            {
                this.mAcceptButton.Text = value;
            }
        }

        public string DeclineButtonText
        {
            get
            {
                return this.mDeclineButton.Text;
            }

            set
            {
                this.mDeclineButton.Text = value;
            }
        }

        /// <summary>
        /// The rich-text (RTF) file that holds the agreement. It is read when the dialog is shown,
        /// so a dialog that is never shown never touches the file.
        /// </summary>
        public string AgreementFilePath
        {
            get
            {
                return this.mAgreementFilePath;
            }

            set
            {
                this.mAgreementFilePath = value;
            }
        }

        #endregion

        #region Public Constructors

        public AgreementPromptDialog()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Loads the agreement text. A missing or unreadable file throws here rather than showing
        /// an agreement the user cannot read.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.mAgreementRichTextBox.LoadFile(this.mAgreementFilePath, RichTextBoxStreamType.RichText);

            base.OnLoad(e);
        }

        #endregion
    }
}
