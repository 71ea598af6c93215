using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// A user account of the online service. The fields are public so they can be passed by
    /// reference to WebServiceInterface.GetUserRecord; each property reads and writes its field.
    /// </summary>
    public class User
    {
        public string mszUserName = string.Empty;
        public string mszPassword = string.Empty;
        public string mszRealName = string.Empty;
        public string mszAccess = string.Empty;
        public string mszCompany = string.Empty;
        public string mszAddressLine1 = string.Empty;
        public string mszAddressLine2 = string.Empty;
        public string mszPostCode = string.Empty;
        public string mszCounty = string.Empty;
        public string mszCountry = string.Empty;
        public string mszTelephone = string.Empty;
        public string mszMobile = string.Empty;
        public string mszEcertCount = string.Empty;
        public string mszPrivilege = string.Empty;
        public string mszNotification = string.Empty;
        public string mszMarketingNotification = string.Empty;

        /// <summary>
        /// The user's email address.
        /// </summary>
        public string UserName { get { return mszUserName; } set { mszUserName = value; } }
        /// <summary>
        /// The password, or its 64-character hash once it has been stored or sent.
        /// </summary>
        public string Password { get { return mszPassword; } set { mszPassword = value; } }
        public string RealName { get { return mszRealName; } set { mszRealName = value; } }
        public string Access { get { return mszAccess; } set { mszAccess = value; } }
        public string Company { get { return mszCompany; } set { mszCompany = value; } }
        public string AddressLine1 { get { return mszAddressLine1; } set { mszAddressLine1 = value; } }
        public string AddressLine2 { get { return mszAddressLine2; } set { mszAddressLine2 = value; } }
        public string PostCode { get { return mszPostCode; } set { mszPostCode = value; } }
        public string County { get { return mszCounty; } set { mszCounty = value; } }
        public string Country { get { return mszCountry; } set { mszCountry = value; } }
        public string Telephone { get { return mszTelephone; } set { mszTelephone = value; } }
        public string Mobile { get { return mszMobile; } set { mszMobile = value; } }
        public string EcertCount { get { return mszEcertCount; } set { mszEcertCount = value; } }
        public string Privilege { get { return mszPrivilege; } set { mszPrivilege = value; } }
        public string Notification { get { return mszNotification; } set { mszNotification = value; } }
        public string MarketingNotification { get { return mszMarketingNotification; } set { mszMarketingNotification = value; } }

        /// <summary>
        /// The account's details for the activity log, separated by " ; ". The password is left
        /// out.
        /// </summary>
        public string Log
        {
            get
            {
                return string.Join(" ; ", mszUserName, mszRealName, mszAccess, mszCompany, mszAddressLine1, mszAddressLine2, mszPostCode, mszCounty, mszCountry, mszTelephone, mszMobile, mszEcertCount, mszPrivilege, mszNotification, mszMarketingNotification);
            }
        }

        /// <summary>
        /// Loads the signed-in user's name and password hash from the registry. A value that
        /// cannot be read leaves its field as it was.
        /// </summary>
        public void ReadFromRegistry()
        {
            MRXRegistry.MRXRegistry.Instance.GetUsername(ref mszUserName);
            MRXRegistry.MRXRegistry.Instance.GetPassword(ref mszPassword);
        }

        /// <summary>
        /// Stores the user's name and password in the registry; the registry keeps only the
        /// password's hash.
        /// </summary>
        public void WriteToRegistry()
        {
            MRXRegistry.MRXRegistry.Instance.SetUsername(mszUserName);
            MRXRegistry.MRXRegistry.Instance.SetPassword(mszPassword);
        }

        /// <summary>
        /// Fills the account's details from the web service, signing in with UserName and
        /// Password. Returns false when the service refuses or cannot be reached.
        /// </summary>
        public bool GetUserRecord(ClientSoftware clientSoftware, System.Version clientSoftwareVersion)
        {
            string szError = string.Empty;

            return WebServiceInterface.WebServiceInterface.Instance.GetUserRecord(mszUserName, mszPassword, ref mszRealName, ref mszAccess, ref mszCompany, ref mszAddressLine1, ref mszAddressLine2, ref mszPostCode, ref mszCounty, ref mszCountry, ref mszTelephone, ref mszMobile, ref mszEcertCount, ref mszPrivilege, ref mszNotification, ref mszMarketingNotification, ref szError, clientSoftware, clientSoftwareVersion) != -1;
        }
    }
}
