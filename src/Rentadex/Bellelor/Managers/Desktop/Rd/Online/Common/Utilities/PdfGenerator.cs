/*
 * Renders an HTML string into a PDF file with iText's HTML converter, after registering every
 * TrueType font found in the Windows fonts folder. The process working directory is switched to
 * the resources root for the conversion and put back afterwards, even when writing fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

using iText.Html2pdf;
using iText.Layout.Font;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities
{
    public static class PdfGenerator
    {
        public static void SavePdf(string filePath, string resourcesRootDirectory, string html, ExceptionLog.ExceptionLog exceptionLog)
        {
            // Saved before the switch so the finally block can restore it; the working directory
            // is shared by the whole process.
            var oldCurrentDirectory = Directory.GetCurrentDirectory();

            Directory.SetCurrentDirectory(resourcesRootDirectory);

            try
            {
            // FileMode.Create overwrites any existing file at filePath.
            using (var targetPdfFileStream = new FileStream(filePath, FileMode.Create))
            {
                var fontProvider = new FontProvider();
                // The extension check is case-insensitive, so both .TTF and .ttf files are loaded;
                // other font formats are skipped.
                foreach (var fontFilePath in Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Fonts)).Where(fontFilePath => String.Equals(Path.GetExtension(fontFilePath), ".TTF", StringComparison.OrdinalIgnoreCase)))
                {
                    try
                    {
                        fontProvider.AddFont(fontFilePath);
                    }
                    catch (NullReferenceException nullReferenceException)
                    {
                        exceptionLog.Write(String.Format(@"A NullReferenceException occurred in iText when attempting to add the font file of ""{0}"".  The attempt to add the font will now re-occur (as 2nd attempts have been seen to work where the 1st attempt has failed!).", fontFilePath));
                        exceptionLog.Write("Stack Trace:");
                        exceptionLog.Write(nullReferenceException.StackTrace);
                        // The retry runs inside the log call; if it throws as well, the exception
                        // leaves SavePdf, the stream is closed and the working directory is
                        // restored.
                        exceptionLog.Write(String.Format("2nd attempt call to {0}.{1} returned {2}", "FontProvider", "AddFont", fontProvider.AddFont(fontFilePath)));
                    }
                }

                var converterProperties = new ConverterProperties();
                converterProperties.SetFontProvider(fontProvider);
                HtmlConverter.ConvertToPdf(html, targetPdfFileStream, converterProperties);
            }
            }
            finally
            {
                //  Reset our current directory
                Directory.SetCurrentDirectory(oldCurrentDirectory);
            }
        }
    }
}
