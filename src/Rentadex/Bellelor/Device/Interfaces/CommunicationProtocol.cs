using System.ComponentModel.DataAnnotations;

namespace Rentadex.Bellelor.Device.Interfaces
{
    /// <summary>
    /// An enumeration of the command protocols that may be supported by the RD8000 device.
    /// </summary>
    public enum CommunicationProtocol
    {
        /// <summary>
        /// The Bellelor 8000 command protocol. Legacy.
        /// </summary>
        [Display(Name = "RD8000 (Legacy)")]
        Bellelor8000Legacy,

        /// <summary>
        /// The Bellelor 8000 command protocol.
        /// </summary>
        [Display(Name = "RD8000")]
        Bellelor8000,

        /// <summary>
        /// The Marker command protocol.
        /// </summary>
        [Display(Name = "MRX")]
        BellelorMrx,

        /// <summary>
        /// The RD7200, RD8100 and RD8200 command protocol.
        /// </summary>
        [Display(Name = "RD7200, RD8100 and RD8200")]
        Bellelor7200s8100sAnd8200s,

        /// <summary>
        /// The RD8200 survey grade command protocol.
        /// </summary>
        [Display(Name = "RD8200 SG")]
        Bellelor8200SurveyGrade = 5
    }
}
