// Stand-in for iText's FontProvider (iText is not served here): only the members PdfGenerator calls.
// It checks the font files it is given; the stand-in HtmlConverter writes its PDF in the standard
// Helvetica font, so the files are not embedded.
using System.IO;

namespace iText.Layout.Font
{
    /// <summary>
    /// The font files offered to the HTML converter.
    /// </summary>
    public class FontProvider
    {
        /// <summary>
        /// Adds a font file; false when there is no such file.
        /// </summary>
        public bool AddFont(string fontProgram)
        {
            return File.Exists(fontProgram);
        }
    }
}
