/*
 * Orders XML nodes ascending by the text of their name attribute, as an IComparer<XmlNode> for
 * sorting.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace MRXCommon
{
    namespace LanguageData
    {
        #region Xml node comparers

        #region "Language file XmlNodes" comparers

        public class XMLComparerByNameAscending : IComparer<XmlNode>
        {

            private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

            public int Compare(XmlNode firstNode, XmlNode secondNode)
            {
                // A node without a name attribute makes this throw instead of sorting.
                string firstdata = ((XmlNode)firstNode).Attributes["name"].Value;
                string seconddata = ((XmlNode)secondNode).Attributes["name"].Value;
                // CompareTo compares by the current culture, not ordinally, so "apple" sorts
                // before "Banana".
                return firstdata.CompareTo(seconddata);
            }
        }
        #endregion 
        #endregion
    }
}
