/*
 * Wraps the web service proxy mWebService for user, extended-warranty, marker and marker-mode
 * records. Most methods follow the same sequence: check flags on the AccessProtection singleton,
 * validate arguments, call one service operation, and return its integer result or -1 with szError
 * set. User fields are encrypted before they are sent and decrypted after they return, but
 * warranty and marker values travel as given. When an exception is caught, the method logs it
 * under a tag naming the method, builds szError from a resource format string, and calls Dispose
 * on this object. GetUserByUserCredentials, RegisteredUserExists and UserNameExists are built on
 * GetUserRecord, UserExists and the service's user table.
 */
using System;
using System.Data;

using MRXCommon.AccessProtection;
using MRXCommon.CommonData;
using MRXCommon.DataValidation;
using MRXCommon.Encryption;
using MRXCommon.ExceptionLog;
using MRXCommon.MrxWebService;
using MRXCommon.Properties;

namespace MRXCommon.WebServiceInterface
{
	public partial class WebServiceInterface : IDisposable
	{
		/// <summary>
		/// Adds or replaces an existing user.
		/// </summary>
		public int EditUserRecord(
			int nID,
			string szEmailAddress,
			string szPassWord,
			string szRealName,
			string szAccess,
			string szCompany,
			string szAddressLine1,
			string szAddressLine2,
			string szPostCode,
			string szCountyState,
			string szCountryRegion,
			string szTelephoneNumber,
			string szMobileNumber,
			string szEcertCount,
			string szPrivilege,
			string szNotification,
			string szMarketingNotification,
			ref string szError)
		{
			// nRecords stays 0 until the service call returns. Whatever integer the service gives
			// back is passed through unchanged. Every failure path returns -1 instead.
			int nRecords = 0;

			// Only the database-administrator flag unlocks this overload; the email-based overload
			// below also accepts the manager flag. A denied call returns -1 with szError set and
			// never reaches the service.
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			// The guards run in order and stop at the first failure. Every one writes the same
			// "Illegal User Record" text, so the caller cannot tell which field was rejected. An
			// nID of 0 passes; only negative IDs are refused.
			if (nID < 0)
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (!DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}

			// Only the fields checked from here on must be non-empty. Real name, second address
			// line, telephone and mobile may be empty or null and are still passed to Encrypt and
			// sent.
			if (string.IsNullOrEmpty(szAccess))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szCompany))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szAddressLine1))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szPostCode))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szCountyState))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szCountryRegion))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szEcertCount))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szPrivilege))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}

			// Encryption and the service call share one try block. An exception thrown by Encrypt
			// is therefore logged and reported with the same communication-failure message as a
			// network error.
			try
			{
				string szEmailEncrypted = string.Empty;
				string szPassWordEncrypted = string.Empty;
				string szRealNameEncrypted = string.Empty;
				string szAccessEncrypted = string.Empty;
				string szCompanyEncrypted = string.Empty;
				string szAddressLine1Encrypted = string.Empty;
				string szAddressLine2Encrypted = string.Empty;
				string szPostCodeEncrypted = string.Empty;
				string szCountryStateEncrypted = string.Empty;
				string szCountryRegionEncrypted = string.Empty;
				string szTelephoneNumberEncrypted = string.Empty;
				string szMobileNumberEncrypted = string.Empty;
				string szEcertCountEncrypted = string.Empty;
				string szPrivilegeEncrypted = string.Empty;
				string szNotificationEncrypted = string.Empty;
				string szMarketingNotificationEncrypted = string.Empty;

				// Every field is encrypted before it leaves the client, and the service receives
				// the encrypted values in the same order as this method's parameters.
				Encryption.Encryption.Encrypt(szEmailAddress, ref szEmailEncrypted);

				// If szPassWord is 64 characters long, the password has already been encrypted
				if (szPassWord.Length != 64)
				{
					// Under the rule above, a 10-character password goes through EncryptPassword.
					// Any value of exactly 64 characters, whatever its content, is treated as
					// already encrypted and sent unchanged.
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
				// The county/state argument is carried in szCountryStateEncrypted, and the call
				// below passes that variable in the county/state position.
				Encryption.Encryption.Encrypt(szCountyState, ref szCountryStateEncrypted);
				Encryption.Encryption.Encrypt(szCountryRegion, ref szCountryRegionEncrypted);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref szTelephoneNumberEncrypted);
				Encryption.Encryption.Encrypt(szMobileNumber, ref szMobileNumberEncrypted);
				Encryption.Encryption.Encrypt(szEcertCount, ref szEcertCountEncrypted);
				Encryption.Encryption.Encrypt(szPrivilege, ref szPrivilegeEncrypted);
				Encryption.Encryption.Encrypt(szNotification, ref szNotificationEncrypted);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref szMarketingNotificationEncrypted);

				// This overload identifies the record by nID. The other overload identifies it by
				// the old email address and password.
				nRecords = mWebService.EditUserRecord(
					nID,
					szEmailEncrypted,
					szPassWordEncrypted,
					szRealNameEncrypted,
					szAccessEncrypted,
					szCompanyEncrypted,
					szAddressLine1Encrypted,
					szAddressLine2Encrypted,
					szPostCodeEncrypted,
					szCountryStateEncrypted,
					szCountryRegionEncrypted,
					szTelephoneNumberEncrypted,
					szMobileNumberEncrypted,
					szEcertCountEncrypted,
					szPrivilegeEncrypted,
					szNotificationEncrypted,
					szMarketingNotificationEncrypted);
			}
			catch (Exception e)
			{
				// The "(1)" suffix separates this overload's log entries from those of the
				// email-based overload, which logs under "(2)".
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditUserRecord(1)", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				// Every catch block in this file calls Dispose on this object before returning.
				// Code that keeps using the instance after a failed call depends on the state
				// Dispose leaves behind.
				Dispose();
				return -1;
			}

			return nRecords;
		}

		/// <summary>
		/// Adds or replaces an existing user.
		/// </summary>
		public int EditUserRecord(
			string szOldEmailAddress,
			string szOldPassWord,
			string szNewEmailAddress,
			string szNewPassWord,
			string szRealName,
			string szAccess,
			string szCompany,
			string szAddressLine1,
			string szAddressLine2,
			string szPostCode,
			string szCountyState,
			string szCountryRegion,
			string szTelephoneNumber,
			string szMobileNumber,
			string szEcertCount,
			string szPrivilege,
			string szNotification,
			string szMarketingNotification,
			ref string szError)
		{
			int nRecords = 0;

			// For this overload, either the manager flag or the database-administrator flag is
			// enough.
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			// Both the old credentials and the new credentials must pass validation, and both
			// pairs are sent to the service. Changing only the profile fields therefore still
			// needs valid new credentials, which may equal the old ones.
			if (!DataValidation.DataValidation.IsUsernameValid(szOldEmailAddress))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (!DataValidation.DataValidation.IsPasswordValid(szOldPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (!DataValidation.DataValidation.IsUsernameValid(szNewEmailAddress))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (!DataValidation.DataValidation.IsPasswordValid(szNewPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szAccess))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szCompany))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szAddressLine1))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szPostCode))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szCountyState))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szCountryRegion))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szEcertCount))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szPrivilege))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (string.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}

			try
			{
				string szOldEmailEncrypted = string.Empty;
				string szOldPassWordEncrypted = string.Empty;

				string szNewEmailEncrypted = string.Empty;
				string szNewPassWordEncrypted = string.Empty;

				string szRealNameEncrypted = string.Empty;

				string szAccessEncrypted = string.Empty;
				string szCompanyEncrypted = string.Empty;
				string szAddressLine1Encrypted = string.Empty;
				string szAddressLine2Encrypted = string.Empty;
				string szPostCodeEncrypted = string.Empty;
				string szCountryStateEncrypted = string.Empty;
				string szCountryRegionEncrypted = string.Empty;
				string szTelephoneNumberEncrypted = string.Empty;
				string szMobileNumberEncrypted = string.Empty;
				string szEcertCountEncrypted = string.Empty;
				string szPrivilegeEncrypted = string.Empty;
				string szNotificationEncrypted = string.Empty;
				string szMarketingNotificationEncrypted = string.Empty;



				// The old and new passwords are handled independently. Each is sent unchanged when
				// it is exactly 64 characters long and goes through EncryptPassword otherwise. For
				// example, an old 64-character value paired with a new 12-character one gives one
				// pass-through and one encryption.
				Encryption.Encryption.Encrypt(szOldEmailAddress, ref szOldEmailEncrypted);

				// If szOldPassWord is not 64 characters long, the password is not encrypted
				if (szOldPassWord.Length == 64)
				{
					szOldPassWordEncrypted = szOldPassWord;
				}
				else
				{
					Encryption.Encryption.EncryptPassword(szOldPassWord, ref szOldPassWordEncrypted);
				}

				Encryption.Encryption.Encrypt(szNewEmailAddress, ref szNewEmailEncrypted);

				// If szNewPassWord is not 64 characters long, the password is not encrypted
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
				Encryption.Encryption.Encrypt(szCountyState, ref szCountryStateEncrypted);
				Encryption.Encryption.Encrypt(szCountryRegion, ref szCountryRegionEncrypted);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref szTelephoneNumberEncrypted);
				Encryption.Encryption.Encrypt(szMobileNumber, ref szMobileNumberEncrypted);
				Encryption.Encryption.Encrypt(szEcertCount, ref szEcertCountEncrypted);
				Encryption.Encryption.Encrypt(szPrivilege, ref szPrivilegeEncrypted);
				Encryption.Encryption.Encrypt(szNotification, ref szNotificationEncrypted);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref szMarketingNotificationEncrypted);

				// This overload calls the service's EditUserRecord2 operation, with the old email
				// and password placed ahead of the new ones.
				nRecords = mWebService.EditUserRecord2(
					szOldEmailEncrypted,
					szOldPassWordEncrypted,
					szNewEmailEncrypted,
					szNewPassWordEncrypted,
					szRealNameEncrypted,
					szAccessEncrypted,
					szCompanyEncrypted,
					szAddressLine1Encrypted,
					szAddressLine2Encrypted,
					szPostCodeEncrypted,
					szCountryStateEncrypted,
					szCountryRegionEncrypted,
					szTelephoneNumberEncrypted,
					szMobileNumberEncrypted,
					szEcertCountEncrypted,
					szPrivilegeEncrypted,
					szNotificationEncrypted,
					szMarketingNotificationEncrypted);
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditUserRecord(2)", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}

			return nRecords;
		}

		public int GetUserRecord(
			string szEmailAddress,
			string szPassWord,
			ref string szRealName,
			ref string szAccess,
			ref string szCompany,
			ref string szAddressLine1,
			ref string szAddressLine2,
			ref string szPostCode,
			ref string szCountyState,
			ref string szCountryRegion,
			ref string szTelephoneNumber,
			ref string szMobileNumber,
			ref string szEcertCount,
			ref string szPrivilege,
			ref string szNotification,
			ref string szMarketingNotification,
			ref string szError,
			ClientSoftware clientSoftware,
			Version clientSoftwareVersion)
		{
			// Only the email address and password are validated. The fourteen ref outputs are
			// overwritten only after the service call succeeds, and none of them is required to be
			// non-empty.
			int nRecords = 0;

			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (!DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}
			try
			{
				string szEmailAddressEncrypted = string.Empty;
				string szPassWordEncrypted = string.Empty;
				string szRealNameEncrypted = string.Empty;
				string szAccessEncrpyted = string.Empty;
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

				// The email address is always encrypted. The password follows the same
				// 64-character rule as the edit methods: exactly 64 characters is sent as given,
				// and any other length is encrypted.
				Encryption.Encryption.Encrypt(szEmailAddress, ref szEmailAddressEncrypted);

				// If szPassWord is not 64 characters long, the password is not encrypted
				if (szPassWord.Length == 64)
				{
					szPassWordEncrypted = szPassWord;
				}
				else
				{
					Encryption.Encryption.EncryptPassword(szPassWord, ref szPassWordEncrypted);
				}

				// Email and password are passed by ref, but whatever the service writes back into
				// them is never copied to the caller. The version is split into four integers.
				// System.Version reports -1 for an unset Build or Revision, so a version created
				// as 3.1 sends 3, 1, -1, -1. A null version throws inside the try block and ends
				// as -1.
				nRecords = mWebService.GetUserRecord(
					ref szEmailAddressEncrypted,
					ref szPassWordEncrypted,
					ref szRealNameEncrypted,
					ref szAccessEncrpyted,
					ref szCompanyEncrypted,
					ref szAddressLine1Encrypted,
					ref szAddressLine2Encrypted,
					ref szPostCodeEncrypted,
					ref szCountyStateEncrypted,
					ref szCountryRegionEncrypted,
					ref szTelephoneNumberEncrypted,
					ref szMobileNumberEncrypted,
					ref szEcertCountEncrypted,
					ref szPrivilegeEncrypted,
					ref szNotificationEncrypted,
					ref szMarketingNotificationEncrypted,
					clientSoftware,
					clientSoftwareVersion.Major,
					clientSoftwareVersion.Minor,
					clientSoftwareVersion.Build,
					clientSoftwareVersion.Revision);

				// Each returned field is decrypted straight into the caller's matching ref
				// parameter. If an exception occurs partway through, the earlier outputs keep
				// their new values and the later ones keep whatever the caller passed in.
				Encryption.Encryption.Decrypt(szRealNameEncrypted, ref szRealName);
				Encryption.Encryption.Decrypt(szAccessEncrpyted, ref szAccess);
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
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetUserRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}

			return nRecords;
		}

		/// <summary>
		/// Calls GetUserRecord with fresh null slots and packs the decrypted fields into a new
		/// User, or throws WebServiceException when the lookup fails. The caller's own userName and
		/// password strings are stored in the User, not values read from the service.
		/// </summary>
		public User GetUserByUserCredentials(string userName, string password, ClientSoftware clientSoftware, Version clientSoftwareVersion)
		{
			string storedRealName = null;
			string storedAccess = null;
			string storedCompany = null;
			string storedAddressLine1 = null;
			string storedAddressLine2 = null;
			string storedPostCode = null;
			string storedCountyState = null;
			string storedCountryRegion = null;
			string storedTelephoneNumber = null;
			string storedMobileNumber = null;
			string storedEcertCount = null;
			string storedPrivilege = null;
			string storedNotification = null;
			string storedMarketingNotification = null;
			string szError = null;
			int res = GetUserRecord(
				userName,
				password,
				ref storedRealName,
				ref storedAccess,
				ref storedCompany,
				ref storedAddressLine1,
				ref storedAddressLine2,
				ref storedPostCode,
				ref storedCountyState,
				ref storedCountryRegion,
				ref storedTelephoneNumber,
				ref storedMobileNumber,
				ref storedEcertCount,
				ref storedPrivilege,
				ref storedNotification,
				ref storedMarketingNotification,
				ref szError,
				clientSoftware,
				clientSoftwareVersion);
			// GetUserRecord reports every failure as -1. Any other result, including 0, builds a
			// User from whatever values the slots then hold.
			if (res != -1)
			{
				return new User()
				{
					Access = storedAccess,
					AddressLine1 = storedAddressLine1,
					AddressLine2 = storedAddressLine2,
					Company = storedCompany,
					Country = storedCountryRegion,
					County = storedCountyState,
					EcertCount = storedEcertCount,
					MarketingNotification = storedMarketingNotification,
					Mobile = storedMobileNumber,
					Notification = storedNotification,
					Password = password,
					PostCode = storedPostCode,
					Privilege = storedPrivilege,
					RealName = storedRealName,
					Telephone = storedTelephoneNumber,
					UserName = userName,
				};
			}
			// This line is reached only when res is -1, so the exception always carries -1.
			// szError holds the access, validation or communication message produced by
			// GetUserRecord.
			throw new WebServiceException(res, "Failed to obtain user record for user \"" + userName + "\".  Please ensure the user exists and the provided password is correct for the user's account.\r\n\r\n" + szError);
		}

		public int GetAllUserRecords(ref DataTable dataTable, ref string szError)
		{
			int nRecords = 0;

			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			try
			{
				// The service fills dataTable, and the loop below then decrypts its cells in
				// place, so the caller receives plain values in the same table object.
				nRecords = mWebService.GetAllUserRecords(ref dataTable);

				// Password is not encrypted in this command, so do not try to decrypt it
				foreach (DataRow dataRow in dataTable.Rows)
				{
					// Column 0 is left as received and column 2 is skipped, as the note above
					// says. Every other column from 1 onward is decrypted and written back. For a
					// five-column row, columns 1, 3 and 4 are decrypted.
					for (int nCell = 1; nCell < dataRow.ItemArray.Length; nCell++)
					{
						string szValue = string.Empty;
						if (nCell != 2)
						{
							// ToString on a DBNull cell yields an empty string, so Decrypt
							// receives "" rather than null for missing values.
							Encryption.Encryption.Decrypt(dataRow[nCell].ToString(), ref szValue);
							dataRow[nCell] = szValue;
						}
					}
				}

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllUserRecords", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		/// <summary>
		/// Determine whether the default user that the Administrative Tool uses exists and is properly registered to use it.
		/// If not, the software should show its registration form.
		/// </summary>
		/// <param name="productVersion">The version of the product that the user wants to use.</param>
		/// <returns>True if the user is properly registered to use the product that the specified version.  False, otherwise.</returns>
		public bool RegisteredUserExists(Version productVersion)
		{
			try
			{
				// If neither access flag is set, the method returns false directly, without
				// logging and without disposing the object.
				if (!AccessProtection.AccessProtection.Instance.MRXManager &&
					!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
				{
					return false;
				}

				User user = new User();

				// Check registration for the administrative tool by default
				user.ReadFromRegistry();

				bool bUserExists = false;
				string szError = string.Empty;
				// The stored password is passed with alreadyEncryptedPassword set, so UserExists
				// sends it unchanged whatever its length. The return value is not examined. A -1
				// from access or validation failure leaves bUserExists false, which makes the
				// final result false.
				this.UserExists(user.UserName, user.Password, ref bUserExists, ref szError, alreadyEncryptedPassword: true);

				// The final test reads user.mszAccess after this call, which looks the user up for
				// the administrative tool at the requested product version.
				user.GetUserRecord(ClientSoftware.AdministrativeTool, productVersion);

				// The result is true only when the user exists and mszAccess equals "SUPER" or
				// "SUPPORT" exactly. string.Equals compares ordinally and is case-sensitive, so
				// "super" fails, and a null mszAccess simply compares as unequal.
				return bUserExists && (string.Equals(user.mszAccess, "SUPER") || string.Equals(user.mszAccess, "SUPPORT"));
			}
			catch (Exception e)
			{
				// Any exception is logged and reported as false. Unlike the other methods, no
				// error text reaches the caller.
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.RegisteredUserExists", e);

				Dispose();
				return false;
			}
		}

		public int UserExists(string szEmailAddress, string szPassWord, ref bool bExists, ref string szError, bool alreadyEncryptedPassword = false)
		{
			int nRecords = 0;

			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress))
			{
				szError = "Illegal User Record";
				return -1;
			}

			if (!DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}

			try
			{
				string szEmailAddressEncrypted = string.Empty;
				string szPassWordEncrypted = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref szEmailAddressEncrypted);
				// This rule is "shorter than 64" rather than "not 64". With
				// alreadyEncryptedPassword false, a 20-character password is encrypted, while a
				// 64- or 70-character one is sent as is. With the flag set, every password is sent
				// as is.
				if (!alreadyEncryptedPassword && szPassWord.Length < 64)
				{
					Encryption.Encryption.EncryptPassword(szPassWord, ref szPassWordEncrypted);
				}
				else
				{
					szPassWordEncrypted = szPassWord;
				}

				// The service writes the existence answer into bExists. nRecords is the service's
				// return value.
				nRecords = mWebService.UserExists(szEmailAddressEncrypted, szPassWordEncrypted, ref bExists);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.UserExists", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				// After an exception, bExists is always false. The early -1 returns above leave it
				// exactly as the caller passed it.
				bExists = false;
				return -1;
			}
			return nRecords;
		}

		/// <summary>
		/// There is no access flag check and no validation here. The whole user table is fetched
		/// from the service and scanned on the client.
		/// </summary>
		public int UserNameExists(string szUserName, ref bool bExists)
		{
			System.Int32 nRecords = 0;
			try
			{
				// bExists is cleared first, so it ends up true only when a matching row is found,
				// even if the fetch or a decryption later throws.
				bExists = false;
				DataTable dataTable = new DataTable();
				// The table is named before the call, and the service fills this instance by ref.
				dataTable.TableName = "T_USER";
				nRecords = mWebService.GetAllUserRecords(ref dataTable);

				// User name is encrypted in this command
				// because is necessary to make a comparison to the data location partition with encrypted fiels
				foreach (DataRow dataRow in dataTable.Rows)
				{
					string szValue = string.Empty;
					// Only column 1 is decrypted and compared. string.Compare is culture-aware and
					// case-sensitive, so "Ann@x" does not match "ann@x". The scan stops at the
					// first match.
					Encryption.Encryption.Decrypt(dataRow[1].ToString(), ref szValue);
					if (string.Compare(szUserName, szValue) == 0)
					{
						bExists = true;
						break;
					}
				}

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.UserNameExists", e);

				Dispose();
			}

			// An exception is logged but not reported. nRecords is 0 if the fetch itself failed,
			// or the fetched count if a later decryption failed, and bExists is false in both
			// cases.
			return nRecords;
		}

		public int UpdatePassword(System.Windows.Forms.DataGridView mDataGridView)
		{
			System.Int32 nRecords = 0;

			try
			{
				string szPassWord = string.Empty;
				string szPassWordEncrypted = string.Empty;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.UserNameExists", e);

				Dispose();
			}

			return nRecords;
		}

		public int GetUserIDFromUserName(string szUserName, ref int nID, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (!DataValidation.DataValidation.IsUsernameValid(szUserName))
			{
				szError = "Illegal User Record";
				return -1;
			}

			// The method returns 0 whenever the service call completes, and the service's own
			// return value is discarded. The ID reaches the caller only through nID.
			try
			{
				string szUserNameEncrypted = string.Empty;
				Encryption.Encryption.Encrypt(szUserName, ref szUserNameEncrypted);
				mWebService.GetUserIDFromUserName(szUserNameEncrypted, ref nID);
				return 0;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetUserIDFromUserName", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
		}

		/// <summary>
		/// The warranty methods forward their strings to the service exactly as given, without the
		/// encryption applied to user fields. They check only the access flags, so dates and serial
		/// numbers are not validated here.
		/// </summary>
		public int AddExtendedWarrantyRecord(
			string szUser,
			string szSerialNumber,
			string szPurchaseDate,
			string szRegistrationDate,
			ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			System.Int32 nRecords = 0;
			try
			{
				nRecords = mWebService.AddExtendedWarrantyRecord(
					szUser,
					szSerialNumber,
					szPurchaseDate,
					szRegistrationDate);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddExtendedWarrantyRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		/// <summary>
		/// nID and all four descriptive fields are sent. Unlike the marker deletion methods, nID is
		/// not range-checked before the call.
		/// </summary>
		public int DeleteExtendedWarrantyRecord(
			int nID,
			string szUser,
			string szSerialNumber,
			string szPurchaseDate,
			string szRegistrationDate,
			ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			System.Int32 nRecords = 0;
			try
			{
				nRecords = mWebService.DeleteExtendedWarrantyRecord(
					nID,
					szUser,
					szSerialNumber,
					szPurchaseDate,
					szRegistrationDate);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteExtendedWarrantyRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int DeleteAllExtendedWarrantyRecordsForUser(
			string szUser,
			ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			System.Int32 nRecords = 0;
			try
			{
				// A single call covers every warranty row the service associates with szUser. The
				// result is the service's integer, passed through.
				nRecords = mWebService.DeleteAllExtendedWarrantyRecordsForUser(
					szUser);

			}
			catch (Exception e)
			{
				// The log tag ends in "UserID" although the parameter is szUser; searching logs
				// for this method needs that exact tag.
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteAllExtendedWarrantyRecordsForUserID", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int EditExtendedWarrantyRecord(int nID,
			string szUser,
			string szSerialNumber,
			string szPurchaseDate,
			string szRegistrationDate,
			ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			System.Int32 nRecords = 0;
			try
			{
				// The ID and all four fields are forwarded unchanged. Any date format rules are
				// left to the service.
				nRecords = mWebService.EditExtendedWarrantyRecord(
					nID,
					szUser,
					szSerialNumber,
					szPurchaseDate,
					szRegistrationDate);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditExtendedWarrantyRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int RegistrationExists(
			string szUser,
			string szSerialNumber,
			ref bool bExists,
			ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			System.Int32 nRecords = 0;
			try
			{
				// bExists is written only by the service. On access denial or an exception, it
				// keeps whatever value the caller passed in.
				nRecords = mWebService.RegistrationExists(
					szUser,
					szSerialNumber,
					ref bExists);
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.RegistrationExists", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int GetAllExtendedWarrantyRecords(ref DataTable dataTable, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			System.Int32 nRecords = 0;
			try
			{
				// Unlike GetAllUserRecords, the returned table is handed back without any
				// decryption pass.
				nRecords = mWebService.GetAllExtendedWarrantyRecords(ref dataTable);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllExtendedWarrantyRecords", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		/// <summary>
		/// Marker names and values are sent without encryption. Only a null or empty name is
		/// rejected, and nValue may be any integer, including 0 or a negative number.
		/// </summary>
		public int AddMarkerRecord(string szMarker, int nValue, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (string.IsNullOrEmpty(szMarker))
			{
				szError = "Illegal Marker Record";
				return -1;
			}

			System.Int32 nRecords = 0;
			try
			{
				nRecords = mWebService.AddMarkerRecord(
					szMarker,
					nValue);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMarkerRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int DeleteMarkerRecord(int nID, string szMarker, int nValue, ref string szError)
		{
			// Deleting or editing a marker needs the database-administrator flag, which is
			// stricter than adding one, where the manager flag is also enough.
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			// An nID below 0 or an empty name fails before any call. nID 0 passes, and all three
			// values then go to the service.
			if (nID < 0 || string.IsNullOrEmpty(szMarker))
			{
				szError = "Illegal Marker Record";
				return -1;
			}

			System.Int32 nRecords = 0;
			try
			{
				nRecords = mWebService.DeleteMarkerRecord(
					nID,
					szMarker,
					nValue);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMarkerRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int EditMarkerRecord(
			int nID,
			string szMarker,
			int nValue,
			ref string szError)
		{
			// Same gate as deletion: only the database-administrator flag is accepted, so a
			// manager can add markers through this class but cannot change them.
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			// Identical check to DeleteMarkerRecord: a negative ID or an empty name returns -1
			// with "Illegal Marker Record".
			if (nID < 0 || string.IsNullOrEmpty(szMarker))
			{
				szError = "Illegal Marker Record";
				return -1;
			}

			System.Int32 nRecords = 0;
			try
			{
				nRecords = mWebService.EditMarkerRecord(
					nID,
					szMarker,
					nValue);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMarkerRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int GetAllMarkerRecords(ref DataTable dataTable, ref string szError)
		{
			// This is the only method here that also admits the RdManagerOnlineUpdater flag, so
			// that role can read the marker table but cannot add, edit or delete markers through
			// this class.
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
				!AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
				!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			System.Int32 nRecords = 0;
			try
			{
				nRecords = mWebService.GetAllMarkerRecords(ref dataTable);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMarkerRecords", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int GetMarkerIDFromName(string szMarker, ref int nId, ref string szError)
		{
			// Only the database-administrator flag is accepted for this lookup.
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			System.Int32 nRecords = 0;
			try
			{
				// szMarker is passed to the service without validation. nId receives the ID the
				// service writes, and nRecords receives its return value.
				nRecords = mWebService.GetMarkerIDFromName(szMarker, ref nId);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetMarkerIDFromName", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int AddMarkerModeRecord(
			int nModeID,
			int nMarkerID,
			int nAdcSample,
			int nRepeatControl,
			ref string szError)
		{
			// Either the manager flag or the database-administrator flag may add a marker-mode
			// row. Deleting one below needs the database-administrator flag alone.
			if (!AccessProtection.AccessProtection.Instance.MRXManager &&
			   !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			System.Int32 nRecords = 0;
			try
			{
				// All four integers are forwarded to the service without range checks.
				nRecords = mWebService.AddMarkerModeRecord(
					nModeID,
					nMarkerID,
					nAdcSample,
					nRepeatControl);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMarkerModeRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}

		public int DeleteMarkerModeRecord(
			int nID,
			int nModeID,
			int nMarkerID,
			int nAdcSample,
			int nRepeatControl,
			ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			// Only nID is range-checked. The mode, marker, sample and repeat values are forwarded
			// as given.
			if (nID < 0)
			{
				szError = "Illegal Marker Mode Record";
				return -1;
			}

			System.Int32 nRecords = 0;
			try
			{
				nRecords = mWebService.DeleteMarkerModeRecord(
					nID,
					nModeID,
					nMarkerID,
					nAdcSample,
					nRepeatControl);

			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMarkerModeRecord", e);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);
				Dispose();
				return -1;
			}
			return nRecords;
		}
	}
}
