using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Xunit;
using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;

namespace MRXManager.Tests.Common
{
    /// <summary>
    /// The calibration certificate's PDF, written from its HTML.
    /// </summary>
    public class PdfGeneratorTests
    {
        [Fact]
        public void SavePdfWritesTheTextOfTheHtml()
        {
            // PdfGenerator offers the fonts of the user's fonts folder, which Mono puts in ~/.fonts
            // and a fresh machine may not have.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Fonts));

            var directory = Path.Combine(Path.GetTempPath(), "PdfGeneratorTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            var pdfFilePath = Path.Combine(directory, "Certificate.pdf");
            var html = "<html><head><title>Certificate</title><style>td { color: red; }</style></head><body>"
                       + "<h1>Calibration Certificate</h1><p>Serial number: RD8200G &amp; 10/ABC-1234</p>"
                       + "<table><tr><td>Frequency</td><td>8 kHz</td></tr></table></body></html>";

            var currentDirectory = Directory.GetCurrentDirectory();
            PdfGenerator.SavePdf(pdfFilePath, directory, html, ExceptionLog.Instance);

            Assert.Equal(currentDirectory, Directory.GetCurrentDirectory());
            var pdf = File.ReadAllBytes(pdfFilePath);
            Assert.Equal("%PDF-", Encoding.ASCII.GetString(pdf, 0, 5));
            Assert.EndsWith("%%EOF\n", Encoding.ASCII.GetString(pdf));

            var text = PdfText(pdfFilePath) ?? Encoding.GetEncoding(1252).GetString(pdf);
            Assert.Contains("Calibration Certificate", text);
            Assert.Contains("Serial number: RD8200G & 10/ABC-1234", text);
            Assert.Contains("Frequency 8 kHz", text);
            Assert.DoesNotContain("color", text);

            Directory.Delete(directory, true);
        }

        /// <summary>
        /// The text pdftotext (poppler-utils) reads from the PDF, or null where it is not installed.
        /// </summary>
        private static string PdfText(string pdfFilePath)
        {
            try
            {
                using (var pdfToText = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdfFilePath + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
                {
                    var text = pdfToText.StandardOutput.ReadToEnd();
                    pdfToText.WaitForExit();
                    return pdfToText.ExitCode == 0 ? text : null;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return null;
            }
        }
    }
}
