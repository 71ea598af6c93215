using System.ComponentModel.DataAnnotations;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// The kinds of chart a placemark descriptor can draw for a field. A field that is shown as
    /// plain text has no chart type at all (a null <see cref="System.Nullable{T}"/>).
    /// </summary>
    public enum ChartType
    {
        /// <summary>
        /// Bars drawn against a value axis.
        /// </summary>
        [Display(Name = "Bar Chart")]
        BarChart,

        /// <summary>
        /// Points joined by a line.
        /// </summary>
        [Display(Name = "Line Chart")]
        LineChart,

        /// <summary>
        /// An active portion against an inactive one.
        /// </summary>
        [Display(Name = "Pie Chart")]
        PieChart
    }
}
