using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using MRXManager.Tests.WebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace MRXManager.Tests.Updater
{
    /// <summary>
    /// The updater (build/RdManagerOnlineUpdater) run by its own Program.Main in an application domain of
    /// its own, so that it is the domain's entry assembly (Common's AccessProtection lets only MRXManager and
    /// the updater call the web service), with its app.config pointing at a web-service stand-in and its data
    /// folders in a new temporary directory. At its start the updater copies the installation's data folder
    /// into the user's data folder (MRXRegistry.Create), which it then lists and downloads into: a test
    /// puts the files the updater is to find into <see cref="InstallationDataFolder"/>. <see cref="Driver"/>
    /// works its windows. Disposing closes it, unloads the domain and deletes the data.
    /// </summary>
    public sealed class UpdaterSession : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

        private readonly string directory;
        private readonly string repositoryRoot;
        private readonly string savedCurrentDirectory = Environment.CurrentDirectory;
        private readonly string savedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string savedDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly AppDomain domain;
        private Thread thread;
        private Exception mainException;

        public UpdaterSession(WebServiceStandIn standIn)
        {
            StandIn = standIn;
            var testDirectory = Path.GetDirectoryName(new Uri(typeof(UpdaterSession).Assembly.CodeBase).LocalPath);
            repositoryRoot = StandInProcess.RepositoryRoot();

            // The updater's output of the tests' own configuration (…/bin/<configuration>/net48).
            var configuration = Path.GetFileName(Path.GetDirectoryName(testDirectory));
            var outputDirectory = Path.Combine(repositoryRoot, "build", "RdManagerOnlineUpdater", "bin", configuration, "net48");
            if (!File.Exists(Path.Combine(outputDirectory, "RdManagerOnlineUpdater.exe")))
            {
                throw new InvalidOperationException(outputDirectory + " holds no RdManagerOnlineUpdater.exe: build MRXManager.sln first.");
            }

            directory = Path.Combine(Path.GetTempPath(), "UpdaterSession-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);

            // A copy of the output as an installation of its own: Mono reads the settings from the configuration
            // file beside the entry assembly (not the domain's), which the session writes.
            ProgramDirectory = Path.Combine(directory, "program");
            StandInProcess.CopyDirectory(outputDirectory, ProgramDirectory);
            ProgramPath = Path.Combine(ProgramDirectory, "RdManagerOnlineUpdater.exe");

            // The roaming and local application data folders (FileManagement's data folders) under Mono.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(directory, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(directory, "data"));

            // The updater's configuration file, with the stand-in's address and the session's installation data
            // folder (this machine's own, /usr/share/Bellelor/MRXManager under Mono, stays out).
            InstallationDataFolder = Path.Combine(directory, "installation");
            var configurationFile = ProgramPath + ".config";
            var configurationText = Regex.Replace(File.ReadAllText(configurationFile), @"http://127\.0\.0\.1:\d+/", $"http://127.0.0.1:{standIn.Port}/");
            const string commonSettings = "<Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings>";
            configurationText = configurationText.Replace(commonSettings, commonSettings +
                $"<setting name=\"InstallationDataDirectory\" serializeAs=\"String\"><value>{InstallationDataFolder}</value></setting>");
            File.WriteAllText(configurationFile, configurationText);

            // FileManagement's folders (the roaming one, here XDG_CONFIG_HOME, for both), from the same
            // settings and product name. They are not asked of FileManagement in the updater's domain: the
            // settings read there before the updater has started would not come from its configuration file.
            var settings = Settings.Default;
            var product = typeof(Settings).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            DataFolder = Path.Combine(directory, "config", settings.ManagersRootDataDirectory, product);
            ConfigurationFilePath = Path.Combine(DataFolder, settings.ConfigurationFileName);

            domain = AppDomain.CreateDomain("RdManagerOnlineUpdater", null, new AppDomainSetup { ApplicationBase = ProgramDirectory, ConfigurationFile = configurationFile });
            Driver = (UpdaterDriver)domain.CreateInstanceFromAndUnwrap(new Uri(typeof(UpdaterDriver).Assembly.CodeBase).LocalPath, typeof(UpdaterDriver).FullName);
        }

        public WebServiceStandIn StandIn { get; }

        /// <summary>The updater's folder (a copy of its output), where MRXManager.exe is too.</summary>
        public string ProgramDirectory { get; }

        public string ProgramPath { get; }

        /// <summary>The folder the updater lists and downloads into (the user's data folder).</summary>
        public string DataFolder { get; }

        /// <summary>
        /// The installation's data folder (FileManagement.SourceDataDirectory), which the updater copies into
        /// <see cref="DataFolder"/> at its start.
        /// </summary>
        public string InstallationDataFolder { get; }

        /// <summary>The configuration file the updater writes from the web service's tables.</summary>
        public string ConfigurationFilePath { get; }

        /// <summary>Works the updater's windows, in its domain.</summary>
        public UpdaterDriver Driver { get; }

        /// <summary>True once Program.Main has returned.</summary>
        public bool HasExited => thread != null && !thread.IsAlive;

        /// <summary>
        /// Writes a product's Version.xml into a folder of the installation's data folder, as an installation
        /// or an earlier download leaves it.
        /// </summary>
        public void WriteVersionXml(string subdirectory, string product, int major, int minor, string installer)
        {
            var path = Path.Combine(InstallationDataFolder, subdirectory, "Version.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(new XElement("ProductDetails",
                new XElement("Version", new XElement("Major", major), new XElement("Minor", minor)),
                new XElement("Date", new XElement("Day", 14), new XElement("Month", 1), new XElement("Year", 2025)),
                new XElement("Description", product + " " + major + "." + minor),
                new XElement("Installer", installer),
                new XElement("LocalDownloadSubdirectory", subdirectory),
                new XElement("Product", product),
                new XElement("ReleaseNotes", string.Empty))).Save(path);
        }

        /// <summary>Copies the firmware package of MRXManager's program data into the installation's data folder, as the installer does.</summary>
        public void PutFirmwarePackage() => StandInProcess.CopyDirectory(Path.Combine(repositoryRoot, "src", "MRXManager", "ProgramData", "Firmware"), Path.Combine(InstallationDataFolder, "Firmware"));

        /// <summary>The stand-in's file of this path under its files folder.</summary>
        public string ServerFile(string relativePath) => Path.Combine(StandIn.DataDirectory, "files", relativePath);

        /// <summary>
        /// Puts the stand-in's MRXManager setup file into the installation's data folder, as a download of it
        /// leaves it; answers where the updater finds it (in <see cref="DataFolder"/>).
        /// </summary>
        public string PutDownloadedSetup()
        {
            var path = Path.Combine(InstallationDataFolder, "MRXManager", "setup.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(ServerFile("MRXManager/setup.exe"), path, true);
            return Path.Combine(DataFolder, "MRXManager", "setup.exe");
        }

        /// <summary>Writes the configuration file of the installation's data folder.</summary>
        public void WriteConfigurationFile(string text)
        {
            Directory.CreateDirectory(InstallationDataFolder);
            File.WriteAllText(Path.Combine(InstallationDataFolder, Path.GetFileName(ConfigurationFilePath)), text);
        }

        /// <summary>Starts the updater's Program.Main and waits for its window.</summary>
        public void Start()
        {
            thread = new Thread(() =>
            {
                try
                {
                    domain.ExecuteAssembly(ProgramPath);
                }
                catch (Exception exception)
                {
                    mainException = exception;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // The window lists the products as it loads; a message it shows while loading ends the wait too.
            WaitUntil(() => Driver.IsShown("MessageBoxForm") || (Driver.IsShown("UpdateManagerForm") && Driver.Rows().Length > 0), "the updater's list");
            if (Driver.DataFolder != DataFolder || Driver.ConfigurationFilePath != ConfigurationFilePath || Driver.InstallationDataFolder != InstallationDataFolder)
            {
                throw new InvalidOperationException($"The updater's folders are {Driver.DataFolder}, {Driver.ConfigurationFilePath} and {Driver.InstallationDataFolder}, not {DataFolder}, {ConfigurationFilePath} and {InstallationDataFolder}");
            }
        }

        /// <summary>
        /// Polls the condition until it holds; fails with what was waited for after a minute or when the
        /// updater has stopped with an exception.
        /// </summary>
        public void WaitUntil(Func<bool> condition, string what)
        {
            var deadline = DateTime.UtcNow + Timeout;
            while (!condition())
            {
                if (mainException != null)
                {
                    throw new InvalidOperationException("The updater stopped while waiting for " + what, mainException);
                }

                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException("Waited in vain for " + what + "; open windows: " + string.Join(", ", Driver.ShownForms()) + LogErrors());
                }

                Thread.Sleep(200);
            }
        }

        /// <summary>The errors in the updater's log (log4net's, under the local data folder).</summary>
        private string LogErrors()
        {
            var logDirectory = Path.Combine(directory, "data");
            var errors = Directory.Exists(logDirectory)
                ? Directory.GetFiles(logDirectory, "*.log", SearchOption.AllDirectories).SelectMany(File.ReadAllLines)
                    .SkipWhile(line => !line.Contains(" ERROR ")).Take(40).ToArray()
                : new string[0];
            return errors.Length == 0 ? string.Empty : Environment.NewLine + "The updater's log:" + Environment.NewLine + string.Join(Environment.NewLine, errors);
        }

        public T WaitFor<T>(Func<T> value, string what) where T : class
        {
            T result = null;
            WaitUntil(() => (result = value()) != null, what);
            return result;
        }

        public void Dispose()
        {
            try
            {
                if (thread != null && thread.IsAlive)
                {
                    Driver.Exit();
                    thread.Join(Timeout);
                }

                AppDomain.Unload(domain);
            }
            catch (CannotUnloadAppDomainException)
            {
            }
            finally
            {
                Environment.CurrentDirectory = savedCurrentDirectory;
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfigHome);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", savedDataHome);
                try
                {
                    Directory.Delete(directory, true);
                }
                catch (IOException)
                {
                }
            }
        }
    }

    /// <summary>
    /// Made in the updater's application domain: reads and works its open windows on their own thread, as a
    /// user would (buttons are clicked, dialogs answered).
    /// </summary>
    public sealed class UpdaterDriver : MarshalByRefObject
    {
        /// <summary>Lives as long as its domain.</summary>
        public override object InitializeLifetimeService() => null;

        /// <summary>The updater's data folder (FileManagement's OtherProgramData), once it has started.</summary>
        public string DataFolder => Path.GetFullPath(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData));

        /// <summary>The installation's data folder (FileManagement's SourceDataDirectory), once it has started.</summary>
        public string InstallationDataFolder => FileManagement.SourceDataDirectory;

        /// <summary>The configuration file's path (FileManagement's Configuration file), once it has started.</summary>
        public string ConfigurationFilePath => FileManagement.GetFilePath(FileManagement.FileType.Configuration, false);

        /// <summary>The type names and captions of the windows shown.</summary>
        public string[] ShownForms() => Forms().Select(form => form.GetType().Name + " \"" + form.Text + "\"" +
            (form.GetType().Name == "MessageBoxForm" ? ": " + MessageBoxText(form) : string.Empty)).ToArray();

        public bool IsShown(string formTypeName) => Find(formTypeName) != null;

        /// <summary>The texts of the update manager's rows, cell by cell.</summary>
        public string[][] Rows() => OnWindowThread("UpdateManagerForm", form =>
            ((ListView)form.Controls.Find("downloadableComponentsListView", true).Single()).Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text).ToArray())
                .ToArray());

        public string Text(string formTypeName, string controlName) => OnWindowThread(formTypeName, form => Control(form, controlName).Text);

        public bool IsEnabled(string formTypeName, string controlName) => OnWindowThread(formTypeName, form => Control(form, controlName).Enabled);

        /// <summary>The items of a list box of a window, or null while the window is not shown.</summary>
        public string[] Items(string formTypeName, string controlName) => Find(formTypeName) == null
            ? null
            : OnWindowThread(formTypeName, form => ((ListBox)Control(form, controlName)).Items.Cast<object>().Select(item => item.ToString()).ToArray());

        /// <summary>Clicks a button of a window (without waiting for what the click does).</summary>
        public void Click(string formTypeName, string controlName)
        {
            var form = Find(formTypeName) ?? throw new InvalidOperationException(formTypeName + " is not shown");
            form.BeginInvoke((Action)(() => ((Button)Control(form, controlName)).PerformClick()));
        }

        /// <summary>The caption and text of the message box shown, or null.</summary>
        public string[] MessageBox() => Find("MessageBoxForm") == null
            ? null
            : OnWindowThread("MessageBoxForm", form => new[] { form.Text, MessageBoxText(form) });

        // Mono's message box draws its text itself; it keeps it in this field.
        private static string MessageBoxText(Form messageBox) =>
            (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messageBox);

        /// <summary>Answers a dialog or message box as its button of that result would.</summary>
        public void Answer(string formTypeName, DialogResult result)
        {
            var form = Find(formTypeName) ?? throw new InvalidOperationException(formTypeName + " is not shown");
            form.BeginInvoke((Action)(() => form.DialogResult = result));
        }

        /// <summary>Ends the updater's message loop.</summary>
        public void Exit()
        {
            var form = Forms().FirstOrDefault();
            if (form != null)
            {
                form.BeginInvoke((Action)Application.Exit);
            }
        }

        private static Form[] Forms()
        {
            // Application.OpenForms belongs to the window thread; a copy read from here may be out of date
            // but is complete.
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().Where(form => form.Visible && !form.IsDisposed).ToArray();
                }
                catch (InvalidOperationException) when (attempt < 10)
                {
                    Thread.Sleep(50);
                }
            }
        }

        private static Form Find(string formTypeName) => Forms().LastOrDefault(form => form.GetType().Name == formTypeName);

        private static Control Control(Form form, string controlName) => form.Controls.Find(controlName, true).Single();

        private static T OnWindowThread<T>(string formTypeName, Func<Form, T> read)
        {
            var form = Find(formTypeName) ?? throw new InvalidOperationException(formTypeName + " is not shown");
            return (T)form.Invoke(new Func<T>(() => read(form)));
        }
    }
}
