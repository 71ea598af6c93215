using System;
using System.IO;
using System.Linq;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Xunit;

namespace MRXManager.Tests.Common
{
    /// <summary>
    /// LanguageData over a languages folder that each test fills in a temporary directory.
    /// </summary>
    public class LanguageDataTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a folder of its own, which
        /// Dispose removes.
        /// </summary>
        private readonly string languagesDirectory = Path.Combine(Path.GetTempPath(), "LanguageDataTests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // A test that writes no files leaves no folder to delete.
            if (Directory.Exists(languagesDirectory))
            {
                Directory.Delete(languagesDirectory, true);
            }
        }

        private void WriteControl(string language)
        {
            Directory.CreateDirectory(languagesDirectory);
            // Control.xml names the current language in its Current element.
            File.WriteAllText(Path.Combine(languagesDirectory, "Control.xml"), "<Fields><Current><![CDATA[" + language + "]]></Current></Fields>");
        }

        /// <summary>
        /// The arguments alternate name and text. Each language's Language.xml sits in a folder
        /// named after that language.
        /// </summary>
        private void WriteLanguage(string language, params string[] nameAndTextPairs)
        {
            var fields = string.Empty;
            for (var i = 0; i < nameAndTextPairs.Length; i += 2)
            {
                fields += "<Field name=\"" + nameAndTextPairs[i] + "\"><Value><![CDATA[" + nameAndTextPairs[i + 1] + "]]></Value></Field>";
            }

            Directory.CreateDirectory(Path.Combine(languagesDirectory, language));
            File.WriteAllText(Path.Combine(languagesDirectory, language, "Language.xml"), "<Fields><Language><![CDATA[" + language + "]]></Language>" + fields + "</Fields>");
        }

        [Fact]
        public void GetTagFromNameGivesTheTranslationOrTheDefault()
        {
            WriteControl("French");
            WriteLanguage("French", "MRXManager.LanguageForm.MFileImportToolStripMenuItem.Text", "Importer");

            var languageData = new LanguageData(languagesDirectory);

            Assert.Equal("French", languageData.CurrentLanguage);
            Assert.Equal("Importer", languageData.GetTagFromName("MRXManager.LanguageForm.MFileImportToolStripMenuItem.Text", "Import"));
            // A name missing from the language file gives the default that was passed in.
            Assert.Equal("Export", languageData.GetTagFromName("MRXManager.LanguageForm.MFileExportToolStripMenuItem.Text", "Export"));
        }

        [Fact]
        public void WithoutControlFileTheTextsInTheCodeAreUsed()
        {
            // The folder does not exist at all here.
            var languageData = new LanguageData(languagesDirectory);

            Assert.Equal(LanguageData.DefaultLanguage, languageData.CurrentLanguage);
            Assert.Equal(0, languageData.LanguageCount);
            Assert.Equal("Import", languageData.GetTagFromName("MRXManager.LanguageForm.MFileImportToolStripMenuItem.Text", "Import"));
        }

        [Fact]
        public void AnEmptyTranslationFallsBackToTheDefault()
        {
            WriteControl("English");
            // An empty translation counts as missing.
            WriteLanguage("English", "MRXManager.Form.Title", "");

            Assert.Equal("Title", new LanguageData(languagesDirectory).GetTagFromName("MRXManager.Form.Title", "Title"));
        }
    }
}
