using Microsoft.Win32;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Xunit;

namespace MRXManager.Tests.Common
{
    /// <summary>
    /// The preferences MRXRegistry keeps under the current user's key (Mono keeps the registry in
    /// files under the home folder).
    /// </summary>
    public class RegistryTests
    {
        [Fact]
        public void AValueWrittenThroughTheRegistryIsReadBack()
        {
            // Windows always has this value; Mono's registry starts empty (stubs/WindowsRegistry).
            using (var international = Registry.CurrentUser.CreateSubKey(@"Control Panel\International"))
            {
                if (international.GetValue("iMeasure") == null)
                {
                    international.SetValue("iMeasure", "0");
                }
            }

            var registry = MRXRegistry.Instance;
            registry.Create();
            string szOriginal = null;
            Assert.True(registry.GetMailServer(ref szOriginal));
            try
            {
                Assert.True(registry.SetMailServer("mail.test.invalid"));

                string szServer = null;
                Assert.True(registry.GetMailServer(ref szServer));
                Assert.Equal("mail.test.invalid", szServer);
            }
            finally
            {
                registry.SetMailServer(szOriginal);
            }
        }
    }
}
