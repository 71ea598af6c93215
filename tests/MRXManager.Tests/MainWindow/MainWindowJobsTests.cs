using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MRXManager.ConnectionManager;
using MRXManager.MRXData;
using MRXManager.MRXMessage;
using MRXManager.MRXThread;
using MRXManager.Tests.Device;
using MRXManager.Tests.Survey;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Xunit;
using DeviceCustomFrequency = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups.CustomFrequency;
using LocateMode = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties.LocateMode;

namespace MRXManager.Tests.MainWindow
{
    /// <summary>
    /// The main window's device jobs, each run through MRXManager's own classes against the locator stand-in
    /// (stubs/DelphiUsbInterfaceDll), with what was written read back from the stand-in's state file.
    /// </summary>
    [Collection("Locator")]
    public class MainWindowJobsTests
    {
        private static readonly MRXManager.ConnectionManager.ConnectionManager connectionManager = MRXManager.ConnectionManager.ConnectionManager.Instance;

        /// <summary>
        /// Plugs the stand-in in and identifies it as the USB connection thread does.
        /// </summary>
        private static DirectoryInformation[] Identify()
        {
            connectionManager.Clear();
            connectionManager.MyUSBConnectionStatus = MRXManager.ConnectionManager.ConnectionManager.USBConnectionStatus.Connected;
            var directories = IdentifyThread.Run(1, 3, 0, null, ClientSoftware.MRXManager, new Version(1, 0), Properties.Settings.Default.SupportedProducts.Cast<string>().ToArray(), new ManualResetEvent(false), new ManualResetEvent(false), connectionManager).ToArray();
            return directories.Where(directory => directory.WasObjectParsedSuccessfully).Select(directory => directory.ParsedObject).ToArray();
        }

        private static Version ConnectedVersion => VersionCommands.ParseOverallFirmwareVersion(connectionManager.MRXFirmwareVersion.OverallVersion);

        /// <summary>
        /// The stand-in's state file: its key=value lines, several for a repeated key.
        /// </summary>
        private static ILookup<string, string> ReadState(LocatorSession locator)
        {
            return File.ReadAllLines(locator.StateFile)
                .Where(line => !line.StartsWith("#") && line.Contains('='))
                .ToLookup(line => line.Substring(0, line.IndexOf('=')), line => line.Substring(line.IndexOf('=') + 1));
        }

        [Fact]
        public void Identify_FillsTheConnectionManagerFromTheLocator()
        {
            using (new LocatorSession())
            {
                var directories = Identify();

                Assert.Equal(MRXManager.ConnectionManager.ConnectionManager.LocatorConnectionStatus.Identified, connectionManager.MyLocatorConnectionStatus);
                Assert.Equal(3002004u, connectionManager.MRXFirmwareVersion.OverallVersion);
                Assert.Equal("RD8200", connectionManager.MRXFirmwareVersion.Product);
                Assert.EndsWith("120034", connectionManager.UnitHeader.IntegratedFinancialSystemsSerialNumber);
                Assert.Equal(82, connectionManager.UnitHeader.Model);
                Assert.Equal("MRXSG", connectionManager.UnitHeader.Option);
                Assert.Equal(connectionManager.EcertData.CalibrationValidToDate, connectionManager.EcertData.CalSafeDate);
                Assert.True(connectionManager.EcertData.DispatchDate > 0);
                Assert.Equal(new[] { 512u, 640u, 760u, 870u, 980u }, connectionManager.LocatorSettingData.CustomFrequencies.Select(customFrequency => customFrequency.frequency));
                Assert.Equal(5u, connectionManager.NumberOfSurveyMeasurementLogsOnLocator);
                Assert.NotEmpty(directories);
            }
        }

