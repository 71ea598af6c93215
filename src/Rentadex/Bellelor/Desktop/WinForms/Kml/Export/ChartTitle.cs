/*
 * Immutable value pairing a chart title's text with its color, built through the constructor
 * (which Json.NET also uses) and compared by value.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml.Export
{
    public readonly struct ChartTitle : IEquatable<ChartTitle>
    {
        #region ..equality

        public static bool operator ==(ChartTitle left, ChartTitle right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ChartTitle left, ChartTitle right)
        {
            return !left.Equals(right);
        }
        #endregion

        public string Text { get; }
        public Color Color { get; }

        [JsonConstructor]
        public ChartTitle(string text, Color color)
        {
            Text = text;
            Color = color;
        }

        #region ..overrides
        public bool Equals(ChartTitle other)
        {
            // A null text matches only a null text; non-null texts compare ordinally and
            // case-sensitively, and the colors must also match.
            return (Text == null ? other.Text == null : Text.Equals(other.Text)) &&
                   Color.Equals(other.Color);
        }

        public override bool Equals(object obj)
        {
            // Arguments that are not a ChartTitle go to ValueType.Equals, which returns false for
            // them.
            return obj is ChartTitle e ? Equals(e) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Text?.GetHashCode() ?? 0 ^ Color.GetHashCode();
        }
        #endregion
    }
}
