// Stand-in for iText pdfHTML's HtmlConverter (iText is not served here, and no served package renders
// HTML to PDF): only the member PdfGenerator calls. It writes a plain PDF of the HTML's text - the
// text of the body, one line for each paragraph, heading, list item or table row, in 10 pt
// Helvetica on A4 pages - without the HTML's layout, styles or images.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace iText.Html2pdf
{
    /// <summary>
    /// Converts HTML to PDF.
    /// </summary>
    public static class HtmlConverter
    {
        private const int PageWidth = 595;
        private const int PageHeight = 842;
        private const int Margin = 50;
        private const int FontSize = 10;
        private const int Leading = 12;
        private const int LinesPerPage = (PageHeight - 2 * Margin) / Leading;

        /// <summary>
        /// Roughly what fits across the page in 10 pt Helvetica, whose characters average half a
        /// point size in width.
        /// </summary>
        private const int CharactersPerLine = (PageWidth - 2 * Margin) * 2 / FontSize;

        /// <summary>
        /// The text is written in Helvetica, one of the fonts every PDF reader has, so none of the
        /// provider's fonts is embedded. The stream is left open.
        /// </summary>
        public static void ConvertToPdf(string html, Stream pdfStream, ConverterProperties converterProperties)
        {
            var pages = GetTextLines(html)
                .SelectMany(line => WrapLine(line))
                .Select((line, index) => new { line, index })
                .GroupBy(indexedLine => indexedLine.index / LinesPerPage, indexedLine => indexedLine.line)
                .Select(page => page.ToList())
                .ToList();

            if (pages.Count == 0)
            {
                pages.Add(new List<string>());
            }

            WritePdf(pages, pdfStream);
        }

        /// <summary>
        /// The text of the HTML's body, a line for each block element; markup, styles and scripts
        /// dropped, entities decoded and runs of white space closed up.
        /// </summary>
        private static IEnumerable<string> GetTextLines(string html)
        {
            var text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<!--.*?-->", string.Empty, RegexOptions.Singleline);
            text = Regex.Replace(text, @"<\s*br\s*/?\s*>|</\s*(p|div|tr|li|h[1-6]|table|title)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</\s*(td|th)\s*>", " ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);

            return text
                .Split('\n')
                .Select(line => Regex.Replace(WebUtility.HtmlDecode(line), @"\s+", " ").Trim())
                .Where(line => line.Length > 0);
        }

        /// <summary>
        /// Breaks a line at spaces so each part fits across the page; a word longer than a line is
        /// cut.
        /// </summary>
        private static IEnumerable<string> WrapLine(string line)
        {
            var currentLine = new StringBuilder();

            foreach (var word in line.Split(' '))
            {
                if (currentLine.Length > 0 && currentLine.Length + 1 + word.Length > CharactersPerLine)
                {
                    yield return currentLine.ToString();
                    currentLine.Clear();
                }

                if (currentLine.Length > 0)
                {
                    currentLine.Append(' ');
                }
                currentLine.Append(word);

                while (currentLine.Length > CharactersPerLine)
                {
                    yield return currentLine.ToString(0, CharactersPerLine);
                    currentLine.Remove(0, CharactersPerLine);
                }
            }

            if (currentLine.Length > 0)
            {
                yield return currentLine.ToString();
            }
        }

        /// <summary>
        /// Writes a PDF 1.4 file: the catalog, the page tree, the font, then a page and its
        /// (uncompressed) content stream for each page, and the cross-reference table.
        /// </summary>
        private static void WritePdf(IList<List<string>> pages, Stream pdfStream)
        {
            // Windows-1252 is the WinAnsiEncoding the font is declared with; characters it lacks
            // become '?'.
            var encoding = Encoding.GetEncoding(1252);
            var objects = new List<byte[]>();
            var pageObjectNumbers = Enumerable.Range(0, pages.Count).Select(pageIndex => 4 + 2 * pageIndex).ToList();

            objects.Add(encoding.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(encoding.GetBytes(string.Format(CultureInfo.InvariantCulture, "<< /Type /Pages /Kids [{0}] /Count {1} >>",
                string.Join(" ", pageObjectNumbers.Select(pageObjectNumber => pageObjectNumber + " 0 R")), pages.Count)));
            objects.Add(encoding.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));

            foreach (var page in pages)
            {
                var contentObjectNumber = objects.Count + 2;

                var content = new StringBuilder();
                content.AppendFormat(CultureInfo.InvariantCulture, "BT\n/F1 {0} Tf\n{1} TL\n{2} {3} Td\n", FontSize, Leading, Margin, PageHeight - Margin - FontSize);
                foreach (var line in page)
                {
                    content.Append('(').Append(line.Replace(@"\", @"\\").Replace("(", @"\(").Replace(")", @"\)")).Append(") Tj T*\n");
                }
                content.Append("ET");
                var contentBytes = encoding.GetBytes(content.ToString());

                objects.Add(encoding.GetBytes(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    PageWidth, PageHeight, contentObjectNumber)));
                objects.Add(encoding.GetBytes(string.Format(CultureInfo.InvariantCulture, "<< /Length {0} >>\nstream\n", contentBytes.Length))
                    .Concat(contentBytes)
                    .Concat(encoding.GetBytes("\nendstream"))
                    .ToArray());
            }

            var offsets = new List<long>();
            long position = 0;

            void Write(byte[] bytes)
            {
                pdfStream.Write(bytes, 0, bytes.Length);
                position += bytes.Length;
            }

            Write(encoding.GetBytes("%PDF-1.4\n"));
            for (var objectIndex = 0; objectIndex < objects.Count; objectIndex++)
            {
                offsets.Add(position);
                Write(encoding.GetBytes(string.Format(CultureInfo.InvariantCulture, "{0} 0 obj\n", objectIndex + 1)));
                Write(objects[objectIndex]);
                Write(encoding.GetBytes("\nendobj\n"));
            }

            var crossReferenceOffset = position;
            var crossReference = new StringBuilder();
            crossReference.AppendFormat(CultureInfo.InvariantCulture, "xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
            foreach (var offset in offsets)
            {
                crossReference.AppendFormat(CultureInfo.InvariantCulture, "{0:D10} 00000 n \n", offset);
            }
            crossReference.AppendFormat(CultureInfo.InvariantCulture, "trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, crossReferenceOffset);
            Write(encoding.GetBytes(crossReference.ToString()));

            pdfStream.Flush();
        }
    }
}
