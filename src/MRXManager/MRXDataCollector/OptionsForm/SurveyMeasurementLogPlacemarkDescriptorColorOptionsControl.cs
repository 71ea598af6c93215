/*
 * Provides an options page where the user picks six placemark descriptor colors and sees them in a
 * preview panel. The colors live in
 * SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default. InitializeComponent binds
 * them both ways to the color buttons' BackColor and to the preview labels, using
 * OnPropertyChanged. Each color button's click handler passes its button, the shared ColorDialog
 * and a callback to ColorDialogButtonLinker.SelectColor, and the callback recolors the matching
 * preview controls. The constructor must build the controls before it registers the label/button
 * pairs and localizes the text. The reset button only raises an event, so a subscriber has to
 * restore the defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Desktop.WinForms;

namespace MRXDataCollector.OptionsForm
{
    /// <summary>
    /// A ColorOptionsControl that pairs each color label with its button and mirrors chosen colors
    /// in the preview panel.
    /// </summary>
    public class SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl : ColorOptionsControl
    {
        private IContainer components;
        private GroupBox colorsPreviewGroupBox;
        private Panel colorsPreviewPanel;
        private Label colorsPreviewGainValueLabel;
        private Label colorsPreviewDepthValueLabel;
        private Label colorsPreviewSessionIdValueLabel;
        private Label colorsPreviewGainTitleLabel;
        private Label colorsPreviewDepthTitleLabel;
        private Label colorsPreviewSessionIdTitleLabel;
        private Button backgroundColorButton;
        private Label backgroundColorLabel;
        private Button dataTextColorButton;
        private Label dataTextColorLabel;
        private Button dataLabelTextColorButton;
        private Label dataLabelTextColorLabel;
        private Button barChartBarColorButton;
        private Label barChartBarColorLabel;
        private Button barChartAxisValueTextColorButton;
        private Label barChartAxisValueTextColorLabel;
        private Button barChartTitleTextColorButton;
        private Label barChartTitleTextColorLabel;
        /// <summary>
        /// Every click handler reads this field at click time, so all six pickers share one dialog
        /// and its last chosen color.
        /// </summary>
        private ColorDialog colorDialog;
        private Label barChartBarLabel;
        private Label barChartAxisValueLabel;
        private Label barChartTitleLabel;
        private Button resetPlacemarkDescriptorColorSettingsToDefaultButton;

        /// <summary>
        /// Raised by the reset button with that button as sender; nothing in this control changes
        /// colors in response.
        /// </summary>
        public event EventHandler PlacemarkDescriptorColorResetRequest;

        /// <summary>
        /// Assigning a new dialog here changes the dialog used by every later color button click.
        /// </summary>
        public ColorDialog ColorDialog { 
            get { return colorDialog; }
            set { colorDialog = value; }
        }

        public SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since the label and button fields are null until it
            // runs; the six pairs match the six color handlers.
            InitializeColorControlsDictionary(
                new Dictionary<Label, Button>
                {
                    {backgroundColorLabel, backgroundColorButton},
                    {dataLabelTextColorLabel, dataLabelTextColorButton},
                    {dataTextColorLabel, dataTextColorButton},
                    {barChartBarColorLabel, barChartBarColorButton},
                    {barChartTitleTextColorLabel, barChartTitleTextColorButton},
                    {barChartAxisValueTextColorLabel, barChartAxisValueTextColorButton}
                }
            );

            // Called directly with this control as sender, so the designer captions are replaced
            // with the lookup results once at construction.
            SetLanguages(this, new EventArgs());
        }

        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                // Each lookup passes a dotted key and the same English text the designer assigns.
                barChartAxisValueTextColorLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.BarChartAxisValueTextColorLabel.Text",
                        "Bar Chart Axis Value Text Color:");
                barChartTitleTextColorLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.BarChartTitleTextColorLabel.Text",
                        "Bar Chart Title Text Color:");
                barChartBarColorLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.BarChartBarColorLabel.Text",
                        "Bar Chart Bar Color:");
                dataLabelTextColorLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.DataLabelTextColorLabel.Text",
                        "Data Label Text Color:");
                dataTextColorLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.DataTextColorLabel.Text",
                        "Data Text Color:");
                colorsPreviewGroupBox.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.ColorsPreviewGroupBox.Text",
                        "Colors Preview");
                barChartTitleLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.BarChartTitleLabel.Text",
                        "Peak/Proportional Arrows");
                colorsPreviewSessionIdTitleLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.ColorsPreviewSessionIdTitleLabel.Text",
                        "Session ID");
                colorsPreviewDepthTitleLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.ColorsPreviewDepthTitleLabel.Text",
                        "Depth");
                colorsPreviewGainTitleLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.ColorsPreviewGainTitleLabel.Text",
                        "Gain");
                backgroundColorLabel.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.BackgroundColorLabel.Text",
                        "Background Color:");
                resetPlacemarkDescriptorColorSettingsToDefaultButton.Text = LanguageData.Instance
                    .GetTagFromName("MRXManager.SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.ResetPlacemarkDescriptorColorSettingsToDefaultButton.Text",
                        "Reset to Defaults");
            }
            catch (Exception ex)
            {
                // The try block stops at the first failing lookup, so later labels keep their
                // designer text; the error is logged and not rethrown.
                ExceptionLog.Instance.Write("SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl.SetLanguages", ex);
            }
        }

        private void BackgroundColorButton_Click(object sender, EventArgs e)
        {
            // The preview panel's BackColor is also bound to the background setting, so both paths
            // show the same color.
            ColorDialogButtonLinker.SelectColor(backgroundColorButton, colorDialog, color => { colorsPreviewPanel.BackColor = color; });
        }

        private void DataLabelTextColorButton_Click(object sender, EventArgs e)
        {
            ColorDialogButtonLinker.SelectColor(dataLabelTextColorButton, colorDialog, color =>
            {
                // Only the three bold title labels ("Session ID:", "Depth:", "Gain:") use the data
                // label text color.
                colorsPreviewDepthTitleLabel.ForeColor = color;
                colorsPreviewSessionIdTitleLabel.ForeColor = color;
                colorsPreviewGainTitleLabel.ForeColor = color;
            });
        }

        private void ResetPlacemarkDescriptorColorSettingsToDefaultButton_Click(object sender, EventArgs e)
        {
            // With no subscribers, the click does nothing.
            if (PlacemarkDescriptorColorResetRequest == null) return;

            PlacemarkDescriptorColorResetRequest(sender, EventArgs.Empty);
        }

        private void DataTextColorButton_Click(object sender, EventArgs e)
        {
            ColorDialogButtonLinker.SelectColor(dataTextColorButton, colorDialog, color =>
            {
                // The value labels ("1", "5 m", "9 Amps") show the data text color, apart from the
                // titles.
                colorsPreviewSessionIdValueLabel.ForeColor = color;
                colorsPreviewDepthValueLabel.ForeColor = color;
                colorsPreviewGainValueLabel.ForeColor = color;
            });
        }

        private void BarChartTitleTextColorButton_Click(object sender, EventArgs e)
        {
            ColorDialogButtonLinker.SelectColor(barChartTitleTextColorButton, colorDialog, color =>
            {
                barChartTitleLabel.ForeColor = colorDialog.Color;
            });
        }

        private void BarChartBarColorButton_Click(object sender, EventArgs e)
        {
            ColorDialogButtonLinker.SelectColor(barChartBarColorButton, colorDialog, color =>
            {
                // barChartBarLabel is the 16-pixel-wide bar in the preview, so the bar color goes
                // to its BackColor, not its ForeColor.
                barChartBarLabel.BackColor = color;
            });
        }

        private void BarChartAxisValueTextColorButton_Click(object sender, EventArgs e)
        {
            ColorDialogButtonLinker.SelectColor(barChartAxisValueTextColorButton, colorDialog, color =>
            {
                barChartAxisValueLabel.ForeColor = colorDialog.Color;
            });
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch runs only if
            // something else sets it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer-built layout. Every color control first gets its value from the settings,
        /// then a Binding with formatting enabled and OnPropertyChanged, so changing a button's
        /// BackColor writes straight back to the setting. barChartAxisValueTextColorLabel's Click
        /// is also wired to the axis value handler, so clicking that label opens the dialog too.
        /// </summary>
        private void InitializeComponent()
        {
			this.colorsPreviewGroupBox = new System.Windows.Forms.GroupBox();
			this.colorsPreviewPanel = new System.Windows.Forms.Panel();
			this.barChartTitleLabel = new System.Windows.Forms.Label();
			this.barChartBarLabel = new System.Windows.Forms.Label();
			this.barChartAxisValueLabel = new System.Windows.Forms.Label();
			this.colorsPreviewGainValueLabel = new System.Windows.Forms.Label();
			this.colorsPreviewDepthValueLabel = new System.Windows.Forms.Label();
			this.colorsPreviewSessionIdValueLabel = new System.Windows.Forms.Label();
			this.colorsPreviewGainTitleLabel = new System.Windows.Forms.Label();
			this.colorsPreviewDepthTitleLabel = new System.Windows.Forms.Label();
			this.colorsPreviewSessionIdTitleLabel = new System.Windows.Forms.Label();
			this.backgroundColorLabel = new System.Windows.Forms.Label();
			this.dataTextColorLabel = new System.Windows.Forms.Label();
			this.dataLabelTextColorLabel = new System.Windows.Forms.Label();
			this.barChartBarColorLabel = new System.Windows.Forms.Label();
			this.barChartAxisValueTextColorLabel = new System.Windows.Forms.Label();
			this.barChartTitleTextColorLabel = new System.Windows.Forms.Label();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.barChartBarColorButton = new System.Windows.Forms.Button();
			this.barChartAxisValueTextColorButton = new System.Windows.Forms.Button();
			this.barChartTitleTextColorButton = new System.Windows.Forms.Button();
			this.backgroundColorButton = new System.Windows.Forms.Button();
			this.dataTextColorButton = new System.Windows.Forms.Button();
			this.dataLabelTextColorButton = new System.Windows.Forms.Button();
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton = new System.Windows.Forms.Button();
			this.colorsPreviewGroupBox.SuspendLayout();
			this.colorsPreviewPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// colorsPreviewGroupBox
			// 
			this.colorsPreviewGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.colorsPreviewGroupBox.Controls.Add(this.colorsPreviewPanel);
			this.colorsPreviewGroupBox.Location = new System.Drawing.Point(390, 173);
			this.colorsPreviewGroupBox.Margin = new System.Windows.Forms.Padding(6);
			this.colorsPreviewGroupBox.Name = "colorsPreviewGroupBox";
			this.colorsPreviewGroupBox.Padding = new System.Windows.Forms.Padding(6);
			this.colorsPreviewGroupBox.Size = new System.Drawing.Size(364, 271);
			this.colorsPreviewGroupBox.TabIndex = 11;
			this.colorsPreviewGroupBox.TabStop = false;
			this.colorsPreviewGroupBox.Text = "Colors Preview";
			// 
			// colorsPreviewPanel
			// 
			this.colorsPreviewPanel.BackColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorBackgroundColor;
			this.colorsPreviewPanel.Controls.Add(this.barChartTitleLabel);
			this.colorsPreviewPanel.Controls.Add(this.barChartBarLabel);
			this.colorsPreviewPanel.Controls.Add(this.barChartAxisValueLabel);
			this.colorsPreviewPanel.Controls.Add(this.colorsPreviewGainValueLabel);
			this.colorsPreviewPanel.Controls.Add(this.colorsPreviewDepthValueLabel);
			this.colorsPreviewPanel.Controls.Add(this.colorsPreviewSessionIdValueLabel);
			this.colorsPreviewPanel.Controls.Add(this.colorsPreviewGainTitleLabel);
			this.colorsPreviewPanel.Controls.Add(this.colorsPreviewDepthTitleLabel);
			this.colorsPreviewPanel.Controls.Add(this.colorsPreviewSessionIdTitleLabel);
			this.colorsPreviewPanel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorBackgroundColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.colorsPreviewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorsPreviewPanel.Location = new System.Drawing.Point(6, 19);
			this.colorsPreviewPanel.Name = "colorsPreviewPanel";
			this.colorsPreviewPanel.Size = new System.Drawing.Size(352, 246);
			this.colorsPreviewPanel.TabIndex = 0;
			// 
			// barChartTitleLabel
			// 
			this.barChartTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.barChartTitleLabel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorBarChartTitleTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.barChartTitleLabel.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.barChartTitleLabel.ForeColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorBarChartTitleTextColor;
			this.barChartTitleLabel.Location = new System.Drawing.Point(5, 84);
			this.barChartTitleLabel.Name = "barChartTitleLabel";
			this.barChartTitleLabel.Size = new System.Drawing.Size(341, 16);
			this.barChartTitleLabel.TabIndex = 6;
			this.barChartTitleLabel.Text = "Peak/Proportional Arrows";
			this.barChartTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// barChartBarLabel
			// 
			this.barChartBarLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.barChartBarLabel.BackColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor;
			this.barChartBarLabel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.barChartBarLabel.ForeColor = System.Drawing.Color.Lime;
			this.barChartBarLabel.Location = new System.Drawing.Point(167, 109);
			this.barChartBarLabel.MaximumSize = new System.Drawing.Size(16, 150);
			this.barChartBarLabel.Name = "barChartBarLabel";
			this.barChartBarLabel.Size = new System.Drawing.Size(16, 108);
			this.barChartBarLabel.TabIndex = 7;
			// 
			// barChartAxisValueLabel
			// 
			this.barChartAxisValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.barChartAxisValueLabel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.barChartAxisValueLabel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.barChartAxisValueLabel.ForeColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor;
			this.barChartAxisValueLabel.Location = new System.Drawing.Point(3, 222);
			this.barChartAxisValueLabel.Name = "barChartAxisValueLabel";
			this.barChartAxisValueLabel.Size = new System.Drawing.Size(345, 20);
			this.barChartAxisValueLabel.TabIndex = 8;
			this.barChartAxisValueLabel.Text = "←5  ←4  ←3  ←2  ←1   0   1→  2→  3→  4→  5→";
			this.barChartAxisValueLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// colorsPreviewGainValueLabel
			// 
			this.colorsPreviewGainValueLabel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorDataTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.colorsPreviewGainValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.colorsPreviewGainValueLabel.ForeColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorDataTextColor;
			this.colorsPreviewGainValueLabel.Location = new System.Drawing.Point(152, 34);
			this.colorsPreviewGainValueLabel.Name = "colorsPreviewGainValueLabel";
			this.colorsPreviewGainValueLabel.Size = new System.Drawing.Size(73, 16);
			this.colorsPreviewGainValueLabel.TabIndex = 5;
			this.colorsPreviewGainValueLabel.Text = "9 Amps";
			this.colorsPreviewGainValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// colorsPreviewDepthValueLabel
			// 
			this.colorsPreviewDepthValueLabel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorDataTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.colorsPreviewDepthValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.colorsPreviewDepthValueLabel.ForeColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorDataTextColor;
			this.colorsPreviewDepthValueLabel.Location = new System.Drawing.Point(152, 18);
			this.colorsPreviewDepthValueLabel.Name = "colorsPreviewDepthValueLabel";
			this.colorsPreviewDepthValueLabel.Size = new System.Drawing.Size(73, 16);
			this.colorsPreviewDepthValueLabel.TabIndex = 3;
			this.colorsPreviewDepthValueLabel.Text = "5 m";
			this.colorsPreviewDepthValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// colorsPreviewSessionIdValueLabel
			// 
			this.colorsPreviewSessionIdValueLabel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorDataTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.colorsPreviewSessionIdValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.colorsPreviewSessionIdValueLabel.ForeColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorDataTextColor;
			this.colorsPreviewSessionIdValueLabel.Location = new System.Drawing.Point(152, 2);
			this.colorsPreviewSessionIdValueLabel.Name = "colorsPreviewSessionIdValueLabel";
			this.colorsPreviewSessionIdValueLabel.Size = new System.Drawing.Size(73, 16);
			this.colorsPreviewSessionIdValueLabel.TabIndex = 1;
			this.colorsPreviewSessionIdValueLabel.Text = "1";
			this.colorsPreviewSessionIdValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// colorsPreviewGainTitleLabel
			// 
			this.colorsPreviewGainTitleLabel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.colorsPreviewGainTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.colorsPreviewGainTitleLabel.ForeColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor;
			this.colorsPreviewGainTitleLabel.Location = new System.Drawing.Point(46, 34);
			this.colorsPreviewGainTitleLabel.Name = "colorsPreviewGainTitleLabel";
			this.colorsPreviewGainTitleLabel.Size = new System.Drawing.Size(100, 16);
			this.colorsPreviewGainTitleLabel.TabIndex = 4;
			this.colorsPreviewGainTitleLabel.Text = "Gain:";
			this.colorsPreviewGainTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// colorsPreviewDepthTitleLabel
			// 
			this.colorsPreviewDepthTitleLabel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.colorsPreviewDepthTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.colorsPreviewDepthTitleLabel.ForeColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor;
			this.colorsPreviewDepthTitleLabel.Location = new System.Drawing.Point(46, 18);
			this.colorsPreviewDepthTitleLabel.Name = "colorsPreviewDepthTitleLabel";
			this.colorsPreviewDepthTitleLabel.Size = new System.Drawing.Size(100, 16);
			this.colorsPreviewDepthTitleLabel.TabIndex = 2;
			this.colorsPreviewDepthTitleLabel.Text = "Depth:";
			this.colorsPreviewDepthTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// colorsPreviewSessionIdTitleLabel
			// 
			this.colorsPreviewSessionIdTitleLabel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.colorsPreviewSessionIdTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.colorsPreviewSessionIdTitleLabel.ForeColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor;
			this.colorsPreviewSessionIdTitleLabel.Location = new System.Drawing.Point(46, 2);
			this.colorsPreviewSessionIdTitleLabel.Name = "colorsPreviewSessionIdTitleLabel";
			this.colorsPreviewSessionIdTitleLabel.Size = new System.Drawing.Size(100, 16);
			this.colorsPreviewSessionIdTitleLabel.TabIndex = 0;
			this.colorsPreviewSessionIdTitleLabel.Text = "Session ID:";
			this.colorsPreviewSessionIdTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// backgroundColorLabel
			// 
			this.backgroundColorLabel.Location = new System.Drawing.Point(9, 14);
			this.backgroundColorLabel.Name = "backgroundColorLabel";
			this.backgroundColorLabel.Size = new System.Drawing.Size(250, 23);
			this.backgroundColorLabel.TabIndex = 0;
			this.backgroundColorLabel.Text = "Background Color:";
			this.backgroundColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dataTextColorLabel
			// 
			this.dataTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataTextColorLabel.Location = new System.Drawing.Point(303, 52);
			this.dataTextColorLabel.Name = "dataTextColorLabel";
			this.dataTextColorLabel.Size = new System.Drawing.Size(250, 23);
			this.dataTextColorLabel.TabIndex = 4;
			this.dataTextColorLabel.Text = "Data Text Color:";
			this.dataTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dataLabelTextColorLabel
			// 
			this.dataLabelTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataLabelTextColorLabel.Location = new System.Drawing.Point(303, 14);
			this.dataLabelTextColorLabel.Name = "dataLabelTextColorLabel";
			this.dataLabelTextColorLabel.Size = new System.Drawing.Size(250, 23);
			this.dataLabelTextColorLabel.TabIndex = 2;
			this.dataLabelTextColorLabel.Text = "Data Label Text Color:";
			this.dataLabelTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// barChartBarColorLabel
			// 
			this.barChartBarColorLabel.Location = new System.Drawing.Point(9, 96);
			this.barChartBarColorLabel.Name = "barChartBarColorLabel";
			this.barChartBarColorLabel.Size = new System.Drawing.Size(250, 23);
			this.barChartBarColorLabel.TabIndex = 6;
			this.barChartBarColorLabel.Text = "Bar Chart Bar Color:";
			this.barChartBarColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// barChartAxisValueTextColorLabel
			// 
			this.barChartAxisValueTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.barChartAxisValueTextColorLabel.Location = new System.Drawing.Point(303, 134);
			this.barChartAxisValueTextColorLabel.Name = "barChartAxisValueTextColorLabel";
			this.barChartAxisValueTextColorLabel.Size = new System.Drawing.Size(250, 23);
			this.barChartAxisValueTextColorLabel.TabIndex = 10;
			this.barChartAxisValueTextColorLabel.Text = "Bar Chart Axis Value Text Color:";
			this.barChartAxisValueTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.barChartAxisValueTextColorLabel.Click += new System.EventHandler(this.BarChartAxisValueTextColorButton_Click);
			// 
			// barChartTitleTextColorLabel
			// 
			this.barChartTitleTextColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.barChartTitleTextColorLabel.Location = new System.Drawing.Point(303, 96);
			this.barChartTitleTextColorLabel.Name = "barChartTitleTextColorLabel";
			this.barChartTitleTextColorLabel.Size = new System.Drawing.Size(250, 23);
			this.barChartTitleTextColorLabel.TabIndex = 8;
			this.barChartTitleTextColorLabel.Text = "Bar Chart Title Text Color:";
			this.barChartTitleTextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// barChartBarColorButton
			// 
			this.barChartBarColorButton.BackColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor;
			this.barChartBarColorButton.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorBarChartBarColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.barChartBarColorButton.Location = new System.Drawing.Point(265, 91);
			this.barChartBarColorButton.Margin = new System.Windows.Forms.Padding(3, 6, 6, 6);
			this.barChartBarColorButton.Name = "barChartBarColorButton";
			this.barChartBarColorButton.Size = new System.Drawing.Size(32, 32);
			this.barChartBarColorButton.TabIndex = 7;
			this.barChartBarColorButton.UseVisualStyleBackColor = false;
			this.barChartBarColorButton.Click += new System.EventHandler(this.BarChartBarColorButton_Click);
			// 
			// barChartAxisValueTextColorButton
			// 
			this.barChartAxisValueTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.barChartAxisValueTextColorButton.BackColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor;
			this.barChartAxisValueTextColorButton.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorBarChartAxisValueTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.barChartAxisValueTextColorButton.Location = new System.Drawing.Point(559, 129);
			this.barChartAxisValueTextColorButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.barChartAxisValueTextColorButton.Name = "barChartAxisValueTextColorButton";
			this.barChartAxisValueTextColorButton.Size = new System.Drawing.Size(32, 32);
			this.barChartAxisValueTextColorButton.TabIndex = 11;
			this.barChartAxisValueTextColorButton.UseVisualStyleBackColor = false;
			this.barChartAxisValueTextColorButton.Click += new System.EventHandler(this.BarChartAxisValueTextColorButton_Click);
			// 
			// barChartTitleTextColorButton
			// 
			this.barChartTitleTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.barChartTitleTextColorButton.BackColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorBarChartTitleTextColor;
			this.barChartTitleTextColorButton.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorBarChartTitleTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.barChartTitleTextColorButton.Location = new System.Drawing.Point(559, 91);
			this.barChartTitleTextColorButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.barChartTitleTextColorButton.Name = "barChartTitleTextColorButton";
			this.barChartTitleTextColorButton.Size = new System.Drawing.Size(32, 32);
			this.barChartTitleTextColorButton.TabIndex = 9;
			this.barChartTitleTextColorButton.UseVisualStyleBackColor = false;
			this.barChartTitleTextColorButton.Click += new System.EventHandler(this.BarChartTitleTextColorButton_Click);
			// 
			// backgroundColorButton
			// 
			this.backgroundColorButton.BackColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorBackgroundColor;
			this.backgroundColorButton.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorBackgroundColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.backgroundColorButton.Location = new System.Drawing.Point(265, 9);
			this.backgroundColorButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.backgroundColorButton.Name = "backgroundColorButton";
			this.backgroundColorButton.Size = new System.Drawing.Size(32, 32);
			this.backgroundColorButton.TabIndex = 1;
			this.backgroundColorButton.UseVisualStyleBackColor = false;
			this.backgroundColorButton.Click += new System.EventHandler(this.BackgroundColorButton_Click);
			// 
			// dataTextColorButton
			// 
			this.dataTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dataTextColorButton.BackColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorDataTextColor;
			this.dataTextColorButton.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorDataTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dataTextColorButton.Location = new System.Drawing.Point(559, 47);
			this.dataTextColorButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.dataTextColorButton.Name = "dataTextColorButton";
			this.dataTextColorButton.Size = new System.Drawing.Size(32, 32);
			this.dataTextColorButton.TabIndex = 5;
			this.dataTextColorButton.UseVisualStyleBackColor = false;
			this.dataTextColorButton.Click += new System.EventHandler(this.DataTextColorButton_Click);
			// 
			// dataLabelTextColorButton
			// 
			this.dataLabelTextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dataLabelTextColorButton.BackColor = global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default.SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor;
			this.dataLabelTextColorButton.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::MRXManager.SurveyMeasurementLogKmlPlacemarkDescriptorColorTabSettings.Default, "SurveyMeasurmentLogPlacemarkDescriptorDataLabelTextColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dataLabelTextColorButton.Location = new System.Drawing.Point(559, 9);
			this.dataLabelTextColorButton.Name = "dataLabelTextColorButton";
			this.dataLabelTextColorButton.Size = new System.Drawing.Size(32, 32);
			this.dataLabelTextColorButton.TabIndex = 3;
			this.dataLabelTextColorButton.UseVisualStyleBackColor = false;
			this.dataLabelTextColorButton.Click += new System.EventHandler(this.DataLabelTextColorButton_Click);
			// 
			// resetPlacemarkDescriptorColorSettingsToDefaultButton
			// 
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.AutoSize = true;
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.Location = new System.Drawing.Point(655, 446);
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.Name = "resetPlacemarkDescriptorColorSettingsToDefaultButton";
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.Size = new System.Drawing.Size(99, 23);
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.TabIndex = 12;
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.Text = "Reset to Defaults";
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.UseVisualStyleBackColor = true;
			this.resetPlacemarkDescriptorColorSettingsToDefaultButton.Click += new System.EventHandler(this.ResetPlacemarkDescriptorColorSettingsToDefaultButton_Click);
			// 
			// SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.resetPlacemarkDescriptorColorSettingsToDefaultButton);
			this.Controls.Add(this.barChartBarColorButton);
			this.Controls.Add(this.barChartBarColorLabel);
			this.Controls.Add(this.barChartAxisValueTextColorButton);
			this.Controls.Add(this.barChartAxisValueTextColorLabel);
			this.Controls.Add(this.barChartTitleTextColorButton);
			this.Controls.Add(this.barChartTitleTextColorLabel);
			this.Controls.Add(this.colorsPreviewGroupBox);
			this.Controls.Add(this.backgroundColorButton);
			this.Controls.Add(this.backgroundColorLabel);
			this.Controls.Add(this.dataTextColorButton);
			this.Controls.Add(this.dataTextColorLabel);
			this.Controls.Add(this.dataLabelTextColorButton);
			this.Controls.Add(this.dataLabelTextColorLabel);
			this.Name = "SurveyMeasurementLogPlacemarkDescriptorColorOptionsControl";
			this.Size = new System.Drawing.Size(760, 472);
			this.colorsPreviewGroupBox.ResumeLayout(false);
			this.colorsPreviewPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
