namespace Rentadex.Bellelor.Desktop.WinForms
{
    partial class LabelledNumericUpDownTrackBar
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mTrackBar = new System.Windows.Forms.TrackBar();
            this.mNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.mSymbolLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // mTrackBar
            // 
            this.mTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTrackBar.Location = new System.Drawing.Point(0, 0);
            this.mTrackBar.Maximum = 100;
            this.mTrackBar.Name = "mTrackBar";
            this.mTrackBar.Size = new System.Drawing.Size(218, 45);
            this.mTrackBar.TabIndex = 0;
            this.mTrackBar.TickFrequency = 10;
            this.mTrackBar.ValueChanged += new System.EventHandler(this.MTrackBar_ValueChanged);
            // 
            // mNumericUpDown
            // 
            this.mNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mNumericUpDown.Location = new System.Drawing.Point(224, 3);
            this.mNumericUpDown.Name = "mNumericUpDown";
            this.mNumericUpDown.Size = new System.Drawing.Size(60, 20);
            this.mNumericUpDown.TabIndex = 1;
            this.mNumericUpDown.ValueChanged += new System.EventHandler(this.MNumericUpDown_ValueChanged);
            // 
            // mSymbolLabel
            // 
            this.mSymbolLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSymbolLabel.Location = new System.Drawing.Point(284, 3);
            this.mSymbolLabel.Name = "mSymbolLabel";
            this.mSymbolLabel.Size = new System.Drawing.Size(56, 20);
            this.mSymbolLabel.TabIndex = 2;
            this.mSymbolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelledNumericUpDownTrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSymbolLabel);
            this.Controls.Add(this.mNumericUpDown);
            this.Controls.Add(this.mTrackBar);
            this.Name = "LabelledNumericUpDownTrackBar";
            this.Size = new System.Drawing.Size(340, 54);
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TrackBar mTrackBar;
        private System.Windows.Forms.NumericUpDown mNumericUpDown;
        private System.Windows.Forms.Label mSymbolLabel;
    }
}
