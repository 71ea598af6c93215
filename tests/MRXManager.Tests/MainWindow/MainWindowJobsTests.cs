using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CustomFrequenciesControl;
using MRXManager.ConnectionManager;
using MRXManager.MRXData;
using MRXManager.MRXThread;
using MRXManager.Tests.Device;
using MRXManager.Tests.Libraries;
using MRXManager.Tests.Survey;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Xunit;
using Manager = MRXManager.ConnectionManager.ConnectionManager;

namespace MRXManager.Tests.MainWindow
{
    /// <summary>
    /// The main window's device jobs, each run through MRXManager's own classes against the locator stand-in
    /// (stubs/DelphiUsbInterfaceDll), with what was written read back from the stand-in's state file.
    /// </summary>
    [Collection("Locator")]
    public class MainWindowJobsTests
    {
        private static readonly Manager connectionManager = Manager.Instance;

        /// <summary>
        /// Plugs the stand-in in with the main window open: the USB connection thread, given what
        /// MRXManagerForm.StartThreads gives it, identifies the locator on its first pass and hands it to the
        /// window's tabs. The thread's loop ends only through an exception, so it is then interrupted. A wait dialog
        /// that identification leaves open is closed after 20 seconds (WinFormsDriver), so that the test fails.
        /// </summary>
        private static DirectoryInformation[] Identify(MRXManagerForm mainWindow)
        {
            connectionManager.Clear();
            connectionManager.MyUSBConnectionStatus = Manager.USBConnectionStatus.Disconnected;
            IntPtr handle = mainWindow.Handle;
            var settings = Properties.Settings.Default;
            var connectedDeviceChanged = WindowCallback<Action<Manager, IEnumerable<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>>, IAsyncResult>>(mainWindow, "ConnectedDeviceChanged");
            DirectoryInformation[] directories = null;
            // No instance paths: there is no pnputil here to find a locator with a wrong driver.
            var thread = new Thread(UsbConnectionThread.Run);
            thread.Start(new UsbConnectionThread.Parameter(settings.DeviceIdentificationInterval, settings.MaximumUsageLogGroupDirectoriesPerRead, settings.MaximumNumberOfCommunicationEstablishmentAttempts, settings.UsbInstantiationWait, new string[0], null,
                WindowCallback<Func<Manager, IAsyncResult>>(mainWindow, "IdentifyingNewDevice"),
                (manager, unparsedDirectories, identification) =>
                {
                    connectedDeviceChanged(manager, unparsedDirectories, identification);
                    directories = unparsedDirectories.Where(directory => directory.WasObjectParsedSuccessfully).Select(directory => directory.ParsedObject).ToArray();
                },
                null, null, null, exception => { }, null, ClientSoftware.MRXManager, typeof(MRXManagerForm).Assembly.GetName().Version, settings.SupportedProducts.Cast<string>().ToArray(),
                connectionManager, new ManualResetEvent(true), new ManualResetEvent(false), new ManualResetEvent(false), log4net.LogManager.GetLogger(typeof(MRXManagerForm))));
            using (WinFormsDriver.Attach(SurveyTabSession.GetField<Form>(mainWindow, "mPleaseWaitIdentifyForm"), dialog => { }))
            {
                SpinWait.SpinUntil(() => { Application.DoEvents(); return directories != null || !thread.IsAlive; }, 20000);
            }
            thread.Interrupt();
            thread.Join();
            return directories;
        }

        /// <summary>
        /// The menu tab of a main window that is not shown: it joins its page only when the window is shown, so it is
        /// disposed with the window here rather than by the finalizer at exit, when its images may be gone.
        /// </summary>
        internal static IDisposable MenuTab(MRXManagerForm mainWindow) => SurveyTabSession.GetField<Control>(mainWindow, "mMenuForm");

