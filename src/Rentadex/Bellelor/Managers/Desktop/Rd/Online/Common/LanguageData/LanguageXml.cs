/*
 * Mirrors an XML file with a /Fields root that holds a Language node and Field elements, each with
 * a name attribute and a Value child. Read replaces the in-memory list and language from the file.
 * Write pushes them back: it updates fields that already exist, appends the missing ones, and
 * saves in place. Sort works on the file alone, rewriting it with the Field elements ordered by
 * XMLComparerByNameAscending. Each method catches its errors and logs them through ExceptionLog.
 */
namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData
{
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.XPath;

    public class LanguageXml
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Kept in read order followed by Add order; duplicate names are not checked.
        /// </summary>
        private List<LanguageTranslation> mTranslationList;
        private string mszLanguage;

        public LanguageXml()
        {
            this.mszLanguage = string.Empty;
            this.mTranslationList = new List<LanguageTranslation>();
        }

        public void Read(string szFile)
        {
            try
            {
                if (File.Exists(szFile))
                {
                    string valueXPath;
                    string fieldName;

                    // Cleared only when the file exists, so a missing file leaves the earlier list
                    // and language unchanged.
                    this.mTranslationList.Clear();

                    FileStream input = new FileStream(szFile, FileMode.Open, FileAccess.Read);
                    XPathDocument document = new XPathDocument(XmlReader.Create(input, new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null }));

                    XPathNavigator navigator = document.CreateNavigator();
                    // The language is read before any field, so a missing Language node throws
                    // here and the list stays empty.
                    this.mszLanguage = navigator.SelectSingleNode("/Fields/Language").Value;

                    // "//@name" matches every name attribute anywhere in the document, and each
                    // value is then looked up as a Field; if a lookup finds nothing, .Value throws
                    // and the list is left partly filled.
                    XPathExpression expr = navigator.Compile("//@name");
                    XPathNodeIterator iterator = navigator.Select(expr);
                    while (iterator.MoveNext())
                    {
                        fieldName = iterator.Current.Clone().Value;
                        // For a name "Title" this gives /Fields/Field[@name='Title']/Value; if
                        // several Fields share that name, the first Value is taken each time.
                        valueXPath = string.Format("/Fields/Field[@name='{0}']/Value", fieldName);
                        // An element's Value is its concatenated text, so CDATA content comes back
                        // as plain text.
                        string szTag = navigator.SelectSingleNode(valueXPath).Value;
                        this.mTranslationList.Add(new LanguageTranslation(fieldName, szTag));
                    }
                    input.Close();
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageXml.Read", exception);
            }
        }

        /// <summary>
        /// The file must exist and have /Fields/Language with a CDATA first child; Fields in the
        /// file but not in the list are left untouched.
        /// </summary>
        public void Write(string szFile)
        {
            try
            {
                XmlTextReader reader = new XmlTextReader(szFile);
                reader.XmlResolver = null;

                XmlDocument document = new XmlDocument();
                document.Load(reader);
                reader.Close();

                XmlElement documentElement = document.DocumentElement;

                XmlNode fieldsNode = documentElement.SelectSingleNode("/Fields");
                ((XmlCDataSection) documentElement.SelectSingleNode("/Fields/Language").FirstChild).Value = this.Language;
                foreach (LanguageTranslation translation in this.mTranslationList)
                {
                    string valueXPath = string.Format("/Fields/Field[@name='{0}']/Value", translation.Name);
                    // A missing field is built as Field name="..." with a Value holding a CDATA
                    // section, and appended after the existing Fields. For example, two list
                    // entries named "A" with tags "x" then "y": the first pass appends a new Field
                    // with "x", and the second finds it and sets "y".
                    if (documentElement.SelectSingleNode(valueXPath) == null)
                    {
                        XmlElement fieldElement = document.CreateElement("Field");

                        XmlAttribute nameAttribute = document.CreateAttribute("name");
                        nameAttribute.Value = translation.Name;
                        fieldElement.Attributes.Append(nameAttribute);

                        XmlElement valueElement = document.CreateElement("Value");

                        XmlCDataSection section = document.CreateCDataSection(translation.Tag);
                        valueElement.AppendChild(section);
                        fieldElement.AppendChild(valueElement);
                        
                        fieldsNode.AppendChild(fieldElement);
                    }
                    else
                    {
                        ((XmlCDataSection) documentElement.SelectSingleNode(valueXPath).FirstChild).Value = translation.Tag;
                    }
                }

                document.Save(szFile);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageXml.Write", exception);
            }
        }

        /// <summary>
        /// Does not touch the in-memory list, and needs no earlier Read.
        /// </summary>
        public void Sort(string szFile)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            try
            {
                document.Load(szFile);

                XmlDocument sortedDocument = new XmlDocument();
                sortedDocument.XmlResolver = null;
                // A copy is taken: sortedDocument is stripped and refilled, while the original
                // supplies the nodes to sort.
                sortedDocument.LoadXml(document.OuterXml);

                XmlNode fieldsNode = sortedDocument.SelectSingleNode("//Fields");

                List<XmlNode> list;

                // "//Field" is absolute, so every Field in the copy is removed, each from its own
                // parent.
                foreach (XmlNode field in fieldsNode.SelectNodes("//Field"))
                {
                    field.ParentNode.RemoveChild(field);
                }

                // Taken from the untouched original, so the removals above don't affect these
                // nodes.
                XmlNodeList originalFields = document.SelectNodes("//Fields//Field");

                list = new List<XmlNode>();

                foreach (XmlNode field in originalFields)
                {
                    list.Add(field);
                }

                list.Sort(new XMLComparerByNameAscending());

                foreach (XmlNode field in list)
                {
                    // Nodes from another document can't be appended directly, so each is
                    // deep-copied into sortedDocument and then placed under the single Fields node
                    // found earlier.
                    XmlNode importedField = sortedDocument.ImportNode(field, true);
                    fieldsNode.AppendChild(importedField);
                }
                document = null;
                // Overwrites the source file with the sorted copy.
                sortedDocument.Save(szFile);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageXml.Sort", exception);
            }
        }

        public string Language
        {
            get
            {
                return this.mszLanguage;
            }
            set
            {
                this.mszLanguage = value;
            }
        }

        public int TranslationCount
        {
            get
            {
                return this.mTranslationList.Count;
            }
        }

        /// <summary>
        /// nIndex must run from 0 to TranslationCount - 1; anything else makes List throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public LanguageTranslation TranslationAtIndex(int nIndex)
        {
            return this.mTranslationList[nIndex];
        }

        /// <summary>
        /// Appends without checking for an existing Name; Write then updates the same Value node
        /// for each duplicate, so the last one wins.
        /// </summary>
        public void Add(LanguageTranslation translation)
        {
            this.mTranslationList.Add(translation);
        }
    }
}