        [Fact]
        public void WriteSettings_WritesTheCustomFrequenciesToTheLocator()
        {
            using (var locator = new LocatorSession())
            {
                Identify();
                var customFrequencies = new[]
                {
                    new DeviceCustomFrequency(480, true, LocateMode.Line, true),
                    new DeviceCustomFrequency(900, true, LocateMode.Sonde),
                    new DeviceCustomFrequency(760, false, LocateMode.Line),
                    new DeviceCustomFrequency(870, false, LocateMode.Line),
                    new DeviceCustomFrequency(980, false, LocateMode.Line)
                };
                Exception result = new Exception("not called back");

                WriteSettingsThread.Run(new WriteSettingsThread.Parameter(customFrequencies, ConnectedVersion, exception => result = exception));

                Assert.Null(result);
                Assert.Equal(new[] { "1,480,2", "1,900,1", "0,760,0", "0,870,0", "0,980,0" }, ReadState(locator)["customfreq"]);
            }
        }

        [Fact]
        public void SetupWrite_WritesTheCalSafeDateToTheLocator()
        {
            using (var locator = new LocatorSession())
            using (var setupForm = new MRXManager.SetupForm.SetupForm())
            {
                Identify();
                var ecertData = connectionManager.EcertData;
                uint newCalSafeDate = ecertData.DispatchDate + 100u * 86400u;
                ecertData.CalSafeDate = newCalSafeDate;
                ecertData.CalSafeEnabled = 0;
                // The thread reports to the tab through Invoke, which needs the tab's window.
                IntPtr handle = setupForm.Handle;

                new SetupWriteThread(new ManualResetEvent(false), new ManualResetEvent(false), setupForm).Run(ConnectedVersion);

                Assert.True(SetupData.Instance.Status);
                string[] ecert = ReadState(locator)["ecert"].Single().Split(',');
                Assert.Equal(newCalSafeDate.ToString(), ecert[1]);
                Assert.Equal("0", ecert[7]);
            }
        }

