using System;
using System.Data;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace MRXDataCollector.MRXDataTable
{
    /// <summary>
    /// One shared table per process, reached only through Instance since the constructor is
    /// private; every caller sees the same DataTable and counts.
    /// </summary>
    public class MRXDataTable
    {
        private static MRXDataTable mInstance;
        public DataTable mDataTable;
        public int mRows;
        public int mColumns;

        /// <summary>
        /// Returns instance of the MRXDataTable.  If the instance doesn't already exist a 
        /// new one is created
        /// </summary>
        public static MRXDataTable Instance
        {
            get
            {
                // The null check and assignment are not locked, so two threads reaching here first
                // could each build an instance.
                if (mInstance == null)
                {
                    mInstance = new MRXDataTable();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Constructor for MRXDataTable object
        /// </summary>
        private MRXDataTable()
        {
            // A failure here is logged rather than thrown, so Instance can still return an object
            // whose mDataTable is null.
            try
            {
                mDataTable = new DataTable();
                mRows = 0;
                mColumns = 0;
            }
            catch (Exception x)
            {
                ExceptionLog.Instance.Write("MRXDataTable.MRXDataTable", x);
            }
        }
    }
}
