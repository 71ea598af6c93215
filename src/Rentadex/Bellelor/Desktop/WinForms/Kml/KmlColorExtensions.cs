using System.Drawing;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// Colour conversions for KML documents.
    /// </summary>
    public static class KmlColorExtensions
    {
        /// <summary>
        /// KML writes a colour as eight hexadecimal digits in the order alpha, blue, green, red
        /// (aabbggrr), so opaque red is "ff0000ff" and opaque blue is "ffff0000".
        /// </summary>
        public static string ToKmlHexadecimalColorString(this Color color)
        {
            return $"{color.A:x2}{color.B:x2}{color.G:x2}{color.R:x2}";
        }
    }
}
