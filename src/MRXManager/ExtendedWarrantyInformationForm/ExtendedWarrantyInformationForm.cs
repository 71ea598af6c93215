using System;
using System.Diagnostics;
using System.Windows.Forms;
using MRXManager.SystemMessageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;

namespace MRXManager.ExtendedWarrantyInformationForm
{
    using SystemMessageData = MRXManager.SystemMessageData.SystemMessageData;

    /// <summary>
    /// Extended Warranty Information Form.
    /// </summary>
    public partial class ExtendedWarrantyInformationForm : Form
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedWarrantyInformationForm"/> class.
        /// </summary>
        public ExtendedWarrantyInformationForm()
        {
            this.InitializeComponent();
        }
        #endregion
        #region Events

        /// <summary>
        /// Extended Warrant Information Form Load event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ExtendedWarrantyInformationForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Texts are applied at Load so that the auto-sized message label has its
                // translated size before the form is first shown.
                this.SetLanguages(this, new EventArgs());
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("ExtendedWarrantyInformationForm.ExtendedWarrantyInformationForm_Load", ex);
            }
        }
        #endregion
        #region Methods


        /// <summary>
        /// Sets the languages.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                //Title
                this.Text = LanguageData.Instance.GetTagFromName("MRXManager.ExtendedWarrantyInformationForm.Text", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);

                this.mOkButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.ExtendedWarrantyInformationForm.OkButton.Text", "OK");
                this.mBellelorWarrantyStatementLinkLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.ExtendedWarrantyInformationForm.BellelorWarrantyStatementLinkLabel.Text", "Bellelor Warranty Statement");
                // The label auto-sizes, so its text must be set before its Size is read below.
                this.mMessageLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.ExtendedWarrantyInformationForm.Information", "Customers can extend the standard 1 year warranty on their unit" + Environment.NewLine + "to 3 years by registering within 3 months of Purchase." + Environment.NewLine + Environment.NewLine + "Please note registration is free");

                
                // The form only grows to fit the message and never shrinks. For example, a 400 by
                // 60 label on a 441 by 163 form gives 450 by 163.
                int temporaryWidth = Math.Max(this.mMessageLabel.Size.Width + 50, this.Size.Width);
                int temporaryHeight = Math.Max(this.mMessageLabel.Size.Height + 100, this.Size.Height);
                this.Size = new System.Drawing.Size(temporaryWidth, temporaryHeight);

            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("ExtendedWarrantyInformationForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// Handles the LinkClicked event of the mBellelorWarrantyStatementLinkLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void mBellelorWarrantyStatementLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens Languages\<current language>\RDManagerWarranty.pdf under the registered
                // application folder with its associated program. A language without that file
                // fails here.
                var process = new Process
                {
                    StartInfo = new ProcessStartInfo(System.IO.Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), "Languages", LanguageData.Instance.CurrentLanguage, "RDManagerWarranty.pdf"))
                };
                process.Start();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("ExtendedWarrantyInformationForm.mBellelorWarrantyStatementLinkLabel_LinkClicked", ex);
                // The failure is reported in the system message panel rather than a dialog,
                // followed by a divider.
                string temporaryMessage = LanguageData.Instance.GetTagFromName("MRXManager.ExtendedWarrantyInformationForm.ErrorReadingWarrantyStatement", "Error Reading Warranty Statement");
                SystemMessageData.Instance.Text(temporaryMessage, SystemMessageData.Message.Error);
                SystemMessageData.Instance.Divider(SystemMessageData.Message.Error);
            }
        }

        /// <summary>
        /// Handles the Click event of the mOkButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mOkButton_Click(object sender, EventArgs e)
        {
            // The button also has DialogResult Cancel and is the AcceptButton, so Enter closes the
            // form and a modal caller sees Cancel.
            this.Close();
        }
        #endregion
    }
}
