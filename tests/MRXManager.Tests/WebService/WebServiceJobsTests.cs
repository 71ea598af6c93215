using System;
using System.Data;
using System.Linq;
using System.Net;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Xunit;

namespace MRXManager.Tests.WebService
{
    /// <summary>
    /// The web service jobs of MRXManager and the updater, through the MrxWebService proxy against the
    /// stand-in. The strings stand for what the client's Encryption makes; the service keeps them as sent.
    /// </summary>
    public class WebServiceJobsTests : IClassFixture<WebServiceStandIn>
    {
        private readonly WebServiceStandIn standIn;

        public WebServiceJobsTests(WebServiceStandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void PingAnswersOneAndTheServerTime()
        {
            var time = default(System.DateTime);
            using (var proxy = standIn.CreateProxy())
            {
                Assert.Equal(1, proxy.Ping(ref time));
            }

            Assert.InRange(time, System.DateTime.Now.AddMinutes(-5), System.DateTime.Now.AddMinutes(5));
        }

        [Fact]
        public void AddedUserSignsInWithItsCredentialsAndAWrongPasswordIsRefused()
        {
            using (var proxy = standIn.CreateProxy())
            {
                Assert.True(AddUser(proxy, "E(ann@site)", "P(ann)", "E(Ann)") > 0);
                Assert.Equal(-1, AddUser(proxy, "E(ann@site)", "P(other)", "E(Ann again)"));

                var fields = UserFields("E(ann@site)", "P(ann)");
                Assert.NotEqual(-1, GetUser(proxy, fields));
                Assert.Equal("E(Ann)", fields[2]);
                Assert.Equal("E(ENABLED)", fields[13]);

                Assert.Equal(-1, GetUser(proxy, UserFields("E(ann@site)", "P(wrong)")));
                Assert.Equal(-1, GetUser(proxy, UserFields("E(nobody@site)", "P(ann)")));
                var exists = true;
                proxy.UserExists("E(ann@site)", "P(wrong)", ref exists);
                Assert.False(exists);
            }
        }

        [Fact]
        public void EditedUserSignsInWithTheNewCredentials()
        {
            using (var proxy = standIn.CreateProxy())
            {
                AddUser(proxy, "E(bob@site)", "P(bob)", "E(Bob)");

                Assert.Equal(1, proxy.EditUserRecord2("E(bob@site)", "P(bob)", "E(rob@site)", "P(rob)", "E(Rob)", "E(USER)", "E(Firm)", "E(2 Road)", "", "E(PC2)", "E(County)", "E(UK)", "", "", "E(3)", "E(ENABLED)", "E(ENABLED)", "E(DISABLED)"));

                Assert.Equal(-1, GetUser(proxy, UserFields("E(bob@site)", "P(bob)")));
                var fields = UserFields("E(rob@site)", "P(rob)");
                Assert.NotEqual(-1, GetUser(proxy, fields));
                Assert.Equal(new[] { "E(Rob)", "E(2 Road)", "E(3)", "E(DISABLED)" }, new[] { fields[2], fields[5], fields[12], fields[15] });
            }
        }

        [Fact]
        public void DeletedAccountLosesItsMessagesAndCanNoLongerSignIn()
        {
            using (var proxy = standIn.CreateProxy())
            {
                AddUser(proxy, "E(dee@site)", "P(dee)", "E(Dee)");
                var id = 0;
                proxy.AddMessageRecord("E(dee@site)", "E(admin@site)", 1, 2, 2025, 10, 0, 0, "E(Hi)", "E(Hello)", ref id);
                proxy.AddMessageToRecord(id, "E(dee@site)", "E(UNREAD)");

                Assert.Equal(1, proxy.DeleteAllMessageToRecordsForUser("E(dee@site)"));
                Assert.Equal(1, proxy.DeleteUserRecord2("E(dee@site)", "P(dee)"));
                Assert.Equal(-1, proxy.DeleteUserRecord2("E(dee@site)", "P(dee)"));
                Assert.Equal(-1, GetUser(proxy, UserFields("E(dee@site)", "P(dee)")));
            }
        }

        [Fact]
        public void WarrantyRegistrationIsListedRefusedTwiceAndDeleted()
        {
            using (var proxy = standIn.CreateProxy())
            {
                var id = proxy.AddExtendedWarrantyRecord("cat@site", "10/82-123456", "2025-01-31 00:00:00Z", "2025-02-01 13:05:00Z");
                Assert.True(id > 0);
                Assert.Equal(-1, proxy.AddExtendedWarrantyRecord("CAT@site", "10/82-123456", "2025-01-31 00:00:00Z", "2025-02-02 09:00:00Z"));
                var exists = false;
                Assert.Equal(0, proxy.RegistrationExists("cat@site", "10/82-123456", ref exists));
                Assert.True(exists);

                // Read by position as ExtendedWarrantyListReadThread does: ID, user, serial number, purchase and registration dates.
                var table = new DataTable("T_EXTENDED_WARRANTY");
                Assert.True(proxy.GetAllExtendedWarrantyRecords(ref table) >= 1);
                var row = table.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r[0].ToString()) == id);
                Assert.Equal("10/82-123456", row[2].ToString());
                Assert.Equal(new System.DateTime(2025, 2, 1, 13, 5, 0), System.DateTime.Parse(row[4].ToString()).ToUniversalTime());

                Assert.Equal(1, proxy.DeleteExtendedWarrantyRecord(id, "cat@site", "10/82-123456", "2025-01-31 00:00:00Z", "2025-02-01 00:00:00Z"));
                Assert.Equal(0, proxy.RegistrationExists("cat@site", "10/82-123456", ref exists));
                Assert.False(exists);
            }
        }

