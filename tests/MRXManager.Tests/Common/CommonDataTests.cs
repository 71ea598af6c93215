/*
 * Checks the unit header's parsing of a serial number, the reformatting and validity of dates, the
 * M90 rows of the validation certificate's HTML, and the access flags. Each fact builds its object
 * directly and asserts on the values it returns, with no shared state between facts.
 */
using Rentadex.Bellelor.Device.Interfaces;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData;
using Xunit;
using AccessProtection = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AccessProtection.AccessProtection;

namespace MRXManager.Tests.Common
{
    public class CommonDataTests
    {
        [Fact]
        public void TheUnitHeaderReadsTheLocatorFromItsSerialNumber()
        {
            // Everything after the slash is expected back as the identifier: the leading digits
            // give the model (82), the letters before the first dash give the option, and the
            // region follows from the rest.
            var unitHeader = new UnitHeader { IntegratedFinancialSystemsSerialNumber = "10/82MRXSG-GB-123456" };

            Assert.Equal("82MRXSG-GB-123456", unitHeader.DeclassifiedIdentifier);
            Assert.Equal(82, unitHeader.Model);
            Assert.Equal("MRXSG", unitHeader.Option);
            Assert.Equal(DeviceRegion.NetworkRail, unitHeader.Region);

            // Clear is expected to undo the parse, leaving Model null and Region back at
            // Undefined.
            unitHeader.Clear();
            Assert.Null(unitHeader.Model);
            Assert.Equal(DeviceRegion.Undefined, unitHeader.Region);
        }

        [Fact]
        public void ADateIsRewrittenFromOneFormatIntoAnother()
        {
            Assert.Equal("2021/03/07", Date.ConvertStringDateFormat("07/03/2021", DateFormat.ddmmyyyy, DateFormat.yyyymmdd));
            // Text that does not parse as a date in the source format is expected back unchanged,
            // not reformatted.
            Assert.Equal("not a date", Date.ConvertStringDateFormat("not a date", DateFormat.ddmmyyyy, DateFormat.mmddyyyy));
            // 2023 is not a leap year, so 29 February of it must be invalid.
            Assert.False(new Date(29, 2, 2023).IsValid());
        }

        /// <summary>
        /// Both M90 rows of the certificate's validation table give the high then the low result, factory then
        /// measured, as the table's headings do; each reading is the one handed to its frequency.
        /// </summary>
        [Fact]
        public void TheCertificatesM90RowsShowEachResultUnderItsHeading()
        {
            // Only four arguments of each constructor are non-zero, and all eight values differ,
            // so each table cell shows exactly which argument it came from.
            var unitValidationData = new UnitValidationData
            {
                HighFrequencyData = new ValidationFrequencyData(0, 0, 0, 0, 0, 0, 1, 2, 0, 0, 0, 0, 3, 4, false),
                LowFrequencyData = new ValidationFrequencyData(0, 0, 0, 0, 0, 0, 5, 6, 0, 0, 0, 0, 7, 8, false)
            };

            string html = unitValidationData.GetHtml("10/82-GB-123456");

            // Four centred cells follow the row label, in the order high factory, high measured,
            // low factory, low measured.
            const string cells = "</td><td align=\"center\">{0}</td><td align=\"center\">{1}</td><td align=\"center\">{2}</td><td align=\"center\">{3}</td>";
            Assert.Contains("M90 High" + string.Format(cells, 1, 2, 3, 4), html);
            Assert.Contains("M90 Low" + string.Format(cells, 5, 6, 7, 8), html);
        }

        [Fact]
        public void AProgramOtherThanMRXManagerOrTheUpdaterGetsNoAccess()
        {
            // All three flags are read from the one shared instance, and none may be set when the
            // test runner is the host.
            var accessProtection = AccessProtection.Instance;

            Assert.False(accessProtection.MRXManager);
            Assert.False(accessProtection.RdManagerOnlineUpdater);
            Assert.False(accessProtection.MRXDBAdmistrator);
        }
    }
}
