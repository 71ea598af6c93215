namespace MRXManager.LogRecordControls
{
    partial class UsageLogGroupDirectoriesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsageLogGroupDirectoriesForm));
            this.mDataLoggingSplitContainer = new System.Windows.Forms.SplitContainer();
            this.availableUsageLogDirectoriesListView = new System.Windows.Forms.ListView();
            this.mDataColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mDataLoggingMRXContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mDataLoggingMRXTransferSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDataLoggingMRXTransferAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDataLoggingMRXToolStrip = new System.Windows.Forms.ToolStrip();
            this.mDataLoggingMRXToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.mDataLoggingToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mDataLoggingTransferToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.usageLogGroupTransferToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mDataLoggingToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.clearUsageLogsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mDataLoggingPCToolStrip = new System.Windows.Forms.ToolStrip();
            this.mDataLoggingPCToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.mDataLoggingToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mDataLoggingDataCollectorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteLocalUsageLogsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mDataLoggingToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.usageLogGroupsFileListView = new System.Windows.Forms.ListView();
            this.mPcDataColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mDataLoggingPCContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mDataLoggingPCViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDataLoggingPCDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDataLoggingPC2ToolStrip = new System.Windows.Forms.ToolStrip();
            this.integratedFinancialSystemsToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.mDataLoggingToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mDataLoggingFilterToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.usageLogGroupsFileSystemWatcher = new System.IO.FileSystemWatcher();
            ((System.ComponentModel.ISupportInitialize)(this.mDataLoggingSplitContainer)).BeginInit();
            this.mDataLoggingSplitContainer.Panel1.SuspendLayout();
            this.mDataLoggingSplitContainer.Panel2.SuspendLayout();
            this.mDataLoggingSplitContainer.SuspendLayout();
            this.mDataLoggingMRXContextMenuStrip.SuspendLayout();
            this.mDataLoggingMRXToolStrip.SuspendLayout();
            this.mTableLayoutPanel.SuspendLayout();
            this.mDataLoggingPCToolStrip.SuspendLayout();
            this.mDataLoggingPCContextMenuStrip.SuspendLayout();
            this.mDataLoggingPC2ToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usageLogGroupsFileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // mDataLoggingSplitContainer
            // 
            this.mDataLoggingSplitContainer.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mDataLoggingSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mDataLoggingSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDataLoggingSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mDataLoggingSplitContainer.Name = "mDataLoggingSplitContainer";
            this.mDataLoggingSplitContainer.Panel1.Controls.Add(this.availableUsageLogDirectoriesListView);
            this.mDataLoggingSplitContainer.Panel1.Controls.Add(this.mDataLoggingMRXToolStrip);
            this.mDataLoggingSplitContainer.Panel2.Controls.Add(this.mTableLayoutPanel);
            this.mDataLoggingSplitContainer.Size = new System.Drawing.Size(728, 513);
            this.mDataLoggingSplitContainer.SplitterDistance = 354;
            this.mDataLoggingSplitContainer.SplitterWidth = 1;
            this.mDataLoggingSplitContainer.TabIndex = 1;
            // 
            // availableUsageLogDirectoriesListView
            // 
            this.availableUsageLogDirectoriesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mDataColumnHeader});
            this.availableUsageLogDirectoriesListView.ContextMenuStrip = this.mDataLoggingMRXContextMenuStrip;
            this.availableUsageLogDirectoriesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableUsageLogDirectoriesListView.ForeColor = System.Drawing.Color.Black;
            this.availableUsageLogDirectoriesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.availableUsageLogDirectoriesListView.HideSelection = false;
            this.availableUsageLogDirectoriesListView.Location = new System.Drawing.Point(0, 29);
            this.availableUsageLogDirectoriesListView.Name = "availableUsageLogDirectoriesListView";
            this.availableUsageLogDirectoriesListView.Size = new System.Drawing.Size(352, 482);
            this.availableUsageLogDirectoriesListView.TabIndex = 2;
            this.availableUsageLogDirectoriesListView.UseCompatibleStateImageBehavior = false;
            this.availableUsageLogDirectoriesListView.View = System.Windows.Forms.View.Details;
            this.availableUsageLogDirectoriesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.mDataLoggingMRXListView_ItemDrag);
            this.availableUsageLogDirectoriesListView.SelectedIndexChanged += new System.EventHandler(this.AvailableUsageLogDirectoriesListView_SelectedIndexChanged);
            // 
            // mDataColumnHeader
            // 
            this.mDataColumnHeader.Width = 200;
            // 
            // mDataLoggingMRXContextMenuStrip
            // 
            this.mDataLoggingMRXContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mDataLoggingMRXTransferSelectedToolStripMenuItem,
            this.mDataLoggingMRXTransferAllToolStripMenuItem});
            this.mDataLoggingMRXContextMenuStrip.Name = "mDataLoggingMRXContextMenuStrip";
            this.mDataLoggingMRXContextMenuStrip.Size = new System.Drawing.Size(191, 48);
            // 
            // mDataLoggingMRXTransferSelectedToolStripMenuItem
            // 
            this.mDataLoggingMRXTransferSelectedToolStripMenuItem.Name = "mDataLoggingMRXTransferSelectedToolStripMenuItem";
            this.mDataLoggingMRXTransferSelectedToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.mDataLoggingMRXTransferSelectedToolStripMenuItem.Text = "Transfer Selected Logs";
            this.mDataLoggingMRXTransferSelectedToolStripMenuItem.Click += new System.EventHandler(this.mDataLoggingMRXTransferSelectedToolStripMenuItem_Click);
            // 
            // mDataLoggingMRXTransferAllToolStripMenuItem
            // 
            this.mDataLoggingMRXTransferAllToolStripMenuItem.Name = "mDataLoggingMRXTransferAllToolStripMenuItem";
            this.mDataLoggingMRXTransferAllToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.mDataLoggingMRXTransferAllToolStripMenuItem.Text = "Transfer ALL Logs";
            this.mDataLoggingMRXTransferAllToolStripMenuItem.Click += new System.EventHandler(this.mDataLoggingMRXTransferAllToolStripMenuItem_Click);
            // 
            // mDataLoggingMRXToolStrip
            // 
            this.mDataLoggingMRXToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mDataLoggingMRXToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mDataLoggingMRXToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mDataLoggingMRXToolStripLabel,
            this.mDataLoggingToolStripSeparator4,
            this.mDataLoggingTransferToolStripButton,
            this.usageLogGroupTransferToolStripProgressBar,
            this.mDataLoggingToolStripSeparator5,
            this.clearUsageLogsToolStripButton});
            this.mDataLoggingMRXToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mDataLoggingMRXToolStrip.Name = "mDataLoggingMRXToolStrip";
            this.mDataLoggingMRXToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mDataLoggingMRXToolStrip.Size = new System.Drawing.Size(352, 29);
            this.mDataLoggingMRXToolStrip.TabIndex = 0;
            this.mDataLoggingMRXToolStrip.Text = "toolStrip1";
            // 
            // mDataLoggingMRXToolStripLabel
            // 
            this.mDataLoggingMRXToolStripLabel.ForeColor = System.Drawing.Color.Black;
            this.mDataLoggingMRXToolStripLabel.Name = "mDataLoggingMRXToolStripLabel";
            this.mDataLoggingMRXToolStripLabel.Size = new System.Drawing.Size(47, 26);
            this.mDataLoggingMRXToolStripLabel.Text = "Locator";
            // 
            // mDataLoggingToolStripSeparator4
            // 
            this.mDataLoggingToolStripSeparator4.Name = "mDataLoggingToolStripSeparator4";
            this.mDataLoggingToolStripSeparator4.Size = new System.Drawing.Size(6, 29);
            // 
            // mDataLoggingTransferToolStripButton
            // 
            this.mDataLoggingTransferToolStripButton.Enabled = false;
            this.mDataLoggingTransferToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mDataLoggingTransferToolStripButton.Image")));
            this.mDataLoggingTransferToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mDataLoggingTransferToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mDataLoggingTransferToolStripButton.Name = "mDataLoggingTransferToolStripButton";
            this.mDataLoggingTransferToolStripButton.Size = new System.Drawing.Size(92, 26);
            this.mDataLoggingTransferToolStripButton.Text = "Transfer";
            this.mDataLoggingTransferToolStripButton.Click += new System.EventHandler(this.mDataLoggingTransferToolStripButton_Click);
            // 
            // usageLogGroupTransferToolStripProgressBar
            // 
            this.usageLogGroupTransferToolStripProgressBar.Name = "usageLogGroupTransferToolStripProgressBar";
            this.usageLogGroupTransferToolStripProgressBar.Size = new System.Drawing.Size(100, 26);
            this.usageLogGroupTransferToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // mDataLoggingToolStripSeparator5
            // 
            this.mDataLoggingToolStripSeparator5.Name = "mDataLoggingToolStripSeparator5";
            this.mDataLoggingToolStripSeparator5.Size = new System.Drawing.Size(6, 29);
            // 
            // clearUsageLogsToolStripButton
            // 
            this.clearUsageLogsToolStripButton.Enabled = false;
            this.clearUsageLogsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("clearUsageLogsToolStripButton.Image")));
            this.clearUsageLogsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clearUsageLogsToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.clearUsageLogsToolStripButton.Name = "clearUsageLogsToolStripButton";
            this.clearUsageLogsToolStripButton.Size = new System.Drawing.Size(60, 26);
            this.clearUsageLogsToolStripButton.Text = "Clear";
            this.clearUsageLogsToolStripButton.Click += new System.EventHandler(this.ClearUsageLogsToolStripButton_Click);
            // 
            // mTableLayoutPanel
            // 
            this.mTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.mTableLayoutPanel.ColumnCount = 1;
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayoutPanel.Controls.Add(this.mDataLoggingPCToolStrip, 0, 0);
            this.mTableLayoutPanel.Controls.Add(this.usageLogGroupsFileListView, 0, 2);
            this.mTableLayoutPanel.Controls.Add(this.mDataLoggingPC2ToolStrip, 0, 1);
            this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            this.mTableLayoutPanel.RowCount = 3;
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 298F));
            this.mTableLayoutPanel.Size = new System.Drawing.Size(371, 511);
            this.mTableLayoutPanel.TabIndex = 25;
            // 
            // mDataLoggingPCToolStrip
            // 
            this.mDataLoggingPCToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mDataLoggingPCToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mDataLoggingPCToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mDataLoggingPCToolStripLabel,
            this.mDataLoggingToolStripSeparator1,
            this.mDataLoggingDataCollectorToolStripButton,
            this.deleteLocalUsageLogsToolStripButton,
            this.mDataLoggingToolStripSeparator2});
            this.mDataLoggingPCToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mDataLoggingPCToolStrip.Name = "mDataLoggingPCToolStrip";
            this.mDataLoggingPCToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mDataLoggingPCToolStrip.Size = new System.Drawing.Size(371, 30);
            this.mDataLoggingPCToolStrip.TabIndex = 0;
            this.mDataLoggingPCToolStrip.Text = "toolStrip1";
            // 
            // mDataLoggingPCToolStripLabel
            // 
            this.mDataLoggingPCToolStripLabel.ForeColor = System.Drawing.Color.Black;
            this.mDataLoggingPCToolStripLabel.Name = "mDataLoggingPCToolStripLabel";
            this.mDataLoggingPCToolStripLabel.Size = new System.Drawing.Size(22, 27);
            this.mDataLoggingPCToolStripLabel.Text = "PC";
            // 
            // mDataLoggingToolStripSeparator1
            // 
            this.mDataLoggingToolStripSeparator1.Name = "mDataLoggingToolStripSeparator1";
            this.mDataLoggingToolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // mDataLoggingDataCollectorToolStripButton
            // 
            this.mDataLoggingDataCollectorToolStripButton.Image = global::MRXManager.Properties.Resources.QuikView;
            this.mDataLoggingDataCollectorToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mDataLoggingDataCollectorToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mDataLoggingDataCollectorToolStripButton.Name = "mDataLoggingDataCollectorToolStripButton";
            this.mDataLoggingDataCollectorToolStripButton.Size = new System.Drawing.Size(59, 27);
            this.mDataLoggingDataCollectorToolStripButton.Text = "View";
            this.mDataLoggingDataCollectorToolStripButton.Click += new System.EventHandler(this.mDataLoggingDataCollectorToolStripButton_Click);
            // 
            // deleteLocalUsageLogsToolStripButton
            // 
            this.deleteLocalUsageLogsToolStripButton.Image = global::MRXManager.Properties.Resources.Delete2;
            this.deleteLocalUsageLogsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteLocalUsageLogsToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.deleteLocalUsageLogsToolStripButton.Name = "deleteLocalUsageLogsToolStripButton";
            this.deleteLocalUsageLogsToolStripButton.Size = new System.Drawing.Size(67, 27);
            this.deleteLocalUsageLogsToolStripButton.Text = "Delete";
            this.deleteLocalUsageLogsToolStripButton.Click += new System.EventHandler(this.DeleteLocalUsageLogsToolStripButton_Click);
            // 
            // mDataLoggingToolStripSeparator2
            // 
            this.mDataLoggingToolStripSeparator2.Name = "mDataLoggingToolStripSeparator2";
            this.mDataLoggingToolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            this.mDataLoggingToolStripSeparator2.Visible = false;
            // 
            // usageLogGroupsFileListView
            // 
            this.usageLogGroupsFileListView.AllowDrop = true;
            this.usageLogGroupsFileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mPcDataColumnHeader});
            this.usageLogGroupsFileListView.ContextMenuStrip = this.mDataLoggingPCContextMenuStrip;
            this.usageLogGroupsFileListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usageLogGroupsFileListView.ForeColor = System.Drawing.Color.Black;
            this.usageLogGroupsFileListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.usageLogGroupsFileListView.HideSelection = false;
            this.usageLogGroupsFileListView.Location = new System.Drawing.Point(1, 56);
            this.usageLogGroupsFileListView.Margin = new System.Windows.Forms.Padding(1);
            this.usageLogGroupsFileListView.Name = "usageLogGroupsFileListView";
            this.usageLogGroupsFileListView.Size = new System.Drawing.Size(369, 454);
            this.usageLogGroupsFileListView.TabIndex = 3;
            this.usageLogGroupsFileListView.UseCompatibleStateImageBehavior = false;
            this.usageLogGroupsFileListView.View = System.Windows.Forms.View.Details;
            this.usageLogGroupsFileListView.SelectedIndexChanged += new System.EventHandler(this.UsageLogGroupsFileListView_SelectedIndexChanged);
            this.usageLogGroupsFileListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.UsageLogGroupsFileListView_DragDrop);
            this.usageLogGroupsFileListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.UsageLogGroupsFileListView_DragEnter);
            this.usageLogGroupsFileListView.DoubleClick += new System.EventHandler(this.UsageLogGroupsFileListView_DoubleClick);
            // 
            // mPcDataColumnHeader
            // 
            this.mPcDataColumnHeader.Text = "Data";
            this.mPcDataColumnHeader.Width = 200;
            // 
            // mDataLoggingPCContextMenuStrip
            // 
            this.mDataLoggingPCContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mDataLoggingPCViewToolStripMenuItem,
            this.mDataLoggingPCDeleteToolStripMenuItem});
            this.mDataLoggingPCContextMenuStrip.Name = "mDataLoggingPCContextMenuStrip";
            this.mDataLoggingPCContextMenuStrip.Size = new System.Drawing.Size(108, 48);
            // 
            // mDataLoggingPCViewToolStripMenuItem
            // 
            this.mDataLoggingPCViewToolStripMenuItem.Image = global::MRXManager.Properties.Resources.QuikView;
            this.mDataLoggingPCViewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mDataLoggingPCViewToolStripMenuItem.Name = "mDataLoggingPCViewToolStripMenuItem";
            this.mDataLoggingPCViewToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.mDataLoggingPCViewToolStripMenuItem.Text = "View";
            this.mDataLoggingPCViewToolStripMenuItem.Click += new System.EventHandler(this.mDataLoggingPCViewToolStripMenuItem_Click);
            // 
            // mDataLoggingPCDeleteToolStripMenuItem
            // 
            this.mDataLoggingPCDeleteToolStripMenuItem.Image = global::MRXManager.Properties.Resources.Delete;
            this.mDataLoggingPCDeleteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mDataLoggingPCDeleteToolStripMenuItem.Name = "mDataLoggingPCDeleteToolStripMenuItem";
            this.mDataLoggingPCDeleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.mDataLoggingPCDeleteToolStripMenuItem.Text = "Delete";
            this.mDataLoggingPCDeleteToolStripMenuItem.Click += new System.EventHandler(this.mDataLoggingPCDeleteToolStripMenuItem_Click);
            // 
            // mDataLoggingPC2ToolStrip
            // 
            this.mDataLoggingPC2ToolStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mDataLoggingPC2ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mDataLoggingPC2ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.integratedFinancialSystemsToolStripLabel,
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox,
            this.mDataLoggingToolStripSeparator3,
            this.mDataLoggingFilterToolStripLabel});
            this.mDataLoggingPC2ToolStrip.Location = new System.Drawing.Point(0, 30);
            this.mDataLoggingPC2ToolStrip.Name = "mDataLoggingPC2ToolStrip";
            this.mDataLoggingPC2ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mDataLoggingPC2ToolStrip.Size = new System.Drawing.Size(371, 25);
            this.mDataLoggingPC2ToolStrip.TabIndex = 24;
            this.mDataLoggingPC2ToolStrip.Text = "toolStrip1";
            // 
            // integratedFinancialSystemsToolStripLabel
            // 
            this.integratedFinancialSystemsToolStripLabel.Image = ((System.Drawing.Image)(resources.GetObject("integratedFinancialSystemsToolStripLabel.Image")));
            this.integratedFinancialSystemsToolStripLabel.Name = "integratedFinancialSystemsToolStripLabel";
            this.integratedFinancialSystemsToolStripLabel.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.integratedFinancialSystemsToolStripLabel.Size = new System.Drawing.Size(109, 22);
            this.integratedFinancialSystemsToolStripLabel.Text = "Serial Number:";
            // 
            // usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox
            // 
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.Name = "usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox";
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.Size = new System.Drawing.Size(160, 25);
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.Sorted = true;
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.UsageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox_SelectedIndexChanged);
            // 
            // mDataLoggingToolStripSeparator3
            // 
            this.mDataLoggingToolStripSeparator3.Name = "mDataLoggingToolStripSeparator3";
            this.mDataLoggingToolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // mDataLoggingFilterToolStripLabel
            // 
            this.mDataLoggingFilterToolStripLabel.ForeColor = System.Drawing.Color.FromArgb(63, 156, 53);
            this.mDataLoggingFilterToolStripLabel.Name = "mDataLoggingFilterToolStripLabel";
            this.mDataLoggingFilterToolStripLabel.Size = new System.Drawing.Size(12, 22);
            this.mDataLoggingFilterToolStripLabel.Text = "-";
            // 
            // usageLogGroupsFileSystemWatcher
            // 
            this.usageLogGroupsFileSystemWatcher.EnableRaisingEvents = true;
            this.usageLogGroupsFileSystemWatcher.Filter = "*.json";
            this.usageLogGroupsFileSystemWatcher.NotifyFilter = System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.LastWrite;
            this.usageLogGroupsFileSystemWatcher.SynchronizingObject = this;
            this.usageLogGroupsFileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.UsageLogGroupsFileSystemWatcher_Created);
            this.usageLogGroupsFileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.UsageLogGroupsFileSystemWatcher_Deleted);
            this.usageLogGroupsFileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.UsageLogGroupsFileSystemWatcher_Renamed);
            // 
            // UsageLogGroupDirectoriesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.Controls.Add(this.mDataLoggingSplitContainer);
            this.Name = "UsageLogGroupDirectoriesForm";
            this.Size = new System.Drawing.Size(728, 513);
            this.Load += new System.EventHandler(this.DataLogForm_Load);
            this.mDataLoggingSplitContainer.Panel1.ResumeLayout(false);
            this.mDataLoggingSplitContainer.Panel1.PerformLayout();
            this.mDataLoggingSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDataLoggingSplitContainer)).EndInit();
            this.mDataLoggingSplitContainer.ResumeLayout(false);
            this.mDataLoggingMRXContextMenuStrip.ResumeLayout(false);
            this.mDataLoggingMRXToolStrip.ResumeLayout(false);
            this.mDataLoggingMRXToolStrip.PerformLayout();
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.mDataLoggingPCToolStrip.ResumeLayout(false);
            this.mDataLoggingPCToolStrip.PerformLayout();
            this.mDataLoggingPCContextMenuStrip.ResumeLayout(false);
            this.mDataLoggingPC2ToolStrip.ResumeLayout(false);
            this.mDataLoggingPC2ToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usageLogGroupsFileSystemWatcher)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer mDataLoggingSplitContainer;
        private System.Windows.Forms.ListView availableUsageLogDirectoriesListView;
        private System.Windows.Forms.ColumnHeader mDataColumnHeader;
        private System.Windows.Forms.ToolStrip mDataLoggingMRXToolStrip;
        private System.Windows.Forms.ToolStripLabel mDataLoggingMRXToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator mDataLoggingToolStripSeparator4;
        private System.Windows.Forms.ToolStripButton mDataLoggingTransferToolStripButton;
        private System.Windows.Forms.ToolStripSeparator mDataLoggingToolStripSeparator5;
        private System.Windows.Forms.ToolStripButton clearUsageLogsToolStripButton;
        private System.Windows.Forms.ToolStrip mDataLoggingPC2ToolStrip;
        private System.Windows.Forms.ToolStripComboBox usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator mDataLoggingToolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel mDataLoggingFilterToolStripLabel;
        private System.Windows.Forms.ListView usageLogGroupsFileListView;
        private System.Windows.Forms.ColumnHeader mPcDataColumnHeader;
        private System.Windows.Forms.ToolStrip mDataLoggingPCToolStrip;
        private System.Windows.Forms.ToolStripLabel mDataLoggingPCToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator mDataLoggingToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mDataLoggingDataCollectorToolStripButton;
        private System.Windows.Forms.ToolStripButton deleteLocalUsageLogsToolStripButton;
        private System.Windows.Forms.ToolStripSeparator mDataLoggingToolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip mDataLoggingPCContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mDataLoggingPCViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mDataLoggingPCDeleteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mDataLoggingMRXContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mDataLoggingMRXTransferSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mDataLoggingMRXTransferAllToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
        private System.Windows.Forms.ToolStripProgressBar usageLogGroupTransferToolStripProgressBar;
        private System.IO.FileSystemWatcher usageLogGroupsFileSystemWatcher;
        private System.Windows.Forms.ToolStripLabel integratedFinancialSystemsToolStripLabel;
    }
}
