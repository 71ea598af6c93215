/*
 * Lets the user choose whether map data is filtered and the minimum number of satellites to filter
 * on. InitializeComponent binds the checkbox, the group box's Enabled state and the track bar to
 * SurveyMeasurementLogsMapDisplayedDataTabSettings.Default, so ticking the checkbox enables the
 * filter group. The reset button changes no settings itself; it only raises
 * MapDisplayedDataResetRequest for a subscriber to act on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Rentadex.Bellelor.Desktop.WinForms;
using Rentadex.Bellelor.EventArguments;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using ILanguageData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData;

namespace MRXManager.LogRecordControls
{
    public partial class SurveyMeasurementLogDisplayedMapDataControl : UserControl
    {
        public SurveyMeasurementLogDisplayedMapDataControl()
        {
            InitializeComponent();

            // This must follow InitializeComponent because it writes to controls that
            // InitializeComponent creates.
            SetLanguages(this, new EventArgs());
        }

        private void SetLanguages(object sender, EventArgs e)
        {
            // If a lookup throws, the error is logged and the remaining controls keep their
            // designer text, which matches the fallback strings.
            try
            {
                mapDisplayedDataFilterDisplayedDataCheckBox.Text = ILanguageData.Instance.GetTagFromName("MRXManager.SurveyMeasurementLogDisplayedMapDataControl.MapDisplayedDataFilterDisplayedDataCheckBox.Text", "Filter Displayed Data?");

                mapDisplayedDataFilterMinimumNumberOfSatelliteslabel.Text = ILanguageData.Instance.GetTagFromName("MRXManager.SurveyMeasurementLogDisplayedMapDataControl.MapDisplayedDataFilterMinimumNumberOfSatelliteslabel.Text", "Minimum Number of Satellites:");

                mapDisplayedDataFilterGroupBox.Text = ILanguageData.Instance.GetTagFromName("MRXManager.SurveyMeasurementLogDisplayedMapDataControl.MapDisplayedDataFilterGroupBox.Text", "Filter");

                resetMapDisplayedDataSettingsToDefaultButton.Text = ILanguageData.Instance.GetTagFromName("MRXManager.SurveyMeasurementLogDisplayedMapDataControl.ResetMapDisplayedDataSettingsToDefaultButton.Text", "Reset to Defaults");
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyMeasurementLogDisplayedMapDataControl.SetLanguages", ex);
            }
        }

        public event EventHandler MapDisplayedDataResetRequest;

        private void ResetMapDisplayedDataSettingsToDefaultButton_Click(object sender, System.EventArgs e)
        {
            // With no subscriber, clicking does nothing.
            if (MapDisplayedDataResetRequest != null)
            {
                // The sender passed on is the button, not this control.
                MapDisplayedDataResetRequest(sender, EventArgs.Empty);
            }
        }

        private void MapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar_ValueChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            // Passes the track bar to DataBindingHelper to update its Value binding to the
            // MinimumNumberOfSatellites setting.
            DataBindingHelper.UpdateLabelledNumericUpDownTrackBarValueBindingSource(mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar);
        }
    }
}
