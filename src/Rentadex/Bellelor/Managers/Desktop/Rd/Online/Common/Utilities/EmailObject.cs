/*
 * Holds the parts of one mail message (server, recipient, sender, subject, body and attachment) as
 * plain strings that callers fill in and read back. Nothing here sends mail or checks the values;
 * the class only carries them between the code that builds a message and the code that uses it.
 */
#region Using

using System.Reflection;
using System.Windows.Forms;


using log4net;

#endregion

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities
{
    public class EmailObject
    {
        #region Attributes
        /// <summary>
        /// One logger per class, named after the declaring type, which reflection finds when the
        /// type is first initialised.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        private string mszMailServer;
        private string mszTo;
        private string mszFrom;
        private string mszSubject;
        private string mszBody;
        private string mszAttachment;

        #endregion Attributes

        #region Constructors
        /// <summary>
        /// Starts every field as an empty string, so the getters return non-null values until a
        /// caller assigns null.
        /// </summary>
        public EmailObject()
        {
            mszMailServer = string.Empty;
            mszTo = string.Empty;
            mszFrom = string.Empty;
            mszSubject = string.Empty;
            mszBody = string.Empty;
            mszAttachment = string.Empty;
        } //END EmailObject
        
        /// <summary>
        /// Stores each argument exactly as given, with no trimming or validation; null arguments
        /// stay null.
        /// </summary>
        public EmailObject(string szMailServer,
            string szTo,
            string szFrom,
            string szSubject,
            string szBody,
            string szAttachment)
        {
            mszMailServer = szMailServer;
            mszTo = szTo;
            mszFrom = szFrom;
            mszSubject = szSubject;
            mszBody = szBody;
            mszAttachment = szAttachment;
        } //END EmailObject

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Each property reads and writes its backing field directly, so a value that is set is
        /// returned unchanged.
        /// </summary>
        public string MailServer
        {
            get
            {
                return mszMailServer;
            }
            set
            {
                mszMailServer = value;
            }
        } //END MailServer

        public string To
        {
            get
            {
                return mszTo;
            }
            set
            {
                mszTo = value;
            }
        } //END To

        public string From
        {
            get
            {
                return mszFrom;
            }
            set
            {
                mszFrom = value;
            }
        } //END From

        public string Subject
        {
            get
            {
                return mszSubject;
            }
            set
            {
                mszSubject = value;
            }
        } //END Subject

        public string Body
        {
            get
            {
                return mszBody;
            }
            set
            {
                mszBody = value;
            }
        } //END Body

        public string Attachment
        {
            get
            {
                return mszAttachment;
            }
            set
            {
                mszAttachment = value;
            }
        } //END Attachment

        #endregion Properties
    } //END EmailObject
} //END Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities
