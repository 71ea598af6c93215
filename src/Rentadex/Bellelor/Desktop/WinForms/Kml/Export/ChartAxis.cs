/*
 * Immutable value describing one chart axis: its label, integer range and step, the colors of
 * label, ticks and grid lines, and whether it is shown. Values come only through the constructor,
 * which Json.NET also uses. Equality compares all eight properties by value, and Chart relies on
 * this when comparing its two axes.
 */
using System;
using System.Drawing;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms.VisualStyles;
using Newtonsoft.Json;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Data;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml.Export
{
    public readonly struct ChartAxis : IEquatable<ChartAxis>
    {
        #region ..equality
        /// <summary>
        /// Compares by value through Equals, so axes with equal label, range, step, colors and
        /// visibility are == even when built apart.
        /// </summary>
        public static bool operator==(ChartAxis left, ChartAxis right)
        {
            return left.Equals(right);
        }

        public static bool operator!=(ChartAxis left, ChartAxis right)
        {
            return !left.Equals(right);
        }
        #endregion

        public string Label { get; }

        public int MinimumValue { get; }

        public int MaximumValue { get; }

        public int StepSize { get; }

        /// <summary>
        /// These DisplayName labels are what a PropertyGrid shows in place of the property names.
        /// </summary>
        [DisplayName("Label Color")] public System.Drawing.Color LabelColor { get; }

        [DisplayName("Tick Color")] public System.Drawing.Color TickColor { get; }

        [DisplayName("Grid Line Color")] public System.Drawing.Color GridLineColor { get; }

        [DisplayName("Is Displayed?")] public bool IsDisplayed { get; }

        /// <summary>
        /// No range checks are made: a minimum above the maximum, a negative step or a step of zero
        /// is stored as given. Json.NET binds JSON names to these parameters ignoring case.
        /// </summary>
        [JsonConstructor]
        public ChartAxis(
            string label,
            int minimumValue,
            int maximumValue,
            int stepSize,
            System.Drawing.Color labelColor,
            System.Drawing.Color tickColor,
            System.Drawing.Color gridLineColor,
            bool isDisplayed)
        {
            Label = label;
            MinimumValue = minimumValue;
            MaximumValue = maximumValue;
            StepSize = stepSize;
            LabelColor = labelColor;
            TickColor = tickColor;
            GridLineColor = gridLineColor;
            IsDisplayed = isDisplayed;
        }

        #region ..overrides
        public bool Equals(ChartAxis other)
        {
            // A null label equals only another null label; otherwise the comparison is ordinal, so
            // "X" and "x" differ. Colors use Color.Equals, which separates a named color from the
            // same ARGB value.
            return (Label == null ? other.Label == null : Label.Equals(other.Label)) &&
                   MinimumValue.Equals(other.MinimumValue) &&
                   MaximumValue.Equals(other.MaximumValue) &&
                   StepSize.Equals(other.StepSize) &&
                   LabelColor.Equals(other.LabelColor) &&
                   TickColor.Equals(other.TickColor) &&
                   GridLineColor.Equals(other.GridLineColor) &&
                   IsDisplayed.Equals(other.IsDisplayed);
        }

        public override bool Equals(object obj)
        {
            return obj is ChartAxis e ? Equals(e) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Label?.GetHashCode() ?? 0 ^
                   MinimumValue.GetHashCode() ^
                   MaximumValue.GetHashCode() ^
                   StepSize.GetHashCode() ^
                   LabelColor.GetHashCode() ^
                   TickColor.GetHashCode() ^
                   GridLineColor.GetHashCode() ^
                   IsDisplayed.GetHashCode();
        }
        #endregion
    }
}
