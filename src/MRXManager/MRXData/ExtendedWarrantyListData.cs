using System.Collections.Generic;

namespace MRXManager.MRXData
{
    /// <summary>
    /// The signed-in user's extended warranty registrations as they were last read from the web
    /// service, for the extended warranty page of the user account tab.
    /// </summary>
    public class ExtendedWarrantyListData
    {
        #region Properties

        /// <summary>
        /// The one instance the user account tab and its read and registration threads share.
        /// </summary>
        public static ExtendedWarrantyListData Instance { get; } = new ExtendedWarrantyListData();

        /// <summary>
        /// The registrations, in the order the web service lists them.
        /// </summary>
        public List<ExtendedWarrantyListRecord> ExtendedWarrantyList { get; } = new List<ExtendedWarrantyListRecord>();

        #endregion

        #region Constructor

        private ExtendedWarrantyListData()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties the list before a new read.
        /// </summary>
        public void Clear()
        {
            ExtendedWarrantyList.Clear();
        }

        #endregion
    }
}
