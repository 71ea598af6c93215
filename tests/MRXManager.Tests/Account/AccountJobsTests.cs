using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MRXManager.Tests.WebService;
using Xunit;

namespace MRXManager.Tests.Account
{
    /// <summary>
    /// The account, warranty and message jobs, each run by the user in the real MRXManager.exe (only
    /// the program itself may call the web service) against the web service and mail server stand-ins.
    /// Positions are those of the controls in their windows.
    /// </summary>
    [Collection("Program")]
    public class AccountJobsTests : IClassFixture<WebServiceStandIn>, IClassFixture<SmtpSinkStandIn>
    {
        private readonly WebServiceStandIn webService;
        private readonly SmtpSinkStandIn mailServer;

        public AccountJobsTests(WebServiceStandIn webService, SmtpSinkStandIn mailServer)
        {
            this.webService = webService;
            this.mailServer = mailServer;
        }

        private static IEnumerable<DataRow> Rows(DataSet data, string table)
        {
            // A table appears in the data only once it has rows, so a missing table counts as
            // empty instead of throwing.
            return data.Tables.Contains(table) ? data.Tables[table].Rows.Cast<DataRow>() : Enumerable.Empty<DataRow>();
        }

        private static DataRow User(DataSet data, string userName)
        {
            // Addresses are stored encrypted, so each row is decrypted before comparing;
            // SingleOrDefault throws if two rows share the address.
            return Rows(data, "T_USER").SingleOrDefault(row => ProgramSession.Decrypt(row["EmailAddress"]) == userName);
        }

        [Fact]
        public void SignInAtStartUp_RegistersANewUserFromTheSignInDialog()
        {
            // With this value the program opens the Sign In window at start-up instead of going
            // straight to the main window.
            using (var program = new ProgramSession(webService, mailServer, new Dictionary<string, string> { { "Sign In On Startup", "True" } }))
            {
                var signIn = program.WaitForWindow("Sign In");
                program.Type(signIn, 346, 23, "new.user@site.test");
                // This opens Account Details for a new account, as the next wait shows.
                program.Click(signIn, 66, 96);
                var details = program.WaitForWindow("Account Details");
                // The password goes in twice; both entries must match.
                program.Type(details, 436, 77, "secret1");
                program.Type(details, 436, 108, "secret1");
                program.Type(details, 436, 139, "New Surveys");
                program.Type(details, 436, 170, "2 Road");
                program.Type(details, 436, 232, "PC2 2BB");
                program.Type(details, 436, 263, "Kent");
                program.Type(details, 436, 294, "UK");
                program.Click(details, 456, 505);

                program.WaitForMessage("Signed in as new.user@site.test");
                var user = User(program.WaitForData(data => User(data, "new.user@site.test") != null, "the new user"), "new.user@site.test");
                Assert.Equal("New Surveys", ProgramSession.Decrypt(user["Company"]));
                // The registry keeps a hash of the password, never the typed text.
                program.WaitForRegistryValue(@"User\Password", ProgramSession.HashPassword("secret1"));
            }
        }

        [Fact]
        public void SignInAtStartUp_WithALocatorPluggedIn_EndsWithTheIdentification_AndRegistersTheLocator()
        {
            // The user is added through the web service before the program starts, so the sign-in
            // finds an existing account.
            ProgramSession.AddUser(webService, "fay@site.test", "faypass1", "Fay Surveys");
            var registry = new Dictionary<string, string> { { @"User\Username", "fay@site.test" }, { "Sign In On Startup", "True" } };
            using (var program = new ProgramSession(webService, mailServer, registry, locatorPlugged: true))
            {
                var signIn = program.WaitForWindow("Sign In");
                program.Type(signIn, 346, 56, "faypass1");
                program.Click(signIn, 253, 96);
                program.WaitForMessage("Signed in as fay@site.test");
                // The identification message comes after the sign-in message; the wait order
                // checks this.
                program.WaitForMessage("Locator Identified: 10/82MRXSG-US-120034");

                // The window is usable: the registration takes the connected locator's serial number.
                program.Click(program.MainWindow, 278, 39);
                program.Click(program.MainWindow, 116, 67);
                program.WaitForMessage("Extended Warranty List Read Complete");
                program.Click(program.MainWindow, 66, 93);
                // No serial number is typed: 556 checks that the registration took the plugged-in
                // locator's.
                program.Click(program.WaitForWindow("Extended Warranty Registration"), 214, 148);
                program.WaitForMessage("Registration Successful");
                program.WaitForData(data => Rows(data, "T_EXTENDED_WARRANTY").Any(row => (string)row["User"] == "fay@site.test" && (string)row["SerialNumber"] == "10/82MRXSG-US-120034"), "the locator registered");
            }
        }