        /// <summary>
        /// A click on Tools > Options: its handler returns once the options window is closed.
        /// </summary>
        internal static void ClickOptions(MRXManagerForm mainWindow)
        {
            typeof(MRXManagerForm).GetMethod("mOptionsToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mainWindow, new object[] { null, EventArgs.Empty });
        }

        private static T WindowCallback<T>(MRXManagerForm mainWindow, string methodName) => (T)(object)Delegate.CreateDelegate(typeof(T), mainWindow, methodName);

        /// <summary>
        /// A click on a tab's Write button: its Click handler, run on the window's thread, returns once the job closes
        /// the wait dialog it shows; a job that leaves it open fails after 20 seconds instead of hanging.
        /// </summary>
        private static void ClickWrite(Control tab, string handlerName, string waitDialogName)
        {
            using (WinFormsDriver.Attach(SurveyTabSession.GetField<Form>(tab, waitDialogName), dialog => { }))
            {
                tab.GetType().GetMethod(handlerName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { null, EventArgs.Empty });
            }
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
        public void Identify_FillsTheConnectionManagerFromTheLocatorAndHandsItToTheTabs()
        {
            using (new LocatorSession())
            using (var mainWindow = new MRXManagerForm())
            using (MenuTab(mainWindow))
            {
                var directories = Identify(mainWindow);

                Assert.Equal(Manager.LocatorConnectionStatus.Identified, connectionManager.MyLocatorConnectionStatus);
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
                Assert.Same(connectionManager.UnitHeader, SurveyTabSession.GetField<MRXManager.MenuForm.MenuForm>(mainWindow, "mMenuForm").CurrentDeviceUnitHeader);
            }
        }

        [Fact]
        public void WriteSettings_WritesTheCustomFrequenciesToTheLocator()
        {
            using (var locator = new LocatorSession())
            using (var mainWindow = new MRXManagerForm())
            using (MenuTab(mainWindow))
            {
                Identify(mainWindow);
                var menuForm = SurveyTabSession.GetField<MRXManager.MenuForm.MenuForm>(mainWindow, "mMenuForm");
                // The menu tab's custom frequencies as the user sets them: 480 Hz line with CD, 900 Hz sonde, three off.
                var customFrequencies = menuForm.customFrequenciesControl = new CustomFrequencies(true);
                uint[] frequencies = { 480, 900, 760, 870, 980 };
                for (int index = 0; index < 5; index++)
                {
                    customFrequencies.SetFrequency(index, frequencies[index]);
                    customFrequencies.Enable(index, index < 2);
                }
                customFrequencies.EnableCd(0, true);
                customFrequencies.SetLineOrSonde(1, CustomFrequencies.LineOrSonde.Sonde);
                // The write reports back to the tab through Invoke, which needs the tab's window.
                IntPtr handle = menuForm.Handle;

                ClickWrite(menuForm, "WriteSettingsToolStripButton_Click", "mPleaseWaitWriteSettingForm");

                Assert.Equal(new[] { "1,480,2", "1,900,1", "0,760,0", "0,870,0", "0,980,0" }, ReadState(locator)["customfreq"]);
            }
        }

        [Fact]
        public void SetupWrite_WritesTheCalSafeDateToTheLocator()
        {
            using (var locator = new LocatorSession())
            using (var mainWindow = new MRXManagerForm())
            using (MenuTab(mainWindow))
            {
                Identify(mainWindow);
                var setupForm = SurveyTabSession.GetField<MRXManager.SetupForm.SetupForm>(mainWindow, "mSetupForm");
                var ecertData = connectionManager.EcertData;
                uint newCalSafeDate = ecertData.DispatchDate + 100u * 86400u;
                ecertData.CalSafeDate = newCalSafeDate;
                ecertData.CalSafeEnabled = 0;
                // The thread reports to the tab through Invoke, which needs the tab's window.
                IntPtr handle = setupForm.Handle;

                ClickWrite(setupForm, "mWriteSetupToolStripButton_Click", "mPleaseWaitWriteSetupForm");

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
            using (var mainWindow = new MRXManagerForm())
            using (MenuTab(mainWindow))
            {
                Identify(mainWindow);

                MRXManager.FirmwareUpdates.FUpdate.Update(ShippedFirmwarePackage, ConnectedVersion, new ManualResetEvent(true));

                Assert.Equal("3003000", ReadState(locator)["version"].Single());
            }
        }

        [Fact]
        public void FirmwareUpdate_SendsAModuleWhoseLengthIsNoMultipleOf128()
        {
            using (var locator = new LocatorSession())
            using (var mainWindow = new MRXManagerForm())
            using (MenuTab(mainWindow))
            {
                Identify(mainWindow);
                string firmwareFolder = Path.Combine(Path.GetTempPath(), "MainWindowJobsTests-" + Guid.NewGuid().ToString("N"));
                MRXManager.Tests.WebService.StandInProcess.CopyDirectory(ShippedFirmwarePackage, firmwareFolder);
                File.WriteAllBytes(Path.Combine(firmwareFolder, "loc_usb.bin"), new byte[300]);

                MRXManager.FirmwareUpdates.FUpdate.Update(firmwareFolder, ConnectedVersion, new ManualResetEvent(true));

                Assert.Equal("3003000", ReadState(locator)["version"].Single());
                Directory.Delete(firmwareFolder, true);
            }
        }

        /// <summary>
        /// The locator is unplugged before the update: its first command gets no answer, so the update fails (the
        /// write thread then reports no success) and the locator keeps its version.
        /// </summary>
        [Fact]
        public void FirmwareUpdate_ToALocatorThatDoesNotAnswerFails()
        {
            using (var locator = new LocatorSession())
            using (var mainWindow = new MRXManagerForm())
            using (MenuTab(mainWindow))
            {
                Identify(mainWindow);
                Environment.SetEnvironmentVariable("MRX_LOCATOR_PLUGGED", "0");

                Assert.Throws<InvalidOperationException>(() => MRXManager.FirmwareUpdates.FUpdate.Update(ShippedFirmwarePackage, ConnectedVersion, new ManualResetEvent(true)));

                Assert.Equal("3002004", ReadState(locator)["version"].Single());
            }
        }

        /// <summary>
        /// A module sent to a locator that was told of no update is refused packet by packet: the chain stops at the
        /// file, so the step after it is not sent.
        /// </summary>
        [Fact]
        public void FirmwareUpdate_AFileTheLocatorRefusesStopsTheUpdate()
        {
            using (var locator = new LocatorSession())
            using (var mainWindow = new MRXManagerForm())
            using (MenuTab(mainWindow))
            {
                Identify(mainWindow);
                var commands = new MRXManager.FirmwareUpdates.models.LocatorCommand[]
                {
                    new MRXManager.FirmwareUpdates.models.FileCommand(Path.Combine(ShippedFirmwarePackage, "loc_usb.bin")),
                    new MRXManager.FirmwareUpdates.models.TextCommand("$RDFUEC,1\n")
                };

                Assert.False(new MRXManager.FirmwareUpdates.UpdateStateMachine().runUpdate(commands, ConnectedVersion));
            }
        }

        /// <summary>
        /// The package MRXManager ships (src/MRXManager/ProgramData), from the test's bin/Debug/net48 folder.
        /// </summary>
        private static string ShippedFirmwarePackage => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MainWindowJobsTests).Assembly.Location), "..", "..", "..", "..", "..", "src", "MRXManager", "ProgramData", "Firmware", "RD8200"));

