using Version = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Version;

namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    /// <summary>
    /// One row of the update manager: a product with the version the server offers and the
    /// versions downloaded to and installed on this computer (null when there is none).
    /// </summary>
    internal class Product
    {
        /// <param name="available">The newest version on the server.</param>
        /// <param name="downloaded">The version in the data folder, or null.</param>
        /// <param name="installed">The installed version, or null.</param>
        /// <param name="productType">The product's name, which is also its row's key.</param>
        /// <param name="isInstallableOnPc">
        /// True for the main program, whose setup program installs it; other products (the locator
        /// configuration) are used where they are downloaded to.
        /// </param>
        internal Product(Version available, Version downloaded, Version installed, string productType, bool isInstallableOnPc)
        {
            Available = available;
            Downloaded = downloaded;
            Installed = installed;
            ProductType = productType;
            IsInstallableOnPc = isInstallableOnPc;
        }

        internal Version Available { get; }

        /// <summary>
        /// Set again when a file of the product in the data folder changes (a download).
        /// </summary>
        internal Version Downloaded { get; set; }

        internal Version Installed { get; }

        internal string ProductType { get; }

        internal bool IsInstallableOnPc { get; }
    }
}