        [Fact]
        public void FirmwareUpdate_InstallsThePackagesVersionOnTheLocator()
        {
            using (var locator = new LocatorSession())
            {
                Identify();
                // The package MRXManager ships (017_MRXManager/ProgramData), from the test's bin/Debug/net48 folder.
                string firmwareFolder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MainWindowJobsTests).Assembly.Location), "..", "..", "..", "..", "..", "017_MRXManager", "ProgramData", "Firmware", "RD8200"));

                MRXManager.FirmwareUpdates.FUpdate.Update(firmwareFolder, ConnectedVersion, new ManualResetEvent(true));

                Assert.Equal("3003000", ReadState(locator)["version"].Single());
            }
        }

        [Fact]
        public void UsageLogs_AreTransferredToDailyJsonFilesAndThenClearedOnTheLocator()
        {
            using (var locator = new LocatorSession())
            {
                // The battery test before a clear reads its thresholds from the registry keys Create makes.
                // Create first mirrors the installed program data (FileManagement.SourceDataDirectory),
                // which must exist, and reads iMeasure, which Windows always has and Mono's registry lacks.
                Directory.CreateDirectory(FileManagement.SourceDataDirectory);
                using (var international = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Control Panel\International"))
                {
                    if (international.GetValue("iMeasure") == null)
                    {
                        international.SetValue("iMeasure", "0");
                    }
                }
                MRXRegistry.Instance.Create();
                var directories = Identify();
                var cipherer = new VigenereCipherer(Properties.Settings.Default.LogFileNameCipherKey, Properties.Settings.Default.LogFileNameCipherableCharacters);
                string logFolder = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.SerializedLogRecords), Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.UsageLogGroupFolderName);
                string declassifiedIdentifier = connectionManager.UnitHeader.DeclassifiedIdentifier;
                Func<string[]> filesOfLocator = () => Directory.Exists(logFolder) ? Directory.GetFiles(logFolder).Where(file => cipherer.Decipher(Path.GetFileNameWithoutExtension(file)).StartsWith(declassifiedIdentifier + " (")).ToArray() : new string[0];
                foreach (string file in filesOfLocator())
                {
                    File.Delete(file);
                }
                Exception transferResult = new Exception("not called back");

                UsageLogTransferThread.Run(new UsageLogTransferThread.Parameter(directories, progress => { }, exception => transferResult = exception, ReadDirection.Forwards, ConnectedVersion, cipherer, 1));

                Assert.Null(transferResult);
                Assert.NotEmpty(filesOfLocator());
                Assert.NotEmpty(ReadState(locator)["usage"]);

                bool? cleared = null;
                DataLogClearThread.Run(new DataLogClearThread.Parameter(wasCleared => cleared = wasCleared, ConnectedVersion));

                Assert.True(cleared);
                Assert.Empty(ReadState(locator)["usage"]);
            }
        }

        [Fact]
        public void Options_AMessagePadColourChosenThereIsUsed()
        {
            Exception failure = null;
            try
            {
                using (var mainWindow = new MRXManagerForm())
                {
                    SurveyTabSession.AnswerNextDialog(options =>
                    {
                        try
                        {
                            SurveyTabSession.GetField<TabControl>(options, "mTabControl").SelectedIndex = 1;
                            SurveyTabSession.AnswerNextDialog(colorDialog =>
                            {
                                ((MRXManager.OptionsForm.OptionsForm)options).ColorDialog.Color = Color.Purple;
                                SurveyTabSession.Click(colorDialog, "OK");
                            });
                            SurveyTabSession.GetField<Button>(options, "mInformationColourButton").PerformClick();
                        }
                        catch (Exception exception)
                        {
                            failure = exception;
                        }
                        options.Close();
                    });
                    typeof(MRXManagerForm).GetMethod("mOptionsToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mainWindow, new object[] { null, EventArgs.Empty });
                }

                Assert.Null(failure);
                // The message pad's information lines take the colour of this setting, which Options saved.
                Assert.Equal(Color.Purple.ToArgb(), MessagePadInformationColors.Default.MessagePadInformationColour.ToArgb());
            }
            finally
            {
                MessagePadInformationColors.Default.Reset();
            }
        }

        [Fact]
        public void LanguageSwitch_SetsTheTextsOfTheWindowAndItsTabsInTheChosenLanguage()
        {
            var languageData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance;
            string languageFolder = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), "Languages", "Testish");
            Directory.CreateDirectory(languageFolder);
            File.WriteAllText(Path.Combine(languageFolder, "Language.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Fields>\n  <Language><![CDATA[Testish]]></Language>\n" +
                "  <Field name=\"MRXManager.MRXManagerForm.SoftwareTabPage.Text\"><Value><![CDATA[Micrologiciel]]></Value></Field>\n" +
                "  <Field name=\"MRXManager.SoftwareForm.SoftwareCurrentVersionLabel.Text\"><Value><![CDATA[Actuelle]]></Value></Field>\n</Fields>\n");
            string originalLanguage = languageData.CurrentLanguage;
            try
            {
                using (var mainWindow = new MRXManagerForm())
                {
                    MethodInfo languageEvent = typeof(MRXManagerForm).GetMethod("LanguageEvent", BindingFlags.Instance | BindingFlags.NonPublic);

                    // A click on the language's flag button (LanguageControl), whose Tag is the language.
                    languageEvent.Invoke(mainWindow, new object[] { new Button { Tag = "Testish" }, EventArgs.Empty });

                    var softwareTabPage = (TabPage)typeof(MRXManagerForm).GetField("mSoftwareTabPage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mainWindow);
                    var softwareForm = softwareTabPage.Controls.OfType<MRXManager.SoftwareForm.SoftwareForm>().Single();
                    var currentVersionLabel = (Label)typeof(MRXManager.SoftwareForm.SoftwareForm).GetField("mSoftwareCurrentVersionLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(softwareForm);
                    Assert.Equal("Micrologiciel", softwareTabPage.Text);
                    Assert.Equal("Actuelle", currentVersionLabel.Text);

                    languageEvent.Invoke(mainWindow, new object[] { new Button { Tag = "English" }, EventArgs.Empty });

                    Assert.Equal("Firmware", softwareTabPage.Text);
                    Assert.Equal("Current", currentVersionLabel.Text);
                }
            }
            finally
            {
                languageData.CurrentLanguage = originalLanguage;
                Directory.Delete(languageFolder, true);
            }
        }
    }
}
