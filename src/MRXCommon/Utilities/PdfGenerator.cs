using System;
using System.IO;
using System.Linq;
using MRXCommon.ExceptionLog;

using iText.Html2pdf;
using iText.Html2pdf.Resolver.Font;
using iText.Layout.Font;


namespace MRXCommon.Utilities
{
    /// <summary>
    /// Offers functinality to generate PDFs
    /// </summary>
    public static class PdfGenerator
    {
        /// <summary>
        /// Saves the PDF.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="resourcesRootDirectory">The resources root directory - to be used to find resources such as CSS files that the html can reference.</param>
        /// <param name="html">The HTML.</param>
        public static void SavePdf(string filePath, string resourcesRootDirectory, string html, ExceptionLog exceptionLog)
        {
            string workingDirectory = Directory.GetCurrentDirectory();
            // Changes the process-wide current directory so that relative paths in the HTML, such
            // as stylesheet links, resolve against the resources folder.
            Directory.SetCurrentDirectory(resourcesRootDirectory);
            try
            {

            // FileMode.Create replaces any existing file at filePath.
            using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
            {
                FontProvider fontProvider = new FontProvider();

                string fontDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                // The extension check ignores case, so both ".ttf" and ".TTF" files are loaded.
                // Other font formats in the folder, such as .otf, are skipped.
                foreach (string fontFilePath in Directory.EnumerateFiles(fontDirectory).Where((fontFilePath) => { return String.Equals(Path.GetExtension(fontFilePath), ".TTF", StringComparison.OrdinalIgnoreCase); }))
                {
                    try
                    {
                        fontProvider.AddFont(fontFilePath);
                    }
                    catch (NullReferenceException exc)
                    {
                        // An exception seems to be occurring in iText when trying to add some font files directly from Windows (in the iText code): NullReferenceException at iText.StyledXmlParser.Css.ResolverCssResourceResolver.RetrieveStream(String path)
                        // This is an as-yet-unresolved bug.
                        // https://learning.itextpdf.com/-/itext-5-amp-7-known-issues

                        exceptionLog.Write("A NullReferenceException occurred in iText when attempting to add the font file of \"" + fontFilePath + "\".  The attempt to add the font will now re-occur (as 2nd attempts have been seen to work where the 1st attempt has failed!).");
                        exceptionLog.Write("Stack Trace:");
                        exceptionLog.Write(exc.StackTrace);
                        // The second AddFont call is made inside the log message, so the retry
                        // always happens. If it throws again, the exception leaves SavePdf.
                        exceptionLog.Write("2nd attempt call to " + nameof(FontProvider) + "." + nameof(fontProvider.AddFont) + " returned " + fontProvider.AddFont(fontFilePath));
                    }
                }


                ConverterProperties converterProperties = new ConverterProperties();
                // Without this provider, the converter would not see the system fonts loaded
                // above.
                converterProperties.SetFontProvider(fontProvider);

                HtmlConverter.ConvertToPdf(html, fileStream, converterProperties);
            }
            }
            finally
            {
                // Puts back the working directory that was saved before the conversion.
                Directory.SetCurrentDirectory(workingDirectory);
            }
        }
    }
}
