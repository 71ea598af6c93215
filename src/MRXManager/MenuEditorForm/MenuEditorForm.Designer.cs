namespace MRXManager.MenuEditorForm
{
    partial class MenuEditorForm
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
            this.mModelLabel = new System.Windows.Forms.Label();
            this.mModelValueLabel = new System.Windows.Forms.Label();
            this.mSettingListBox = new System.Windows.Forms.ListBox();
            this.mNameLabel = new System.Windows.Forms.Label();
            this.mNameTextBox = new System.Windows.Forms.TextBox();
            this.mOpenButton = new System.Windows.Forms.Button();
            this.mSaveButton = new System.Windows.Forms.Button();
            this.mRenameButton = new System.Windows.Forms.Button();
            this.mDeleteButton = new System.Windows.Forms.Button();
            this.mCloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mModelLabel
            // 
            this.mModelLabel.AutoSize = true;
            this.mModelLabel.Location = new System.Drawing.Point(12, 15);
            this.mModelLabel.Name = "mModelLabel";
            this.mModelLabel.Size = new System.Drawing.Size(36, 13);
            this.mModelLabel.TabIndex = 0;
            this.mModelLabel.Text = "Model";
            // 
            // mModelValueLabel
            // 
            this.mModelValueLabel.AutoSize = true;
            this.mModelValueLabel.Location = new System.Drawing.Point(70, 15);
            this.mModelValueLabel.Name = "mModelValueLabel";
            this.mModelValueLabel.Size = new System.Drawing.Size(16, 13);
            this.mModelValueLabel.TabIndex = 1;
            this.mModelValueLabel.Text = "...";
            // 
            // mSettingListBox
            // 
            this.mSettingListBox.FormattingEnabled = true;
            this.mSettingListBox.Location = new System.Drawing.Point(15, 40);
            this.mSettingListBox.Name = "mSettingListBox";
            this.mSettingListBox.Size = new System.Drawing.Size(240, 160);
            this.mSettingListBox.TabIndex = 2;
            this.mSettingListBox.SelectedIndexChanged += new System.EventHandler(this.mSettingListBox_SelectedIndexChanged);
            this.mSettingListBox.DoubleClick += new System.EventHandler(this.mOpenButton_Click);
            // 
            // mNameLabel
            // 
            this.mNameLabel.AutoSize = true;
            this.mNameLabel.Location = new System.Drawing.Point(12, 215);
            this.mNameLabel.Name = "mNameLabel";
            this.mNameLabel.Size = new System.Drawing.Size(35, 13);
            this.mNameLabel.TabIndex = 3;
            this.mNameLabel.Text = "Name";
            // 
            // mNameTextBox
            // 
            this.mNameTextBox.Location = new System.Drawing.Point(70, 212);
            this.mNameTextBox.Name = "mNameTextBox";
            this.mNameTextBox.Size = new System.Drawing.Size(185, 20);
            this.mNameTextBox.TabIndex = 4;
            this.mNameTextBox.TextChanged += new System.EventHandler(this.mNameTextBox_TextChanged);
            // 
            // mOpenButton
            // 
            this.mOpenButton.Location = new System.Drawing.Point(270, 40);
            this.mOpenButton.Name = "mOpenButton";
            this.mOpenButton.Size = new System.Drawing.Size(90, 25);
            this.mOpenButton.TabIndex = 5;
            this.mOpenButton.Text = "Open";
            this.mOpenButton.UseVisualStyleBackColor = true;
            this.mOpenButton.Click += new System.EventHandler(this.mOpenButton_Click);
            // 
            // mSaveButton
            // 
            this.mSaveButton.Location = new System.Drawing.Point(270, 71);
            this.mSaveButton.Name = "mSaveButton";
            this.mSaveButton.Size = new System.Drawing.Size(90, 25);
            this.mSaveButton.TabIndex = 6;
            this.mSaveButton.Text = "Save";
            this.mSaveButton.UseVisualStyleBackColor = true;
            this.mSaveButton.Click += new System.EventHandler(this.mSaveButton_Click);
            // 
            // mRenameButton
            // 
            this.mRenameButton.Location = new System.Drawing.Point(270, 102);
            this.mRenameButton.Name = "mRenameButton";
            this.mRenameButton.Size = new System.Drawing.Size(90, 25);
            this.mRenameButton.TabIndex = 7;
            this.mRenameButton.Text = "Rename";
            this.mRenameButton.UseVisualStyleBackColor = true;
            this.mRenameButton.Click += new System.EventHandler(this.mRenameButton_Click);
            // 
            // mDeleteButton
            // 
            this.mDeleteButton.Location = new System.Drawing.Point(270, 133);
            this.mDeleteButton.Name = "mDeleteButton";
            this.mDeleteButton.Size = new System.Drawing.Size(90, 25);
            this.mDeleteButton.TabIndex = 8;
            this.mDeleteButton.Text = "Delete";
            this.mDeleteButton.UseVisualStyleBackColor = true;
            this.mDeleteButton.Click += new System.EventHandler(this.mDeleteButton_Click);
            // 
            // mCloseButton
            // 
            this.mCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCloseButton.Location = new System.Drawing.Point(270, 209);
            this.mCloseButton.Name = "mCloseButton";
            this.mCloseButton.Size = new System.Drawing.Size(90, 25);
            this.mCloseButton.TabIndex = 9;
            this.mCloseButton.Text = "Close";
            this.mCloseButton.UseVisualStyleBackColor = true;
            this.mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
            // 
            // MenuEditorForm
            // 
            this.AcceptButton = this.mOpenButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.CancelButton = this.mCloseButton;
            this.ClientSize = new System.Drawing.Size(374, 248);
            this.Controls.Add(this.mCloseButton);
            this.Controls.Add(this.mDeleteButton);
            this.Controls.Add(this.mRenameButton);
            this.Controls.Add(this.mSaveButton);
            this.Controls.Add(this.mOpenButton);
            this.Controls.Add(this.mNameTextBox);
            this.Controls.Add(this.mNameLabel);
            this.Controls.Add(this.mSettingListBox);
            this.Controls.Add(this.mModelValueLabel);
            this.Controls.Add(this.mModelLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.MenuEditorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mModelLabel;
        private System.Windows.Forms.Label mModelValueLabel;
        private System.Windows.Forms.ListBox mSettingListBox;
        private System.Windows.Forms.Label mNameLabel;
        private System.Windows.Forms.TextBox mNameTextBox;
        private System.Windows.Forms.Button mOpenButton;
        private System.Windows.Forms.Button mSaveButton;
        private System.Windows.Forms.Button mRenameButton;
        private System.Windows.Forms.Button mDeleteButton;
        private System.Windows.Forms.Button mCloseButton;
    }
}
