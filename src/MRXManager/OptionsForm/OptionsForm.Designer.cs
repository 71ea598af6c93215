using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MRXManager.OptionsForm
{
    partial class OptionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
            mCloseButton = new Button();
            mTabControl = new TabControl();
            mPreferencesTabPage = new TabPage();
            measurementTypeGroupBox = new GroupBox();
            measurementTypeComboBox = new ComboBox();
            mDepthFormatGroupBox = new GroupBox();
            mDepthFormatComboBox = new ComboBox();
            mLoginDetailsGroupBox = new GroupBox();
            mAutoSignInCheckBox = new CheckBox();
            mMessagePadTabPage = new TabPage();
            mErrorGroupBox = new GroupBox();
            messagePadResetToDefaultErrorButton = new Button();
            mErrorColourButton = new Button();
            mErrorColourLabel = new Label();
            mInformationGroupBox = new GroupBox();
            messagePadResetToDefaultInformationButton = new Button();
            mInformationColourButton = new Button();
            mInformationColourLabel = new Label();
            mWarningGroupBox = new GroupBox();
            messagePadResetToDefaultWarningButton = new Button();
            mWarningColourButton = new Button();
            mWarningColourLabel = new Label();
            mUTCLabel = new Label();
            mTimeZoneComboBox = new ComboBox();
            mToolTip = new ToolTip(this.components);
            mTabControl.SuspendLayout();
            mPreferencesTabPage.SuspendLayout();
            measurementTypeGroupBox.SuspendLayout();
            mDepthFormatGroupBox.SuspendLayout();
            mLoginDetailsGroupBox.SuspendLayout();
            mMessagePadTabPage.SuspendLayout();
            mErrorGroupBox.SuspendLayout();
            mInformationGroupBox.SuspendLayout();
            mWarningGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // mCloseButton
            // 
            mCloseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            mCloseButton.Location = new Point(207, 262);
            mCloseButton.Name = "mCloseButton";
            mCloseButton.Size = new Size(100, 23);
            mCloseButton.TabIndex = 0;
            mCloseButton.Text = "Close";
            mCloseButton.UseVisualStyleBackColor = true;
            mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
            // 
            // mTabControl
            // 
            mTabControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mTabControl.Controls.Add(mPreferencesTabPage);
            mTabControl.Controls.Add(mMessagePadTabPage);
            mTabControl.Location = new Point(12, 12);
            mTabControl.Name = "mTabControl";
            mTabControl.SelectedIndex = 0;
            mTabControl.Size = new Size(295, 237);
            mTabControl.TabIndex = 5;
            // 
            // mPreferencesTabPage
            // 
            mPreferencesTabPage.BackColor = Color.FromArgb(152, 180, 194);
            mPreferencesTabPage.Controls.Add(measurementTypeGroupBox);
            mPreferencesTabPage.Controls.Add(mDepthFormatGroupBox);
            mPreferencesTabPage.Controls.Add(mLoginDetailsGroupBox);
            mPreferencesTabPage.Location = new Point(4, 22);
            mPreferencesTabPage.Name = "mPreferencesTabPage";
            mPreferencesTabPage.Padding = new Padding(3, 3, 3, 3);
            mPreferencesTabPage.Size = new Size(287, 211);
            mPreferencesTabPage.TabIndex = 0;
            mPreferencesTabPage.Text = "Preferences";
            // 
            // measurementTypeGroupBox
            // 
            measurementTypeGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            measurementTypeGroupBox.Controls.Add(measurementTypeComboBox);
            measurementTypeGroupBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            measurementTypeGroupBox.Location = new Point(14, 222);
            measurementTypeGroupBox.Name = "measurementTypeGroupBox";
            measurementTypeGroupBox.Size = new Size(273, 60);
            measurementTypeGroupBox.TabIndex = 34;
            measurementTypeGroupBox.TabStop = false;
            measurementTypeGroupBox.Text = "Measurement Type";
            measurementTypeGroupBox.Visible = false;
            // 
            // measurementTypeComboBox
            // 
            measurementTypeComboBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            measurementTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            measurementTypeComboBox.FormattingEnabled = true;
            measurementTypeComboBox.Location = new Point(15, 22);
            measurementTypeComboBox.Name = "measurementTypeComboBox";
            measurementTypeComboBox.Size = new Size(246, 23);
            measurementTypeComboBox.TabIndex = 25;
            // 
            // mDepthFormatGroupBox
            // 
            mDepthFormatGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mDepthFormatGroupBox.Controls.Add(mDepthFormatComboBox);
            mDepthFormatGroupBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mDepthFormatGroupBox.Location = new Point(14, 73);
            mDepthFormatGroupBox.Name = "mDepthFormatGroupBox";
            mDepthFormatGroupBox.Size = new Size(273, 60);
            mDepthFormatGroupBox.TabIndex = 31;
            mDepthFormatGroupBox.TabStop = false;
            mDepthFormatGroupBox.Text = "Depth Format";
            // 
            // mDepthFormatComboBox
            // 
            mDepthFormatComboBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            mDepthFormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            mDepthFormatComboBox.FormattingEnabled = true;
            mDepthFormatComboBox.Location = new Point(15, 22);
            mDepthFormatComboBox.Name = "mDepthFormatComboBox";
            mDepthFormatComboBox.Size = new Size(243, 23);
            mDepthFormatComboBox.TabIndex = 25;
            mDepthFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.mDepthFormatComboBox_SelectedIndexChanged);
            // 
            // mLoginDetailsGroupBox
            // 
            mLoginDetailsGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mLoginDetailsGroupBox.Controls.Add(mAutoSignInCheckBox);
            mLoginDetailsGroupBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mLoginDetailsGroupBox.Location = new Point(14, 7);
            mLoginDetailsGroupBox.Name = "mLoginDetailsGroupBox";
            mLoginDetailsGroupBox.Size = new Size(273, 60);
            mLoginDetailsGroupBox.TabIndex = 28;
            mLoginDetailsGroupBox.TabStop = false;
            mLoginDetailsGroupBox.Text = "Login Details";
            // 
            // mAutoSignInCheckBox
            // 
            mAutoSignInCheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mAutoSignInCheckBox.AutoSize = true;
            mAutoSignInCheckBox.ForeColor = Color.Black;
            mAutoSignInCheckBox.Location = new Point(16, 25);
            mAutoSignInCheckBox.Name = "mAutoSignInCheckBox";
            mAutoSignInCheckBox.Size = new Size(160, 19);
            mAutoSignInCheckBox.TabIndex = 20;
            mAutoSignInCheckBox.Text = "Auto Sign-In On Startup?";
            mAutoSignInCheckBox.UseVisualStyleBackColor = true;
            mAutoSignInCheckBox.CheckedChanged += new System.EventHandler(this.mAutoSignInCheckBox_CheckedChanged);
            // 
            // mMessagePadTabPage
            // 
            mMessagePadTabPage.BackColor = Color.FromArgb(152, 180, 194);
            mMessagePadTabPage.Controls.Add(mErrorGroupBox);
            mMessagePadTabPage.Controls.Add(mInformationGroupBox);
            mMessagePadTabPage.Controls.Add(mWarningGroupBox);
            mMessagePadTabPage.Location = new Point(4, 22);
            mMessagePadTabPage.Name = "mMessagePadTabPage";
            mMessagePadTabPage.Padding = new Padding(3, 3, 3, 3);
            mMessagePadTabPage.Size = new Size(287, 211);
            mMessagePadTabPage.TabIndex = 2;
            mMessagePadTabPage.Text = "Message Pad";
            // 
            // mErrorGroupBox
            // 
            mErrorGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mErrorGroupBox.Controls.Add(messagePadResetToDefaultErrorButton);
            mErrorGroupBox.Controls.Add(mErrorColourButton);
            mErrorGroupBox.Controls.Add(mErrorColourLabel);
            mErrorGroupBox.ForeColor = Color.Black;
            mErrorGroupBox.Location = new Point(6, 142);
            mErrorGroupBox.Name = "mErrorGroupBox";
            mErrorGroupBox.Size = new Size(275, 64);
            mErrorGroupBox.TabIndex = 7;
            mErrorGroupBox.TabStop = false;
            mErrorGroupBox.Text = "Error Messages";
            // 
            // messagePadResetToDefaultErrorButton
            // 
            messagePadResetToDefaultErrorButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            messagePadResetToDefaultErrorButton.AutoSize = true;
            messagePadResetToDefaultErrorButton.Location = new Point(169, 25);
            messagePadResetToDefaultErrorButton.Name = "messagePadResetToDefaultErrorButton";
            messagePadResetToDefaultErrorButton.Size = new Size(100, 23);
            messagePadResetToDefaultErrorButton.TabIndex = 7;
            messagePadResetToDefaultErrorButton.Text = "Reset to Default";
            messagePadResetToDefaultErrorButton.UseVisualStyleBackColor = true;
            messagePadResetToDefaultErrorButton.Click += new System.EventHandler(this.messagePadResetToDefaultErrorButton_Click);
            // 
            // mErrorColourButton
            // 
            mErrorColourButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mErrorColourButton.BackColor = MessagePadErrorColors.Default.MessagePadErrorColour;
            mErrorColourButton.DataBindings.Add(new Binding("BackColor", MessagePadErrorColors.Default, "MessagePadErrorColour", true, DataSourceUpdateMode.OnPropertyChanged));
            mErrorColourButton.FlatStyle = FlatStyle.Flat;
            mErrorColourButton.Location = new Point(117, 25);
            mErrorColourButton.Name = "mErrorColourButton";
            mErrorColourButton.Size = new Size(27, 23);
            mErrorColourButton.TabIndex = 2;
            mErrorColourButton.UseVisualStyleBackColor = true;
            mErrorColourButton.Click += new System.EventHandler(this.mErrorColourButton_Click);
            // 
            // mErrorColourLabel
            // 
            mErrorColourLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mErrorColourLabel.DataBindings.Add(new Binding("ForeColor", MessagePadErrorColors.Default, "MessagePadErrorColour", true, DataSourceUpdateMode.OnPropertyChanged));
            mErrorColourLabel.ForeColor = MessagePadErrorColors.Default.MessagePadErrorColour;
            mErrorColourLabel.Location = new Point(19, 25);
            mErrorColourLabel.Name = "mErrorColourLabel";
            mErrorColourLabel.Size = new Size(93, 23);
            mErrorColourLabel.TabIndex = 1;
            mErrorColourLabel.Text = "Current Colour";
            mErrorColourLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mInformationGroupBox
            // 
            mInformationGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mInformationGroupBox.Controls.Add(messagePadResetToDefaultInformationButton);
            mInformationGroupBox.Controls.Add(mInformationColourButton);
            mInformationGroupBox.Controls.Add(mInformationColourLabel);
            mInformationGroupBox.ForeColor = Color.Black;
            mInformationGroupBox.Location = new Point(6, 6);
            mInformationGroupBox.Name = "mInformationGroupBox";
            mInformationGroupBox.Size = new Size(275, 64);
            mInformationGroupBox.TabIndex = 6;
            mInformationGroupBox.TabStop = false;
            mInformationGroupBox.Text = "Information Messages";
            // 
            // messagePadResetToDefaultInformationButton
            // 
            messagePadResetToDefaultInformationButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            messagePadResetToDefaultInformationButton.AutoSize = true;
            messagePadResetToDefaultInformationButton.Location = new Point(169, 25);
            messagePadResetToDefaultInformationButton.Name = "messagePadResetToDefaultInformationButton";
            messagePadResetToDefaultInformationButton.Size = new Size(100, 23);
            messagePadResetToDefaultInformationButton.TabIndex = 6;
            messagePadResetToDefaultInformationButton.Text = "Reset to Default";
            messagePadResetToDefaultInformationButton.UseVisualStyleBackColor = true;
            messagePadResetToDefaultInformationButton.Click += new System.EventHandler(this.messagePadResetToDefaultInformationButton_Click);
            // 
            // mInformationColourButton
            // 
            mInformationColourButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mInformationColourButton.BackColor = MessagePadInformationColors.Default.MessagePadInformationColour;
            mInformationColourButton.DataBindings.Add(new Binding("BackColor", MessagePadInformationColors.Default, "MessagePadInformationColour", true, DataSourceUpdateMode.OnPropertyChanged));
            mInformationColourButton.FlatStyle = FlatStyle.Flat;
            mInformationColourButton.Location = new Point(117, 25);
            mInformationColourButton.Name = "mInformationColourButton";
            mInformationColourButton.Size = new Size(27, 23);
            mInformationColourButton.TabIndex = 2;
            mInformationColourButton.UseVisualStyleBackColor = false;
            mInformationColourButton.Click += new System.EventHandler(this.mInformationColourButton_Click);
            // 
            // mInformationColourLabel
            // 
            mInformationColourLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mInformationColourLabel.DataBindings.Add(new Binding("ForeColor", MessagePadInformationColors.Default, "MessagePadInformationColour", true, DataSourceUpdateMode.OnPropertyChanged));
            mInformationColourLabel.ForeColor = MessagePadInformationColors.Default.MessagePadInformationColour;
            mInformationColourLabel.Location = new Point(19, 25);
            mInformationColourLabel.Name = "mInformationColourLabel";
            mInformationColourLabel.Size = new Size(93, 23);
            mInformationColourLabel.TabIndex = 1;
            mInformationColourLabel.Text = "Current Colour";
            mInformationColourLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mWarningGroupBox
            // 
            mWarningGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mWarningGroupBox.Controls.Add(messagePadResetToDefaultWarningButton);
            mWarningGroupBox.Controls.Add(mWarningColourButton);
            mWarningGroupBox.Controls.Add(mWarningColourLabel);
            mWarningGroupBox.ForeColor = Color.Black;
            mWarningGroupBox.Location = new Point(6, 73);
            mWarningGroupBox.Name = "mWarningGroupBox";
            mWarningGroupBox.Size = new Size(275, 64);
            mWarningGroupBox.TabIndex = 5;
            mWarningGroupBox.TabStop = false;
            mWarningGroupBox.Text = "Warning Messages";
            // 
            // messagePadResetToDefaultWarningButton
            // 
            messagePadResetToDefaultWarningButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            messagePadResetToDefaultWarningButton.AutoSize = true;
            messagePadResetToDefaultWarningButton.Location = new Point(169, 25);
            messagePadResetToDefaultWarningButton.Name = "messagePadResetToDefaultWarningButton";
            messagePadResetToDefaultWarningButton.Size = new Size(100, 23);
            messagePadResetToDefaultWarningButton.TabIndex = 7;
            messagePadResetToDefaultWarningButton.Text = "Reset to Default";
            messagePadResetToDefaultWarningButton.UseVisualStyleBackColor = true;
            messagePadResetToDefaultWarningButton.Click += new System.EventHandler(this.messagePadResetToDefaultWarningButton_Click);
            // 
            // mWarningColourButton
            // 
            mWarningColourButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mWarningColourButton.BackColor = MessagePadWarningColors.Default.MessagePadWarningColour;
            mWarningColourButton.DataBindings.Add(new Binding("BackColor", MessagePadWarningColors.Default, "MessagePadWarningColour", true, DataSourceUpdateMode.OnPropertyChanged));
            mWarningColourButton.FlatStyle = FlatStyle.Flat;
            mWarningColourButton.Location = new Point(117, 25);
            mWarningColourButton.Name = "mWarningColourButton";
            mWarningColourButton.Size = new Size(27, 23);
            mWarningColourButton.TabIndex = 2;
            mWarningColourButton.UseVisualStyleBackColor = false;
            mWarningColourButton.Click += new System.EventHandler(this.mWarningColourButton_Click);
            // 
            // mWarningColourLabel
            // 
            mWarningColourLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mWarningColourLabel.DataBindings.Add(new Binding("ForeColor", MessagePadWarningColors.Default, "MessagePadWarningColour", true, DataSourceUpdateMode.OnPropertyChanged));
            mWarningColourLabel.ForeColor = MessagePadWarningColors.Default.MessagePadWarningColour;
            mWarningColourLabel.Location = new Point(19, 25);
            mWarningColourLabel.Name = "mWarningColourLabel";
            mWarningColourLabel.Size = new Size(93, 23);
            mWarningColourLabel.TabIndex = 1;
            mWarningColourLabel.Text = "Current Colour";
            mWarningColourLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mUTCLabel
            // 
            mUTCLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mUTCLabel.AutoSize = true;
            mUTCLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mUTCLabel.ForeColor = Color.Black;
            mUTCLabel.Location = new Point(17, 21);
            mUTCLabel.Margin = new Padding(4, 0, 4, 0);
            mUTCLabel.Name = "mUTCLabel";
            mUTCLabel.Size = new Size(39, 18);
            mUTCLabel.TabIndex = 19;
            mUTCLabel.Text = "UTC";
            // 
            // mTimeZoneComboBox
            // 
            mTimeZoneComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            mTimeZoneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            mTimeZoneComboBox.FormattingEnabled = true;
            mTimeZoneComboBox.Location = new Point(21, 43);
            mTimeZoneComboBox.Margin = new Padding(4);
            mTimeZoneComboBox.Name = "mTimeZoneComboBox";
            mTimeZoneComboBox.Size = new Size(323, 21);
            mTimeZoneComboBox.TabIndex = 18;
            mTimeZoneComboBox.SelectedIndexChanged += new System.EventHandler(this.mTimeZoneComboBox_SelectedIndexChanged);
            // 
            // OptionsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(152, 180, 194);
            ClientSize = new Size(323, 300);
            Controls.Add(mTabControl);
            Controls.Add(mCloseButton);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(339, 339);
            Name = "OptionsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Options";
            Load += new System.EventHandler(this.OptionsForm_Load);
            mTabControl.ResumeLayout(false);
            mPreferencesTabPage.ResumeLayout(false);
            measurementTypeGroupBox.ResumeLayout(false);
            mDepthFormatGroupBox.ResumeLayout(false);
            mLoginDetailsGroupBox.ResumeLayout(false);
            mLoginDetailsGroupBox.PerformLayout();
            mMessagePadTabPage.ResumeLayout(false);
            mErrorGroupBox.ResumeLayout(false);
            mErrorGroupBox.PerformLayout();
            mInformationGroupBox.ResumeLayout(false);
            mInformationGroupBox.PerformLayout();
            mWarningGroupBox.ResumeLayout(false);
            mWarningGroupBox.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        internal ColorDialog ColorDialog
        {
            get;
            set;
        }

        private Button mCloseButton;
        private TabControl mTabControl;
        private TabPage mPreferencesTabPage;
        private ToolTip mToolTip;
        private TabPage mMessagePadTabPage;
        private GroupBox mErrorGroupBox;
        private Label mErrorColourLabel;
        private GroupBox mInformationGroupBox;
        private Label mInformationColourLabel;
        private GroupBox mWarningGroupBox;
        private Label mWarningColourLabel;
        private ComboBox mTimeZoneComboBox;
        private Label mUTCLabel;
        private CheckBox mAutoSignInCheckBox;
        private ComboBox mDepthFormatComboBox;
        private GroupBox mDepthFormatGroupBox;
        private GroupBox mLoginDetailsGroupBox;
        private Button mErrorColourButton;
        private Button mInformationColourButton;
        private Button mWarningColourButton;
        private GroupBox measurementTypeGroupBox;
        private ComboBox measurementTypeComboBox;
        private Button messagePadResetToDefaultInformationButton;
        private Button messagePadResetToDefaultErrorButton;
        private Button messagePadResetToDefaultWarningButton;
    }
}
