/*
 * Orders XmlNode objects ascending by their "name" attribute value, for sorting APIs that take an
 * IComparer.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Rentadex.Bellelor.EventArguments;
using Rentadex.Bellelor.Processing;
using Timer = System.Timers.Timer;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData
{
    public class XMLComparerByNameAscending : IComparer<System.Xml.XmlNode>
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public int Compare(System.Xml.XmlNode firstNode, System.Xml.XmlNode secondNode)
        {
            // Both nodes must carry a "name" attribute, otherwise reading Value throws.
            string x = firstNode.Attributes["name"].Value;
            string y = secondNode.Attributes["name"].Value;

            // Culture-sensitive comparison: "alpha" versus "beta" returns negative, so "alpha"
            // sorts first.
            return x.CompareTo(y);
        }
    }
}
