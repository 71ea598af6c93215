namespace MRXManager.RegistrationForm
{
    partial class RegistrationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationForm));
            this.mSerialNumberExampleLabel = new System.Windows.Forms.Label();
            this.mSerialNumberExampleLabelUS = new System.Windows.Forms.Label();
            this.mSerialNumberLabel = new System.Windows.Forms.Label();
            this.mDateOfPurchaseLabel = new System.Windows.Forms.Label();
            this.mDateOfPurchaseDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.mRegisterButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mSerialNumberTextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSerialNumberExampleLabel
            // 
            this.mSerialNumberExampleLabel.AutoSize = true;
            this.mSerialNumberExampleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mSerialNumberExampleLabel.ForeColor = System.Drawing.Color.White;
            this.mSerialNumberExampleLabel.Location = new System.Drawing.Point(67, 81);
            this.mSerialNumberExampleLabel.Name = "mSerialNumberExampleLabel";
            this.mSerialNumberExampleLabel.Size = new System.Drawing.Size(210, 13);
            this.mSerialNumberExampleLabel.TabIndex = 30;
            this.mSerialNumberExampleLabel.Text = "e.g. 10/8MPDL-12345, 10/81PTLG-12345";
            // 
            // mSerialNumberExampleLabelUS
            // 
            this.mSerialNumberExampleLabelUS.AutoSize = true;
            this.mSerialNumberExampleLabelUS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mSerialNumberExampleLabelUS.ForeColor = System.Drawing.Color.White;
            this.mSerialNumberExampleLabelUS.Location = new System.Drawing.Point(113, 95);
            this.mSerialNumberExampleLabelUS.Name = "mSerialNumberExampleLabelUS";
            this.mSerialNumberExampleLabelUS.Size = new System.Drawing.Size(130, 13);
            this.mSerialNumberExampleLabelUS.TabIndex = 30;
            this.mSerialNumberExampleLabelUS.Text = " or 10/81PTLG-US-12345";
            // 
            // mSerialNumberLabel
            // 
            this.mSerialNumberLabel.AutoSize = true;
            this.mSerialNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mSerialNumberLabel.ForeColor = System.Drawing.Color.White;
            this.mSerialNumberLabel.Location = new System.Drawing.Point(17, 55);
            this.mSerialNumberLabel.Name = "mSerialNumberLabel";
            this.mSerialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.mSerialNumberLabel.TabIndex = 29;
            this.mSerialNumberLabel.Text = "Serial Number";
            // 
            // mDateOfPurchaseLabel
            // 
            this.mDateOfPurchaseLabel.AutoSize = true;
            this.mDateOfPurchaseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mDateOfPurchaseLabel.ForeColor = System.Drawing.Color.White;
            this.mDateOfPurchaseLabel.Location = new System.Drawing.Point(17, 18);
            this.mDateOfPurchaseLabel.Name = "mDateOfPurchaseLabel";
            this.mDateOfPurchaseLabel.Size = new System.Drawing.Size(90, 13);
            this.mDateOfPurchaseLabel.TabIndex = 28;
            this.mDateOfPurchaseLabel.Text = "Date of Purchase";
            // 
            // mDateOfPurchaseDateTimePicker
            // 
            this.mDateOfPurchaseDateTimePicker.CustomFormat = "  ddd dd/MMM/yyyy";
            this.mDateOfPurchaseDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mDateOfPurchaseDateTimePicker.Location = new System.Drawing.Point(116, 14);
            this.mDateOfPurchaseDateTimePicker.Name = "mDateOfPurchaseDateTimePicker";
            this.mDateOfPurchaseDateTimePicker.Size = new System.Drawing.Size(160, 20);
            this.mDateOfPurchaseDateTimePicker.TabIndex = 26;
            // 
            // mRegisterButton
            // 
            this.mRegisterButton.Location = new System.Drawing.Point(146, 127);
            this.mRegisterButton.Name = "mRegisterButton";
            this.mRegisterButton.Size = new System.Drawing.Size(75, 23);
            this.mRegisterButton.TabIndex = 31;
            this.mRegisterButton.Text = "Register";
            this.mRegisterButton.UseVisualStyleBackColor = true;
            this.mRegisterButton.Click += new System.EventHandler(this.mRegisterButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(231, 127);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 32;
            this.mCancelButton.Text = "Close";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mSerialNumberTextBox
            // 
            this.mSerialNumberTextBox.Location = new System.Drawing.Point(116, 52);
            this.mSerialNumberTextBox.MaxLength = 30;
            this.mSerialNumberTextBox.Name = "mSerialNumberTextBox";
            this.mSerialNumberTextBox.Size = new System.Drawing.Size(159, 20);
            this.mSerialNumberTextBox.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.mDateOfPurchaseDateTimePicker);
            this.panel1.Controls.Add(this.mSerialNumberTextBox);
            this.panel1.Controls.Add(this.mDateOfPurchaseLabel);
            this.panel1.Controls.Add(this.mSerialNumberLabel);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(298, 143);
            this.panel1.TabIndex = 35;
            // 
            // RegistrationForm
            // 
            this.AcceptButton = this.mRegisterButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(321, 168);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mRegisterButton);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extended Warranty Registration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegistrationForm_FormClosing);
            this.Load += new System.EventHandler(this.RegistrationForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label mSerialNumberExampleLabel;
        private System.Windows.Forms.Label mSerialNumberExampleLabelUS;
        private System.Windows.Forms.Label mSerialNumberLabel;
        private System.Windows.Forms.Label mDateOfPurchaseLabel;
        private System.Windows.Forms.DateTimePicker mDateOfPurchaseDateTimePicker;
        private System.Windows.Forms.Button mRegisterButton;
        private System.Windows.Forms.Button mCancelButton;
        private System.Windows.Forms.ToolTip mToolTip;
        private System.Windows.Forms.TextBox mSerialNumberTextBox;
        private System.Windows.Forms.Panel panel1;
    }
}