        [Fact]
        public void SignIn_RefusesAWrongPassword_AndSignOutForgetsTheRightOne()
        {
            ProgramSession.AddUser(webService, "bea@site.test", "beapass1", "Bea Surveys");
            var registry = new Dictionary<string, string> { { @"User\Username", "bea@site.test" }, { "Sign In On Startup", "True" } };
            using (var program = new ProgramSession(webService, mailServer, registry))
            {
                var signIn = program.WaitForWindow("Sign In");
                program.Type(signIn, 346, 56, "wrongpass");
                program.Click(signIn, 253, 96);
                // A wrong password gives the same message as an unknown user.
                program.WaitForMessage("Unable to find user");
                Assert.DoesNotContain("Signed in as", program.Log);

                program.Click(program.MainWindow, 225, 13);
                program.Click(program.MainWindow, 256, 37);
                signIn = program.WaitForWindow("Sign In");
                program.Type(signIn, 346, 56, "beapass1");
                program.Click(signIn, 253, 96);
                program.WaitForMessage("Signed in as bea@site.test");
                program.WaitForRegistryValue(@"User\Password", ProgramSession.HashPassword("beapass1"));

                program.Click(program.MainWindow, 225, 13);
                program.Click(program.MainWindow, 256, 59);
                program.WaitForMessage("Signed out");
                // Signing out clears the stored password but keeps the user name.
                program.WaitForRegistryValue(@"User\Password", "");
                program.WaitForRegistryValue(@"User\Username", "bea@site.test");
            }
        }

