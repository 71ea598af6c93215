using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;

using Rentadex.Bellelor.Desktop.WinForms;
using Rentadex.Bellelor.EventArguments;

namespace MRXDataCollector {
    /// <summary>
    /// User control for Usage Log map data.
    /// </summary>
    public partial class UsageLogDisplayedMapDataControl : UserControl {

        /// <summary>
        /// Occurs when a reset of the map displayed data is requested.
        /// </summary>
        public event EventHandler MapDisplayedDataResetRequest;

        /// <summary>
        /// Creates a new <see cref="UsageLogDisplayedMapDataControl"/>
        /// </summary>
        public UsageLogDisplayedMapDataControl() {
            // The filter group box is enabled only while FilterDisplayedData is true, and both
            // track bars start from the saved settings.
            InitializeComponent();
        }

        /// <summary>
        /// Updates the final sampling rate for the displayed map data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar_ValueChanged(object sender, PropertyChangedEventArgs<int> e) {
            // Keeps FinalSamplingRate, bound to this control's Value, in step with it; the
            // designer limits it to 1 through 20 logs.
            DataBindingHelper.UpdateLabelledNumericUpDownTrackBarValueBindingSource(this.mapDisplayedDataFilterFinalSamplingRateLabelledNumericUpDownTrackBar);
        }

        /// <summary>
        /// Updates the minimum number of satellites for the displayed map data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar_ValueChanged(object sender, PropertyChangedEventArgs<int> e) {
            // The allowed range, 3 to 12 by default, comes from application-scoped settings that
            // users cannot change.
            DataBindingHelper.UpdateLabelledNumericUpDownTrackBarValueBindingSource(mapDisplayedDataFilterMinimumNumberOfSatellitesLabelledNumericUpDownTrackBar);
        }

        /// <summary>
        /// Resets the map displayed data settings to their default values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetMapDisplayedDataSettingsToDefaultButton_Click(object sender, EventArgs e) {
            // This control does not reset anything itself; with no subscriber the click does
            // nothing.
            MapDisplayedDataResetRequest?.Invoke(sender, EventArgs.Empty);
        }
    }
}
