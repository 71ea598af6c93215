namespace MRXLanguage.FindForm
{
    partial class FindForm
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
            this.mFindLabel = new System.Windows.Forms.Label();
            this.mFindTextBox = new System.Windows.Forms.TextBox();
            this.mColumnLabel = new System.Windows.Forms.Label();
            this.mColumnComboBox = new System.Windows.Forms.ComboBox();
            this.mMatchWholeWordCheckBox = new System.Windows.Forms.CheckBox();
            this.mMatchCaseCheckBox = new System.Windows.Forms.CheckBox();
            this.mFindNextButton = new System.Windows.Forms.Button();
            this.mFindPreviousButton = new System.Windows.Forms.Button();
            this.mCloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mFindLabel
            // 
            this.mFindLabel.AutoSize = true;
            this.mFindLabel.Location = new System.Drawing.Point(8, 11);
            this.mFindLabel.Name = "mFindLabel";
            this.mFindLabel.Size = new System.Drawing.Size(56, 13);
            this.mFindLabel.TabIndex = 0;
            this.mFindLabel.Text = "Find what:";
            // 
            // mFindTextBox
            // 
            this.mFindTextBox.Location = new System.Drawing.Point(72, 8);
            this.mFindTextBox.Name = "mFindTextBox";
            this.mFindTextBox.Size = new System.Drawing.Size(220, 20);
            this.mFindTextBox.TabIndex = 1;
            // 
            // mColumnLabel
            // 
            this.mColumnLabel.AutoSize = true;
            this.mColumnLabel.Location = new System.Drawing.Point(8, 39);
            this.mColumnLabel.Name = "mColumnLabel";
            this.mColumnLabel.Size = new System.Drawing.Size(45, 13);
            this.mColumnLabel.TabIndex = 2;
            this.mColumnLabel.Text = "Look in:";
            // 
            // mColumnComboBox
            // 
            this.mColumnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mColumnComboBox.Location = new System.Drawing.Point(72, 36);
            this.mColumnComboBox.Name = "mColumnComboBox";
            this.mColumnComboBox.Size = new System.Drawing.Size(220, 21);
            this.mColumnComboBox.TabIndex = 3;
            // 
            // mMatchWholeWordCheckBox
            // 
            this.mMatchWholeWordCheckBox.AutoSize = true;
            this.mMatchWholeWordCheckBox.Location = new System.Drawing.Point(11, 66);
            this.mMatchWholeWordCheckBox.Name = "mMatchWholeWordCheckBox";
            this.mMatchWholeWordCheckBox.Size = new System.Drawing.Size(113, 17);
            this.mMatchWholeWordCheckBox.TabIndex = 4;
            this.mMatchWholeWordCheckBox.Text = "Match whole word";
            this.mMatchWholeWordCheckBox.UseVisualStyleBackColor = true;
            // 
            // mMatchCaseCheckBox
            // 
            this.mMatchCaseCheckBox.AutoSize = true;
            this.mMatchCaseCheckBox.Location = new System.Drawing.Point(11, 89);
            this.mMatchCaseCheckBox.Name = "mMatchCaseCheckBox";
            this.mMatchCaseCheckBox.Size = new System.Drawing.Size(82, 17);
            this.mMatchCaseCheckBox.TabIndex = 5;
            this.mMatchCaseCheckBox.Text = "Match case";
            this.mMatchCaseCheckBox.UseVisualStyleBackColor = true;
            // 
            // mFindNextButton
            // 
            this.mFindNextButton.Location = new System.Drawing.Point(304, 6);
            this.mFindNextButton.Name = "mFindNextButton";
            this.mFindNextButton.Size = new System.Drawing.Size(90, 23);
            this.mFindNextButton.TabIndex = 6;
            this.mFindNextButton.Text = "Find Next";
            this.mFindNextButton.UseVisualStyleBackColor = true;
            this.mFindNextButton.Click += new System.EventHandler(this.mFindNextButton_Click);
            // 
            // mFindPreviousButton
            // 
            this.mFindPreviousButton.Location = new System.Drawing.Point(304, 35);
            this.mFindPreviousButton.Name = "mFindPreviousButton";
            this.mFindPreviousButton.Size = new System.Drawing.Size(90, 23);
            this.mFindPreviousButton.TabIndex = 7;
            this.mFindPreviousButton.Text = "Find Previous";
            this.mFindPreviousButton.UseVisualStyleBackColor = true;
            this.mFindPreviousButton.Click += new System.EventHandler(this.mFindPreviousButton_Click);
            // 
            // mCloseButton
            // 
            this.mCloseButton.Location = new System.Drawing.Point(304, 85);
            this.mCloseButton.Name = "mCloseButton";
            this.mCloseButton.Size = new System.Drawing.Size(90, 23);
            this.mCloseButton.TabIndex = 8;
            this.mCloseButton.Text = "Close";
            this.mCloseButton.UseVisualStyleBackColor = true;
            this.mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
            // 
            // FindForm
            // 
            this.AcceptButton = this.mFindNextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.CancelButton = this.mCloseButton;
            this.ClientSize = new System.Drawing.Size(402, 116);
            this.Controls.Add(this.mFindLabel);
            this.Controls.Add(this.mFindTextBox);
            this.Controls.Add(this.mColumnLabel);
            this.Controls.Add(this.mColumnComboBox);
            this.Controls.Add(this.mMatchWholeWordCheckBox);
            this.Controls.Add(this.mMatchCaseCheckBox);
            this.Controls.Add(this.mFindNextButton);
            this.Controls.Add(this.mFindPreviousButton);
            this.Controls.Add(this.mCloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "MRXLanguage.FindForm";
            this.Text = "Find";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindForm_FormClosed);
            this.Load += new System.EventHandler(this.FindForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FindForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mFindLabel;
        private System.Windows.Forms.TextBox mFindTextBox;
        private System.Windows.Forms.Label mColumnLabel;
        private System.Windows.Forms.ComboBox mColumnComboBox;
        private System.Windows.Forms.CheckBox mMatchWholeWordCheckBox;
        private System.Windows.Forms.CheckBox mMatchCaseCheckBox;
        private System.Windows.Forms.Button mFindNextButton;
        private System.Windows.Forms.Button mFindPreviousButton;
        private System.Windows.Forms.Button mCloseButton;
    }
}
