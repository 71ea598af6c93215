namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    partial class HtmlErrorMessageDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.summaryLabel = new System.Windows.Forms.Label();
            this.errorPageTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // summaryLabel
            // 
            this.summaryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.summaryLabel.Location = new System.Drawing.Point(12, 12);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(600, 60);
            this.summaryLabel.TabIndex = 0;
            // 
            // errorPageTextBox
            // 
            this.errorPageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errorPageTextBox.BackColor = System.Drawing.Color.White;
            this.errorPageTextBox.Location = new System.Drawing.Point(12, 75);
            this.errorPageTextBox.Multiline = true;
            this.errorPageTextBox.Name = "errorPageTextBox";
            this.errorPageTextBox.ReadOnly = true;
            this.errorPageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.errorPageTextBox.Size = new System.Drawing.Size(600, 180);
            this.errorPageTextBox.TabIndex = 1;
            this.errorPageTextBox.WordWrap = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(524, 265);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(88, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // HtmlErrorMessageDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(624, 302);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.errorPageTextBox);
            this.Controls.Add(this.summaryLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 240);
            this.Name = "HtmlErrorMessageDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "MRXUpdateManager.HtmlErrorMessageDialog";
            this.Text = "Download Failed";
            this.Load += new System.EventHandler(this.HtmlErrorMessageDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label summaryLabel;
        private System.Windows.Forms.TextBox errorPageTextBox;
        private System.Windows.Forms.Button okButton;
    }
}
