using System.Reflection;
using System.Windows.Forms;
using MRXManager.Tests.Survey;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Xunit;

namespace MRXManager.Tests.Account
{
    /// <summary>
    /// The account tab's own rules, which do not reach the web service: the serial numbers it lets the
    /// user register for extended warranty, and how it shows the signed-in user.
    /// </summary>
    [Collection("WinForms")]
    public class AccountRuleTests
    {
        /// <summary>
        /// IsSerialNumberValid is a private instance method of the form, reached by reflection, so
        /// renaming it breaks these tests only at run time. Each call builds and disposes a form of
        /// its own.
        /// </summary>
        private static bool IsSerialNumberValid(string serialNumber)
        {
            using (var accountTab = new MRXManager.UserAccountForm.UserAccountForm(null, ClientSoftware.MRXManager))
            {
                return (bool)typeof(MRXManager.UserAccountForm.UserAccountForm).GetMethod("IsSerialNumberValid", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(accountTab, new object[] { serialNumber });
            }
        }

        private static string LabelText(Control control, string name)
        {
            return SurveyTabSession.GetField<Label>(control, name).Text;
        }

        [Fact]
        public void Registration_AcceptsASupportedLocatorAndRefusesAnUnknownModel()
        {
            // The serial number as the locator reports it.
            Assert.True(IsSerialNumberValid("10/82MRXSG-US-120034"));
            // A serial number naming a model the tab does not accept is refused.
            Assert.False(IsSerialNumberValid("10/99-123456"));
        }

        [Fact]
        public void Registration_RefusesARegionCodeOnAUsOnlyLocator()
        {
            Assert.True(IsSerialNumberValid("10/82MRXSGUSC-123456"));
            // The USC locator takes no region code, so adding "-US-" to an otherwise valid serial
            // number makes it invalid.
            Assert.False(IsSerialNumberValid("10/82MRXSGUSC-US-123456"));
        }

        [Fact]
        public void AccountTab_ShowsTheUserWithThePasswordHidden()
        {
            var user = new User { UserName = "fay@site.test", Password = "fay-secret", Company = "Fay Surveys", EcertCount = "4", Notification = "ENABLED", MarketingNotification = "DISABLED", Privilege = "enabled" };
            using (var accountTab = new MRXManager.UserAccountForm.UserAccountForm(null, ClientSoftware.MRXManager))
            {
                accountTab.Refresh(user);

                Assert.Equal("fay@site.test", LabelText(accountTab, "mUsernameValueLabel"));
                // Asterisks stand in for the password.
                Assert.Equal("**********", LabelText(accountTab, "mPasswordValueLabel"));
                Assert.Equal("Fay Surveys", LabelText(accountTab, "mCompanyValueLabel"));
                Assert.Equal("4", LabelText(accountTab, "mEcertCreditsValueLabel"));
                // "ENABLED" and "enabled" both show as Yes, and "DISABLED" shows as No.
                Assert.Equal(new[] { "Yes", "No", "Yes" }, new[] { LabelText(accountTab, "mNotificationsValueLabel"), LabelText(accountTab, "mMarketingNotificationsValueLabel"), LabelText(accountTab, "mPrivilegeValueLabel") });
            }
        }
    }
}
