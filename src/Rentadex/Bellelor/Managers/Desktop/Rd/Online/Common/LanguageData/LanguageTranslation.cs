/*
 * Pairs a Name with a Tag; LanguageXml builds one per Field element, taking Name from its name
 * attribute and Tag from its Value text, and writes them back the same way.
 */
namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData
{
    using System.Reflection;

    public class LanguageTranslation
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private string mszTag;
        private string mszName;

        /// <summary>
        /// Both start as empty strings rather than null, so callers can read them before
        /// assignment.
        /// </summary>
        public LanguageTranslation()
        {
            this.mszName = string.Empty;
            this.mszTag = string.Empty;
        }

        /// <summary>
        /// Values are stored as given, with no null or empty check.
        /// </summary>
        public LanguageTranslation(string szName, string szTag)
        {
            this.mszName = szName;
            this.mszTag = szTag;
        }

        public string Tag
        {
            get
            {
                return this.mszTag;
            }
            set
            {
                this.mszTag = value;
            }
        }

        public string Name
        {
            get
            {
                return this.mszName;
            }
            set
            {
                this.mszName = value;
            }
        }
    }
}
