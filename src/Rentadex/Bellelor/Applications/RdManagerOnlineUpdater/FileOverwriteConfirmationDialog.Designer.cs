namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    partial class FileOverwriteConfirmationDialog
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
            this.questionLabel = new System.Windows.Forms.Label();
            this.filePathsListBox = new System.Windows.Forms.ListBox();
            this.yesButton = new System.Windows.Forms.Button();
            this.noButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // questionLabel
            // 
            this.questionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.questionLabel.Location = new System.Drawing.Point(12, 12);
            this.questionLabel.Name = "questionLabel";
            this.questionLabel.Size = new System.Drawing.Size(560, 34);
            this.questionLabel.TabIndex = 0;
            this.questionLabel.Text = "The following files have already been downloaded. Do you want to overwrite them?";
            // 
            // filePathsListBox
            // 
            this.filePathsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filePathsListBox.HorizontalScrollbar = true;
            this.filePathsListBox.IntegralHeight = false;
            this.filePathsListBox.Location = new System.Drawing.Point(12, 49);
            this.filePathsListBox.Name = "filePathsListBox";
            this.filePathsListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.filePathsListBox.Size = new System.Drawing.Size(560, 120);
            this.filePathsListBox.TabIndex = 1;
            // 
            // yesButton
            // 
            this.yesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yesButton.Location = new System.Drawing.Point(391, 180);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(88, 25);
            this.yesButton.TabIndex = 2;
            this.yesButton.Text = "Yes";
            this.yesButton.UseVisualStyleBackColor = true;
            // 
            // noButton
            // 
            this.noButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.noButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.noButton.Location = new System.Drawing.Point(485, 180);
            this.noButton.Name = "noButton";
            this.noButton.Size = new System.Drawing.Size(88, 25);
            this.noButton.TabIndex = 3;
            this.noButton.Text = "No";
            this.noButton.UseVisualStyleBackColor = true;
            // 
            // FileOverwriteConfirmationDialog
            // 
            this.AcceptButton = this.yesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.CancelButton = this.noButton;
            this.ClientSize = new System.Drawing.Size(584, 217);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.filePathsListBox);
            this.Controls.Add(this.questionLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "FileOverwriteConfirmationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "MRXUpdateManager.FileOverwriteConfirmationDialog";
            this.Text = "Overwrite Files?";
            this.Load += new System.EventHandler(this.FileOverwriteConfirmationDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label questionLabel;
        private System.Windows.Forms.ListBox filePathsListBox;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.Button noButton;
    }
}
