/*
 * Forwards reads and writes for marker modes, messages, message recipients, product versions and
 * menu entries to the mWebService proxy, and every method follows the same pattern. It checks the
 * caller's role flags on the AccessProtection singleton, validates some arguments, encrypts text
 * fields, calls the service, and decrypts text columns that come back. Any refusal, bad input or
 * exception returns -1 with szError set. An exception is also written to the exception log and
 * this instance is disposed; on success the service's integer result is passed through.
 * SendMessage chains the email dispatch, AddMessageRecord and AddMessageToRecord, feeding the
 * message ID from the second into the third, and every version method consults ProductExists
 * before calling the service.
 */
#region Using Directives

using System;
using System.Data;
using MRXCommon.AccessProtection;
using MRXCommon.ExceptionLog;
using MRXCommon.Properties;
using MRXCommon.DataValidation;
using MRXCommon.Email;
using MRXCommon.Encryption;
using MRXCommon.MRXRegistry;
using System.IO;
using MRXCommon.MrxWebService;

#endregion Using Directives

namespace MRXCommon.WebServiceInterface
{
    public partial class WebServiceInterface : IDisposable
    {
        #region Methods

        #region MarkerModesTable Methods

        /// <summary>
        /// Updates one marker mode row and is open only to the database administrator role. Only
        /// nID is range-checked; the mode, marker, ADC sample and repeat control values reach the
        /// service as given, and its integer result is returned unchanged.
        /// </summary>
        public int EditMarkerModeRecord(int nID, int nModeID, int nMarkerID, int nAdcSample, int nRepeatControl, ref string szError)
        {
            // The role check comes first, so an unauthorised caller never reaches the service and
            // gets -1 with "Illegal Access".
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            // Only negative IDs are refused, so zero passes and is left to the service to accept
            // or reject.
            if (nID < 0)
            {
                szError = "Illegal Marker Mode Record";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                // Anything the proxy throws, whether a transport error or a server fault, lands in
                // the catch below and is reported as a communication failure.
                nRetVal = mWebService.EditMarkerModeRecord(nID, nModeID, nMarkerID, nAdcSample, nRepeatControl);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMarkerModeRecord", ex);
                // The resource format string receives productName, a newline and the exception
                // text, so the user sees the product name and the cause on separate lines.
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                // Dispose runs on this same instance from inside one of its own methods, so a
                // caller that keeps this object after a -1 here is holding a disposed instance.
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Returns every marker mode row in the caller's table. Unlike the message tables, no
        /// column is decrypted afterwards, so the rows come back exactly as the service supplies
        /// them.
        /// </summary>
        public int GetAllMarkerModeRecords(ref DataTable dataTable, ref string szError)
        {
            // MRX Manager, Rd Manager Online Updater and DBAdministrator can access marker modes
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }


            int nRetVal = 0;
            try
            {
                // The table is passed by ref, so the service may replace the caller's DataTable
                // object rather than only filling it.
                nRetVal = mWebService.GetAllMarkerModeRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMarkerModeRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        #endregion

        #region MessagesTable Methods
        /// <summary>
        /// Sends an email and then records it as a message with one recipient row. The email is
        /// dispatched before either database write, and that dispatch sits outside the try block. A
        /// failure while writing the records therefore does not recall the email, and an exception
        /// thrown by the send itself is not converted to -1 here. How the send went is reported
        /// only through emailSentCallback.
        /// </summary>
        public int SendMessage(
            string szUsername,
            string szFrom,
            string szTo,
            string cc,
            string bcc,
            int nDay,
            int nMonth,
            int nYear,
            int nHour,
            int nMinute,
            int nSecond,
            string szSubject,
            string szBody,
            Action<SendProgressState> emailSentCallback,
            ref string szError)
        {

            // Managers and the database administrator may send; the online updater role may not,
            // unlike the marker mode and menu readers.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            // The SMTP server name starts as null and is filled by the registry lookup. The
            // lookup's return value is not checked, so whatever the registry leaves in
            // szSmtpServer goes straight to EmailWorker.
            string szSmtpServer = null;
            MRXRegistry.MRXRegistry.Instance.GetMailServer(ref szSmtpServer);

            // The subject and body go to the email in plain text, while the copies stored by
            // AddMessageRecord are encrypted. The cc and bcc lists reach the email but are not
            // stored in any record.
            EmailWorker.Send(szSmtpServer, szFrom, szTo, cc, bcc, szSubject, szBody, null, emailSentCallback);

            int nRetVal = 0;
            try
            {
                // Starts at -1 and is set through the ref parameter of AddMessageRecord. The
                // nRetVal check below keeps a failed insert from producing a recipient row.
                int nMessageID = -1;
                nRetVal = AddMessageRecord(szUsername, szFrom, nDay, nMonth, nYear, nHour, nMinute, nSecond,
                                           szSubject, szBody, ref nMessageID, ref szError);
                // AddMessageRecord has already filled szError in this case, so its code is
                // returned as is and no recipient row is written.
                if (nRetVal < 0)
                {
                    return (nRetVal);
                }
                // All of szTo becomes the recipient username of a single recipient row with status
                // "UNREAD". Its result is what SendMessage returns, so a failure here reports -1
                // even though the message row and email already exist.
                nRetVal = AddMessageToRecord(nMessageID, szTo, "UNREAD", ref szError);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.SendMessage", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Inserts one message row and returns its new ID through nID. szFrom must pass the
        /// username check, and the day, month and year are formatted as text and passed through
        /// IsIntValid. The hour, minute, second, szUsername, subject and body are not validated
        /// before they are sent.
        /// </summary>
        public int AddMessageRecord(string szUsername, string szFrom, int nDay, int nMonth, int nYear,
                                    int nHour, int nMinute, int nSecond, string szSubject, string szBody, ref int nID,
                                    ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            // A failure in any of these four checks gives the same "Illegal Message Record" text,
            // so the caller cannot tell which field was refused.
            if (!DataValidation.DataValidation.IsUsernameValid(szFrom) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Message Record";
                return (-1);
            }

            try
            {
                // Each text field starts empty and is overwritten by Encrypt through its ref
                // parameter. The numeric date and time fields are sent unencrypted.
                string szUsernameEncrypted = string.Empty;
                string szFromEncrypted = string.Empty;
                string szSubjectEncrypted = string.Empty;
                string szBodyEncrypted = string.Empty;
                // Encryption happens inside the try block, so an exception from Encrypt is
                // reported with the same communication-failure message as a service fault.
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szFrom, ref szFromEncrypted);
                Encryption.Encryption.Encrypt(szSubject, ref szSubjectEncrypted);
                Encryption.Encryption.Encrypt(szBody, ref szBodyEncrypted);

                // The service fills nID through its ref parameter. SendMessage passes this value
                // on to AddMessageToRecord.
                nRetVal = mWebService.AddMessageRecord(szUsernameEncrypted, szFromEncrypted, nDay, nMonth, nYear, nHour, nMinute,
                                                       nSecond, szSubjectEncrypted, szBodyEncrypted, ref nID);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMessageRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                // nID is reset to -1 on failure, so a caller that reads it without checking the
                // return value still sees an invalid ID rather than a stale one.
                nID = -1;
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Deletes one message row and is open only to the database administrator. It sends the
        /// full record, with its four text fields encrypted exactly as AddMessageRecord does. nID
        /// itself is not range-checked here, unlike the marker mode and menu deletes.
        /// </summary>
        public int DeleteMessageRecord(int nID, string szUsername, string szFrom, int nDay, int nMonth, int nYear,
                                       int nHour, int nMinute, int nSecond, string szSubject, string szBody,
                                       ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            // These checks are the same as AddMessageRecord's, so a row that was accepted on
            // insert is accepted here too.
            if (!DataValidation.DataValidation.IsUsernameValid(szFrom) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Message Record";
                return (-1);
            }

            try
            {
                string szUsernameEncrypted = string.Empty;
                string szFromEncrypted = string.Empty;
                string szSubjectEncrypted = string.Empty;
                string szBodyEncrypted = string.Empty;
                // The text must be encrypted the same way as on insert, because the service
                // receives only the encrypted forms of the row being deleted.
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szFrom, ref szFromEncrypted);
                Encryption.Encryption.Encrypt(szSubject, ref szSubjectEncrypted);
                Encryption.Encryption.Encrypt(szBody, ref szBodyEncrypted);

                nRetVal = mWebService.DeleteMessageRecord(nID, szUsernameEncrypted, szFromEncrypted, nDay, nMonth, nYear,
                                                          nHour, nMinute, nSecond, szSubjectEncrypted, szBodyEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMessageRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Rewrites one message row, with the same administrator-only check, validation and field
        /// encryption as DeleteMessageRecord. The service result is returned unchanged.
        /// </summary>
        public int EditMessageRecord(int nID, string szUsername, string szFrom, int nDay, int nMonth, int nYear,
                                     int nHour, int nMinute, int nSecond, string szSubject, string szBody,
                                     ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            // Only szFrom and the date parts are checked, so an edit can change the subject, body
            // or time fields to any value.
            if (!DataValidation.DataValidation.IsUsernameValid(szFrom) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Message Record";
                return (-1);
            }

            try
            {
                string szUsernameEncrypted = string.Empty;
                string szFromEncrypted = string.Empty;
                string szSubjectEncrypted = string.Empty;
                string szBodyEncrypted = string.Empty;
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szFrom, ref szFromEncrypted);
                Encryption.Encryption.Encrypt(szSubject, ref szSubjectEncrypted);
                Encryption.Encryption.Encrypt(szBody, ref szBodyEncrypted);

                nRetVal = mWebService.EditMessageRecord(nID, szUsernameEncrypted, szFromEncrypted, nDay, nMonth, nYear,
                                                        nHour, nMinute, nSecond, szSubjectEncrypted, szBodyEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMessageRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Reads one message by ID and is open to the manager role only; the database administrator
        /// uses GetAllMessageRecords instead. The numeric fields are filled directly through the
        /// caller's ref parameters. The four text fields arrive encrypted in locals and are
        /// decrypted into the caller's strings.
        /// </summary>
        public int GetMessageRecordForID(int nMessageId, ref string szUsername, ref string szFrom, ref int nDay,
                                       ref int nMonth, ref int nYear, ref int nHour, ref int nMinute, ref int nSecond,
                                       ref string szSubject, ref string szBody, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                // These locals receive the encrypted text so the caller's ref strings are only
                // written with decrypted values.
                string szUsernameEncrypted = string.Empty;
                string szFromEncrypted = string.Empty;
                string szSubjectEncrypted = string.Empty;
                string szBodyEncrypted = string.Empty;

                nRetVal = mWebService.GetMessageRecordForID(nMessageId, ref szUsernameEncrypted, ref szFromEncrypted, ref nDay,
                                                            ref nMonth, ref nYear, ref nHour, ref nMinute, ref nSecond,
                                                            ref szSubjectEncrypted, ref szBodyEncrypted);

                // Decryption runs after the service call but inside the try block. If it throws,
                // the numeric ref fields may already hold the service's values while the caller
                // still gets -1.
                Encryption.Encryption.Decrypt(szUsernameEncrypted, ref szUsername);
                Encryption.Encryption.Decrypt(szFromEncrypted, ref szFrom);
                Encryption.Encryption.Decrypt(szSubjectEncrypted, ref szSubject);
                Encryption.Encryption.Decrypt(szBodyEncrypted, ref szBody);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMessageRecordsForID", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Returns every message row with its text columns decrypted in place, and is open to the
        /// database administrator only. The columns are found by position: 1 holds the author, 2
        /// the subject, 9 the body and 10 the signature, so a change in the service's column order
        /// would decrypt the wrong cells.
        /// </summary>
        public int GetAllMessageRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                nRetVal = mWebService.GetAllMessageRecords(ref dataTable);

                // decrypt usernames of authors 
                foreach (DataRow dr in dataTable.Rows)
                {
                    // author field
                    string szDecrypted = string.Empty;
                    // ToString turns a DBNull cell into an empty string, so a null author is
                    // passed to Decrypt as empty text rather than failing here.
                    Encryption.Encryption.Decrypt(dr[1].ToString(), ref szDecrypted);
                    // Writing the plain text back into the row changes the caller's table
                    // directly, so the caller never sees the encrypted values.
                    dr[1] = szDecrypted;

                    // subject field
                    // decrypt subject
                    string szSubjectDecrypted = string.Empty;
                    Encryption.Encryption.Decrypt(dr[2].ToString(), ref szSubjectDecrypted);
                    dr[2] = szSubjectDecrypted;

                    // decrypt body field
                    string szBodyDecrypted = string.Empty;
                    Encryption.Encryption.Decrypt(dr[9].ToString(), ref szBodyDecrypted);
                    dr[9] = szBodyDecrypted;

                    string szSignatureDecrypted = string.Empty;
                    // The signature column is decrypted the same way, although AddMessageRecord
                    // takes no signature argument to encrypt.
                    Encryption.Encryption.Decrypt(dr[10].ToString(), ref szSignatureDecrypted);
                    dr[10] = szSignatureDecrypted;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMessageRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }
        #endregion

        #region MessageToTable Methods
        /// <summary>
        /// Adds one recipient row that links a message ID to a username and a status. Both strings
        /// are encrypted before sending, status included. A stored status is therefore the
        /// encrypted form of a literal such as "UNREAD", which is why
        /// RecoverMessageToRecordsForUser encrypts its status literals before querying.
        /// </summary>
        public int AddMessageToRecord(int nMessageID, string szUsername, string szStatus, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            // The ID is formatted as text and checked with IsIntValid. SendMessage already returns
            // early when the message insert fails, so this is not what catches a failed insert
            // there.
            if (!DataValidation.DataValidation.IsIntValid(nMessageID.ToString()))
            {
                szError = "Illegal MessageTo Record";
                return (-1);
            }

            try
            {
                string szUsernameEncrypted = string.Empty;
                string szStatusEncrypted = string.Empty;
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szStatus, ref szStatusEncrypted);
                // The integer result is passed back unchanged and becomes the return value of
                // SendMessage.
                nRetVal = mWebService.AddMessageToRecord(nMessageID, szUsernameEncrypted, szStatusEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMessageToRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Deletes one recipient row, open to managers and the database administrator. Both IDs are
        /// checked with IsIntValid. The username and status are encrypted the same way as on insert
        /// so that the service receives the stored form.
        /// </summary>
        public int DeleteMessageToRecord(int nID, int nMessageID, string szUsername, string szStatus, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            // Either ID failing the check gives the single "Illegal MessageTo Record" error.
            if (!DataValidation.DataValidation.IsIntValid(nID.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMessageID.ToString()))
            {
                szError = "Illegal MessageTo Record";
                return (-1);
            }

            try
            {
                string szUsernameEncrypted = string.Empty;
                string szStatusEncrypted = string.Empty;
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szStatus, ref szStatusEncrypted);
                nRetVal = mWebService.DeleteMessageToRecord(nID, nMessageID, szUsernameEncrypted, szStatusEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMessageToRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Rewrites one recipient row, with the same role check, ID validation and encryption as
        /// DeleteMessageToRecord. Changing a message's status, for example from "UNREAD" to another
        /// value, goes through here with the new status encrypted.
        /// </summary>
        public int EditMessageToRecord(int nID, int nMessageID, string szUsername, string szStatus, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            if (!DataValidation.DataValidation.IsIntValid(nID.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMessageID.ToString()))
            {
                szError = "Illegal MessageTo Record";
                return (-1);
            }

            try
            {
                string szUsernameEncrypted = string.Empty;
                string szStatusEncrypted = string.Empty;
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                Encryption.Encryption.Encrypt(szStatus, ref szStatusEncrypted);
                nRetVal = mWebService.EditMessageToRecord(nID, nMessageID, szUsernameEncrypted, szStatusEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMessageToRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Returns the recipient rows for one user, manager role only. The username is encrypted
        /// before it is sent, because the stored usernames are encrypted. Columns 2 (username) and
        /// 3 (status) of each returned row are then decrypted in place.
        /// </summary>
        public int GetAllMessageToRecordsForUser(string szUsername, ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                string szUsernameEncrypted = string.Empty;
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                // The filter value is the encrypted username, so it matches only rows stored
                // through AddMessageToRecord's encryption.
                nRetVal = mWebService.GetAllMessageToRecordsForUser(szUsernameEncrypted, ref dataTable);

                // decrypt usernames of recipients
                foreach (DataRow dr in dataTable.Rows)
                {
                    string szDecrypted = string.Empty;
                    // Column positions match GetAllMessageToRecords: 2 is the recipient username
                    // and 3 is the status.
                    Encryption.Encryption.Decrypt(dr[2].ToString(), ref szDecrypted);
                    dr[2] = szDecrypted;

                    // decrypt status
                    string szStatusDecrypted = string.Empty;
                    Encryption.Encryption.Decrypt(dr[3].ToString(), ref szStatusDecrypted);
                    dr[3] = szStatusDecrypted;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMessageToRecordsForUser", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Deletes all recipient rows for one user, manager role only. szUsername is not validated;
        /// it is only encrypted to match the stored form. The service's integer result, whatever
        /// count or code it returns, is passed back unchanged.
        /// </summary>
        public int DeleteAllMessageToRecordsForUser(string szUsername, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                string szUsernameEncrypted = string.Empty;
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                nRetVal = mWebService.DeleteAllMessageToRecordsForUser(szUsernameEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteAllMessageToRecordsForUser", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }
            return (nRetVal);
        }

        /// <summary>
        /// Asks the service to change this user's recipient rows from status "CLOSED" to "UNREAD",
        /// manager role only. For example, a row saved by SendMessage starts as "UNREAD" and, once
        /// set to "CLOSED", is returned to "UNREAD" by this call.
        /// </summary>
        public int RecoverMessageToRecordsForUser(string szUsername, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                string szUsernameEncrypted = string.Empty;
                string szStatusEncrypted = string.Empty;
                string szNewStatusEncrypted = string.Empty;
                // The username and both status literals are encrypted because the table holds only
                // encrypted values. Comparing against the plain "CLOSED" would not match rows
                // written by AddMessageToRecord or EditMessageToRecord.
                Encryption.Encryption.Encrypt(szUsername, ref szUsernameEncrypted);
                // These literals must be spelled exactly like the status strings used elsewhere;
                // "UNREAD" here matches the status SendMessage writes.
                Encryption.Encryption.Encrypt("CLOSED", ref szStatusEncrypted);
                Encryption.Encryption.Encrypt("UNREAD", ref szNewStatusEncrypted);
                nRetVal = mWebService.RecoverMessageToRecordsForUser(szUsernameEncrypted, szStatusEncrypted,
                                                                     szNewStatusEncrypted);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.RecoverMessageToRecordsForUser", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }
            return (nRetVal);
        }

        /// <summary>
        /// Returns every recipient row for all users, database administrator only. It decrypts
        /// columns 2 and 3 exactly as the per-user reader does, and each row is changed in place in
        /// the caller's table.
        /// </summary>
        public int GetAllMessageToRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                nRetVal = mWebService.GetAllMessageToRecords(ref dataTable);

                // decrypt usernames of recipients and status
                foreach (DataRow dr in dataTable.Rows)
                {
                    string szDecrypted = string.Empty;
                    Encryption.Encryption.Decrypt(dr[2].ToString(), ref szDecrypted);
                    dr[2] = szDecrypted;

                    // decrypt status
                    string szStatusDecrypted = string.Empty;
                    Encryption.Encryption.Decrypt(dr[3].ToString(), ref szStatusDecrypted);
                    dr[3] = szStatusDecrypted;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMessageToRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }
        #endregion

        #region VersionTable Methods
        /// <summary>
        /// Adds a version row for a product. The product must be confirmed by ProductExists, and
        /// the bit count must be 32 or 64. The major, minor and date values must pass IsIntValid.
        /// build and revision may be null and are forwarded without checks, and no text field is
        /// encrypted, unlike the message tables.
        /// </summary>
        public int AddVersionRecord(string szProduct, int nBitCount, int nMajorVersion, int nMinorVersion, int? build, int? revision,
                                             int nDay, int nMonth, int nYear,
                                             string szInstaller, string szDescription, string localDownloadSubdirectory, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            bool exists = false;
            // ProductExists runs outside the try block. Only its exists flag decides whether the
            // record goes ahead; if the lookup fails and leaves exists false, the caller gets
            // "Illegal Version Record".
            nRetVal = ProductExists(szProduct, ref exists, ref szError);

            // The allowed list holds only "32" and "64", so a bit count of 64 passes while 0 or 16
            // is refused. EditVersionRecord and GetVersionRecord also accept 0.
            if (!exists || !DataValidation.DataValidation.IsIntValid(nBitCount.ToString(), new[] { "32", "64" }) ||
                !DataValidation.DataValidation.IsIntValid(nMajorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMinorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Version Record";
                return (-1);
            }

            try
            {
                // The installer, description and local download subdirectory are sent as given.
                // GetVersionRecord later joins the subdirectory onto the program data folder.
                nRetVal = mWebService.AddVersionRecord(szProduct, nBitCount, nMajorVersion, nMinorVersion, build, revision, nDay, nMonth, nYear,
                                                       szInstaller, szDescription, localDownloadSubdirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddVersionRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }
            return (nRetVal);
        }

        /// <summary>
        /// Deletes one version row. It applies the same product and field checks as
        /// AddVersionRecord, with 32 or 64 as the only accepted bit counts, and also rejects a
        /// negative nID. The full record is sent along with the ID.
        /// </summary>
        public int DeleteVersionRecord(int nID, string szProduct, int nBitCount, int nMajorVersion, int nMinorVersion, int? build,int? revision,
                                                int nDay, int nMonth, int nYear,
                                                string szInstaller, string szDescription, string localDownloadSubdirectory, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            bool exists = false;
            nRetVal = ProductExists(szProduct, ref exists, ref szError);

            // With nID less than zero the method returns before ProductExists is consulted.
            // Because the || evaluates left to right, exists is only checked after the nID test
            // passes.
            if (nID < 0 || !exists || !DataValidation.DataValidation.IsIntValid(nBitCount.ToString(), new[] { "32", "64" }) ||
                !DataValidation.DataValidation.IsIntValid(nMajorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMinorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Version Record";
                return (-1);
            }

            try
            {
                nRetVal = mWebService.DeleteVersionRecord(nID, szProduct, nBitCount, nMajorVersion, nMinorVersion, build, revision, nDay, nMonth, nYear,
                                                          szInstaller, szDescription, localDownloadSubdirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteVersionRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }
            return (nRetVal);
        }

        /// <summary>
        /// Rewrites one version row with the same checks as DeleteVersionRecord, except that a bit
        /// count of 0 is accepted as well as 32 and 64. A row stored with 0 can therefore be edited
        /// here but not deleted through DeleteVersionRecord.
        /// </summary>
        public int EditVersionRecord(int nID, string szProduct, int nBitCount, int nMajorVersion, int nMinorVersion, int? build, int? revision,
                                              int nDay, int nMonth, int nYear,
                                              string szInstaller, string szDescription, string localDownloadSubdirectory, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            bool exists = false;
            nRetVal = ProductExists(szProduct, ref exists, ref szError);

            if (nID < 0 || !exists || !DataValidation.DataValidation.IsIntValid(nBitCount.ToString(), new[] { "0", "32", "64" }) ||
                !DataValidation.DataValidation.IsIntValid(nMajorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMinorVersion.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Version Record";
                return (-1);
            }

            try
            {
                nRetVal = mWebService.EditVersionRecord(nID, szProduct, nBitCount, nMajorVersion, nMinorVersion, build, revision,
                                                        nDay, nMonth, nYear,
                                                        szInstaller, szDescription, localDownloadSubdirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditVersionRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }
            return (nRetVal);
        }

        /// <summary>
        /// Reads the version row for one product and bit count. It is open to managers and the
        /// online updater but not the database administrator. The numeric fields are filled by the
        /// service through ref parameters. On success, localDownloadDirectory comes back as a full
        /// path under the program data folder rather than the stored subdirectory.
        /// </summary>
        public int GetVersionRecord(string szProduct, int nBitCount, ref int nMajorVersion, ref int nMinorVersion,
                                             ref int? build, ref int? revision, ref int nDay, ref int nMonth, ref int nYear,
                                             ref string szInstaller, ref string szDescription, ref string localDownloadDirectory, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater)
            {
                szError = "Illegal Access";
                return (-1);
            }
            int nRetVal = 0;
            bool exists = false;
            // szError is passed by ref, so any message ProductExists writes stays in it and is
            // reused in the error text below.
            nRetVal = ProductExists(szProduct, ref exists, ref szError);

            if (!exists || !DataValidation.DataValidation.IsIntValid(nBitCount.ToString(), new[] { "0", "32", "64" }))
            {
                // The ProductExists message is appended, so a lookup failure reads "Illegal
                // Version Record " followed by that text. A bit count of 16 with a known product
                // gives the prefix followed by any text ProductExists left behind.
                szError = "Illegal Version Record " + szError;
                return (-1);
            }

            try
            {
                nRetVal = mWebService.GetVersionRecord(szProduct, nBitCount, ref nMajorVersion, ref nMinorVersion, ref build, ref revision, ref nDay, ref nMonth, ref nYear,
                                                       ref szInstaller, ref szDescription, ref localDownloadDirectory);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetVersionRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            // This runs only after a successful call. For example, a stored value of "Updates"
            // becomes the program data folder joined with "Updates", while an already rooted
            // stored path comes back unchanged from Path.Combine. It sits outside the try block,
            // so a null returned by the service throws to the caller instead of returning -1.
            localDownloadDirectory = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), localDownloadDirectory);

            return (nRetVal);
        }

        /// <summary>
        /// Returns every version row as the service supplies it, database administrator only. No
        /// text is decrypted, and the download subdirectories are not expanded to full paths the
        /// way GetVersionRecord expands them.
        /// </summary>
        public int GetAllVersionRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                nRetVal = mWebService.GetAllVersionRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllVersionRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        #endregion

        #region MenuTable Methods
        /// <summary>
        /// Adds one menu row linking a page, an option and a widget. It is open to managers and the
        /// database administrator, with no range checks on any ID, so the service decides whether
        /// the combination is valid.
        /// </summary>
        public int AddMenuRecord(int nPageID, int nOptionID, int nWidgetID, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                nRetVal = mWebService.AddMenuRecord(nPageID, nOptionID, nWidgetID);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMenuRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Deletes one menu row, database administrator only. A negative nID is refused before the
        /// service is called, and the page, option and widget IDs are sent with it as given.
        /// </summary>
        public int DeleteMenuRecord(int nID, int nPageID, int nOptionID, int nWidgetID, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            if (nID < 0)
            {
                szError = "Illegal Menu Record";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                nRetVal = mWebService.DeleteMenuRecord(nID, nPageID, nOptionID, nWidgetID);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMenuRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Rewrites one menu row, with the same administrator-only check and negative-ID refusal as
        /// DeleteMenuRecord. Its exception log entry is tagged with the method name followed by
        /// "(1)".
        /// </summary>
        public int EditMenuRecord(int nID, int nPageID, int nOptionID, int nWidgetID, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            if (nID < 0)
            {
                szError = "Illegal Menu Record";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                nRetVal = mWebService.EditMenuRecord(nID, nPageID, nOptionID, nWidgetID);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMenuRecord(1)", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        /// <summary>
        /// Returns every menu row as the service supplies it. It is open to the same three roles as
        /// GetAllMarkerModeRecords, so the online updater can read menus but cannot add or change
        /// them.
        /// </summary>
        public int GetAllMenuRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater
                && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return (-1);
            }

            int nRetVal = 0;
            try
            {
                nRetVal = mWebService.GetAllMenuRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMenuRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                                        productName, Environment.NewLine, ex.Message);
                Dispose();
                return (-1);
            }

            return (nRetVal);
        }

        #endregion
        #endregion Methods
    }
}
