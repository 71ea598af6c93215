using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Desktop.WinForms.Kml;
using Rentadex.Bellelor.Desktop.WinForms.Kml.Export;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;

namespace MRXManager.LogRecordControls
{
    /// <summary>
    /// The description of one survey measurement log's KML placemark: an HTML table of the given
    /// fields (the heading fields first, then the timestamps, then the data, each section in its
    /// field order), followed by the charts.
    /// </summary>
    internal class SurveyMeasurementLogKmlPlacemarkDescriptor
    {
        #region Fields

        /// <summary>
        /// The height, in pixels, of a bar at the axis's maximum value.
        /// </summary>
        private const int barChartHeight = 40;

        private readonly TaggableLog<SurveyMeasurementLogData> surveyMeasurementLog;
        private readonly IEnumerable<ExportablePlacemarkDescriptorField> placemarkDescriptorFields;
        private readonly PlacemarkDescriptorFormattingOptions formattingOptions;
        private readonly IEnumerable<Chart> charts;

        #endregion

        #region Constructor

        /// <summary>
        /// The fields of the Chart section are drawn by the charts, not written as text.
        /// </summary>
        internal SurveyMeasurementLogKmlPlacemarkDescriptor(TaggableLog<SurveyMeasurementLogData> surveyMeasurementLog, IEnumerable<ExportablePlacemarkDescriptorField> placemarkDescriptorFields, PlacemarkDescriptorFormattingOptions formattingOptions, IEnumerable<Chart> charts)
        {
            this.surveyMeasurementLog = surveyMeasurementLog;
            this.placemarkDescriptorFields = placemarkDescriptorFields;
            this.formattingOptions = formattingOptions;
            this.charts = charts;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The description as HTML.
        /// </summary>
        internal string TransformText()
        {
            var html = new StringBuilder();
            string labelColor = ColorTranslator.ToHtml(formattingOptions.DataLabelTextColor);
            string dataColor = ColorTranslator.ToHtml(formattingOptions.DataTextColor);

            html.AppendFormat("<div style=\"background-color:{0};padding:4px;font-family:Arial,Helvetica,sans-serif;font-size:small\">", ColorTranslator.ToHtml(formattingOptions.BackgroundColor)).AppendLine();
            html.AppendLine("<table>");

            // Sections come out in the numeric order of their enum values, then by their order
            // within the section.
            foreach (ExportablePlacemarkDescriptorField placemarkDescriptorField in placemarkDescriptorFields
                .Where(field => field.Field.Section != PlacemarkDescriptorSection.Chart)
                .OrderBy(field => field.Field.Section)
                .ThenBy(field => field.Field.SectionFieldOrder))
            {
                // Header and value are encoded because they are inserted into markup; the colours
                // come from ColorTranslator and are not encoded.
                string header = WebUtility.HtmlEncode(placemarkDescriptorField.Field.Header);
                string value = WebUtility.HtmlEncode(GetValueText(placemarkDescriptorField));

                if (placemarkDescriptorField.Field.Section == PlacemarkDescriptorSection.Heading)
                {
                    // Heading fields span both columns and put label and value in one cell.
                    html.AppendFormat("<tr><th colspan=\"2\" align=\"left\" style=\"color:{0}\">{1}: <span style=\"color:{2}\">{3}</span></th></tr>", labelColor, header, dataColor, value).AppendLine();
                }
                else
                {
                    html.AppendFormat("<tr><td style=\"color:{0}\">{1}:</td><td style=\"color:{2}\">{3}</td></tr>", labelColor, header, dataColor, value).AppendLine();
                }
            }

            html.AppendLine("</table>");

            foreach (Chart chart in charts)
            {
                AppendBarChart(html, chart);
            }

            html.AppendLine("</div>");

            return html.ToString();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The field's value of the log with its unit; empty when the log has no value for it.
        /// </summary>
        private string GetValueText(ExportablePlacemarkDescriptorField placemarkDescriptorField)
        {
            object value = placemarkDescriptorField.DataGetter(surveyMeasurementLog);

            // A null value gives an empty cell with no unit suffix, but the row is still written.
            if (value == null)
            {
                return string.Empty;
            }

            string valueText;
            switch (placemarkDescriptorField.TextPresentationDataClassification)
            {
                case TextPresentationDataClassification.BooleanValue:
                    // The cast requires a boxed bool and throws for any other type.
                    valueText = (bool)value ? "Yes" : "No";
                    break;
                case TextPresentationDataClassification.DecimalNumber:
                    // Up to six decimals with trailing zeros dropped, in the user's culture:
                    // 3.1400 gives "3.14" and 2.0 gives "2".
                    valueText = Convert.ToDouble(value).ToString("0.######", CultureInfo.CurrentCulture);
                    break;
                default:
                    valueText = Convert.ToString(value, CultureInfo.CurrentCulture);
                    break;
            }

            return valueText + placemarkDescriptorField.SuffixDataSymbolString;
        }

        /// <summary>
        /// One bar per column of the chart's first data row, as high as its value between the Y
        /// axis's limits, with the column's caption under it.
        /// </summary>
        private static void AppendBarChart(StringBuilder html, Chart chart)
        {
            DataTable data = chart.Data;
            // With no rows, every column still gets a bar, all at the minimum.
            DataRow values = data.Rows.Count > 0 ? data.Rows[0] : null;
            // Clamped to at least 1 so an axis whose maximum equals or is below its minimum cannot
            // divide by zero below.
            int range = Math.Max(1, chart.Yaxis.MaximumValue - chart.Yaxis.MinimumValue);

            html.AppendFormat("<table style=\"border-collapse:collapse\"><caption style=\"color:{0}\">{1}</caption>", ColorTranslator.ToHtml(chart.Title.Color), WebUtility.HtmlEncode(chart.Title.Text)).AppendLine();
            html.Append("<tr>");
            foreach (DataColumn column in data.Columns)
            {
                // A missing row or a DBNull cell falls back to the minimum, which draws a
                // zero-height bar.
                int value = values == null || values.IsNull(column) ? chart.Yaxis.MinimumValue : Convert.ToInt32(values[column]);
                // The value is first clamped into the axis limits, so out-of-range bars stay
                // between 0 and 40 pixels. Multiplying before dividing keeps integer division from
                // truncating to zero. With limits 0 to 100, 50 gives 50 * 40 / 100 = 20 pixels,
                // and 150 gives the full 40.
                int barHeight = (Math.Min(Math.Max(value, chart.Yaxis.MinimumValue), chart.Yaxis.MaximumValue) - chart.Yaxis.MinimumValue) * barChartHeight / range;
                // Every cell is the full chart height with bottom alignment, so bars of different
                // heights share one baseline.
                html.AppendFormat("<td style=\"vertical-align:bottom;height:{0}px;padding:0 2px\"><div style=\"background-color:{1};border:{2}px solid {3};width:14px;height:{4}px\"></div></td>", barChartHeight, ColorTranslator.ToHtml(chart.DataColor), chart.DataOutlineThickness, ColorTranslator.ToHtml(chart.DataOutlineColor), barHeight);
            }
            html.AppendLine("</tr>");

            // The caption row under the bars is written only when the X axis is displayed.
            if (chart.Xaxis.IsDisplayed)
            {
                html.Append("<tr>");
                foreach (DataColumn column in data.Columns)
                {
                    html.AppendFormat("<td align=\"center\" style=\"color:{0}\">{1}</td>", ColorTranslator.ToHtml(chart.Xaxis.LabelColor), WebUtility.HtmlEncode(column.Caption));
                }
                html.AppendLine("</tr>");
            }

            html.AppendLine("</table>");
        }

        #endregion
    }
}
