/*
 * Runs each updater job through its window against a web service seeded once per class by the
 * WebServiceStandIn fixture. Each test builds an UpdaterSession, writes the data folder's state
 * before Start (a Version.xml, a downloaded setup, a configuration file or a firmware package),
 * then uses the session's Driver to click, answer dialogs and read the product list. WaitFor
 * returns what a probe finds once it has appeared, and WaitUntil waits for a condition; both take
 * a description of what is awaited. Because the fixture's server files are shared across tests, a
 * test that moves one puts it back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MRXManager.Tests.WebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData;
using Xunit;

namespace MRXManager.Tests.Updater
{
    /// <summary>
    /// The updater's jobs, each run by use against the web-service stand-in (seeded with MRXManager 1.1 and its
    /// setup file, the locator configuration 1.0 with its tables, and the firmware package RD8200 3.3.0).
    /// </summary>
    [Collection(UpdaterCollection.Name)]
    public class UpdaterJobsTests : IClassFixture<WebServiceStandIn>
    {
        /// <summary>
        /// Two installer paths joined by a semicolon, written into Version.xml and expected back
        /// unchanged in the product list's installer column.
        /// </summary>
        private const string ConfigurationInstaller = "M-CONFIGURATION/Version.xml;M-CONFIGURATION/MRXConfig.dat";

        /// <summary>
        /// One fixture instance is shared by all tests in this class, so its files must be left as
        /// they were found.
        /// </summary>
        private readonly WebServiceStandIn standIn;

        public UpdaterJobsTests(WebServiceStandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void ListsProductsWithTheirDownloadedInstalledAndAvailableVersions()
        {
            using (var updater = new UpdaterSession(standIn))
            {
                // Version 0.9 on the PC against 1.0 on the server makes the configuration a
                // product with a newer version to download.
                updater.WriteVersionXml("Configuration", "M-CONFIGURATION", 0, 9, ConfigurationInstaller);
                // Puts the firmware package in the data folder, which adds the RD8200 row that the
                // other tests do not have.
                updater.PutFirmwarePackage();

                updater.Start();

                // MRXManager is installed as the MRXManager.exe the updater loads from its own folder.
                var mrxManagerVersion = AssemblyName.GetAssemblyName(Path.Combine(updater.ProgramDirectory, "MRXManager.exe")).Version.ToString();
                // Picks columns 0, 1, 3, 5 and 8 and sorts the rows by name, with MRXManager
                // mapped to the empty string so that it sorts first under ordinal comparison.
                Assert.Equal(
                    new[]
                    {
                        new[] { "MRXManager", "N/A", mrxManagerVersion, "1.1.0.0", "MRXManager/setup.exe" },
                        new[] { "M-CONFIGURATION", "0.9", "N/A", "1.0", ConfigurationInstaller },
                        new[] { "RD8200", "3.3.0.0", "N/A", "3.3.0.0", "pcversions.txt" },
                    },
                    Columns(updater.Driver.Rows(), 0, 1, 3, 5, 8).OrderBy(row => row[0] == "MRXManager" ? "" : row[0], StringComparer.Ordinal));
                // The button reads Download while a newer version is waiting on the server.
                Assert.Equal("Download", updater.Driver.Text("UpdateManagerForm", "downloadAndInstallButton"));
            }
        }

        [Fact]
        public void DownloadsTheNewerVersionsOverwritingTheDownloadedOnesWhenConfirmed()
        {
            using (var updater = new UpdaterSession(standIn))
            {
                updater.WriteVersionXml("Configuration", "M-CONFIGURATION", 0, 9, ConfigurationInstaller);
                updater.Start();

                updater.Driver.Click("UpdateManagerForm", "downloadAndInstallButton");

                // Only the configuration's Version.xml is listed, since it is the only file of the
                // products being downloaded that already exists in the data folder.
                var filePaths = updater.WaitFor(() => updater.Driver.Items("FileOverwriteConfirmationDialog", "filePathsListBox"), "the overwrite confirmation");
                Assert.Equal(new[] { Path.Combine(updater.DataFolder, "Configuration", "Version.xml") }, filePaths);
                updater.Driver.Answer("FileOverwriteConfirmationDialog", DialogResult.Yes);

                // With the setup program downloaded the updater offers to install it: not now.
                updater.WaitFor(() => updater.Driver.MessageBox(), "the installation prompt");
                updater.Driver.Answer("MessageBoxForm", DialogResult.No);

                // The downloaded setup must match the server's bytes exactly.
                Assert.Equal(File.ReadAllBytes(updater.ServerFile("MRXManager/setup.exe")), File.ReadAllBytes(Path.Combine(updater.DataFolder, "MRXManager", "setup.exe")));
                Assert.Equal(File.ReadAllText(updater.ServerFile("M-CONFIGURATION/Version.xml")), File.ReadAllText(Path.Combine(updater.DataFolder, "Configuration", "Version.xml")));
                // Without the firmware package only two rows are expected; the comparer compares
                // the rows' contents, since arrays are otherwise compared by reference.
                updater.WaitUntil(() => Columns(updater.Driver.Rows(), 0, 1).SequenceEqual(new[] { new[] { "MRXManager", "1.1.0.0" }, new[] { "M-CONFIGURATION", "1.0" } }, new SequenceComparer()), "the downloaded versions");
                // With nothing newer left to download, the button switches to Install.
                Assert.Equal("Install", updater.Driver.Text("UpdateManagerForm", "downloadAndInstallButton"));
            }
        }

        [Fact]
        public void ConfigurationUpdateRewritesTheConfigurationFileFromTheWebServiceTables()
        {
            using (var updater = new UpdaterSession(standIn))
            {
                updater.PutDownloadedSetup();
                updater.WriteVersionXml("Configuration", "M-CONFIGURATION", 0, 9, ConfigurationInstaller);
                // Placeholder content that the update must replace with a file that MRXConfigData
                // can read.
                updater.WriteConfigurationFile("the configuration file before the update");
                updater.Start();

                updater.Driver.Click("UpdateManagerForm", "downloadAndInstallButton");
                updater.WaitFor(() => updater.Driver.Items("FileOverwriteConfirmationDialog", "filePathsListBox"), "the overwrite confirmation");
                updater.Driver.Answer("FileOverwriteConfirmationDialog", DialogResult.Yes);
                // The Install caption marks the end of the update, once every download has been
                // written.
                updater.WaitUntil(() => updater.Driver.Text("UpdateManagerForm", "downloadAndInstallButton") == "Install", "the end of the update");

                var configuration = new MRXConfigData();
                // Read returns false when the file cannot be parsed, so the placeholder text left
                // in place would fail here.
                Assert.True(MRXConfigData.Read(updater.ConfigurationFilePath, ref configuration));
                Assert.Equal(("M-CONFIGURATION", 1, (short)0), (configuration.Version.product, configuration.Version.major, configuration.Version.minor));
                Assert.Equal(new[] { "10/82", "10/72", "10/82MRXSG" }, configuration.ConfigData.Select(config => config.Product));
                Assert.Equal(new[] { "GENERAL", "MODES", "MARKERS", "FREQUENCIES" }, configuration.MenuPageData.Select(page => page.Page));
                Assert.Equal(new[] { "FAULT FIND", "SONDE" }, configuration.MarkerData.Select(marker => marker.Marker));
                Assert.Equal(2, configuration.MarkerModeData.Count);
                Assert.Equal(new[] { (32, 1), (64, 2) }, configuration.MarkerModeData.Select(markerMode => (markerMode.AdcSample, markerMode.RepeatControl)));
            }
        }

        [Fact]
        public void InstallStartsTheDownloadedSetupProgramAndExits()
        {
            using (var updater = new UpdaterSession(standIn))
            {
                var setupPath = updater.PutDownloadedSetup();
                // Version 1.0 matches the server, so only the downloaded setup is left to act on
                // and the button starts as Install.
                updater.WriteVersionXml("Configuration", "M-CONFIGURATION", 1, 0, ConfigurationInstaller);
                updater.Start();
                Assert.Equal("Install", updater.Driver.Text("UpdateManagerForm", "downloadAndInstallButton"));

                updater.Driver.Click("UpdateManagerForm", "downloadAndInstallButton");
                var prompt = updater.WaitFor(() => updater.Driver.MessageBox(), "the installation prompt");
                // The first element is the message box's title.
                Assert.Equal("Close RD Manager Projects?", prompt[0]);
                updater.Driver.Answer("MessageBoxForm", DialogResult.Yes);

                // The stand-in setup program notes next to itself that it ran.
                var setupLogPath = Path.Combine(Path.GetDirectoryName(setupPath), "setup.log");
                // The setup program's log file is the only sign that it ran, so the test waits for
                // the file to appear.
                updater.WaitUntil(() => File.Exists(setupLogPath), "the setup program");
                Assert.Contains("setup 1.1.0.0 ran", File.ReadAllText(setupLogPath));
                // The updater must close itself after launching setup.
                updater.WaitUntil(() => updater.HasExited, "the updater to exit");
            }
        }

        [Fact]
        public void AProductMissingOnTheServerIsNamedAndLeftOut()
        {
            using (var updater = new UpdaterSession(standIn))
            {
                // A product that the server does not have, which the updater must name in a
                // message and drop from its list.
                updater.WriteVersionXml("Maps", "RD Map Pack", 2, 0, "Maps/maps.zip");
                updater.Start();

                var message = updater.WaitFor(() => updater.Driver.MessageBox(), "the message");
                Assert.Equal("Downloads Unavailable", message[0]);
                Assert.Contains("•RD Map Pack", message[1]);
                updater.Driver.Answer("MessageBoxForm", DialogResult.OK);

                // The list is filled only after the message is answered, so the test waits for
                // rows to appear.
                updater.WaitUntil(() => updater.Driver.IsShown("UpdateManagerForm") && updater.Driver.Rows().Length > 0, "the updater's list");
                // Only MRXManager is left; the missing product has no row.
                Assert.Equal(new[] { "MRXManager" }, updater.Driver.Rows().Select(row => row[0]));
            }
        }

        [Fact]
        public void AServerErrorShowsTheServersErrorPage()
        {
            using (var updater = new UpdaterSession(standIn))
            {
                // Moving the setup file away makes the server answer its download with 404.
                var setupPath = updater.ServerFile("MRXManager/setup.exe");
                File.Move(setupPath, setupPath + ".away");
                try
                {
                    updater.Start();
                    updater.Driver.Click("UpdateManagerForm", "downloadAndInstallButton");

                    updater.WaitUntil(() => updater.Driver.IsShown("HtmlErrorMessageDialog"), "the error dialog");
                    var errorPage = updater.Driver.Text("HtmlErrorMessageDialog", "errorPageTextBox");
                    Assert.StartsWith($"404 Not Found: {standIn.FilesUrl}/MRXManager/setup.exe", errorPage);
                    Assert.Contains("404 - File or directory not found.", errorPage);
                    updater.Driver.Answer("HtmlErrorMessageDialog", DialogResult.OK);

                    // The button is enabled again once the failed download has been handled.
                    updater.WaitUntil(() => updater.Driver.IsEnabled("UpdateManagerForm", "downloadAndInstallButton"), "the window to be ready again");
                    // A failed download leaves no setup file in the data folder.
                    Assert.False(File.Exists(Path.Combine(updater.DataFolder, "MRXManager", "setup.exe")));
                }
                finally
                {
                    // Put back even when the test fails, because the fixture's files are shared
                    // with the other tests.
                    File.Move(setupPath + ".away", setupPath);
                }
            }
        }

        /// <summary>
        /// Projects each row onto the given column indices, in the order given.
        /// </summary>
        private static string[][] Columns(string[][] rows, params int[] columns) =>
            rows.Select(row => columns.Select(column => row[column]).ToArray()).ToArray();

        private sealed class SequenceComparer : System.Collections.Generic.IEqualityComparer<string[]>
        {
            public bool Equals(string[] x, string[] y) => x.SequenceEqual(y);

            /// <summary>
            /// A constant hash code is enough here because SequenceEqual calls only Equals.
            /// </summary>
            public int GetHashCode(string[] obj) => 0;
        }
    }

    /// <summary>
    /// The updater tests run one at a time and alone: each sets the data-folder environment variables and the
    /// current directory of the process while its updater runs.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class UpdaterCollection
    {
        /// <summary>
        /// The name that ties the Collection attribute on the test class to this definition.
        /// </summary>
        public const string Name = "Updater";
    }
}