        [Fact]
        public void SentMessageIsListedReadAndRecovered()
        {
            using (var proxy = standIn.CreateProxy())
            {
                var supportAddress = string.Empty;
                Assert.Equal(0, proxy.GetSystemRecord("SUPPORTEMAIL", ref supportAddress));
                Assert.Equal("support@localhost", supportAddress);

                var messageId = 0;
                Assert.True(proxy.AddMessageRecord("E(eve@site)", "E(fay@site)", 3, 4, 2025, 14, 30, 15, "E(Subject)", "E(Body)", ref messageId) > 0);
                Assert.True(proxy.AddMessageToRecord(messageId, "E(eve@site)", "E(UNREAD)") > 0);
                Assert.True(proxy.AddMessageToRecord(messageId, "E(eve@site)", "E(CLOSED)") > 0);
                Assert.Equal(-1, proxy.AddMessageToRecord(999999, "E(eve@site)", "E(UNREAD)"));

                // Columns by position as MessageListReadThread reads them: ID, message ID, user, status.
                var table = new DataTable("T_MESSAGETO");
                Assert.Equal(2, proxy.GetAllMessageToRecordsForUser("E(eve@site)", ref table));
                Assert.All(table.Rows.Cast<DataRow>(), row => Assert.Equal(messageId, Convert.ToInt32(row[1])));

                string user = null, from = null, subject = null, body = null;
                int day = 0, month = 0, year = 0, hour = 0, minute = 0, second = 0;
                Assert.Equal(0, proxy.GetMessageRecordForID(messageId, ref user, ref from, ref day, ref month, ref year, ref hour, ref minute, ref second, ref subject, ref body));
                Assert.Equal(("E(fay@site)", 3, 4, 2025, 15, "E(Body)"), (from, day, month, year, second, body));

                Assert.Equal(1, proxy.RecoverMessageToRecordsForUser("E(eve@site)", "E(CLOSED)", "E(UNREAD)"));
                proxy.GetAllMessageToRecordsForUser("E(eve@site)", ref table);
                Assert.All(table.Rows.Cast<DataRow>(), row => Assert.Equal("E(UNREAD)", row[3].ToString()));
            }
        }

        [Fact]
        public void LogRecordIsAdded()
        {
            using (var proxy = standIn.CreateProxy())
            {
                var first = proxy.AddLogRecord("ann@site ; CALSafe set");
                Assert.True(first > 0);
                Assert.Equal(first + 1, proxy.AddLogRecord("ann@site ; usage logs cleared"));
            }
        }

        [Fact]
        public void UpdaterReadsTheProductsAndAVersionRecordAndDownloadsItsSetupFile()
        {
            using (var proxy = standIn.CreateProxy())
            {
                var products = new DataTable("T_PRODUCT");
                Assert.Equal(3, proxy.GetAllProductRecords(ref products));
                Assert.Equal(new[] { "MRXManager", "M-CONFIGURATION", "RD8200" }, products.Rows.Cast<DataRow>().Select(row => row[1].ToString()));
                var exists = false;
                Assert.Equal(0, proxy.ProductExists("MRXManager", ref exists));
                Assert.True(exists);

                int major = 0, minor = 0, day = 0, month = 0, year = 0;
                int? build = null, revision = null;
                string installer = null, description = null, directory = null;
                Assert.Equal(0, proxy.GetVersionRecord("MRXManager", 64, ref major, ref minor, ref build, ref revision, ref day, ref month, ref year, ref installer, ref description, ref directory));
                Assert.Equal((1, 1, (int?)0, (int?)0), (major, minor, build, revision));
                Assert.Equal(-1, proxy.GetVersionRecord("MRXManager", 16, ref major, ref minor, ref build, ref revision, ref day, ref month, ref year, ref installer, ref description, ref directory));

                using (var client = new WebClient())
                {
                    var setup = client.DownloadData(standIn.FilesUrl + "/" + installer);
                    Assert.Equal((byte)'M', setup[0]);
                    Assert.Equal((byte)'Z', setup[1]);
                }

                Assert.Equal(0, proxy.GetVersionRecord("M-CONFIGURATION", 0, ref major, ref minor, ref build, ref revision, ref day, ref month, ref year, ref installer, ref description, ref directory));
                Assert.Null(build);
            }
        }

