namespace MRXManager.SignInForm
{
    partial class SignInForm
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
            this.components = new System.ComponentModel.Container();
            this.mUsernameLabel = new System.Windows.Forms.Label();
            this.mUsernameTextBox = new System.Windows.Forms.TextBox();
            this.mPasswordLabel = new System.Windows.Forms.Label();
            this.mPasswordTextBox = new System.Windows.Forms.TextBox();
            this.mSignInButton = new System.Windows.Forms.Button();
            this.mRegisterButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // mUsernameLabel
            // 
            this.mUsernameLabel.AutoSize = true;
            this.mUsernameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mUsernameLabel.ForeColor = System.Drawing.Color.White;
            this.mUsernameLabel.Location = new System.Drawing.Point(12, 15);
            this.mUsernameLabel.Name = "mUsernameLabel";
            this.mUsernameLabel.Size = new System.Drawing.Size(157, 15);
            this.mUsernameLabel.TabIndex = 0;
            this.mUsernameLabel.Text = "Username (e-mail address)";
            // 
            // mUsernameTextBox
            // 
            this.mUsernameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mUsernameTextBox.Location = new System.Drawing.Point(180, 12);
            this.mUsernameTextBox.Name = "mUsernameTextBox";
            this.mUsernameTextBox.Size = new System.Drawing.Size(240, 21);
            this.mUsernameTextBox.TabIndex = 1;
            // 
            // mPasswordLabel
            // 
            this.mPasswordLabel.AutoSize = true;
            this.mPasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mPasswordLabel.ForeColor = System.Drawing.Color.White;
            this.mPasswordLabel.Location = new System.Drawing.Point(12, 46);
            this.mPasswordLabel.Name = "mPasswordLabel";
            this.mPasswordLabel.Size = new System.Drawing.Size(61, 15);
            this.mPasswordLabel.TabIndex = 0;
            this.mPasswordLabel.Text = "Password";
            // 
            // mPasswordTextBox
            // 
            this.mPasswordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mPasswordTextBox.Location = new System.Drawing.Point(180, 43);
            this.mPasswordTextBox.Name = "mPasswordTextBox";
            this.mPasswordTextBox.Size = new System.Drawing.Size(240, 21);
            this.mPasswordTextBox.TabIndex = 2;
            this.mPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // mSignInButton
            // 
            this.mSignInButton.Location = new System.Drawing.Point(180, 78);
            this.mSignInButton.Name = "mSignInButton";
            this.mSignInButton.Size = new System.Drawing.Size(75, 25);
            this.mSignInButton.TabIndex = 3;
            this.mSignInButton.Text = "Sign In";
            this.mSignInButton.UseVisualStyleBackColor = true;
            this.mSignInButton.Click += new System.EventHandler(this.mSignInButton_Click);
            // 
            // mRegisterButton
            // 
            this.mRegisterButton.Location = new System.Drawing.Point(12, 78);
            this.mRegisterButton.Name = "mRegisterButton";
            this.mRegisterButton.Size = new System.Drawing.Size(90, 25);
            this.mRegisterButton.TabIndex = 5;
            this.mRegisterButton.Text = "Register...";
            this.mRegisterButton.UseVisualStyleBackColor = true;
            this.mRegisterButton.Click += new System.EventHandler(this.mRegisterButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(345, 78);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 25);
            this.mCancelButton.TabIndex = 4;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // SignInForm
            // 
            this.AcceptButton = this.mSignInButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(434, 116);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mRegisterButton);
            this.Controls.Add(this.mSignInButton);
            this.Controls.Add(this.mPasswordTextBox);
            this.Controls.Add(this.mPasswordLabel);
            this.Controls.Add(this.mUsernameTextBox);
            this.Controls.Add(this.mUsernameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignInForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "MRXManager.SignInForm";
            this.Text = "Sign In";
            this.Load += new System.EventHandler(this.SignInForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mUsernameLabel;
        private System.Windows.Forms.TextBox mUsernameTextBox;
        private System.Windows.Forms.Label mPasswordLabel;
        private System.Windows.Forms.TextBox mPasswordTextBox;
        private System.Windows.Forms.Button mSignInButton;
        private System.Windows.Forms.Button mRegisterButton;
        private System.Windows.Forms.Button mCancelButton;
        private System.Windows.Forms.ToolTip mToolTip;
    }
}
