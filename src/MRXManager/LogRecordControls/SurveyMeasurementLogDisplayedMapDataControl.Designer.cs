using Rentadex.Bellelor.Desktop.WinForms;

namespace MRXManager.LogRecordControls
{
    partial class SurveyMeasurementLogDisplayedMapDataControl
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
            this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel = new System.Windows.Forms.Label();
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
            this.mapDisplayedDataFilterGroupBox.Controls.Add(this.mapDisplayedDataFilterMinimumNumberOfSatelliteslabel);
            this.mapDisplayedDataFilterGroupBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", SurveyMeasurementLogsMapDisplayedDataTabSettings.Default, "FilterDisplayedData", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mapDisplayedDataFilterGroupBox.Enabled = SurveyMeasurementLogsMapDisplayedDataTabSettings.Default.FilterDisplayedData;
            this.mapDisplayedDataFilterGroupBox.Location = new System.Drawing.Point(3, 26);
            this.mapDisplayedDataFilterGroupBox.Name = "mapDisplayedDataFilterGroupBox";
            this.mapDisplayedDataFilterGroupBox.Size = new System.Drawing.Size(610, 94);
            this.mapDisplayedDataFilterGroupBox.TabIndex = 4;
            this.mapDisplayedDataFilterGroupBox.TabStop = false;
            this.mapDisplayedDataFilterGroupBox.Text = "Filter";
            // 
            // mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar
            // 
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", SurveyMeasurementLogsMapDisplayedDataTabSettings.Default, "MinimumNumberOfSatellites", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.LargeChange = 5;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Location = new System.Drawing.Point(212, 19);
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Maximum = SurveyMeasurementLogsMapDisplayedDataTabSettings.Default.MaximumMinimumNumberOfSatellites;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Minimum = SurveyMeasurementLogsMapDisplayedDataTabSettings.Default.MinimumMinimumNumberOfSatellites;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Name = "mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar";
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.SingularSymbol = null;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Size = new System.Drawing.Size(392, 57);
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.SmallChange = 1;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Symbol = null;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.TabIndex = 1;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.TickFrequency = 1;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.Value = SurveyMeasurementLogsMapDisplayedDataTabSettings.Default.MinimumNumberOfSatellites;
            this.mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar.ValueChanged += new Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<int>.PropertyChangedEvent(this.MapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar_ValueChanged);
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
            // mapDisplayedDataFilterDisplayedDataCheckBox
            // 
            this.mapDisplayedDataFilterDisplayedDataCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mapDisplayedDataFilterDisplayedDataCheckBox.AutoSize = true;
            this.mapDisplayedDataFilterDisplayedDataCheckBox.Checked = SurveyMeasurementLogsMapDisplayedDataTabSettings.Default.FilterDisplayedData;
            this.mapDisplayedDataFilterDisplayedDataCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", SurveyMeasurementLogsMapDisplayedDataTabSettings.Default, "FilterDisplayedData", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mapDisplayedDataFilterDisplayedDataCheckBox.Location = new System.Drawing.Point(3, 3);
            this.mapDisplayedDataFilterDisplayedDataCheckBox.Name = "mapDisplayedDataFilterDisplayedDataCheckBox";
            this.mapDisplayedDataFilterDisplayedDataCheckBox.Size = new System.Drawing.Size(129, 17);
            this.mapDisplayedDataFilterDisplayedDataCheckBox.TabIndex = 3;
            this.mapDisplayedDataFilterDisplayedDataCheckBox.Text = "Filter Displayed Data?";
            this.mapDisplayedDataFilterDisplayedDataCheckBox.UseVisualStyleBackColor = true;
            // 
            // resetMapDisplayedDataSettingsToDefaultButton
            // 
            this.resetMapDisplayedDataSettingsToDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resetMapDisplayedDataSettingsToDefaultButton.AutoSize = true;
            this.resetMapDisplayedDataSettingsToDefaultButton.Location = new System.Drawing.Point(514, 126);
            this.resetMapDisplayedDataSettingsToDefaultButton.Name = "resetMapDisplayedDataSettingsToDefaultButton";
            this.resetMapDisplayedDataSettingsToDefaultButton.Size = new System.Drawing.Size(99, 23);
            this.resetMapDisplayedDataSettingsToDefaultButton.TabIndex = 5;
            this.resetMapDisplayedDataSettingsToDefaultButton.Text = "Reset to Defaults";
            this.resetMapDisplayedDataSettingsToDefaultButton.UseVisualStyleBackColor = true;
            this.resetMapDisplayedDataSettingsToDefaultButton.Click += new System.EventHandler(this.ResetMapDisplayedDataSettingsToDefaultButton_Click);
            // 
            // SurveyMeasurementLogDisplayedMapDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mapDisplayedDataFilterGroupBox);
            this.Controls.Add(this.mapDisplayedDataFilterDisplayedDataCheckBox);
            this.Controls.Add(this.resetMapDisplayedDataSettingsToDefaultButton);
            this.Name = "SurveyMeasurementLogDisplayedMapDataControl";
            this.Size = new System.Drawing.Size(616, 152);
            this.mapDisplayedDataFilterGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox mapDisplayedDataFilterGroupBox;
        private LabelledNumericUpDownTrackBar mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar;
        private System.Windows.Forms.Label mapDisplayedDataFilterMinimumNumberOfSatelliteslabel;
        private System.Windows.Forms.CheckBox mapDisplayedDataFilterDisplayedDataCheckBox;
        private System.Windows.Forms.Button resetMapDisplayedDataSettingsToDefaultButton;
    }
}
