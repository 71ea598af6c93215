namespace MRXLanguage.PleaseWaitForm
{
    partial class PleaseWaitForm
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
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.fillToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mTimerToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.mLabel = new System.Windows.Forms.Label();
            this.mStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.BackColor = System.Drawing.Color.DimGray;
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fillToolStripStatusLabel,
            this.mTimerToolStripStatusLabel});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 50);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Size = new System.Drawing.Size(251, 22);
            this.mStatusStrip.SizingGrip = false;
            this.mStatusStrip.TabIndex = 1;
            // 
            // fillToolStripStatusLabel
            // 
            this.fillToolStripStatusLabel.ForeColor = System.Drawing.Color.White;
            this.fillToolStripStatusLabel.Name = "fillToolStripStatusLabel";
            this.fillToolStripStatusLabel.Size = new System.Drawing.Size(140, 17);
            this.fillToolStripStatusLabel.Spring = true;
            // 
            // mTimerToolStripStatusLabel
            // 
            this.mTimerToolStripStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mTimerToolStripStatusLabel.ForeColor = System.Drawing.Color.White;
            this.mTimerToolStripStatusLabel.Name = "mTimerToolStripStatusLabel";
            this.mTimerToolStripStatusLabel.Size = new System.Drawing.Size(65, 17);
            this.mTimerToolStripStatusLabel.Text = "00:00:00.0";
            // 
            // mTimer
            // 
            this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
            // 
            // mLabel
            // 
            this.mLabel.BackColor = System.Drawing.Color.White;
            this.mLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabel.ForeColor = System.Drawing.Color.Black;
            this.mLabel.Location = new System.Drawing.Point(0, 0);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(251, 50);
            this.mLabel.TabIndex = 2;
            this.mLabel.Text = "Please Wait ...";
            this.mLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PleaseWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(251, 72);
            this.ControlBox = false;
            this.Controls.Add(this.mLabel);
            this.Controls.Add(this.mStatusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PleaseWaitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "MRXLanguage.PleaseWaitForm";
            this.Text = "Language Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PleaseWaitForm_FormClosing);
            this.Load += new System.EventHandler(this.PleaseWaitForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PleaseWaitForm_KeyDown);
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel mTimerToolStripStatusLabel;
        private System.Windows.Forms.Timer mTimer;
        private System.Windows.Forms.ToolStripStatusLabel fillToolStripStatusLabel;
        private System.Windows.Forms.Label mLabel;
    }
}
