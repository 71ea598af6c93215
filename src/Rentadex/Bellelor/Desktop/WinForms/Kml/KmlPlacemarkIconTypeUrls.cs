namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// The address of the icon a KML viewer draws for each placemark icon type. Each setting is
    /// named like the icon's image resource (for example "White_Push_Pin"), so the name chosen in
    /// the KML options dialog looks up its address directly.
    /// </summary>
    public sealed partial class KmlPlacemarkIconTypeUrls
    {
        /// <summary>
        /// The address for the icon whose image resource is named <paramref name="resourceName"/>.
        /// A name with no setting throws <see cref="System.Configuration.SettingsPropertyNotFoundException"/>.
        /// </summary>
        public new string this[string resourceName]
        {
            get
            {
                return (string)base[resourceName];
            }
        }
    }
}
