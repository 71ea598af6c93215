namespace Rentadex.Bellelor.Desktop.WinForms.AgreementPrompter
{
    partial class AgreementPromptDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mAgreementRichTextBox = new System.Windows.Forms.RichTextBox();
            this.mAcceptButton = new System.Windows.Forms.Button();
            this.mDeclineButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mAgreementRichTextBox
            // 
            this.mAgreementRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mAgreementRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.mAgreementRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.mAgreementRichTextBox.Name = "mAgreementRichTextBox";
            this.mAgreementRichTextBox.ReadOnly = true;
            this.mAgreementRichTextBox.Size = new System.Drawing.Size(560, 378);
            this.mAgreementRichTextBox.TabIndex = 0;
            this.mAgreementRichTextBox.Text = "";
            // 
            // mAcceptButton
            // 
            this.mAcceptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mAcceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mAcceptButton.Location = new System.Drawing.Point(416, 396);
            this.mAcceptButton.Name = "mAcceptButton";
            this.mAcceptButton.Size = new System.Drawing.Size(75, 23);
            this.mAcceptButton.TabIndex = 1;
            this.mAcceptButton.Text = "Accept";
            this.mAcceptButton.UseVisualStyleBackColor = true;
            // 
            // mDeclineButton
            // 
            this.mDeclineButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeclineButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mDeclineButton.Location = new System.Drawing.Point(497, 396);
            this.mDeclineButton.Name = "mDeclineButton";
            this.mDeclineButton.Size = new System.Drawing.Size(75, 23);
            this.mDeclineButton.TabIndex = 2;
            this.mDeclineButton.Text = "Decline";
            this.mDeclineButton.UseVisualStyleBackColor = true;
            // 
            // AgreementPromptDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mDeclineButton;
            this.ClientSize = new System.Drawing.Size(584, 431);
            this.Controls.Add(this.mDeclineButton);
            this.Controls.Add(this.mAcceptButton);
            this.Controls.Add(this.mAgreementRichTextBox);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "AgreementPromptDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agreement";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox mAgreementRichTextBox;
        private System.Windows.Forms.Button mAcceptButton;
        private System.Windows.Forms.Button mDeclineButton;
    }
}
