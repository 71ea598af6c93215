namespace MRXManager
{
    partial class MRXManagerForm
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
            this.mMenuStrip = new System.Windows.Forms.MenuStrip();
            this.mFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRefreshDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDiagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSignInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSignOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mMessagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mNewMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mServiceRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCustomerSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mMessagesToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mRecoverMessagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAccountTabPage = new System.Windows.Forms.TabPage();
            this.mTabControl = new System.Windows.Forms.TabControl();
            this.mMenuTabPage = new System.Windows.Forms.TabPage();
            this.mSetupTabPage = new System.Windows.Forms.TabPage();
            this.mSoftwareTabPage = new System.Windows.Forms.TabPage();
            this.mUsageLogsTabPage = new System.Windows.Forms.TabPage();
            this.mSurveyMeasurementLogsTabPage = new System.Windows.Forms.TabPage();
            this.mEcertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mMessagePadRichTextBox = new System.Windows.Forms.RichTextBox();
            this.mLanguagePanel = new System.Windows.Forms.Panel();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mUsbToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mWebServiceToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mInternetToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mWebServiceRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.mMenuStrip.SuspendLayout();
            this.mTabControl.SuspendLayout();
            this.mStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMenuStrip
            // 
            this.mMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFileToolStripMenuItem,
            this.mToolsToolStripMenuItem,
            this.mDeviceToolStripMenuItem,
            this.mAccountToolStripMenuItem,
            this.mMessagesToolStripMenuItem,
            this.mHelpToolStripMenuItem});
            this.mMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mMenuStrip.Name = "mMenuStrip";
            this.mMenuStrip.Size = new System.Drawing.Size(1024, 24);
            // 
            // mFileToolStripMenuItem
            // 
            this.mFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mExitToolStripMenuItem});
            this.mFileToolStripMenuItem.Name = "mFileToolStripMenuItem";
            this.mFileToolStripMenuItem.Text = "&File";
            // 
            // mExitToolStripMenuItem
            // 
            this.mExitToolStripMenuItem.Name = "mExitToolStripMenuItem";
            this.mExitToolStripMenuItem.Text = "E&xit";
            this.mExitToolStripMenuItem.Click += new System.EventHandler(this.mExitToolStripMenuItem_Click);
            // 
            // mToolsToolStripMenuItem
            // 
            this.mToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mOptionsToolStripMenuItem});
            this.mToolsToolStripMenuItem.Name = "mToolsToolStripMenuItem";
            this.mToolsToolStripMenuItem.Text = "&Tools";
            // 
            // mOptionsToolStripMenuItem
            // 
            this.mOptionsToolStripMenuItem.Name = "mOptionsToolStripMenuItem";
            this.mOptionsToolStripMenuItem.Text = "&Options...";
            this.mOptionsToolStripMenuItem.Click += new System.EventHandler(this.mOptionsToolStripMenuItem_Click);
            // 
            // mDeviceToolStripMenuItem
            // 
            this.mDeviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mRefreshDeviceToolStripMenuItem,
            this.mEcertToolStripMenuItem});
            this.mDeviceToolStripMenuItem.Name = "mDeviceToolStripMenuItem";
            this.mDeviceToolStripMenuItem.Text = "&Locator";
            // 
            // mRefreshDeviceToolStripMenuItem
            // 
            this.mRefreshDeviceToolStripMenuItem.Name = "mRefreshDeviceToolStripMenuItem";
            this.mRefreshDeviceToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mRefreshDeviceToolStripMenuItem.Text = "&Refresh";
            this.mRefreshDeviceToolStripMenuItem.Click += new System.EventHandler(this.mRefreshDeviceToolStripMenuItem_Click);
            // 
            // mAccountToolStripMenuItem
            // 
            this.mAccountToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSignInToolStripMenuItem,
            this.mSignOutToolStripMenuItem});
            this.mAccountToolStripMenuItem.Name = "mAccountToolStripMenuItem";
            this.mAccountToolStripMenuItem.Text = "&Account";
            // 
            // mSignInToolStripMenuItem
            // 
            this.mSignInToolStripMenuItem.Name = "mSignInToolStripMenuItem";
            this.mSignInToolStripMenuItem.Text = "Sign &In...";
            this.mSignInToolStripMenuItem.Click += new System.EventHandler(this.mSignInToolStripMenuItem_Click);
            // 
            // mSignOutToolStripMenuItem
            // 
            this.mSignOutToolStripMenuItem.Name = "mSignOutToolStripMenuItem";
            this.mSignOutToolStripMenuItem.Text = "Sign &Out";
            this.mSignOutToolStripMenuItem.Click += new System.EventHandler(this.mSignOutToolStripMenuItem_Click);
            // 
            // mMessagesToolStripMenuItem
            // 
            this.mMessagesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNewMessageToolStripMenuItem,
            this.mServiceRequestToolStripMenuItem,
            this.mCustomerSupportToolStripMenuItem,
            this.mMessagesToolStripSeparator,
            this.mRecoverMessagesToolStripMenuItem});
            this.mMessagesToolStripMenuItem.Name = "mMessagesToolStripMenuItem";
            this.mMessagesToolStripMenuItem.Text = "&Messages";
            // 
            // mNewMessageToolStripMenuItem
            // 
            this.mNewMessageToolStripMenuItem.Name = "mNewMessageToolStripMenuItem";
            this.mNewMessageToolStripMenuItem.Text = "&New Message...";
            this.mNewMessageToolStripMenuItem.Click += new System.EventHandler(this.mNewMessageToolStripMenuItem_Click);
            // 
            // mServiceRequestToolStripMenuItem
            // 
            this.mServiceRequestToolStripMenuItem.Name = "mServiceRequestToolStripMenuItem";
            this.mServiceRequestToolStripMenuItem.Text = "&Service Request...";
            this.mServiceRequestToolStripMenuItem.Click += new System.EventHandler(this.mServiceRequestToolStripMenuItem_Click);
            // 
            // mCustomerSupportToolStripMenuItem
            // 
            this.mCustomerSupportToolStripMenuItem.Name = "mCustomerSupportToolStripMenuItem";
            this.mCustomerSupportToolStripMenuItem.Text = "&Customer Support...";
            this.mCustomerSupportToolStripMenuItem.Click += new System.EventHandler(this.mCustomerSupportToolStripMenuItem_Click);
            // 
            // mMessagesToolStripSeparator
            // 
            this.mMessagesToolStripSeparator.Name = "mMessagesToolStripSeparator";
            // 
            // mRecoverMessagesToolStripMenuItem
            // 
            this.mRecoverMessagesToolStripMenuItem.Name = "mRecoverMessagesToolStripMenuItem";
            this.mRecoverMessagesToolStripMenuItem.Text = "&Recover Deleted Messages";
            this.mRecoverMessagesToolStripMenuItem.Click += new System.EventHandler(this.mRecoverMessagesToolStripMenuItem_Click);
            // 
            // mEcertToolStripMenuItem
            // 
            this.mEcertToolStripMenuItem.Name = "mEcertToolStripMenuItem";
            this.mEcertToolStripMenuItem.Text = "Create &eCert Certificate...";
            this.mEcertToolStripMenuItem.Click += new System.EventHandler(this.mEcertToolStripMenuItem_Click);
            // 
            // mHelpToolStripMenuItem
            // 
            this.mHelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHelpContentsToolStripMenuItem,
            this.mDiagnosticToolStripMenuItem});
            this.mHelpToolStripMenuItem.Name = "mHelpToolStripMenuItem";
            this.mHelpToolStripMenuItem.Text = "&Help";
            // 
            // mHelpContentsToolStripMenuItem
            // 
            this.mHelpContentsToolStripMenuItem.Name = "mHelpContentsToolStripMenuItem";
            this.mHelpContentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mHelpContentsToolStripMenuItem.Text = "&Help";
            this.mHelpContentsToolStripMenuItem.Click += new System.EventHandler(this.mHelpContentsToolStripMenuItem_Click);
            // 
            // mDiagnosticToolStripMenuItem
            // 
            this.mDiagnosticToolStripMenuItem.Name = "mDiagnosticToolStripMenuItem";
            this.mDiagnosticToolStripMenuItem.Text = "&System Diagnostic";
            this.mDiagnosticToolStripMenuItem.Click += new System.EventHandler(this.mDiagnosticToolStripMenuItem_Click);
            // 
            // mTabControl
            // 
            this.mTabControl.Controls.Add(this.mMenuTabPage);
            this.mTabControl.Controls.Add(this.mSetupTabPage);
            this.mTabControl.Controls.Add(this.mSoftwareTabPage);
            this.mTabControl.Controls.Add(this.mUsageLogsTabPage);
            this.mTabControl.Controls.Add(this.mAccountTabPage);
            this.mTabControl.Controls.Add(this.mSurveyMeasurementLogsTabPage);
            this.mTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SelectedIndex = 0;
            // 
            // mMenuTabPage
            // 
            this.mMenuTabPage.AutoScroll = true;
            this.mMenuTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.mMenuTabPage.Name = "mMenuTabPage";
            this.mMenuTabPage.Text = "Menu";
            // 
            // mSetupTabPage
            // 
            this.mSetupTabPage.AutoScroll = true;
            this.mSetupTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.mSetupTabPage.Name = "mSetupTabPage";
            this.mSetupTabPage.Text = "CALSafe";
            // 
            // mSoftwareTabPage
            // 
            this.mSoftwareTabPage.AutoScroll = true;
            this.mSoftwareTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.mSoftwareTabPage.Name = "mSoftwareTabPage";
            this.mSoftwareTabPage.Text = "Firmware";
            // 
            // mUsageLogsTabPage
            // 
            this.mUsageLogsTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.mUsageLogsTabPage.Name = "mUsageLogsTabPage";
            this.mUsageLogsTabPage.Text = "Usage Logs";
            // 
            // mAccountTabPage
            // 
            this.mAccountTabPage.AutoScroll = true;
            this.mAccountTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.mAccountTabPage.Name = "mAccountTabPage";
            this.mAccountTabPage.Text = "Account";
            // 
            // mSurveyMeasurementLogsTabPage
            // 
            this.mSurveyMeasurementLogsTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.mSurveyMeasurementLogsTabPage.Name = "mSurveyMeasurementLogsTabPage";
            this.mSurveyMeasurementLogsTabPage.Text = "Survey Logs";
            // 
            // mMessagePadRichTextBox
            // 
            this.mMessagePadRichTextBox.BackColor = System.Drawing.Color.White;
            this.mMessagePadRichTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mMessagePadRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mMessagePadRichTextBox.Name = "mMessagePadRichTextBox";
            this.mMessagePadRichTextBox.ReadOnly = true;
            this.mMessagePadRichTextBox.Size = new System.Drawing.Size(1024, 150);
            this.mMessagePadRichTextBox.TabStop = false;
            this.mMessagePadRichTextBox.Text = "";
            // 
            // mLanguagePanel
            // 
            this.mLanguagePanel.AutoScroll = true;
            this.mLanguagePanel.BackColor = System.Drawing.Color.White;
            this.mLanguagePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.mLanguagePanel.Name = "mLanguagePanel";
            this.mLanguagePanel.Size = new System.Drawing.Size(75, 500);
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mUsbToolStripStatusLabel,
            this.mWebServiceToolStripStatusLabel,
            this.mInternetToolStripStatusLabel});
            this.mStatusStrip.Name = "mStatusStrip";
            // 
            // mInternetToolStripStatusLabel
            // 
            this.mInternetToolStripStatusLabel.Name = "mInternetToolStripStatusLabel";
            this.mInternetToolStripStatusLabel.Text = "Internet: Disconnected";
            // 
            // mUsbToolStripStatusLabel
            // 
            this.mUsbToolStripStatusLabel.Name = "mUsbToolStripStatusLabel";
            this.mUsbToolStripStatusLabel.Spring = true;
            this.mUsbToolStripStatusLabel.Text = "Locator: Disconnected";
            this.mUsbToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mWebServiceToolStripStatusLabel
            // 
            this.mWebServiceToolStripStatusLabel.Name = "mWebServiceToolStripStatusLabel";
            this.mWebServiceToolStripStatusLabel.Text = "Web Service: Offline";
            // 
            // mWebServiceRefreshTimer
            // 
            this.mWebServiceRefreshTimer.Enabled = true;
            this.mWebServiceRefreshTimer.Interval = 30000;
            this.mWebServiceRefreshTimer.Tick += new System.EventHandler(this.mWebServiceRefreshTimer_Tick);
            // 
            // MRXManagerForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.mTabControl);
            this.Controls.Add(this.mMessagePadRichTextBox);
            this.Controls.Add(this.mLanguagePanel);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.mMenuStrip);
            this.MainMenuStrip = this.mMenuStrip;
            this.Name = "MRXManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyPreview = true;
            this.Tag = "MRXManager.MRXManagerForm";
            this.Text = "MRXManager";
            this.Shown += new System.EventHandler(this.MRXManagerForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MRXManagerForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MRXManagerForm_KeyDown);
            this.mMenuStrip.ResumeLayout(false);
            this.mMenuStrip.PerformLayout();
            this.mTabControl.ResumeLayout(false);
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mExitToolStripMenuItem;
        private System.Windows.Forms.TabControl mTabControl;
        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel mInternetToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem mToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mRefreshDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mHelpContentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mDiagnosticToolStripMenuItem;
        private System.Windows.Forms.TabPage mMenuTabPage;
        private System.Windows.Forms.TabPage mSetupTabPage;
        private System.Windows.Forms.TabPage mSoftwareTabPage;
        private System.Windows.Forms.TabPage mUsageLogsTabPage;
        private System.Windows.Forms.TabPage mSurveyMeasurementLogsTabPage;
        private System.Windows.Forms.ToolStripMenuItem mEcertToolStripMenuItem;
        private System.Windows.Forms.RichTextBox mMessagePadRichTextBox;
        private System.Windows.Forms.Panel mLanguagePanel;
        private System.Windows.Forms.ToolStripStatusLabel mUsbToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel mWebServiceToolStripStatusLabel;
        private System.Windows.Forms.Timer mWebServiceRefreshTimer;
        private System.Windows.Forms.ToolStripMenuItem mAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSignInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSignOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mMessagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mNewMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mServiceRequestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCustomerSupportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator mMessagesToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem mRecoverMessagesToolStripMenuItem;
        private System.Windows.Forms.TabPage mAccountTabPage;
    }
}
