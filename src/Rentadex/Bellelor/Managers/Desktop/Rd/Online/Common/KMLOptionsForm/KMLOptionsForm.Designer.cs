namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.KMLOptionsForm
{
    partial class KMLOptionsForm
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
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mOKButton = new System.Windows.Forms.Button();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mLabelTabPage = new System.Windows.Forms.TabPage();
            this.mLabelColourHighlightGroupBox = new System.Windows.Forms.GroupBox();
            this.mLabelColourHighlighButton = new System.Windows.Forms.Button();
            this.mLabelColourHighlightLabel = new System.Windows.Forms.Label();
            this.mLabelColourNormalGroupBox = new System.Windows.Forms.GroupBox();
            this.mLabelColourNormalButton = new System.Windows.Forms.Button();
            this.mLabelColourNormalLabel = new System.Windows.Forms.Label();
            this.mScaleLabelGroupBox = new System.Windows.Forms.GroupBox();
            this.mLabelRatioLabel = new System.Windows.Forms.Label();
            this.mScaleLabelLabel = new System.Windows.Forms.Label();
            this.mScaleLabelTrackBar = new System.Windows.Forms.TrackBar();
            this.mFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.mLogFormatRadioButton = new System.Windows.Forms.RadioButton();
            this.mTimeStampFormatRadioButton = new System.Windows.Forms.RadioButton();
            this.mIndexFormatRadioButton = new System.Windows.Forms.RadioButton();
            this.mOpacityGroupBox = new System.Windows.Forms.GroupBox();
            this.mLabelOpacityTrackBar = new System.Windows.Forms.TrackBar();
            this.mIconTabPage = new System.Windows.Forms.TabPage();
            this.mIconColourHighlightGroupBox = new System.Windows.Forms.GroupBox();
            this.mIconColourHighlightButton = new System.Windows.Forms.Button();
            this.mIconColourHighlightLabel = new System.Windows.Forms.Label();
            this.mIconColourNormalGroupBox = new System.Windows.Forms.GroupBox();
            this.mIconColourNormalButton = new System.Windows.Forms.Button();
            this.mIconColourNormalLabel = new System.Windows.Forms.Label();
            this.mScaleIconGroupBox = new System.Windows.Forms.GroupBox();
            this.mIconRatioLabel = new System.Windows.Forms.Label();
            this.mScaleIconLabel = new System.Windows.Forms.Label();
            this.mScaleIconTrackBar = new System.Windows.Forms.TrackBar();
            this.mSelectIconGroupBox = new System.Windows.Forms.GroupBox();
            this.mIconPictureBox = new System.Windows.Forms.PictureBox();
            this.mIconComboBox = new System.Windows.Forms.ComboBox();
            this.mDataTabPage = new System.Windows.Forms.TabPage();
            this.mDataTabControl = new System.Windows.Forms.TabControl();
            this.mMarkerDataTabPage = new System.Windows.Forms.TabPage();
            this.mMarkerTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.mMarkerGainCheckBox = new System.Windows.Forms.CheckBox();
            this.mMarkerSignalCheckBox = new System.Windows.Forms.CheckBox();
            this.mMarkerDepthCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyDataTabPage = new System.Windows.Forms.TabPage();
            this.mSurveyCompassAngleCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyLeftRightArrowsCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyAntennaModeCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyAccessoryTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveySondeLineCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyGpsModeCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyDepthCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyFaultFindSignalCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyGainCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyModeCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveySignalStrengthCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyFrequencyCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyCdPhaseCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyBatteryCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyCurrentCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyVolumeCheckBox = new System.Windows.Forms.CheckBox();
            this.mSurveyLogIDCheckBox = new System.Windows.Forms.CheckBox();
            this.mLogDataTabPage = new System.Windows.Forms.TabPage();
            this.mDataLogPowerSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogDepthUnitsCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogLanguageCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogSideStepActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogCompassEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogBluetoothEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogMenuActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogKeyStrokeCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogCdResetCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogOverloadWarningCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogAudioIndicationCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogDopStatusCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogTemperatureCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogStrikeAlertCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogFfArrowCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogUserWarningsCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogAccessoryEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.mDataLogMrxModeCheckBox = new System.Windows.Forms.CheckBox();
            this.mTabControl = new System.Windows.Forms.TabControl();
            this.mTagTabPage = new System.Windows.Forms.TabPage();
            this.mHTMLPropertiesGroupBox = new System.Windows.Forms.GroupBox();
            this.mHTMLMarkerDataColourLabel = new System.Windows.Forms.Label();
            this.mHTMLLocateDataColourLabel = new System.Windows.Forms.Label();
            this.mHTMLHeaderColourLabel = new System.Windows.Forms.Label();
            this.mTagFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.mPlainTextTagRadioButton = new System.Windows.Forms.RadioButton();
            this.mHTMLTagRadioButton = new System.Windows.Forms.RadioButton();
            this.mLineTabPage = new System.Windows.Forms.TabPage();
            this.mDisplayLineCheckBox = new System.Windows.Forms.CheckBox();
            this.mLineColourGroupBox = new System.Windows.Forms.GroupBox();
            this.mLineColourButton = new System.Windows.Forms.Button();
            this.mLineColourLabel = new System.Windows.Forms.Label();
            this.mLineWidthGroupBox = new System.Windows.Forms.GroupBox();
            this.mLineWidthLabel = new System.Windows.Forms.Label();
            this.mLineWidthTrackBar = new System.Windows.Forms.TrackBar();
            this.mFilterTabPage = new System.Windows.Forms.TabPage();
            this.mFilterSurveyMeasurementsCheckBox = new System.Windows.Forms.CheckBox();
            this.mFilterDataLogsCheckBox = new System.Windows.Forms.CheckBox();
            this.mFilterSampleGroupBox = new System.Windows.Forms.GroupBox();
            this.mFilterSampleLabel = new System.Windows.Forms.Label();
            this.mFilterSampleTrackBar = new System.Windows.Forms.TrackBar();
            this.mFilterSatellitesGroupBox = new System.Windows.Forms.GroupBox();
            this.mFilterSatellitesLabel = new System.Windows.Forms.Label();
            this.mFilterSatellitesTrackBar = new System.Windows.Forms.TrackBar();
            this.mFilterPrecisionGroupBox = new System.Windows.Forms.GroupBox();
            this.mFilterPrecisionComboBox = new System.Windows.Forms.ComboBox();
            this.mLineNormalColorDialog = new System.Windows.Forms.ColorDialog();
            this.mLabelHighlightColorDialog = new System.Windows.Forms.ColorDialog();
            this.mLabelNormalColorDialog = new System.Windows.Forms.ColorDialog();
            this.mIconNormalColorDialog = new System.Windows.Forms.ColorDialog();
            this.mIconHighlightColorDialog = new System.Windows.Forms.ColorDialog();
            this.mHTMLHeaderColorDialog = new System.Windows.Forms.ColorDialog();
            this.mHTMLLocateDataColorDialog = new System.Windows.Forms.ColorDialog();
            this.mHTMLMarkerDataColorDialog = new System.Windows.Forms.ColorDialog();
            this.mHTMLHeaderColourButton = new System.Windows.Forms.Button();
            this.mHTMLLocateDataColourButton = new System.Windows.Forms.Button();
            this.mHTMLMarkerDataColourButton = new System.Windows.Forms.Button();
            this.mLabelTabPage.SuspendLayout();
            this.mLabelColourHighlightGroupBox.SuspendLayout();
            this.mLabelColourNormalGroupBox.SuspendLayout();
            this.mScaleLabelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mScaleLabelTrackBar)).BeginInit();
            this.mFormatGroupBox.SuspendLayout();
            this.mOpacityGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelOpacityTrackBar)).BeginInit();
            this.mIconTabPage.SuspendLayout();
            this.mIconColourHighlightGroupBox.SuspendLayout();
            this.mIconColourNormalGroupBox.SuspendLayout();
            this.mScaleIconGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mScaleIconTrackBar)).BeginInit();
            this.mSelectIconGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mIconPictureBox)).BeginInit();
            this.mDataTabPage.SuspendLayout();
            this.mDataTabControl.SuspendLayout();
            this.mMarkerDataTabPage.SuspendLayout();
            this.mSurveyDataTabPage.SuspendLayout();
            this.mLogDataTabPage.SuspendLayout();
            this.mTabControl.SuspendLayout();
            this.mTagTabPage.SuspendLayout();
            this.mHTMLPropertiesGroupBox.SuspendLayout();
            this.mTagFormatGroupBox.SuspendLayout();
            this.mLineTabPage.SuspendLayout();
            this.mLineColourGroupBox.SuspendLayout();
            this.mLineWidthGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLineWidthTrackBar)).BeginInit();
            this.mFilterTabPage.SuspendLayout();
            this.mFilterSampleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterSampleTrackBar)).BeginInit();
            this.mFilterSatellitesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterSatellitesTrackBar)).BeginInit();
            this.mFilterPrecisionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(323, 363);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 0;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mOKButton
            // 
            this.mOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOKButton.Location = new System.Drawing.Point(240, 363);
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.Size = new System.Drawing.Size(75, 23);
            this.mOKButton.TabIndex = 1;
            this.mOKButton.Text = "OK";
            this.mOKButton.UseVisualStyleBackColor = true;
            this.mOKButton.Click += new System.EventHandler(this.mOKButton_Click);
            // 
            // mLabelTabPage
            // 
            this.mLabelTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mLabelTabPage.Controls.Add(this.mLabelColourHighlightGroupBox);
            this.mLabelTabPage.Controls.Add(this.mLabelColourNormalGroupBox);
            this.mLabelTabPage.Controls.Add(this.mScaleLabelGroupBox);
            this.mLabelTabPage.Controls.Add(this.mFormatGroupBox);
            this.mLabelTabPage.Controls.Add(this.mOpacityGroupBox);
            this.mLabelTabPage.Location = new System.Drawing.Point(4, 22);
            this.mLabelTabPage.Name = "mLabelTabPage";
            this.mLabelTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mLabelTabPage.Size = new System.Drawing.Size(377, 310);
            this.mLabelTabPage.TabIndex = 3;
            this.mLabelTabPage.Text = "Labels";
            // 
            // mLabelColourHighlightGroupBox
            // 
            this.mLabelColourHighlightGroupBox.Controls.Add(this.mLabelColourHighlighButton);
            this.mLabelColourHighlightGroupBox.Controls.Add(this.mLabelColourHighlightLabel);
            this.mLabelColourHighlightGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mLabelColourHighlightGroupBox.Location = new System.Drawing.Point(194, 86);
            this.mLabelColourHighlightGroupBox.Name = "mLabelColourHighlightGroupBox";
            this.mLabelColourHighlightGroupBox.Size = new System.Drawing.Size(166, 67);
            this.mLabelColourHighlightGroupBox.TabIndex = 29;
            this.mLabelColourHighlightGroupBox.TabStop = false;
            this.mLabelColourHighlightGroupBox.Text = "Highlight";
            // 
            // mLabelColourHighlighButton
            // 
            this.mLabelColourHighlighButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mLabelColourHighlighButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mLabelColourHighlighButton.Location = new System.Drawing.Point(100, 26);
            this.mLabelColourHighlighButton.Name = "mLabelColourHighlighButton";
            this.mLabelColourHighlighButton.Size = new System.Drawing.Size(50, 23);
            this.mLabelColourHighlighButton.TabIndex = 2;
            this.mLabelColourHighlighButton.UseVisualStyleBackColor = true;
            this.mLabelColourHighlighButton.Click += new System.EventHandler(this.mLabelColourHighlighButton_Click);
            // 
            // mLabelColourHighlightLabel
            // 
            this.mLabelColourHighlightLabel.AutoSize = true;
            this.mLabelColourHighlightLabel.Location = new System.Drawing.Point(13, 31);
            this.mLabelColourHighlightLabel.Name = "mLabelColourHighlightLabel";
            this.mLabelColourHighlightLabel.Size = new System.Drawing.Size(37, 13);
            this.mLabelColourHighlightLabel.TabIndex = 1;
            this.mLabelColourHighlightLabel.Text = "Colour";
            // 
            // mLabelColourNormalGroupBox
            // 
            this.mLabelColourNormalGroupBox.Controls.Add(this.mLabelColourNormalButton);
            this.mLabelColourNormalGroupBox.Controls.Add(this.mLabelColourNormalLabel);
            this.mLabelColourNormalGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mLabelColourNormalGroupBox.Location = new System.Drawing.Point(15, 86);
            this.mLabelColourNormalGroupBox.Name = "mLabelColourNormalGroupBox";
            this.mLabelColourNormalGroupBox.Size = new System.Drawing.Size(166, 67);
            this.mLabelColourNormalGroupBox.TabIndex = 28;
            this.mLabelColourNormalGroupBox.TabStop = false;
            this.mLabelColourNormalGroupBox.Text = "Normal";
            // 
            // mLabelColourNormalButton
            // 
            this.mLabelColourNormalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mLabelColourNormalButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mLabelColourNormalButton.Location = new System.Drawing.Point(101, 27);
            this.mLabelColourNormalButton.Name = "mLabelColourNormalButton";
            this.mLabelColourNormalButton.Size = new System.Drawing.Size(50, 23);
            this.mLabelColourNormalButton.TabIndex = 2;
            this.mLabelColourNormalButton.UseVisualStyleBackColor = true;
            this.mLabelColourNormalButton.Click += new System.EventHandler(this.mLabelColourNormalButton_Click);
            // 
            // mLabelColourNormalLabel
            // 
            this.mLabelColourNormalLabel.AutoSize = true;
            this.mLabelColourNormalLabel.Location = new System.Drawing.Point(13, 31);
            this.mLabelColourNormalLabel.Name = "mLabelColourNormalLabel";
            this.mLabelColourNormalLabel.Size = new System.Drawing.Size(37, 13);
            this.mLabelColourNormalLabel.TabIndex = 1;
            this.mLabelColourNormalLabel.Text = "Colour";
            // 
            // mScaleLabelGroupBox
            // 
            this.mScaleLabelGroupBox.Controls.Add(this.mLabelRatioLabel);
            this.mScaleLabelGroupBox.Controls.Add(this.mScaleLabelLabel);
            this.mScaleLabelGroupBox.Controls.Add(this.mScaleLabelTrackBar);
            this.mScaleLabelGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mScaleLabelGroupBox.Location = new System.Drawing.Point(15, 228);
            this.mScaleLabelGroupBox.Name = "mScaleLabelGroupBox";
            this.mScaleLabelGroupBox.Size = new System.Drawing.Size(345, 70);
            this.mScaleLabelGroupBox.TabIndex = 26;
            this.mScaleLabelGroupBox.TabStop = false;
            this.mScaleLabelGroupBox.Text = "Scale";
            // 
            // mLabelRatioLabel
            // 
            this.mLabelRatioLabel.AutoSize = true;
            this.mLabelRatioLabel.Location = new System.Drawing.Point(312, 29);
            this.mLabelRatioLabel.Name = "mLabelRatioLabel";
            this.mLabelRatioLabel.Size = new System.Drawing.Size(28, 13);
            this.mLabelRatioLabel.TabIndex = 2;
            this.mLabelRatioLabel.Text = ": 1.0";
            // 
            // mScaleLabelLabel
            // 
            this.mScaleLabelLabel.AutoSize = true;
            this.mScaleLabelLabel.ForeColor = System.Drawing.Color.Black;
            this.mScaleLabelLabel.Location = new System.Drawing.Point(292, 29);
            this.mScaleLabelLabel.Name = "mScaleLabelLabel";
            this.mScaleLabelLabel.Size = new System.Drawing.Size(16, 13);
            this.mScaleLabelLabel.TabIndex = 1;
            this.mScaleLabelLabel.Text = "...";
            // 
            // mScaleLabelTrackBar
            // 
            this.mScaleLabelTrackBar.Location = new System.Drawing.Point(19, 17);
            this.mScaleLabelTrackBar.Maximum = 25;
            this.mScaleLabelTrackBar.Minimum = 5;
            this.mScaleLabelTrackBar.Name = "mScaleLabelTrackBar";
            this.mScaleLabelTrackBar.Size = new System.Drawing.Size(270, 45);
            this.mScaleLabelTrackBar.TabIndex = 0;
            this.mScaleLabelTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.mScaleLabelTrackBar.Value = 5;
            this.mScaleLabelTrackBar.Scroll += new System.EventHandler(this.mScaleLabelTrackBar_Scroll);
            // 
            // mFormatGroupBox
            // 
            this.mFormatGroupBox.Controls.Add(this.mLogFormatRadioButton);
            this.mFormatGroupBox.Controls.Add(this.mTimeStampFormatRadioButton);
            this.mFormatGroupBox.Controls.Add(this.mIndexFormatRadioButton);
            this.mFormatGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mFormatGroupBox.Location = new System.Drawing.Point(15, 13);
            this.mFormatGroupBox.Name = "mFormatGroupBox";
            this.mFormatGroupBox.Size = new System.Drawing.Size(345, 70);
            this.mFormatGroupBox.TabIndex = 5;
            this.mFormatGroupBox.TabStop = false;
            this.mFormatGroupBox.Text = "Format";
            // 
            // mLogFormatRadioButton
            // 
            this.mLogFormatRadioButton.AutoSize = true;
            this.mLogFormatRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mLogFormatRadioButton.Location = new System.Drawing.Point(139, 31);
            this.mLogFormatRadioButton.Name = "mLogFormatRadioButton";
            this.mLogFormatRadioButton.Size = new System.Drawing.Size(43, 17);
            this.mLogFormatRadioButton.TabIndex = 2;
            this.mLogFormatRadioButton.TabStop = true;
            this.mLogFormatRadioButton.Text = "Log";
            this.mLogFormatRadioButton.UseVisualStyleBackColor = true;
            // 
            // mTimeStampFormatRadioButton
            // 
            this.mTimeStampFormatRadioButton.AutoSize = true;
            this.mTimeStampFormatRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mTimeStampFormatRadioButton.Location = new System.Drawing.Point(211, 31);
            this.mTimeStampFormatRadioButton.Name = "mTimeStampFormatRadioButton";
            this.mTimeStampFormatRadioButton.Size = new System.Drawing.Size(83, 17);
            this.mTimeStampFormatRadioButton.TabIndex = 1;
            this.mTimeStampFormatRadioButton.TabStop = true;
            this.mTimeStampFormatRadioButton.Text = "Date && Time";
            this.mTimeStampFormatRadioButton.UseVisualStyleBackColor = true;
            // 
            // mIndexFormatRadioButton
            // 
            this.mIndexFormatRadioButton.AutoSize = true;
            this.mIndexFormatRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mIndexFormatRadioButton.Location = new System.Drawing.Point(19, 31);
            this.mIndexFormatRadioButton.Name = "mIndexFormatRadioButton";
            this.mIndexFormatRadioButton.Size = new System.Drawing.Size(105, 17);
            this.mIndexFormatRadioButton.TabIndex = 0;
            this.mIndexFormatRadioButton.TabStop = true;
            this.mIndexFormatRadioButton.Text = "Index (1, 2, 3, ...)";
            this.mIndexFormatRadioButton.UseVisualStyleBackColor = true;
            // 
            // mOpacityGroupBox
            // 
            this.mOpacityGroupBox.Controls.Add(this.mLabelOpacityTrackBar);
            this.mOpacityGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mOpacityGroupBox.Location = new System.Drawing.Point(15, 156);
            this.mOpacityGroupBox.Name = "mOpacityGroupBox";
            this.mOpacityGroupBox.Size = new System.Drawing.Size(345, 70);
            this.mOpacityGroupBox.TabIndex = 3;
            this.mOpacityGroupBox.TabStop = false;
            this.mOpacityGroupBox.Text = "Opacity";
            this.mOpacityGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.mOpacityGroupBox_Paint);
            // 
            // mLabelOpacityTrackBar
            // 
            this.mLabelOpacityTrackBar.LargeChange = 10;
            this.mLabelOpacityTrackBar.Location = new System.Drawing.Point(19, 18);
            this.mLabelOpacityTrackBar.Maximum = 255;
            this.mLabelOpacityTrackBar.Name = "mLabelOpacityTrackBar";
            this.mLabelOpacityTrackBar.Size = new System.Drawing.Size(270, 45);
            this.mLabelOpacityTrackBar.TabIndex = 0;
            this.mLabelOpacityTrackBar.TickFrequency = 17;
            this.mLabelOpacityTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.mLabelOpacityTrackBar.Scroll += new System.EventHandler(this.mLabelOpacityTrackBar_Scroll);
            // 
            // mIconTabPage
            // 
            this.mIconTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mIconTabPage.Controls.Add(this.mIconColourHighlightGroupBox);
            this.mIconTabPage.Controls.Add(this.mIconColourNormalGroupBox);
            this.mIconTabPage.Controls.Add(this.mScaleIconGroupBox);
            this.mIconTabPage.Controls.Add(this.mSelectIconGroupBox);
            this.mIconTabPage.Location = new System.Drawing.Point(4, 22);
            this.mIconTabPage.Name = "mIconTabPage";
            this.mIconTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mIconTabPage.Size = new System.Drawing.Size(377, 310);
            this.mIconTabPage.TabIndex = 2;
            this.mIconTabPage.Text = "Icons";
            // 
            // mIconColourHighlightGroupBox
            // 
            this.mIconColourHighlightGroupBox.Controls.Add(this.mIconColourHighlightButton);
            this.mIconColourHighlightGroupBox.Controls.Add(this.mIconColourHighlightLabel);
            this.mIconColourHighlightGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mIconColourHighlightGroupBox.Location = new System.Drawing.Point(195, 155);
            this.mIconColourHighlightGroupBox.Name = "mIconColourHighlightGroupBox";
            this.mIconColourHighlightGroupBox.Size = new System.Drawing.Size(166, 67);
            this.mIconColourHighlightGroupBox.TabIndex = 27;
            this.mIconColourHighlightGroupBox.TabStop = false;
            this.mIconColourHighlightGroupBox.Text = "Highlight";
            // 
            // mIconColourHighlightButton
            // 
            this.mIconColourHighlightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mIconColourHighlightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mIconColourHighlightButton.Location = new System.Drawing.Point(101, 26);
            this.mIconColourHighlightButton.Name = "mIconColourHighlightButton";
            this.mIconColourHighlightButton.Size = new System.Drawing.Size(50, 23);
            this.mIconColourHighlightButton.TabIndex = 2;
            this.mIconColourHighlightButton.UseVisualStyleBackColor = true;
            this.mIconColourHighlightButton.Click += new System.EventHandler(this.mIconColourHighlightButton_Click);
            // 
            // mIconColourHighlightLabel
            // 
            this.mIconColourHighlightLabel.AutoSize = true;
            this.mIconColourHighlightLabel.Location = new System.Drawing.Point(13, 31);
            this.mIconColourHighlightLabel.Name = "mIconColourHighlightLabel";
            this.mIconColourHighlightLabel.Size = new System.Drawing.Size(37, 13);
            this.mIconColourHighlightLabel.TabIndex = 1;
            this.mIconColourHighlightLabel.Text = "Colour";
            // 
            // mIconColourNormalGroupBox
            // 
            this.mIconColourNormalGroupBox.Controls.Add(this.mIconColourNormalButton);
            this.mIconColourNormalGroupBox.Controls.Add(this.mIconColourNormalLabel);
            this.mIconColourNormalGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mIconColourNormalGroupBox.Location = new System.Drawing.Point(16, 155);
            this.mIconColourNormalGroupBox.Name = "mIconColourNormalGroupBox";
            this.mIconColourNormalGroupBox.Size = new System.Drawing.Size(166, 67);
            this.mIconColourNormalGroupBox.TabIndex = 26;
            this.mIconColourNormalGroupBox.TabStop = false;
            this.mIconColourNormalGroupBox.Text = "Normal";
            // 
            // mIconColourNormalButton
            // 
            this.mIconColourNormalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mIconColourNormalButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mIconColourNormalButton.Location = new System.Drawing.Point(98, 26);
            this.mIconColourNormalButton.Name = "mIconColourNormalButton";
            this.mIconColourNormalButton.Size = new System.Drawing.Size(50, 23);
            this.mIconColourNormalButton.TabIndex = 2;
            this.mIconColourNormalButton.UseVisualStyleBackColor = true;
            this.mIconColourNormalButton.Click += new System.EventHandler(this.mIconColourNormalButton_Click);
            // 
            // mIconColourNormalLabel
            // 
            this.mIconColourNormalLabel.AutoSize = true;
            this.mIconColourNormalLabel.Location = new System.Drawing.Point(13, 31);
            this.mIconColourNormalLabel.Name = "mIconColourNormalLabel";
            this.mIconColourNormalLabel.Size = new System.Drawing.Size(37, 13);
            this.mIconColourNormalLabel.TabIndex = 1;
            this.mIconColourNormalLabel.Text = "Colour";
            // 
            // mScaleIconGroupBox
            // 
            this.mScaleIconGroupBox.Controls.Add(this.mIconRatioLabel);
            this.mScaleIconGroupBox.Controls.Add(this.mScaleIconLabel);
            this.mScaleIconGroupBox.Controls.Add(this.mScaleIconTrackBar);
            this.mScaleIconGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mScaleIconGroupBox.Location = new System.Drawing.Point(16, 227);
            this.mScaleIconGroupBox.Name = "mScaleIconGroupBox";
            this.mScaleIconGroupBox.Size = new System.Drawing.Size(345, 70);
            this.mScaleIconGroupBox.TabIndex = 25;
            this.mScaleIconGroupBox.TabStop = false;
            this.mScaleIconGroupBox.Text = "Scale";
            // 
            // mIconRatioLabel
            // 
            this.mIconRatioLabel.AutoSize = true;
            this.mIconRatioLabel.Location = new System.Drawing.Point(312, 31);
            this.mIconRatioLabel.Name = "mIconRatioLabel";
            this.mIconRatioLabel.Size = new System.Drawing.Size(28, 13);
            this.mIconRatioLabel.TabIndex = 2;
            this.mIconRatioLabel.Text = ": 1.0";
            // 
            // mScaleIconLabel
            // 
            this.mScaleIconLabel.AutoSize = true;
            this.mScaleIconLabel.ForeColor = System.Drawing.Color.Black;
            this.mScaleIconLabel.Location = new System.Drawing.Point(292, 31);
            this.mScaleIconLabel.Name = "mScaleIconLabel";
            this.mScaleIconLabel.Size = new System.Drawing.Size(16, 13);
            this.mScaleIconLabel.TabIndex = 1;
            this.mScaleIconLabel.Text = "...";
            // 
            // mScaleIconTrackBar
            // 
            this.mScaleIconTrackBar.Location = new System.Drawing.Point(25, 15);
            this.mScaleIconTrackBar.Maximum = 25;
            this.mScaleIconTrackBar.Minimum = 5;
            this.mScaleIconTrackBar.Name = "mScaleIconTrackBar";
            this.mScaleIconTrackBar.Size = new System.Drawing.Size(264, 45);
            this.mScaleIconTrackBar.TabIndex = 0;
            this.mScaleIconTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.mScaleIconTrackBar.Value = 5;
            this.mScaleIconTrackBar.Scroll += new System.EventHandler(this.mScaleIconTrackBar_Scroll);
            // 
            // mSelectIconGroupBox
            // 
            this.mSelectIconGroupBox.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mSelectIconGroupBox.Controls.Add(this.mIconPictureBox);
            this.mSelectIconGroupBox.Controls.Add(this.mIconComboBox);
            this.mSelectIconGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSelectIconGroupBox.Location = new System.Drawing.Point(16, 11);
            this.mSelectIconGroupBox.Name = "mSelectIconGroupBox";
            this.mSelectIconGroupBox.Size = new System.Drawing.Size(345, 139);
            this.mSelectIconGroupBox.TabIndex = 24;
            this.mSelectIconGroupBox.TabStop = false;
            this.mSelectIconGroupBox.Text = "Select Icon";
            // 
            // mIconPictureBox
            // 
            this.mIconPictureBox.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mIconPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mIconPictureBox.Location = new System.Drawing.Point(256, 53);
            this.mIconPictureBox.Name = "mIconPictureBox";
            this.mIconPictureBox.Size = new System.Drawing.Size(74, 74);
            this.mIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.mIconPictureBox.TabIndex = 3;
            this.mIconPictureBox.TabStop = false;
            // 
            // mIconComboBox
            // 
            this.mIconComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mIconComboBox.FormattingEnabled = true;
            this.mIconComboBox.Location = new System.Drawing.Point(16, 23);
            this.mIconComboBox.Name = "mIconComboBox";
            this.mIconComboBox.Size = new System.Drawing.Size(315, 21);
            this.mIconComboBox.TabIndex = 2;
            this.mIconComboBox.SelectedIndexChanged += new System.EventHandler(this.mIconComboBox_SelectedIndexChanged);
            // 
            // mDataTabPage
            // 
            this.mDataTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mDataTabPage.Controls.Add(this.mDataTabControl);
            this.mDataTabPage.Location = new System.Drawing.Point(4, 22);
            this.mDataTabPage.Name = "mDataTabPage";
            this.mDataTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mDataTabPage.Size = new System.Drawing.Size(377, 310);
            this.mDataTabPage.TabIndex = 1;
            this.mDataTabPage.Text = "Data";
            // 
            // mDataTabControl
            // 
            this.mDataTabControl.Controls.Add(this.mMarkerDataTabPage);
            this.mDataTabControl.Controls.Add(this.mSurveyDataTabPage);
            this.mDataTabControl.Controls.Add(this.mLogDataTabPage);
            this.mDataTabControl.Location = new System.Drawing.Point(6, 6);
            this.mDataTabControl.Name = "mDataTabControl";
            this.mDataTabControl.SelectedIndex = 0;
            this.mDataTabControl.Size = new System.Drawing.Size(366, 298);
            this.mDataTabControl.TabIndex = 19;
            // 
            // mMarkerDataTabPage
            // 
            this.mMarkerDataTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mMarkerDataTabPage.Controls.Add(this.mMarkerTypeCheckBox);
            this.mMarkerDataTabPage.Controls.Add(this.mMarkerGainCheckBox);
            this.mMarkerDataTabPage.Controls.Add(this.mMarkerSignalCheckBox);
            this.mMarkerDataTabPage.Controls.Add(this.mMarkerDepthCheckBox);
            this.mMarkerDataTabPage.Location = new System.Drawing.Point(4, 22);
            this.mMarkerDataTabPage.Name = "mMarkerDataTabPage";
            this.mMarkerDataTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mMarkerDataTabPage.Size = new System.Drawing.Size(358, 272);
            this.mMarkerDataTabPage.TabIndex = 0;
            this.mMarkerDataTabPage.Text = "Marker";
            // 
            // mMarkerTypeCheckBox
            // 
            this.mMarkerTypeCheckBox.AutoSize = true;
            this.mMarkerTypeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mMarkerTypeCheckBox.Location = new System.Drawing.Point(14, 16);
            this.mMarkerTypeCheckBox.Name = "mMarkerTypeCheckBox";
            this.mMarkerTypeCheckBox.Size = new System.Drawing.Size(50, 17);
            this.mMarkerTypeCheckBox.TabIndex = 11;
            this.mMarkerTypeCheckBox.Text = "Type";
            this.mMarkerTypeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mMarkerGainCheckBox
            // 
            this.mMarkerGainCheckBox.AutoSize = true;
            this.mMarkerGainCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mMarkerGainCheckBox.Location = new System.Drawing.Point(14, 76);
            this.mMarkerGainCheckBox.Name = "mMarkerGainCheckBox";
            this.mMarkerGainCheckBox.Size = new System.Drawing.Size(48, 17);
            this.mMarkerGainCheckBox.TabIndex = 12;
            this.mMarkerGainCheckBox.Text = "Gain";
            this.mMarkerGainCheckBox.UseVisualStyleBackColor = true;
            // 
            // mMarkerSignalCheckBox
            // 
            this.mMarkerSignalCheckBox.AutoSize = true;
            this.mMarkerSignalCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mMarkerSignalCheckBox.Location = new System.Drawing.Point(14, 56);
            this.mMarkerSignalCheckBox.Name = "mMarkerSignalCheckBox";
            this.mMarkerSignalCheckBox.Size = new System.Drawing.Size(55, 17);
            this.mMarkerSignalCheckBox.TabIndex = 15;
            this.mMarkerSignalCheckBox.Text = "Signal";
            this.mMarkerSignalCheckBox.UseVisualStyleBackColor = true;
            // 
            // mMarkerDepthCheckBox
            // 
            this.mMarkerDepthCheckBox.AutoSize = true;
            this.mMarkerDepthCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mMarkerDepthCheckBox.Location = new System.Drawing.Point(14, 36);
            this.mMarkerDepthCheckBox.Name = "mMarkerDepthCheckBox";
            this.mMarkerDepthCheckBox.Size = new System.Drawing.Size(55, 17);
            this.mMarkerDepthCheckBox.TabIndex = 13;
            this.mMarkerDepthCheckBox.Text = "Depth";
            this.mMarkerDepthCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyDataTabPage
            // 
            this.mSurveyDataTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyCompassAngleCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyLeftRightArrowsCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyAntennaModeCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyAccessoryTypeCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveySondeLineCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyGpsModeCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyDepthCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyFaultFindSignalCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyGainCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyModeCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveySignalStrengthCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyFrequencyCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyCdPhaseCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyBatteryCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyCurrentCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyVolumeCheckBox);
            this.mSurveyDataTabPage.Controls.Add(this.mSurveyLogIDCheckBox);
            this.mSurveyDataTabPage.Location = new System.Drawing.Point(4, 22);
            this.mSurveyDataTabPage.Name = "mSurveyDataTabPage";
            this.mSurveyDataTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mSurveyDataTabPage.Size = new System.Drawing.Size(358, 272);
            this.mSurveyDataTabPage.TabIndex = 1;
            this.mSurveyDataTabPage.Text = "Survey";
            // 
            // mSurveyCompassAngleCheckBox
            // 
            this.mSurveyCompassAngleCheckBox.AutoSize = true;
            this.mSurveyCompassAngleCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyCompassAngleCheckBox.Location = new System.Drawing.Point(14, 136);
            this.mSurveyCompassAngleCheckBox.Name = "mSurveyCompassAngleCheckBox";
            this.mSurveyCompassAngleCheckBox.Size = new System.Drawing.Size(99, 17);
            this.mSurveyCompassAngleCheckBox.TabIndex = 31;
            this.mSurveyCompassAngleCheckBox.Text = "Compass Angle";
            this.mSurveyCompassAngleCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyLeftRightArrowsCheckBox
            // 
            this.mSurveyLeftRightArrowsCheckBox.AutoSize = true;
            this.mSurveyLeftRightArrowsCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyLeftRightArrowsCheckBox.Location = new System.Drawing.Point(179, 16);
            this.mSurveyLeftRightArrowsCheckBox.Name = "mSurveyLeftRightArrowsCheckBox";
            this.mSurveyLeftRightArrowsCheckBox.Size = new System.Drawing.Size(109, 17);
            this.mSurveyLeftRightArrowsCheckBox.TabIndex = 30;
            this.mSurveyLeftRightArrowsCheckBox.Text = "Left/Right Arrows";
            this.mSurveyLeftRightArrowsCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyAntennaModeCheckBox
            // 
            this.mSurveyAntennaModeCheckBox.AutoSize = true;
            this.mSurveyAntennaModeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyAntennaModeCheckBox.Location = new System.Drawing.Point(14, 116);
            this.mSurveyAntennaModeCheckBox.Name = "mSurveyAntennaModeCheckBox";
            this.mSurveyAntennaModeCheckBox.Size = new System.Drawing.Size(96, 17);
            this.mSurveyAntennaModeCheckBox.TabIndex = 29;
            this.mSurveyAntennaModeCheckBox.Text = "Antenna Mode";
            this.mSurveyAntennaModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyAccessoryTypeCheckBox
            // 
            this.mSurveyAccessoryTypeCheckBox.AutoSize = true;
            this.mSurveyAccessoryTypeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyAccessoryTypeCheckBox.Location = new System.Drawing.Point(14, 176);
            this.mSurveyAccessoryTypeCheckBox.Name = "mSurveyAccessoryTypeCheckBox";
            this.mSurveyAccessoryTypeCheckBox.Size = new System.Drawing.Size(102, 17);
            this.mSurveyAccessoryTypeCheckBox.TabIndex = 28;
            this.mSurveyAccessoryTypeCheckBox.Text = "Accessory Type";
            this.mSurveyAccessoryTypeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveySondeLineCheckBox
            // 
            this.mSurveySondeLineCheckBox.AutoSize = true;
            this.mSurveySondeLineCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveySondeLineCheckBox.Location = new System.Drawing.Point(14, 96);
            this.mSurveySondeLineCheckBox.Name = "mSurveySondeLineCheckBox";
            this.mSurveySondeLineCheckBox.Size = new System.Drawing.Size(82, 17);
            this.mSurveySondeLineCheckBox.TabIndex = 27;
            this.mSurveySondeLineCheckBox.Text = "Sonde/Line";
            this.mSurveySondeLineCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyGpsModeCheckBox
            // 
            this.mSurveyGpsModeCheckBox.AutoSize = true;
            this.mSurveyGpsModeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyGpsModeCheckBox.Location = new System.Drawing.Point(179, 156);
            this.mSurveyGpsModeCheckBox.Name = "mSurveyGpsModeCheckBox";
            this.mSurveyGpsModeCheckBox.Size = new System.Drawing.Size(78, 17);
            this.mSurveyGpsModeCheckBox.TabIndex = 23;
            this.mSurveyGpsModeCheckBox.Text = "GPS Mode";
            this.mSurveyGpsModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyDepthCheckBox
            // 
            this.mSurveyDepthCheckBox.AutoSize = true;
            this.mSurveyDepthCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyDepthCheckBox.Location = new System.Drawing.Point(179, 136);
            this.mSurveyDepthCheckBox.Name = "mSurveyDepthCheckBox";
            this.mSurveyDepthCheckBox.Size = new System.Drawing.Size(55, 17);
            this.mSurveyDepthCheckBox.TabIndex = 24;
            this.mSurveyDepthCheckBox.Text = "Depth";
            this.mSurveyDepthCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyFaultFindSignalCheckBox
            // 
            this.mSurveyFaultFindSignalCheckBox.AutoSize = true;
            this.mSurveyFaultFindSignalCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyFaultFindSignalCheckBox.Location = new System.Drawing.Point(179, 56);
            this.mSurveyFaultFindSignalCheckBox.Name = "mSurveyFaultFindSignalCheckBox";
            this.mSurveyFaultFindSignalCheckBox.Size = new System.Drawing.Size(104, 17);
            this.mSurveyFaultFindSignalCheckBox.TabIndex = 26;
            this.mSurveyFaultFindSignalCheckBox.Text = "Fault Find Signal";
            this.mSurveyFaultFindSignalCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyGainCheckBox
            // 
            this.mSurveyGainCheckBox.AutoSize = true;
            this.mSurveyGainCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyGainCheckBox.Location = new System.Drawing.Point(179, 36);
            this.mSurveyGainCheckBox.Name = "mSurveyGainCheckBox";
            this.mSurveyGainCheckBox.Size = new System.Drawing.Size(48, 17);
            this.mSurveyGainCheckBox.TabIndex = 25;
            this.mSurveyGainCheckBox.Text = "Gain";
            this.mSurveyGainCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyModeCheckBox
            // 
            this.mSurveyModeCheckBox.AutoSize = true;
            this.mSurveyModeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyModeCheckBox.Location = new System.Drawing.Point(14, 16);
            this.mSurveyModeCheckBox.Name = "mSurveyModeCheckBox";
            this.mSurveyModeCheckBox.Size = new System.Drawing.Size(53, 17);
            this.mSurveyModeCheckBox.TabIndex = 0;
            this.mSurveyModeCheckBox.Text = "Mode";
            this.mSurveyModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveySignalStrengthCheckBox
            // 
            this.mSurveySignalStrengthCheckBox.AutoSize = true;
            this.mSurveySignalStrengthCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveySignalStrengthCheckBox.Location = new System.Drawing.Point(179, 116);
            this.mSurveySignalStrengthCheckBox.Name = "mSurveySignalStrengthCheckBox";
            this.mSurveySignalStrengthCheckBox.Size = new System.Drawing.Size(98, 17);
            this.mSurveySignalStrengthCheckBox.TabIndex = 5;
            this.mSurveySignalStrengthCheckBox.Text = "Signal Strength";
            this.mSurveySignalStrengthCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyFrequencyCheckBox
            // 
            this.mSurveyFrequencyCheckBox.AutoSize = true;
            this.mSurveyFrequencyCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyFrequencyCheckBox.Location = new System.Drawing.Point(14, 36);
            this.mSurveyFrequencyCheckBox.Name = "mSurveyFrequencyCheckBox";
            this.mSurveyFrequencyCheckBox.Size = new System.Drawing.Size(76, 17);
            this.mSurveyFrequencyCheckBox.TabIndex = 7;
            this.mSurveyFrequencyCheckBox.Text = "Frequency";
            this.mSurveyFrequencyCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyCdPhaseCheckBox
            // 
            this.mSurveyCdPhaseCheckBox.AutoSize = true;
            this.mSurveyCdPhaseCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyCdPhaseCheckBox.Location = new System.Drawing.Point(179, 96);
            this.mSurveyCdPhaseCheckBox.Name = "mSurveyCdPhaseCheckBox";
            this.mSurveyCdPhaseCheckBox.Size = new System.Drawing.Size(74, 17);
            this.mSurveyCdPhaseCheckBox.TabIndex = 4;
            this.mSurveyCdPhaseCheckBox.Text = "CD Phase";
            this.mSurveyCdPhaseCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyBatteryCheckBox
            // 
            this.mSurveyBatteryCheckBox.AutoSize = true;
            this.mSurveyBatteryCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyBatteryCheckBox.Location = new System.Drawing.Point(14, 156);
            this.mSurveyBatteryCheckBox.Name = "mSurveyBatteryCheckBox";
            this.mSurveyBatteryCheckBox.Size = new System.Drawing.Size(59, 17);
            this.mSurveyBatteryCheckBox.TabIndex = 17;
            this.mSurveyBatteryCheckBox.Text = "Battery";
            this.mSurveyBatteryCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyCurrentCheckBox
            // 
            this.mSurveyCurrentCheckBox.AutoSize = true;
            this.mSurveyCurrentCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyCurrentCheckBox.Location = new System.Drawing.Point(179, 76);
            this.mSurveyCurrentCheckBox.Name = "mSurveyCurrentCheckBox";
            this.mSurveyCurrentCheckBox.Size = new System.Drawing.Size(60, 17);
            this.mSurveyCurrentCheckBox.TabIndex = 3;
            this.mSurveyCurrentCheckBox.Text = "Current";
            this.mSurveyCurrentCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyVolumeCheckBox
            // 
            this.mSurveyVolumeCheckBox.AutoSize = true;
            this.mSurveyVolumeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyVolumeCheckBox.Location = new System.Drawing.Point(14, 76);
            this.mSurveyVolumeCheckBox.Name = "mSurveyVolumeCheckBox";
            this.mSurveyVolumeCheckBox.Size = new System.Drawing.Size(61, 17);
            this.mSurveyVolumeCheckBox.TabIndex = 10;
            this.mSurveyVolumeCheckBox.Text = "Volume";
            this.mSurveyVolumeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSurveyLogIDCheckBox
            // 
            this.mSurveyLogIDCheckBox.AutoSize = true;
            this.mSurveyLogIDCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSurveyLogIDCheckBox.Location = new System.Drawing.Point(14, 56);
            this.mSurveyLogIDCheckBox.Name = "mSurveyLogIDCheckBox";
            this.mSurveyLogIDCheckBox.Size = new System.Drawing.Size(58, 17);
            this.mSurveyLogIDCheckBox.TabIndex = 16;
            this.mSurveyLogIDCheckBox.Text = "Log ID";
            this.mSurveyLogIDCheckBox.UseVisualStyleBackColor = true;
            // 
            // mLogDataTabPage
            // 
            this.mLogDataTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mLogDataTabPage.Controls.Add(this.mDataLogPowerSettingCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogDepthUnitsCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogLanguageCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogSideStepActiveCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogCompassEnabledCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogBluetoothEnabledCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogMenuActiveCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogKeyStrokeCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogCdResetCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogOverloadWarningCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogAudioIndicationCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogDopStatusCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogTemperatureCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogStrikeAlertCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogFfArrowCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogUserWarningsCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogAccessoryEnabledCheckBox);
            this.mLogDataTabPage.Controls.Add(this.mDataLogMrxModeCheckBox);
            this.mLogDataTabPage.Location = new System.Drawing.Point(4, 22);
            this.mLogDataTabPage.Name = "mLogDataTabPage";
            this.mLogDataTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mLogDataTabPage.Size = new System.Drawing.Size(358, 272);
            this.mLogDataTabPage.TabIndex = 2;
            this.mLogDataTabPage.Text = "Logging (Extra Fields)";
            // 
            // mDataLogPowerSettingCheckBox
            // 
            this.mDataLogPowerSettingCheckBox.AutoSize = true;
            this.mDataLogPowerSettingCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogPowerSettingCheckBox.Location = new System.Drawing.Point(179, 156);
            this.mDataLogPowerSettingCheckBox.Name = "mDataLogPowerSettingCheckBox";
            this.mDataLogPowerSettingCheckBox.Size = new System.Drawing.Size(92, 17);
            this.mDataLogPowerSettingCheckBox.TabIndex = 62;
            this.mDataLogPowerSettingCheckBox.Text = "Power Setting";
            this.mDataLogPowerSettingCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogDepthUnitsCheckBox
            // 
            this.mDataLogDepthUnitsCheckBox.AutoSize = true;
            this.mDataLogDepthUnitsCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogDepthUnitsCheckBox.Location = new System.Drawing.Point(179, 136);
            this.mDataLogDepthUnitsCheckBox.Name = "mDataLogDepthUnitsCheckBox";
            this.mDataLogDepthUnitsCheckBox.Size = new System.Drawing.Size(82, 17);
            this.mDataLogDepthUnitsCheckBox.TabIndex = 61;
            this.mDataLogDepthUnitsCheckBox.Text = "Depth Units";
            this.mDataLogDepthUnitsCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogLanguageCheckBox
            // 
            this.mDataLogLanguageCheckBox.AutoSize = true;
            this.mDataLogLanguageCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogLanguageCheckBox.Location = new System.Drawing.Point(179, 116);
            this.mDataLogLanguageCheckBox.Name = "mDataLogLanguageCheckBox";
            this.mDataLogLanguageCheckBox.Size = new System.Drawing.Size(74, 17);
            this.mDataLogLanguageCheckBox.TabIndex = 60;
            this.mDataLogLanguageCheckBox.Text = "Language";
            this.mDataLogLanguageCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogSideStepActiveCheckBox
            // 
            this.mDataLogSideStepActiveCheckBox.AutoSize = true;
            this.mDataLogSideStepActiveCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogSideStepActiveCheckBox.Location = new System.Drawing.Point(179, 96);
            this.mDataLogSideStepActiveCheckBox.Name = "mDataLogSideStepActiveCheckBox";
            this.mDataLogSideStepActiveCheckBox.Size = new System.Drawing.Size(102, 17);
            this.mDataLogSideStepActiveCheckBox.TabIndex = 59;
            this.mDataLogSideStepActiveCheckBox.Text = "SideStep Active";
            this.mDataLogSideStepActiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogCompassEnabledCheckBox
            // 
            this.mDataLogCompassEnabledCheckBox.AutoSize = true;
            this.mDataLogCompassEnabledCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogCompassEnabledCheckBox.Location = new System.Drawing.Point(179, 176);
            this.mDataLogCompassEnabledCheckBox.Name = "mDataLogCompassEnabledCheckBox";
            this.mDataLogCompassEnabledCheckBox.Size = new System.Drawing.Size(111, 17);
            this.mDataLogCompassEnabledCheckBox.TabIndex = 58;
            this.mDataLogCompassEnabledCheckBox.Text = "Compass Enabled";
            this.mDataLogCompassEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogBluetoothEnabledCheckBox
            // 
            this.mDataLogBluetoothEnabledCheckBox.AutoSize = true;
            this.mDataLogBluetoothEnabledCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogBluetoothEnabledCheckBox.Location = new System.Drawing.Point(179, 76);
            this.mDataLogBluetoothEnabledCheckBox.Name = "mDataLogBluetoothEnabledCheckBox";
            this.mDataLogBluetoothEnabledCheckBox.Size = new System.Drawing.Size(113, 17);
            this.mDataLogBluetoothEnabledCheckBox.TabIndex = 57;
            this.mDataLogBluetoothEnabledCheckBox.Text = "Bluetooth Enabled";
            this.mDataLogBluetoothEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogMenuActiveCheckBox
            // 
            this.mDataLogMenuActiveCheckBox.AutoSize = true;
            this.mDataLogMenuActiveCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogMenuActiveCheckBox.Location = new System.Drawing.Point(179, 56);
            this.mDataLogMenuActiveCheckBox.Name = "mDataLogMenuActiveCheckBox";
            this.mDataLogMenuActiveCheckBox.Size = new System.Drawing.Size(86, 17);
            this.mDataLogMenuActiveCheckBox.TabIndex = 56;
            this.mDataLogMenuActiveCheckBox.Text = "Menu Active";
            this.mDataLogMenuActiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogKeyStrokeCheckBox
            // 
            this.mDataLogKeyStrokeCheckBox.AutoSize = true;
            this.mDataLogKeyStrokeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogKeyStrokeCheckBox.Location = new System.Drawing.Point(179, 36);
            this.mDataLogKeyStrokeCheckBox.Name = "mDataLogKeyStrokeCheckBox";
            this.mDataLogKeyStrokeCheckBox.Size = new System.Drawing.Size(78, 17);
            this.mDataLogKeyStrokeCheckBox.TabIndex = 55;
            this.mDataLogKeyStrokeCheckBox.Text = "Key Stroke";
            this.mDataLogKeyStrokeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogCdResetCheckBox
            // 
            this.mDataLogCdResetCheckBox.AutoSize = true;
            this.mDataLogCdResetCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogCdResetCheckBox.Location = new System.Drawing.Point(179, 16);
            this.mDataLogCdResetCheckBox.Name = "mDataLogCdResetCheckBox";
            this.mDataLogCdResetCheckBox.Size = new System.Drawing.Size(72, 17);
            this.mDataLogCdResetCheckBox.TabIndex = 54;
            this.mDataLogCdResetCheckBox.Text = "CD Reset";
            this.mDataLogCdResetCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogOverloadWarningCheckBox
            // 
            this.mDataLogOverloadWarningCheckBox.AutoSize = true;
            this.mDataLogOverloadWarningCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogOverloadWarningCheckBox.Location = new System.Drawing.Point(14, 156);
            this.mDataLogOverloadWarningCheckBox.Name = "mDataLogOverloadWarningCheckBox";
            this.mDataLogOverloadWarningCheckBox.Size = new System.Drawing.Size(112, 17);
            this.mDataLogOverloadWarningCheckBox.TabIndex = 52;
            this.mDataLogOverloadWarningCheckBox.Text = "Overload Warning";
            this.mDataLogOverloadWarningCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogAudioIndicationCheckBox
            // 
            this.mDataLogAudioIndicationCheckBox.AutoSize = true;
            this.mDataLogAudioIndicationCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogAudioIndicationCheckBox.Location = new System.Drawing.Point(14, 176);
            this.mDataLogAudioIndicationCheckBox.Name = "mDataLogAudioIndicationCheckBox";
            this.mDataLogAudioIndicationCheckBox.Size = new System.Drawing.Size(102, 17);
            this.mDataLogAudioIndicationCheckBox.TabIndex = 51;
            this.mDataLogAudioIndicationCheckBox.Text = "Audio Indication";
            this.mDataLogAudioIndicationCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogDopStatusCheckBox
            // 
            this.mDataLogDopStatusCheckBox.AutoSize = true;
            this.mDataLogDopStatusCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogDopStatusCheckBox.Location = new System.Drawing.Point(14, 136);
            this.mDataLogDopStatusCheckBox.Name = "mDataLogDopStatusCheckBox";
            this.mDataLogDopStatusCheckBox.Size = new System.Drawing.Size(82, 17);
            this.mDataLogDopStatusCheckBox.TabIndex = 50;
            this.mDataLogDopStatusCheckBox.Text = "DOP Status";
            this.mDataLogDopStatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogTemperatureCheckBox
            // 
            this.mDataLogTemperatureCheckBox.AutoSize = true;
            this.mDataLogTemperatureCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogTemperatureCheckBox.Location = new System.Drawing.Point(14, 116);
            this.mDataLogTemperatureCheckBox.Name = "mDataLogTemperatureCheckBox";
            this.mDataLogTemperatureCheckBox.Size = new System.Drawing.Size(86, 17);
            this.mDataLogTemperatureCheckBox.TabIndex = 49;
            this.mDataLogTemperatureCheckBox.Text = "Temperature";
            this.mDataLogTemperatureCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogStrikeAlertCheckBox
            // 
            this.mDataLogStrikeAlertCheckBox.AutoSize = true;
            this.mDataLogStrikeAlertCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogStrikeAlertCheckBox.Location = new System.Drawing.Point(14, 96);
            this.mDataLogStrikeAlertCheckBox.Name = "mDataLogStrikeAlertCheckBox";
            this.mDataLogStrikeAlertCheckBox.Size = new System.Drawing.Size(125, 17);
            this.mDataLogStrikeAlertCheckBox.TabIndex = 47;
            this.mDataLogStrikeAlertCheckBox.Text = "Strike Alert Sounding";
            this.mDataLogStrikeAlertCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogFfArrowCheckBox
            // 
            this.mDataLogFfArrowCheckBox.AutoSize = true;
            this.mDataLogFfArrowCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogFfArrowCheckBox.Location = new System.Drawing.Point(14, 56);
            this.mDataLogFfArrowCheckBox.Name = "mDataLogFfArrowCheckBox";
            this.mDataLogFfArrowCheckBox.Size = new System.Drawing.Size(68, 17);
            this.mDataLogFfArrowCheckBox.TabIndex = 46;
            this.mDataLogFfArrowCheckBox.Text = "FF Arrow";
            this.mDataLogFfArrowCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogUserWarningsCheckBox
            // 
            this.mDataLogUserWarningsCheckBox.AutoSize = true;
            this.mDataLogUserWarningsCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogUserWarningsCheckBox.Location = new System.Drawing.Point(14, 76);
            this.mDataLogUserWarningsCheckBox.Name = "mDataLogUserWarningsCheckBox";
            this.mDataLogUserWarningsCheckBox.Size = new System.Drawing.Size(96, 17);
            this.mDataLogUserWarningsCheckBox.TabIndex = 45;
            this.mDataLogUserWarningsCheckBox.Text = "User Warnings";
            this.mDataLogUserWarningsCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogAccessoryEnabledCheckBox
            // 
            this.mDataLogAccessoryEnabledCheckBox.AutoSize = true;
            this.mDataLogAccessoryEnabledCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogAccessoryEnabledCheckBox.Location = new System.Drawing.Point(14, 36);
            this.mDataLogAccessoryEnabledCheckBox.Name = "mDataLogAccessoryEnabledCheckBox";
            this.mDataLogAccessoryEnabledCheckBox.Size = new System.Drawing.Size(117, 17);
            this.mDataLogAccessoryEnabledCheckBox.TabIndex = 2;
            this.mDataLogAccessoryEnabledCheckBox.Text = "Accessory Enabled";
            this.mDataLogAccessoryEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // mDataLogMrxModeCheckBox
            // 
            this.mDataLogMrxModeCheckBox.AutoSize = true;
            this.mDataLogMrxModeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDataLogMrxModeCheckBox.Location = new System.Drawing.Point(14, 16);
            this.mDataLogMrxModeCheckBox.Name = "mDataLogMrxModeCheckBox";
            this.mDataLogMrxModeCheckBox.Size = new System.Drawing.Size(89, 17);
            this.mDataLogMrxModeCheckBox.TabIndex = 1;
            this.mDataLogMrxModeCheckBox.Text = "Marker Mode";
            this.mDataLogMrxModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // mTabControl
            // 
            this.mTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTabControl.Controls.Add(this.mDataTabPage);
            this.mTabControl.Controls.Add(this.mTagTabPage);
            this.mTabControl.Controls.Add(this.mIconTabPage);
            this.mTabControl.Controls.Add(this.mLabelTabPage);
            this.mTabControl.Controls.Add(this.mLineTabPage);
            this.mTabControl.Controls.Add(this.mFilterTabPage);
            this.mTabControl.Location = new System.Drawing.Point(13, 12);
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SelectedIndex = 0;
            this.mTabControl.Size = new System.Drawing.Size(385, 336);
            this.mTabControl.TabIndex = 3;
            // 
            // mTagTabPage
            // 
            this.mTagTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mTagTabPage.Controls.Add(this.mHTMLPropertiesGroupBox);
            this.mTagTabPage.Controls.Add(this.mTagFormatGroupBox);
            this.mTagTabPage.Location = new System.Drawing.Point(4, 22);
            this.mTagTabPage.Name = "mTagTabPage";
            this.mTagTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mTagTabPage.Size = new System.Drawing.Size(377, 310);
            this.mTagTabPage.TabIndex = 5;
            this.mTagTabPage.Text = "Tag";
            // 
            // mHTMLPropertiesGroupBox
            // 
            this.mHTMLPropertiesGroupBox.Controls.Add(this.mHTMLMarkerDataColourButton);
            this.mHTMLPropertiesGroupBox.Controls.Add(this.mHTMLLocateDataColourButton);
            this.mHTMLPropertiesGroupBox.Controls.Add(this.mHTMLHeaderColourButton);
            this.mHTMLPropertiesGroupBox.Controls.Add(this.mHTMLMarkerDataColourLabel);
            this.mHTMLPropertiesGroupBox.Controls.Add(this.mHTMLLocateDataColourLabel);
            this.mHTMLPropertiesGroupBox.Controls.Add(this.mHTMLHeaderColourLabel);
            this.mHTMLPropertiesGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mHTMLPropertiesGroupBox.Location = new System.Drawing.Point(13, 88);
            this.mHTMLPropertiesGroupBox.Name = "mHTMLPropertiesGroupBox";
            this.mHTMLPropertiesGroupBox.Size = new System.Drawing.Size(348, 142);
            this.mHTMLPropertiesGroupBox.TabIndex = 27;
            this.mHTMLPropertiesGroupBox.TabStop = false;
            this.mHTMLPropertiesGroupBox.Text = "HTML Properties";
            // 
            // mHTMLMarkerDataColourLabel
            // 
            this.mHTMLMarkerDataColourLabel.AutoSize = true;
            this.mHTMLMarkerDataColourLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mHTMLMarkerDataColourLabel.Location = new System.Drawing.Point(13, 103);
            this.mHTMLMarkerDataColourLabel.Name = "mHTMLMarkerDataColourLabel";
            this.mHTMLMarkerDataColourLabel.Size = new System.Drawing.Size(66, 13);
            this.mHTMLMarkerDataColourLabel.TabIndex = 4;
            this.mHTMLMarkerDataColourLabel.Text = "Marker Data";
            // 
            // mHTMLLocateDataColourLabel
            // 
            this.mHTMLLocateDataColourLabel.AutoSize = true;
            this.mHTMLLocateDataColourLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mHTMLLocateDataColourLabel.Location = new System.Drawing.Point(13, 67);
            this.mHTMLLocateDataColourLabel.Name = "mHTMLLocateDataColourLabel";
            this.mHTMLLocateDataColourLabel.Size = new System.Drawing.Size(66, 13);
            this.mHTMLLocateDataColourLabel.TabIndex = 3;
            this.mHTMLLocateDataColourLabel.Text = "Locate Data";
            // 
            // mHTMLHeaderColourLabel
            // 
            this.mHTMLHeaderColourLabel.AutoSize = true;
            this.mHTMLHeaderColourLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mHTMLHeaderColourLabel.Location = new System.Drawing.Point(13, 31);
            this.mHTMLHeaderColourLabel.Name = "mHTMLHeaderColourLabel";
            this.mHTMLHeaderColourLabel.Size = new System.Drawing.Size(42, 13);
            this.mHTMLHeaderColourLabel.TabIndex = 1;
            this.mHTMLHeaderColourLabel.Text = "Header";
            // 
            // mTagFormatGroupBox
            // 
            this.mTagFormatGroupBox.Controls.Add(this.mPlainTextTagRadioButton);
            this.mTagFormatGroupBox.Controls.Add(this.mHTMLTagRadioButton);
            this.mTagFormatGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mTagFormatGroupBox.Location = new System.Drawing.Point(13, 12);
            this.mTagFormatGroupBox.Name = "mTagFormatGroupBox";
            this.mTagFormatGroupBox.Size = new System.Drawing.Size(348, 70);
            this.mTagFormatGroupBox.TabIndex = 6;
            this.mTagFormatGroupBox.TabStop = false;
            this.mTagFormatGroupBox.Text = "Format";
            // 
            // mPlainTextTagRadioButton
            // 
            this.mPlainTextTagRadioButton.AutoSize = true;
            this.mPlainTextTagRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mPlainTextTagRadioButton.Location = new System.Drawing.Point(34, 31);
            this.mPlainTextTagRadioButton.Name = "mPlainTextTagRadioButton";
            this.mPlainTextTagRadioButton.Size = new System.Drawing.Size(69, 17);
            this.mPlainTextTagRadioButton.TabIndex = 2;
            this.mPlainTextTagRadioButton.TabStop = true;
            this.mPlainTextTagRadioButton.Text = "PlainText";
            this.mPlainTextTagRadioButton.UseVisualStyleBackColor = true;
            this.mPlainTextTagRadioButton.CheckedChanged += new System.EventHandler(this.mPlainTextTagRadioButton_CheckedChanged);
            // 
            // mHTMLTagRadioButton
            // 
            this.mHTMLTagRadioButton.AutoSize = true;
            this.mHTMLTagRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mHTMLTagRadioButton.Location = new System.Drawing.Point(234, 31);
            this.mHTMLTagRadioButton.Name = "mHTMLTagRadioButton";
            this.mHTMLTagRadioButton.Size = new System.Drawing.Size(55, 17);
            this.mHTMLTagRadioButton.TabIndex = 1;
            this.mHTMLTagRadioButton.TabStop = true;
            this.mHTMLTagRadioButton.Text = "HTML";
            this.mHTMLTagRadioButton.UseVisualStyleBackColor = true;
            this.mHTMLTagRadioButton.CheckedChanged += new System.EventHandler(this.mHTMLTagRadioButton_CheckedChanged);
            // 
            // mLineTabPage
            // 
            this.mLineTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mLineTabPage.Controls.Add(this.mDisplayLineCheckBox);
            this.mLineTabPage.Controls.Add(this.mLineColourGroupBox);
            this.mLineTabPage.Controls.Add(this.mLineWidthGroupBox);
            this.mLineTabPage.Location = new System.Drawing.Point(4, 22);
            this.mLineTabPage.Name = "mLineTabPage";
            this.mLineTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mLineTabPage.Size = new System.Drawing.Size(377, 310);
            this.mLineTabPage.TabIndex = 4;
            this.mLineTabPage.Text = "Line";
            // 
            // mDisplayLineCheckBox
            // 
            this.mDisplayLineCheckBox.AutoSize = true;
            this.mDisplayLineCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mDisplayLineCheckBox.Location = new System.Drawing.Point(17, 19);
            this.mDisplayLineCheckBox.Name = "mDisplayLineCheckBox";
            this.mDisplayLineCheckBox.Size = new System.Drawing.Size(83, 17);
            this.mDisplayLineCheckBox.TabIndex = 29;
            this.mDisplayLineCheckBox.Text = "Display Line";
            this.mDisplayLineCheckBox.UseVisualStyleBackColor = true;
            this.mDisplayLineCheckBox.CheckedChanged += new System.EventHandler(this.mDisplayLineCheckBox_CheckedChanged);
            // 
            // mLineColourGroupBox
            // 
            this.mLineColourGroupBox.Controls.Add(this.mLineColourButton);
            this.mLineColourGroupBox.Controls.Add(this.mLineColourLabel);
            this.mLineColourGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mLineColourGroupBox.Location = new System.Drawing.Point(14, 42);
            this.mLineColourGroupBox.Name = "mLineColourGroupBox";
            this.mLineColourGroupBox.Size = new System.Drawing.Size(348, 67);
            this.mLineColourGroupBox.TabIndex = 27;
            this.mLineColourGroupBox.TabStop = false;
            this.mLineColourGroupBox.Text = "Colour";
            // 
            // mLineColourButton
            // 
            this.mLineColourButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mLineColourButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mLineColourButton.Location = new System.Drawing.Point(278, 26);
            this.mLineColourButton.Name = "mLineColourButton";
            this.mLineColourButton.Size = new System.Drawing.Size(50, 23);
            this.mLineColourButton.TabIndex = 3;
            this.mLineColourButton.UseVisualStyleBackColor = true;
            this.mLineColourButton.Click += new System.EventHandler(this.mLineColourButton_Click);
            // 
            // mLineColourLabel
            // 
            this.mLineColourLabel.AutoSize = true;
            this.mLineColourLabel.Location = new System.Drawing.Point(18, 31);
            this.mLineColourLabel.Name = "mLineColourLabel";
            this.mLineColourLabel.Size = new System.Drawing.Size(74, 13);
            this.mLineColourLabel.TabIndex = 1;
            this.mLineColourLabel.Text = "Current Colour";
            // 
            // mLineWidthGroupBox
            // 
            this.mLineWidthGroupBox.Controls.Add(this.mLineWidthLabel);
            this.mLineWidthGroupBox.Controls.Add(this.mLineWidthTrackBar);
            this.mLineWidthGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mLineWidthGroupBox.Location = new System.Drawing.Point(14, 116);
            this.mLineWidthGroupBox.Name = "mLineWidthGroupBox";
            this.mLineWidthGroupBox.Size = new System.Drawing.Size(348, 70);
            this.mLineWidthGroupBox.TabIndex = 28;
            this.mLineWidthGroupBox.TabStop = false;
            this.mLineWidthGroupBox.Text = "Line Width";
            // 
            // mLineWidthLabel
            // 
            this.mLineWidthLabel.AutoSize = true;
            this.mLineWidthLabel.ForeColor = System.Drawing.Color.Black;
            this.mLineWidthLabel.Location = new System.Drawing.Point(292, 29);
            this.mLineWidthLabel.Name = "mLineWidthLabel";
            this.mLineWidthLabel.Size = new System.Drawing.Size(16, 13);
            this.mLineWidthLabel.TabIndex = 1;
            this.mLineWidthLabel.Text = "...";
            // 
            // mLineWidthTrackBar
            // 
            this.mLineWidthTrackBar.Location = new System.Drawing.Point(19, 17);
            this.mLineWidthTrackBar.Maximum = 5;
            this.mLineWidthTrackBar.Minimum = 1;
            this.mLineWidthTrackBar.Name = "mLineWidthTrackBar";
            this.mLineWidthTrackBar.Size = new System.Drawing.Size(270, 45);
            this.mLineWidthTrackBar.TabIndex = 0;
            this.mLineWidthTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.mLineWidthTrackBar.Value = 5;
            this.mLineWidthTrackBar.Scroll += new System.EventHandler(this.mLineWidthTrackBar_Scroll);
            // 
            // mFilterTabPage
            // 
            this.mFilterTabPage.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.mFilterTabPage.Controls.Add(this.mFilterSurveyMeasurementsCheckBox);
            this.mFilterTabPage.Controls.Add(this.mFilterDataLogsCheckBox);
            this.mFilterTabPage.Controls.Add(this.mFilterSampleGroupBox);
            this.mFilterTabPage.Controls.Add(this.mFilterSatellitesGroupBox);
            this.mFilterTabPage.Controls.Add(this.mFilterPrecisionGroupBox);
            this.mFilterTabPage.Location = new System.Drawing.Point(4, 22);
            this.mFilterTabPage.Name = "mFilterTabPage";
            this.mFilterTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mFilterTabPage.Size = new System.Drawing.Size(377, 310);
            this.mFilterTabPage.TabIndex = 6;
            this.mFilterTabPage.Text = "Filter";
            // 
            // mFilterSurveyMeasurementsCheckBox
            // 
            this.mFilterSurveyMeasurementsCheckBox.AutoSize = true;
            this.mFilterSurveyMeasurementsCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mFilterSurveyMeasurementsCheckBox.Location = new System.Drawing.Point(31, 44);
            this.mFilterSurveyMeasurementsCheckBox.Name = "mFilterSurveyMeasurementsCheckBox";
            this.mFilterSurveyMeasurementsCheckBox.Size = new System.Drawing.Size(207, 17);
            this.mFilterSurveyMeasurementsCheckBox.TabIndex = 29;
            this.mFilterSurveyMeasurementsCheckBox.Text = "Enable Filter for Survey Measurements";
            this.mFilterSurveyMeasurementsCheckBox.UseVisualStyleBackColor = true;
            // 
            // mFilterDataLogsCheckBox
            // 
            this.mFilterDataLogsCheckBox.AutoSize = true;
            this.mFilterDataLogsCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mFilterDataLogsCheckBox.Location = new System.Drawing.Point(31, 15);
            this.mFilterDataLogsCheckBox.Name = "mFilterDataLogsCheckBox";
            this.mFilterDataLogsCheckBox.Size = new System.Drawing.Size(151, 17);
            this.mFilterDataLogsCheckBox.TabIndex = 28;
            this.mFilterDataLogsCheckBox.Text = "Enable Filter for Data Logs";
            this.mFilterDataLogsCheckBox.UseVisualStyleBackColor = true;
            // 
            // mFilterSampleGroupBox
            // 
            this.mFilterSampleGroupBox.Controls.Add(this.mFilterSampleLabel);
            this.mFilterSampleGroupBox.Controls.Add(this.mFilterSampleTrackBar);
            this.mFilterSampleGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mFilterSampleGroupBox.Location = new System.Drawing.Point(15, 220);
            this.mFilterSampleGroupBox.Name = "mFilterSampleGroupBox";
            this.mFilterSampleGroupBox.Size = new System.Drawing.Size(345, 76);
            this.mFilterSampleGroupBox.TabIndex = 27;
            this.mFilterSampleGroupBox.TabStop = false;
            this.mFilterSampleGroupBox.Text = "Sampling Rate (every n-th point)";
            // 
            // mFilterSampleLabel
            // 
            this.mFilterSampleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mFilterSampleLabel.AutoSize = true;
            this.mFilterSampleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mFilterSampleLabel.Location = new System.Drawing.Point(306, 34);
            this.mFilterSampleLabel.Name = "mFilterSampleLabel";
            this.mFilterSampleLabel.Size = new System.Drawing.Size(13, 13);
            this.mFilterSampleLabel.TabIndex = 1;
            this.mFilterSampleLabel.Text = "0";
            // 
            // mFilterSampleTrackBar
            // 
            this.mFilterSampleTrackBar.Location = new System.Drawing.Point(16, 20);
            this.mFilterSampleTrackBar.Maximum = 100;
            this.mFilterSampleTrackBar.Minimum = 1;
            this.mFilterSampleTrackBar.Name = "mFilterSampleTrackBar";
            this.mFilterSampleTrackBar.Size = new System.Drawing.Size(270, 45);
            this.mFilterSampleTrackBar.TabIndex = 0;
            this.mFilterSampleTrackBar.TickFrequency = 5;
            this.mFilterSampleTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.mFilterSampleTrackBar.Value = 1;
            this.mFilterSampleTrackBar.Scroll += new System.EventHandler(this.mFilterSampleTrackBar_Scroll);
            // 
            // mFilterSatellitesGroupBox
            // 
            this.mFilterSatellitesGroupBox.Controls.Add(this.mFilterSatellitesLabel);
            this.mFilterSatellitesGroupBox.Controls.Add(this.mFilterSatellitesTrackBar);
            this.mFilterSatellitesGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mFilterSatellitesGroupBox.Location = new System.Drawing.Point(15, 138);
            this.mFilterSatellitesGroupBox.Name = "mFilterSatellitesGroupBox";
            this.mFilterSatellitesGroupBox.Size = new System.Drawing.Size(345, 76);
            this.mFilterSatellitesGroupBox.TabIndex = 26;
            this.mFilterSatellitesGroupBox.TabStop = false;
            this.mFilterSatellitesGroupBox.Text = "Minimum Satellites";
            // 
            // mFilterSatellitesLabel
            // 
            this.mFilterSatellitesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mFilterSatellitesLabel.AutoSize = true;
            this.mFilterSatellitesLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mFilterSatellitesLabel.Location = new System.Drawing.Point(306, 34);
            this.mFilterSatellitesLabel.Name = "mFilterSatellitesLabel";
            this.mFilterSatellitesLabel.Size = new System.Drawing.Size(13, 13);
            this.mFilterSatellitesLabel.TabIndex = 1;
            this.mFilterSatellitesLabel.Text = "0";
            // 
            // mFilterSatellitesTrackBar
            // 
            this.mFilterSatellitesTrackBar.Location = new System.Drawing.Point(16, 20);
            this.mFilterSatellitesTrackBar.Maximum = 20;
            this.mFilterSatellitesTrackBar.Minimum = 1;
            this.mFilterSatellitesTrackBar.Name = "mFilterSatellitesTrackBar";
            this.mFilterSatellitesTrackBar.Size = new System.Drawing.Size(270, 45);
            this.mFilterSatellitesTrackBar.TabIndex = 0;
            this.mFilterSatellitesTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.mFilterSatellitesTrackBar.Value = 1;
            this.mFilterSatellitesTrackBar.Scroll += new System.EventHandler(this.mFilterSatellitesTrackBar_Scroll);
            // 
            // mFilterPrecisionGroupBox
            // 
            this.mFilterPrecisionGroupBox.Controls.Add(this.mFilterPrecisionComboBox);
            this.mFilterPrecisionGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mFilterPrecisionGroupBox.Location = new System.Drawing.Point(15, 71);
            this.mFilterPrecisionGroupBox.Name = "mFilterPrecisionGroupBox";
            this.mFilterPrecisionGroupBox.Size = new System.Drawing.Size(345, 61);
            this.mFilterPrecisionGroupBox.TabIndex = 25;
            this.mFilterPrecisionGroupBox.TabStop = false;
            this.mFilterPrecisionGroupBox.Text = "Minimum Precision";
            // 
            // mFilterPrecisionComboBox
            // 
            this.mFilterPrecisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mFilterPrecisionComboBox.FormattingEnabled = true;
            this.mFilterPrecisionComboBox.Location = new System.Drawing.Point(16, 23);
            this.mFilterPrecisionComboBox.Name = "mFilterPrecisionComboBox";
            this.mFilterPrecisionComboBox.Size = new System.Drawing.Size(315, 21);
            this.mFilterPrecisionComboBox.TabIndex = 2;
            // 
            // mLineNormalColorDialog
            // 
            this.mLineNormalColorDialog.Color = System.Drawing.Color.Red;
            // 
            // mLabelHighlightColorDialog
            // 
            this.mLabelHighlightColorDialog.Color = System.Drawing.Color.Red;
            // 
            // mLabelNormalColorDialog
            // 
            this.mLabelNormalColorDialog.Color = System.Drawing.Color.Red;
            // 
            // mIconNormalColorDialog
            // 
            this.mIconNormalColorDialog.Color = System.Drawing.Color.Red;
            // 
            // mIconHighlightColorDialog
            // 
            this.mIconHighlightColorDialog.Color = System.Drawing.Color.Red;
            // 
            // mHTMLHeaderColourButton
            // 
            this.mHTMLHeaderColourButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mHTMLHeaderColourButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mHTMLHeaderColourButton.Location = new System.Drawing.Point(278, 26);
            this.mHTMLHeaderColourButton.Name = "mHTMLHeaderColourButton";
            this.mHTMLHeaderColourButton.Size = new System.Drawing.Size(50, 23);
            this.mHTMLHeaderColourButton.TabIndex = 7;
            this.mHTMLHeaderColourButton.UseVisualStyleBackColor = true;
            this.mHTMLHeaderColourButton.Click += new System.EventHandler(this.mHTMLHeaderColourButton_Click);
            // 
            // mHTMLLocateDataColourButton
            // 
            this.mHTMLLocateDataColourButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mHTMLLocateDataColourButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mHTMLLocateDataColourButton.Location = new System.Drawing.Point(278, 62);
            this.mHTMLLocateDataColourButton.Name = "mHTMLLocateDataColourButton";
            this.mHTMLLocateDataColourButton.Size = new System.Drawing.Size(50, 23);
            this.mHTMLLocateDataColourButton.TabIndex = 8;
            this.mHTMLLocateDataColourButton.UseVisualStyleBackColor = true;
            this.mHTMLLocateDataColourButton.Click += new System.EventHandler(this.mHTMLLocateDataColourButton_Click);
            // 
            // mHTMLMarkerDataColourButton
            // 
            this.mHTMLMarkerDataColourButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mHTMLMarkerDataColourButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mHTMLMarkerDataColourButton.Location = new System.Drawing.Point(278, 98);
            this.mHTMLMarkerDataColourButton.Name = "mHTMLMarkerDataColourButton";
            this.mHTMLMarkerDataColourButton.Size = new System.Drawing.Size(50, 23);
            this.mHTMLMarkerDataColourButton.TabIndex = 9;
            this.mHTMLMarkerDataColourButton.UseVisualStyleBackColor = true;
            this.mHTMLMarkerDataColourButton.Click += new System.EventHandler(this.mHTMLMarkerDataColourButton_Click);
            // 
            // KMLOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.ClientSize = new System.Drawing.Size(410, 398);
            this.Controls.Add(this.mTabControl);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KMLOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KML Options";
            this.Load += new System.EventHandler(this.KMLOptionsForm_Load);
            this.mLabelTabPage.ResumeLayout(false);
            this.mLabelColourHighlightGroupBox.ResumeLayout(false);
            this.mLabelColourHighlightGroupBox.PerformLayout();
            this.mLabelColourNormalGroupBox.ResumeLayout(false);
            this.mLabelColourNormalGroupBox.PerformLayout();
            this.mScaleLabelGroupBox.ResumeLayout(false);
            this.mScaleLabelGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mScaleLabelTrackBar)).EndInit();
            this.mFormatGroupBox.ResumeLayout(false);
            this.mFormatGroupBox.PerformLayout();
            this.mOpacityGroupBox.ResumeLayout(false);
            this.mOpacityGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelOpacityTrackBar)).EndInit();
            this.mIconTabPage.ResumeLayout(false);
            this.mIconColourHighlightGroupBox.ResumeLayout(false);
            this.mIconColourHighlightGroupBox.PerformLayout();
            this.mIconColourNormalGroupBox.ResumeLayout(false);
            this.mIconColourNormalGroupBox.PerformLayout();
            this.mScaleIconGroupBox.ResumeLayout(false);
            this.mScaleIconGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mScaleIconTrackBar)).EndInit();
            this.mSelectIconGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mIconPictureBox)).EndInit();
            this.mDataTabPage.ResumeLayout(false);
            this.mDataTabControl.ResumeLayout(false);
            this.mMarkerDataTabPage.ResumeLayout(false);
            this.mMarkerDataTabPage.PerformLayout();
            this.mSurveyDataTabPage.ResumeLayout(false);
            this.mSurveyDataTabPage.PerformLayout();
            this.mLogDataTabPage.ResumeLayout(false);
            this.mLogDataTabPage.PerformLayout();
            this.mTabControl.ResumeLayout(false);
            this.mTagTabPage.ResumeLayout(false);
            this.mHTMLPropertiesGroupBox.ResumeLayout(false);
            this.mHTMLPropertiesGroupBox.PerformLayout();
            this.mTagFormatGroupBox.ResumeLayout(false);
            this.mTagFormatGroupBox.PerformLayout();
            this.mLineTabPage.ResumeLayout(false);
            this.mLineTabPage.PerformLayout();
            this.mLineColourGroupBox.ResumeLayout(false);
            this.mLineColourGroupBox.PerformLayout();
            this.mLineWidthGroupBox.ResumeLayout(false);
            this.mLineWidthGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLineWidthTrackBar)).EndInit();
            this.mFilterTabPage.ResumeLayout(false);
            this.mFilterTabPage.PerformLayout();
            this.mFilterSampleGroupBox.ResumeLayout(false);
            this.mFilterSampleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterSampleTrackBar)).EndInit();
            this.mFilterSatellitesGroupBox.ResumeLayout(false);
            this.mFilterSatellitesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterSatellitesTrackBar)).EndInit();
            this.mFilterPrecisionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button mCancelButton;
        private System.Windows.Forms.Button mOKButton;
        private System.Windows.Forms.ToolTip mToolTip;
        private System.Windows.Forms.TabPage mLabelTabPage;
        private System.Windows.Forms.GroupBox mFormatGroupBox;
        private System.Windows.Forms.RadioButton mTimeStampFormatRadioButton;
        private System.Windows.Forms.RadioButton mIndexFormatRadioButton;
        private System.Windows.Forms.GroupBox mOpacityGroupBox;
        private System.Windows.Forms.TrackBar mLabelOpacityTrackBar;
        private System.Windows.Forms.TabPage mIconTabPage;
        private System.Windows.Forms.TabPage mDataTabPage;
        private System.Windows.Forms.CheckBox mSurveyLogIDCheckBox;
        private System.Windows.Forms.CheckBox mMarkerSignalCheckBox;
        private System.Windows.Forms.CheckBox mMarkerDepthCheckBox;
        private System.Windows.Forms.CheckBox mMarkerGainCheckBox;
        private System.Windows.Forms.CheckBox mMarkerTypeCheckBox;
        private System.Windows.Forms.CheckBox mSurveyVolumeCheckBox;
        private System.Windows.Forms.CheckBox mSurveySignalStrengthCheckBox;
        private System.Windows.Forms.CheckBox mSurveyCdPhaseCheckBox;
        private System.Windows.Forms.CheckBox mSurveyCurrentCheckBox;
        private System.Windows.Forms.CheckBox mSurveyModeCheckBox;
        private System.Windows.Forms.TabControl mTabControl;
        private System.Windows.Forms.CheckBox mSurveyBatteryCheckBox;
        private System.Windows.Forms.CheckBox mSurveyFrequencyCheckBox;
        private System.Windows.Forms.RadioButton mLogFormatRadioButton;
        private System.Windows.Forms.GroupBox mSelectIconGroupBox;
        private System.Windows.Forms.GroupBox mScaleIconGroupBox;
        private System.Windows.Forms.Label mScaleIconLabel;
        private System.Windows.Forms.TrackBar mScaleIconTrackBar;
        private System.Windows.Forms.Label mIconRatioLabel;
        private System.Windows.Forms.GroupBox mScaleLabelGroupBox;
        private System.Windows.Forms.Label mLabelRatioLabel;
        private System.Windows.Forms.Label mScaleLabelLabel;
        private System.Windows.Forms.TrackBar mScaleLabelTrackBar;
        private System.Windows.Forms.TabPage mLineTabPage;
        private System.Windows.Forms.GroupBox mLineColourGroupBox;
        private System.Windows.Forms.Label mLineColourLabel;
        private System.Windows.Forms.GroupBox mLineWidthGroupBox;
        private System.Windows.Forms.Label mLineWidthLabel;
        private System.Windows.Forms.TrackBar mLineWidthTrackBar;
        private System.Windows.Forms.CheckBox mDisplayLineCheckBox;
        private System.Windows.Forms.GroupBox mIconColourHighlightGroupBox;
        private System.Windows.Forms.Label mIconColourHighlightLabel;
        private System.Windows.Forms.GroupBox mIconColourNormalGroupBox;
        private System.Windows.Forms.Label mIconColourNormalLabel;
        private System.Windows.Forms.GroupBox mLabelColourHighlightGroupBox;
        private System.Windows.Forms.Label mLabelColourHighlightLabel;
        private System.Windows.Forms.GroupBox mLabelColourNormalGroupBox;
        private System.Windows.Forms.Label mLabelColourNormalLabel;
        private System.Windows.Forms.ColorDialog mLineNormalColorDialog;
        private System.Windows.Forms.ColorDialog mLabelHighlightColorDialog;
        private System.Windows.Forms.ColorDialog mLabelNormalColorDialog;
        private System.Windows.Forms.ColorDialog mIconNormalColorDialog;
        private System.Windows.Forms.ColorDialog mIconHighlightColorDialog;
        private System.Windows.Forms.TabPage mTagTabPage;
        private System.Windows.Forms.GroupBox mHTMLPropertiesGroupBox;
        private System.Windows.Forms.Label mHTMLMarkerDataColourLabel;
        private System.Windows.Forms.Label mHTMLLocateDataColourLabel;
        private System.Windows.Forms.Label mHTMLHeaderColourLabel;
        private System.Windows.Forms.GroupBox mTagFormatGroupBox;
        private System.Windows.Forms.RadioButton mPlainTextTagRadioButton;
        private System.Windows.Forms.RadioButton mHTMLTagRadioButton;
        private System.Windows.Forms.ColorDialog mHTMLHeaderColorDialog;
        private System.Windows.Forms.ColorDialog mHTMLLocateDataColorDialog;
        private System.Windows.Forms.ColorDialog mHTMLMarkerDataColorDialog;
        private System.Windows.Forms.PictureBox mIconPictureBox;
        private System.Windows.Forms.TabControl mDataTabControl;
        private System.Windows.Forms.TabPage mMarkerDataTabPage;
        private System.Windows.Forms.TabPage mSurveyDataTabPage;
        private System.Windows.Forms.ComboBox mIconComboBox;
        private System.Windows.Forms.CheckBox mSurveyCompassAngleCheckBox;
        private System.Windows.Forms.CheckBox mSurveyLeftRightArrowsCheckBox;
        private System.Windows.Forms.CheckBox mSurveyAntennaModeCheckBox;
        private System.Windows.Forms.CheckBox mSurveyAccessoryTypeCheckBox;
        private System.Windows.Forms.CheckBox mSurveySondeLineCheckBox;
        private System.Windows.Forms.CheckBox mSurveyGpsModeCheckBox;
        private System.Windows.Forms.CheckBox mSurveyDepthCheckBox;
        private System.Windows.Forms.CheckBox mSurveyFaultFindSignalCheckBox;
        private System.Windows.Forms.CheckBox mSurveyGainCheckBox;
        private System.Windows.Forms.TabPage mLogDataTabPage;
        private System.Windows.Forms.CheckBox mDataLogAccessoryEnabledCheckBox;
        private System.Windows.Forms.CheckBox mDataLogMrxModeCheckBox;
        private System.Windows.Forms.CheckBox mDataLogCdResetCheckBox;
        private System.Windows.Forms.CheckBox mDataLogOverloadWarningCheckBox;
        private System.Windows.Forms.CheckBox mDataLogAudioIndicationCheckBox;
        private System.Windows.Forms.CheckBox mDataLogDopStatusCheckBox;
        private System.Windows.Forms.CheckBox mDataLogTemperatureCheckBox;
        private System.Windows.Forms.CheckBox mDataLogStrikeAlertCheckBox;
        private System.Windows.Forms.CheckBox mDataLogFfArrowCheckBox;
        private System.Windows.Forms.CheckBox mDataLogUserWarningsCheckBox;
        private System.Windows.Forms.CheckBox mDataLogPowerSettingCheckBox;
        private System.Windows.Forms.CheckBox mDataLogDepthUnitsCheckBox;
        private System.Windows.Forms.CheckBox mDataLogLanguageCheckBox;
        private System.Windows.Forms.CheckBox mDataLogSideStepActiveCheckBox;
        private System.Windows.Forms.CheckBox mDataLogCompassEnabledCheckBox;
        private System.Windows.Forms.CheckBox mDataLogBluetoothEnabledCheckBox;
        private System.Windows.Forms.CheckBox mDataLogMenuActiveCheckBox;
        private System.Windows.Forms.CheckBox mDataLogKeyStrokeCheckBox;
        private System.Windows.Forms.TabPage mFilterTabPage;
        private System.Windows.Forms.GroupBox mFilterPrecisionGroupBox;
        private System.Windows.Forms.ComboBox mFilterPrecisionComboBox;
        private System.Windows.Forms.GroupBox mFilterSatellitesGroupBox;
        private System.Windows.Forms.Label mFilterSatellitesLabel;
        private System.Windows.Forms.TrackBar mFilterSatellitesTrackBar;
        private System.Windows.Forms.GroupBox mFilterSampleGroupBox;
        private System.Windows.Forms.Label mFilterSampleLabel;
        private System.Windows.Forms.TrackBar mFilterSampleTrackBar;
        private System.Windows.Forms.CheckBox mFilterSurveyMeasurementsCheckBox;
        private System.Windows.Forms.CheckBox mFilterDataLogsCheckBox;
        private System.Windows.Forms.Button mLineColourButton;
        private System.Windows.Forms.Button mIconColourHighlightButton;
        private System.Windows.Forms.Button mIconColourNormalButton;
        private System.Windows.Forms.Button mLabelColourHighlighButton;
        private System.Windows.Forms.Button mLabelColourNormalButton;
        private System.Windows.Forms.Button mHTMLMarkerDataColourButton;
        private System.Windows.Forms.Button mHTMLLocateDataColourButton;
        private System.Windows.Forms.Button mHTMLHeaderColourButton;
    }
}
