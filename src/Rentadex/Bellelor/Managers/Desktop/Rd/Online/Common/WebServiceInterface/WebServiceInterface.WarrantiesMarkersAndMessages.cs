/*
 * Gives the desktop client guarded calls to a remote web service for user lookups, extended
 * warranty records, marker and marker-mode records, and stored messages. All methods except
 * UpdatePassword first check role flags on the AccessProtection singleton, and some also validate
 * inputs with DataValidation. A failed check returns WS_ERROR and puts a short text in szError.
 * Usernames, e-mail addresses, passwords and message text are encrypted with the Encryption
 * helpers before they reach webService, while warranty and marker fields are forwarded as given.
 * Each try block catches exceptions from its calls, logs them to the ExceptionLog singleton under
 * a method tag, builds a user-facing message from a resource format string and calls Dispose on
 * this instance. SendMessage chains the others: it mails through EmailWorker, stores the message
 * with AddMessageRecord, then adds the recipient with AddMessageToRecord.
 */
using System;
using System.Data;
using Rentadex.Bellelor.Extensions;       
using Rentadex.Bellelor.Reflection;       
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AccessProtection;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.DataValidation;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    /// <summary>
    /// Wraps access to the MrxWebService API
    /// </summary>
    public partial class WebServiceInterface : IDisposable
    {
        /// <summary>
        /// Returns nResult, which is set to 0 and not reassigned, so a caller receives 0 on both
        /// the normal path and the exception path.
        /// </summary>
        public int UpdatePassword(DataGridView mDataGridView)
        {
            int nResult = 0;
            try
            {
                string szNewUsername = string.Empty;
                string szNewPassWord = string.Empty;
            }
            catch (Exception ex)
            {
                // If the block throws, the exception is logged and this instance is disposed, yet
                // the method still returns the 0 held in nResult.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.UserNameExists", ex);
                Dispose();
            }

            return nResult;
        }
        
        /// <summary>
        /// Looks up the numeric ID for a plain-text username. nID receives the value the service
        /// writes by reference, and szError is written only on a failure path. Returns 0 on
        /// success, and WS_ERROR when access is refused, the username fails validation or the call
        /// throws. On the failure paths this method does not assign nID, so callers should test the
        /// return code before trusting nID.
        /// </summary>
        public int GetUserIDFromUserName(string szUserName, ref int nID, ref string szError)
        {
            // Either the MRXManager or the MRXDBAdmistrator flag grants access. The call is
            // refused only when both are false, and that happens before any validation, encryption
            // or network work.
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Validation runs on the plain username before it is encrypted, so IsUsernameValid
            // judges the text the caller typed, not the encrypted form.
            if (!DataValidation.DataValidation.IsUsernameValid(szUserName))
            {
                szError = "Illegal User Record";
                return WS_ERROR;
            }

            try
            {
                string szUserName_E = string.Empty;
                // Encrypt writes its output through the ref argument, which starts as an empty
                // string. The service receives only this encrypted username, never the plain one.
                Encryption.Encryption.Encrypt(szUserName, ref szUserName_E);

                webService.GetUserIDFromUserName(szUserName_E, ref nID);
                // Success is reported as 0 once the service call returns without throwing, and nID
                // then holds whatever the service wrote into it.
                return 0;
            }
            catch (Exception ex)
            {
                // This catch shape repeats through the file. It logs the exception under the
                // method's tag, then fills szError from the resource format string. The string's
                // three arguments are productName, a line break and the exception message. It then
                // calls Dispose and returns WS_ERROR. Under the IDisposable convention, a caller
                // should not keep using this instance after it reports a communication failure.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetUserIDFromUserName", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
        }

        /// <summary>
        /// Sends a new e-mail address and password to the service and returns the service's string
        /// reply. On refused access, a failed address check or an exception, the method returns the
        /// same message it writes into szError. The return value therefore carries either a service
        /// reply or an error text, and szError is what tells them apart.
        /// </summary>
        public string UpdateUserEcert(string szOldEmailAddress,
                                      string szOldPassWord,
                                      string szNewEmailAddress,
                                      string szNewPassWord,
                                      ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return szError;
            }

            // Only the new address is validated, and with the username rule. The passwords and the
            // old address reach the try block without any check here.
            if (!DataValidation.DataValidation.IsUsernameValid(szNewEmailAddress))
            {
                szError = "Illegal User Record";
                return szError;
            }

            string szResult = "";

            try
            {
                string szOldEmailAddress_E = string.Empty;
                string szOldPassWord_E = string.Empty;

                string szNewEmailAddress_E = string.Empty;
                string szNewPassWord_E = string.Empty;

                Encryption.Encryption.Encrypt(szOldEmailAddress, ref szOldEmailAddress_E);
                // A password of exactly 64 characters is forwarded unchanged, and any other length
                // goes through EncryptPassword. For example, a 12-character typed password is
                // encrypted, while a 64-character value passes as is. A null password throws on
                // Length and ends in the catch block with WS_ERROR-style handling.
                if (szOldPassWord.Length == 64)
                {
                    szOldPassWord_E = szOldPassWord;
                }
                else
                {
                    Encryption.Encryption.EncryptPassword(szOldPassWord, ref szOldPassWord_E);
                }

                Encryption.Encryption.Encrypt(szNewEmailAddress, ref szNewEmailAddress_E);
                // The same length rule is applied to the new password on its own, so each
                // password's path is decided independently of the other.
                if (szNewPassWord.Length == 64)
                {
                    szNewPassWord_E = szNewPassWord;
                }
                else
                {
                    Encryption.Encryption.EncryptPassword(szNewPassWord, ref szNewPassWord_E);
                }

                // The service receives the encrypted new address and the new password produced
                // above. When no exception occurs, its reply string is returned unchanged at the
                // end of the method.
                szResult = webService.UpdateUserEcert(szNewEmailAddress_E,
                                                      szNewPassWord_E);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.UpdateUserEcert", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return szError;
            }

            return szResult;
        }

        /// <summary>
        /// Adds a warranty registration row through the service. The user, serial number and both
        /// date strings are forwarded as given, with no encryption and no format or emptiness check
        /// in this method. The service's integer result is returned directly. WS_ERROR is returned
        /// on refused access or an exception.
        /// </summary>
        public int AddExtendedWarrantyRecord(string szUser,
                                             string szSerialNumber,
                                             string szPurchaseDate,
                                             string szRegistrationDate,
                                             ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.AddExtendedWarrantyRecord(szUser,
                                                               szSerialNumber,
                                                               szPurchaseDate,
                                                               szRegistrationDate);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddExtendedWarrantyRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }

        /// <summary>
        /// Removes the warranty row identified by nID, sending the user, serial number and both
        /// dates along with it. MRXManager alone is enough to reach the service. Unlike the marker
        /// and marker-mode deletes, this method does not check nID for a negative value.
        /// </summary>
        public int DeleteExtendedWarrantyRecord(int nID,
                                                string szUser,
                                                string szSerialNumber,
                                                string szPurchaseDate,
                                                string szRegistrationDate,
                                                ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.DeleteExtendedWarrantyRecord(nID,
                                                                  szUser,
                                                                  szSerialNumber,
                                                                  szPurchaseDate,
                                                                  szRegistrationDate);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteExtendedWarrantyRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Asks the service to remove the warranty rows held for szUser in a single call. szUser is
        /// not checked here, so an empty or null name is passed straight to the service.
        /// </summary>
        public int DeleteAllExtendedWarrantyRecordsForUser(string szUser, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.DeleteAllExtendedWarrantyRecordsForUser(szUser);
            }
            catch (Exception ex)
            {
                // Entries from this method appear in the exception log under the tag ending in
                // ForUserID, so log searches must use that exact text.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteAllExtendedWarrantyRecordsForUserID", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Replaces the fields of warranty row nID with the given user, serial number and dates.
        /// The service's result is returned directly, so the meaning of zero or positive values is
        /// set by the service, not by this wrapper.
        /// </summary>
        public int EditExtendedWarrantyRecord(int nID,
                                              string szUser,
                                              string szSerialNumber,
                                              string szPurchaseDate,
                                              string szRegistrationDate,
                                              ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.EditExtendedWarrantyRecord(nID,
                                                                szUser,
                                                                szSerialNumber,
                                                                szPurchaseDate,
                                                                szRegistrationDate);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditExtendedWarrantyRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }

        /// <summary>
        /// Asks whether a registration exists for a user and serial-number pair. There are two
        /// outputs: the return code says whether the call worked, and bExists carries the answer
        /// that the service writes by reference. When access is refused, bExists is not touched, so
        /// callers should read it only after a non-error return.
        /// </summary>
        public int RegistrationExists(string szUser, string szSerialNumber, ref bool bExists, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.RegistrationExists(szUser,
                                                        szSerialNumber,
                                                        ref bExists);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.RegistrationExists", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Fetches every warranty row. dataTable is passed by reference so the service can fill or
        /// replace the caller's table. When access is refused, the caller's table is left as it was
        /// passed in.
        /// </summary>
        public int GetAllExtendedWarrantyRecords(ref DataTable dataTable, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.GetAllExtendedWarrantyRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllExtendedWarrantyRecords", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }

        /// <summary>
        /// Creates a marker from a name and an integer value. Adding needs MRXManager or
        /// MRXDBAdmistrator, and nValue is sent without any range check.
        /// </summary>
        public int AddMarkerRecord(string szMarker, int nValue, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // A null or empty name is rejected with "Illegal Marker Record" before any service
            // traffic. Whitespace-only names are not empty and pass this test.
            if (string.IsNullOrEmpty(szMarker))
            {
                szError = "Illegal Marker Record";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.AddMarkerRecord(szMarker, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMarkerRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Deleting a marker is stricter than adding one: only MRXDBAdmistrator is accepted, so a
        /// caller holding just MRXManager is refused. The row is identified by nID, but the name
        /// and value are sent along too.
        /// </summary>
        public int DeleteMarkerRecord(int nID, string szMarker, int nValue, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // nID of 0 or more passes and a negative one is rejected. For example, -1 fails while
            // 0 goes on to the service. The marker name must also be non-empty.
            if (nID < 0 ||
                string.IsNullOrEmpty(szMarker))
            {
                szError = "Illegal Marker Record";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.DeleteMarkerRecord(nID, szMarker, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMarkerRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Updates marker nID so that it holds the given name and value. It uses the same
        /// administrator-only gate and the same ID and name checks as DeleteMarkerRecord.
        /// </summary>
        public int EditMarkerRecord(int nID, string szMarker, int nValue, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0 ||
                string.IsNullOrEmpty(szMarker))
            {
                szError = "Illegal Marker Record";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.EditMarkerRecord(nID, szMarker, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMarkerRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Reading markers is open to three roles, with RdManagerOnlineUpdater added to the two
        /// used elsewhere. The request is refused only when all three flags are false, so reads are
        /// allowed more widely than the administrator-only edits and deletes.
        /// </summary>
        public int GetAllMarkerRecords(ref DataTable dataTable, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.GetAllMarkerRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMarkerRecords", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }

        /// <summary>
        /// Resolves a marker name to its ID, which the service writes into nId by reference. Only
        /// MRXDBAdmistrator may call it. szMarker is not checked for null or empty here, unlike in
        /// the marker add, edit and delete methods.
        /// </summary>
        public int GetMarkerIDFromName(string szMarker, ref int nId, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.GetMarkerIDFromName(szMarker, ref nId);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetMarkerIDFromName", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Adds a marker-mode row from four integers: mode ID, marker ID, ADC sample and repeat
        /// control. None of them is range-checked here. MRXManager or MRXDBAdmistrator grants
        /// access.
        /// </summary>
        public int AddMarkerModeRecord(int nModeID, int nMarkerID, int nAdcSample, int nRepeatControl, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.AddMarkerModeRecord(nModeID, nMarkerID, nAdcSample, nRepeatControl);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMarkerModeRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }

        /// <summary>
        /// Administrator-only delete of marker-mode row nID. Only nID is checked (a negative value
        /// gives "Illegal Marker Mode Record"). The other four integers are forwarded alongside it
        /// unchecked.
        /// </summary>
        public int DeleteMarkerModeRecord(int nID, int nModeID, int nMarkerID, int nAdcSample, int nRepeatControl, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0)
            {
                szError = "Illegal Marker Mode Record";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.DeleteMarkerModeRecord(nID, nModeID, nMarkerID, nAdcSample, nRepeatControl);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMarkerModeRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Administrator-only update of marker-mode row nID with the four given integers. It uses
        /// the same negative-ID rejection as DeleteMarkerModeRecord.
        /// </summary>
        public int EditMarkerModeRecord(int nID, int nModeID, int nMarkerID, int nAdcSample, int nRepeatControl, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0)
            {
                szError = "Illegal Marker Mode Record";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.EditMarkerModeRecord(nID, nModeID, nMarkerID, nAdcSample, nRepeatControl);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMarkerModeRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Uses the same three-role read gate as GetAllMarkerRecords, so RdManagerOnlineUpdater can
        /// list marker-mode rows but cannot edit them.
        /// </summary>
        public int GetAllMarkerModeRecords(ref DataTable dataTable, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            try
            {
                nResult = webService.GetAllMarkerModeRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMarkerModeRecords", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }

        /// <summary>
        /// Mails a message and then stores it, in that order. The mail-server lookup and
        /// EmailWorker.Send sit outside the try block, so an exception from them goes to the caller
        /// instead of becoming WS_ERROR. cc, bcc and emailSentCallback are used only for the mail.
        /// The date and time parts are used only for the stored record. The result is
        /// AddMessageToRecord's code, or AddMessageRecord's code if that one is negative.
        /// </summary>
        public int SendMessage(string szUsername, string szFrom, string szTo, string cc, string bcc, int nDay, int nMonth, int nYear, int nHour, int nMinute, int nSecond, string szSubject, string szBody, Action<SendProgressState> emailSentCallback, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // The server name comes from the registry singleton through a ref argument that starts
            // as null. If GetMailServer leaves it unset, EmailWorker receives null.
            string mMailServerName = null;
            MRXRegistry.MRXRegistry.Instance.GetMailServer(ref mMailServerName);
            
            // The mail goes out before anything is stored, and this method does not inspect an
            // outcome from Send before moving on to the record steps. emailSentCallback is handed
            // to EmailWorker for reporting the send progress.
            EmailWorker.Send(
                mailServer: mMailServerName,
                szFrom: szFrom,
                szTo: szTo,
                cc: cc,
                bcc: bcc,
                szSubject: szSubject,
                szBody: szBody,
                emailSentCallback: emailSentCallback);

            int nResult = 0;

            try
            {
                // -1 means no record yet. AddMessageRecord replaces it with the new ID when its
                // service call succeeds, and sets it back to -1 if that call throws.
                int nMessageRecordId = -1;
                
                // AddMessageRecord repeats the access check and validation, and encrypts the
                // username, sender, subject and body. Its own catch handles service exceptions, so
                // a failure arrives here as a return code with szError already filled.
                nResult = AddMessageRecord(
                    szUsername,
                    szFrom,
                    nDay,
                    nMonth,
                    nYear,
                    nHour,
                    nMinute,
                    nSecond,
                    szSubject,
                    szBody,
                    ref nMessageRecordId,
                    ref szError);

                // A negative result stops the send here, before any recipient row is made. szError
                // keeps the message AddMessageRecord wrote, and nMessageRecordId is not used.
                if (nResult < 0)
                {
                    return nResult;
                }

                // The recipient row ties the new message ID to the szTo string as passed, with the
                // status "UNREAD". Its result becomes the method's return value, and cc and bcc
                // get no rows here.
                nResult = AddMessageToRecord(
                    nMessageRecordId,
                    szTo,
                    "UNREAD",
                    ref szError);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.SendMessage", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }
            return nResult;
        }

        /// <summary>
        /// Stores a message and returns the new record ID in nID, written by the service by
        /// reference. If the service call throws, nID is set to -1. On refused access or failed
        /// validation, nID keeps whatever the caller passed in.
        /// </summary>
        public int AddMessageRecord(string szUsername, string szFrom, int nDay, int nMonth, int nYear, int nHour, int nMinute, int nSecond, string szSubject, string szBody, ref int nID, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXManager == false &&
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            // The sender is checked with the username rule. Day, month and year are turned into
            // text and checked with IsIntValid; for example, nDay 7 is tested as "7". Hour,
            // minute, second, username, subject and body are not checked here. The || chain stops
            // at the first failing test.
            if (!DataValidation.DataValidation.IsUsernameValid(szFrom) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Message Record";
                return WS_ERROR;
            }

            try
            {
                string szUsername_E = string.Empty;
                string szFrom_E = string.Empty;
                string szSubject_E = string.Empty;
                string szBody_E = string.Empty;

                // The four text fields are encrypted one by one into their own _E locals. The
                // numeric date and time parts travel to the service unencrypted.
                Encryption.Encryption.Encrypt(szUsername, ref szUsername_E);
                Encryption.Encryption.Encrypt(szFrom, ref szFrom_E);
                Encryption.Encryption.Encrypt(szSubject, ref szSubject_E);
                Encryption.Encryption.Encrypt(szBody, ref szBody_E);

                nResult = webService.AddMessageRecord(szUsername_E,
                                                      szFrom_E,
                                                      nDay,
                                                      nMonth,
                                                      nYear,
                                                      nHour,
                                                      nMinute,
                                                      nSecond,
                                                      szSubject_E,
                                                      szBody_E,
                                                      ref nID);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMessageRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                // nID is reset to -1 so that a caller such as SendMessage does not read a stale or
                // partly written ID after a failure.
                nID = -1;
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }

        /// <summary>
        /// Administrator-only delete of message nID. It uses the same sender and date validation as
        /// AddMessageRecord, and sends every text field encrypted the same way together with the
        /// ID. nID itself is not checked for a negative value, unlike the marker deletes.
        /// </summary>
        public int DeleteMessageRecord(int nID, string szUsername, string szFrom, int nDay, int nMonth, int nYear, int nHour, int nMinute, int nSecond, string szSubject, string szBody, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            // These are the same checks as in AddMessageRecord, applied before encryption. A
            // rejected record returns "Illegal Message Record" without contacting the service.
            if (!DataValidation.DataValidation.IsUsernameValid(szFrom) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Message Record";
                return WS_ERROR;
            }

            try
            {
                string szUsername_E = string.Empty;
                string szFrom_E = string.Empty;
                string szSubject_E = string.Empty;
                string szBody_E = string.Empty;

                Encryption.Encryption.Encrypt(szUsername, ref szUsername_E);
                Encryption.Encryption.Encrypt(szFrom, ref szFrom_E);
                Encryption.Encryption.Encrypt(szSubject, ref szSubject_E);
                Encryption.Encryption.Encrypt(szBody, ref szBody_E);

                nResult = webService.DeleteMessageRecord(nID,
                                                         szUsername_E,
                                                         szFrom_E,
                                                         nDay,
                                                         nMonth,
                                                         nYear,
                                                         nHour,
                                                         nMinute,
                                                         nSecond,
                                                         szSubject_E,
                                                         szBody_E);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMessageRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }

        /// <summary>
        /// Administrator-only update of message nID. The other arguments are the replacement
        /// values. They are validated and encrypted exactly as in AddMessageRecord before the
        /// service receives them.
        /// </summary>
        public int EditMessageRecord(int nID, string szUsername, string szFrom, int nDay, int nMonth, int nYear, int nHour, int nMinute, int nSecond, string szSubject, string szBody, ref string szError)
        {
            if (AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nResult = 0;

            if (!DataValidation.DataValidation.IsUsernameValid(szFrom) ||
                !DataValidation.DataValidation.IsIntValid(nDay.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nMonth.ToString()) ||
                !DataValidation.DataValidation.IsIntValid(nYear.ToString()))
            {
                szError = "Illegal Message Record";
                return WS_ERROR;
            }

            try
            {
                string szUsername_E = string.Empty;
                string szFrom_E = string.Empty;
                string szSubject_E = string.Empty;
                string szBody_E = string.Empty;

                Encryption.Encryption.Encrypt(szUsername, ref szUsername_E);
                Encryption.Encryption.Encrypt(szFrom, ref szFrom_E);
                Encryption.Encryption.Encrypt(szSubject, ref szSubject_E);
                Encryption.Encryption.Encrypt(szBody, ref szBody_E);

                // The ID is sent as given, while the username, sender, subject and body go in
                // their encrypted forms. The service's integer result is returned unchanged when
                // no exception occurs.
                nResult = webService.EditMessageRecord(nID,
                                                       szUsername_E,
                                                       szFrom_E,
                                                       nDay,
                                                       nMonth,
                                                       nYear,
                                                       nHour,
                                                       nMinute,
                                                       nSecond,
                                                       szSubject_E,
                                                       szBody_E);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMessageRecord", ex);
                szError = string.Format(
                          Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                          productName,
                          Environment.NewLine,
                          ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nResult;
        }
    }
}
