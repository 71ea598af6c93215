// Stand-in for iText pdfHTML's ConverterProperties (iText is not served here): only the members
// PdfGenerator calls.
using iText.Layout.Font;

namespace iText.Html2pdf
{
    /// <summary>
    /// Settings of one HTML to PDF conversion.
    /// </summary>
    public class ConverterProperties
    {
        /// <summary>
        /// Sets the fonts the conversion may use; returns these properties, as iText's setters do.
        /// </summary>
        public ConverterProperties SetFontProvider(FontProvider fontProvider)
        {
            FontProvider = fontProvider;
            return this;
        }

        public FontProvider FontProvider { get; private set; }
    }
}
