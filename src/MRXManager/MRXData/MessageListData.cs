using System.Collections.Generic;

namespace MRXManager.MRXData
{
    /// <summary>
    /// The signed-in user's messages as MessageListReadThread last read them from the web service,
    /// for the user account tab.
    /// </summary>
    public class MessageListData
    {
        #region Properties

        /// <summary>
        /// The one instance the user account tab and its read thread share.
        /// </summary>
        public static MessageListData Instance { get; } = new MessageListData();

        /// <summary>
        /// The messages that are not deleted (closed), in the order the web service lists them.
        /// </summary>
        public List<MessageListRecord> MessageList { get; } = new List<MessageListRecord>();

        /// <summary>
        /// True when the user has deleted messages that can be recovered.
        /// </summary>
        public bool FilesToRecover { get; set; }

        #endregion

        #region Constructor

        private MessageListData()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties the list before a new read; FilesToRecover is left to the read.
        /// </summary>
        public void Clear()
        {
            MessageList.Clear();
        }

        #endregion
    }
}
