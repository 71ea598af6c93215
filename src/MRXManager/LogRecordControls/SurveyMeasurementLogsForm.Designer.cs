namespace MRXManager.LogRecordControls
{
    public partial class SurveyMeasurementLogsForm : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurveyMeasurementLogsForm));
            this.mSurveyMeasurementsToolStrip = new System.Windows.Forms.ToolStrip();
            this.clearSurveyMeasurementsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.readSurveyMeasurementLogsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.surveyMeasurementLogsRetrievalToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mSurveyMeasurementsToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteSurveyMeasurementLogsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.referenceSurveyMeasurementLogsToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.referenceToolStripDropDown = new System.Windows.Forms.ToolStripDropDown();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mSurveyMeasurementsExportToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.mExportToCSVSurveyMeasurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mExportToXLSSurveyMeasurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exportSelectedToKmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mFormatSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mFormatDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mFormatSerialNumberDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.kmlOptionsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mImportFromSCSurveyMeasurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.surveyMeasurementLogsDataGridView = new System.Windows.Forms.DataGridView();
            this.logRecordIdentifierDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.differentialGpsIdentityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.realTimeClockUtcDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.realTimeClockLocalDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autonomousGpsUtcDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autonomousGpsLocalDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.differentialGpsUtcDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.differentialGpsLocalDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.depthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.markerDepthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentDirectionPhaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gainDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.markerGainDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frequencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.altitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoidHeightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeFaultFindingSignalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.compassAngleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operatingModeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.antennaModeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accessoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.longitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.latitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpsFixDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpsModeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpsDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signalStrengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.markerSignalStrengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberOfSatellitesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.locateModeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.utilitySelectionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.utilityTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.horizontalCableLocationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.horizontalDilutionOfPrecisionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isOverloadedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeIndicatorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batteryStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.communicationProtocolDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.volumeLevelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flatSurveyMeasurementLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mFilterToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.mFilterApplyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mFilterCancelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mFilterToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.surveyMeasurementLogsFileSystemWatcher = new System.IO.FileSystemWatcher();
            this.integratedFinancialSystemsSerialNumberToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.fieldChooserSurveyMeasurementLogsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mSurveyMeasurements2ToolStrip = new System.Windows.Forms.ToolStrip();
            this.integratedFinancialSystemsSerialNumberLabel = new System.Windows.Forms.ToolStripLabel();
            this.mSurveyMeasurementsToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyMeasurementLogsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flatSurveyMeasurementLogBindingSource)).BeginInit();
            this.mStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyMeasurementLogsFileSystemWatcher)).BeginInit();
            this.mSurveyMeasurements2ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSurveyMeasurementsToolStrip
            // 
            this.mSurveyMeasurementsToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mSurveyMeasurementsToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.mSurveyMeasurementsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mSurveyMeasurementsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mSurveyMeasurementsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearSurveyMeasurementsToolStripButton,
            this.readSurveyMeasurementLogsToolStripButton,
            this.surveyMeasurementLogsRetrievalToolStripProgressBar,
            this.mSurveyMeasurementsToolStripSeparator,
            this.deleteSurveyMeasurementLogsToolStripButton,
            this.toolStripSeparator7,
            this.referenceSurveyMeasurementLogsToolStripDropDownButton,
            this.toolStripSeparator5,
            this.mSurveyMeasurementsExportToolStripDropDownButton,
            this.toolStripSeparator2,
            this.kmlOptionsToolStripButton});
            this.mSurveyMeasurementsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mSurveyMeasurementsToolStrip.Name = "mSurveyMeasurementsToolStrip";
            this.mSurveyMeasurementsToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.mSurveyMeasurementsToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mSurveyMeasurementsToolStrip.Size = new System.Drawing.Size(600, 31);
            this.mSurveyMeasurementsToolStrip.TabIndex = 1;
            this.mSurveyMeasurementsToolStrip.Text = "toolStrip1";
            // 
            // clearSurveyMeasurementsToolStripButton
            // 
            this.clearSurveyMeasurementsToolStripButton.Enabled = false;
            this.clearSurveyMeasurementsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("clearSurveyMeasurementsToolStripButton.Image")));
            this.clearSurveyMeasurementsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clearSurveyMeasurementsToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.clearSurveyMeasurementsToolStripButton.Name = "clearSurveyMeasurementsToolStripButton";
            this.clearSurveyMeasurementsToolStripButton.Size = new System.Drawing.Size(103, 28);
            this.clearSurveyMeasurementsToolStripButton.Tag = "Deletes the {0} Survey Measurement Log{1} on the currently-connected locator.";
            this.clearSurveyMeasurementsToolStripButton.Text = "Clear Locator";
            this.clearSurveyMeasurementsToolStripButton.ToolTipText = "Deletes the Survey Measurement Logs from the currently-connected locator.";
            this.clearSurveyMeasurementsToolStripButton.Click += new System.EventHandler(this.ClearSurveyMeasurementsToolStripButton_Click);
            // 
            // readSurveyMeasurementLogsToolStripButton
            // 
            this.readSurveyMeasurementLogsToolStripButton.Enabled = false;
            this.readSurveyMeasurementLogsToolStripButton.Image = global::MRXManager.Properties.Resources.Read;
            this.readSurveyMeasurementLogsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.readSurveyMeasurementLogsToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.readSurveyMeasurementLogsToolStripButton.Name = "readSurveyMeasurementLogsToolStripButton";
            this.readSurveyMeasurementLogsToolStripButton.Size = new System.Drawing.Size(77, 28);
            this.readSurveyMeasurementLogsToolStripButton.Text = "Read";
            this.readSurveyMeasurementLogsToolStripButton.ToolTipText = "Transfers all Survey Measurement Logs on the currently-connected locator to the P" +
    "C.";
            this.readSurveyMeasurementLogsToolStripButton.Click += new System.EventHandler(this.mReadSurveyMeasurementsToolStripButton_Click);
            // 
            // surveyMeasurementLogsRetrievalToolStripProgressBar
            // 
            this.surveyMeasurementLogsRetrievalToolStripProgressBar.Name = "surveyMeasurementLogsRetrievalToolStripProgressBar";
            this.surveyMeasurementLogsRetrievalToolStripProgressBar.Size = new System.Drawing.Size(100, 28);
            // 
            // mSurveyMeasurementsToolStripSeparator
            // 
            this.mSurveyMeasurementsToolStripSeparator.Name = "mSurveyMeasurementsToolStripSeparator";
            this.mSurveyMeasurementsToolStripSeparator.Size = new System.Drawing.Size(6, 31);
            // 
            // deleteSurveyMeasurementLogsToolStripButton
            // 
            this.deleteSurveyMeasurementLogsToolStripButton.Image = global::MRXManager.Properties.Resources.Delete;
            this.deleteSurveyMeasurementLogsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteSurveyMeasurementLogsToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.deleteSurveyMeasurementLogsToolStripButton.Name = "deleteSurveyMeasurementLogsToolStripButton";
            this.deleteSurveyMeasurementLogsToolStripButton.Size = new System.Drawing.Size(142, 28);
            this.deleteSurveyMeasurementLogsToolStripButton.Text = "Delete Logs from PC";
            this.deleteSurveyMeasurementLogsToolStripButton.ToolTipText = "Deletes the Survey Measurement Logs of the selected locator from the PC.";
            this.deleteSurveyMeasurementLogsToolStripButton.Click += new System.EventHandler(this.DeleteSurveyMeasurementLogsToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 31);
            // 
            // referenceSurveyMeasurementLogsToolStripDropDownButton
            // 
            this.referenceSurveyMeasurementLogsToolStripDropDownButton.DropDown = this.referenceToolStripDropDown;
            this.referenceSurveyMeasurementLogsToolStripDropDownButton.Enabled = false;
            this.referenceSurveyMeasurementLogsToolStripDropDownButton.Image = global::MRXManager.Properties.Resources.Reference;
            this.referenceSurveyMeasurementLogsToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.referenceSurveyMeasurementLogsToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.referenceSurveyMeasurementLogsToolStripDropDownButton.Name = "referenceSurveyMeasurementLogsToolStripDropDownButton";
            this.referenceSurveyMeasurementLogsToolStripDropDownButton.Size = new System.Drawing.Size(95, 28);
            this.referenceSurveyMeasurementLogsToolStripDropDownButton.Text = "Reference";
            // 
            // referenceToolStripDropDown
            // 
            this.referenceToolStripDropDown.BackColor = System.Drawing.Color.AliceBlue;
            this.referenceToolStripDropDown.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.referenceToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.referenceToolStripDropDown.Name = "referenceToolStripDropDown";
            this.referenceToolStripDropDown.OwnerItem = this.referenceSurveyMeasurementLogsToolStripDropDownButton;
            this.referenceToolStripDropDown.Size = new System.Drawing.Size(2, 4);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // mSurveyMeasurementsExportToolStripDropDownButton
            // 
            this.mSurveyMeasurementsExportToolStripDropDownButton.AutoToolTip = false;
            this.mSurveyMeasurementsExportToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mExportToCSVSurveyMeasurementsToolStripMenuItem,
            this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem,
            this.mExportToXLSSurveyMeasurementsToolStripMenuItem,
            this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem,
            this.toolStripSeparator6,
            this.exportSelectedToKmlToolStripMenuItem,
            this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem,
            this.toolStripSeparator1,
            this.mFormatToolStripMenuItem});
            this.mSurveyMeasurementsExportToolStripDropDownButton.Enabled = false;
            this.mSurveyMeasurementsExportToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("mSurveyMeasurementsExportToolStripDropDownButton.Image")));
            this.mSurveyMeasurementsExportToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mSurveyMeasurementsExportToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mSurveyMeasurementsExportToolStripDropDownButton.Name = "mSurveyMeasurementsExportToolStripDropDownButton";
            this.mSurveyMeasurementsExportToolStripDropDownButton.Size = new System.Drawing.Size(77, 42);
            this.mSurveyMeasurementsExportToolStripDropDownButton.Text = "Export";
            this.mSurveyMeasurementsExportToolStripDropDownButton.Click += new System.EventHandler(this.mSurveyMeasurementsExportToolStripDropDownButton_Click);
            // 
            // mExportToCSVSurveyMeasurementsToolStripMenuItem
            // 
            this.mExportToCSVSurveyMeasurementsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mExportToCSVSurveyMeasurementsToolStripMenuItem.Name = "mExportToCSVSurveyMeasurementsToolStripMenuItem";
            this.mExportToCSVSurveyMeasurementsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.mExportToCSVSurveyMeasurementsToolStripMenuItem.Text = "To CSV";
            this.mExportToCSVSurveyMeasurementsToolStripMenuItem.Click += new System.EventHandler(this.mExportToCSVSurveyMeasurementsToolStripMenuItem_Click);
            // 
            // mExportToCSVAllSurveyMeasurementsToolStripMenuItem
            // 
            this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem.Enabled = false;
            this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem.Name = "mExportToCSVAllSurveyMeasurementsToolStripMenuItem";
            this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem.Text = "Export All Rows to CSV";
            this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem.Click += new System.EventHandler(this.mExportToCSVAllSurveyMeasurementsToolStripMenuItem_Click);
            // 
            // mExportToXLSSurveyMeasurementsToolStripMenuItem
            // 
            this.mExportToXLSSurveyMeasurementsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mExportToXLSSurveyMeasurementsToolStripMenuItem.Name = "mExportToXLSSurveyMeasurementsToolStripMenuItem";
            this.mExportToXLSSurveyMeasurementsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.mExportToXLSSurveyMeasurementsToolStripMenuItem.Text = "To XLS/XLSX";
            this.mExportToXLSSurveyMeasurementsToolStripMenuItem.Click += new System.EventHandler(this.mExportToXLSSurveyMeasurementsToolStripMenuItem_Click);
            // 
            // mExportToXLSAllSurveyMeasurementsToolStripMenuItem
            // 
            this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem.Enabled = false;
            this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem.Name = "mExportToXLSAllSurveyMeasurementsToolStripMenuItem";
            this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem.Text = "Export All Rows to XLs/XLSX";
            this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem.Click += new System.EventHandler(this.mExportToXLSAllSurveyMeasurementsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(219, 6);
            // 
            // exportSelectedToKmlToolStripMenuItem
            // 
            this.exportSelectedToKmlToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.exportSelectedToKmlToolStripMenuItem.Name = "exportSelectedToKmlToolStripMenuItem";
            this.exportSelectedToKmlToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.exportSelectedToKmlToolStripMenuItem.Text = "To KML";
            this.exportSelectedToKmlToolStripMenuItem.Click += new System.EventHandler(this.exportSelectedToKmlToolStripMenuItem_Click);
            // 
            // mExportToKMLAllSurveyMeasurementsToolStripMenuItem
            // 
            this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem.Enabled = false;
            this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem.Name = "mExportToKMLAllSurveyMeasurementsToolStripMenuItem";
            this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem.Text = "Export All Rows to KML";
            this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem.Click += new System.EventHandler(this.mExportToKMLAllSurveyMeasurementsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
            // 
            // mFormatToolStripMenuItem
            // 
            this.mFormatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFormatSerialNumberToolStripMenuItem,
            this.mFormatDateToolStripMenuItem,
            this.mFormatSerialNumberDateToolStripMenuItem});
            this.mFormatToolStripMenuItem.Name = "mFormatToolStripMenuItem";
            this.mFormatToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.mFormatToolStripMenuItem.Text = "Filename Format";
            this.mFormatToolStripMenuItem.DropDownOpening += new System.EventHandler(this.mFormatToolStripMenuItem_DropDownOpening);
            // 
            // mFormatSerialNumberToolStripMenuItem
            // 
            this.mFormatSerialNumberToolStripMenuItem.Name = "mFormatSerialNumberToolStripMenuItem";
            this.mFormatSerialNumberToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.mFormatSerialNumberToolStripMenuItem.Text = "Serial Number";
            this.mFormatSerialNumberToolStripMenuItem.Click += new System.EventHandler(this.mFormatSerialNumberToolStripMenuItem_Click);
            // 
            // mFormatDateToolStripMenuItem
            // 
            this.mFormatDateToolStripMenuItem.Name = "mFormatDateToolStripMenuItem";
            this.mFormatDateToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.mFormatDateToolStripMenuItem.Text = "Date";
            this.mFormatDateToolStripMenuItem.Click += new System.EventHandler(this.mFormatDateToolStripMenuItem_Click);
            // 
            // mFormatSerialNumberDateToolStripMenuItem
            // 
            this.mFormatSerialNumberDateToolStripMenuItem.Name = "mFormatSerialNumberDateToolStripMenuItem";
            this.mFormatSerialNumberDateToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.mFormatSerialNumberDateToolStripMenuItem.Text = "Serial Number + Date";
            this.mFormatSerialNumberDateToolStripMenuItem.Click += new System.EventHandler(this.mFormatSerialNumberDateToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 45);
            // 
            // kmlOptionsToolStripButton
            // 
            this.kmlOptionsToolStripButton.Image = global::MRXManager.Properties.Resources.KML;
            this.kmlOptionsToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.kmlOptionsToolStripButton.Name = "kmlOptionsToolStripButton";
            this.kmlOptionsToolStripButton.Size = new System.Drawing.Size(104, 42);
            this.kmlOptionsToolStripButton.Text = "KML Options";
            this.kmlOptionsToolStripButton.Click += new System.EventHandler(this.KmlOptionsToolStripButton_Click);
            // 
            // mImportFromSCSurveyMeasurementsToolStripMenuItem
            // 
            this.mImportFromSCSurveyMeasurementsToolStripMenuItem.Name = "mImportFromSCSurveyMeasurementsToolStripMenuItem";
            this.mImportFromSCSurveyMeasurementsToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // surveyMeasurementLogsDataGridView
            // 
            this.surveyMeasurementLogsDataGridView.AllowUserToAddRows = false;
            this.surveyMeasurementLogsDataGridView.AllowUserToDeleteRows = false;
            this.surveyMeasurementLogsDataGridView.AllowUserToResizeRows = false;
            this.surveyMeasurementLogsDataGridView.AutoGenerateColumns = false;
            this.surveyMeasurementLogsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.surveyMeasurementLogsDataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.surveyMeasurementLogsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.surveyMeasurementLogsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.surveyMeasurementLogsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.logRecordIdentifierDataGridViewTextBoxColumn,
            this.differentialGpsIdentityDataGridViewTextBoxColumn,
            this.referenceDataGridViewTextBoxColumn,
            this.realTimeClockUtcDateTimeDataGridViewTextBoxColumn,
            this.realTimeClockLocalDateTimeDataGridViewTextBoxColumn,
            this.autonomousGpsUtcDateTimeDataGridViewTextBoxColumn,
            this.autonomousGpsLocalDateTimeDataGridViewTextBoxColumn,
            this.differentialGpsUtcDateTimeDataGridViewTextBoxColumn,
            this.differentialGpsLocalDateTimeDataGridViewTextBoxColumn,
            this.depthDataGridViewTextBoxColumn,
            this.markerDepthDataGridViewTextBoxColumn,
            this.currentDataGridViewTextBoxColumn,
            this.currentDirectionPhaseDataGridViewTextBoxColumn,
            this.gainDataGridViewTextBoxColumn,
            this.markerGainDataGridViewTextBoxColumn,
            this.frequencyDataGridViewTextBoxColumn,
            this.altitudeDataGridViewTextBoxColumn,
            this.geoidHeightDataGridViewTextBoxColumn,
            this.activeFaultFindingSignalDataGridViewTextBoxColumn,
            this.compassAngleDataGridViewTextBoxColumn,
            this.operatingModeDataGridViewTextBoxColumn,
            this.antennaModeDataGridViewTextBoxColumn,
            this.accessoryDataGridViewTextBoxColumn,
            this.longitudeDataGridViewTextBoxColumn,
            this.latitudeDataGridViewTextBoxColumn,
            this.gpsFixDataGridViewTextBoxColumn,
            this.gpsModeDataGridViewTextBoxColumn,
            this.gpsDistanceDataGridViewTextBoxColumn,
            this.signalStrengthDataGridViewTextBoxColumn,
            this.markerSignalStrengthDataGridViewTextBoxColumn,
            this.numberOfSatellitesDataGridViewTextBoxColumn,
            this.locateModeDataGridViewTextBoxColumn,
            this.utilitySelectionDataGridViewTextBoxColumn,
            this.utilityTypeDataGridViewTextBoxColumn,
            this.horizontalCableLocationDataGridViewTextBoxColumn,
            this.horizontalDilutionOfPrecisionDataGridViewTextBoxColumn,
            this.isOverloadedDataGridViewCheckBoxColumn,
            this.displayTextDataGridViewTextBoxColumn,
            this.timeIndicatorDataGridViewTextBoxColumn,
            this.batteryStateDataGridViewTextBoxColumn,
            this.communicationProtocolDataGridViewTextBoxColumn,
            this.volumeLevelDataGridViewTextBoxColumn,
            this.wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn});
            this.surveyMeasurementLogsDataGridView.DataSource = this.flatSurveyMeasurementLogBindingSource;
            this.surveyMeasurementLogsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.surveyMeasurementLogsDataGridView.Location = new System.Drawing.Point(0, 62);
            this.surveyMeasurementLogsDataGridView.Name = "surveyMeasurementLogsDataGridView";
            this.surveyMeasurementLogsDataGridView.ReadOnly = true;
            this.surveyMeasurementLogsDataGridView.RowHeadersWidth = 62;
            this.surveyMeasurementLogsDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.surveyMeasurementLogsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.surveyMeasurementLogsDataGridView.Size = new System.Drawing.Size(600, 308);
            this.surveyMeasurementLogsDataGridView.TabIndex = 25;
            this.surveyMeasurementLogsDataGridView.SelectionChanged += new System.EventHandler(this.SurveyMeasurementLogsDataGridView_SelectionChanged);
            // 
            // logRecordIdentifierDataGridViewTextBoxColumn
            // 
            this.logRecordIdentifierDataGridViewTextBoxColumn.DataPropertyName = "LogRecordIdentifier";
            this.logRecordIdentifierDataGridViewTextBoxColumn.HeaderText = "Log Record Identifier";
            this.logRecordIdentifierDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.logRecordIdentifierDataGridViewTextBoxColumn.Name = "logRecordIdentifierDataGridViewTextBoxColumn";
            this.logRecordIdentifierDataGridViewTextBoxColumn.ReadOnly = true;
            this.logRecordIdentifierDataGridViewTextBoxColumn.Width = 120;
            // 
            // differentialGpsIdentityDataGridViewTextBoxColumn
            // 
            this.differentialGpsIdentityDataGridViewTextBoxColumn.DataPropertyName = "DifferentialGpsIdentity";
            this.differentialGpsIdentityDataGridViewTextBoxColumn.HeaderText = "Differential GPS ID";
            this.differentialGpsIdentityDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.differentialGpsIdentityDataGridViewTextBoxColumn.Name = "differentialGpsIdentityDataGridViewTextBoxColumn";
            this.differentialGpsIdentityDataGridViewTextBoxColumn.ReadOnly = true;
            this.differentialGpsIdentityDataGridViewTextBoxColumn.Width = 101;
            // 
            // referenceDataGridViewTextBoxColumn
            // 
            this.referenceDataGridViewTextBoxColumn.DataPropertyName = "Reference";
            this.referenceDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.referenceDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.referenceDataGridViewTextBoxColumn.Name = "referenceDataGridViewTextBoxColumn";
            this.referenceDataGridViewTextBoxColumn.ReadOnly = true;
            this.referenceDataGridViewTextBoxColumn.Width = 82;
            // 
            // realTimeClockUtcDateTimeDataGridViewTextBoxColumn
            // 
            this.realTimeClockUtcDateTimeDataGridViewTextBoxColumn.DataPropertyName = "RealTimeClockUtcDateTime";
            this.realTimeClockUtcDateTimeDataGridViewTextBoxColumn.HeaderText = "Real-Time Clock UTC Date-Time";
            this.realTimeClockUtcDateTimeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.realTimeClockUtcDateTimeDataGridViewTextBoxColumn.Name = "realTimeClockUtcDateTimeDataGridViewTextBoxColumn";
            this.realTimeClockUtcDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.realTimeClockUtcDateTimeDataGridViewTextBoxColumn.Width = 126;
            // 
            // realTimeClockLocalDateTimeDataGridViewTextBoxColumn
            // 
            this.realTimeClockLocalDateTimeDataGridViewTextBoxColumn.DataPropertyName = "RealTimeClockLocalDateTime";
            this.realTimeClockLocalDateTimeDataGridViewTextBoxColumn.HeaderText = "Real-Time Clock Local Date-Time";
            this.realTimeClockLocalDateTimeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.realTimeClockLocalDateTimeDataGridViewTextBoxColumn.Name = "realTimeClockLocalDateTimeDataGridViewTextBoxColumn";
            this.realTimeClockLocalDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.realTimeClockLocalDateTimeDataGridViewTextBoxColumn.Width = 130;
            // 
            // autonomousGpsUtcDateTimeDataGridViewTextBoxColumn
            // 
            this.autonomousGpsUtcDateTimeDataGridViewTextBoxColumn.DataPropertyName = "AutonomousGpsUtcDateTime";
            this.autonomousGpsUtcDateTimeDataGridViewTextBoxColumn.HeaderText = "Autonomous GPS UTC Date-Time";
            this.autonomousGpsUtcDateTimeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.autonomousGpsUtcDateTimeDataGridViewTextBoxColumn.Name = "autonomousGpsUtcDateTimeDataGridViewTextBoxColumn";
            this.autonomousGpsUtcDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.autonomousGpsUtcDateTimeDataGridViewTextBoxColumn.Width = 132;
            // 
            // autonomousGpsLocalDateTimeDataGridViewTextBoxColumn
            // 
            this.autonomousGpsLocalDateTimeDataGridViewTextBoxColumn.DataPropertyName = "AutonomousGpsLocalDateTime";
            this.autonomousGpsLocalDateTimeDataGridViewTextBoxColumn.HeaderText = "Autonomous GPS Local Date-Time";
            this.autonomousGpsLocalDateTimeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.autonomousGpsLocalDateTimeDataGridViewTextBoxColumn.Name = "autonomousGpsLocalDateTimeDataGridViewTextBoxColumn";
            this.autonomousGpsLocalDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.autonomousGpsLocalDateTimeDataGridViewTextBoxColumn.Width = 135;
            // 
            // differentialGpsUtcDateTimeDataGridViewTextBoxColumn
            // 
            this.differentialGpsUtcDateTimeDataGridViewTextBoxColumn.DataPropertyName = "DifferentialGpsUtcDateTime";
            this.differentialGpsUtcDateTimeDataGridViewTextBoxColumn.HeaderText = "Differential GPS UTC Date-Time";
            this.differentialGpsUtcDateTimeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.differentialGpsUtcDateTimeDataGridViewTextBoxColumn.Name = "differentialGpsUtcDateTimeDataGridViewTextBoxColumn";
            this.differentialGpsUtcDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.differentialGpsUtcDateTimeDataGridViewTextBoxColumn.Width = 123;
            // 
            // differentialGpsLocalDateTimeDataGridViewTextBoxColumn
            // 
            this.differentialGpsLocalDateTimeDataGridViewTextBoxColumn.DataPropertyName = "DifferentialGpsLocalDateTime";
            this.differentialGpsLocalDateTimeDataGridViewTextBoxColumn.HeaderText = "Differential GPS Local Date-Time";
            this.differentialGpsLocalDateTimeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.differentialGpsLocalDateTimeDataGridViewTextBoxColumn.Name = "differentialGpsLocalDateTimeDataGridViewTextBoxColumn";
            this.differentialGpsLocalDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.differentialGpsLocalDateTimeDataGridViewTextBoxColumn.Width = 127;
            // 
            // depthDataGridViewTextBoxColumn
            // 
            this.depthDataGridViewTextBoxColumn.DataPropertyName = szSurveyDepthColHdr;
            this.depthDataGridViewTextBoxColumn.HeaderText = szSurveyDepthColHdr;
            this.depthDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.depthDataGridViewTextBoxColumn.Name = "depthDataGridViewTextBoxColumn";
            this.depthDataGridViewTextBoxColumn.ReadOnly = true;
            this.depthDataGridViewTextBoxColumn.Width = 61;
            // 
            // markerDepthDataGridViewTextBoxColumn
            // 
            this.markerDepthDataGridViewTextBoxColumn.DataPropertyName = "MarkerDepth";
            this.markerDepthDataGridViewTextBoxColumn.HeaderText = szSurveyMarkerDepthColHdr;
            this.markerDepthDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.markerDepthDataGridViewTextBoxColumn.Name = "markerDepthDataGridViewTextBoxColumn";
            this.markerDepthDataGridViewTextBoxColumn.ReadOnly = true;
            this.markerDepthDataGridViewTextBoxColumn.Width = 89;
            // 
            // currentDataGridViewTextBoxColumn
            // 
            this.currentDataGridViewTextBoxColumn.DataPropertyName = "Current";
            this.currentDataGridViewTextBoxColumn.HeaderText = "Current";
            this.currentDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.currentDataGridViewTextBoxColumn.Name = "currentDataGridViewTextBoxColumn";
            this.currentDataGridViewTextBoxColumn.ReadOnly = true;
            this.currentDataGridViewTextBoxColumn.Width = 66;
            // 
            // currentDirectionPhaseDataGridViewTextBoxColumn
            // 
            this.currentDirectionPhaseDataGridViewTextBoxColumn.DataPropertyName = "CurrentDirectionPhase";
            this.currentDirectionPhaseDataGridViewTextBoxColumn.HeaderText = "Current Direction Phase";
            this.currentDirectionPhaseDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.currentDirectionPhaseDataGridViewTextBoxColumn.Name = "currentDirectionPhaseDataGridViewTextBoxColumn";
            this.currentDirectionPhaseDataGridViewTextBoxColumn.ReadOnly = true;
            this.currentDirectionPhaseDataGridViewTextBoxColumn.Width = 132;
            // 
            // gainDataGridViewTextBoxColumn
            // 
            this.gainDataGridViewTextBoxColumn.DataPropertyName = "Gain";
            this.gainDataGridViewTextBoxColumn.HeaderText = "Gain";
            this.gainDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.gainDataGridViewTextBoxColumn.Name = "gainDataGridViewTextBoxColumn";
            this.gainDataGridViewTextBoxColumn.ReadOnly = true;
            this.gainDataGridViewTextBoxColumn.Width = 54;
            // 
            // markerGainDataGridViewTextBoxColumn
            // 
            this.markerGainDataGridViewTextBoxColumn.DataPropertyName = "MarkerGain";
            this.markerGainDataGridViewTextBoxColumn.HeaderText = "Marker Gain";
            this.markerGainDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.markerGainDataGridViewTextBoxColumn.Name = "markerGainDataGridViewTextBoxColumn";
            this.markerGainDataGridViewTextBoxColumn.ReadOnly = true;
            this.markerGainDataGridViewTextBoxColumn.Width = 83;
            // 
            // frequencyDataGridViewTextBoxColumn
            // 
            this.frequencyDataGridViewTextBoxColumn.DataPropertyName = "Frequency";
            this.frequencyDataGridViewTextBoxColumn.HeaderText = "Frequency";
            this.frequencyDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.frequencyDataGridViewTextBoxColumn.Name = "frequencyDataGridViewTextBoxColumn";
            this.frequencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.frequencyDataGridViewTextBoxColumn.Width = 82;
            // 
            // altitudeDataGridViewTextBoxColumn
            // 
            this.altitudeDataGridViewTextBoxColumn.DataPropertyName = "Altitude";
            this.altitudeDataGridViewTextBoxColumn.HeaderText = "Altitude";
            this.altitudeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.altitudeDataGridViewTextBoxColumn.Name = "altitudeDataGridViewTextBoxColumn";
            this.altitudeDataGridViewTextBoxColumn.ReadOnly = true;
            this.altitudeDataGridViewTextBoxColumn.Width = 67;
            // 
            // geoidHeightDataGridViewTextBoxColumn
            // 
            this.geoidHeightDataGridViewTextBoxColumn.DataPropertyName = "GeoidHeight";
            this.geoidHeightDataGridViewTextBoxColumn.HeaderText = "Geoid Height";
            this.geoidHeightDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.geoidHeightDataGridViewTextBoxColumn.Name = "geoidHeightDataGridViewTextBoxColumn";
            this.geoidHeightDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoidHeightDataGridViewTextBoxColumn.Width = 87;
            // 
            // activeFaultFindingSignalDataGridViewTextBoxColumn
            // 
            this.activeFaultFindingSignalDataGridViewTextBoxColumn.DataPropertyName = "ActiveFaultFindingSignal";
            this.activeFaultFindingSignalDataGridViewTextBoxColumn.HeaderText = "Active Fault-Finding Signal";
            this.activeFaultFindingSignalDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.activeFaultFindingSignalDataGridViewTextBoxColumn.Name = "activeFaultFindingSignalDataGridViewTextBoxColumn";
            this.activeFaultFindingSignalDataGridViewTextBoxColumn.ReadOnly = true;
            this.activeFaultFindingSignalDataGridViewTextBoxColumn.Width = 143;
            // 
            // compassAngleDataGridViewTextBoxColumn
            // 
            this.compassAngleDataGridViewTextBoxColumn.DataPropertyName = "CompassAngle";
            this.compassAngleDataGridViewTextBoxColumn.HeaderText = "Compass Angle";
            this.compassAngleDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.compassAngleDataGridViewTextBoxColumn.Name = "compassAngleDataGridViewTextBoxColumn";
            this.compassAngleDataGridViewTextBoxColumn.ReadOnly = true;
            this.compassAngleDataGridViewTextBoxColumn.Width = 96;
            // 
            // operatingModeDataGridViewTextBoxColumn
            // 
            this.operatingModeDataGridViewTextBoxColumn.DataPropertyName = "OperatingMode";
            this.operatingModeDataGridViewTextBoxColumn.HeaderText = "Operating Mode";
            this.operatingModeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.operatingModeDataGridViewTextBoxColumn.Name = "operatingModeDataGridViewTextBoxColumn";
            this.operatingModeDataGridViewTextBoxColumn.ReadOnly = true;
            this.operatingModeDataGridViewTextBoxColumn.Width = 99;
            // 
            // antennaModeDataGridViewTextBoxColumn
            // 
            this.antennaModeDataGridViewTextBoxColumn.DataPropertyName = "AntennaMode";
            this.antennaModeDataGridViewTextBoxColumn.HeaderText = szSurveyAntennaModeColHdr;
            this.antennaModeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.antennaModeDataGridViewTextBoxColumn.Name = "antennaModeDataGridViewTextBoxColumn";
            this.antennaModeDataGridViewTextBoxColumn.ReadOnly = true;
            this.antennaModeDataGridViewTextBoxColumn.Width = 94;
            // 
            // accessoryDataGridViewTextBoxColumn
            // 
            this.accessoryDataGridViewTextBoxColumn.DataPropertyName = "Accessory";
            this.accessoryDataGridViewTextBoxColumn.HeaderText = "Accessory";
            this.accessoryDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.accessoryDataGridViewTextBoxColumn.Name = "accessoryDataGridViewTextBoxColumn";
            this.accessoryDataGridViewTextBoxColumn.ReadOnly = true;
            this.accessoryDataGridViewTextBoxColumn.Width = 81;
            // 
            // longitudeDataGridViewTextBoxColumn
            // 
            this.longitudeDataGridViewTextBoxColumn.DataPropertyName = "Longitude";
            this.longitudeDataGridViewTextBoxColumn.HeaderText = "Longitude";
            this.longitudeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.longitudeDataGridViewTextBoxColumn.Name = "longitudeDataGridViewTextBoxColumn";
            this.longitudeDataGridViewTextBoxColumn.ReadOnly = true;
            this.longitudeDataGridViewTextBoxColumn.Width = 79;
            // 
            // latitudeDataGridViewTextBoxColumn
            // 
            this.latitudeDataGridViewTextBoxColumn.DataPropertyName = "Latitude";
            this.latitudeDataGridViewTextBoxColumn.HeaderText = "Latitude";
            this.latitudeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.latitudeDataGridViewTextBoxColumn.Name = "latitudeDataGridViewTextBoxColumn";
            this.latitudeDataGridViewTextBoxColumn.ReadOnly = true;
            this.latitudeDataGridViewTextBoxColumn.Width = 70;
            // 
            // gpsFixDataGridViewTextBoxColumn
            // 
            this.gpsFixDataGridViewTextBoxColumn.DataPropertyName = "GpsFix";
            this.gpsFixDataGridViewTextBoxColumn.HeaderText = szSurveyGpsFixColHdr;
            this.gpsFixDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.gpsFixDataGridViewTextBoxColumn.Name = "gpsFixDataGridViewTextBoxColumn";
            this.gpsFixDataGridViewTextBoxColumn.ReadOnly = true;
            this.gpsFixDataGridViewTextBoxColumn.Width = 65;
            // 
            // gpsModeDataGridViewTextBoxColumn
            // 
            this.gpsModeDataGridViewTextBoxColumn.DataPropertyName = "GpsMode";
            this.gpsModeDataGridViewTextBoxColumn.HeaderText = szSurveyGpsModeColHdr;
            this.gpsModeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.gpsModeDataGridViewTextBoxColumn.Name = "gpsModeDataGridViewTextBoxColumn";
            this.gpsModeDataGridViewTextBoxColumn.ReadOnly = true;
            this.gpsModeDataGridViewTextBoxColumn.Width = 78;
            // 
            // gpsDistanceDataGridViewTextBoxColumn
            // 
            this.gpsDistanceDataGridViewTextBoxColumn.DataPropertyName = "GpsDistance";
            this.gpsDistanceDataGridViewTextBoxColumn.HeaderText = "GPS Distance";
            this.gpsDistanceDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.gpsDistanceDataGridViewTextBoxColumn.Name = "gpsDistanceDataGridViewTextBoxColumn";
            this.gpsDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.gpsDistanceDataGridViewTextBoxColumn.Width = 91;
            // 
            // signalStrengthDataGridViewTextBoxColumn
            // 
            this.signalStrengthDataGridViewTextBoxColumn.DataPropertyName = "SignalStrength";
            this.signalStrengthDataGridViewTextBoxColumn.HeaderText = "Signal Strength";
            this.signalStrengthDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.signalStrengthDataGridViewTextBoxColumn.Name = "signalStrengthDataGridViewTextBoxColumn";
            this.signalStrengthDataGridViewTextBoxColumn.ReadOnly = true;
            this.signalStrengthDataGridViewTextBoxColumn.Width = 96;
            // 
            // markerSignalStrengthDataGridViewTextBoxColumn
            // 
            this.markerSignalStrengthDataGridViewTextBoxColumn.DataPropertyName = "MarkerSignalStrength";
            this.markerSignalStrengthDataGridViewTextBoxColumn.HeaderText = "Marker Signal Strength";
            this.markerSignalStrengthDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.markerSignalStrengthDataGridViewTextBoxColumn.Name = "markerSignalStrengthDataGridViewTextBoxColumn";
            this.markerSignalStrengthDataGridViewTextBoxColumn.ReadOnly = true;
            this.markerSignalStrengthDataGridViewTextBoxColumn.Width = 128;
            // 
            // numberOfSatellitesDataGridViewTextBoxColumn
            // 
            this.numberOfSatellitesDataGridViewTextBoxColumn.DataPropertyName = "NumberOfSatellites";
            this.numberOfSatellitesDataGridViewTextBoxColumn.HeaderText = "Number of Satellites";
            this.numberOfSatellitesDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.numberOfSatellitesDataGridViewTextBoxColumn.Name = "numberOfSatellitesDataGridViewTextBoxColumn";
            this.numberOfSatellitesDataGridViewTextBoxColumn.ReadOnly = true;
            this.numberOfSatellitesDataGridViewTextBoxColumn.Width = 115;
            // 
            // locateModeDataGridViewTextBoxColumn
            // 
            this.locateModeDataGridViewTextBoxColumn.DataPropertyName = "LocateMode";
            this.locateModeDataGridViewTextBoxColumn.HeaderText = "Locate Mode";
            this.locateModeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.locateModeDataGridViewTextBoxColumn.Name = "locateModeDataGridViewTextBoxColumn";
            this.locateModeDataGridViewTextBoxColumn.ReadOnly = true;
            this.locateModeDataGridViewTextBoxColumn.Width = 87;
            // 
            // utilitySelectionDataGridViewTextBoxColumn
            // 
            this.utilitySelectionDataGridViewTextBoxColumn.DataPropertyName = "UtilitySelection";
            this.utilitySelectionDataGridViewTextBoxColumn.HeaderText = "Utility Selection";
            this.utilitySelectionDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.utilitySelectionDataGridViewTextBoxColumn.Name = "utilitySelectionDataGridViewTextBoxColumn";
            this.utilitySelectionDataGridViewTextBoxColumn.ReadOnly = true;
            this.utilitySelectionDataGridViewTextBoxColumn.Width = 96;
            // 
            // utilityTypeDataGridViewTextBoxColumn
            // 
            this.utilityTypeDataGridViewTextBoxColumn.DataPropertyName = "UtilityType";
            this.utilityTypeDataGridViewTextBoxColumn.HeaderText = "Utility Type";
            this.utilityTypeDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.utilityTypeDataGridViewTextBoxColumn.Name = "utilityTypeDataGridViewTextBoxColumn";
            this.utilityTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.utilityTypeDataGridViewTextBoxColumn.Width = 78;
            // 
            // horizontalCableLocationDataGridViewTextBoxColumn
            // 
            this.horizontalCableLocationDataGridViewTextBoxColumn.DataPropertyName = "HorizontalCableLocation";
            this.horizontalCableLocationDataGridViewTextBoxColumn.HeaderText = "Peak/Proportional Arrows";
            this.horizontalCableLocationDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.horizontalCableLocationDataGridViewTextBoxColumn.Name = "horizontalCableLocationDataGridViewTextBoxColumn";
            this.horizontalCableLocationDataGridViewTextBoxColumn.ReadOnly = true;
            this.horizontalCableLocationDataGridViewTextBoxColumn.Width = 140;
            // 
            // horizontalDilutionOfPrecisionDataGridViewTextBoxColumn
            // 
            this.horizontalDilutionOfPrecisionDataGridViewTextBoxColumn.DataPropertyName = "HorizontalDilutionOfPrecision";
            this.horizontalDilutionOfPrecisionDataGridViewTextBoxColumn.HeaderText = "Horizontal Dilution of Precision";
            this.horizontalDilutionOfPrecisionDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.horizontalDilutionOfPrecisionDataGridViewTextBoxColumn.Name = "horizontalDilutionOfPrecisionDataGridViewTextBoxColumn";
            this.horizontalDilutionOfPrecisionDataGridViewTextBoxColumn.ReadOnly = true;
            this.horizontalDilutionOfPrecisionDataGridViewTextBoxColumn.Width = 121;
            // 
            // isOverloadedDataGridViewCheckBoxColumn
            // 
            this.isOverloadedDataGridViewCheckBoxColumn.DataPropertyName = "IsOverloaded";
            this.isOverloadedDataGridViewCheckBoxColumn.HeaderText = "Is Overloaded?";
            this.isOverloadedDataGridViewCheckBoxColumn.MinimumWidth = 8;
            this.isOverloadedDataGridViewCheckBoxColumn.Name = "isOverloadedDataGridViewCheckBoxColumn";
            this.isOverloadedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isOverloadedDataGridViewCheckBoxColumn.Width = 96;
            // 
            // displayTextDataGridViewTextBoxColumn
            // 
            this.displayTextDataGridViewTextBoxColumn.DataPropertyName = "DisplayText";
            this.displayTextDataGridViewTextBoxColumn.HeaderText = "Display Text";
            this.displayTextDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.displayTextDataGridViewTextBoxColumn.Name = "displayTextDataGridViewTextBoxColumn";
            this.displayTextDataGridViewTextBoxColumn.ReadOnly = true;
            this.displayTextDataGridViewTextBoxColumn.Width = 83;
            // 
            // timeIndicatorDataGridViewTextBoxColumn
            // 
            this.timeIndicatorDataGridViewTextBoxColumn.DataPropertyName = "TimeIndicator";
            this.timeIndicatorDataGridViewTextBoxColumn.HeaderText = "Time Indicator";
            this.timeIndicatorDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.timeIndicatorDataGridViewTextBoxColumn.Name = "timeIndicatorDataGridViewTextBoxColumn";
            this.timeIndicatorDataGridViewTextBoxColumn.ReadOnly = true;
            this.timeIndicatorDataGridViewTextBoxColumn.Width = 91;
            // 
            // batteryStateDataGridViewTextBoxColumn
            // 
            this.batteryStateDataGridViewTextBoxColumn.DataPropertyName = "BatteryState";
            this.batteryStateDataGridViewTextBoxColumn.HeaderText = "Battery State";
            this.batteryStateDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.batteryStateDataGridViewTextBoxColumn.Name = "batteryStateDataGridViewTextBoxColumn";
            this.batteryStateDataGridViewTextBoxColumn.ReadOnly = true;
            this.batteryStateDataGridViewTextBoxColumn.Width = 86;
            // 
            // communicationProtocolDataGridViewTextBoxColumn
            // 
            this.communicationProtocolDataGridViewTextBoxColumn.DataPropertyName = "CommunicationProtocol";
            this.communicationProtocolDataGridViewTextBoxColumn.HeaderText = "Communication Protocol";
            this.communicationProtocolDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.communicationProtocolDataGridViewTextBoxColumn.Name = "communicationProtocolDataGridViewTextBoxColumn";
            this.communicationProtocolDataGridViewTextBoxColumn.ReadOnly = true;
            this.communicationProtocolDataGridViewTextBoxColumn.Width = 133;
            // 
            // volumeLevelDataGridViewTextBoxColumn
            // 
            this.volumeLevelDataGridViewTextBoxColumn.DataPropertyName = "VolumeLevel";
            this.volumeLevelDataGridViewTextBoxColumn.HeaderText = "Volume Level";
            this.volumeLevelDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.volumeLevelDataGridViewTextBoxColumn.Name = "volumeLevelDataGridViewTextBoxColumn";
            this.volumeLevelDataGridViewTextBoxColumn.ReadOnly = true;
            this.volumeLevelDataGridViewTextBoxColumn.Width = 88;
            // 
            // wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn
            // 
            this.wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn.DataPropertyName = "WasRealTimeClockTimeUpdated";
            this.wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn.HeaderText = "Was Real-Time Clock Updated?";
            this.wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn.MinimumWidth = 8;
            this.wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn.Name = "wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn";
            this.wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn.Width = 126;
            // 
            // flatSurveyMeasurementLogBindingSource
            // 
            this.flatSurveyMeasurementLogBindingSource.DataSource = typeof(FlatSurveyMeasurementLog);
            // 
            // mFilterToolStripTextBox
            // 
            this.mFilterToolStripTextBox.AutoSize = false;
            this.mFilterToolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mFilterToolStripTextBox.MaxLength = 20;
            this.mFilterToolStripTextBox.Name = "mFilterToolStripTextBox";
            this.mFilterToolStripTextBox.Size = new System.Drawing.Size(94, 30);
            this.mFilterToolStripTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mFilterToolStripTextBox_KeyPress);
            this.mFilterToolStripTextBox.TextChanged += new System.EventHandler(this.mFilterToolStripTextBox_TextChanged);
            // 
            // mFilterApplyToolStripButton
            // 
            this.mFilterApplyToolStripButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mFilterApplyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mFilterApplyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mFilterApplyToolStripButton.Image")));
            this.mFilterApplyToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mFilterApplyToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mFilterApplyToolStripButton.Name = "mFilterApplyToolStripButton";
            this.mFilterApplyToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.mFilterApplyToolStripButton.Text = "Apply";
            this.mFilterApplyToolStripButton.Click += new System.EventHandler(this.mFilterApplyToolStripButton_Click);
            // 
            // mFilterCancelToolStripButton
            // 
            this.mFilterCancelToolStripButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mFilterCancelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mFilterCancelToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mFilterCancelToolStripButton.Image")));
            this.mFilterCancelToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mFilterCancelToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mFilterCancelToolStripButton.Name = "mFilterCancelToolStripButton";
            this.mFilterCancelToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.mFilterCancelToolStripButton.Text = "Clear";
            this.mFilterCancelToolStripButton.Click += new System.EventHandler(this.mFilterCancelToolStripButton_Click);
            // 
            // mStatusStrip
            // 
            this.mStatusStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mStatusStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.mStatusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFilterToolStripComboBox,
            this.mFilterToolStripTextBox,
            this.mFilterApplyToolStripButton,
            this.mFilterCancelToolStripButton});
            this.mStatusStrip.Location = new System.Drawing.Point(0, 370);
            this.mStatusStrip.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mStatusStrip.Name = "mStatusStrip";
            this.mStatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 9, 0);
            this.mStatusStrip.Size = new System.Drawing.Size(600, 30);
            this.mStatusStrip.SizingGrip = false;
            this.mStatusStrip.TabIndex = 26;
            // 
            // mFilterToolStripComboBox
            // 
            this.mFilterToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mFilterToolStripComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mFilterToolStripComboBox.MaxDropDownItems = 20;
            this.mFilterToolStripComboBox.Name = "mFilterToolStripComboBox";
            this.mFilterToolStripComboBox.Size = new System.Drawing.Size(108, 30);
            this.mFilterToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.mFilterToolStripComboBox_SelectedIndexChanged);
            // 
            // surveyMeasurementLogsFileSystemWatcher
            // 
            this.surveyMeasurementLogsFileSystemWatcher.EnableRaisingEvents = true;
            this.surveyMeasurementLogsFileSystemWatcher.Filter = "*.json";
            this.surveyMeasurementLogsFileSystemWatcher.NotifyFilter = ((System.IO.NotifyFilters)((System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.LastWrite)));
            this.surveyMeasurementLogsFileSystemWatcher.SynchronizingObject = this;
            this.surveyMeasurementLogsFileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.SurveyMeasurementLogsFileSystemWatcher_Created);
            this.surveyMeasurementLogsFileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.SurveyMeasurementLogsFileSystemWatcher_Deleted);
            this.surveyMeasurementLogsFileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.SurveyMeasurementLogsFileSystemWatcher_Renamed);
            // 
            // integratedFinancialSystemsSerialNumberToolStripComboBox
            // 
            this.integratedFinancialSystemsSerialNumberToolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.integratedFinancialSystemsSerialNumberToolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.integratedFinancialSystemsSerialNumberToolStripComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.integratedFinancialSystemsSerialNumberToolStripComboBox.Name = "integratedFinancialSystemsSerialNumberToolStripComboBox";
            this.integratedFinancialSystemsSerialNumberToolStripComboBox.Size = new System.Drawing.Size(160, 31);
            this.integratedFinancialSystemsSerialNumberToolStripComboBox.Sorted = true;
            this.integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.IntegratedFinancialSystemsSerialNumberToolStripComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // fieldChooserSurveyMeasurementLogsToolStripButton
            // 
            this.fieldChooserSurveyMeasurementLogsToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.fieldChooserSurveyMeasurementLogsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("fieldChooserSurveyMeasurementLogsToolStripButton.Image")));
            this.fieldChooserSurveyMeasurementLogsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fieldChooserSurveyMeasurementLogsToolStripButton.Name = "fieldChooserSurveyMeasurementLogsToolStripButton";
            this.fieldChooserSurveyMeasurementLogsToolStripButton.Size = new System.Drawing.Size(107, 28);
            this.fieldChooserSurveyMeasurementLogsToolStripButton.Text = "Field Chooser";
            this.fieldChooserSurveyMeasurementLogsToolStripButton.Click += new System.EventHandler(this.FieldChooserSurveyMeasurementLogsToolStripButton_Click);
            // 
            // mSurveyMeasurements2ToolStrip
            // 
            this.mSurveyMeasurements2ToolStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mSurveyMeasurements2ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mSurveyMeasurements2ToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mSurveyMeasurements2ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.integratedFinancialSystemsSerialNumberLabel,
            this.integratedFinancialSystemsSerialNumberToolStripComboBox,
            this.toolStripSeparator4,
            this.fieldChooserSurveyMeasurementLogsToolStripButton});
            this.mSurveyMeasurements2ToolStrip.Location = new System.Drawing.Point(0, 31);
            this.mSurveyMeasurements2ToolStrip.Name = "mSurveyMeasurements2ToolStrip";
            this.mSurveyMeasurements2ToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.mSurveyMeasurements2ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mSurveyMeasurements2ToolStrip.Size = new System.Drawing.Size(600, 31);
            this.mSurveyMeasurements2ToolStrip.TabIndex = 24;
            this.mSurveyMeasurements2ToolStrip.Text = "toolStrip1";
            // 
            // integratedFinancialSystemsSerialNumberLabel
            // 
            this.integratedFinancialSystemsSerialNumberLabel.Image = ((System.Drawing.Image)(resources.GetObject("integratedFinancialSystemsSerialNumberLabel.Image")));
            this.integratedFinancialSystemsSerialNumberLabel.Name = "integratedFinancialSystemsSerialNumberLabel";
            this.integratedFinancialSystemsSerialNumberLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.integratedFinancialSystemsSerialNumberLabel.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.integratedFinancialSystemsSerialNumberLabel.Size = new System.Drawing.Size(117, 28);
            this.integratedFinancialSystemsSerialNumberLabel.Text = "Serial Number:";
            // 
            // SurveyMeasurementLogsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.Controls.Add(this.surveyMeasurementLogsDataGridView);
            this.Controls.Add(this.mStatusStrip);
            this.Controls.Add(this.mSurveyMeasurements2ToolStrip);
            this.Controls.Add(this.mSurveyMeasurementsToolStrip);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SurveyMeasurementLogsForm";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.SurveyForm_Load);
            this.mSurveyMeasurementsToolStrip.ResumeLayout(false);
            this.mSurveyMeasurementsToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyMeasurementLogsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flatSurveyMeasurementLogBindingSource)).EndInit();
            this.mStatusStrip.ResumeLayout(false);
            this.mStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surveyMeasurementLogsFileSystemWatcher)).EndInit();
            this.mSurveyMeasurements2ToolStrip.ResumeLayout(false);
            this.mSurveyMeasurements2ToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip mSurveyMeasurementsToolStrip;
        private System.Windows.Forms.ToolStripButton clearSurveyMeasurementsToolStripButton;
        private System.Windows.Forms.ToolStripButton readSurveyMeasurementLogsToolStripButton;
        private System.Windows.Forms.ToolStripProgressBar surveyMeasurementLogsRetrievalToolStripProgressBar;
        private System.Windows.Forms.ToolStripSeparator mSurveyMeasurementsToolStripSeparator;
        private System.Windows.Forms.ToolStripButton deleteSurveyMeasurementLogsToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton referenceSurveyMeasurementLogsToolStripDropDownButton;
        private System.Windows.Forms.ToolStripDropDown referenceToolStripDropDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton mSurveyMeasurementsExportToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem mExportToCSVSurveyMeasurementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mExportToCSVAllSurveyMeasurementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mExportToXLSSurveyMeasurementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mExportToXLSAllSurveyMeasurementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem exportSelectedToKmlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mExportToKMLAllSurveyMeasurementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mFormatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mFormatSerialNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mFormatDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mFormatSerialNumberDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton kmlOptionsToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem mImportFromSCSurveyMeasurementsToolStripMenuItem;
        private System.Windows.Forms.DataGridView surveyMeasurementLogsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn logRecordIdentifierDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn differentialGpsIdentityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn realTimeClockUtcDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn realTimeClockLocalDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn autonomousGpsUtcDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn autonomousGpsLocalDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn differentialGpsUtcDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn differentialGpsLocalDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn depthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn markerDepthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn currentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn currentDirectionPhaseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gainDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn markerGainDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn frequencyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn altitudeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoidHeightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn activeFaultFindingSignalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn compassAngleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn operatingModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn antennaModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accessoryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn longitudeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn latitudeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gpsFixDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gpsModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gpsDistanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn signalStrengthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn markerSignalStrengthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberOfSatellitesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locateModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn utilitySelectionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn utilityTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn horizontalCableLocationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn horizontalDilutionOfPrecisionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isOverloadedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayTextDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeIndicatorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batteryStateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn communicationProtocolDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn volumeLevelDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wasRealTimeClockTimeUpdatedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.BindingSource flatSurveyMeasurementLogBindingSource;
        private System.Windows.Forms.ToolStripTextBox mFilterToolStripTextBox;
        private System.Windows.Forms.ToolStripButton mFilterApplyToolStripButton;
        private System.Windows.Forms.ToolStripButton mFilterCancelToolStripButton;
        private System.Windows.Forms.StatusStrip mStatusStrip;
        private System.Windows.Forms.ToolStripComboBox mFilterToolStripComboBox;
        private System.IO.FileSystemWatcher surveyMeasurementLogsFileSystemWatcher;
        private System.Windows.Forms.ToolStripComboBox integratedFinancialSystemsSerialNumberToolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton fieldChooserSurveyMeasurementLogsToolStripButton;
        private System.Windows.Forms.ToolStrip mSurveyMeasurements2ToolStrip;
        private System.Windows.Forms.ToolStripLabel integratedFinancialSystemsSerialNumberLabel;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Windows.Forms.Padding Margin;
        private System.Drawing.Size Size;
    }
}
