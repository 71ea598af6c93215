/*
 * Shows a disclaimer on radio-licensing limits for the red power marker locate mode, with Accept
 * and Cancel buttons. When the form loads, SetLanguages replaces the title, button texts, note,
 * message and tooltips with translated text looked up by key in LanguageData. Where no translation
 * exists, built-in English text is used instead. The form is then enlarged to fit the message.
 * Both buttons simply close the form; the caller learns the user's choice from each button's
 * DialogResult, OK for Accept and Cancel for Cancel. Any failure while translating is logged, and
 * the texts set up to that point stay.
 */
#region MarkerDisclaimerForm

using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;

#endregion

namespace MRXManager.MarkerDisclaimerForm
{
    /// <summary>
    /// Summary description for MarkerDisclaimerForm.
    /// </summary>
    public class MarkerDisclaimerForm : Form
    {
        #region Variables

        /// <summary>
        /// The container owns mToolTip, so disposing it in Dispose also releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel mButtonPanel;
        private Label mAcceptLabel;
        private Button mAcceptButton;
        private Button mCancelButton;
        private Label mMessageLabel;
        private ToolTip mToolTip;

        #endregion

        #region Construction / Creation

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MarkerDisclaimerForm()
        {
            InitializeComponent();   
        }

        #endregion

        #region Local Events

