using System;
using System.Reflection;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AccessProtection
{
    /// <summary>
    /// Says which program is running, so the web service interface lets each program call only
    /// the methods meant for it. The program is known by the name of the entry assembly and
    /// cannot be changed while it runs.
    /// </summary>
    public class AccessProtection
    {
        private static AccessProtection mInstance;

        private readonly bool mbMRXManager;
        private readonly bool mbRdManagerOnlineUpdater;

        /// <summary>
        /// Created on first use from the entry assembly of the process.
        /// </summary>
        public static AccessProtection Instance => mInstance ?? (mInstance = new AccessProtection());

        private AccessProtection()
        {
            // The entry assembly is null when the code is hosted by unmanaged code; no program is
            // then recognised and every right is refused.
            string szProgram = Assembly.GetEntryAssembly()?.GetName().Name;

            mbMRXManager = string.Equals(szProgram, "MRXManager", StringComparison.Ordinal);
            mbRdManagerOnlineUpdater = string.Equals(szProgram, "RdManagerOnlineUpdater", StringComparison.Ordinal);
        }

        /// <summary>
        /// True when the running program is MRXManager.
        /// </summary>
        public bool MRXManager => mbMRXManager;

        /// <summary>
        /// True only in the database administrator's tool, which is none of the programs built
        /// from this code, so it is always false here.
        /// </summary>
        public bool MRXDBAdmistrator => false;

        /// <summary>
        /// True when the running program is the RD Manager Online updater.
        /// </summary>
        public bool RdManagerOnlineUpdater => mbRdManagerOnlineUpdater;
    }
}
