namespace MRXManager.ExtendedWarrantyInformationForm
{
    partial class ExtendedWarrantyInformationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtendedWarrantyInformationForm));
            this.mMessageLabel = new System.Windows.Forms.Label();
            this.mOkButton = new System.Windows.Forms.Button();
            this.mButtonPanel = new System.Windows.Forms.Panel();
            this.mBellelorWarrantyStatementLinkLabel = new System.Windows.Forms.LinkLabel();
            this.mButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMessageLabel
            // 
            this.mMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mMessageLabel.AutoSize = true;
            this.mMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mMessageLabel.Location = new System.Drawing.Point(12, 9);
            this.mMessageLabel.Name = "mMessageLabel";
            this.mMessageLabel.Size = new System.Drawing.Size(16, 15);
            this.mMessageLabel.TabIndex = 4;
            this.mMessageLabel.Text = "...";
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.AutoSize = true;
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mOkButton.Location = new System.Drawing.Point(306, 12);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(105, 23);
            this.mOkButton.TabIndex = 2;
            this.mOkButton.Text = "OK";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mButtonPanel.AutoSize = true;
            this.mButtonPanel.BackColor = System.Drawing.Color.DimGray;
            this.mButtonPanel.Controls.Add(this.mBellelorWarrantyStatementLinkLabel);
            this.mButtonPanel.Controls.Add(this.mOkButton);
            this.mButtonPanel.Location = new System.Drawing.Point(2, 77);
            this.mButtonPanel.Name = "mButtonPanel";
            this.mButtonPanel.Size = new System.Drawing.Size(421, 45);
            this.mButtonPanel.TabIndex = 5;
            // 
            // mBellelorWarrantyStatementLinkLabel
            // 
            this.mBellelorWarrantyStatementLinkLabel.AutoSize = true;
            this.mBellelorWarrantyStatementLinkLabel.DisabledLinkColor = System.Drawing.Color.White;
            this.mBellelorWarrantyStatementLinkLabel.LinkColor = System.Drawing.Color.White;
            this.mBellelorWarrantyStatementLinkLabel.Location = new System.Drawing.Point(13, 17);
            this.mBellelorWarrantyStatementLinkLabel.Name = "mBellelorWarrantyStatementLinkLabel";
            this.mBellelorWarrantyStatementLinkLabel.Size = new System.Drawing.Size(176, 13);
            this.mBellelorWarrantyStatementLinkLabel.TabIndex = 3;
            this.mBellelorWarrantyStatementLinkLabel.TabStop = true;
            this.mBellelorWarrantyStatementLinkLabel.Text = "Bellelor Warranty Statement";
            this.mBellelorWarrantyStatementLinkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.mBellelorWarrantyStatementLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mBellelorWarrantyStatementLinkLabel_LinkClicked);
            // 
            // ExtendedWarrantyInformationForm
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(425, 124);
            this.Controls.Add(this.mButtonPanel);
            this.Controls.Add(this.mMessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtendedWarrantyInformationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Extended Warranty";
            this.Load += new System.EventHandler(this.ExtendedWarrantyInformationForm_Load);
            this.mButtonPanel.ResumeLayout(false);
            this.mButtonPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mMessageLabel;
        private System.Windows.Forms.Button mOkButton;
        private System.Windows.Forms.Panel mButtonPanel;
        private System.Windows.Forms.LinkLabel mBellelorWarrantyStatementLinkLabel;
    }
}