        /// <summary>
        /// MarkerDisclaimerForm_Load Event 
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void MarkerDisclaimerForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs from Load, so all texts and the final size are in place before the form is
                // first shown.
                SetLanguages(this, new EventArgs());
            }
            catch (Exception exception)
            {
                // Log Exception
                ExceptionLog.Instance.Write("MarkerDisclaimerForm.MarkerDisclaimerForm_Load", exception);
            }
        }
               
        /// <summary>
        /// A method to set the languages of the selected form
        /// </summary>
        /// <param name="sender">a reference to the sender</param>
        /// <param name="e">An array of arguments</param>
        private void SetLanguages(Object sender, EventArgs e)
        {
            try
            {
                // The title falls back to the executing assembly's name, the same value the
                // designer sets at start-up.
                Text = LanguageData.Instance.GetTagFromName("MRXManager.MarkerDisclaimerForm.Text", Assembly.GetExecutingAssembly().GetName().Name);

                mAcceptButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MarkerDisclaimerForm.AcceptButton.Text", "Accept");
                mCancelButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MarkerDisclaimerForm.CancelButton.Text", "Cancel");
                mAcceptLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.MarkerDisclaimerForm.AcceptLabel.Text", "Note: By selecting Accept you agree to these terms of use");

                // The default text uses explicit line breaks because the auto-sized label grows to
                // fit its text instead of wrapping, so its width comes from the longest line.
                mMessageLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.MarkerDisclaimerForm.MarkerDisclaimer", 
                    "Use of the red Power (PWR) marker locate mode is subject to radio licensing restrictions" + Environment.NewLine +
                    "for Short Range Devices in the EU and possibly other countries." + Environment.NewLine + Environment.NewLine +
                    "It is the responsibility of the user to ensure that the red Power (PWR) marker locate mode " + Environment.NewLine +
                    "is only enabled in countries where radio licensing restrictions do not apply at the " + Environment.NewLine +
                    "operating frequency of 169 kHz. " + Environment.NewLine + Environment.NewLine +
                    "Press Accept to Proceed or Cancel");

                string strAcceptButtonToolTip = LanguageData.Instance.GetTagFromName("MRXManager.MarkerDisclaimerForm.AcceptButton.ToolTipText", "Accept Terms of Disclaimer");
                // Tooltips are registered on the shared mToolTip, keyed by control; setting one
                // again for the same button replaces the earlier text.
                mToolTip.SetToolTip(mAcceptButton, strAcceptButtonToolTip);

                string strCancelButtonToolTip = LanguageData.Instance.GetTagFromName("MRXManager.MarkerDisclaimerForm.CancelButton.ToolTipText", "Cancel Operation");
                mToolTip.SetToolTip(mCancelButton, strCancelButtonToolTip);

                //
                // Reset the location and size of the form to where we expect.
                //
                var width = Math.Max(mMessageLabel.Size.Width + 50, Size.Width);
                // The form only grows and never shrinks. For example, with a 480x120 label and a
                // form of 555x142, width is max(530, 555) = 555 and height is max(220, 142) = 220.
                // The extra 50 and 100 pixels add room for the label's offset and the 48-pixel
                // button panel.
                var height = Math.Max(mMessageLabel.Size.Height + 100, Size.Height);
                Size = new Size(width, height);
            }
            catch (Exception exception)
            {
                // Texts assigned before the failure stay, and the rest keep their designer values.
                ExceptionLog.Instance.Write("MarkerDisclaimerForm.SetLanguages", exception);
            }
        }

        #endregion

        #region Local Operations

        /// <summary>
        /// The mAcceptButton_Click event
        /// </summary>
        /// <param name="sender">The object that called the event</param>
        /// <param name="e">The events arguments</param>
        private void mAcceptButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so a caller using ShowDialog gets OK back once the
            // form closes.
            Close();
        }

        /// <summary>
        /// The mCancelButton_Click event
        /// </summary>
        /// <param name="sender">The object that called the event</param>
        /// <param name="e">The events arguments</param>
        private void mCancelButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so a ShowDialog caller can tell a refusal from
            // an acceptance.
            Close();
        }

        /// <summary>
        /// Dispose of the component if its been disposed already
        /// </summary>
        /// <param name="disposing">Is the component being disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Design Code, initialise the components
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkerDisclaimerForm));
            this.mButtonPanel = new System.Windows.Forms.Panel();
            this.mAcceptLabel = new System.Windows.Forms.Label();
            this.mAcceptButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mMessageLabel = new System.Windows.Forms.Label();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mButtonPanel.AutoSize = true;
            this.mButtonPanel.BackColor = System.Drawing.Color.DimGray;
            this.mButtonPanel.Controls.Add(this.mAcceptLabel);
            this.mButtonPanel.Controls.Add(this.mAcceptButton);
            this.mButtonPanel.Controls.Add(this.mCancelButton);
            this.mButtonPanel.Location = new System.Drawing.Point(0, 55);
            this.mButtonPanel.Name = "mButtonPanel";
            this.mButtonPanel.Size = new System.Drawing.Size(539, 48);
            this.mButtonPanel.TabIndex = 2;
            // 
            // mAcceptLabel
            // 
            this.mAcceptLabel.AutoSize = true;
            this.mAcceptLabel.ForeColor = System.Drawing.Color.White;
            this.mAcceptLabel.Location = new System.Drawing.Point(16, 18);
            this.mAcceptLabel.Name = "mAcceptLabel";
            this.mAcceptLabel.Size = new System.Drawing.Size(281, 13);
            this.mAcceptLabel.TabIndex = 2;
            this.mAcceptLabel.Text = "Note: By selecting Accept you agree to these terms of use";
            // 
            // mAcceptButton
            // 
            this.mAcceptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mAcceptButton.AutoSize = true;
            this.mAcceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mAcceptButton.Location = new System.Drawing.Point(325, 13);
            this.mAcceptButton.Name = "mAcceptButton";
            this.mAcceptButton.Size = new System.Drawing.Size(100, 23);
            this.mAcceptButton.TabIndex = 1;
            this.mAcceptButton.Text = "Accept";
            this.mAcceptButton.UseVisualStyleBackColor = true;
            this.mAcceptButton.Click += new System.EventHandler(this.mAcceptButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.AutoSize = true;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(432, 13);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(100, 23);
            this.mCancelButton.TabIndex = 0;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mMessageLabel
            // 
            this.mMessageLabel.AutoSize = true;
            this.mMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mMessageLabel.Location = new System.Drawing.Point(25, 15);
            this.mMessageLabel.Name = "mMessageLabel";
            this.mMessageLabel.Size = new System.Drawing.Size(16, 15);
            this.mMessageLabel.TabIndex = 3;
            this.mMessageLabel.Text = "...";
            // 
            // MarkerDisclaimerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(539, 103);
            this.Controls.Add(this.mButtonPanel);
            this.Controls.Add(this.mMessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;            
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarkerDisclaimerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Assembly.GetExecutingAssembly().GetName().Name;
            this.Load += new System.EventHandler(this.MarkerDisclaimerForm_Load);
            this.mButtonPanel.ResumeLayout(false);
            this.mButtonPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion       
    }
}
