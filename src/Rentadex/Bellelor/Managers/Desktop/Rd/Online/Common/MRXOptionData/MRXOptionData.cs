/*
 * Holds menu configuration values and saves them to the setup tab settings file with
 * BinaryFormatter. Entries are told apart by the pair of Name and RDMDisplay. AddMenuData skips a
 * pair that is already present, DeleteSetting removes a matching pair, and RenameSetting changes
 * its name. The public Write resolves the settings path, replaces the file through the private
 * overload, and makes a backup only if the write succeeded. Read loads a saved instance back
 * through a custom binder. Errors are written to ExceptionLog.
 */
using System;
using System.Runtime.Serialization;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using System.Collections.Generic;
using System.Reflection;
using log4net;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData
{
    using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;

    [Serializable()]
    public class MRXOptionData : ISerializable
    {
        /// <summary>
        /// A log4net logger shared by all instances and used only by Debug.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private HeaderData mHeader;
        private List<MenuConfigurationValue> mMenuData;

        public MRXOptionData()
        {
            try
            {
                mHeader = new HeaderData("Option", 1, 0);
                mMenuData = new List<MenuConfigurationValue>();
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.MRXOptionData", theException);
            }
        }

        /// <summary>
        /// The keys "Header" and "MenuData" must match GetObjectData. If a key is missing, the
        /// exception is logged and the fields from that point on stay null.
        /// </summary>
        public MRXOptionData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                mHeader = (HeaderData)info.GetValue("Header", typeof(HeaderData));
                mMenuData = (List<MenuConfigurationValue>)info.GetValue("MenuData", typeof(List<MenuConfigurationValue>));                
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.MRXOptionData", theException);
            }
        }

        /// <summary>
        /// Matches on Name alone with ordinal equality, ignoring RDMDisplay, so it returns true if
        /// any display has that name. An exception, such as from a null list, is logged and gives
        /// false.
        /// </summary>
        public bool NameExists(string szName)
        {
            try
            {
                return mMenuData.FindIndex(f => f.Name == szName) == -1 ? false : true;
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.NameExists", theException);
            }
            return false;
        }

        public void Clear()
        {
            try
            {
                mMenuData.Clear();

            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.Clear", theException);
            }
        }

        /// <summary>
        /// Writes only the number of menu entries to the log. It has no try block, so a null list
        /// throws to the caller.
        /// </summary>
        public void Debug()
        {
            log.Info(string.Format(string.Format("mMenuData {0}", mMenuData.Count)));
        }

        /// <summary>
        /// A zero-length file returns true and leaves data as passed. A missing file or bad content
        /// is logged and returns false.
        /// </summary>
        public static bool Read(string szFile, ref MRXOptionData data)
        {
            try
            {
               
                System.IO.FileStream fileStream = new System.IO.FileStream(szFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter s = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new DataFileSerializationBinder() };
                if (fileStream.Length > 0)
                {
                    data = (MRXOptionData)s.Deserialize(fileStream);
                }
                fileStream.Close();
                fileStream.Dispose();
                return true;
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.Read", theException);
                return false;
            }
        }

        /// <summary>
        /// The path is resolved before the try block, so a failure in GetFilePath reaches the
        /// caller, and no delete, write or backup happens. The private Write rethrows its errors,
        /// so a failed write clears bCreateBackup and skips the backup.
        /// </summary>
        public void Write()
        {
            bool bCreateBackup = true;

            string szFile = FileManagement.GetFilePath(FileManagement.FileType.SetupTabSettings, false);
            try
            {
                if (System.IO.File.Exists(szFile))
                {
                    System.IO.File.Delete(szFile);
                }
                this.Write(szFile);
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.Write", theException);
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
        /// FileMode.Create truncates the file. The exception is rethrown so the public Write knows
        /// not to back up.
        /// </summary>
        private void Write(string szFile)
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
                ExceptionLog.Instance.Write("MRXOptionData.Write", theException);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Header", mHeader);
                info.AddValue("MenuData", mMenuData);
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.GetObjectData", theException);
            }
        }
        /// <summary>
        /// string.Compare with ignoreCase false is case-sensitive but culture-aware, unlike the
        /// ordinal == used in NameExists. An entry is added only when no stored entry has the same
        /// Name and RDMDisplay.
        /// </summary>
        public void AddMenuData(MenuConfigurationValue data)
        {
            try
            {
                if (mMenuData.FindIndex(f => string.Compare(f.Name, data.Name, false) == 0 && string.Compare(f.RDMDisplay, data.RDMDisplay, false) == 0) == -1)
                {
                    mMenuData.Add(data);
                }
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.AddMenuData", theException);
            }
        }

        /// <summary>
        /// Removes only the first entry whose Name and RDMDisplay both match. An unknown pair
        /// leaves the list unchanged.
        /// </summary>
        public void DeleteSetting(string szName, string szRDMDisplay)
        {
            try
            {
                int index = mMenuData.FindIndex(f => string.Compare(f.Name, szName, false) == 0 && string.Compare(f.RDMDisplay, szRDMDisplay, false) == 0);
                if (index >= 0)
                {
                    mMenuData.RemoveAt(index);
                }
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.DeleteSetting", theException);
            }
        }

        /// <summary>
        /// Renames the first matching entry without checking whether the new name and display pair
        /// already exists, so two entries can end up with the same pair.
        /// </summary>
        public void RenameSetting(string szName, string szRDMDisplay, string szNewName)
        {
            try
            {
                int nFind = mMenuData.FindIndex(f => string.Compare(f.Name, szName, false) == 0 && string.Compare(f.RDMDisplay, szRDMDisplay, false) == 0);
                if(nFind>=0)
                {
                    mMenuData[nFind].Name = szNewName;
                }
            }
            catch (Exception theException)
            {
                ExceptionLog.Instance.Write("MRXOptionData.RenameSetting", theException);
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
        /// Assigning or editing the returned list bypasses the duplicate check in AddMenuData.
        /// </summary>
        public List<MenuConfigurationValue> MenuData
        {
            get
            {
                return mMenuData;
            }
            set
            {
                mMenuData = value;
            }
        }
    }
}