        [Fact]
        public void ConfigurationTablesReadByPositionAndLinkToMenuOptions()
        {
            using (var proxy = standIn.CreateProxy())
            {
                var tables = new TableReader[]
                {
                    proxy.GetAllMenuRecords, proxy.GetAllMenuOptionRecords, proxy.GetAllMenuPageRecords,
                    proxy.GetAllMenuWidgetRecords, proxy.GetAllConfigRecords, proxy.GetAllConfigModeRecords,
                    proxy.GetAllConfigModeLinkRecords, proxy.GetAllConfigMarkerLinkRecords, proxy.GetAllConfigFeatureLinkRecords,
                    proxy.GetAllConfigAlphanumericRecords, proxy.GetAllConfigAntennaModeRecords, proxy.GetAllConfigCalibrationFrequencyIndexRecords,
                    proxy.GetAllConfigDepthSwitchRecords, proxy.GetAllConfigDspFunctionRecords, proxy.GetAllConfigFIRBandwidthRecords,
                    proxy.GetAllConfigGradientMethodRecords, proxy.GetAllConfigPassiveFunctionRecords, proxy.GetAllConfigPowerSwitchRecords,
                    proxy.GetAllConfigSignalPathRecords, proxy.GetAllConfigSignalUnitsRecords, proxy.GetAllConfigSoundRecords,
                    proxy.GetAllConfigTransformRecords, proxy.GetAllConfigWaveformRecords, proxy.GetAllMarkerRecords,
                    proxy.GetAllMarkerModeRecords,
                };
                Assert.All(tables, read => Assert.True(Read(read, "T").Length > 0));

                var menu = Read(proxy.GetAllMenuRecords, "T_MENU");
                var options = Read(proxy.GetAllMenuOptionRecords, "T_MENU_OPTION");
                var config = Read(proxy.GetAllConfigRecords, "T_CONFIG");
                var modes = Read(proxy.GetAllConfigModeRecords, "T_CONFIG_MODE");
                var markerLinks = Read(proxy.GetAllConfigMarkerLinkRecords, "T_CONFIG_MARKER_LINK");
                var featureLinks = Read(proxy.GetAllConfigFeatureLinkRecords, "T_CONFIG_FEATURE_LINK");

                // As MRXData/DownloadThread convert them: flags at 5-7 are "1" strings, K1 and CDRatio invariant doubles.
                var rd8200 = config.Single(row => row[2].ToString() == "10/82");
                Assert.Equal(("RD8200", true, 300), (rd8200[4].ToString(), rd8200[5].ToString() == "1", Convert.ToInt32(rd8200[8])));
                Assert.Equal(8192.0, Convert.ToDouble(modes[1][10]));
                Assert.Equal(0.5, Convert.ToDouble(modes[1][12], System.Globalization.CultureInfo.InvariantCulture));

                // Feature, marker and mode rows name menu options that the menu places (MenuForm.FindMenuDetails).
                var placed = menu.Select(row => Convert.ToInt32(row[2])).ToList();
                var named = featureLinks.Select(row => row[2]).Concat(markerLinks.Select(row => row[2])).Concat(modes.Select(row => row[24])).Select(Convert.ToInt32);
                Assert.All(named, optionId => Assert.Contains(optionId, placed));
                Assert.All(placed, optionId => Assert.Contains(options, row => Convert.ToInt32(row[0]) == optionId));
            }
        }

        private delegate int TableReader(ref DataTable dataTable);

        private static DataRow[] Read(TableReader read, string tableName)
        {
            var table = new DataTable(tableName);
            var count = read(ref table);
            Assert.Equal(count, table.Rows.Count);
            return table.Rows.Cast<DataRow>().ToArray();
        }

        private static int AddUser(MrxWebService proxy, string email, string password, string realName)
        {
            return proxy.AddUserRecord(email, password, realName, "E(USER)", "E(Firm)", "E(1 Road)", "", "E(PC1)", "E(County)", "E(UK)", "", "", "E(5)", "E(ENABLED)", "E(ENABLED)", "E(ENABLED)");
        }

        private static string[] UserFields(string email, string password)
        {
            var fields = new string[16];
            fields[0] = email;
            fields[1] = password;
            return fields;
        }

        private static int GetUser(MrxWebService proxy, string[] f)
        {
            return proxy.GetUserRecord(ref f[0], ref f[1], ref f[2], ref f[3], ref f[4], ref f[5], ref f[6], ref f[7], ref f[8], ref f[9], ref f[10], ref f[11], ref f[12], ref f[13], ref f[14], ref f[15], ClientSoftware.MRXManager, 1, 1, 0, 0);
        }
    }
}
