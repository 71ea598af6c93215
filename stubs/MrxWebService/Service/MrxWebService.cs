// Stand-in for the online MrxWebService: the web methods that MRXManager's and the updater's
// jobs call. Not product code.
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace MrxWebServiceStandIn
{
    /// <summary>The program that calls; the same names as the proxy's ClientSoftware.</summary>
    public enum ClientSoftware
    {
        /// <summary>MRXManager.</summary>
        MRXManager,

        /// <summary>The online updater.</summary>
        RdManagerOnlineUpdater,

        /// <summary>The database administrator's tool.</summary>
        AdministrativeTool,
    }

    /// <summary>
    /// The web methods, with the proxy's names, parameters and namespace. Each stores or reads records
    /// of <see cref="Database"/>; fields the client encrypted are stored and compared as sent. A refusal
    /// (unknown user, wrong password, e-mail address taken, duplicate registration, unknown record)
    /// answers -1 and writes the reason to the output. Add methods answer the new ID, edits and
    /// deletions the number of records touched, list methods the number of rows, other finds 0.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [DesignerCategory("code")]
    public class MrxWebService : WebService
    {
        private const int Error = -1;

        private static readonly string[] UserFields =
        {
            "EmailAddress", "PassWord", "RealName", "Access", "Company", "AddressLine1", "AddressLine2", "PostCode", "CountyState",
            "CountryRegion", "TelephoneNumber", "MobileNumber", "EcertCount", "Privilege", "Notification", "MarketingNotification",
        };

        #region Miscellaneous

        /// <summary>Answers 1 and the server time.</summary>
        [WebMethod]
        public int Ping(ref DateTime dateTimeStamp)
        {
            dateTimeStamp = DateTime.Now;
            return 1;
        }

        /// <summary>Adds a log record stamped with the server time.</summary>
        [WebMethod]
        public int AddLogRecord(string description)
        {
            return Change(database => database.Insert("T_LOG", description, DateTime.Now));
        }

        /// <summary>Reads the value of a system record, e.g. SUPPORTEMAIL.</summary>
        [WebMethod]
        public int GetSystemRecord(string name, ref string value)
        {
            var row = Read(database => Find("T_SYSTEM", found => Equals(found["Name"], name)));
            if (row == null)
            {
                return Refuse("GetSystemRecord", "no system record " + name);
            }

            value = (string)row["Value"];
            return 0;
        }

        /// <summary>
        /// The common flash interface number recorded for a locator's serial number, Base64-encoded as
        /// the client decodes it; -1 when the serial number has none.
        /// </summary>
        [WebMethod]
        public int GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber(string integratedFinancialSystemsSerialNumber, ref string commonFlashInterfaceNumberEncoded)
        {
            var row = Read(database => Find("T_CFI", found => Equals(found["SerialNumber"], integratedFinancialSystemsSerialNumber)));
            if (row == null)
            {
                return Refuse("GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber", "no common flash interface number for " + integratedFinancialSystemsSerialNumber);
            }

            commonFlashInterfaceNumberEncoded = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes((string)row["CommonFlashInterfaceNumber"]));
            return 0;
        }

        #endregion

        #region Users

        /// <summary>Tells whether a user has this e-mail address and password hash.</summary>
        [WebMethod]
        public int UserExists(string emailAddress, string passWord, ref bool userExists)
        {
            userExists = Read(database => FindUser(emailAddress, passWord)) != null;
            return 0;
        }

        /// <summary>Adds a user; -1 when the e-mail address is taken.</summary>
        [WebMethod]
        public int AddUserRecord(string emailAddress, string passWord, string realName, string access, string company, string addressLine1, string addressLine2, string postCode, string countyState, string countryRegion, string telephoneNumber, string mobileNumber, string ecertCount, string privilege, string notification, string marketingNotification)
        {
            return Change(database => FindUser(emailAddress, null) != null ? Refuse("AddUserRecord", "the e-mail address is taken") : database.Insert("T_USER", emailAddress, passWord, realName, access, company, addressLine1, addressLine2, postCode, countyState, countryRegion, telephoneNumber, mobileNumber, ecertCount, privilege, notification, marketingNotification));
        }

        /// <summary>Reads a user by e-mail address and password hash; -1 for an unknown user or a wrong password.</summary>
        [WebMethod]
        public int GetUserRecord(ref string emailAddress, ref string passWord, ref string realName, ref string access, ref string company, ref string addressLine1, ref string addressLine2, ref string postCode, ref string countyState, ref string countryRegion, ref string telephoneNumber, ref string mobileNumber, ref string ecertCount, ref string privilege, ref string notification, ref string marketingNotification, ClientSoftware software, int clientVersionMajor, int clientVersionMinor, int clientVersionBuild, int clientVersionRevision)
        {
            // Copies: a lambda cannot use ref parameters.
            string emailAddressCopy = emailAddress, passWordCopy = passWord;
            if (Read(database => FindUser(emailAddressCopy, null)) == null)
            {
                return Refuse("GetUserRecord", "unknown user");
            }

            var row = Read(database => FindUser(emailAddressCopy, passWordCopy));
            if (row == null)
            {
                return Refuse("GetUserRecord", "wrong password");
            }

            var values = UserFields.Select(field => row[field] as string).ToArray();
            realName = values[2];
            access = values[3];
            company = values[4];
            addressLine1 = values[5];
            addressLine2 = values[6];
            postCode = values[7];
            countyState = values[8];
            countryRegion = values[9];
            telephoneNumber = values[10];
            mobileNumber = values[11];
            ecertCount = values[12];
            privilege = values[13];
            notification = values[14];
            marketingNotification = values[15];
            return 0;
        }

        /// <summary>
        /// Replaces the user found by the old e-mail address and password hash; -1 when there is none
        /// or the new e-mail address belongs to another user.
        /// </summary>
        [WebMethod]
        public int EditUserRecord2(string oldEmailAddress, string oldPassWord, string newEmailAddress, string newPassWord, string realName, string access, string company, string addressLine1, string addressLine2, string postCode, string countyState, string countryRegion, string telephoneNumber, string mobileNumber, string ecertCount, string privilege, string notification, string marketingNotification)
        {
            return Change(
                database =>
                {
                    var row = FindUser(oldEmailAddress, oldPassWord);
                    var owner = FindUser(newEmailAddress, null);
                    if (row == null || (owner != null && owner != row))
                    {
                        return Refuse("EditUserRecord2", row == null ? "unknown user or wrong password" : "the new e-mail address is taken");
                    }

                    object[] values = { newEmailAddress, newPassWord, realName, access, company, addressLine1, addressLine2, postCode, countyState, countryRegion, telephoneNumber, mobileNumber, ecertCount, privilege, notification, marketingNotification };
                    for (var i = 0; i < UserFields.Length; i++)
                    {
                        row[UserFields[i]] = values[i] ?? (object)DBNull.Value;
                    }

                    return 1;
                });
        }

        /// <summary>Deletes the user with this e-mail address and password hash; -1 when there is none.</summary>
        [WebMethod]
        public int DeleteUserRecord2(string emailAddress, string passWord)
        {
            return Change(
                database =>
                {
                    var row = FindUser(emailAddress, passWord);
                    if (row == null)
                    {
                        return Refuse("DeleteUserRecord2", "unknown user or wrong password");
                    }

                    row.Delete();
                    return 1;
                });
        }

        /// <summary>Lists the users.</summary>
        [WebMethod]
        public int GetAllUserRecords(ref DataTable dataTable)
        {
            return GetAll("T_USER", ref dataTable);
        }

        #endregion

        #region Extended warranty

        /// <summary>Registers a unit for a user; -1 when the user registered it already.</summary>
        [WebMethod]
        public int AddExtendedWarrantyRecord(string user, string serialNumber, string purchaseDate, string registrationDate)
        {
            return Change(database => FindRegistration(user, serialNumber) != null ? Refuse("AddExtendedWarrantyRecord", "duplicate registration") : database.Insert("T_EXTENDED_WARRANTY", user, serialNumber, purchaseDate, registrationDate));
        }

        /// <summary>Tells whether the user registered the unit.</summary>
        [WebMethod]
        public int RegistrationExists(string user, string serialNumber, ref bool exists)
        {
            exists = Read(database => FindRegistration(user, serialNumber)) != null;
            return 0;
        }

        /// <summary>Lists the registrations of every user (the client keeps its user's).</summary>
        [WebMethod]
        public int GetAllExtendedWarrantyRecords(ref DataTable dataTable)
        {
            return GetAll("T_EXTENDED_WARRANTY", ref dataTable);
        }

        /// <summary>
        /// Deletes the registration with the ID if it is the user's registration of that unit. The dates
        /// are not compared: the client sends them re-read from its short-date display.
        /// </summary>
        [WebMethod]
        public int DeleteExtendedWarrantyRecord(int id, string user, string serialNumber, string purchaseDate, string registrationDate)
        {
            return Change(
                database =>
                {
                    var row = FindRegistration(user, serialNumber);
                    if (row == null || (int)row["ID"] != id)
                    {
                        return 0;
                    }

                    row.Delete();
                    return 1;
                });
        }

        #endregion

        #region Messages

        /// <summary>Adds a message; returns its ID, also through id.</summary>
        [WebMethod]
        public int AddMessageRecord(string username, string from, int day, int month, int year, int hour, int minute, int second, string subject, string body, ref int id)
        {
            id = Change(database => database.Insert("T_MESSAGE", username, from, day, month, year, hour, minute, second, subject, body));
            return id;
        }

        /// <summary>Addresses a message to a user with a status; -1 when the message does not exist.</summary>
        [WebMethod]
        public int AddMessageToRecord(int messageID, string username, string status)
        {
            return Change(database => Find("T_MESSAGE", row => (int)row["ID"] == messageID) == null ? Refuse("AddMessageToRecord", "no message " + messageID) : database.Insert("T_MESSAGE_TO", messageID, username, status));
        }

        /// <summary>Lists the message-to records addressed to the user.</summary>
        [WebMethod]
        public int GetAllMessageToRecordsForUser(string username, ref DataTable dataTable)
        {
            return GetAll("T_MESSAGE_TO", ref dataTable, row => Equals(row["Username"], username));
        }

        /// <summary>Reads a message; -1 when there is none.</summary>
        [WebMethod]
        public int GetMessageRecordForID(int messageID, ref string username, ref string from, ref int day, ref int month, ref int year, ref int hour, ref int minute, ref int second, ref string subject, ref string body)
        {
            var row = Read(database => Find("T_MESSAGE", found => (int)found["ID"] == messageID));
            if (row == null)
            {
                return Refuse("GetMessageRecordForID", "no message " + messageID);
            }

            username = (string)row["Username"];
            from = (string)row["From"];
            day = (int)row["Day"];
            month = (int)row["Month"];
            year = (int)row["Year"];
            hour = (int)row["Hour"];
            minute = (int)row["Minute"];
            second = (int)row["Second"];
            subject = (string)row["Subject"];
            body = (string)row["Body"];
            return 0;
        }

        /// <summary>Sets the user's closed message-to records back to unread (statuses as the client encrypted them).</summary>
        [WebMethod]
        public int RecoverMessageToRecordsForUser(string username, string closed, string unread)
        {
            return Change(
                database =>
                {
                    var rows = Rows("T_MESSAGE_TO").Where(row => Equals(row["Username"], username) && Equals(row["Status"], closed)).ToList();
                    rows.ForEach(row => row["Status"] = unread);
                    return rows.Count;
                });
        }

        /// <summary>Deletes the message-to records addressed to the user.</summary>
        [WebMethod]
        public int DeleteAllMessageToRecordsForUser(string username)
        {
            return Change(
                database =>
                {
                    var rows = Rows("T_MESSAGE_TO").Where(row => Equals(row["Username"], username)).ToList();
                    rows.ForEach(row => row.Delete());
                    return rows.Count;
                });
        }

        #endregion

        #region Products and versions

        /// <summary>Tells whether the product exists.</summary>
        [WebMethod]
        public int ProductExists(string name, ref bool exists)
        {
            exists = Read(database => Find("T_PRODUCT", row => Equals(row["Name"], name))) != null;
            return 0;
        }

        /// <summary>Reads the highest version of the product for the bit count; -1 when there is none.</summary>
        [WebMethod]
        public int GetVersionRecord(string product, int bitCount, ref int majorVersion, ref int minorVersion, ref int? build, ref int? revision, ref int day, ref int month, ref int year, ref string installer, ref string description, ref string localDownloadDirectory)
        {
            var row = Read(
                database => Rows("T_VERSION")
                    .Where(found => Equals(found["Product"], product) && (int)found["BitCount"] == bitCount)
                    .OrderByDescending(found => new Version((int)found["Major"], (int)found["Minor"], found["Build"] as int? ?? 0, found["Revision"] as int? ?? 0))
                    .FirstOrDefault());
            if (row == null)
            {
                return Refuse("GetVersionRecord", "no " + bitCount + "-bit version of " + product);
            }

            majorVersion = (int)row["Major"];
            minorVersion = (int)row["Minor"];
            build = row["Build"] as int?;
            revision = row["Revision"] as int?;
            day = (int)row["Day"];
            month = (int)row["Month"];
            year = (int)row["Year"];
            installer = (string)row["Installer"];
            description = (string)row["Description"];
            localDownloadDirectory = (string)row["LocalDownloadSubdirectory"];
            return 0;
        }

        #endregion

        #region Locator configuration tables

        /// <summary>Lists T_MENU.</summary>
        [WebMethod]
        public int GetAllMenuRecords(ref DataTable dataTable) => GetAll("T_MENU", ref dataTable);

        /// <summary>Lists T_MENU_OPTION.</summary>
        [WebMethod]
        public int GetAllMenuOptionRecords(ref DataTable dataTable) => GetAll("T_MENU_OPTION", ref dataTable);

        /// <summary>Lists T_MENU_PAGE.</summary>
        [WebMethod]
        public int GetAllMenuPageRecords(ref DataTable dataTable) => GetAll("T_MENU_PAGE", ref dataTable);

        /// <summary>Lists T_MENU_WIDGET.</summary>
        [WebMethod]
        public int GetAllMenuWidgetRecords(ref DataTable dataTable) => GetAll("T_MENU_WIDGET", ref dataTable);

        /// <summary>Lists T_CONFIG.</summary>
        [WebMethod]
        public int GetAllConfigRecords(ref DataTable dataTable) => GetAll("T_CONFIG", ref dataTable);

        /// <summary>Lists T_CONFIG_MODE.</summary>
        [WebMethod]
        public int GetAllConfigModeRecords(ref DataTable dataTable) => GetAll("T_CONFIG_MODE", ref dataTable);

        /// <summary>Lists T_CONFIG_MODE_LINK.</summary>
        [WebMethod]
        public int GetAllConfigModeLinkRecords(ref DataTable dataTable) => GetAll("T_CONFIG_MODE_LINK", ref dataTable);

        /// <summary>Lists T_CONFIG_MARKER_LINK.</summary>
        [WebMethod]
        public int GetAllConfigMarkerLinkRecords(ref DataTable dataTable) => GetAll("T_CONFIG_MARKER_LINK", ref dataTable);

        /// <summary>Lists T_CONFIG_FEATURE_LINK.</summary>
        [WebMethod]
        public int GetAllConfigFeatureLinkRecords(ref DataTable dataTable) => GetAll("T_CONFIG_FEATURE_LINK", ref dataTable);

        /// <summary>Lists T_CONFIG_ALPHANUMERIC.</summary>
        [WebMethod]
        public int GetAllConfigAlphanumericRecords(ref DataTable dataTable) => GetAll("T_CONFIG_ALPHANUMERIC", ref dataTable);

        /// <summary>Lists T_CONFIG_ANTENNA_MODE.</summary>
        [WebMethod]
        public int GetAllConfigAntennaModeRecords(ref DataTable dataTable) => GetAll("T_CONFIG_ANTENNA_MODE", ref dataTable);

        /// <summary>Lists T_CONFIG_CALIBRATION_FREQUENCY_INDEX.</summary>
        [WebMethod]
        public int GetAllConfigCalibrationFrequencyIndexRecords(ref DataTable dataTable) => GetAll("T_CONFIG_CALIBRATION_FREQUENCY_INDEX", ref dataTable);

        /// <summary>Lists T_CONFIG_DEPTH_SWITCH.</summary>
        [WebMethod]
        public int GetAllConfigDepthSwitchRecords(ref DataTable dataTable) => GetAll("T_CONFIG_DEPTH_SWITCH", ref dataTable);

        /// <summary>Lists T_CONFIG_DSP_FUNCTION.</summary>
        [WebMethod]
        public int GetAllConfigDspFunctionRecords(ref DataTable dataTable) => GetAll("T_CONFIG_DSP_FUNCTION", ref dataTable);

        /// <summary>Lists T_CONFIG_FIR_BANDWIDTH.</summary>
        [WebMethod]
        public int GetAllConfigFIRBandwidthRecords(ref DataTable dataTable) => GetAll("T_CONFIG_FIR_BANDWIDTH", ref dataTable);

        /// <summary>Lists T_CONFIG_GRADIENT_METHOD.</summary>
        [WebMethod]
        public int GetAllConfigGradientMethodRecords(ref DataTable dataTable) => GetAll("T_CONFIG_GRADIENT_METHOD", ref dataTable);

        /// <summary>Lists T_CONFIG_PASSIVE_FUNCTION.</summary>
        [WebMethod]
        public int GetAllConfigPassiveFunctionRecords(ref DataTable dataTable) => GetAll("T_CONFIG_PASSIVE_FUNCTION", ref dataTable);

        /// <summary>Lists T_CONFIG_POWER_SWITCH.</summary>
        [WebMethod]
        public int GetAllConfigPowerSwitchRecords(ref DataTable dataTable) => GetAll("T_CONFIG_POWER_SWITCH", ref dataTable);

        /// <summary>Lists T_CONFIG_SIGNAL_PATH.</summary>
        [WebMethod]
        public int GetAllConfigSignalPathRecords(ref DataTable dataTable) => GetAll("T_CONFIG_SIGNAL_PATH", ref dataTable);

        /// <summary>Lists T_CONFIG_SIGNAL_UNITS.</summary>
        [WebMethod]
        public int GetAllConfigSignalUnitsRecords(ref DataTable dataTable) => GetAll("T_CONFIG_SIGNAL_UNITS", ref dataTable);

        /// <summary>Lists T_CONFIG_SOUND.</summary>
        [WebMethod]
        public int GetAllConfigSoundRecords(ref DataTable dataTable) => GetAll("T_CONFIG_SOUND", ref dataTable);

        /// <summary>Lists T_CONFIG_TRANSFORM.</summary>
        [WebMethod]
        public int GetAllConfigTransformRecords(ref DataTable dataTable) => GetAll("T_CONFIG_TRANSFORM", ref dataTable);

        /// <summary>Lists T_CONFIG_WAVEFORM.</summary>
        [WebMethod]
        public int GetAllConfigWaveformRecords(ref DataTable dataTable) => GetAll("T_CONFIG_WAVEFORM", ref dataTable);

        /// <summary>Lists T_MARKER.</summary>
        [WebMethod]
        public int GetAllMarkerRecords(ref DataTable dataTable) => GetAll("T_MARKER", ref dataTable);

        /// <summary>Lists T_MARKER_MODE.</summary>
        [WebMethod]
        public int GetAllMarkerModeRecords(ref DataTable dataTable) => GetAll("T_MARKER_MODE", ref dataTable);

        #endregion

        #region Store access

        /// <summary>
        /// Answers -1. The int web methods have no way to carry the reason to the client (whose
        /// WebServiceInterface supplies its own text), so the stand-in writes it to its output.
        /// </summary>
        private static int Refuse(string webMethod, string reason)
        {
            Console.WriteLine("{0}: refused, {1}", webMethod, reason);
            return Error;
        }

        private static Database Store => Database.Instance;

        /// <summary>Runs a read under the store's lock.</summary>
        private static T Read<T>(Func<Database, T> read)
        {
            lock (Store.SyncRoot)
            {
                return read(Store);
            }
        }

        /// <summary>Runs a change under the store's lock, then writes the data file.</summary>
        private static int Change(Func<Database, int> change)
        {
            lock (Store.SyncRoot)
            {
                var result = change(Store);
                Store.Save();
                return result;
            }
        }

        /// <summary>Copies a table, or the rows that pass the filter, into the client's table.</summary>
        private static int GetAll(string tableName, ref DataTable dataTable, Func<DataRow, bool> filter = null)
        {
            var clientTableName = dataTable?.TableName;
            dataTable = Read(database => database.Copy(tableName, clientTableName, filter));
            return dataTable.Rows.Count;
        }

        private static System.Collections.Generic.IEnumerable<DataRow> Rows(string tableName)
        {
            return Store[tableName].Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted);
        }

        private static DataRow Find(string tableName, Func<DataRow, bool> match)
        {
            return Rows(tableName).FirstOrDefault(match);
        }

        /// <summary>The user with the encrypted e-mail address and, unless null, password hash.</summary>
        private static DataRow FindUser(string emailAddress, string passWord)
        {
            return Find("T_USER", row => Equals(row["EmailAddress"], emailAddress) && (passWord == null || Equals(row["PassWord"], passWord)));
        }

        /// <summary>The user's registration of a unit; the user name is compared ignoring case, as MRXManager lists them.</summary>
        private static DataRow FindRegistration(string user, string serialNumber)
        {
            return Find("T_EXTENDED_WARRANTY", row => string.Equals(row["User"] as string, user, StringComparison.OrdinalIgnoreCase) && Equals(row["SerialNumber"], serialNumber));
        }

        #endregion
    }
}