        [Fact]
        public void AccountTab_HasItsStatements_EditsTheDetailsAndDeletesTheAccount()
        {
            ProgramSession.AddUser(webService, "cy@site.test", "cypass12", "Cy Surveys");
            // Stored credentials make the program sign in at start-up without showing the dialog.
            using (var program = new ProgramSession(webService, mailServer, ProgramSession.SignedInBefore("cy@site.test", "cypass12")))
            {
                program.WaitForMessage("Signed in as cy@site.test");

                // The privacy and warranty statements, where the account tab's and the warranty window's
                // links open them (the user's language: English).
                string statements = Path.Combine(program.UserDataFolder, "Languages", "English");
                // "%PDF" shows each statement was saved as a real PDF, not as an error page.
                Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(statements, Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.PrivacyPolicyProtectedDataFileFileName)));
                Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(statements, "RDManagerWarranty.pdf")));

                program.Click(program.MainWindow, 278, 39);
                program.Click(program.MainWindow, 74, 100);
                var details = program.WaitForWindow("Account Details");
                // Typing appends to the field's current text, so the company becomes "Cy Surveys
                // Ltd", as 608 expects.
                program.Type(details, 436, 139, " Ltd");
                program.Click(details, 456, 505);
                program.WaitForData(data => ProgramSession.Decrypt(User(data, "cy@site.test")["Company"]) == "Cy Surveys Ltd", "the edited company");

                program.Click(program.MainWindow, 862, 98);
                program.ConfirmMessageBox();
                program.WaitForData(data => User(data, "cy@site.test") == null, "the account deleted");
                program.WaitForMessage("Account deleted: cy@site.test");
                // Deleting the account also clears the remembered user name.
                program.WaitForRegistryValue(@"User\Username", "");
            }
        }

        [Fact]
        public void ExtendedWarranty_RegistersEachUnitOnce_ListsThemAndDeletesThem()
        {
            ProgramSession.AddUser(webService, "dan@site.test", "danpass1", "Dan Surveys");
            using (var program = new ProgramSession(webService, mailServer, ProgramSession.SignedInBefore("dan@site.test", "danpass1")))
            {
                program.WaitForMessage("Signed in as dan@site.test");
                program.Click(program.MainWindow, 278, 39);
                program.Click(program.MainWindow, 116, 67);
                program.WaitForMessage("Extended Warranty List Read Complete");

                // Each attempt holds the serial number, the expected answer and how many times
                // that answer should have appeared in total; the second "Registration Successful"
                // is therefore the second one.
                var attempts = new[] { ("10/82MRXSG-424242", "Registration Successful", 1), ("10/82MRXSG-424242", "Unit Already Registered", 1), ("10/82MRXSG-424243", "Registration Successful", 2) };
                foreach (var (serialNumber, answer, times) in attempts)
                {
                    program.Click(program.MainWindow, 66, 93);
                    var registration = program.WaitForWindow("Extended Warranty Registration");
                    program.Type(registration, 243, 81, serialNumber);
                    program.Click(registration, 214, 148);
                    program.WaitForMessage(answer, 60, times);
                    // The window is dismissed so that the next attempt opens it afresh.
                    program.Click(registration, 314, 148);
                }

                // A condition that is always true takes the current data without waiting for a
                // change.
                var registrations = Rows(program.WaitForData(data => true, "the data"), "T_EXTENDED_WARRANTY").Where(row => (string)row["User"] == "dan@site.test");
                Assert.Equal(new[] { "10/82MRXSG-424242", "10/82MRXSG-424243" }, registrations.Select(row => (string)row["SerialNumber"]).OrderBy(serialNumber => serialNumber));
                Assert.Contains("Sending the extended warranty notification for 10/82MRXSG-424242", program.Log);

                // Home and back: the list is read again and shows both; the second is deleted.
                int reads = program.MessageCount("Extended Warranty List Read Complete");
                program.Click(program.MainWindow, 32, 68);
                program.Click(program.MainWindow, 116, 67);
                program.WaitForMessage("Extended Warranty List Read Complete", 60, reads + 1);
                program.Click(program.MainWindow, 100, 156);
                program.Click(program.MainWindow, 150, 93);
                program.ConfirmMessageBox();
                program.WaitForData(data => Rows(data, "T_EXTENDED_WARRANTY").Where(row => (string)row["User"] == "dan@site.test").Select(row => (string)row["SerialNumber"]).SequenceEqual(new[] { "10/82MRXSG-424242" }), "the second registration deleted");
            }
        }

        [Fact]
        public void Messages_AreSentToUsersSupportAndServiceAndDeletedOnesRecovered()
        {
            ProgramSession.AddUser(webService, "eve@site.test", "evepass1", "Eve Surveys");
            using (var proxy = webService.CreateProxy())
            {
                int id = 0;
                // The message is seeded directly through the web service; ref id receives its new
                // record id, which 664 uses.
                proxy.AddMessageRecord(ProgramSession.Encrypt("admin@site.test"), ProgramSession.Encrypt("admin@site.test"), 1, 2, 2025, 10, 0, 0, ProgramSession.Encrypt("Old"), ProgramSession.Encrypt("Deleted message"), ref id);
                // Status CLOSED marks the message as deleted for this user; recovery should turn
                // it back to UNREAD.
                proxy.AddMessageToRecord(id, ProgramSession.Encrypt("eve@site.test"), ProgramSession.Encrypt("CLOSED"));
            }

            using (var program = new ProgramSession(webService, mailServer, ProgramSession.SignedInBefore("eve@site.test", "evepass1")))
            {
                program.WaitForMessage("Signed in as eve@site.test");
                program.Click(program.MainWindow, 312, 13);
                program.Click(program.MainWindow, 406, 110);
                program.ConfirmMessageBox();
                program.WaitForMessage("MessageList Read Complete");
                Assert.Equal(new[] { "UNREAD" }, Rows(program.WaitForData(data => true, "the data"), "T_MESSAGE_TO").Where(row => ProgramSession.Decrypt(row["Username"]) == "eve@site.test").Select(row => ProgramSession.Decrypt(row["Status"])));

                program.Click(program.MainWindow, 312, 13);
                program.Click(program.MainWindow, 366, 37);
                var message = program.WaitForWindow("Message - Untitled");
                program.Click(message, 700, 20);
                var names = program.WaitForWindow("Select Names");
                // The list shows the users in the web service's order, one 16-pixel row each.
                int row = Rows(program.WaitForData(data => true, "the data"), "T_USER").ToList().FindIndex(user => ProgramSession.Decrypt(user["EmailAddress"]) == "eve@site.test");
                // Rows start at y 42 and are 16 pixels apart; for example, the third user (index
                // 2) is clicked at y 74.
                program.Click(names, 25, 42 + 16 * row);
                program.Click(names, 724, 380);
                program.Type(message, 438, 53, "Hello Eve");
                program.Type(message, 358, 178, "A note to myself.");
                program.Click(message, 38, 36);
                program.WaitForMessage("Message Sent Successfully to: eve@site.test");

                program.Click(program.MainWindow, 312, 13);
                program.Click(program.MainWindow, 376, 81);
                var support = program.WaitForWindow("Contact Customer Support...");
                program.Type(support, 354, 204, "My locator does not switch on.");
                program.Click(support, 42, 42);
                // Support mail goes to support@localhost, which the mail server receives.
                program.WaitForMessage("Message Sent Successfully to: support@localhost");

                program.Click(program.MainWindow, 312, 13);
                program.Click(program.MainWindow, 373, 59);
                var service = program.WaitForWindow("Service Request...");
                program.Type(service, 317, 57, "10/82MRXSG-424242");
                program.Type(service, 352, 212, "Please calibrate it.");
                program.Click(service, 42, 57);

                // Both the support request and the service request go to support@localhost, so the
                // message must have appeared twice.
                program.WaitForMessage("Message Sent Successfully to: support@localhost", 60, 2);
                // The mail server writes each message under a .tmp name and renames it afterwards,
                // so this pattern never reads a half-written file.
                string[] sent = Directory.GetFiles(mailServer.DataDirectory, "*.eml").Select(File.ReadAllText).ToArray();
                var records = program.WaitForData(data => true, "the data");
                Assert.Contains(sent, mail => mail.Contains("To: eve@site.test") && mail.Contains("Subject: Hello Eve"));
                Assert.Contains(sent, mail => mail.Contains("To: support@localhost") && mail.Contains("Subject: Customer Support"));
                Assert.Contains(sent, mail => mail.Contains("Subject: Service Request") && mail.Contains("10/82MRXSG-424242"));
                // Eve has two rows: the recovered message and the one she sent to herself.
                Assert.Equal(2, Rows(records, "T_MESSAGE_TO").Count(row => ProgramSession.Decrypt(row["Username"]) == "eve@site.test"));
            }
        }
    }
}
