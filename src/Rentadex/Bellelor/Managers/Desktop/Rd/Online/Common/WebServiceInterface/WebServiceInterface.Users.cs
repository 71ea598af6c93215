/*
 * Wraps the user-account calls of the remote web service (adding, deleting, editing, reading,
 * listing and checking users) behind methods that all follow one pattern. Each public wrapper
 * first checks the AccessProtection role flags, then validates its inputs, then encrypts each
 * string with Encryption before calling the matching webService method. Reads run the other way:
 * text returned by the service is decrypted into the caller's ref arguments. Failures come back as
 * WS_ERROR with a message in szError. GetUserByUserCredentials and RegisteredUserExists are built
 * on GetUserRecord and UserExists rather than calling the service directly.
 */
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AccessProtection;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.DataValidation;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
using System;
using System.Data;
using System.Windows.Forms;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
	public partial class WebServiceInterface : IDisposable
	{
		/// <summary>
		/// Creates a user record. Any caller with the manager or the database-administrator role
		/// may use it. The result is whatever code the service's AddUserRecord returns, or WS_ERROR
		/// if a check fails or the call throws.
		/// </summary>
		public int AddUserRecord(String szEmailAddress, String szPassWord, String szRealName, string szAccess, string szCompany, string szAddressLine1, String szAddressLine2, String szPostCode, String szCountyState, String szCountryRegion, string szTelephoneNumber, string szMobileNumber, string szEcertCount, string szPrivilege, string szNotification, string szMarketingNotification, ref string szError)
		{
			// Both role flags must be false for the call to be refused; having either role lets it
			// through.
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}
			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord) || String.IsNullOrEmpty(szAccess) || String.IsNullOrEmpty(szCompany) || String.IsNullOrEmpty(szAddressLine1) || String.IsNullOrEmpty(szPostCode) || String.IsNullOrEmpty(szCountyState) || String.IsNullOrEmpty(szCountryRegion) || String.IsNullOrEmpty(szEcertCount) || String.IsNullOrEmpty(szPrivilege) || String.IsNullOrEmpty(szNotification) || String.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return WS_ERROR;
			}
			int nResult = 0;
			try
			{
				// The outputs start as empty strings because C# requires a variable passed by ref
				// to be definitely assigned before the call.
				string szEmailAddressEncrypted = string.Empty;
				string szPassWordEncrypted = string.Empty;
				string szRealNameEncrypted = string.Empty;
				string szAccessEncrypted = string.Empty;
				string szCompanyEncrypted = string.Empty;
				string szAddressLine1Encrypted = string.Empty;
				string szAddressLine2Encrypted = string.Empty;
				string szPostCodeEncrypted = string.Empty;
				string szCountyStateEncrypted = string.Empty;
				string szCountryRegionEncrypted = string.Empty;
				string szTelephoneNumberEncrypted = string.Empty;
				string szMobileNumberEncrypted = string.Empty;
				string szEcertCountEncrypted = string.Empty;
				string szPrivilegeEncrypted = string.Empty;
				string szNotificationEncrypted = string.Empty;
				string szMarketingNotificationEncrypted = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref szEmailAddressEncrypted);
				// A password of exactly 64 characters is sent unchanged as the encrypted form. Any
				// other length, for example 8 characters, goes through EncryptPassword first.
				if (szPassWord.Length == 64)
				{
					szPassWordEncrypted = szPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szPassWord, ref szPassWordEncrypted);
				}
				Encryption.Encryption.Encrypt(szAccess, ref szAccessEncrypted);
				Encryption.Encryption.Encrypt(szCompany, ref szCompanyEncrypted);
				Encryption.Encryption.Encrypt(szRealName, ref szRealNameEncrypted);
				Encryption.Encryption.Encrypt(szAddressLine1, ref szAddressLine1Encrypted);
				Encryption.Encryption.Encrypt(szAddressLine2, ref szAddressLine2Encrypted);
				Encryption.Encryption.Encrypt(szPostCode, ref szPostCodeEncrypted);
				Encryption.Encryption.Encrypt(szCountyState, ref szCountyStateEncrypted);
				Encryption.Encryption.Encrypt(szCountryRegion, ref szCountryRegionEncrypted);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref szTelephoneNumberEncrypted);
				Encryption.Encryption.Encrypt(szMobileNumber, ref szMobileNumberEncrypted);
				Encryption.Encryption.Encrypt(szEcertCount, ref szEcertCountEncrypted);
				Encryption.Encryption.Encrypt(szPrivilege, ref szPrivilegeEncrypted);
				Encryption.Encryption.Encrypt(szNotification, ref szNotificationEncrypted);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref szMarketingNotificationEncrypted);
			    // The service takes these sixteen encrypted strings by position, so their order
			    // must stay in step with the service's parameter list.
			    nResult = this.webService.AddUserRecord(szEmailAddressEncrypted, szPassWordEncrypted, szRealNameEncrypted, szAccessEncrypted, szCompanyEncrypted, szAddressLine1Encrypted, szAddressLine2Encrypted, szPostCodeEncrypted, szCountyStateEncrypted, szCountryRegionEncrypted, szTelephoneNumberEncrypted, szMobileNumberEncrypted, szEcertCountEncrypted, szPrivilegeEncrypted, szNotificationEncrypted, szMarketingNotificationEncrypted);
			}
			catch (Exception ex)
			{
				// On any exception, from encryption or from the call itself, the method logs under
				// its own name, builds a user message from the resource format string and the
				// product name, calls Dispose on this interface, and then returns WS_ERROR.
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddUserRecord", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return WS_ERROR;
			}
			return nResult;
		}

		/// <summary>
		/// Deletes a user identified by both numeric ID and email address. Only the
		/// database-administrator role may do this; the manager role alone is refused.
		/// </summary>
		public int DeleteUserRecord(int nID, string szEmailAddress, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}
			// ID zero passes this check; only negative IDs are rejected, for example -1 gives
			// "Illegal User Record".
			if (nID < 0 || !DataValidation.DataValidation.IsUsernameValid(szEmailAddress))
			{
				szError = "Illegal User Record";
				return WS_ERROR;
			}
			int nResult = 0;
			try
			{
				string szEmailAddressEncrypted = string.Empty;
				// Only the email is encrypted here, because the ID is sent as a plain integer.
				Encryption.Encryption.Encrypt(szEmailAddress, ref szEmailAddressEncrypted);
			    nResult = this.webService.DeleteUserRecord(nID, szEmailAddressEncrypted);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteUserRecord", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return WS_ERROR;
			}
			return nResult;
		}

		/// <summary>
		/// Deletes a user identified by email and password instead of ID. It needs the manager role
		/// and, unlike DeleteUserRecord, does not accept the database-administrator role on its
		/// own.
		/// </summary>
		public int DeleteUserRecord2(string szEmailAddress, string szPassWord, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}
			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return WS_ERROR;
			}
			int nResult = 0;
			try
			{
				string szEmailAddressEncrypted = string.Empty;
				string szPassWordEncrypted = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref szEmailAddressEncrypted);
				// This follows the same 64-character pass-through rule as AddUserRecord.
				if (szPassWord.Length == 64)
				{
					szPassWordEncrypted = szPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szPassWord, ref szPassWordEncrypted);
				}
			    nResult = this.webService.DeleteUserRecord2(szEmailAddressEncrypted, szPassWordEncrypted);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteUserRecord2", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return WS_ERROR;
			}
			return nResult;
		}

		/// <summary>
		/// Updates the record with the given ID and overwrites every field with the supplied
		/// values. It is limited to the database-administrator role and uses the same
		/// required-field rules as AddUserRecord, plus a non-negative ID.
		/// </summary>
		public int EditUserRecord(int nID, string szEmailAddress, string szPassWord, String szRealName, string szAccess, string szCompany, string szAddressLine1, String szAddressLine2, String szPostCode, String szCountyState, String szCountryRegion, string szTelephoneNumber, string szMobileNumber, string szEcertCount, string szPrivilege, string szNotification, string szMarketingNotification, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}
			if (nID < 0 || !DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord) || String.IsNullOrEmpty(szAccess) || String.IsNullOrEmpty(szCompany) || String.IsNullOrEmpty(szAddressLine1) || String.IsNullOrEmpty(szPostCode) || String.IsNullOrEmpty(szCountyState) || String.IsNullOrEmpty(szCountryRegion) || String.IsNullOrEmpty(szEcertCount) || String.IsNullOrEmpty(szPrivilege) || String.IsNullOrEmpty(szNotification) || String.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return WS_ERROR;
			}
			int nResult = 0;
			try
			{
				string szEmailAddressEncrypted = string.Empty;
				string szPassWordEncrypted = string.Empty;
				string szRealNameEncrypted = string.Empty;
				string szAccessEncrypted = string.Empty;
				string szCompanyEncrypted = string.Empty;
				string szAddressLine1Encrypted = string.Empty;
				string szAddressLine2Encrypted = string.Empty;
				string szPostCodeEncrypted = string.Empty;
				string szCountyStateEncrypted = string.Empty;
				string szCountryRegionEncrypted = string.Empty;
				string szTelephoneNumberEncrypted = string.Empty;
				string szMobileNumberEncrypted = string.Empty;
				string szEcertCountEncrypted = string.Empty;
				string szPrivilegeEncrypted = string.Empty;
				string szNotificationEncrypted = string.Empty;
				string szMarketingNotificationEncrypted = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref szEmailAddressEncrypted);
				// The test is written the other way round from the other methods, but the result
				// is the same: only a 64-character password skips EncryptPassword.
				if (szPassWord.Length != 64)
				{
					Encryption.Encryption.EncryptPassword(szPassWord, ref szPassWordEncrypted);
				}
				else
				{
					szPassWordEncrypted = szPassWord;
				}
				Encryption.Encryption.Encrypt(szRealName, ref szRealNameEncrypted);
				Encryption.Encryption.Encrypt(szAccess, ref szAccessEncrypted);
				Encryption.Encryption.Encrypt(szCompany, ref szCompanyEncrypted);
				Encryption.Encryption.Encrypt(szAddressLine1, ref szAddressLine1Encrypted);
				Encryption.Encryption.Encrypt(szAddressLine2, ref szAddressLine2Encrypted);
				Encryption.Encryption.Encrypt(szPostCode, ref szPostCodeEncrypted);
				Encryption.Encryption.Encrypt(szCountyState, ref szCountyStateEncrypted);
				Encryption.Encryption.Encrypt(szCountryRegion, ref szCountryRegionEncrypted);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref szTelephoneNumberEncrypted);
				Encryption.Encryption.Encrypt(szMobileNumber, ref szMobileNumberEncrypted);
				Encryption.Encryption.Encrypt(szEcertCount, ref szEcertCountEncrypted);
				Encryption.Encryption.Encrypt(szPrivilege, ref szPrivilegeEncrypted);
				Encryption.Encryption.Encrypt(szNotification, ref szNotificationEncrypted);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref szMarketingNotificationEncrypted);
			    nResult = this.webService.EditUserRecord(nID, szEmailAddressEncrypted, szPassWordEncrypted, szRealNameEncrypted, szAccessEncrypted, szCompanyEncrypted, szAddressLine1Encrypted, szAddressLine2Encrypted, szPostCodeEncrypted, szCountyStateEncrypted, szCountryRegionEncrypted, szTelephoneNumberEncrypted, szMobileNumberEncrypted, szEcertCountEncrypted, szPrivilegeEncrypted, szNotificationEncrypted, szMarketingNotificationEncrypted);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditUserRecord(1)", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return WS_ERROR;
			}
			return nResult;
		}

		/// <summary>
		/// This overload finds the record by its current email and password rather than by ID, and
		/// it calls the service's EditUserRecord2. Either role may use it.
		/// </summary>
		public int EditUserRecord(string szOldEmailAddress, string szOldPassWord, string szNewEmailAddress, string szNewPassWord, String szRealName, string szAccess, string szCompany, string szAddressLine1, String szAddressLine2, String szPostCode, String szCountyState, String szCountryRegion, string szTelephoneNumber, string szMobileNumber, string szEcertCount, string szPrivilege, string szNotification, string szMarketingNotification, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}
			// The old and new email and password pairs are validated separately. Keeping an
			// address therefore means passing the same valid value as both old and new.
			if (!DataValidation.DataValidation.IsUsernameValid(szOldEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szOldPassWord) || !DataValidation.DataValidation.IsUsernameValid(szNewEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szNewPassWord) || String.IsNullOrEmpty(szAccess) || String.IsNullOrEmpty(szCompany) || String.IsNullOrEmpty(szAddressLine1) || String.IsNullOrEmpty(szPostCode) || String.IsNullOrEmpty(szCountyState) || String.IsNullOrEmpty(szCountryRegion) || String.IsNullOrEmpty(szEcertCount) || String.IsNullOrEmpty(szPrivilege) || String.IsNullOrEmpty(szNotification) || String.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return WS_ERROR;
			}
			int nResult = 0;
			try
			{
				string szOldEmailAddressEncrypted = string.Empty;
				string szOldPassWordEncrypted = string.Empty;
				string szNewEmailAddressEncrypted = string.Empty;
				string szNewPassWordEncrypted = string.Empty;
				string szRealNameEncrypted = string.Empty;
				string szAccessEncrypted = string.Empty;
				string szCompanyEncrypted = string.Empty;
				string szAddressLine1Encrypted = string.Empty;
				string szAddressLine2Encrypted = string.Empty;
				string szPostCodeEncrypted = string.Empty;
				string szCountyStateEncrypted = string.Empty;
				string szCountryRegionEncrypted = string.Empty;
				string szTelephoneNumberEncrypted = string.Empty;
				string szMobileNumberEncrypted = string.Empty;
				string szEcertCountEncrypted = string.Empty;
				string szPrivilegeEncrypted = string.Empty;
				string szNotificationEncrypted = string.Empty;
				string szMarketingNotificationEncrypted = string.Empty;
				Encryption.Encryption.Encrypt(szOldEmailAddress, ref szOldEmailAddressEncrypted);
				// Each password is judged on its own. An old password of 64 characters is sent
				// as-is, while a new 10-character password is still passed through
				// EncryptPassword.
				if (szOldPassWord.Length == 64)
				{
					szOldPassWordEncrypted = szOldPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szOldPassWord, ref szOldPassWordEncrypted);
				}
				Encryption.Encryption.Encrypt(szNewEmailAddress, ref szNewEmailAddressEncrypted);
				if (szNewPassWord.Length == 64)
				{
					szNewPassWordEncrypted = szNewPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szNewPassWord, ref szNewPassWordEncrypted);
				}
				Encryption.Encryption.Encrypt(szRealName, ref szRealNameEncrypted);
				Encryption.Encryption.Encrypt(szAccess, ref szAccessEncrypted);
				Encryption.Encryption.Encrypt(szCompany, ref szCompanyEncrypted);
				Encryption.Encryption.Encrypt(szAddressLine1, ref szAddressLine1Encrypted);
				Encryption.Encryption.Encrypt(szAddressLine2, ref szAddressLine2Encrypted);
				Encryption.Encryption.Encrypt(szPostCode, ref szPostCodeEncrypted);
				Encryption.Encryption.Encrypt(szCountyState, ref szCountyStateEncrypted);
				Encryption.Encryption.Encrypt(szCountryRegion, ref szCountryRegionEncrypted);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref szTelephoneNumberEncrypted);
				Encryption.Encryption.Encrypt(szMobileNumber, ref szMobileNumberEncrypted);
				Encryption.Encryption.Encrypt(szEcertCount, ref szEcertCountEncrypted);
				Encryption.Encryption.Encrypt(szPrivilege, ref szPrivilegeEncrypted);
				Encryption.Encryption.Encrypt(szNotification, ref szNotificationEncrypted);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref szMarketingNotificationEncrypted);
			    nResult = this.webService.EditUserRecord2(szOldEmailAddressEncrypted, szOldPassWordEncrypted, szNewEmailAddressEncrypted, szNewPassWordEncrypted, szRealNameEncrypted, szAccessEncrypted, szCompanyEncrypted, szAddressLine1Encrypted, szAddressLine2Encrypted, szPostCodeEncrypted, szCountyStateEncrypted, szCountryRegionEncrypted, szTelephoneNumberEncrypted, szMobileNumberEncrypted, szEcertCountEncrypted, szPrivilegeEncrypted, szNotificationEncrypted, szMarketingNotificationEncrypted);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditUserRecord(2)", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return WS_ERROR;
			}
			return nResult;
		}

		/// <summary>
		/// Reads one user's fields into the caller's ref strings, identified by email and password.
		/// The client software and version are passed on to the service. The return value is the
		/// service's code, or WS_ERROR.
		/// </summary>
		public int GetUserRecord(string szEmailAddress, string szPassWord, ref string szRealName, ref string szAccess, ref string szCompany, ref string szAddressLine1, ref string szAddressLine2, ref string szPostCode, ref string szCountyState, ref string szCountryRegion, ref string szTelephoneNumber, ref string szMobileNumber, ref string szEcertCount, ref string szPrivilege, ref string szNotification, ref string szMarketingNotification, ref string szError, ClientSoftware clientSoftware, Version clientSoftwareVersion)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}
			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return WS_ERROR;
			}
			int nResult = 0;
			try
			{
				string szEmailAddressEncrypted = string.Empty;
				string szPassWordEncrypted = string.Empty;
				string szRealNameEncrypted = string.Empty;
				string szAccessEncrypted = string.Empty;
				string szCompanyEncrypted = string.Empty;
				string szAddressLine1Encrypted = string.Empty;
				string szAddressLine2Encrypted = string.Empty;
				string szPostCodeEncrypted = string.Empty;
				string szCountyStateEncrypted = string.Empty;
				string szCountryRegionEncrypted = string.Empty;
				string szTelephoneNumberEncrypted = string.Empty;
				string szMobileNumberEncrypted = string.Empty;
				string szEcertCountEncrypted = string.Empty;
				string szPrivilegeEncrypted = string.Empty;
				string szNotificationEncrypted = string.Empty;
				string szMarketingNotificationEncrypted = string.Empty;
				// Only the email and password are encrypted on the way in. The other sixteen-field
				// slots go to the service as empty strings, and the service fills them.
				Encryption.Encryption.Encrypt(szEmailAddress, ref szEmailAddressEncrypted);
				if (szPassWord.Length == 64)
				{
					szPassWordEncrypted = szPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szPassWord, ref szPassWordEncrypted);
				}
			    // The version is split into its four parts. With System.Version, parts that were
			    // never set come out as -1, so new Version(2, 5) is sent as 2, 5, -1, -1.
			    nResult = this.webService.GetUserRecord(ref szEmailAddressEncrypted, ref szPassWordEncrypted, ref szRealNameEncrypted, ref szAccessEncrypted, ref szCompanyEncrypted, ref szAddressLine1Encrypted, ref szAddressLine2Encrypted, ref szPostCodeEncrypted, ref szCountyStateEncrypted, ref szCountryRegionEncrypted, ref szTelephoneNumberEncrypted, ref szMobileNumberEncrypted, ref szEcertCountEncrypted, ref szPrivilegeEncrypted, ref szNotificationEncrypted, ref szMarketingNotificationEncrypted, clientSoftware, clientSoftwareVersion.Major, clientSoftwareVersion.Minor, clientSoftwareVersion.Build, clientSoftwareVersion.Revision);
				// The fourteen detail fields are decrypted into the caller's variables. The email
				// and password the service hands back are not decrypted, and the caller's email
				// and password stay as they were.
				Encryption.Encryption.Decrypt(szRealNameEncrypted, ref szRealName);
				Encryption.Encryption.Decrypt(szAccessEncrypted, ref szAccess);
				Encryption.Encryption.Decrypt(szCompanyEncrypted, ref szCompany);
				Encryption.Encryption.Decrypt(szAddressLine1Encrypted, ref szAddressLine1);
				Encryption.Encryption.Decrypt(szAddressLine2Encrypted, ref szAddressLine2);
				Encryption.Encryption.Decrypt(szPostCodeEncrypted, ref szPostCode);
				Encryption.Encryption.Decrypt(szCountyStateEncrypted, ref szCountyState);
				Encryption.Encryption.Decrypt(szCountryRegionEncrypted, ref szCountryRegion);
				Encryption.Encryption.Decrypt(szTelephoneNumberEncrypted, ref szTelephoneNumber);
				Encryption.Encryption.Decrypt(szMobileNumberEncrypted, ref szMobileNumber);
				Encryption.Encryption.Decrypt(szEcertCountEncrypted, ref szEcertCount);
				Encryption.Encryption.Decrypt(szPrivilegeEncrypted, ref szPrivilege);
				Encryption.Encryption.Decrypt(szNotificationEncrypted, ref szNotification);
				Encryption.Encryption.Decrypt(szMarketingNotificationEncrypted, ref szMarketingNotification);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetUserRecord", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return WS_ERROR;
			}
			return nResult;
		}

		/// <summary>
		/// Call the MRX Online web service API to retrieve details of the user account that exactly matches the given username and password.
		/// This is the new preferred method of obtaining a user record for authentication.
		/// </summary>
		/// <param name="userName">The username of the user accout to obtain details for.</param>
		/// <param name="password">The password of the matching user accout.</param>
		/// <param name="clientSoftware">Indicates which application is making the request to the application.</param>
		/// <param name="clientSoftwareVersion">The version of the application that is making the request.</param>
		/// <returns>
		/// The populated <see cref="User"/> object representing the matching user account if found, otherwise throw a <see cref="WebServiceException"/>.
		/// </returns>
		/// <exception cref="WebServiceException">Thrown when unable to successfully obtain the matching user account details from the web service.</exception>
		public User GetUserByUserCredentials(string userName, string password, ClientSoftware clientSoftware, Version clientSoftwareVersion)
		{
			// These locals receive the decrypted fields from GetUserRecord. They start as null
			// because ref arguments must be assigned before the call.
			string userRealName = null;
			string userAccess = null;
			string company = null;
			string addressLine1 = null;
			string addressLine2 = null;
			string postCode = null;
			string county = null;
			string country = null;
			string telephone = null;
			string mobile = null;
			string privilege = null;
			string notificationsOnline = null;
			string notificationsEcert = null;
			string ecertCount = null;
			string error = null;

			// Call web service to retrieve user record.
			int ret = GetUserRecord(userName, password, ref userRealName, ref userAccess, ref company, ref addressLine1, ref addressLine2, ref postCode, ref county, ref country, ref telephone, ref mobile, ref ecertCount, ref privilege, ref notificationsOnline, ref notificationsEcert, ref error, clientSoftware, clientSoftwareVersion);

			// Any code other than WS_ERROR counts as success and produces a User. WS_ERROR instead
			// throws a WebServiceException that carries the code, with szError appended or an
			// empty string if it is null.
			if (ret != WS_ERROR)
			{
				// Parse response into user object
				User userRecord = new User
				{
					Access = userAccess,
					AddressLine1 = addressLine1,
					AddressLine2 = addressLine2,
					Company = company,
					Country = country,
					County = county,
					EcertCount = ecertCount,
					MarketingNotification = notificationsEcert,
					Mobile = mobile,
					Notification = notificationsOnline,
					Password = password,
					PostCode = postCode,
					Privilege = privilege,
					RealName = userRealName,
					Telephone = telephone,
					UserName = userName
				};

				// The returned Password is the caller's original argument, not the form that was
				// sent to the service. Notification and MarketingNotification are filled from the
				// slots GetUserRecord passes as its szNotification and szMarketingNotification
				// arguments.
				return userRecord;
			}

			// Throw exception if unable to successfully obtain user details from web service.
			throw new WebServiceException(ret, "Failed to obtain user record for user \"" + userName + "\".  Please ensure the user exists and the provided password is correct for the user's account.\r\n\r\n" + (error ?? ""));
		}

		/// <summary>
		/// Fills the caller's DataTable with every user row from the service and decrypts it in
		/// place. Either role may call it.
		/// </summary>
		public int GetAllUserRecords(ref DataTable dataTable, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}
			int nResult = 0;
			try
			{
			    // The table is passed by ref, so the service may hand back a different table
			    // object. The loop then works on whatever table it returned.
			    nResult = this.webService.GetAllUserRecords(ref dataTable);
				foreach (DataRow dataRow in dataTable.Rows)
				{
					// Column 0 and column 2 keep their values as received, and every other column
					// from index 1 on is decrypted. In a five-column row, for example, columns 1,
					// 3 and 4 are decrypted.
					int i = 1;
					while (i < dataRow.ItemArray.Length)
					{
						string szDecrypted = string.Empty;
						if (i != 2)
						{
							// Each cell is read through ToString before decrypting. A DBNull cell
							// therefore reaches Decrypt as an empty string, and the cell is then
							// overwritten with a string value.
							Encryption.Encryption.Decrypt(dataRow[i].ToString(), ref szDecrypted);
							dataRow[i] = szDecrypted;
						}
						i++;
					}
				}
			}
			catch (Exception ex)
			{
				// An exception partway through can leave the table with some rows decrypted and
				// others still encrypted, because rows are changed in place.
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllUserRecords", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return WS_ERROR;
			}
			return nResult;
		}

        /// <summary>
        /// Determines whether a registered admin user exists in the back end.
        /// </summary>
        /// <param name="productVersion">The version number to report to the web service.</param>
        /// <returns>True, if a registered admin user was found.</returns>
		public Boolean RegisteredUserExists(Version productVersion)
		{
			// Every failure in this method, including a missing role, gives false rather than an
			// error code. The caller therefore cannot tell "no admin user" apart from "could not
			// check".
			try
			{
				if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
				{
					return false;
				}
				// Both registry reads must succeed. The admin username and password are written
				// straight into the User's mszUserName and mszPassword fields.
				User user = new User();
				Boolean userExists = false;
				if (!MRXRegistry.MRXRegistry.Instance.GetAdminUsername(ref user.mszUserName) || !MRXRegistry.MRXRegistry.Instance.GetAdminPassword(ref user.mszPassword))
				{
					return false;
				}
				user.UserName = user.mszUserName;
				user.Password = user.mszPassword;
				string szError = string.Empty;
				// The password read from the registry is sent to the service unchanged, because
				// alreadyEncryptedPassword is true. The int result of UserExists is not examined,
				// so a failed call simply leaves userExists false.
				UserExists(user.UserName, user.Password, ref userExists, ref szError, true);
				const ClientSoftware appType = ClientSoftware.AdministrativeTool;
				// The record is fetched as the administrative tool with the given product version,
				// and the access value that follows is what the check below reads.
				user.GetUserRecord(appType, productVersion);
				// Both conditions must hold. Access is compared with an exact, case-sensitive
				// ordinal match against "SUPER" or "SUPPORT", so "super" gives false.
				return userExists && (String.Equals(user.mszAccess, "SUPER") || String.Equals(user.mszAccess, "SUPPORT"));
			}
			catch (Exception ex)
			{
				// Unlike the other wrappers, this path sets no error text. It logs, calls Dispose
				// and returns false.
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.RegisteredUserExists", ex);
				Dispose();
				return false;
			}
		}

        /// <summary>
        /// Asks the service whether an account matches the email and password. bExists receives the
        /// answer and the return value carries the service's code. Encryption and the service call
        /// are guarded separately so that each can report its own error message.
        /// </summary>
        public int UserExists(String szEmailAddress, String szPassWord, ref bool bExists, ref String szError, bool alreadyEncryptedPassword = false)
		{
			var accessProtection = AccessProtection.AccessProtection.Instance;

			if (!accessProtection.MRXManager && !accessProtection.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}

			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return WS_ERROR;
			}

		    // These are declared outside the try block so the lambda further down can capture them
		    // after encryption succeeds.
		    var encryptedEmailAddress = String.Empty;
		    var encryptedPassword = String.Empty;

            const String methodBeingCalled = "WebServiceInterface.UserExists";

            try
			{
                // An encryption failure is reported with its own message, distinct from a
                // communication failure, and it also sets bExists to false.
                Encryption.Encryption.Encrypt(szEmailAddress, ref encryptedEmailAddress);

				// Here the password is sent unchanged when the caller says it is already encrypted
				// or when it has 64 or more characters. A 70-character password is therefore
				// passed through, whereas the other wrappers would encrypt it.
				if (alreadyEncryptedPassword == false && szPassWord.Length < 64)
				{
					Encryption.Encryption.EncryptPassword(szPassWord, ref encryptedPassword);
				}
				else
				{
					encryptedPassword = szPassWord;
				}
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write(methodBeingCalled, ex);
				szError = "A problem occurred when trying to encode/encrypt the login credentials:\r\n" + ex.Message;
				Dispose();
				bExists = false;
				return WS_ERROR;
			}

			// The call is routed through CallWebServiceSafely, which reports success, the lambda's
			// result and a user-facing message. The anonymous object lets the lambda return both
			// the service's code and the existence flag together.
			var webServiceCallResult
				= CallWebServiceSafely(() =>
				{
					// A temporary flag is needed because C# forbids capturing the ref parameter
					// bExists inside a lambda.
					var tempUserExists = false;
                    var returnValue = webService.UserExists(encryptedEmailAddress, encryptedPassword, ref tempUserExists);
					return new
						   {
							   ReturnValue = returnValue,
							   doesUserAccountExist = tempUserExists
						   };
				},
					methodBeingCalled);

			var callResult = webServiceCallResult.CallResult;

			// bExists is assigned only when the call succeeds. If the service call fails, the
			// caller's bExists keeps the value it had before.
			if (webServiceCallResult.WasCallSuccessful)
			{
				bExists = callResult.doesUserAccountExist;
				return callResult.ReturnValue;
			}

			// A problem occurred when trying to call the web service.
			szError = webServiceCallResult.UserErrorMessage;
			return WS_ERROR;
		}

		/// <summary>
		/// Checks whether any stored user has exactly this username by downloading every user
		/// record and comparing names on the client side. Unlike the other wrappers, it makes no
		/// role or input check.
		/// </summary>
		public int UserNameExists(String szUserName, ref bool bExists)
		{
			var ret = 0;

			try
			{
				// bExists is cleared first, so it stays false if the download throws or no row
				// matches.
				bExists = false;

				// The table is created here with the table name "T_USER" rather than being
				// supplied by the caller.
				var dataTable = new DataTable { TableName = "T_USER" };
			    ret = this.webService.GetAllUserRecords(ref dataTable);

				foreach (DataRow myRow in dataTable.Rows)
				{
					String szUser = String.Empty;
					// Only column 1 is decrypted, and it holds the value compared against the
					// username.
					Encryption.Encryption.Decrypt(myRow[1].ToString(), ref szUser);

					// String.Compare with two string arguments uses the current culture and is
					// case-sensitive, so "Bob" does not match "bob". The loop stops at the first
					// match.
					if (String.Compare(szUserName, szUser) == 0)
					{
						bExists = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// The exception is logged and Dispose is called, but no error text is produced and
				// WS_ERROR is not returned. The method falls through to return whatever ret held.
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.UserNameExists", ex);
				Dispose();
			}

			// The service's code from GetAllUserRecords is returned, or 0 if that call itself
			// threw before assigning ret.
			return ret;
		}
	}
}
