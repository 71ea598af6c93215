// Stand-in for iText's FontProvider (iText is not served here): only the members PdfGenerator calls.
// It keeps the font files it is given; the stand-in HtmlConverter writes its PDF in the standard
// Helvetica font, so the files are not embedded.
using System.Collections.Generic;
using System.IO;

namespace iText.Layout.Font
{
    /// <summary>
    /// The font files offered to the HTML converter.
    /// </summary>
    public class FontProvider
    {
        private readonly List<string> mFontFilePaths = new List<string>();

        /// <summary>
        /// Adds a font file; false when there is no such file.
        /// </summary>
        public bool AddFont(string fontProgram)
        {
            if (!File.Exists(fontProgram))
            {
                return false;
            }

            mFontFilePaths.Add(fontProgram);
            return true;
        }

        /// <summary>
        /// The font files added so far.
        /// </summary>
        public IEnumerable<string> FontFilePaths
        {
            get { return mFontFilePaths; }
        }
    }
}
