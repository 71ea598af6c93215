using System.Windows.Forms;

namespace Rentadex.Bellelor.Desktop.WinForms
{
    /// <summary>
    /// Writes control values to their data sources where a binding cannot see the change itself.
    /// </summary>
    public static class DataBindingHelper
    {
        /// <summary>
        /// Writes the control's current <see cref="LabelledNumericUpDownTrackBar.Value"/> through
        /// its "Value" binding to the bound data source. Its ValueChanged event is not an
        /// <see cref="System.EventHandler"/>, so even a binding with
        /// <see cref="DataSourceUpdateMode.OnPropertyChanged"/> would otherwise never write it. A
        /// control without a "Value" binding is left alone.
        /// </summary>
        public static void UpdateLabelledNumericUpDownTrackBarValueBindingSource(LabelledNumericUpDownTrackBar labelledNumericUpDownTrackBar)
        {
            labelledNumericUpDownTrackBar.DataBindings[nameof(LabelledNumericUpDownTrackBar.Value)]?.WriteValue();
        }
    }
}
