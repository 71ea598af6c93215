using System.ComponentModel.DataAnnotations;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// The groups the KML options dialog sorts the descriptor fields into. The display name is the
    /// list view group header, so no two members may share one.
    /// </summary>
    public enum PlacemarkDescriptorDataGroup
    {
        [Display(Name = "Measurement")]
        Measurement,

        [Display(Name = "GPS")]
        Gps,

        [Display(Name = "Mode")]
        Mode,

        [Display(Name = "Signal Strength")]
        SignalStrength,

        [Display(Name = "Directional")]
        Directional,

        [Display(Name = "Alerts & Warnings")]
        AlertsAndWarnings,

        [Display(Name = "Identification")]
        Identification
    }
}
