/*
 * Immutable set of three colors for the placemark descriptor HTML page: background, field labels
 * and field data. The colors are set once in the constructor, which Json.NET calls on
 * deserialization, and equality and hashing use all three.
 */
using System;
using Newtonsoft.Json;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml.Export
{
    public readonly struct PlacemarkDescriptorFormattingOptions : IEquatable<PlacemarkDescriptorFormattingOptions>
    {
        #region ..equality
        /// <summary>
        /// Compares by value through Equals, so options built separately with the same three colors
        /// are ==.
        /// </summary>
        public static bool operator==(PlacemarkDescriptorFormattingOptions left, PlacemarkDescriptorFormattingOptions right)
        {
            return left.Equals(right);
        }

        public static bool operator!=(PlacemarkDescriptorFormattingOptions left, PlacemarkDescriptorFormattingOptions right)
        {
            return !left.Equals(right);
        }
        #endregion

        #region ..properties
        /// <summary>
        /// The background color of the Placemark descriptor HTML page.
        /// </summary>
        public System.Drawing.Color BackgroundColor { get; }

        /// <summary>
        /// The text color of the Placemark descriptor HTML page report field label.
        /// </summary>
        public System.Drawing.Color DataLabelTextColor { get; }

        /// <summary>
        /// The text color of the Placemark descriptor HTML page report field data.
        /// </summary>
        public System.Drawing.Color DataTextColor { get; }
        #endregion

        #region ..constructor
        /// <summary>
        /// The constructor stores the colors unchanged; a default instance holds Color.Empty for
        /// all three.
        /// </summary>
        [JsonConstructor]
        public PlacemarkDescriptorFormattingOptions(
            System.Drawing.Color backgroundColor,
            System.Drawing.Color dataLabelTextColor,
            System.Drawing.Color dataTextColor)
        {
            BackgroundColor = backgroundColor;
            DataLabelTextColor = dataLabelTextColor;
            DataTextColor = dataTextColor;
        }
        #endregion

        #region ..interface implementations
        public bool Equals(PlacemarkDescriptorFormattingOptions other)
        {
            // Color.Equals weighs the named state as well as the ARGB value, so Color.White and
            // Color.FromArgb(255, 255, 255, 255) count as different here.
            return BackgroundColor.Equals(other.BackgroundColor) &&
                   DataLabelTextColor.Equals(other.DataLabelTextColor) &&
                   DataTextColor.Equals(other.DataTextColor);
        }

        public override bool Equals(object obj)
        {
            return obj is PlacemarkDescriptorFormattingOptions e ? Equals(e) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // XOR ignores order, so swapping the background and data text colors gives the same
            // hash even though Equals calls the two unequal; equal options still always hash
            // alike.
            return BackgroundColor.GetHashCode() ^ DataLabelTextColor.GetHashCode() ^ DataTextColor.GetHashCode();
        }
        #endregion
    }
}
