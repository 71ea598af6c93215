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
		public int AddUserRecord(String szEmailAddress, String szPassWord, String szRealName, string szAccess, string szCompany, string szAddressLine1, String szAddressLine2, String szPostCode, String szCountyState, String szCountryRegion, string szTelephoneNumber, string szMobileNumber, string szEcertCount, string szPrivilege, string szNotification, string szMarketingNotification, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord) || String.IsNullOrEmpty(szAccess) || String.IsNullOrEmpty(szCompany) || String.IsNullOrEmpty(szAddressLine1) || String.IsNullOrEmpty(szPostCode) || String.IsNullOrEmpty(szCountyState) || String.IsNullOrEmpty(szCountryRegion) || String.IsNullOrEmpty(szEcertCount) || String.IsNullOrEmpty(szPrivilege) || String.IsNullOrEmpty(szNotification) || String.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}
			int num = 0;
			try
			{
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				string text4 = string.Empty;
				string text5 = string.Empty;
				string text6 = string.Empty;
				string text7 = string.Empty;
				string text8 = string.Empty;
				string text9 = string.Empty;
				string text10 = string.Empty;
				string text11 = string.Empty;
				string text12 = string.Empty;
				string text13 = string.Empty;
				string text14 = string.Empty;
				string text15 = string.Empty;
				string text16 = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref text);
				if (szPassWord.Length == 64)
				{
					text2 = szPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szPassWord, ref text2);
				}
				Encryption.Encryption.Encrypt(szAccess, ref text4);
				Encryption.Encryption.Encrypt(szCompany, ref text5);
				Encryption.Encryption.Encrypt(szRealName, ref text3);
				Encryption.Encryption.Encrypt(szAddressLine1, ref text6);
				Encryption.Encryption.Encrypt(szAddressLine2, ref text7);
				Encryption.Encryption.Encrypt(szPostCode, ref text8);
				Encryption.Encryption.Encrypt(szCountyState, ref text9);
				Encryption.Encryption.Encrypt(szCountryRegion, ref text10);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref text11);
				Encryption.Encryption.Encrypt(szMobileNumber, ref text12);
				Encryption.Encryption.Encrypt(szEcertCount, ref text13);
				Encryption.Encryption.Encrypt(szPrivilege, ref text14);
				Encryption.Encryption.Encrypt(szNotification, ref text15);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref text16);
			    num = this.webService.AddUserRecord(text, text2, text3, text4, text5, text6, text7, text8, text9, text10, text11, text12, text13, text14, text15, text16);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddUserRecord", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return -1;
			}
			return num;
		}

		public int DeleteUserRecord(int nID, string szEmailAddress, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			if (nID < 0 || !DataValidation.DataValidation.IsUsernameValid(szEmailAddress))
			{
				szError = "Illegal User Record";
				return -1;
			}
			int num = 0;
			try
			{
				string text = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref text);
			    num = this.webService.DeleteUserRecord(nID, text);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteUserRecord", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return -1;
			}
			return num;
		}

		public int DeleteUserRecord2(string szEmailAddress, string szPassWord, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager)
			{
				szError = "Illegal Access";
				return -1;
			}
			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}
			int num = 0;
			try
			{
				string text = string.Empty;
				string text2 = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref text);
				if (szPassWord.Length == 64)
				{
					text2 = szPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szPassWord, ref text2);
				}
			    num = this.webService.DeleteUserRecord2(text, text2);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteUserRecord2", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return -1;
			}
			return num;
		}

		public int EditUserRecord(int nID, string szEmailAddress, string szPassWord, String szRealName, string szAccess, string szCompany, string szAddressLine1, String szAddressLine2, String szPostCode, String szCountyState, String szCountryRegion, string szTelephoneNumber, string szMobileNumber, string szEcertCount, string szPrivilege, string szNotification, string szMarketingNotification, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			if (nID < 0 || !DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord) || String.IsNullOrEmpty(szAccess) || String.IsNullOrEmpty(szCompany) || String.IsNullOrEmpty(szAddressLine1) || String.IsNullOrEmpty(szPostCode) || String.IsNullOrEmpty(szCountyState) || String.IsNullOrEmpty(szCountryRegion) || String.IsNullOrEmpty(szEcertCount) || String.IsNullOrEmpty(szPrivilege) || String.IsNullOrEmpty(szNotification) || String.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}
			int num = 0;
			try
			{
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				string text4 = string.Empty;
				string text5 = string.Empty;
				string text6 = string.Empty;
				string text7 = string.Empty;
				string text8 = string.Empty;
				string text9 = string.Empty;
				string text10 = string.Empty;
				string text11 = string.Empty;
				string text12 = string.Empty;
				string text13 = string.Empty;
				string text14 = string.Empty;
				string text15 = string.Empty;
				string text16 = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref text);
				if (szPassWord.Length != 64)
				{
					Encryption.Encryption.EncryptPassword(szPassWord, ref text2);
				}
				else
				{
					text2 = szPassWord;
				}
				Encryption.Encryption.Encrypt(szRealName, ref text3);
				Encryption.Encryption.Encrypt(szAccess, ref text4);
				Encryption.Encryption.Encrypt(szCompany, ref text5);
				Encryption.Encryption.Encrypt(szAddressLine1, ref text6);
				Encryption.Encryption.Encrypt(szAddressLine2, ref text7);
				Encryption.Encryption.Encrypt(szPostCode, ref text8);
				Encryption.Encryption.Encrypt(szCountyState, ref text9);
				Encryption.Encryption.Encrypt(szCountryRegion, ref text10);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref text11);
				Encryption.Encryption.Encrypt(szMobileNumber, ref text12);
				Encryption.Encryption.Encrypt(szEcertCount, ref text13);
				Encryption.Encryption.Encrypt(szPrivilege, ref text14);
				Encryption.Encryption.Encrypt(szNotification, ref text15);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref text16);
			    num = this.webService.EditUserRecord(nID, text, text2, text3, text4, text5, text6, text7, text8, text9, text10, text11, text12, text13, text14, text15, text16);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditUserRecord(1)", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return -1;
			}
			return num;
		}

		public int EditUserRecord(string szOldEmailAddress, string szOldPassWord, string szNewEmailAddress, string szNewPassWord, String szRealName, string szAccess, string szCompany, string szAddressLine1, String szAddressLine2, String szPostCode, String szCountyState, String szCountryRegion, string szTelephoneNumber, string szMobileNumber, string szEcertCount, string szPrivilege, string szNotification, string szMarketingNotification, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			if (!DataValidation.DataValidation.IsUsernameValid(szOldEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szOldPassWord) || !DataValidation.DataValidation.IsUsernameValid(szNewEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szNewPassWord) || String.IsNullOrEmpty(szAccess) || String.IsNullOrEmpty(szCompany) || String.IsNullOrEmpty(szAddressLine1) || String.IsNullOrEmpty(szPostCode) || String.IsNullOrEmpty(szCountyState) || String.IsNullOrEmpty(szCountryRegion) || String.IsNullOrEmpty(szEcertCount) || String.IsNullOrEmpty(szPrivilege) || String.IsNullOrEmpty(szNotification) || String.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}
			int num = 0;
			try
			{
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				string text4 = string.Empty;
				string text5 = string.Empty;
				string text6 = string.Empty;
				string text7 = string.Empty;
				string text8 = string.Empty;
				string text9 = string.Empty;
				string text10 = string.Empty;
				string text11 = string.Empty;
				string text12 = string.Empty;
				string text13 = string.Empty;
				string text14 = string.Empty;
				string text15 = string.Empty;
				string text16 = string.Empty;
				string text17 = string.Empty;
				string text18 = string.Empty;
				Encryption.Encryption.Encrypt(szOldEmailAddress, ref text);
				if (szOldPassWord.Length == 64)
				{
					text2 = szOldPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szOldPassWord, ref text2);
				}
				Encryption.Encryption.Encrypt(szNewEmailAddress, ref text3);
				if (szNewPassWord.Length == 64)
				{
					text4 = szNewPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szNewPassWord, ref text4);
				}
				Encryption.Encryption.Encrypt(szRealName, ref text5);
				Encryption.Encryption.Encrypt(szAccess, ref text6);
				Encryption.Encryption.Encrypt(szCompany, ref text7);
				Encryption.Encryption.Encrypt(szAddressLine1, ref text8);
				Encryption.Encryption.Encrypt(szAddressLine2, ref text9);
				Encryption.Encryption.Encrypt(szPostCode, ref text10);
				Encryption.Encryption.Encrypt(szCountyState, ref text11);
				Encryption.Encryption.Encrypt(szCountryRegion, ref text12);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref text13);
				Encryption.Encryption.Encrypt(szMobileNumber, ref text14);
				Encryption.Encryption.Encrypt(szEcertCount, ref text15);
				Encryption.Encryption.Encrypt(szPrivilege, ref text16);
				Encryption.Encryption.Encrypt(szNotification, ref text17);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref text18);
			    num = this.webService.EditUserRecord2(text, text2, text3, text4, text5, text6, text7, text8, text9, text10, text11, text12, text13, text14, text15, text16, text17, text18);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditUserRecord(2)", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return -1;
			}
			return num;
		}

		public int GetUserRecord(string szEmailAddress, string szPassWord, ref string szRealName, ref string szAccess, ref string szCompany, ref string szAddressLine1, ref string szAddressLine2, ref string szPostCode, ref string szCountyState, ref string szCountryRegion, ref string szTelephoneNumber, ref string szMobileNumber, ref string szEcertCount, ref string szPrivilege, ref string szNotification, ref string szMarketingNotification, ref string szError, ClientSoftware clientSoftware, Version clientSoftwareVersion)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}
			int num = 0;
			try
			{
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				string text4 = string.Empty;
				string text5 = string.Empty;
				string text6 = string.Empty;
				string text7 = string.Empty;
				string text8 = string.Empty;
				string text9 = string.Empty;
				string text10 = string.Empty;
				string text11 = string.Empty;
				string text12 = string.Empty;
				string text13 = string.Empty;
				string text14 = string.Empty;
				string text15 = string.Empty;
				string text16 = string.Empty;
				Encryption.Encryption.Encrypt(szEmailAddress, ref text);
				if (szPassWord.Length == 64)
				{
					text2 = szPassWord;
				}
				else
				{
                    Encryption.Encryption.EncryptPassword(szPassWord, ref text2);
				}
			    num = this.webService.GetUserRecord(ref text, ref text2, ref text3, ref text4, ref text5, ref text6, ref text7, ref text8, ref text9, ref text10, ref text11, ref text12, ref text13, ref text14, ref text15, ref text16, clientSoftware, clientSoftwareVersion.Major, clientSoftwareVersion.Minor, clientSoftwareVersion.Build, clientSoftwareVersion.Revision);
				Encryption.Encryption.Decrypt(text3, ref szRealName);
				Encryption.Encryption.Decrypt(text4, ref szAccess);
				Encryption.Encryption.Decrypt(text5, ref szCompany);
				Encryption.Encryption.Decrypt(text6, ref szAddressLine1);
				Encryption.Encryption.Decrypt(text7, ref szAddressLine2);
				Encryption.Encryption.Decrypt(text8, ref szPostCode);
				Encryption.Encryption.Decrypt(text9, ref szCountyState);
				Encryption.Encryption.Decrypt(text10, ref szCountryRegion);
				Encryption.Encryption.Decrypt(text11, ref szTelephoneNumber);
				Encryption.Encryption.Decrypt(text12, ref szMobileNumber);
				Encryption.Encryption.Decrypt(text13, ref szEcertCount);
				Encryption.Encryption.Decrypt(text14, ref szPrivilege);
				Encryption.Encryption.Decrypt(text15, ref szNotification);
				Encryption.Encryption.Decrypt(text16, ref szMarketingNotification);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetUserRecord", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return -1;
			}
			return num;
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

			if (ret != -1)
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

				return userRecord;
			}

			// Throw exception if unable to successfully obtain user details from web service.
			throw new WebServiceException(ret, "Failed to obtain user record for user \"" + userName + "\".  Please ensure the user exists and the provided password is correct for the user's account.\r\n\r\n" + (error ?? ""));
		}

		public int GetAllUserRecords(ref DataTable dataTable, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}
			int num = 0;
			try
			{
			    num = this.webService.GetAllUserRecords(ref dataTable);
				foreach (DataRow dataRow in dataTable.Rows)
				{
					int i = 1;
					while (i < dataRow.ItemArray.Length)
					{
						string text = string.Empty;
						if (i != 2)
						{
							Encryption.Encryption.Decrypt(dataRow[i].ToString(), ref text);
							dataRow[i] = text;
						}
						i++;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllUserRecords", ex);
				szError = String.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
				Dispose();
				return -1;
			}
			return num;
		}

        /// <summary>
        /// Determines whether a registered admin user exists in the back end.
        /// </summary>
        /// <param name="productVersion">The version number to report to the web service.</param>
        /// <returns>True, if a registered admin user was found.</returns>
		public Boolean RegisteredUserExists(Version productVersion)
		{
			try
			{
				if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
				{
					return false;
				}
				User user = new User();
				Boolean userExists = false;
				if (!MRXRegistry.MRXRegistry.Instance.GetAdminUsername(ref user.mszUserName) || !MRXRegistry.MRXRegistry.Instance.GetAdminPassword(ref user.mszPassword))
				{
					return false;
				}
				user.UserName = user.mszUserName;
				user.Password = user.mszPassword;
				string emptyString = string.Empty;
				UserExists(user.UserName, user.Password, ref userExists, ref emptyString, true);
				const ClientSoftware appType = ClientSoftware.AdministrativeTool;
				user.GetUserRecord(appType, productVersion);
				return userExists && (String.Equals(user.mszAccess, "SUPER") || String.Equals(user.mszAccess, "SUPPORT"));
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.RegisteredUserExists", ex);
				Dispose();
				return false;
			}
		}

        public int UserExists(String szEmailAddress, String szPassWord, ref bool bExists, ref String szError, bool alreadyEncryptedPassword = false)
		{
			var am = AccessProtection.AccessProtection.Instance;

			if (!am.MRXManager && !am.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}

		    var encodedEmailAddress = String.Empty;
		    var encryptedPassword = String.Empty;

            const String methodBeingCalled = "WebServiceInterface.UserExists";

            try
			{
                Encryption.Encryption.Encrypt(szEmailAddress, ref encodedEmailAddress);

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
				return -1;
			}

			var webServiceCallResult
				= CallWebServiceSafely(() =>
				{
					var tempUserExists = false;
                    var returnValue = webService.UserExists(encodedEmailAddress, encryptedPassword, ref tempUserExists);
					return new
						   {
							   ReturnValue = returnValue,
							   doesUserAccountExist = tempUserExists
						   };
				},
					methodBeingCalled);

			var callResult = webServiceCallResult.CallResult;

			if (webServiceCallResult.WasCallSuccessful)
			{
				bExists = callResult.doesUserAccountExist;
				return callResult.ReturnValue;
			}

			// A problem occurred when trying to call the web service.
			szError = webServiceCallResult.UserErrorMessage;
			return -1;
		}

		public int UserNameExists(String szUserName, ref bool bExists)
		{
			var ret = 0;

			try
			{
				bExists = false;

				var dataTable = new DataTable { TableName = "T_USER" };
			    ret = this.webService.GetAllUserRecords(ref dataTable);

				foreach (DataRow myRow in dataTable.Rows)
				{
					String szUser = String.Empty;
					Encryption.Encryption.Decrypt(myRow[1].ToString(), ref szUser);

					if (String.Compare(szUserName, szUser) == 0)
					{
						bExists = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.UserNameExists", ex);
				Dispose();
			}

			return ret;
		}
	}
}
