using System;
using System.Reflection;

using log4net;

namespace MRXDataCollector.MacroData
{
    public class MacroElement
    {
        # region Fields      

        // logger
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Name of macro
        private string mszName;
        /// <summary>
        /// File associated with the macro.
        /// </summary>
        private string mszFile;

        # endregion

        # region Constructors

        /// <summary>
        /// MacroElement Default constructor
        /// </summary>
        public MacroElement()
        {
            // Both fields start empty rather than null, so Name and File are never null after the
            // default constructor.
            mszName = String.Empty;
            mszFile = String.Empty;
        }

        /// <summary>
        /// MacroElement constructor
        /// </summary>
        /// <param name="szName">macros name</param>
        /// <param name="szFile">file associated with macro</param>
        public MacroElement(String szName, String szFile)
        {
            // Stored as given with no check, so null or duplicate names pass through unchanged.
            mszName = szName;
            mszFile = szFile;
        }

        #endregion

        # region Properties

        /// <summary>
        /// Gets or sets the name of the macro
        /// </summary>
        public String Name
        {
            get { return mszName; }
            set { mszName = value; }
        }

        /// <summary>
        /// Gets or sets the file associated with the macro
        /// </summary>
        public String File
        {
            get { return mszFile; }
            set { mszFile = value; }
        }

        # endregion
    }
}
