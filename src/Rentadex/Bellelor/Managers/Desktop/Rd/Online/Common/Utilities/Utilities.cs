#region Using

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Rentadex.Bellelor.Binary;
using Rentadex.Bellelor.Math;

#endregion

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities
{
    /// <summary>
    /// Small helpers shared by the programs: file back-ups, bit and word conversions, the locator's
    /// ASCII replies, time zones, file associations and context help.
    /// </summary>
    public static class Utilities
    {
        #region Backups

        /// <summary>
        /// Copies a data file into the back-up folder beside it, for example
        /// ...\Survey\Survey123.bin to ...\Survey\&lt;back-up folder&gt;\Survey123.bin, replacing any
        /// older back-up. A missing file leaves the back-up as it was.
        /// </summary>
        public static void BackupCreate(string szFile)
        {
            try
            {
                if (File.Exists(szFile))
                {
                    string szBackupFile = GetBackupFilePath(szFile);

                    Directory.CreateDirectory(Path.GetDirectoryName(szBackupFile));
                    File.Copy(szFile, szBackupFile, true);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Utilities.BackupCreate", ex);
            }
        }

        /// <summary>
        /// Puts the back-up made by <see cref="BackupCreate"/> back in place of the data file. With
        /// no back-up the data file is left as it is.
        /// </summary>
        public static void BackupRecover(string szFile)
        {
            try
            {
                string szBackupFile = GetBackupFilePath(szFile);

                if (File.Exists(szBackupFile))
                {
                    File.Copy(szBackupFile, szFile, true);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Utilities.BackupRecover", ex);
            }
        }

        /// <summary>
        /// The same place FileManagement.GetBackupFilePath gives for the setup tab settings file:
        /// the back-up folder inside the file's own folder.
        /// </summary>
        private static string GetBackupFilePath(string szFile)
        {
            return Path.Combine(Path.GetDirectoryName(szFile),
                                Properties.Settings.Default.ApplicationGeneratedFilesBackUpFolder,
                                Path.GetFileName(szFile));
        }

        #endregion Backups

        #region Bits and Words

        /// <summary>
        /// Returns bits nStart to nEnd of the value (both included, bit 0 the lowest) moved down to
        /// bit 0, for example GetBits(0xABCD, 4, 7) gives 0xC.
        /// </summary>
        public static uint GetBits(uint nValue, int nStart, int nEnd)
        {
            return nValue.GetBits(new Signed32BitIntegerRange(nStart, nEnd));
        }

        /// <summary>
        /// Reads the bytes as little-endian 32-bit words, as the locator sends them. A last word
        /// with fewer than four bytes is filled with zeros.
        /// </summary>
        public static uint[] ConvertFromByteArray(byte[] byteArray)
        {
            uint[] uintArray = new uint[(byteArray.Length + 3) / 4];

            Buffer.BlockCopy(byteArray, 0, uintArray, 0, byteArray.Length);

            return uintArray;
        }

        /// <summary>
        /// Writes the words out as little-endian bytes, four for each word.
        /// </summary>
        public static byte[] ConvertFromUintArray(uint[] uintArray)
        {
            byte[] byteArray = new byte[uintArray.Length * 4];

            Buffer.BlockCopy(uintArray, 0, byteArray, 0, byteArray.Length);

            return byteArray;
        }

        #endregion Bits and Words

        #region Locator Replies

        /// <summary>
        /// Reads the locator's ASCII reply to the last command into szReply, without the padding
        /// NULs and the line end. A failed read gives "No Reply".
        /// </summary>
        public static int ReceiveReply(ref string szReply)
        {
            int nResult = USBInterface.USBInterface.ReceiveReply(ref szReply);

            szReply = szReply.TrimEnd('\0').Trim();

            return nResult;
        }

        /// <summary>
        /// Reads the reply and keeps only the comma-separated field at nTokenIndex, without the
        /// checksum; for example index 2 of "$RDARC,BATTVOLT,7.95*3A" gives "7.95". A reply with no
        /// such field, such as an error reply, is kept whole so the caller can tell what it is.
        /// </summary>
        public static int ReceiveReply(ref string szReply, int nTokenIndex)
        {
            int nResult = ReceiveReply(ref szReply);

            string[] tokens = szReply.Split('*')[0].Split(',');

            if (nTokenIndex < tokens.Length)
            {
                szReply = tokens[nTokenIndex].Trim();
            }

            return nResult;
        }

        #endregion Locator Replies

        #region Text

        /// <summary>
        /// Position of szToken among the '|'-separated options, for example "On" in "Off|On" gives
        /// 1; -1 when it is not one of them.
        /// </summary>
        public static int FindTokenIndex(string szToken, string szTokens)
        {
            return Array.IndexOf(szTokens.Split('|'), szToken);
        }

        /// <summary>
        /// The system time zone whose Id is given (the Id is what the options tab stores). An Id
        /// that no system zone has gives the local time zone.
        /// </summary>
        public static TimeZoneInfo GetTimeZoneFromString(string szTimeZoneId)
        {
            return TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(timeZone => timeZone.Id == szTimeZoneId) ?? TimeZoneInfo.Local;
        }

        #endregion Text

        #region Shell

        /// <summary>
        /// The program the file's extension opens with, from the registered file associations
        /// (HKEY_CLASSES_ROOT\.ext, then its program's shell\open\command). An empty string means
        /// no program is associated.
        /// </summary>
        public static string FindExecutable(string szFile)
        {
            string szExtension = Path.GetExtension(szFile);

            if (string.IsNullOrEmpty(szExtension))
            {
                return string.Empty;
            }

            using (RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey(szExtension))
            {
                string szProgramId = extensionKey?.GetValue(null) as string;

                if (string.IsNullOrEmpty(szProgramId))
                {
                    return string.Empty;
                }

                using (RegistryKey commandKey = Registry.ClassesRoot.OpenSubKey(Path.Combine(szProgramId, "shell", "open", "command")))
                {
                    string szCommand = commandKey?.GetValue(null) as string;

                    if (string.IsNullOrEmpty(szCommand))
                    {
                        return string.Empty;
                    }

                    // The command is the program, quoted when its path has spaces, then its
                    // arguments, for example "C:\Program Files\App\app.exe" "%1".
                    szCommand = szCommand.Trim();
                    return szCommand.StartsWith("\"")
                        ? szCommand.Substring(1, szCommand.IndexOf('"', 1) - 1)
                        : szCommand.Split(' ')[0];
                }
            }
        }

        /// <summary>
        /// Opens the program's help file (the .chm named after the program, beside it) at the
        /// keyword given, which is the form's Tag, for example "MRXManager.PleaseWaitForm".
        /// </summary>
        public static void LaunchHelp(string szKeyword)
        {
            Help.ShowHelp(null, Path.ChangeExtension(Application.ExecutablePath, ".chm"), HelpNavigator.KeywordIndex, szKeyword);
        }

        #endregion Shell
    }
}
