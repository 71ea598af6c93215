using System.Collections.Generic;
using System.Linq;

namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    /// <summary>
    /// A product with the files of its available version: their paths under the server's file
    /// folder and the local folder they are downloaded to.
    /// </summary>
    internal class SourceableProduct
    {
        internal SourceableProduct(Product product, string localDownloadDirectory, IEnumerable<string> webDownloadFileUrls)
        {
            Product = product;
            LocalDownloadDirectory = localDownloadDirectory;
            WebDownloadFileUrls = webDownloadFileUrls.ToArray();
        }

        internal Product Product { get; }

        internal string LocalDownloadDirectory { get; }

        /// <summary>
        /// The paths of the version's files relative to the server's file folder (the version
        /// record's installer field, split).
        /// </summary>
        internal IEnumerable<string> WebDownloadFileUrls { get; }

        /// <summary>
        /// True when the server offers a newer version than the one downloaded, or, when none is
        /// downloaded, than the one installed.
        /// </summary>
        internal bool IsDownloadable => Product.Available > (Product.Downloaded ?? Product.Installed);

        /// <summary>
        /// True when the product is installed by its setup program and the downloaded version is
        /// newer than the installed one.
        /// </summary>
        internal bool IsInstallable => Product.IsInstallableOnPc && Product.Downloaded > Product.Installed;
    }
}
