using System.Drawing;
using System.Windows.Forms;
using Rentadex.Bellelor.Desktop.WinForms;

namespace MRXDataCollector
{
    partial class UsageLogDisplayedMapDataControl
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
			this.mapDisplayedDataFilterGroupBox = new System.Windows.Forms.GroupBox();
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar = new Rentadex.Bellelor.Desktop.WinForms.LabelledNumericUpDownTrackBar();
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar = new Rentadex.Bellelor.Desktop.WinForms.LabelledNumericUpDownTrackBar();
			this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel = new System.Windows.Forms.Label();
			this.mapDisplayedDataFilterFinalSamplingRateLabel = new System.Windows.Forms.Label();
			this.mapDisplayedDataFilterDisplayedDataCheckBox = new System.Windows.Forms.CheckBox();
			this.resetMapDisplayedDataSettingsToDefaultButton = new System.Windows.Forms.Button();
			this.mapDisplayedDataFilterGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mapDisplayedDataFilterGroupBox
			// 
			this.mapDisplayedDataFilterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mapDisplayedDataFilterGroupBox.Controls.Add(this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar);
			this.mapDisplayedDataFilterGroupBox.Controls.Add(this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar);
			this.mapDisplayedDataFilterGroupBox.Controls.Add(this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel);
			this.mapDisplayedDataFilterGroupBox.Controls.Add(this.mapDisplayedDataFilterFinalSamplingRateLabel);
			this.mapDisplayedDataFilterGroupBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default, "FilterDisplayedData", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mapDisplayedDataFilterGroupBox.Enabled = global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default.FilterDisplayedData;
			this.mapDisplayedDataFilterGroupBox.Location = new System.Drawing.Point(3, 26);
			this.mapDisplayedDataFilterGroupBox.Name = "mapDisplayedDataFilterGroupBox";
			this.mapDisplayedDataFilterGroupBox.Size = new System.Drawing.Size(735, 190);
			this.mapDisplayedDataFilterGroupBox.TabIndex = 12;
			this.mapDisplayedDataFilterGroupBox.TabStop = false;
			this.mapDisplayedDataFilterGroupBox.Text = "Filter";
			// 
			// mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar
			// 
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default, "MinimumNumberOfSatellites", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.LargeChange = 5;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Location = new System.Drawing.Point(212, 21);
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Maximum = global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default.MaximumMinimumNumberOfSatellites;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Minimum = global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default.MinimumMinimumNumberOfSatellites;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Name = "mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar";
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.SingularSymbol = null;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Size = new System.Drawing.Size(516, 57);
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.SmallChange = 1;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Symbol = null;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.TabIndex = 1;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.TickFrequency = 50;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Value = global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default.MinimumNumberOfSatellites;
			this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.ValueChanged += new Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<int>.PropertyChangedEvent(this.MapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar_ValueChanged);
			// 
			// mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar
			// 
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default, "FinalSamplingRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.LargeChange = 5;
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Location = new System.Drawing.Point(212, 109);
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Maximum = 20;
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Minimum = 1;
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Name = "mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar";
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.SingularSymbol = " Log";
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Size = new System.Drawing.Size(516, 57);
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.SmallChange = 1;
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Symbol = " Logs";
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.TabIndex = 14;
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.TickFrequency = 1;
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.Value = global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default.FinalSamplingRate;
			this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar.ValueChanged += new Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<int>.PropertyChangedEvent(this.MapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar_ValueChanged);
			// 
			// mapDisplayedDataFilterMinimumNumberOfSatelliteslabel
			// 
			this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel.Location = new System.Drawing.Point(6, 36);
			this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel.Name = "mapDisplayedDataFilterMinimumNumberOfSatelliteslabel";
			this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel.Size = new System.Drawing.Size(200, 23);
			this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel.TabIndex = 1;
			this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel.Text = "Minimum Number of Satellites:";
			this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mapDisplayedDataFilterFinalSamplingRateLabel
			// 
			this.mapDisplayedDataFilterFinalSamplingRateLabel.Location = new System.Drawing.Point(6, 109);
			this.mapDisplayedDataFilterFinalSamplingRateLabel.Name = "mapDisplayedDataFilterFinalSamplingRateLabel";
			this.mapDisplayedDataFilterFinalSamplingRateLabel.Size = new System.Drawing.Size(200, 23);
			this.mapDisplayedDataFilterFinalSamplingRateLabel.TabIndex = 15;
			this.mapDisplayedDataFilterFinalSamplingRateLabel.Text = "Final Sampling Rate:";
			this.mapDisplayedDataFilterFinalSamplingRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mapDisplayedDataFilterDisplayedDataCheckBox
			// 
			this.mapDisplayedDataFilterDisplayedDataCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mapDisplayedDataFilterDisplayedDataCheckBox.AutoSize = true;
			this.mapDisplayedDataFilterDisplayedDataCheckBox.Checked = global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default.FilterDisplayedData;
			this.mapDisplayedDataFilterDisplayedDataCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MRXDataCollector.UsageLogDisplayedDataTabSettings.Default, "FilterDisplayedData", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mapDisplayedDataFilterDisplayedDataCheckBox.Location = new System.Drawing.Point(3, 3);
			this.mapDisplayedDataFilterDisplayedDataCheckBox.Name = "mapDisplayedDataFilterDisplayedDataCheckBox";
			this.mapDisplayedDataFilterDisplayedDataCheckBox.Size = new System.Drawing.Size(129, 17);
			this.mapDisplayedDataFilterDisplayedDataCheckBox.TabIndex = 11;
			this.mapDisplayedDataFilterDisplayedDataCheckBox.Text = "Filter Displayed Data?";
			this.mapDisplayedDataFilterDisplayedDataCheckBox.UseVisualStyleBackColor = true;
			// 
			// resetMapDisplayedDataSettingsToDefaultButton
			// 
			this.resetMapDisplayedDataSettingsToDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.resetMapDisplayedDataSettingsToDefaultButton.AutoSize = true;
			this.resetMapDisplayedDataSettingsToDefaultButton.Location = new System.Drawing.Point(639, 222);
			this.resetMapDisplayedDataSettingsToDefaultButton.Name = "resetMapDisplayedDataSettingsToDefaultButton";
			this.resetMapDisplayedDataSettingsToDefaultButton.Size = new System.Drawing.Size(99, 23);
			this.resetMapDisplayedDataSettingsToDefaultButton.TabIndex = 13;
			this.resetMapDisplayedDataSettingsToDefaultButton.Text = "Reset to Defaults";
			this.resetMapDisplayedDataSettingsToDefaultButton.UseVisualStyleBackColor = true;
			this.resetMapDisplayedDataSettingsToDefaultButton.Click += new System.EventHandler(this.ResetMapDisplayedDataSettingsToDefaultButton_Click);
			// 
			// UsageLogDisplayedMapDataControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mapDisplayedDataFilterGroupBox);
			this.Controls.Add(this.mapDisplayedDataFilterDisplayedDataCheckBox);
			this.Controls.Add(this.resetMapDisplayedDataSettingsToDefaultButton);
			this.Name = "UsageLogDisplayedMapDataControl";
			this.Size = new System.Drawing.Size(741, 249);
			this.mapDisplayedDataFilterGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private GroupBox mapDisplayedDataFilterGroupBox;
        private LabelledNumericUpDownTrackBar mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar;
        private Label mapDisplayedDataFilterMinimumNumberOfSatelliteslabel;
        private LabelledNumericUpDownTrackBar mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar;
        private Label mapDisplayedDataFilterFinalSamplingRateLabel;
        private CheckBox mapDisplayedDataFilterDisplayedDataCheckBox;
        private Button resetMapDisplayedDataSettingsToDefaultButton;
    }
}
