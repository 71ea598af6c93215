/*
 * Shows a disclaimer and collects the operator's name, job title and ID. Load localizes the texts,
 * fills the three boxes from MRXRegistry, and enables Accept only while all three are non-empty;
 * each box's TextChanged handler repeats that check. Closing the form by any route writes the
 * three boxes back to MRXRegistry. The caller tells the outcome apart by DialogResult, which the
 * designer sets to OK on Accept and Cancel on Cancel.
 */
using System;
using System.Windows.Forms;

using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification;
using Rentadex.Bellelor.Reflection;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;

namespace MRXManager.EcertDisclaimerForm
{
	public partial class EcertDisclaimerForm : Form
	{
        public EcertDisclaimerForm()
        {            
            InitializeComponent();
        }

        // -----------------------------------------------------------------------------
        //
        // Just before the form is visible to the user
        //
        // -----------------------------------------------------------------------------
        private void EcertDisclaimerForm_Load(object sender, EventArgs e)
        {            
            try
            {
                // Runs first, so the form is sized to the localized message before the boxes are
                // filled.
                SetLanguages(this, new EventArgs());

                String szUser = String.Empty;
                // Each value starts as String.Empty and is filled through ref; if the registry
                // leaves it unchanged, the box stays empty and Accept stays disabled.
                MRXRegistry.Instance.GetOperatorName(ref szUser);
                // Assigning Text fires the TextChanged handlers, which test Accept while later
                // boxes may still be empty; the check after all three settles the final state.
                mUserNameRichTextBox.Text = szUser;

                String szUserTitle = String.Empty;
                MRXRegistry.Instance.GetOperatorTitle(ref szUserTitle);
                mUserTitleRichTextBox.Text = szUserTitle;

                String szUserId = String.Empty;
                MRXRegistry.Instance.GetOperatorID(ref szUserId);
                mUserIdRichTextBox.Text = szUserId;

                // Example: name and title loaded but ID empty gives false, so the operator must
                // type an ID before Accept can be pressed.
                mAcceptButton.Enabled = ((mUserNameRichTextBox.Text.Length > 0) && (mUserTitleRichTextBox.Text.Length > 0) && (mUserIdRichTextBox.Text.Length > 0));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "EcertDisclaimerForm.EcertDisclaimerForm_Load", ex );
            }            
        }

