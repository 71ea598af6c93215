namespace MRXManager.WriteMessageForm
{
    partial class WriteMessageForm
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(WriteMessageForm));
            mSubjectLabel = new System.Windows.Forms.Label();
            mBodyRichTextBox = new System.Windows.Forms.RichTextBox();
            mSubjectRichTextBox = new System.Windows.Forms.RichTextBox();
            mToRichTextBox = new System.Windows.Forms.RichTextBox();
            mSendButton = new System.Windows.Forms.Button();
            mToButton = new System.Windows.Forms.Button();
            mToLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // mSubjectLabel
            // 
            mSubjectLabel.AutoSize = true;
            mSubjectLabel.ForeColor = System.Drawing.Color.White;
            mSubjectLabel.Location = new System.Drawing.Point(77, 44);
            mSubjectLabel.Name = "mSubjectLabel";
            mSubjectLabel.Size = new System.Drawing.Size(46, 13);
            mSubjectLabel.TabIndex = 16;
            mSubjectLabel.Text = "Subject:";
            // 
            // mBodyRichTextBox
            // 
            mBodyRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            mBodyRichTextBox.BackColor = System.Drawing.Color.White;
            mBodyRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mBodyRichTextBox.Location = new System.Drawing.Point(9, 70);
            mBodyRichTextBox.MaxLength = 5000;
            mBodyRichTextBox.Name = "mBodyRichTextBox";
            mBodyRichTextBox.Size = new System.Drawing.Size(608, 261);
            mBodyRichTextBox.TabIndex = 13;
            mBodyRichTextBox.Text = "";
            // 
            // mSubjectRichTextBox
            // 
            mSubjectRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            mSubjectRichTextBox.Location = new System.Drawing.Point(142, 36);
            mSubjectRichTextBox.Multiline = false;
            mSubjectRichTextBox.Name = "mSubjectRichTextBox";
            mSubjectRichTextBox.Size = new System.Drawing.Size(475, 27);
            mSubjectRichTextBox.TabIndex = 18;
            mSubjectRichTextBox.Text = "";
            // 
            // mToRichTextBox
            // 
            mToRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            mToRichTextBox.Location = new System.Drawing.Point(142, 5);
            mToRichTextBox.Multiline = false;
            mToRichTextBox.Name = "mToRichTextBox";
            mToRichTextBox.ReadOnly = true;
            mToRichTextBox.Size = new System.Drawing.Size(439, 27);
            mToRichTextBox.TabIndex = 19;
            mToRichTextBox.Text = "";
            // 
            // mSendButton
            // 
            mSendButton.BackColor = System.Drawing.Color.Transparent;
            mSendButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            mSendButton.Image = global::MRXManager.Properties.Resources.Send;
            mSendButton.Location = new System.Drawing.Point(9, 5);
            mSendButton.Name = "mSendButton";
            mSendButton.Size = new System.Drawing.Size(51, 60);
            mSendButton.TabIndex = 20;
            mSendButton.Text = "Send";
            mSendButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            mSendButton.UseVisualStyleBackColor = false;
            mSendButton.Click += mSendButton_Click;
            // 
            // mToButton
            // 
            mToButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            mToButton.Location = new System.Drawing.Point(587, 7);
            mToButton.Name = "mToButton";
            mToButton.Size = new System.Drawing.Size(28, 23);
            mToButton.TabIndex = 21;
            mToButton.Text = "...";
            mToButton.UseVisualStyleBackColor = true;
            mToButton.Click += mToButton_Click;
            // 
            // mToLabel
            // 
            mToLabel.AutoSize = true;
            mToLabel.ForeColor = System.Drawing.Color.White;
            mToLabel.Location = new System.Drawing.Point(77, 12);
            mToLabel.Name = "mToLabel";
            mToLabel.Size = new System.Drawing.Size(23, 13);
            mToLabel.TabIndex = 22;
            mToLabel.Text = "To:";
            // 
            // WriteMessageForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            ClientSize = new System.Drawing.Size(627, 343);
            Controls.Add(mToLabel);
            Controls.Add(mToButton);
            Controls.Add(mSendButton);
            Controls.Add(mToRichTextBox);
            Controls.Add(mSubjectRichTextBox);
            Controls.Add(mSubjectLabel);
            Controls.Add(mBodyRichTextBox);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "WriteMessageForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Message - Unititled";
            Load += WriteMessageForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
