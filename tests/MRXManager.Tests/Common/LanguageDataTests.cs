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
        private readonly string languagesDirectory = Path.Combine(Path.GetTempPath(), "LanguageDataTests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(languagesDirectory))
            {
                Directory.Delete(languagesDirectory, true);
            }
        }

        private void WriteControl(string language)
        {
            Directory.CreateDirectory(languagesDirectory);
            File.WriteAllText(Path.Combine(languagesDirectory, "Control.xml"), "<Fields><Current><![CDATA[" + language + "]]></Current></Fields>");
        }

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
            Assert.Equal("Export", languageData.GetTagFromName("MRXManager.LanguageForm.MFileExportToolStripMenuItem.Text", "Export"));
        }

        [Fact]
        public void SettingCurrentLanguageSwitchesTheTextsAndWriteXmlKeepsTheChoice()
        {
            WriteControl("English");
            WriteLanguage("English", "MRXManager.Form.Title", "Settings");
            WriteLanguage("German", "MRXManager.Form.Title", "Einstellungen");

            var languageData = new LanguageData(languagesDirectory);
            Assert.Equal("Settings", languageData.GetTagFromName("MRXManager.Form.Title", "?"));

            languageData.CurrentLanguage = "German";
            Assert.Equal("Einstellungen", languageData.GetTagFromName("MRXManager.Form.Title", "?"));

            languageData.WriteXML();
            Assert.Equal("German", new LanguageData(languagesDirectory).CurrentLanguage);
        }

        [Fact]
        public void WithoutControlFileTheTextsInTheCodeAreUsed()
        {
            var languageData = new LanguageData(languagesDirectory);

            Assert.Equal(LanguageData.DefaultLanguage, languageData.CurrentLanguage);
            Assert.Equal(0, languageData.LanguageCount);
            Assert.Equal("Import", languageData.GetTagFromName("MRXManager.LanguageForm.MFileImportToolStripMenuItem.Text", "Import"));
        }

        [Fact]
        public void AnEmptyTranslationFallsBackToTheDefault()
        {
            WriteControl("English");
            WriteLanguage("English", "MRXManager.Form.Title", "");

            Assert.Equal("Title", new LanguageData(languagesDirectory).GetTagFromName("MRXManager.Form.Title", "Title"));
        }

        [Fact]
        public void TheEditorTableIsFilteredByApplicationAndForm()
        {
            WriteControl("English");
            WriteLanguage("English", "MRXManager.SetupForm.A.Text", "a", "MRXManager.MenuForm.B.Text", "b", "RdManagerOnlineUpdater.UpdateManagerForm.C.Text", "c");
            WriteLanguage("German", "MRXManager.SetupForm.A.Text", "ä");

            var languageData = new LanguageData(languagesDirectory);
            languageData.CreateDataTable("MRXManager", "SetupForm");

            Assert.Equal(new[] { "English", "German" }, new[] { languageData.LanguageAtIndex(0), languageData.LanguageAtIndex(1) });
            Assert.Equal(2, languageData.Level1FilterCount);
            Assert.Equal(new[] { "MenuForm", "SetupForm" }, new[] { languageData.Level2FilterAtIndex(0), languageData.Level2FilterAtIndex(1) });
            var row = Assert.Single(languageData.DataTable.Rows.Cast<System.Data.DataRow>());
            Assert.Equal(new object[] { "MRXManager.SetupForm.A.Text", "a", "ä" }, row.ItemArray);
        }

        [Fact]
        public void AnImportedSpreadsheetAddsItsLanguage()
        {
            WriteControl("English");
            WriteLanguage("English", "MRXManager.Form.Title", "Settings");
            var spreadsheet = Path.Combine(languagesDirectory, "languages.xls");

            var editor = new LanguageData(languagesDirectory);
            editor.CreateDataTable("ALL", "ALL");
            editor.DataTable.Columns.Add("Español", typeof(string));
            editor.DataTable.Rows[0]["Español"] = "Configuración";
            editor.WriteXLS(spreadsheet);

            var importer = new LanguageData(languagesDirectory);
            importer.ReadXLS(spreadsheet);
            importer.WriteXML();
            importer.CurrentLanguage = "Español";

            Assert.Equal("Configuración", importer.GetTagFromName("MRXManager.Form.Title", "Settings"));
            Assert.Equal(2, importer.LanguageCount);
        }
    }
}
