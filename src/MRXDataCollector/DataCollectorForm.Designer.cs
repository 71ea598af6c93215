namespace MRXDataCollector
{
    partial class DataCollectorForm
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
            this.mToolStrip = new System.Windows.Forms.ToolStrip();
            this.mExportToCsvToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mKmlOptionsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mExportToKmlToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mDataFilterTreeView = new System.Windows.Forms.TreeView();
            this.mUsageLogsDataGridView = new System.Windows.Forms.DataGridView();
            this.mToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainer)).BeginInit();
            this.mSplitContainer.Panel1.SuspendLayout();
            this.mSplitContainer.Panel2.SuspendLayout();
            this.mSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mUsageLogsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mToolStrip
            // 
            this.mToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mExportToCsvToolStripButton,
            this.mKmlOptionsToolStripButton,
            this.mExportToKmlToolStripButton});
            this.mToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mToolStrip.Name = "mToolStrip";
            this.mToolStrip.Size = new System.Drawing.Size(1100, 25);
            this.mToolStrip.TabIndex = 0;
            // 
            // mExportToCsvToolStripButton
            // 
            this.mExportToCsvToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mExportToCsvToolStripButton.Name = "mExportToCsvToolStripButton";
            this.mExportToCsvToolStripButton.Size = new System.Drawing.Size(84, 22);
            this.mExportToCsvToolStripButton.Text = "Export to CSV";
            this.mExportToCsvToolStripButton.ToolTipText = "Export the selected usage logs to a CSV file";
            this.mExportToCsvToolStripButton.Click += new System.EventHandler(this.mExportToCsvToolStripButton_Click);
            // 
            // mKmlOptionsToolStripButton
            // 
            this.mKmlOptionsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mKmlOptionsToolStripButton.Name = "mKmlOptionsToolStripButton";
            this.mKmlOptionsToolStripButton.Size = new System.Drawing.Size(78, 22);
            this.mKmlOptionsToolStripButton.Text = "KML Options";
            this.mKmlOptionsToolStripButton.Click += new System.EventHandler(this.mKmlOptionsToolStripButton_Click);
            // 
            // mExportToKmlToolStripButton
            // 
            this.mExportToKmlToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mExportToKmlToolStripButton.Name = "mExportToKmlToolStripButton";
            this.mExportToKmlToolStripButton.Size = new System.Drawing.Size(84, 22);
            this.mExportToKmlToolStripButton.Text = "Export to KML";
            this.mExportToKmlToolStripButton.ToolTipText = "Export the selected usage logs to a KML map";
            this.mExportToKmlToolStripButton.Click += new System.EventHandler(this.mExportToKmlToolStripButton_Click);
            // 
            // mSplitContainer
            // 
            this.mSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSplitContainer.Location = new System.Drawing.Point(0, 25);
            this.mSplitContainer.Name = "mSplitContainer";
            // 
            // mSplitContainer.Panel1
            // 
            this.mSplitContainer.Panel1.Controls.Add(this.mDataFilterTreeView);
            // 
            // mSplitContainer.Panel2
            // 
            this.mSplitContainer.Panel2.Controls.Add(this.mUsageLogsDataGridView);
            this.mSplitContainer.Size = new System.Drawing.Size(1100, 625);
            this.mSplitContainer.SplitterDistance = 260;
            this.mSplitContainer.TabIndex = 1;
            // 
            // mDataFilterTreeView
            // 
            this.mDataFilterTreeView.CheckBoxes = true;
            this.mDataFilterTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDataFilterTreeView.Location = new System.Drawing.Point(0, 0);
            this.mDataFilterTreeView.Name = "mDataFilterTreeView";
            this.mDataFilterTreeView.Size = new System.Drawing.Size(260, 625);
            this.mDataFilterTreeView.TabIndex = 0;
            this.mDataFilterTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.mDataFilterTreeView_AfterCheck);
            // 
            // mUsageLogsDataGridView
            // 
            this.mUsageLogsDataGridView.AllowUserToAddRows = false;
            this.mUsageLogsDataGridView.AllowUserToDeleteRows = false;
            this.mUsageLogsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mUsageLogsDataGridView.Location = new System.Drawing.Point(0, 0);
            this.mUsageLogsDataGridView.Name = "mUsageLogsDataGridView";
            this.mUsageLogsDataGridView.ReadOnly = true;
            this.mUsageLogsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mUsageLogsDataGridView.Size = new System.Drawing.Size(836, 625);
            this.mUsageLogsDataGridView.TabIndex = 0;
            // 
            // DataCollectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 650);
            this.Controls.Add(this.mSplitContainer);
            this.Controls.Add(this.mToolStrip);
            this.Name = "DataCollectorForm";
            this.Tag = "MRXDataCollector.DataCollectorForm";
            this.Text = "Data Collector";
            this.Load += new System.EventHandler(this.DataCollectorForm_Load);
            this.mToolStrip.ResumeLayout(false);
            this.mToolStrip.PerformLayout();
            this.mSplitContainer.Panel1.ResumeLayout(false);
            this.mSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainer)).EndInit();
            this.mSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mUsageLogsDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip mToolStrip;
        private System.Windows.Forms.ToolStripButton mExportToCsvToolStripButton;
        private System.Windows.Forms.ToolStripButton mKmlOptionsToolStripButton;
        private System.Windows.Forms.ToolStripButton mExportToKmlToolStripButton;
        private System.Windows.Forms.SplitContainer mSplitContainer;
        private System.Windows.Forms.TreeView mDataFilterTreeView;
        private System.Windows.Forms.DataGridView mUsageLogsDataGridView;
    }
}