        // -----------------------------------------------------------------------------
        //
        // Display the appropriate user interface elements in the specified language
        //
        // -----------------------------------------------------------------------------
        private void SetLanguages(object sender, EventArgs e)
        {
            // Computed outside the try, so an exception here is not logged by this method and goes
            // to the caller's catch, which for Load is EcertDisclaimerForm_Load's handler.
            String szTagName = EnumExtensions.GetEnumDisplayName(Ecert.EcertTrademark);

            try
            {
                // szTagName is spliced into the default texts passed as the second argument.
                Text = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.Text", szTagName + " Disclaimer and User Details");
                
                mAcceptButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.AcceptButton.Text", "Accept");
                mCancelButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.CancelButton.Text", "Cancel");

                mAcceptLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.AcceptLabel.Text", "Note: By selecting Accept you agree to these terms of use");
                mUserLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.UserLabel.Text", "User");
                mUserTitleLable.Text = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.UserTitleLable.Text", "Job Title");
                mUserIdLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.UserIdLabel.Text", "Employee ID");

                // The default message is many lines joined by Environment.NewLine, with blank
                // lines from doubled newlines; the label is AutoSize, so its size follows
                // whichever text is shown.
                mMessageLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.EcertDisclaimer", szTagName + " provides a fast, thorough and convenient test of the key locating circuitry within a locator, and validates" + Environment.NewLine +
                                                                                                                            "the results against the original factory calibration using an internet connection to Bellelor." + Environment.NewLine +
                                                                                                                            szTagName + " does not perform a complete functional check, or check the mechanical integrity of the unit" + Environment.NewLine +
                                                                                                                            "under test including operation of the controls and LCD screen." + Environment.NewLine +
                                                                                                                            Environment.NewLine +
                                                                                                                            "Under the " + szTagName + " program, Bellelor cannot accept responsibility for validating these aspects of a locator." + Environment.NewLine +
                                                                                                                            "The operator should ensure that these aspects are thoroughly checked for damage or issues before use." + Environment.NewLine +
                                                                                                                            "A Bellelor Approved service centre should be able to assist in this respect." + Environment.NewLine +                                                                                                                            
                                                                                                                            Environment.NewLine +
                                                                                                                            "Enter Your Details Below and Press Accept to Proceed or Cancel" );
                
                String szAcceptToolTipText = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.AcceptButton.ToolTipText", "Accept Terms of Disclaimer");
                mToolTip.SetToolTip(mAcceptButton, szAcceptToolTipText);
                
                String szCancelToolTipText = LanguageData.Instance.GetTagFromName("MRXManager.EcertDisclaimerForm.CancelButton.ToolTipText", "Cancel Operation");
                mToolTip.SetToolTip(mCancelButton, szCancelToolTipText);
                
                // Grows the form to fit the label and never shrinks it: with a label of 900 by 240
                // and a form of 1024 by 416, width stays 1024 and height becomes max(440, 416) =
                // 440.
                int iWidth = Math.Max(mMessageLabel.Size.Width + 50, Size.Width);
                int iHeight = Math.Max(mMessageLabel.Size.Height + 200, Size.Height);
                Size = new System.Drawing.Size(iWidth, iHeight);
            }
            catch (Exception ex)
            {                
                ExceptionLog.Instance.Write( "EcertDisclaimerForm.SetLanguages", ex );
            }            
        }

        /// <summary>
        /// All three TextChanged handlers run the same test, so Accept turns on only when no box is
        /// empty; a box holding only spaces still counts as filled.
        /// </summary>
        private void mUserNameRichTextBox_TextChanged( object sender, EventArgs e )
        {
            try
            {               
                mAcceptButton.Enabled = ((mUserNameRichTextBox.Text.Length > 0) && (mUserTitleRichTextBox.Text.Length > 0) && (mUserIdRichTextBox.Text.Length > 0));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "EcertDisclaimerForm.mUserNameRichTextBox_TextChanged", ex );
            }
        }

        private void mUserTitleRichTextBox_TextChanged( object sender, EventArgs e )
        {
            try
            {
                mAcceptButton.Enabled = ((mUserNameRichTextBox.Text.Length > 0) && (mUserTitleRichTextBox.Text.Length > 0) && (mUserIdRichTextBox.Text.Length > 0));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "EcertDisclaimerForm.mUserTitleRichTextBox_TextChanged", ex );
            }
        }

        private void mUserIdRichTextBox_TextChanged( object sender, EventArgs e )
        {
            try
            {
                mAcceptButton.Enabled = ((mUserNameRichTextBox.Text.Length > 0) && (mUserTitleRichTextBox.Text.Length > 0) && (mUserIdRichTextBox.Text.Length > 0));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "EcertDisclaimerForm.mUserIdRichTextBox_TextChanged", ex );
            }
        }

        /// <summary>
        /// Runs for Accept, Cancel and any other close, so the boxes' current text, empty or not,
        /// is written back each time the form closes.
        /// </summary>
        private void EcertDisclaimerForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            try
            {                
                String szUserName = mUserNameRichTextBox.Text;
                MRXRegistry.Instance.SetOperatorName(szUserName);

                String szUserTitle = mUserTitleRichTextBox.Text;
                MRXRegistry.Instance.SetOperatorTitle(szUserTitle);

                String szUserID = mUserIdRichTextBox.Text;
                MRXRegistry.Instance.SetOperatorID(szUserID);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "EcertDisclaimerForm.EcertDisclaimerForm_FormClosing", ex );
            }
        }

        /// <summary>
        /// The designer's DialogResult of Cancel already ends a dialog-shown form; Close also
        /// closes it when it is shown modelessly.
        /// </summary>
        private void mCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Accept can only be clicked while enabled, so by here all three boxes hold text; the
        /// values reach the registry in FormClosing.
        /// </summary>
        private void mAcceptButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
