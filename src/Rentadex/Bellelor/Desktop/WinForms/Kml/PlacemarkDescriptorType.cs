using System.ComponentModel.DataAnnotations;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// The kind of value a descriptor field holds, shown in the "Type" column of the KML options
    /// dialog. A collection holds one such value for each log of a group.
    /// </summary>
    public enum PlacemarkDescriptorType
    {
        [Display(Name = "Whole Number")]
        WholeNumber,

        [Display(Name = "Percentage")]
        Percentage,

        [Display(Name = "Percentage Collection")]
        PercentageCollection,

        [Display(Name = "Selection")]
        Selection,

        [Display(Name = "Selection Collection")]
        SelectionCollection,

        [Display(Name = "Boolean Collection")]
        BooleanCollection,

        [Display(Name = "Angle")]
        Angle,

        [Display(Name = "Angle Collection")]
        AngleCollection,

        [Display(Name = "Metres")]
        Metres,

        [Display(Name = "Millivolts")]
        Millivolts,

        [Display(Name = "Hertz")]
        Hertz,

        [Display(Name = "Decibels")]
        Decibels,

        [Display(Name = "Degrees Celcius")]
        DegreesCelcius
    }
}
