/*
 * Holds one text value taken from the CDATA content of the /Fields/Current node of an XML file,
 * and writes a value back into that node. Read loads the file with an XPathDocument into the
 * instance field, and the instance Write puts that field back into the file. The static Write does
 * the same with a value passed in, so it needs no instance. Every method catches its exceptions
 * and passes them to ExceptionLog, so callers never see a failure.
 */
namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData
{
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.XPath;

    public class ControlXml
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Empty after construction, after a failed Read, or when the file is missing; otherwise
        /// holds the text of /Fields/Current.
        /// </summary>
        private string mszCurrent;

        public ControlXml()
        {
            this.mszCurrent = string.Empty;
        }

        public void Read(string szFile)
        {
            try
            {
                // Reset first so that a missing file or a parse error leaves Current empty rather
                // than holding a value from an earlier call.
                this.mszCurrent = string.Empty;
                if (File.Exists(szFile))
                {
                    FileStream input = new FileStream(szFile, FileMode.Open, FileAccess.Read);
                    // DTDs are parsed, but with no XmlResolver no external resource is loaded
                    // while reading.
                    XPathDocument document = new XPathDocument(XmlReader.Create(input, new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null }));
                    XPathNavigator navigator = document.CreateNavigator();
                    // If /Fields/Current is absent, SelectSingleNode returns null and .Value
                    // throws; the catch logs it and Current stays empty.
                    this.mszCurrent = navigator.SelectSingleNode("/Fields/Current").Value;
                    input.Close();
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("ControlXml.Read", exception);
            }
        }

        /// <summary>
        /// The file must already exist and have a /Fields/Current element whose first child is a
        /// CDATA section; otherwise the cast or null access throws, the error is logged and nothing
        /// is saved.
        /// </summary>
        public void Write(string szFile)
        {
            try
            {
                XmlTextReader reader = new XmlTextReader(szFile);
                reader.XmlResolver = null;

                XmlDocument document = new XmlDocument();
                document.Load(reader);
                // Closing the reader releases the file before Save rewrites the same path.
                reader.Close();

                XmlElement documentElement = document.DocumentElement;
                // With no format arguments, string.Format returns the path unchanged.
                string xpath = string.Format("/Fields/Current", new object[0]);
                ((XmlCDataSection) documentElement.SelectSingleNode(xpath).FirstChild).Value = this.mszCurrent;
                document.Save(szFile);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("ControlXml.Write", exception);
            }
        }

        /// <summary>
        /// Same steps as the instance Write, but stores szLanguage instead of the Current field.
        /// </summary>
        public static void Write(string szFile, string szLanguage)
        {
            try
            {
                XmlTextReader reader = new XmlTextReader(szFile);
                reader.XmlResolver = null;

                XmlDocument document = new XmlDocument();
                document.Load(reader);
                reader.Close();

                XmlElement documentElement = document.DocumentElement;
                string xpath = string.Format("/Fields/Current", new object[0]);
                ((XmlCDataSection) documentElement.SelectSingleNode(xpath).FirstChild).Value = szLanguage;
                document.Save(szFile);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("ControlXml.Write", exception);
            }
        }

        public string Current
        {
            get
            {
                return this.mszCurrent;
            }
            set
            {
                this.mszCurrent = value;
            }
        }
    }
}
