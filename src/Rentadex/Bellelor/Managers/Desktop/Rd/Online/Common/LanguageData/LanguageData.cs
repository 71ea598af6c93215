namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData
{
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The translations of the interface texts. A languages folder holds Control.xml, which names
    /// the current language, and one folder per language (its name is the language's name) with
    /// the translations in Language.xml and the flag shown for it in Flag.bmp:
    /// <code>
    /// Languages\Control.xml            &lt;Fields&gt;&lt;Current&gt;&lt;![CDATA[English]]&gt;&lt;/Current&gt;&lt;/Fields&gt;
    /// Languages\English\Language.xml   &lt;Fields&gt;&lt;Language&gt;&lt;![CDATA[English]]&gt;&lt;/Language&gt;&lt;Field name="MRXManager.Form.Control.Text"&gt;&lt;Value&gt;&lt;![CDATA[...]]&gt;&lt;/Value&gt;&lt;/Field&gt;...&lt;/Fields&gt;
    /// Languages\English\Flag.bmp
    /// </code>
    /// Tag names read "Application.Form.Control.Property"; the language editor filters them by
    /// their first part (level 1) and second part (level 2).
    /// </summary>
    public class LanguageData
    {
        /// <summary>
        /// The language used when Control.xml is missing or names none; the texts in the code are
        /// in this language.
        /// </summary>
        public const string DefaultLanguage = "English";

        /// <summary>
        /// The editor's filter value that matches every tag.
        /// </summary>
        private const string mszAllFilter = "ALL";
        private const string mszNameColumn = "Name";
        private const string mszControlFileName = "Control.xml";
        private const string mszLanguageFileName = "Language.xml";

        /// <summary>
        /// Lazy, so threads that ask for the instance together share one: the language editor
        /// builds its table on a worker while its please-wait form reads a text.
        /// </summary>
        private static readonly Lazy<LanguageData> mInstance = new Lazy<LanguageData>(() => new LanguageData(Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), "Languages")));

        private readonly string mszLanguagesDirectory;
        private string mszCurrentLanguage;
        /// <summary>
        /// The current language's texts by tag name. Replaced whole, never changed in place, so
        /// threads may look texts up while the language changes.
        /// </summary>
        private Dictionary<string, string> mTranslations;
        private List<string> mLanguages;
        private List<string> mLevel1Filters;
        private List<string> mLevel2Filters;
        private DataTable mDataTable;

        /// <summary>
        /// The program's translations, from the Languages folder of the program data that
        /// MRXRegistry.Create mirrors from the installed copy. The language buttons
        /// (LanguageControl) and the agreement prompts use the same folder. Created on first use.
        /// </summary>
        public static LanguageData Instance => mInstance.Value;

        /// <summary>
        /// Reads the languages kept in the given folder and the texts of the one Control.xml
        /// names. A missing folder or file leaves every text at its default.
        /// </summary>
        public LanguageData(string szLanguagesDirectory)
        {
            mszLanguagesDirectory = szLanguagesDirectory;
            mTranslations = new Dictionary<string, string>();
            mLanguages = new List<string>();
            mLevel1Filters = new List<string>();
            mLevel2Filters = new List<string>();
            mDataTable = new DataTable();
            mszCurrentLanguage = DefaultLanguage;

            try
            {
                ControlXml controlXml = new ControlXml();
                controlXml.Read(ControlFilePath);
                if (!string.IsNullOrEmpty(controlXml.Current))
                {
                    mszCurrentLanguage = controlXml.Current;
                }

                ReadLanguages();
                mTranslations = ReadTranslations(mszCurrentLanguage);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageData.LanguageData", exception);
            }
        }

        #region Files

        private string ControlFilePath => Path.Combine(mszLanguagesDirectory, mszControlFileName);

        private string GetLanguageFilePath(string szLanguage) => Path.Combine(mszLanguagesDirectory, szLanguage, mszLanguageFileName);

        /// <summary>
        /// Every folder in the languages folder is a language, in name order.
        /// </summary>
        private void ReadLanguages()
        {
            mLanguages = Directory.Exists(mszLanguagesDirectory)
                ? Directory.GetDirectories(mszLanguagesDirectory).Select(Path.GetFileName).OrderBy(szLanguage => szLanguage, StringComparer.OrdinalIgnoreCase).ToList()
                : new List<string>();
        }

        /// <summary>
        /// A language's texts by tag name; empty when the language has no file. With a tag listed
        /// twice the first one counts, as in LanguageXml.
        /// </summary>
        private Dictionary<string, string> ReadTranslations(string szLanguage)
        {
            Dictionary<string, string> translations = new Dictionary<string, string>();

            LanguageXml languageXml = new LanguageXml();
            languageXml.Read(GetLanguageFilePath(szLanguage));

            for (int i = 0; i < languageXml.TranslationCount; i++)
            {
                LanguageTranslation translation = languageXml.TranslationAtIndex(i);
                if (translation.Name != null && !translations.ContainsKey(translation.Name))
                {
                    translations.Add(translation.Name, translation.Tag);
                }
            }

            return translations;
        }

        /// <summary>
        /// ControlXml and LanguageXml only change files that exist, so new ones start from these
        /// skeletons with the CDATA sections they write into.
        /// </summary>
        private static void CreateFileIfMissing(string szFile, string szElementName, string szValue)
        {
            if (!File.Exists(szFile))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(szFile));
                new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("Fields", new System.Xml.Linq.XElement(szElementName, new System.Xml.Linq.XCData(szValue)))).Save(szFile);
            }
        }

        #endregion

        #region Translations

        /// <summary>
        /// The current language's text for a tag, for example
        /// GetTagFromName("MRXManager.LanguageForm.MFileImportToolStripMenuItem.Text", "Import").
        /// The default text is returned when the language has no text, or an empty one, for the
        /// tag.
        /// </summary>
        public string GetTagFromName(string szName, string szDefault)
        {
            string szText;
            return szName != null && mTranslations.TryGetValue(szName, out szText) && !string.IsNullOrEmpty(szText) ? szText : szDefault;
        }

        /// <summary>
        /// The language the texts are in: a language folder's name. Setting it reads that
        /// language's texts; WriteXML stores the choice in Control.xml.
        /// </summary>
        public string CurrentLanguage
        {
            get
            {
                return mszCurrentLanguage;
            }
            set
            {
                try
                {
                    mTranslations = ReadTranslations(value);
                    mszCurrentLanguage = value;
                }
                catch (Exception exception)
                {
                    ExceptionLog.Instance.Write("LanguageData.CurrentLanguage", exception);
                }
            }
        }

        #endregion

        #region Language editor

        /// <summary>
        /// The editor's table: a Name column with each tag name and one column per language with
        /// its text, empty where the language has none.
        /// </summary>
        public DataTable DataTable
        {
            get
            {
                return mDataTable;
            }
            set
            {
                mDataTable = value;
            }
        }

        public int LanguageCount => mLanguages.Count;

        public string LanguageAtIndex(int nIndex)
        {
            return mLanguages[nIndex];
        }

        /// <summary>
        /// The applications (first parts of the tag names) found by CreateDataTable.
        /// </summary>
        public int Level1FilterCount => mLevel1Filters.Count;

        public string Level1FilterAtIndex(int nIndex)
        {
            return mLevel1Filters[nIndex];
        }

        /// <summary>
        /// The forms (second parts of the tag names) of the application chosen last.
        /// </summary>
        public int Level2FilterCount => mLevel2Filters.Count;

        public string Level2FilterAtIndex(int nIndex)
        {
            return mLevel2Filters[nIndex];
        }

        private static string GetNamePart(string szName, int nPart)
        {
            string[] szParts = szName.Split('.');
            return nPart < szParts.Length ? szParts[nPart] : string.Empty;
        }

        private static bool IsFilterMatch(string szFilter, string szValue)
        {
            return string.Equals(szFilter, mszAllFilter, StringComparison.OrdinalIgnoreCase) || string.Equals(szFilter, szValue, StringComparison.Ordinal);
        }

        /// <summary>
        /// Every language's texts by language.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> ReadAllTranslations()
        {
            ReadLanguages();
            return mLanguages.ToDictionary(szLanguage => szLanguage, ReadTranslations);
        }

        /// <summary>
        /// Lists the forms of one application ("ALL" lists none, as every form is shown then).
        /// </summary>
        public void CreateLevel2Filter(string szLevel1Filter)
        {
            try
            {
                mLevel2Filters = CreateLevel2Filter(ReadAllTranslations().Values.SelectMany(translations => translations.Keys), szLevel1Filter);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageData.CreateLevel2Filter", exception);
            }
        }

        private static List<string> CreateLevel2Filter(IEnumerable<string> names, string szLevel1Filter)
        {
            if (string.Equals(szLevel1Filter, mszAllFilter, StringComparison.OrdinalIgnoreCase))
            {
                return new List<string>();
            }

            return names.Where(szName => string.Equals(GetNamePart(szName, 0), szLevel1Filter, StringComparison.Ordinal))
                        .Select(szName => GetNamePart(szName, 1))
                        .Distinct()
                        .OrderBy(szForm => szForm, StringComparer.Ordinal)
                        .ToList();
        }

        /// <summary>
        /// Builds the editor's table from the language files, with the tags whose application and
        /// form match the filters ("ALL" matches any), and the language and filter lists.
        /// </summary>
        public void CreateDataTable(string szLevel1Filter, string szLevel2Filter)
        {
            try
            {
                Dictionary<string, Dictionary<string, string>> allTranslations = ReadAllTranslations();
                List<string> names = allTranslations.Values.SelectMany(translations => translations.Keys).Distinct().OrderBy(szName => szName, StringComparer.Ordinal).ToList();

                DataTable dataTable = new DataTable("Languages");
                dataTable.Columns.Add(mszNameColumn, typeof(string));
                foreach (string szLanguage in mLanguages)
                {
                    dataTable.Columns.Add(szLanguage, typeof(string));
                }

                foreach (string szName in names.Where(szName => IsFilterMatch(szLevel1Filter, GetNamePart(szName, 0)) && IsFilterMatch(szLevel2Filter, GetNamePart(szName, 1))))
                {
                    DataRow row = dataTable.NewRow();
                    row[mszNameColumn] = szName;
                    foreach (string szLanguage in mLanguages)
                    {
                        string szText;
                        row[szLanguage] = allTranslations[szLanguage].TryGetValue(szName, out szText) ? szText : string.Empty;
                    }
                    dataTable.Rows.Add(row);
                }

                mLevel1Filters = names.Select(szName => GetNamePart(szName, 0)).Distinct().OrderBy(szApplication => szApplication, StringComparer.Ordinal).ToList();
                mLevel2Filters = CreateLevel2Filter(names, szLevel1Filter);
                mDataTable = dataTable;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageData.CreateDataTable", exception);
            }
        }

        /// <summary>
        /// Stores the current language in Control.xml and the table's texts in each language's
        /// file, adding a language's folder and file when the table brings a new one. Empty cells
        /// are not written, so they keep the file's text. The current language's texts are then
        /// read again.
        /// </summary>
        public void WriteXML()
        {
            try
            {
                CreateFileIfMissing(ControlFilePath, "Current", mszCurrentLanguage);
                ControlXml.Write(ControlFilePath, mszCurrentLanguage);

                foreach (DataColumn column in mDataTable.Columns.Cast<DataColumn>().Where(column => column.ColumnName != mszNameColumn))
                {
                    string szLanguage = column.ColumnName;
                    string szFile = GetLanguageFilePath(szLanguage);
                    CreateFileIfMissing(szFile, "Language", szLanguage);

                    LanguageXml languageXml = new LanguageXml();
                    languageXml.Language = szLanguage;
                    foreach (DataRow row in mDataTable.Rows)
                    {
                        string szName = row[mszNameColumn] as string;
                        string szText = row[column] as string;
                        if (!string.IsNullOrEmpty(szName) && !string.IsNullOrEmpty(szText))
                        {
                            languageXml.Add(new LanguageTranslation(szName, szText));
                        }
                    }
                    languageXml.Write(szFile);
                    languageXml.Sort(szFile);
                }

                ReadLanguages();
                mTranslations = ReadTranslations(mszCurrentLanguage);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageData.WriteXML", exception);
            }
        }

        /// <summary>
        /// Takes the table from the first sheet of an .xls file: its first row names the columns
        /// (Name and the languages), each further row is a tag and its texts. WriteXML stores it.
        /// </summary>
        public void ReadXLS(string szFile)
        {
            try
            {
                using (FileStream stream = new FileStream(szFile, FileMode.Open, FileAccess.Read))
                {
                    IWorkbook workbook = new HSSFWorkbook(stream);
                    ISheet sheet = workbook.GetSheetAt(0);
                    DataFormatter formatter = new DataFormatter();

                    IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
                    DataTable dataTable = new DataTable("Languages");
                    for (int nCell = 0; nCell < headerRow.LastCellNum; nCell++)
                    {
                        dataTable.Columns.Add(formatter.FormatCellValue(headerRow.GetCell(nCell)), typeof(string));
                    }

                    for (int nRow = sheet.FirstRowNum + 1; nRow <= sheet.LastRowNum; nRow++)
                    {
                        IRow sheetRow = sheet.GetRow(nRow);
                        if (sheetRow == null)
                        {
                            continue;
                        }

                        DataRow row = dataTable.NewRow();
                        for (int nCell = 0; nCell < dataTable.Columns.Count; nCell++)
                        {
                            row[nCell] = formatter.FormatCellValue(sheetRow.GetCell(nCell));
                        }
                        dataTable.Rows.Add(row);
                    }

                    mDataTable = dataTable;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageData.ReadXLS", exception);
            }
        }

        /// <summary>
        /// Writes the table to an .xls file in the layout ReadXLS reads: a header row, then one
        /// row per tag.
        /// </summary>
        public void WriteXLS(string szFile)
        {
            try
            {
                IWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Languages");

                IRow headerRow = sheet.CreateRow(0);
                for (int nColumn = 0; nColumn < mDataTable.Columns.Count; nColumn++)
                {
                    headerRow.CreateCell(nColumn).SetCellValue(mDataTable.Columns[nColumn].ColumnName);
                }

                for (int nRow = 0; nRow < mDataTable.Rows.Count; nRow++)
                {
                    IRow sheetRow = sheet.CreateRow(nRow + 1);
                    for (int nColumn = 0; nColumn < mDataTable.Columns.Count; nColumn++)
                    {
                        sheetRow.CreateCell(nColumn).SetCellValue(Convert.ToString(mDataTable.Rows[nRow][nColumn]));
                    }
                }

                using (FileStream stream = new FileStream(szFile, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(stream);
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageData.WriteXLS", exception);
            }
        }

        #endregion
    }
}
