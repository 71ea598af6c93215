using System.ComponentModel.DataAnnotations;

namespace Rentadex.Bellelor.Device.Communication.ErrorCodes
{
    /// <summary>
    /// Defines the error codes of the WinDriver USB driver beneath the locator's USB interface library, as that
    /// library returns them beside its own code (see <see cref="UsbErrorCodes"/>).
    /// </summary>
    public enum WinDriverError : uint
    {
        /// <summary>
        /// No Error
        /// </summary>
        [Display(Name = "No Error")]
        NO_ERROR = 0
    }
}
