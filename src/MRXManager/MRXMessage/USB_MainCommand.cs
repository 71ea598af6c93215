using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;

namespace MRXManager.MRXMessage
{
    /// <summary>
    /// The flash commands of the older 32-bit word messages (FirmwareMessage's flash writes), the
    /// message type in word 2: the FLASH_ command numbers of USBMessage.
    /// </summary>
    public enum USB_MainCommand : uint
    {
        WRITE_SECTOR = USBMessage.FLASH_WRITE,
        START_SECTOR_ERASE = USBMessage.FLASH_SECTOR_ERASE,
        CHECK_SECTOR_ERASE_STATUS = USBMessage.FLASH_SECTOR_ERASE_COMPLETE,
        READ_CRC = USBMessage.FLASH_CRC
    }
}
