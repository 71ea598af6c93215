/*
 * Immutable value describing one chart: its type, name, title, two axes, grid and data colors,
 * outline thickness and the table of data points. All properties are set once through the
 * constructor, which Json.NET also calls when deserializing, so changing a chart means building a
 * new one. Equality compares every property, handing the title and axes on to the Equals of
 * ChartTitle and ChartAxis.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms.Design;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml.Export
{
    public readonly struct Chart : IEquatable<Chart>
    {
        #region ..equality

        /// <summary>
        /// Compares by value through Equals, so two separately built charts with the same contents
        /// are ==.
        /// </summary>
        public static bool operator ==(Chart left, Chart right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Chart left, Chart right)
        {
            return !left.Equals(right);
        }
        #endregion

        /// <summary>
        /// DisplayName sets the label that a PropertyGrid or other TypeDescriptor-based view shows
        /// for this property.
        /// </summary>
        [DisplayName("Chart Type")] public ChartType ChartType { get; }

        public string Name { get; }
        public ChartTitle Title { get; }
        public ChartAxis Xaxis { get; }
        public ChartAxis Yaxis { get; }
        public Color GridLineColor { get; }
        public Color DataColor { get; }
        public Color DataOutlineColor { get; }
        public int DataOutlineThickness { get; }
        public System.Data.DataTable Data { get; }

        /// <summary>
        /// The properties have no setters, so Json.NET must use this constructor and matches JSON
        /// names to parameters regardless of case; nothing is validated, and a default Chart has
        /// null Name and Data and zero thickness.
        /// </summary>
        [JsonConstructor]
        public Chart(ChartType chartType, string name, ChartTitle title, ChartAxis xaxis, ChartAxis yaxis, Color gridLineColor, Color dataColor, Color dataOutlineColor, int dataOutlineThickness, System.Data.DataTable data)
        {
            ChartType = chartType;
            Name = name;
            Title = title;
            Xaxis = xaxis;
            Yaxis = yaxis;
            GridLineColor = gridLineColor;
            DataColor = dataColor;
            DataOutlineColor = dataOutlineColor;
            DataOutlineThickness = dataOutlineThickness;
            Data = data;
        }

        #region ..overrides

        public bool Equals(Chart other)
        {
            // Names compare ordinally and case-sensitively, so "Depth" and "depth" differ;
            // Color.Equals also weighs the named state, so Color.Red and Color.FromArgb(255, 255,
            // 0, 0) count as different.
            return ChartType.Equals(other.ChartType) &&
                   (Name == null ? other.Name == null : Name.Equals(other.Name)) &&
                   Title.Equals(other.Title) &&
                   Xaxis.Equals(other.Xaxis) &&
                   Yaxis.Equals(other.Yaxis) &&
                   GridLineColor.Equals(other.GridLineColor) &&
                   DataColor.Equals(other.DataColor) &&
                   DataOutlineColor.Equals(other.DataOutlineColor) &&
                   DataOutlineThickness.Equals(other.DataOutlineThickness) &&
                   (Data == null ? other.Data == null : Data.Equals(other.Data));
        }

        public override bool Equals(object obj)
        {
            // Any argument that is not a Chart, null included, falls to ValueType.Equals, which
            // returns false for a different type.
            return obj is Chart e ? Equals(e) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return ChartType.GetHashCode() ^
                   Name?.GetHashCode() ?? 0 ^
                   Title.GetHashCode() ^
                   Xaxis.GetHashCode() ^
                   Yaxis.GetHashCode() ^
                   GridLineColor.GetHashCode() ^
                   DataColor.GetHashCode() ^
                   DataOutlineColor.GetHashCode() ^
                   DataOutlineThickness.GetHashCode() ^
                   Data?.GetHashCode() ?? 0;
        }
        #endregion
    }
}
