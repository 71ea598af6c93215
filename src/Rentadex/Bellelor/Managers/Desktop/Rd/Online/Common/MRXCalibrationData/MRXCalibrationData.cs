/*
 * Keeps a serializable record of calibration and validation history for each unit, keyed by serial
 * number, together with a header, and saves it to a file with BinaryFormatter. Read loads an
 * instance from a given path. Write serializes to the calibration file path from FileManagement
 * and makes a backup only when the write succeeds. The Add overloads merge records into the
 * history: the whole-history overload keeps existing issue dates, while the single-record
 * overloads replace a record that has the same issue date. Most members log exceptions through
 * ExceptionLog and return a fallback instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;


namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData
{
    /// <summary>
    /// Uses custom serialization: GetObjectData writes the two fields as named entries, and the
    /// (SerializationInfo, StreamingContext) constructor reads them back under the same names.
    /// </summary>
    [Serializable()]
    public class MRXCalibrationData : ISerializable
    {
        #region Member Variables

        // Header Data
        private HeaderData mHeader;

        // Calibration data
        private List<UnitCalibrationHistoryData> mCalibrationHistory;

        #endregion

        #region Construction

        /// <summary>
        /// Starts with an empty history and a header built from "Calibration", 1 and 0. Exceptions
        /// are logged rather than thrown, so the caller still gets an instance.
        /// </summary>
        public MRXCalibrationData()
        {
            try
            {
                mHeader = new HeaderData("Calibration", 1, 0);
                mCalibrationHistory = new List<UnitCalibrationHistoryData>();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.MRXCalibrationData", ex);
            }
        }

        /// <summary>
        /// Called by the formatter during deserialization. If a key is missing, GetValue throws;
        /// the exception is logged and that field stays null.
        /// </summary>
        public MRXCalibrationData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                mHeader = (HeaderData)info.GetValue("Header", typeof(HeaderData));
                mCalibrationHistory = (List<UnitCalibrationHistoryData>)info.GetValue("CalibrationHistory", typeof(List<UnitCalibrationHistoryData>));
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.MRXCalibrationData", ex);
            }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Returns true on success, including when the file is zero length; in that case data is
        /// not assigned and keeps whatever the caller passed in. Any exception, such as a missing
        /// file under FileMode.Open, is logged and returns false.
        /// </summary>
        public static bool Read(string szFile, ref MRXCalibrationData data)
        {
            try
            {
                // FileShare.ReadWrite lets other handles keep the file open for reading or writing
                // while this read runs.
                FileStream fs = new FileStream(szFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The binder is set only for reading; it controls which types the stream is
                // allowed to resolve to.
                BinaryFormatter bf = new BinaryFormatter { Binder = new DataFileSerializationBinder() };
                if (fs.Length > 0)
                {
                    data = (MRXCalibrationData)bf.Deserialize(fs);
                }
                fs.Close();
                fs.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.Read", ex);
                return false;
            }
        }

        /// <summary>
        /// The existing file is deleted before the new one is written. An exception from either
        /// step clears bBackup, so a backup is made only after a complete write.
        /// </summary>
        public void Write()
        {
            bool bBackup = true;
            string szFile = FileManagement.GetFilePath(FileManagement.FileType.Calibration, false);

            try
            {
                if (System.IO.File.Exists(szFile)) System.IO.File.Delete(szFile);
                Write(szFile);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.Write", ex);
                bBackup = false;
            }
            finally
            {
                // The finally block runs after the catch has had a chance to set bBackup to false,
                // so a failed write never produces a backup.
                if (bBackup)
                {
                    Utilities.Utilities.BackupCreate(szFile);
                }
            }
        }

        /// <summary>
        /// Rethrows after logging so that the public Write can tell the write failed and skip the
        /// backup. FileMode.Create truncates any file that is still present.
        /// </summary>
        private void Write(string szFile)
        {
            try
            {
                FileStream fs = new FileStream(szFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, this);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.Write", ex);
                throw;
            }
        }

        /// <summary>
        /// The key names here must match the ones read in the deserialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Header", mHeader);
                info.AddValue("CalibrationHistory", mCalibrationHistory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.GetObjectData", ex);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Empties the history but leaves the header unchanged.
        /// </summary>
        public void Clear()
        {
            try
            {
                mCalibrationHistory.Clear();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.Clear", ex);
            }
        }

        /// <summary>
        /// Uses == on the serial number, so the match is exact and case-sensitive. An exception
        /// returns false, the same as not found.
        /// </summary>
        public bool SerialNumberExists(string szSerialNumber)
        {
            try
            {
                // Is the serial number already in the collection
                if (mCalibrationHistory.FindIndex(delegate(UnitCalibrationHistoryData f)
                { return f.SerialNumber == szSerialNumber; }) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.SerialNumberExists", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns -1 only on an exception, so a caller can tell a failure apart from an empty
        /// history, which gives 0.
        /// </summary>
        public int SerialNumberCount()
        {
            try
            {
                return mCalibrationHistory.Count;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.SerialNumberCount", ex);
                return -1;
            }
        }

        /// <summary>
        /// Merges a whole unit history. If no exact serial match exists, a new empty entry is
        /// created. Then every entry whose serial matches ignoring case receives the incoming
        /// records whose IssueDate it lacks, and records already present are kept. Example: if the
        /// incoming list has two calibrations dated D1, the first is added and the second is then
        /// found and skipped. If "AB1" exists and "ab1" arrives, the exact check adds an "ab1"
        /// entry, and both entries receive the records.
        /// </summary>
        public void Add(UnitCalibrationHistoryData data)
        {
            try
            {
                // Is the serial number already in the collection
                if (mCalibrationHistory.FindIndex(delegate(UnitCalibrationHistoryData f)
                { return f.SerialNumber == data.SerialNumber; }) == -1)
                {
                    // No - add a new entry
                    mCalibrationHistory.Add(new UnitCalibrationHistoryData(data.SerialNumber));
                }

                // Add the calibration date
                foreach (UnitCalibrationHistoryData item in mCalibrationHistory)
                {
                    // String.Compare with ignoreCase true uses a culture-sensitive comparison
                    // under the current culture.
                    if (String.Compare(item.SerialNumber, data.SerialNumber, true) == 0)
                    {
                        foreach (UnitCalibrationData calData in data.UnitCalibrationData)
                        {
                            // Does the issue date already exist?
                            if (item.UnitCalibrationData.FindIndex(delegate(UnitCalibrationData f)
                            { return f.IssueDate == calData.IssueDate; }) == -1)
                            {
                                // No - add
                                item.UnitCalibrationData.Add(calData);
                            }
                        }

                        // Validation records follow the same rule: they are added only when their
                        // issue date is new to this entry.
                        foreach (UnitValidationData valData in data.UnitValidationData)
                        {
                            // Does the issue date already exist?
                            if (item.UnitValidationData.FindIndex(delegate(UnitValidationData f)
                            { return f.IssueDate == valData.IssueDate; }) == -1)
                            {
                                // No - add
                                item.UnitValidationData.Add(valData);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.Add(All)", ex);
            }
        }

        /// <summary>
        /// Stores one calibration for the unit whose serial comes from
        /// IntegratedFinancialSystemsSerialNumber. A record with the same issue date is replaced
        /// rather than kept.
        /// </summary>
        public void Add(UnitHeader unitHeader, UnitCalibrationData unitCalibrationData)
        {
            try
            {
                // Is the serial number already in the collection
                if (mCalibrationHistory.FindIndex(delegate(UnitCalibrationHistoryData f)
                { return f.SerialNumber == unitHeader.IntegratedFinancialSystemsSerialNumber; }) == -1)
                {
                    // No - add a new entry
                    mCalibrationHistory.Add(new UnitCalibrationHistoryData(unitHeader.IntegratedFinancialSystemsSerialNumber));
                }

                // Add the calibration date
                foreach (UnitCalibrationHistoryData item in mCalibrationHistory)
                {
                    // Unlike the other overloads, this match uses an ordinal, case-insensitive
                    // comparison.
                    if (String.Equals(item.SerialNumber, unitHeader.IntegratedFinancialSystemsSerialNumber, StringComparison.OrdinalIgnoreCase))
                    {
                        // Does the issue date already exist?
                        int nIndex = item.UnitCalibrationData.FindIndex(delegate(UnitCalibrationData f)
                            { return f.IssueDate == unitCalibrationData.IssueDate; });
                        // FindIndex returns only the first match, so one record is removed. The
                        // new record is appended at the end, so replacing a record moves it to the
                        // end of the list.
                        if (nIndex != -1)
                        {
                            // Yes - remove
                            item.UnitCalibrationData.RemoveAt(nIndex);
                        }

                        // Add calibration
                        item.UnitCalibrationData.Add(unitCalibrationData);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.Add(Calibration)", ex);
            }
        }

        /// <summary>
        /// The validation counterpart of the calibration overload: a record with the same issue
        /// date is removed, and the new one is appended.
        /// </summary>
        public void Add(UnitHeader unitHeader, UnitValidationData unitValidationData)
        {
            try
            {
                // Is the serial number already in the collection
                if (mCalibrationHistory.FindIndex(delegate(UnitCalibrationHistoryData f)
                { return f.SerialNumber == unitHeader.IntegratedFinancialSystemsSerialNumber; }) == -1)
                {
                    // No - add a new entry
                    mCalibrationHistory.Add(new UnitCalibrationHistoryData(unitHeader.IntegratedFinancialSystemsSerialNumber));
                }

                // Add the validation date
                foreach (UnitCalibrationHistoryData item in mCalibrationHistory)
                {
                    if (String.Compare(item.SerialNumber, unitHeader.IntegratedFinancialSystemsSerialNumber, true) == 0)
                    {
                        // Does the issue date already exist?
                        int nIndex = item.UnitValidationData.FindIndex(delegate(UnitValidationData f)
                        { return f.IssueDate == unitValidationData.IssueDate; });
                        if (nIndex != -1)
                        {
                            // Yes - remove
                            item.UnitValidationData.RemoveAt(nIndex);
                        }

                        // Add validation
                        item.UnitValidationData.Add(unitValidationData);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MRXCalibrationData.Add(Validation)", ex);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter replaces the header that GetObjectData will store.
        /// </summary>
        public HeaderData Header
        {
            get { return this.mHeader; }
            set { this.mHeader = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so callers' changes affect what Write saves.
        /// The setter replaces the list wholesale.
        /// </summary>
        public List<UnitCalibrationHistoryData> CalibrationHistory
        {
            get { return this.mCalibrationHistory; }
            set { this.mCalibrationHistory = value; }
        }
        #endregion
    }
}
