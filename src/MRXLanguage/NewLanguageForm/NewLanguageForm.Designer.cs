namespace MRXLanguage.NewLanguageForm
{
    partial class NewLanguageForm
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
            this.mLanguageLabel = new System.Windows.Forms.Label();
            this.mLanguageTextBox = new System.Windows.Forms.TextBox();
            this.mOKButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mLanguageLabel
            // 
            this.mLanguageLabel.AutoSize = true;
            this.mLanguageLabel.Location = new System.Drawing.Point(8, 11);
            this.mLanguageLabel.Name = "mLanguageLabel";
            this.mLanguageLabel.Size = new System.Drawing.Size(58, 13);
            this.mLanguageLabel.TabIndex = 0;
            this.mLanguageLabel.Text = "Language:";
            // 
            // mLanguageTextBox
            // 
            this.mLanguageTextBox.Location = new System.Drawing.Point(72, 8);
            this.mLanguageTextBox.Name = "mLanguageTextBox";
            this.mLanguageTextBox.Size = new System.Drawing.Size(200, 20);
            this.mLanguageTextBox.TabIndex = 1;
            // 
            // mOKButton
            // 
            this.mOKButton.Location = new System.Drawing.Point(116, 38);
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.Size = new System.Drawing.Size(75, 23);
            this.mOKButton.TabIndex = 2;
            this.mOKButton.Text = "OK";
            this.mOKButton.UseVisualStyleBackColor = true;
            this.mOKButton.Click += new System.EventHandler(this.mOKButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(197, 38);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 3;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // NewLanguageForm
            // 
            this.AcceptButton = this.mOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(280, 69);
            this.Controls.Add(this.mLanguageLabel);
            this.Controls.Add(this.mLanguageTextBox);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewLanguageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "MRXLanguage.NewLanguageForm";
            this.Text = "New Language";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewLanguageForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mLanguageLabel;
        private System.Windows.Forms.TextBox mLanguageTextBox;
        private System.Windows.Forms.Button mOKButton;
        private System.Windows.Forms.Button mCancelButton;
    }
}
