using Rentadex.Bellelor.Device.Interfaces;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Xunit;
using AccessProtection = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AccessProtection.AccessProtection;

namespace MRXManager.Tests.Common
{
    public class CommonDataTests
    {
        [Fact]
        public void TheUnitHeaderReadsTheLocatorFromItsSerialNumber()
        {
            var unitHeader = new UnitHeader { IntegratedFinancialSystemsSerialNumber = "10/82MRXSG-GB-123456" };

            // The "10/" prefix is not part of the identifier. Model 82, option MRXSG and the GB
            // region are read from what follows it.
            Assert.Equal("82MRXSG-GB-123456", unitHeader.DeclassifiedIdentifier);
            Assert.Equal(82, unitHeader.Model);
            Assert.Equal("MRXSG", unitHeader.Option);
            Assert.Equal(DeviceRegion.NetworkRail, unitHeader.Region);

            // Clear resets the derived fields: Model to null, Region to Undefined.
            unitHeader.Clear();
            Assert.Null(unitHeader.Model);
            Assert.Equal(DeviceRegion.Undefined, unitHeader.Region);
        }

        [Fact]
        public void ADateIsRewrittenFromOneFormatIntoAnother()
        {
            Assert.Equal("2021/03/07", Date.ConvertStringDateFormat("07/03/2021", DateFormat.ddmmyyyy, DateFormat.yyyymmdd));
            // Text that does not parse as a date comes back unchanged.
            Assert.Equal("not a date", Date.ConvertStringDateFormat("not a date", DateFormat.ddmmyyyy, DateFormat.mmddyyyy));
            // 2023 is not a leap year.
            Assert.False(new Date(29, 2, 2023).IsValid());
        }

        [Fact]
        public void AProgramOtherThanMRXManagerOrTheUpdaterGetsNoAccess()
        {
            var accessProtection = AccessProtection.Instance;

            // The test host is none of these programs, so every flag is false.
            Assert.False(accessProtection.MRXManager);
            Assert.False(accessProtection.RdManagerOnlineUpdater);
            Assert.False(accessProtection.MRXDBAdmistrator);
        }
    }
}
