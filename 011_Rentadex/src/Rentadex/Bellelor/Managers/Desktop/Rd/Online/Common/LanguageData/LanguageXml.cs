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
                    string str;
                    string str2;

                    // Cleared only when the file exists, so a missing file keeps the previous
                    // entries.
                    this.mTranslationList.Clear();

                    FileStream input = new FileStream(szFile, FileMode.Open, FileAccess.Read);
                    XPathDocument document = new XPathDocument(XmlReader.Create(input, new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null }));

                    XPathNavigator navigator = document.CreateNavigator();
                    this.mszLanguage = navigator.SelectSingleNode("/Fields/Language").Value;

                    // Matches every name attribute anywhere in the document, not only on Field
                    // elements.
                    XPathExpression expr = navigator.Compile("//@name");
                    XPathNodeIterator iterator = navigator.Select(expr);
                    while (iterator.MoveNext())
                    {
                        str2 = iterator.Current.Clone().Value;
                        // The name is inserted between single quotes, so a name with a quote
                        // breaks the XPath and aborts the read partway, leaving the entries added
                        // so far.
                        str = string.Format("/Fields/Field[@name='{0}']/Value", str2);
                        // With duplicate names each lookup returns the first match, so every
                        // duplicate gets the first one's value.
                        string szTag = navigator.SelectSingleNode(str).Value;
                        this.mTranslationList.Add(new LanguageTranslation(str2, szTag));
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
        /// The file must already exist with a Language CDATA child; entries missing from the file
        /// are appended and existing ones are overwritten in place.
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

                XmlNode node = documentElement.SelectSingleNode("/Fields");
                ((XmlCDataSection) documentElement.SelectSingleNode("/Fields/Language").FirstChild).Value = this.Language;
                foreach (LanguageTranslation translation in this.mTranslationList)
                {
                    string str = string.Format("/Fields/Field[@name='{0}']/Value", translation.Name);
                    // Creates a new Field only when no matching Value exists, so repeated writes
                    // never duplicate entries.
                    if (documentElement.SelectSingleNode(str) == null)
                    {
                        XmlElement newChild = document.CreateElement("Field");

                        XmlAttribute node2 = document.CreateAttribute("name");
                        node2.Value = translation.Name;
                        newChild.Attributes.Append(node2);

                        XmlElement element2 = document.CreateElement("Value");

                        XmlCDataSection section = document.CreateCDataSection(translation.Tag);
                        element2.AppendChild(section);
                        newChild.AppendChild(element2);
                        
                        node.AppendChild(newChild);
                    }
                    else
                    {
                        ((XmlCDataSection) documentElement.SelectSingleNode(str).FirstChild).Value = translation.Tag;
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
        /// Rewrites the file with its Field elements ordered by name, keeping all other content.
        /// </summary>
        public void Sort(string szFile)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            try
            {
                document.Load(szFile);

                XmlDocument document2 = new XmlDocument();
                document2.XmlResolver = null;
                // Two copies are taken: document2 is stripped and refilled, while the original
                // supplies the nodes to sort.
                document2.LoadXml(document.OuterXml);

                XmlDocument document3 = new XmlDocument();
                document3.XmlResolver = null;
                document3.LoadXml(document.OuterXml);

                XmlNode node = document2.SelectSingleNode("//Fields");

                List<XmlNode> list;

                // Removes every Field from the copy so the sorted ones can be appended back
                // without duplicates.
                foreach (XmlNode node2 in node.SelectNodes("//Field"))
                {
                    node2.ParentNode.RemoveChild(node2);
                }

                XmlNodeList list2 = document.SelectNodes("//Fields//Field");

                list = new List<XmlNode>();

                foreach (XmlNode node3 in list2)
                {
                    list.Add(node3);
                }

                // The comparer decides the order; List.Sort is not stable, so the order among
                // equal names may change.
                list.Sort(new XMLComparerByNameAscending());

                foreach (XmlNode node4 in list)
                {
                    // Nodes come from another document and must be imported before they can be
                    // appended.
                    XmlNode newChild = document2.ImportNode(node4, true);
                    node.AppendChild(newChild);
                }
                document = null;
                document2.Save(szFile);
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
        /// Throws ArgumentOutOfRangeException outside 0 to TranslationCount minus 1.
        /// </summary>
        public LanguageTranslation TranslationAtIndex(int nIndex)
        {
            return this.mTranslationList[nIndex];
        }

        public void Add(LanguageTranslation translation)
        {
            this.mTranslationList.Add(translation);
        }
    }
}