        [Fact]
        public void UsageLogs_AreTransferredToDailyJsonFilesAndThenClearedOnTheLocator()
        {
            using (var locator = new LocatorSession())
            using (var mainWindow = new MRXManagerForm())
            using (MenuTab(mainWindow))
            {
                // The battery test before a clear reads its thresholds from the registry keys Create makes.
                // Create first mirrors the installed program data (FileManagement.SourceDataDirectory),
                // which must exist.
                Directory.CreateDirectory(FileManagement.SourceDataDirectory);
                MRXRegistry.Instance.Create();
                var directories = Identify(mainWindow);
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

                // Unplugged, the clear is not run, and its caller is still told that it ended.
                connectionManager.MyUSBConnectionStatus = Manager.USBConnectionStatus.Disconnected;
                cleared = null;
                DataLogClearThread.Run(new DataLogClearThread.Parameter(wasCleared => cleared = wasCleared, ConnectedVersion));

                Assert.False(cleared);
            }
        }

        [Fact]
        public void Options_AMessagePadColourChosenThereIsUsedAndKept()
        {
            Exception failure = null;
            // No colour is stored yet, as at a first start, so only a save by Options can keep the default.
            foreach (string company in Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)))
            {
                foreach (string settingsFolder in Directory.GetDirectories(company, Path.GetFileName(Assembly.GetEntryAssembly().Location) + "_*"))
                {
                    File.Delete(Path.Combine(settingsFolder, "user.config"));
                }
            }
            MessagePadInformationColors.Default.Reload();
            MessagePadWarningColors.Default.Reload();
            try
            {
                using (var mainWindow = new MRXManagerForm())
                using (MenuTab(mainWindow))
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
                            SurveyTabSession.AnswerNextDialog(colorDialog => SurveyTabSession.Click(colorDialog, "Cancel"));
                            SurveyTabSession.GetField<Button>(options, "mWarningColourButton").PerformClick();
                        }
                        catch (Exception exception)
                        {
                            failure = exception;
                        }
                        options.Close();
                    });
                    ClickOptions(mainWindow);
                }

                Assert.Null(failure);
                // The message pad's lines take the colours of these settings, which Options saved and
                // a fresh instance, as at the next start, reads back: the chosen one and the kept default.
                Assert.Equal(Color.Purple.ToArgb(), MessagePadInformationColors.Default.MessagePadInformationColour.ToArgb());
                Assert.Equal(Color.Purple.ToArgb(), new MessagePadInformationColors().MessagePadInformationColour.ToArgb());
                Assert.Equal(Color.Goldenrod.ToArgb(), new MessagePadWarningColors().MessagePadWarningColour.ToArgb());
            }
            finally
            {
                MessagePadInformationColors.Default.Reset();
                MessagePadWarningColors.Default.Reset();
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
                using (MenuTab(mainWindow))
                {
                    MethodInfo languageEvent = typeof(MRXManagerForm).GetMethod("LanguageEvent", BindingFlags.Instance | BindingFlags.NonPublic);

                    // A click on the language's flag button (LanguageControl), whose Tag is the language.
                    languageEvent.Invoke(mainWindow, new object[] { new Button { Tag = "Testish" }, EventArgs.Empty });

                    var softwareTabPage = SurveyTabSession.GetField<TabPage>(mainWindow, "mSoftwareTabPage");
                    var softwareForm = softwareTabPage.Controls.OfType<MRXManager.SoftwareForm.SoftwareForm>().Single();
                    var currentVersionLabel = SurveyTabSession.GetField<Label>(softwareForm, "mSoftwareCurrentVersionLabel");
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
