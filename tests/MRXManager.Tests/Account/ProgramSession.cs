using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using MRXManager.Tests.WebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;

namespace MRXManager.Tests.Account
{
    /// <summary>
    /// The real MRXManager.exe, run as a user would run it: a copy of the program whose .config points
    /// at the stand-ins (web service URL, mail server port) and at an installation data folder of its own,
    /// a home folder of its own (registry, data), on a screen of its own with a window manager, driven with
    /// xdotool. Its outcomes are read from the stand-ins' data, its registry files and its log (the message
    /// pad's lines).
    /// </summary>
    internal sealed class ProgramSession : IDisposable
    {
        private readonly WebServiceStandIn webService;
        private readonly string runDirectory;
        private readonly string display;
        private Process screen;
        private Process windowManager;
        private Process program;

        /// <param name="registryValues">Values the user has set before the start, by key under the program's
        /// registry key (for example "Sign In On Startup"); the mail server always points at the SMTP stand-in.</param>
        /// <param name="locatorPlugged">Whether the locator stand-in is plugged in (with a state of its own).</param>
        public ProgramSession(WebServiceStandIn webService, SmtpSinkStandIn mailServer, IDictionary<string, string> registryValues, bool locatorPlugged = false)
        {
            this.webService = webService;
            string repositoryRoot = StandInProcess.RepositoryRoot();
            Home = Path.Combine(Path.GetTempPath(), "MRXManagerHome-" + Guid.NewGuid().ToString("N"));
            runDirectory = Path.Combine(Home, "program");
            StandInProcess.CopyDirectory(Path.Combine(repositoryRoot, "build", "MRXManager", "bin", "Debug", "net48"), runDirectory);
            // The program's installation data (languages, agreements, statements, firmware) in a folder of
            // the session's own, as the installer leaves it; the program copies it into the user's data at start.
            string installation = Path.Combine(Home, "installation");
            var installer = new ProcessStartInfo("bash", "\"" + Path.Combine(repositoryRoot, "stubs", "Installer", "install-programdata.sh") + "\" \"" + installation + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            installer.EnvironmentVariables["HOME"] = Home;
            installer.EnvironmentVariables.Remove("MONO_REGISTRY_PATH");
            using (var installing = Process.Start(installer))
            {
                installing.StandardOutput.ReadToEnd();
                installing.WaitForExit();
            }

            PointConfigurationAt(Path.Combine(runDirectory, "MRXManager.exe.config"), webService.Url, mailServer.Port, installation);

            WriteRegistryValue(@"control panel\international", "iMeasure", "0");
            WriteRegistryValue(ProgramKey + @"\Mail Server", "", "127.0.0.1");
            foreach (var value in registryValues)
            {
                WriteRegistryValue(ProgramKey + @"\" + value.Key, "", value.Value);
            }

            // A screen of its own with a window manager, as on a desktop: the program's modal dialogs
            // take the focus when they open (without a window manager, Mono's forms do not). Its font is the
            // X server's built-in "fixed": without its default, "variable" (not on every machine), it exits at once.
            display = StartScreen(out screen);
            windowManager = Start("evilwm", "-fn fixed");

            var startInfo = new ProcessStartInfo("mono", "MRXManager.exe")
            {
                WorkingDirectory = runDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            startInfo.EnvironmentVariables["HOME"] = Home;
            startInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            startInfo.EnvironmentVariables["MRX_LOCATOR_PLUGGED"] = locatorPlugged ? "1" : "0";
            startInfo.EnvironmentVariables.Remove("MRX_LOCATOR_STATE");
            // The cmd.exe that MRXManager runs pnputil with when a locator is plugged in (README's start command).
            startInfo.EnvironmentVariables["PATH"] = Path.Combine(repositoryRoot, "stubs", "WindowsCommands") + ":" + Environment.GetEnvironmentVariable("PATH");
            startInfo.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            startInfo.EnvironmentVariables.Remove("XDG_DATA_HOME");
            program = Start(startInfo);

            // A new user accepts the licence and the privacy agreement first.
            Click(WaitForWindow("End User License Agreement"), 529, 437);
            Click(WaitForWindow("Privacy Policy"), 529, 437);
            MainWindow = WaitForWindow("MRXManager");
        }

        /// <summary>The program's home folder.</summary>
        public string Home { get; }

        /// <summary>
        /// The user's data folder (FileManagement's OtherProgramData under this home: Mono's roaming
        /// application data), where the program copies its installation data at start.
        /// </summary>
        public string UserDataFolder => Path.Combine(Home, ".config", Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.ManagersRootDataDirectory, typeof(MRXRegistry).Assembly.GetProductName());

        /// <summary>The main window.</summary>
        public Window MainWindow { get; }

        /// <summary>The program's registry key, as Mono keeps it under the home folder.</summary>
        public static string ProgramKey
        {
            get
            {
                var assembly = typeof(MRXRegistry).Assembly;
                return string.Format(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.RootRegistryKeyPathFormatString, assembly.GetCompanyName(), assembly.GetProductName()) + AssemblyExtensions.BuildNameSuffix;
            }
        }

        /// <summary>A window on screen: its X id and where it is.</summary>
        public sealed class Window
        {
            public string Id;
            public int X;
            public int Y;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// Waits for the program's window with this title (a new one when others with the title are given):
        /// the largest one, since a control's window is named after its text.
        /// </summary>
        public Window WaitForWindow(string title, int seconds = 60, params Window[] others)
        {
            return Eventually(() => Xdotool("search", "--onlyvisible", "--name", "^" + title + "$").Trim().Split('\n')
                .Where(id => others.All(other => other.Id != id))
                .Select(id =>
                {
                    var geometry = Xdotool("getwindowgeometry", "--shell", id).Split('\n').Where(line => line.Contains('=')).ToDictionary(line => line.Split('=')[0], line => int.Parse(line.Split('=')[1]));
                    return new Window { Id = id, X = geometry["X"], Y = geometry["Y"], Width = geometry["WIDTH"], Height = geometry["HEIGHT"] };
                })
                .OrderByDescending(window => window.Width * window.Height)
                .First(), seconds, "window \"" + title + "\"");
        }

        /// <summary>Answers Yes to the program's question (a message box titled with the program's name).</summary>
        public void ConfirmMessageBox()
        {
            var messageBox = WaitForWindow("MRXManager", 60, MainWindow);
            Click(messageBox, messageBox.Width / 2 - 44, messageBox.Height - 23);
        }

        /// <summary>Waits until the condition holds.</summary>
        public void WaitFor(Func<bool> condition, string description, int seconds = 60)
        {
            Eventually(() => condition() ? true : throw new InvalidOperationException(), seconds, description);
        }

        /// <summary>Clicks at a point of the window.</summary>
        public void Click(Window window, int x, int y)
        {
            Xdotool("mousemove", (window.X + x).ToString(), (window.Y + y).ToString(), "click", "1");
            Thread.Sleep(700);
        }

        /// <summary>Clicks a field of the window and types into it.</summary>
        public void Type(Window window, int x, int y, string text)
        {
            Click(window, x, y);
            Xdotool("type", "--delay", "30", text);
            Thread.Sleep(300);
        }

        /// <summary>Waits until the message pad (the program's log) has shown the text (times times).</summary>
        public void WaitForMessage(string text, int seconds = 60, int times = 1)
        {
            WaitFor(() => MessageCount(text) >= times, "message \"" + text + "\"", seconds);
        }

        /// <summary>How many times the message pad (the program's log) has shown the text so far.</summary>
        public int MessageCount(string text)
        {
            return Log.Split(new[] { text }, StringSplitOptions.None).Length - 1;
        }

        /// <summary>The program's log so far: every line of the message pad is in it.</summary>
        public string Log
        {
            get
            {
                string logs = Path.Combine(Home, ".local", "share", "Bellelor", "MRXManager");
                return Directory.Exists(logs)
                    ? string.Concat(Directory.GetFiles(logs, "MRXManager.log", SearchOption.AllDirectories).Select(ReadShared))
                    : string.Empty;
            }
        }

        /// <summary>Waits until the program's registry key holds the value (Mono writes its registry to disk a few seconds after a change).</summary>
        public void WaitForRegistryValue(string key, string expected)
        {
            string file = Path.Combine(RegistryDirectory(ProgramKey + @"\" + key), "values.xml");
            WaitFor(() => File.Exists(file) && System.Xml.Linq.XDocument.Parse(ReadShared(file)).Root.Elements("value").Single(value => (string)value.Attribute("name") == "").Value == expected, "registry " + key + " = \"" + expected + "\"");
        }

        /// <summary>Waits until the web service stand-in's data satisfies the condition.</summary>
        public DataSet WaitForData(Func<DataSet, bool> condition, string description, int seconds = 60)
        {
            return Eventually(() =>
            {
                var data = ReadData(webService);
                return condition(data) ? data : throw new InvalidOperationException();
            }, seconds, description);
        }

        /// <summary>The web service stand-in's records, as it keeps them.</summary>
        public static DataSet ReadData(WebServiceStandIn webService)
        {
            var data = new DataSet();
            using (var reader = new StringReader(ReadShared(Path.Combine(webService.DataDirectory, "MrxWebService.xml"))))
            {
                data.ReadXml(reader);
            }

            return data;
        }

        /// <summary>A field as the web service keeps it, decrypted as the program encrypted it.</summary>
        public static string Decrypt(object cipher)
        {
            string plain = null;
            Encryption.Decrypt(cipher.ToString(), ref plain);
            return plain;
        }

        /// <summary>A text as the program sends it to the web service.</summary>
        public static string Encrypt(string plain)
        {
            string cipher = null;
            Encryption.Encrypt(plain, ref cipher);
            return cipher;
        }

        /// <summary>A password as the program keeps it in the registry and sends it to the web service.</summary>
        public static string HashPassword(string plain)
        {
            string hash = null;
            Encryption.EncryptPassword(plain, ref hash);
            return hash;
        }

        /// <summary>Adds an account to the web service stand-in, as a registration from another PC would.</summary>
        public static void AddUser(WebServiceStandIn webService, string userName, string password, string company)
        {
            using (var proxy = webService.CreateProxy())
            {
                proxy.AddUserRecord(Encrypt(userName), HashPassword(password), Encrypt(""), Encrypt("STANDARD"), Encrypt(company), Encrypt("1 Road"), Encrypt(""), Encrypt("PC1 1AA"), Encrypt("County"), Encrypt("UK"), Encrypt(""), Encrypt(""), Encrypt("0"), Encrypt("DISABLED"), Encrypt("ENABLED"), Encrypt("ENABLED"));
            }
        }

        /// <summary>The registry values of a user who signed in on this PC before and signs in at start-up.</summary>
        public static Dictionary<string, string> SignedInBefore(string userName, string password)
        {
            return new Dictionary<string, string>
            {
                { @"User\Username", userName },
                { @"User\Password", HashPassword(password) },
                { "Sign In On Startup", "True" },
            };
        }

        /// <summary>Closes the program and its screen, and deletes its home folder.</summary>
        public void Dispose()
        {
            foreach (var process in new[] { program, windowManager, screen }.Where(process => process != null))
            {
                if (!process.HasExited)
                {
                    // Terminated rather than killed, so that Xvfb removes its lock file and socket.
                    Process.Start("kill", "-TERM " + process.Id).WaitForExit();
                    if (!process.WaitForExit(10000))
                    {
                        process.Kill();
                    }
                }

                process.Dispose();
            }

            program = windowManager = screen = null;
            try
            {
                Directory.Delete(Home, true);
            }
            catch (IOException)
            {
            }
        }

        private static T Eventually<T>(Func<T> attempt, int seconds, string description)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                try
                {
                    return attempt();
                }
                catch (Exception) when (DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(500);
                }
                catch (Exception exception)
                {
                    throw new TimeoutException("Not seen within " + seconds + " s: " + description, exception);
                }
            }
        }

        private Process Start(string program, string arguments)
        {
            return Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        private Process Start(ProcessStartInfo startInfo)
        {
            if (display != null)
            {
                startInfo.EnvironmentVariables["DISPLAY"] = display;
            }

            var process = Process.Start(startInfo);
            process.OutputDataReceived += (sender, e) => { };
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>Starts Xvfb on a free display number and waits for it.</summary>
        private string StartScreen(out Process xvfb)
        {
            int number = Enumerable.Range(200, 100).First(candidate => !File.Exists("/tmp/.X11-unix/X" + candidate) && !File.Exists("/tmp/.X" + candidate + "-lock"));
            xvfb = Start("Xvfb", ":" + number + " -screen 0 1280x800x24 -nolisten tcp");
            string socket = "/tmp/.X11-unix/X" + number;
            WaitFor(() => File.Exists(socket), "the screen :" + number, 30);
            return ":" + number;
        }

        private string Xdotool(params string[] arguments)
        {
            var startInfo = new ProcessStartInfo("xdotool", string.Join(" ", arguments.Select(argument => "\"" + argument.Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            startInfo.EnvironmentVariables["DISPLAY"] = display;
            using (var xdotool = Process.Start(startInfo))
            {
                string output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                if (xdotool.ExitCode != 0)
                {
                    throw new InvalidOperationException("xdotool " + string.Join(" ", arguments) + " failed: " + xdotool.StandardError.ReadToEnd());
                }

                return output;
            }
        }

        private static string ReadShared(string file)
        {
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private string RegistryDirectory(string key)
        {
            // Mono keeps HKEY_CURRENT_USER in ~/.mono/registry/CurrentUser, a folder per key in lower case.
            return Path.Combine(new[] { Home, ".mono", "registry", "CurrentUser" }.Concat(key.ToLowerInvariant().Split('\\')).ToArray());
        }

        private void WriteRegistryValue(string key, string name, string value)
        {
            string directory = RegistryDirectory(key);
            Directory.CreateDirectory(directory);
            File.WriteAllText(Path.Combine(directory, "values.xml"), "<values>\n<value name=\"" + name + "\"\ntype=\"string\">" + System.Security.SecurityElement.Escape(value) + "</value>\n</values>\n");
        }

        private static void PointConfigurationAt(string configurationFile, string webServiceUrl, int mailServerPort, string installationDataDirectory)
        {
            var configuration = System.Xml.Linq.XDocument.Load(configurationFile);
            var root = configuration.Root;
            const string settings = "Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings";
            root.AddFirst(new System.Xml.Linq.XElement("configSections",
                new System.Xml.Linq.XElement("sectionGroup",
                    new System.Xml.Linq.XAttribute("name", "applicationSettings"),
                    new System.Xml.Linq.XAttribute("type", "System.Configuration.ApplicationSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"),
                    new System.Xml.Linq.XElement("section",
                        new System.Xml.Linq.XAttribute("name", settings),
                        new System.Xml.Linq.XAttribute("type", "System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")))));
            root.Add(new System.Xml.Linq.XElement("applicationSettings",
                new System.Xml.Linq.XElement(settings,
                    new System.Xml.Linq.XElement("setting",
                        new System.Xml.Linq.XAttribute("name", "Rentadex_Bellelor_Managers_Desktop_Rd_Online_Common_MrxWebService_MrxWebService"),
                        new System.Xml.Linq.XAttribute("serializeAs", "String"),
                        new System.Xml.Linq.XElement("value", webServiceUrl)),
                    new System.Xml.Linq.XElement("setting",
                        new System.Xml.Linq.XAttribute("name", "InstallationDataDirectory"),
                        new System.Xml.Linq.XAttribute("serializeAs", "String"),
                        new System.Xml.Linq.XElement("value", installationDataDirectory)))));
            root.Descendants("network").Single().SetAttributeValue("port", mailServerPort);
            configuration.Save(configurationFile);
        }
    }
}
