/*
 * Keeps a device's logged records in memory and saves or loads them as one binary file with
 * BinaryFormatter. MRXLoggingData holds a list of UnitLoggingData entries, kept unique by RTC date
 * and time, along with a list of log strings, a header and a head string. Add filters entries,
 * Delete removes entries by formatted date, and Read and Write move the whole object between
 * memory and a file, with a backup after each successful write. MRXLoggingIndexData follows the
 * same pattern for a list of distinct dates, and UnitLoggingAdditionalData unpacks one packed uint
 * into nine fields. Nearly every method catches its exceptions, writes them to ExceptionLog and
 * returns a neutral value.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData;
using System.Collections.Generic;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
using System.IO;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXLoggingData
{
    using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;
    using MRXRegistry = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry.MRXRegistry;

    /// <summary>
    /// The serialization keys "Header", "Data", "Logs" and "Head" must match between GetObjectData
    /// and the deserialization constructor, or existing files can no longer be read back.
    /// </summary>
    [Serializable()]
    public class MRXLoggingData : ISerializable
    {
        private HeaderData mHeader;
        private List<UnitLoggingData> mUnitLoggingData;
        private List<string> mUnitLogs;
        private string mHead;

        /// <summary>
        /// Counts serialized usage-log group files in the usage log group subfolder and all folders
        /// below it whose full path matches the configured regex. The file pattern is the
        /// configured name format plus "." plus the record file extension. For example, if four
        /// files match the pattern and three paths match the regex, the result is 3. Any failure
        /// returns -1 instead of 0, so callers can tell an error apart from an empty folder.
        /// Failures include a missing folder or an invalid pattern.
        /// </summary>
        public static int GetNumberOfIntegratedFinancialSystemsSerialNumbersFromUsageLogGroupFileNames()
        {
            try
            {
                var settings = Settings.Default;
                // The regex is built from settings on each call, so a malformed pattern throws
                // here and the method returns -1.
                var integratedFinancialSystemsRegex = new Regex(settings.DeclassifiedIntegratedFinancialSystemsRegexString);
                return Directory
                    .EnumerateFiles(
                        Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.SerializedLogRecords), settings.UsageLogGroupFolderName),
                        settings.SerializedUsageLogGroupsFileNameFormat + "." + settings.SerializedLogRecordFileFormat,
                        SearchOption.AllDirectories)
                    .Count(integratedFinancialSystemsRegex.IsMatch);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.SerialNumberCount", exception);
                return -1;
            }
        }

        /// <summary>
        /// A new log starts with header ("Log", 1, 0), two empty lists and an empty head string, so
        /// the Add and Delete methods can run at once.
        /// </summary>
        public MRXLoggingData()
        {
            try
            {
                mHeader = new HeaderData("Log", 1, 0);
                mUnitLoggingData = new List<UnitLoggingData>();
                mUnitLogs = new List<string>();
                mHead = string.Empty;
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.MRXLoggingData", theException);
            }
        }

        /// <summary>
        /// Fields are read in order. If a key is missing, GetValue throws and every field from that
        /// one onward stays null, so later calls such as Add fail inside their own try blocks and
        /// are only logged.
        /// </summary>
        public MRXLoggingData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                mHeader = (HeaderData)info.GetValue("Header", typeof(HeaderData));
                mUnitLoggingData = (List<UnitLoggingData>)info.GetValue("Data", typeof(List<UnitLoggingData>));
                mUnitLogs = (List<string>)info.GetValue("Logs", typeof(List<string>));
                mHead = (string)info.GetValue("Head", typeof(string));
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.MRXLoggingData", theException);
            }
        }
        
        

        /// <summary>
        /// Empties both lists but keeps the header and the head string.
        /// </summary>
        public void Clear()
        {
            try
            {
                mUnitLoggingData.Clear();       
                mUnitLogs.Clear();
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.Clear", theException);
            }
        }
        /// <summary>
        /// Adds each entry whose date is valid and whose date and time are not already present. The
        /// check also looks at entries added earlier in the same loop, so duplicates inside the
        /// input list are dropped too. Unlike the single-entry overload, this one never replaces
        /// mUnitLogs. If an exception occurs partway through, the entries added before it stay.
        /// </summary>
        public void Add(List<UnitLoggingData> unitLoggingData)
        {
            try
            {
                foreach (UnitLoggingData ul in unitLoggingData)
                {
                    if (ul.RtcData.Date.IsValid())
                    {
                        // FindIndex is a linear scan, so adding m entries to n stored ones costs
                        // about n times m comparisons.
                        if (mUnitLoggingData.FindIndex(f => f.RtcData.Date == ul.RtcData.Date && f.RtcData.Time == ul.RtcData.Time) == -1)
                        {
                            mUnitLoggingData.Add(ul);
                        }
                    }
                }
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.Add", theException);
            }
        }
        /// <summary>
        /// Applies the same validity and uniqueness filter as the list overload. When the entry is
        /// accepted, mUnitLogs is also pointed at that entry's Logs list, so the object now shares
        /// that list rather than holding its own. A rejected entry leaves mUnitLogs unchanged.
        /// </summary>
        public void Add(UnitLoggingData unitLoggingData)
        {
            try
            {
                if (unitLoggingData.RtcData.Date.IsValid())
                {
                    if (mUnitLoggingData.FindIndex(f => f.RtcData.Date == unitLoggingData.RtcData.Date && f.RtcData.Time == unitLoggingData.RtcData.Time) == -1)
                    {
                        mUnitLoggingData.Add(unitLoggingData);
                        mUnitLogs = unitLoggingData.Logs;
                    }
                }
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.Add", theException);
            }
        }
        /// <summary>
        /// Each string is compared with every entry's date rendered in the registry's current date
        /// format, so the strings must use that same format. Any other format matches nothing. The
        /// result is true when no entries remain, even if the list was already empty, and false if
        /// an exception occurs.
        /// </summary>
        public bool Delete(List<string> szDates)
        {
            try
            {
                var currentDateFormat = MRXRegistry.Instance.GetDateFormat();
                foreach (var szDate in szDates)
                {
                    mUnitLoggingData.RemoveAll(f => f.RtcData.Date.ConvertDateToString(currentDateFormat) == szDate);
                }
                return mUnitLoggingData.Count == 0 ? true : false;
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.Delete", theException);
                return false;
            }
        }
        /// <summary>
        /// Finds each entry by equal date and by time compared as a string through AsString, then
        /// sets its user description to szNewReference. Any exception stops the loop, and items
        /// already processed keep their new description.
        /// </summary>
        public void UpdateLogReference(List<Tuple<Common.CommonData.Date, string>> dateTimeList, string szNewReference)
        {
            try
            {
                foreach (var item in dateTimeList)
                {
                    var unitLoggingData = mUnitLoggingData.Find((f) => f.RtcData.Date == item.Item1 && f.RtcData.Time.AsString() == item.Item2);
                    unitLoggingData.UserData.Description= szNewReference;
                }
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.UpdateLogReference", theException);
            }
        }
        /// <summary>
        /// Opens the file for reading but lets other handles read and write it at the same time,
        /// and resolves types through DataFileSerializationBinder. A zero-length file returns true
        /// and leaves data as the caller passed it. A missing file or unreadable content is logged
        /// and returns false.
        /// </summary>
        public static bool Read(string szFile, ref MRXLoggingData data )
        {
            try
            {
                System.IO.FileStream fileStream = new System.IO.FileStream(szFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter s = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new DataFileSerializationBinder() };
                if (fileStream.Length > 0)
                {
                    data = (MRXLoggingData)s.Deserialize(fileStream);
                }
                fileStream.Close();
                fileStream.Dispose();
                return true;
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.Read", theException);
                return false;
            }
        }

        /// <summary>
        /// Deletes any existing file, then writes a fresh one. WriteContents rethrows its errors,
        /// so a failed write clears bCreateBackup and no backup is made of a bad file. BackupCreate
        /// runs in the finally block outside the try, so an exception it throws reaches the caller.
        /// </summary>
        public void Write(string szFile)
        {
            bool bCreateBackup = true;

            try
            {
                if (System.IO.File.Exists(szFile))
                {
                    System.IO.File.Delete(szFile);
                }
                this.WriteContents(szFile);
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.Write", theException);
                bCreateBackup = false;
            }
            finally
            {
                if (bCreateBackup)
                {
                    Utilities.Utilities.BackupCreate(szFile);
                }
            }
        }

        /// <summary>
        /// FileMode.Create truncates or creates the file. Serialize calls GetObjectData to produce
        /// the content. The exception is logged and then rethrown, because Write depends on it to
        /// skip the backup.
        /// </summary>
        private void WriteContents(string szFile)
        {
            try
            {
                System.IO.FileStream fileStream = new System.IO.FileStream(szFile, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter s = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                s.Serialize(fileStream, this);
                fileStream.Close();
                fileStream.Dispose();
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.WriteContents", theException);
                throw;
            }
        }

        /// <summary>
        /// Writes the four fields under the keys that the deserialization constructor reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Header", mHeader);
                info.AddValue("Data", mUnitLoggingData);
                info.AddValue("Logs", mUnitLogs);
                info.AddValue("Head", mHead);
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingData.GetObjectData", theException);
            }
        }

        public HeaderData Header
        {
            get
            {
                return mHeader;
            }
            set
            {
                mHeader = value;
            }
        }


        /// <summary>
        /// The setter and the returned list bypass the date validity and duplicate checks that Add
        /// applies.
        /// </summary>
        public List<UnitLoggingData> UnitLoggingData
        {
            get
            {
                return mUnitLoggingData;
            }
            set
            {
                mUnitLoggingData = value;
            }
        }

        public List<string> UnitLogs
        {
            get
            {
                return mUnitLogs;
            }
            set
            {
                mUnitLogs = value;
            }
        }
        public string Head
        {
            get
            {
                return mHead;
            }
            set
            {
                mHead = value;
            }
        }

    }


    /// <summary>
    /// Stores a list of distinct, valid dates under the header ("LogIndex", 1, 0), serialized under
    /// the keys "Header" and "Date". It uses the same Read, Write and backup sequence as
    /// MRXLoggingData.
    /// </summary>
    [Serializable()]
    [Obsolete("There is no index file anymore - JSON files per device are separated by day.")]
    public class MRXLoggingIndexData : ISerializable
    {
        private HeaderData mHeader;
        private List<Date> mDate;

        public MRXLoggingIndexData()
        {
            try
            {
                mHeader = new HeaderData("LogIndex", 1, 0);
                mDate = new List<Date>();
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.MRXLoggingIndexData", theException);
            }
        }

        public MRXLoggingIndexData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                mHeader = (HeaderData)info.GetValue("Header", typeof(HeaderData));
                mDate = (List<Date>)info.GetValue("Date", typeof(List<Date>));
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.MRXLoggingIndexData", theException);
            }
        }

        public void Clear()
        {
            try
            {
                mDate.Clear();
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.Clear", theException);
            }
        }

        /// <summary>
        /// Invalid dates are ignored. Contains relies on Date equality, so adding an equal date a
        /// second time does nothing.
        /// </summary>
        public void Add(Date date)
        {
            try
            {
                if (!date.IsValid())
                {
                    return;
                }
                if (!mDate.Contains(date))
                {
                    mDate.Add(date);
                }
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.Add", theException);
            }
        }
        /// <summary>
        /// Parses each string into a Date with the registry's current date format and removes one
        /// equal date if present. The result is true when the list ends up empty and false if an
        /// exception occurs.
        /// </summary>
        public bool Delete(List<string> szDates)
        {
            try
            {
                var currentDateFormat = MRXRegistry.Instance.GetDateFormat();
                foreach(var szDate in szDates)
                {
                    var date = new Date();
                    date.ConvertStringToDate(szDate, currentDateFormat);
                    if (mDate.Contains(date))
                    {
                        mDate.Remove(date);
                    }
                }
                return mDate.Count == 0 ? true : false;
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.Delete", theException);
                return false;
            }
        }
        /// <summary>
        /// A zero-length file returns true with data unchanged, and any failure is logged and
        /// returns false, as in MRXLoggingData.Read.
        /// </summary>
        public static bool Read(string szFile, ref MRXLoggingIndexData data)
        {
            try
            {
                System.IO.FileStream fileStream = new System.IO.FileStream(szFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter s = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new DataFileSerializationBinder() };
                if (fileStream.Length > 0)
                {
                    data = (MRXLoggingIndexData)s.Deserialize(fileStream);
                }
                fileStream.Close();
                fileStream.Dispose();
                return true;
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.Read", theException);
                return false;
            }
        }

        /// <summary>
        /// A backup is made only when the delete and the write both succeed, because WriteContents
        /// rethrows its errors.
        /// </summary>
        public void Write(string szFile)
        {
            bool bCreateBackup = true;

            try
            {
                if (System.IO.File.Exists(szFile))
                {
                    System.IO.File.Delete(szFile);
                }
                this.WriteContents(szFile);
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.Write", theException);
                bCreateBackup = false;
            }
            finally
            {
                if (bCreateBackup)
                {
                    Utilities.Utilities.BackupCreate(szFile);
                }
            }
        }

        private void WriteContents(string szFile)
        {
            try
            {
                System.IO.FileStream fileStream = new System.IO.FileStream(szFile, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter s = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                s.Serialize(fileStream, this);
                fileStream.Close();
                fileStream.Dispose();
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.WriteContents", theException);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Header", mHeader);
                info.AddValue("Date", mDate);
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXLoggingIndexData.GetObjectData", theException);
            }
        }

        public HeaderData Header
        {
            get
            {
                return mHeader;
            }
            set
            {
                mHeader = value;
            }
        }


        public List<Date> Date
        {
            get
            {
                return mDate;
            }
            set
            {
                mDate = value;
            }
        }

    }

    /// <summary>
    /// Holds fields unpacked from one packed status value. Convert overwrites all nine fields. This
    /// class has no Serializable attribute, unlike the two classes above it.
    /// </summary>
    public class UnitLoggingAdditionalData
    {
        private uint mOverloadFlag;
        private uint mVolume;
        private uint mBattery;
        private uint mSondeLine;
        private uint mAccessoryType;
        private uint mAntennaMode;
        private uint mLeftRightArrows;
        private uint mCompassAngle;
        private uint mProtocolId;

        public UnitLoggingAdditionalData()
        {

            mOverloadFlag = 0;
            mVolume = 0;
            mBattery = 0;
            mSondeLine = 0;
            mAccessoryType = 0;
            mAntennaMode = 0;
            mLeftRightArrows = 0;
            mCompassAngle = 0;
            mProtocolId = 0;
        }

        /// <summary>
        /// Calls GetBits with nine back-to-back ranges, from 1–1 up to 29–31, with no overlaps or
        /// gaps. For example, the compass angle gets the nine-position range 20–28 and the protocol
        /// id gets 29–31. How the positions are numbered and whether the bounds are inclusive
        /// depend on GetBits.
        /// </summary>
        public void Convert(uint nValue)
        {
            mOverloadFlag = Utilities.Utilities.GetBits(nValue, 1, 1);
            mVolume = Utilities.Utilities.GetBits(nValue, 2, 3);
            mBattery = Utilities.Utilities.GetBits(nValue, 4, 6);
            mSondeLine = Utilities.Utilities.GetBits(nValue, 7, 7);
            mAccessoryType = Utilities.Utilities.GetBits(nValue, 8, 11);
            mAntennaMode = Utilities.Utilities.GetBits(nValue, 12, 15);
            mLeftRightArrows = Utilities.Utilities.GetBits(nValue, 16, 19);
            mCompassAngle = Utilities.Utilities.GetBits(nValue, 20, 28);
            mProtocolId = Utilities.Utilities.GetBits(nValue, 29, 31);

        }

        public uint OverloadFlag
        {
            get
            {
                return mOverloadFlag;
            }
            set
            {
                mOverloadFlag = value;
            }
        }

        public uint Volume
        {
            get
            {
                return mVolume;
            }
            set
            {
                mVolume = value;
            }
        }
        public uint Battery
        {
            get
            {
                return mBattery;
            }
            set
            {
                mBattery = value;
            }
        }
        public uint SondeLine
        {
            get
            {
                return mSondeLine;
            }
            set
            {
                mSondeLine = value;
            }
        }
        public uint AccessoryType
        {
            get
            {
                return mAccessoryType;
            }
            set
            {
                mAccessoryType = value;
            }
        }
        public uint AntennaMode
        {
            get
            {
                return mAntennaMode;
            }
            set
            {
                mAntennaMode = value;
            }
        }
        public uint LeftRightArrows
        {
            get
            {
                return mLeftRightArrows;
            }
            set
            {
                mLeftRightArrows = value;
            }
        }
        public uint CompassAngle
        {
            get
            {
                return mCompassAngle;
            }
            set
            {
                mCompassAngle = value;
            }
        }
        public uint ProtocolId
        {
            get
            {
                return mProtocolId;
            }
            set
            {
                mProtocolId = value;
            }
        }
    }


}
