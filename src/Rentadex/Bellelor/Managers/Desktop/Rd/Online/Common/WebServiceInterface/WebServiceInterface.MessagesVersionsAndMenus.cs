using System;
using System.Data;
using System.IO;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AccessProtection;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.DataValidation;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    public partial class WebServiceInterface : IDisposable
    {
        /// <summary>
        /// Retreive a message record requested by the user.
        /// </summary>
        /// <param name="nMessageId">message ID number</param>
        /// <param name="szUsername">username of the person to whom to address this message to</param>
        /// <param name="szFrom">person to which this message is from</param>
        /// <param name="nDay">time record submitted day</param>
        /// <param name="nMonth">time record submitted month</param>
        /// <param name="nYear">time record submitted year</param>
        /// <param name="nHour">time record submitted hour</param>
        /// <param name="nMinute">time record submitted minute</param>
        /// <param name="nSecond">time record submitted second</param>
        /// <param name="szSubject">subject of the message to retrieve</param>
        /// <param name="szBody">body of the message in HTML format</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if message record found in the database, else -1</returns>
        public int GetMessageRecordForID(int nMessageId, ref string szUsername, ref string szFrom, ref int nDay, ref int nMonth, ref int nYear, ref int nHour, ref int nMinute, ref int nSecond, ref string szSubject, ref string szBody, ref string szError)
        {
            // Only a caller with the MRXManager right may read a single message. Without it the
            // method returns -1 before contacting the service and leaves every ref output
            // untouched.
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                string szUsernameEncrypted = String.Empty;
                string szFromEncrypted = String.Empty;
                string szSubjectEncrypted = String.Empty;
                string szBodyEncrypted = String.Empty;

                // The service returns the four text fields encrypted and the six date and time
                // parts as plain integers, so only the text fields need decrypting afterwards.
                nRetVal = webService.GetMessageRecordForID(nMessageId, ref szUsernameEncrypted, ref szFromEncrypted, ref nDay, ref nMonth, ref nYear, ref nHour, ref nMinute, ref nSecond, ref szSubjectEncrypted, ref szBodyEncrypted);
                // Decryption runs only after the service call succeeds. If the call throws, the
                // caller's username, from, subject and body keep their original values.
                Encryption.Encryption.Decrypt(szUsernameEncrypted, ref szUsername);
                Encryption.Encryption.Decrypt(szFromEncrypted, ref szFrom);
                Encryption.Encryption.Decrypt(szSubjectEncrypted, ref szSubject);
                Encryption.Encryption.Decrypt(szBodyEncrypted, ref szBody);
            }
            catch (Exception ex)
            {
                // This label is the text written to the exception log for failures in this method.
                // Keep each method's label distinct so log entries can be told apart.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMessageRecordsForID", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                // Every exception path disposes this instance before returning -1. Any later call
                // on the same object runs after Dispose.
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Retreive all message records stored in the database.
        /// </summary>
        /// <param name="dataTable">out parameter containing message records</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if messages found in the database, else -1</returns>
        public int GetAllMessageRecords(ref DataTable dataTable, ref string szError)
        {
            // Listing every message is limited to MRXDBAdmistrator. Reading a single message by ID
            // needs MRXManager instead.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                nRetVal = webService.GetAllMessageRecords(ref dataTable);

                // The service fills columns 1, 2, 9 and 10 with encrypted text and they are
                // decrypted in place. These indexes are positional, so they must change if the
                // service's column order changes. An empty table skips the loop and returns the
                // service's result unchanged.
                foreach (DataRow row in dataTable.Rows)
                {
                    // Each column is decrypted into a fresh empty string, so one column's value is
                    // never written into the next.
                    string szItemDecrypted = String.Empty;
                    Encryption.Encryption.Decrypt(row[1].ToString(), ref szItemDecrypted);
                    row[1] = szItemDecrypted;
                    szItemDecrypted = String.Empty;
                    Encryption.Encryption.Decrypt(row[2].ToString(), ref szItemDecrypted);
                    row[2] = szItemDecrypted;
                    szItemDecrypted = String.Empty;
                    Encryption.Encryption.Decrypt(row[9].ToString(), ref szItemDecrypted);
                    row[9] = szItemDecrypted;
                    szItemDecrypted = String.Empty;
                    Encryption.Encryption.Decrypt(row[10].ToString(), ref szItemDecrypted);
                    row[10] = szItemDecrypted;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMessageRecords", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Add a message to a record.
        /// </summary>
        /// <param name="nMessageID">which message to address this to</param>
        /// <param name="szUsername">to whom to address this to</param>
        /// <param name="szStatus">message status</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if message to record found in the database, else -1</returns>
        public int AddMessageToRecord(int nMessageID, string szUsername, string szStatus, ref string szError)
        {
            // Either MRXManager or MRXDBAdmistrator may add a recipient record.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            // The ID is an int already, so this check runs against its text form, for example 42
            // becomes "42". It applies whatever range rule IsIntValid enforces before any network
            // call is made.
            if (!DataValidation.DataValidation.IsIntValid(nMessageID.ToString()))
            {
                szError = "Illegal MessageTo Record";
                return WS_ERROR;
            }

            try
            {
                // Username and status are sent encrypted, matching how the read methods receive
                // these columns.
                string szUsernameEncrypted = String.Empty;
                string szStatusEncrypted = String.Empty;

                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szStatus, ref szStatusEncrypted);

                nRetVal = webService.AddMessageToRecord(nMessageID, szUsernameEncrypted, szStatusEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMessageToRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Delete a message to a specific record.
        /// </summary>
        /// <param name="nID">record message ID</param>
        /// <param name="nMessageID">message ID</param>
        /// <param name="szUsername">username to whom to send this message to</param>
        /// <param name="szStatus">whether this record has already been read or not</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if message to record found in the database, else -1</returns>
        public int DeleteMessageToRecord(int nID, int nMessageID, string szUsername, string szStatus, ref string szError)
        {
            // Deleting a recipient record needs the same rights as adding one. Both IDs must pass
            // IsIntValid before the service is called.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            // The check short-circuits, so an invalid nID rejects the request without nMessageID
            // being checked.
            if (!DataValidation.DataValidation.IsIntValid(nID.ToString()) || !DataValidation.DataValidation.IsIntValid(nMessageID.ToString()))
            {
                szError = "Illegal MessageTo Record";
                return WS_ERROR;
            }

            try
            {
                string szUsernameEncrypted = String.Empty;
                string szStatusEncrypted = String.Empty;

                // The delete request carries the encrypted username and status along with both
                // IDs. The service receives them in the same form as when the record was added.
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szStatus, ref szStatusEncrypted);

                nRetVal = webService.DeleteMessageToRecord(nID, nMessageID, szUsernameEncrypted, szStatusEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMessageToRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Edit an existing message to username record.
        /// </summary>
        /// <param name="nID">record message ID</param>
        /// <param name="nMessageID">message ID</param>
        /// <param name="szUsername">username to whom to send this message to</param>
        /// <param name="szStatus">whether this has already been read or not</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if message to record found in the database, else -1</returns>
        public int EditMessageToRecord(int nID, int nMessageID, string szUsername, string szStatus, ref string szError)
        {
            // Editing a recipient record follows the same access rule and ID checks as adding and
            // deleting one.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            if (!DataValidation.DataValidation.IsIntValid(nID.ToString()) || !DataValidation.DataValidation.IsIntValid(nMessageID.ToString()))
            {
                szError = "Illegal MessageTo Record";
                return WS_ERROR;
            }

            try
            {
                string szUsernameEncrypted = String.Empty;
                string szStatusEncrypted = String.Empty;

                // The new username and status are encrypted before sending, the same as for add
                // and delete.
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szStatus, ref szStatusEncrypted);

                nRetVal = webService.EditMessageToRecord(nID, nMessageID, szUsernameEncrypted, szStatusEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMessageToRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Retreive all message to records for user and admin.  These are messages to records, not actual messages.
        /// They are messages to users a particular message is addressed to.
        /// </summary>
        /// <param name="szUsername">username of the person to whom to address this message to</param>
        /// <param name="dataTable">out parameter containing message to records</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if records exist, else -1</returns>
        public int GetAllMessageToRecordsForUser(string szUsername, ref DataTable dataTable, ref string szError)
        {
            // Listing recipient records for one user needs MRXManager. The full list in
            // GetAllMessageToRecords needs MRXDBAdmistrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                string szUsernameEncrypted = String.Empty;
                // The username is encrypted before the lookup, so the service matches it against
                // the stored encrypted form.
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);

                nRetVal = webService.GetAllMessageToRecordsForUser(szUsernameEncrypted, ref dataTable);

                // Columns 2 and 3 come back encrypted and are decrypted in place. The same columns
                // are handled by GetAllMessageToRecords, so both layouts must stay in step.
                foreach (DataRow row in dataTable.Rows)
                {
                    string szItemDecrypted = String.Empty;
                    Encryption.Encryption.Decrypt(row[2].ToString(), ref szItemDecrypted);
                    row[2] = szItemDecrypted;
                    szItemDecrypted = String.Empty;
                    Encryption.Encryption.Decrypt(row[3].ToString(), ref szItemDecrypted);
                    row[3] = szItemDecrypted;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMessageToRecordsForUser", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Delete all message to username records.
        /// </summary>
        /// <param name="szUsername">username of the person to whom to address this message to</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if records delete, else -1</returns>
        public int DeleteAllMessageToRecordsForUser(string szUsername, ref string szError)
        {
            // Only MRXManager may clear a user's recipient records. The username is encrypted
            // before sending, as in the other recipient methods.
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                string szUsernameEncrypted = String.Empty;
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);

                nRetVal = webService.DeleteAllMessageToRecordsForUser(szUsernameEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteAllMessageToRecordsForUser", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Recover all message to records for the user that are closed.
        /// </summary>
        /// <param name="szUsername">username of the person to whom to address this message to</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if records recovered, else -1</returns>
        public int RecoverMessageToRecordsForUser(string szUsername, ref string szError)
        {
            // Recovery needs MRXManager. The service receives the username, the status to look for
            // and the status to set, all encrypted.
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                string szUsernameEncrypted = String.Empty;
                string szCLOSEDEncrypted = String.Empty;
                string szUNREADEncrypted = String.Empty;

                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                // The status literals "CLOSED" and "UNREAD" go through the same encryption as
                // status values passed in by callers. They are sent in the same form as the
                // statuses this class sends when adding or editing records.
                Encryption.Encryption.Encrypt("CLOSED", ref szCLOSEDEncrypted);
                Encryption.Encryption.Encrypt("UNREAD", ref szUNREADEncrypted);

                nRetVal = webService.RecoverMessageToRecordsForUser(szUsernameEncrypted, szCLOSEDEncrypted, szUNREADEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.RecoverMessageToRecordsForUser", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Retreive all message to records.  These are messages to records, not actual messages.
        /// They are messages to users a particular message is addressed to.  This will list all
        /// message to records in the database, and is for admin only.
        /// </summary>
        /// <param name="dataTable">out parameter containing message to records</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if records exist, else -1</returns>
        public int GetAllMessageToRecords(ref DataTable dataTable, ref string szError)
        {
            // This full listing is limited to MRXDBAdmistrator and returns records for every user.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                nRetVal = webService.GetAllMessageToRecords(ref dataTable);

                // Columns 2 and 3 hold encrypted text and are decrypted in place, matching
                // GetAllMessageToRecordsForUser.
                foreach (DataRow row in dataTable.Rows)
                {
                    string szItemDecrypted = String.Empty;
                    Encryption.Encryption.Decrypt(row[2].ToString(), ref szItemDecrypted);
                    row[2] = szItemDecrypted;
                    szItemDecrypted = String.Empty;
                    Encryption.Encryption.Decrypt(row[3].ToString(), ref szItemDecrypted);
                    row[3] = szItemDecrypted;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMessageToRecords", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Add version number record.  Admin is the only one authorized to do this.
        /// </summary>
        /// <param name="szProduct">product name</param>
        /// <param name="nBitCount">32 or 64 bit</param>
        /// <param name="nMajorVersion">major version number</param>
        /// <param name="nMinorVersion">minor version number</param>
        /// <param name="build">b value</param>
        /// <param name="revision">r value</param>
        /// <param name="nDay">day of release</param>
        /// <param name="nMonth">month of release</param>
        /// <param name="nYear">year of release</param>
        /// <param name="szInstaller">path to installer</param>
        /// <param name="szDescription">description of the update</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if version number found in the database, else -1</returns>
        public int AddVersionRecord(string szProduct, int nBitCount, int nMajorVersion, int nMinorVersion, Nullable<int> build, Nullable<int> revision, int nDay, int nMonth, int nYear, string szInstaller, string szDescription, string localDownloadSubdirectory, ref string szError)
        {
            // Version records can be created only by MRXDBAdmistrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;
            bool bProductExists = false;
            // ProductExists may write into szError. Its return value is overwritten by the later
            // service call, so only bProductExists decides whether validation passes here.
            nRetVal = ProductExists(szProduct, ref bProductExists, ref szError);

            // A bit count of 0 is rejected here; only 32 and 64 are allowed. The edit and get
            // methods also accept 0. build and revision are nullable and are not validated.
            if (!bProductExists || !DataValidation.DataValidation.IsIntValid(nBitCount.ToString(), new string[] { "32", "64" }) || !DataValidation.DataValidation.IsIntValid(nMajorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMinorVersion.ToString()) || !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) || !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Version Record";
                return WS_ERROR;
            }

            try
            {
                // Version fields are sent as plain values. Unlike the message methods, nothing
                // here is encrypted.
                nRetVal = webService.AddVersionRecord(szProduct, nBitCount, nMajorVersion, nMinorVersion, build, revision,
                    nDay, nMonth, nYear, szInstaller, szDescription, localDownloadSubdirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddVersionRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Delete version number record.  Admin is the only one authorized to do this.
        /// </summary>
        /// <param name="nID">version record ID number</param>
        /// <param name="szProduct">product name</param>
        /// <param name="nBitCount">32 or 64 bit</param>
        /// <param name="nMajorVersion">major version number</param>
        /// <param name="nMinorVersion">minor version number</param>
        /// <param name="build">b value</param>
        /// <param name="revision">r value</param>
        /// <param name="nDay">day of release</param>
        /// <param name="nMonth">month of release</param>
        /// <param name="nYear">year of release</param>
        /// <param name="szInstaller">path to installer</param>
        /// <param name="szDescription">description of the update</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if version number found in the database, else -1</returns>
        public int DeleteVersionRecord(int nID, string szProduct, int nBitCount, int nMajorVersion, int nMinorVersion, Nullable<int> build, Nullable<int> revision, int nDay, int nMonth, int nYear, string szInstaller, string szDescription, string localDownloadSubdirectory, ref string szError)
        {
            // Deleting a version record requires MRXDBAdmistrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;
            bool bProductExists = false;
            // As in AddVersionRecord, only bProductExists from this call affects validation.
            nRetVal = ProductExists(szProduct, ref bProductExists, ref szError);

            // A negative nID is rejected, but 0 is allowed through. The bit count must be 32 or
            // 64.
            if ((nID < 0) || !bProductExists || !DataValidation.DataValidation.IsIntValid(nBitCount.ToString(), new string[] { "32", "64" }) ||
                !DataValidation.DataValidation.IsIntValid(nMajorVersion.ToString()) || !DataValidation.DataValidation.IsIntValid(nMinorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) || !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Version Record";
                return WS_ERROR;
            }

            try
            {
                nRetVal = webService.DeleteVersionRecord(nID, szProduct, nBitCount, nMajorVersion, nMinorVersion, build, revision, 
                    nDay, nMonth, nYear, szInstaller, szDescription, localDownloadSubdirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteVersionRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Edit version number record.  Admin is the only one authorized to do this.
        /// </summary>
        /// <param name="nID">version record ID number</param>
        /// <param name="szProduct">product name</param>
        /// <param name="nBitCount">32 or 64 bit</param>
        /// <param name="nMajorVersion">major version number</param>
        /// <param name="nMinorVersion">minor version number</param>
        /// <param name="build">b value</param>
        /// <param name="revision">r value</param>
        /// <param name="nDay">day of release</param>
        /// <param name="nMonth">month of release</param>
        /// <param name="nYear">year of release</param>
        /// <param name="szInstaller">path to installer</param>
        /// <param name="szDescription">description of the update</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if version number found in the database, else -1</returns>
        public int EditVersionRecord(int nID, string szProduct, int nBitCount, int nMajorVersion, int nMinorVersion, Nullable<int> build, Nullable<int> revision, int nDay, int nMonth, int nYear, string szInstaller, string szDescription, string localDownloadSubdirectory, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;
            bool bProductExists = false;
            nRetVal = ProductExists(szProduct, ref bProductExists, ref szError);

            // Editing accepts a bit count of 0 as well as 32 and 64, unlike add and delete.
            if ((nID < 0) || !bProductExists || !DataValidation.DataValidation.IsIntValid(nBitCount.ToString(), new string[] { "0", "32", "64" }) ||
                !DataValidation.DataValidation.IsIntValid(nMajorVersion.ToString()) || !DataValidation.DataValidation.IsIntValid(nMinorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) || !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Version Record";
                return WS_ERROR;
            }

            try
            {
                nRetVal = webService.EditVersionRecord(nID, szProduct, nBitCount, nMajorVersion, nMinorVersion, build, revision,
                    nDay, nMonth, nYear, szInstaller, szDescription, localDownloadSubdirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditVersionRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Retreive version number record.
        /// </summary>
        /// <param name="szProduct">product name</param>
        /// <param name="nBitCount">32 or 64 bit</param>
        /// <param name="nMajorVersion">out parameter image of major version number</param>
        /// <param name="nMinorVersion">out parameter image of minor version number</param>
        /// <param name="build">out parameter image of b value</param>
        /// <param name="revision">out parameter image of r value</param>
        /// <param name="nDay">out parameter image of day of release</param>
        /// <param name="nMonth">out parameter image of month of release</param>
        /// <param name="nYear">out parameter image of year of release</param>
        /// <param name="szInstaller">out parameter image of path to installer</param>
        /// <param name="szDescription">out parameter image of description of the update</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if version number found in the database, else -1</returns>
        public int GetVersionRecord(string szProduct, int nBitCount, ref int nMajorVersion, ref int nMinorVersion, ref Nullable<int> build, ref Nullable<int> revision, ref int nDay, ref int nMonth, ref int nYear, ref string szInstaller, ref string szDescription, ref string localDownloadDirectory, ref string szError)
        {
            // Either MRXManager or RdManagerOnlineUpdater may read a version record.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;
            bool bProductExists = false;
            nRetVal = ProductExists(szProduct, ref bProductExists, ref szError);

            // A bit count of 0 is accepted for lookups, the same as for edits.
            if (!bProductExists || !DataValidation.DataValidation.IsIntValid(nBitCount.ToString(), new string[] { "0", "32", "64" }))
            {
                // Any message ProductExists wrote is kept and prefixed, so the caller sees why the
                // product check failed.
                szError = "Illegal Version Record " + szError;
                return WS_ERROR;
            }

            try
            {
                // The service fills the version fields and a download directory, which is combined
                // below with a local base folder.
                nRetVal = webService.GetVersionRecord(szProduct, nBitCount, ref nMajorVersion, ref nMinorVersion, ref build, ref revision,
                    ref nDay, ref nMonth, ref nYear, ref szInstaller, ref szDescription, ref localDownloadDirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetVersionRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            // This runs after any normal return from the service, including a non-zero result. The
            // directory from the service is joined to the OtherProgramData folder, so "Updates"
            // becomes that folder followed by "\Updates". If the service returns an absolute path,
            // Path.Combine returns it unchanged. A null value throws here, outside the try block.
            localDownloadDirectory = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), localDownloadDirectory);

            return nRetVal;
        }

        /// <summary>
        /// Retrieve all version records stored in the databse.
        /// </summary>
        /// <param name="dataTable">out parameter version records</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if version numbers found in the database, else -1</returns>
        public int GetAllVersionRecords(ref DataTable dataTable, ref string szError)
        {
            // Version listing uses the same rights as GetVersionRecord. The rows are returned as
            // received, with no decryption.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                nRetVal = webService.GetAllVersionRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllVersionRecords", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }


        /// <summary>
        /// Add menu record.
        /// </summary>
        /// <param name="nPageID">menu page ID</param>
        /// <param name="nOptionID">menu option ID</param>
        /// <param name="nWidgetID">menu widget ID</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if menu record created, else -1</returns>
        public int AddMenuRecord(int nPageID, int nOptionID, int nWidgetID, ref string szError)
        {
            // Either MRXManager or MRXDBAdmistrator may add a menu record. The page, option and
            // widget IDs are passed on without checks.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                nRetVal = webService.AddMenuRecord(nPageID, nOptionID, nWidgetID);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMenuRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Delete menu record.
        /// </summary>
        /// <param name="nID">menu record ID</param>
        /// <param name="nPageID">menu page ID</param>
        /// <param name="nOptionID">menu option ID</param>
        /// <param name="nWidgetID">menu widget ID</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if menu record found, else -1</returns>
        public int DeleteMenuRecord(int nID, int nPageID, int nOptionID, int nWidgetID, ref string szError)
        {
            // Deleting a menu record is limited to MRXDBAdmistrator, which is narrower than the
            // rights needed to add one.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // A negative record ID is refused before the service is called. Zero is passed
            // through.
            if (nID < 0)
            {
                szError = "Illegal Menu Record";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                nRetVal = webService.DeleteMenuRecord(nID, nPageID, nOptionID, nWidgetID);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMenuRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Edit menu record.
        /// </summary>
        /// <param name="nID">menu record ID</param>
        /// <param name="nPageID">menu page ID</param>
        /// <param name="nOptionID">menu option ID</param>
        /// <param name="nWidgetID">menu widget ID</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if menu record updated, else -1</returns>
        public int EditMenuRecord(int nID, int nPageID, int nOptionID, int nWidgetID, ref string szError)
        {
            // Editing a menu record has the same access rule and nID check as deleting one.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0)
            {
                szError = "Illegal Menu Record";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                nRetVal = webService.EditMenuRecord(nID, nPageID, nOptionID, nWidgetID);
            }
            catch (Exception ex)
            {
                // The "(1)" suffix is part of the log label for this method.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMenuRecord(1)", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Retreive all menu records stored in the database.
        /// </summary>
        /// <param name="dataTable">out parameter containing menu records</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if menu records found in the database, else -1</returns>
        public int GetAllMenuRecords(ref DataTable dataTable, ref string szError)
        {
            // Reading menu records is allowed for any of the three rights. Writing them is more
            // restricted.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                // Menu rows are returned as received, with no decryption.
                nRetVal = webService.GetAllMenuRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMenuRecords", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }


        /// <summary>
        /// Add menu page record.
        /// </summary>
        /// <param name="szPage">page file name</param>
        /// <param name="nValue">oder output</param>
        /// <param name="szDefaultText">default char text value to replace with word agnostic text</param>
        /// <param name="szLanguageTag">language tag</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if menu page record created, else -1</returns>
        public int AddMenuPageRecord(string szPage, int nValue, string szDefaultText, string szLanguageTag, ref string szError)
        {
            // Either MRXManager or MRXDBAdmistrator may add a menu page record.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Only the page name is required. A null or empty name is refused, while the value,
            // default text and language tag are sent without checks.
            if (String.IsNullOrEmpty(szPage))
            {
                szError = "Illegal Menu Page Record";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                // Menu page fields are sent as plain text. Nothing here is encrypted.
                nRetVal = webService.AddMenuPageRecord(szPage, nValue, szDefaultText, szLanguageTag);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMenuPageRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }

        /// <summary>
        /// Delete menu page id.
        /// </summary>
        /// <param name="nID">menu page ID</param>
        /// <param name="szPage">page file name</param>
        /// <param name="nValue">oder output</param>
        /// <param name="szDefaultText">default text value to replace with word agnostic text</param>
        /// <param name="szLanguageTag">language tag</param>
        /// <param name="szError">out error message</param>
        /// <returns>0 if menu page found, else -1</returns>
        public int DeleteMenuPageRecord(int nID, string szPage, int nValue, string szDefaultText, string szLanguageTag, ref string szError)
        {
            // Deleting a menu page record requires MRXDBAdmistrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // The request is refused when nID is negative or the page name is null or empty. The
            // other fields are not checked.
            if (nID < 0 || String.IsNullOrEmpty(szPage))
            {
                szError = "Illegal Menu Page Record";
                return WS_ERROR;
            }

            int nRetVal = 0;

            try
            {
                nRetVal = webService.DeleteMenuPageRecord(nID, szPage, nValue, szDefaultText, szLanguageTag);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMenuPageRecord", ex);
                szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRetVal;
        }
    }
}
