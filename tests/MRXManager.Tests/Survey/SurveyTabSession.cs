using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MRXManager.ConnectionManager;
using MRXManager.LogRecordControls;
using MRXManager.Tests.Libraries;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using CommonSettings = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings;

namespace MRXManager.Tests.Survey
{
    /// <summary>
    /// The survey measurement logs tab of one test, in a window of its own, with the locator stand-in identified as
    /// the USB connection thread identifies it. The tab keeps its logs in the user's folder, as the program does; the
    /// connected locator's log file is removed before and after the test. Dialogs the tab opens (message boxes,
    /// save-file dialogs, wait windows) are answered through <see cref="AnswerNextDialog"/>.
    /// </summary>
    internal sealed class SurveyTabSession : IDisposable
    {
        private static readonly ConnectionManager.ConnectionManager connectionManager = ConnectionManager.ConnectionManager.Instance;

        internal SurveyTabSession()
        {
            connectionManager.Clear();
            connectionManager.MyUSBConnectionStatus = ConnectionManager.ConnectionManager.USBConnectionStatus.Connected;
            IdentifyThread.Run(1, 3, 0, null, ClientSoftware.MRXManager, new Version(1, 0), Properties.Settings.Default.SupportedProducts.Cast<string>().ToArray(), new ManualResetEvent(false), new ManualResetEvent(false), connectionManager).ToArray();

            Cipherer = new VigenereCipherer(Properties.Settings.Default.LogFileNameCipherKey, Properties.Settings.Default.LogFileNameCipherableCharacters);
            LogFile = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.SerializedLogRecords), CommonSettings.Default.SurveyMeasurementLogsFolderName, Cipherer.Encipher(connectionManager.UnitHeader.DeclassifiedIdentifier) + "." + CommonSettings.Default.SerializedLogRecordFileFormat);
            DeleteLogFile();
        }

        internal VigenereCipherer Cipherer { get; }

        /// <summary>
        /// Where the tab keeps the connected locator's survey logs.
        /// </summary>
        internal string LogFile { get; }

        internal string SerialNumber => connectionManager.UnitHeader.IntegratedFinancialSystemsSerialNumber;

        internal Version FirmwareVersion => VersionCommands.ParseOverallFirmwareVersion(connectionManager.MRXFirmwareVersion.OverallVersion);

        internal uint NumberOfSurveyMeasurementLogsOnLocator => connectionManager.NumberOfSurveyMeasurementLogsOnLocator;

        /// <summary>
        /// Shows the tab, tells it about the connected locator as the main window does, and plays the user's part.
        /// </summary>
        internal void Run(Action<SurveyMeasurementLogsForm> userActions)
        {
            var window = new Form { Width = 1000, Height = 500 };
            var tab = new SurveyMeasurementLogsForm(Cipherer) { Dock = DockStyle.Fill };
            window.Controls.Add(tab);

            WinFormsDriver.ShowDialog(window, shownWindow =>
            {
                tab.NumberOfSurveyMeasurementLogsOnLocator = NumberOfSurveyMeasurementLogsOnLocator;
                tab.CurrentDeviceIntegratedFinancialSystemsSerialNumber = SerialNumber;
                userActions(tab);
                shownWindow.Close();
            });
        }

        /// <summary>
        /// The next window that opens, other than the ones open now, gets the user's actions once it is shown.
        /// </summary>
        internal static void AnswerNextDialog(Action<Form> userActions)
        {
            var openForms = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !openForms.Contains(form) && form.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    userActions(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers a message box or dialog by clicking its button of the text (without its '&amp;').
        /// </summary>
        internal static void Click(Form dialog, string buttonText)
        {
            WinFormsDriver.Descendants(dialog).OfType<Button>().Single(button => button.Text.Replace("&", string.Empty) == buttonText).PerformClick();
        }

        /// <summary>
        /// Answers a save-file dialog with the file path.
        /// </summary>
        internal static void Save(Form dialog, string filePath)
        {
            WinFormsDriver.Descendants(dialog).OfType<ComboBox>().First(comboBox => comboBox.DropDownStyle == ComboBoxStyle.DropDown).Text = filePath;
            Click(dialog, "Save");
        }

        internal static T GetField<T>(object instance, string name)
        {
            return (T)instance.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(instance);
        }

        private void DeleteLogFile()
        {
            if (File.Exists(LogFile))
            {
                File.Delete(LogFile);
            }
        }

        public void Dispose()
        {
            DeleteLogFile();
            connectionManager.Clear();
        }
    }
}
