/*
 * Builds a plain-text system diagnostic report and writes it to the exception log. Run gathers the
 * OS caption from WMI (via GetOSFriendlyName) alongside Environment.OSVersion, the process
 * bitness, the UI culture, and a list of product versions. The version list starts with the entry
 * assembly and continues with every version XML file found recursively under the program-data
 * folder. GetOSFriendlyName returns an empty string on failure, so the report is still written
 * without the caption.
 */
using System;
using System.Linq;
using System.Management;
using System.Reflection;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Common = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;

namespace MRXManager.Diagnostic
{
    public class Diagnostic
    {
        public static void Run()
        {
            try
            {
                string text = String.Empty;
                text = LanguageData.Instance.GetTagFromName("MRXManager.Diagnostic.Run.Title", "System Diagnostic") + Environment.NewLine;
                text += LanguageData.Instance.GetTagFromName("MRXManager.Diagnostic.Run.OperatingSystem", "Operating System ") + GetOSFriendlyName() + "(" + Environment.OSVersion + ")" + Environment.NewLine;
                // This reflects the process, not the OS, so a 32-bit process on 64-bit Windows
                // reports 32.
                int bitsCount = Environment.Is64BitProcess ? 64 : 32;
                text += LanguageData.Instance.GetTagFromName("MRXManager.Diagnostic.Run.BitCount", "Bit Count ") + bitsCount + Environment.NewLine;
                text += LanguageData.Instance.GetTagFromName("MRXManager.Diagnostic.Run.Locale", "Locale ") + System.Globalization.CultureInfo.CurrentUICulture.Name + Environment.NewLine;

                string dataDirectory = Common.FileManagement.GetFolderPath(Common.FileManagement.FolderType.OtherProgramData);

                var VersionFinder = VersionXmlFinder.EnumerateVersionXmlFiles(dataDirectory, recursive: true);
                // The entry assembly's version always comes first, followed by one line per XML
                // file, each formatted as product.major.minor.
                text += string.Join(Environment.NewLine, new Common.CommonData.Version[] { new Common.CommonData.Version(Assembly.GetEntryAssembly()) }.Concat(VersionFinder.Select(file => Common.CommonData.Version.ReadFromXml(file, dataDirectory))).Select(version => String.Join(".", version.product, version.major, version.minor)));

                ExceptionLog.Instance.Write(text);
            }
            catch (Exception e)
            {
                // Any failure discards the partly built text and logs only the exception.
                ExceptionLog.Instance.Write("Diagnostic.Run", e);
            }
        }

        private static string GetOSFriendlyName()
        {
            try
            {
                string result = string.Empty;

                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                // Only the first returned row is used; if the query yields no rows, result stays
                // empty.
                foreach (ManagementObject os in searcher.Get())
                {
                    result = os["Caption"].ToString();
                    break;
                }

                return result;
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("Diagnostic.GetOSFriendlyName", e);
                return String.Empty;
            }
        }
    }
}
