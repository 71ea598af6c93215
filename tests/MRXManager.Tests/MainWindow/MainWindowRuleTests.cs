using System;
using System.Diagnostics;
using System.Windows.Forms;
using MRXManager.MRXMessage;
using MRXManager.Tests.Libraries;
using MRXManager.Tests.Survey;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Xunit;

namespace MRXManager.Tests.MainWindow
{
    /// <summary>
    /// The rules the device jobs rest on: firmware is written only when the PC holds a newer version than
    /// the locator, and settings only to a locator of the model the menu tab shows.
    /// </summary>
    [Collection("Locator")]
    public class MainWindowRuleTests
    {
        [Theory]
        [InlineData(3003000u, 3002004u, true)]   // 3.3.0 on the PC, 3.2.4 on the locator
        [InlineData(3002004u, 3002004u, false)]  // the same version
        [InlineData(0u, 3002004u, false)]        // no firmware package for the locator's product
        public void FirmwareWrite_IsEnabledOnlyWhenThePCVersionIsNewer(uint pcVersion, uint locatorVersion, bool isEnabled)
        {
            var connectionManager = MRXManager.ConnectionManager.ConnectionManager.Instance;
            using (var softwareForm = new MRXManager.SoftwareForm.SoftwareForm(string.Empty, new System.Threading.ManualResetEvent(true)))
            {
                connectionManager.PCFirmwareVersion.OverallVersion = pcVersion;

                softwareForm.ConnectedDeviceFirmwareVersion = new FirmwareVersion { OverallVersion = locatorVersion };

                Assert.Equal(isEnabled, SurveyTabSession.GetField<ToolStripButton>(softwareForm, "mWriteSoftwareToolStripButton").Enabled);

                softwareForm.ConnectedDeviceFirmwareVersion = null;

                Assert.False(SurveyTabSession.GetField<ToolStripButton>(softwareForm, "mWriteSoftwareToolStripButton").Enabled);
            }
        }

        [Fact]
        public void MenuWrite_IsEnabledOnlyWhileTheConnectedModelIsSelected()
        {
            var connectionManager = MRXManager.ConnectionManager.ConnectionManager.Instance;
            using (var menuForm = new MRXManager.MenuForm.MenuForm(connectionManager))
            {
                var deviceModelComboBox = SurveyTabSession.GetField<ToolStripComboBox>(menuForm, "deviceModelComboBox");
                var writeSettingsToolStripButton = SurveyTabSession.GetField<ToolStripButton>(menuForm, "writeSettingsToolStripButton");
                deviceModelComboBox.Items.AddRange(new object[] { "RD8200", "MRX SG", "RD7200" });
                var unitHeader = new UnitHeader { IntegratedFinancialSystemsSerialNumber = "10/82MRXSG-120034" };

                // Plugging in an RD8200 MRX SG selects its model, so Write is enabled.
                menuForm.CurrentDeviceUnitHeader = unitHeader;
                Assert.Equal("MRX SG", deviceModelComboBox.SelectedItem);
                Assert.True(writeSettingsToolStripButton.Enabled);

                // Another model chosen: its settings must not reach this locator.
                deviceModelComboBox.SelectedItem = "RD7200";
                Assert.False(writeSettingsToolStripButton.Enabled);

                deviceModelComboBox.SelectedItem = "MRX SG";
                Assert.True(writeSettingsToolStripButton.Enabled);

                // Unplugged: nothing to write to.
                menuForm.CurrentDeviceUnitHeader = null;
                Assert.False(writeSettingsToolStripButton.Enabled);
            }
        }

        /// <summary>
        /// A job that ends before its wait dialog is shown closes it then: the dialog is not disposed, and it
        /// closes as soon as it is shown. Shown again for the next job, it stays open until that job closes it.
        /// </summary>
        [Fact]
        public void AWaitDialogClosedBeforeItIsShownClosesWhenShownAndStaysOpenTheNextTime()
        {
            using (var pleaseWaitForm = new MRXManager.PleaseWaitForm.PleaseWaitForm())
            {
                pleaseWaitForm.Close(true);
                var stopwatch = Stopwatch.StartNew();
                using (WinFormsDriver.Attach(pleaseWaitForm, dialog => { }))
                {
                    pleaseWaitForm.ShowDialog();
                }
                Assert.True(stopwatch.Elapsed < TimeSpan.FromSeconds(10));

                bool wasOpen = false;
                using (WinFormsDriver.Attach(pleaseWaitForm, dialog => { wasOpen = dialog.Visible; pleaseWaitForm.Close(true); }))
                {
                    pleaseWaitForm.ShowDialog();
                }
                Assert.True(wasOpen);
            }
        }
    }
}
