/*
 * Groups a transfer mode with three lists (strings, UnitLoggingData and MRXLoggingData) into one
 * container. Its properties hand out the list instances themselves, so callers add to and read
 * from them directly. The constructor and Clear both set the mode to TransferMode.All. Clear
 * empties the existing lists in place rather than replacing them, so references taken earlier also
 * see the reset. A failure in either method is written to ExceptionLog under that method's name
 * and is not rethrown.
 */
using System;
using System.Collections.Generic;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;	  
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXLoggingData; 

namespace MRXManager.MRXData
{        
    public class DataLog
    {
        #region Local Variables

        TransferMode mTransferMode;
        List<string> mMRXDragAndDropList;
        List<UnitLoggingData> mMRXUnitLoggingDataList;
        // New logging mechanism.
        List<MRXLoggingData> mMRXUnitNewLoggingDataList;

        #endregion

        #region Construction

        public DataLog()
        {
            try
            {
                mTransferMode = TransferMode.All;
                mMRXDragAndDropList = new List<string>();
                mMRXUnitLoggingDataList = new List<UnitLoggingData>();
                mMRXUnitNewLoggingDataList = new List<MRXLoggingData>();
            }
            catch (Exception err)
            {
                ExceptionLog.Instance.Write("DataLog.DataLog", err);
            }
        }

        #endregion

        public void Clear()
        {
            try
            {
                mTransferMode = TransferMode.All;
                // Each list is emptied in place, in this order. If a setter stored null, the
                // NullReferenceException stops the remaining steps and is logged, so the lists
                // after the null one keep their items.
                mMRXDragAndDropList.Clear();
                mMRXUnitLoggingDataList.Clear();
                mMRXUnitNewLoggingDataList.Clear();
            }
            catch (Exception err)
            {
                ExceptionLog.Instance.Write("DataLog.Clear", err);
            }
        }

        public TransferMode TransferMode
        {
            get { return mTransferMode; }
            set { mTransferMode = value; }
        }

        public List<string> MRXDragAndDropList
        {
            get { return mMRXDragAndDropList; }
            set { mMRXDragAndDropList = value; }
        }

        public List<UnitLoggingData> MRXUnitLoggingDataList
        {
            get { return mMRXUnitLoggingDataList; }
            set { mMRXUnitLoggingDataList = value; }
        }

        public List<MRXLoggingData> MRXUnitNewLoggingDataList
        {
            get { return mMRXUnitNewLoggingDataList; }
            set { mMRXUnitNewLoggingDataList = value; }
        }
    }
}
