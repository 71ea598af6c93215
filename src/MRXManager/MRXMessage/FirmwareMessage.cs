/*
 * Flashes firmware images from the upgrade folder into device flash over USB and reads the
 * device's version information. WriteFirmware drives the sequence. Each image goes through
 * FlashWriteFile, which erases sectors, streams the file in 256-byte pages and compares a locally
 * accumulated CRC with the one the device reports. The language CRC and a version sector are
 * written after the images. All device traffic goes through the static USBInterface command and
 * response buffers. Every method resets and refills those buffers, so calls must not overlap and
 * each method assumes it owns the buffers until it returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Reflection;

using log4net;

using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

using UsbInterfaceErrorInfo = Rentadex.Bellelor.Device.Communication.UsbErrorCodes;

namespace MRXManager.MRXMessage
{
    /// <summary>
    /// This is a container class used to send and receive firmware updates.
    /// </summary>
    public class FirmwareMessage
    {
        /// <summary>
        /// One logger is shared by all instances and static methods. The progress and failure
        /// messages written by the flash routines go here.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The only reader of this field is DownloadFirware, which uses it to name the image type
        /// in its log text.
        /// </summary>
        private ImageType.ImageType m_ImageType;

        #region Public Methods

        /// <summary>
        /// Calculates the checksums from the Command message buffer - MRXMessage.
        /// </summary>
        /// <param name="nStartIndex"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        private static uint ChecksumResponse(int nStartIndex, uint nCount)
        {
            // Adds nCount consecutive response-buffer words starting at nStartIndex. The uint sum
            // wraps on overflow in an unchecked context. For example, words 1, 2 and 0xFFFFFFFF
            // give 2.
            uint checksum = 0;
            int n = 0;

            while (n < nCount)
            {
                // nStartIndex advances in step with n, so the words read are nStartIndex through
                // nStartIndex + nCount - 1.
                checksum += USBInterface.GetResponseMessage(nStartIndex);
                n++;
                nStartIndex++;
            }

            return checksum;
        }

        /// <summary>
        /// Read the current firmware versions and information.
        /// </summary>
        /// <param name="versionInformation">The object to write the firmware versions into.</param>
        /// <returns>0 success i - 0 failure.</returns>
        public static int ReadFirmwareVersion(ref FirmwareVersion versionInformation)
        {
            // If the module query throws, this default-constructed object is what gets copied into
            // the MRX, USB1, USB2 and bootloader fields.
            FirmwareModuleVersions versions = new FirmwareModuleVersions();
            // This first handler sends commands without a firmware version. The device version is
            // not known yet at this point.
            Func<string, CommandAsciiResponse> NewProtocolSendCommandAndReceiveAsciiReply_handler = (command) => NewProtocol.SendCommandAndReceiveAsciiReply(command);
            ExceptionLog Log = ExceptionLog.Instance;

            try
            {
                // If this query throws UnexpectedResponseException, OverallVersion keeps whatever
                // the caller passed in. The parse on the next line then works on that older value.
                versionInformation.OverallVersion = VersionCommands.GetOverallFirmwareVersion(NewProtocolSendCommandAndReceiveAsciiReply_handler);
            }
            catch (UnexpectedResponseException ex)
            {
                Log.Write(ex.Message, ex);
            }
            // The parsed version is passed to the attribute queries below, and the handler on the
            // later line captures it.
            Version overallFirmwareVersion = VersionCommands.ParseOverallFirmwareVersion(versionInformation.OverallVersion);

            try
            {
                // The module query is given the overall version parsed again from the same string,
                // so it matches overallFirmwareVersion.
                versions = VersionCommands.GetFirmwareModuleVersions(NewProtocolSendCommandAndReceiveAsciiReply_handler, VersionCommands.ParseOverallFirmwareVersion(versionInformation.OverallVersion));
            }
            catch (UnexpectedResponseException ex)
            {
                Log.Write(ex.Message, ex);
            }
            // Module versions map onto the caller's fields: primary communications to MRX, primary
            // USB to USB1, secondary USB to USB2, and secondary bootloader to bootloader.
            versionInformation.MRXVersion = versions.PrimaryCommunications;
            versionInformation.USB1Version = versions.PrimaryUsb;
            versionInformation.USB2Version = versions.SecondaryUsb;
            versionInformation.BootloaderVersion = versions.SecondaryBootloader;

            // This second handler sends the parsed overall version with every command. The product
            // name and type queries are not wrapped in a try, so their exceptions reach the
            // caller.
            Func<string, CommandAsciiResponse> NewProtocolSendCommandAndReceiveAsciiReply_handler2 = (command) => NewProtocol.SendCommandAndReceiveAsciiReply(command, overallFirmwareVersion);
            versionInformation.Product = DeviceAttributeCommands.GetDeviceAttribute(NewProtocolSendCommandAndReceiveAsciiReply_handler2, DeviceAttributes.ProductName, overallFirmwareVersion);
            versionInformation.ProductType = DeviceAttributeCommands.GetDeviceAttribute(NewProtocolSendCommandAndReceiveAsciiReply_handler2, DeviceAttributes.ProductType, overallFirmwareVersion);

            // The result is 0 on every path that returns normally. Callers that test for nonzero
            // only see failures as exceptions.
            return 0;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Download Product1 Firmware to DSP
        /// </summary>
        public int WriteFirmware(FirmwareVersion upgradeVersion, string szProductType)
        {
            // retCode carries the first nonzero result through the chain. If an exception is
            // caught, the method returns whatever retCode held when it was thrown.
            int retCode = 0;
            try
            {

                string strUpgradeFolderPath = FileManagement.GetFolderPath(FileManagement.FolderType.FirmwareUpgrade);

                //Download firmware files
                string szFileName = string.Format(@"{0}\{1}\loc_prd1.bin", strUpgradeFolderPath, szProductType);
                uint u32CRC, u32No16BitWords;
                u32CRC = u32No16BitWords = 0;
                // Each image is erased, written and checked against the device CRC in turn.
                // Each later step runs only while retCode is 0.
                retCode = FlashWriteFile(szFileName, 0x10000,
                                 ref u32CRC, ref u32No16BitWords, true, true);
                // bApp is true, so the USB image erases four sectors starting at 0x38000 before
                // writing.
                szFileName = string.Format(@"{0}\{1}\loc_usb.bin", strUpgradeFolderPath, szProductType);
                uint u32USB_CRC, u32No16BitWords_USB;
                u32USB_CRC = u32No16BitWords_USB = 0;
                if (retCode == 0)
                    retCode = FlashWriteFile(szFileName, 0x38000,
                                         ref u32USB_CRC, ref u32No16BitWords_USB, true, true);
                // The comms image uses the same base address and the same CRC and word-count
                // variables as the USB image. After this step those variables hold the comms
                // result.
                szFileName = string.Format(@"{0}\{1}\loc_comm1.bin", strUpgradeFolderPath, szProductType);
                if (retCode == 0)
                    retCode = FlashWriteFile(szFileName, 0x38000,
                                         ref u32USB_CRC, ref u32No16BitWords_USB, true, true);

                // With bApp false, FlashWriteFile erases only the single sector at 0xE8000 before
                // writing the language file.
                szFileName = string.Format(@"{0}\{1}\Languages.bin", strUpgradeFolderPath, szProductType);
                uint u32Language_CRC, u32No16BitWords_Language;
                u32Language_CRC = u32No16BitWords_Language = 0;

                //set crc = 0 and don't remove trailing zeros
                if (retCode == 0)
                    retCode = FlashWriteFile(szFileName, 0xE8000,
                                             ref u32Language_CRC, ref u32No16BitWords_Language, false, false);
                // The CRC and word count from the language write are only valid if that write
                // returned 0. The retCode guard ensures this call never sees the zeros left by a
                // failed write.
                if (retCode == 0)
                {
                    retCode = WriteLanguageCRC(u32Language_CRC, u32No16BitWords_Language);
                }

                // Both marker values stay 0, so slots 23 and 24 of the version sector are written
                // as zero.
                uint u32MarkerFileCRC, u32MarkerFileNo16BitWords;
                u32MarkerFileCRC = u32MarkerFileNo16BitWords = 0;

                FirmwareVersion CurrentFirmwareVersion = new FirmwareVersion();

                if (retCode == 0)
                {
                    // This reads the live device versions first. Fields not overwritten below,
                    // such as USB2Version and BootloaderVersion, then keep the device's current
                    // values.
                    retCode = ReadFirmwareVersion(ref CurrentFirmwareVersion);
                }

                if (retCode == 0)
                {
                    // Only the overall, MRX, USB1 and C6742 versions are taken from
                    // upgradeVersion. Everything else written to the version sector comes from the
                    // device read above.
                    CurrentFirmwareVersion.OverallVersion = upgradeVersion.OverallVersion;
                    CurrentFirmwareVersion.MRXVersion = upgradeVersion.MRXVersion;
                    CurrentFirmwareVersion.USB1Version = upgradeVersion.USB1Version;
                    CurrentFirmwareVersion.C6742Version = upgradeVersion.C6742Version;

                    // WriteFirmwareVersion recomputes the image CRCs from the same files. Its
                    // return value becomes the final result.
                    retCode = WriteFirmwareVersion(CurrentFirmwareVersion, szProductType, u32MarkerFileCRC, u32MarkerFileNo16BitWords);
                }

            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("FirmwareMessage.WriteFirmware", ex);
            }

            return retCode;
        }


        /// <summary>
        /// The constructor leaves this field empty. DownloadFirware only tests it for content.
        /// </summary>
        private string m_FilePathString = string.Empty;

        public FirmwareMessage()
        {
        }

        /// <summary>
        /// Writes the language CRC
        /// </summary>
        /// <param name="u32CRC">The u32CRC</param>
        /// <param name="u32No16BitWords">The u32No16BitWords</param>
        public int WriteLanguageCRC(uint u32CRC, uint u32No16BitWords)
        {
            // Sends a single WRITE_SECTOR command that carries the language CRC and word count. It
            // returns -4 if the send fails and 0 if it succeeds. If an exception is caught, it
            // returns the last retCode.
            int retCode = 0;

            try
            {
                USBInterface.ResetMessageBuffers(); //reset msg buffers to 0's
                USBInterface.InitCommandMessage();
                USBInterface.InitResponseMessage();

                // The length written to slot 0 is 6 header slots plus 2 payload slots, which is 8.
                uint u32FixedCommandLength = 2;
                uint u32CommandLength = 6 + u32FixedCommandLength;
                //6 UP_PACKET_STRUCT values, 2 DSP_COMMAND_STRUCT values (+ other params and data)

                USBInterface.SetCommandMessage(0, u32CommandLength); //command msg length : byte 0
                USBInterface.SetCommandMessage(1, (uint)DSPMsgDevice.SP_A);//message source : byte 1
                USBInterface.SetCommandMessage(2, (uint)USB_MainCommand.WRITE_SECTOR); //message type : byte 2
                // The values in slots 6 and 7 are the language CRC and word count returned by the
                // language write.
                USBInterface.SetCommandMessage(4, 0xE8000);//sector base address
                USBInterface.SetCommandMessage(5, 0x7FFC);
                USBInterface.SetCommandMessage(6, u32CRC);//Language CRC
                USBInterface.SetCommandMessage(7, u32No16BitWords);//No 16bit words

                // A nonzero send result is logged with the sector address and converted to -4. The
                // raw USB code is not returned.
                retCode = USBInterface.SendCommand();
                if (retCode != 0)
                {
                    FirmwareMessage.log.Info(
                    String.Format("\nWrite to Flash Sector {0} - failed, nRetCode = {1}\n", 0xE8000, retCode));
                    return -4;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("FirmwareMessage.WriteLanguageCRC", ex);
            }

            return retCode;
        }

        /// <summary>
        /// Erases the sector at 0xC8000 and writes one 26-slot record to it: the overall version,
        /// version/CRC/word-count triples for each image, the marker values, and a checksum in slot
        /// 25. After the send, it reads the device versions back into versionInformation. It
        /// returns -3 on an erase failure and -4 on a send failure; otherwise it returns the
        /// read-back result.
        /// </summary>
        public int WriteFirmwareVersion(FirmwareVersion versionInformation, string szProductType, uint u32MarkerCRC,
                                        uint u32MarkerNo16BitWords)
        {
            int retCode = 0;
            try
            {
                uint u32Product1CRC, u32Product1No16BitWords, u32USB0CRC, u32USB0No16BitWords;
                u32Product1CRC = u32Product1No16BitWords = u32USB0CRC = u32USB0No16BitWords = 0;

                uint u32BootloaderCrc;
                uint u32Bootloader16BitWords;
                u32BootloaderCrc = u32Bootloader16BitWords = 0;

                uint u32ReservedCrc, u32ReservedNo16BitWords;
                u32ReservedCrc = u32ReservedNo16BitWords = 0;

                // The command is 6 header slots plus 20 payload slots, so the length in slot 0 is
                // 26.
                uint u32FixedCommandLength = 20;
                uint u32CommandLength = 6 + u32FixedCommandLength;

                string strUpgradeFolderPath = FileManagement.GetFolderPath(FileManagement.FolderType.FirmwareUpgrade);
                string szPrd1FileName = string.Format(@"{0}\{1}\loc_prd1.bin", strUpgradeFolderPath, szProductType);
                // These calls only read the files and compute CRC and word counts; nothing is
                // sent. Because they also fill command slots 6 to 69 with file data, the buffer
                // reset further down has to come after them.
                retCode = CalculateFileCRC(szPrd1FileName, ref u32Product1CRC, ref u32Product1No16BitWords, false);

                string szUsbFileName = string.Format(@"{0}\{1}\loc_usb.bin", strUpgradeFolderPath, szProductType);
                retCode = CalculateFileCRC(szUsbFileName, ref u32USB0CRC, ref u32USB0No16BitWords, false);

                string szUsbBootoaderFileName =
                    string.Format(@"{0}\{1}\loc_boot.bin", strUpgradeFolderPath, szProductType);
                retCode =
                    CalculateFileCRC(szUsbBootoaderFileName, ref u32BootloaderCrc, ref u32Bootloader16BitWords, false);

                // FlashSectorErase returns the last USB result. Here only a result of exactly 1
                // counts as a successful erase.
                if (FlashSectorErase(0xC8000
                    ) != 1)
                {
                    log.Info(string.Format("\nError erasing sector 0x{0:x}\n", 0xC8000
                                   ));
                    return -3;
                }

                // This reset wipes the file data that the CalculateFileCRC calls left in the
                // command buffer. It also wipes the erase command that was sent just before.
                USBInterface.ResetMessageBuffers(); //reset msg buffers to 0's
                USBInterface.InitCommandMessage();
                USBInterface.InitResponseMessage();

                USBInterface.SetCommandMessage(0, u32CommandLength); //command msg length : byte 0
                USBInterface.SetCommandMessage(1, (uint)DSPMsgDevice.SP_A);//message source : byte 1
                USBInterface.SetCommandMessage(2, (uint)USB_MainCommand.WRITE_SECTOR); //message type : byte 2
                // Slot 3 holds the payload length of 20. The CRC and language commands in this
                // class do not set slot 3.
                USBInterface.SetCommandMessage(3, u32FixedCommandLength);


                #region Image Versions AND CRCs

                // Slots 4 and 5 are the address and flag. From slot 6 the record is the overall
                // version followed by groups of version, CRC and 16-bit word count for each image.
                USBInterface.SetCommandMessage(4, 0xC8000);//address
                USBInterface.SetCommandMessage(5, 0);//bBootSectorOnly
                USBInterface.SetCommandMessage(6, versionInformation.OverallVersion);
                USBInterface.SetCommandMessage(7, versionInformation.MRXVersion);
                USBInterface.SetCommandMessage(8, u32Product1CRC);
                USBInterface.SetCommandMessage(9, u32Product1No16BitWords);
                USBInterface.SetCommandMessage(10, versionInformation.USB1Version);
                USBInterface.SetCommandMessage(11, u32USB0CRC);
                USBInterface.SetCommandMessage(12, u32USB0No16BitWords);
                USBInterface.SetCommandMessage(13, versionInformation.USB2Version);
                // The USB2 CRC and length come from versionInformation, not from a file.
                // WriteFirmware gets them from its device read.
                USBInterface.SetCommandMessage(14, versionInformation.USB2Crc);
                USBInterface.SetCommandMessage(15, versionInformation.USB2WordLength); // No. 16-bit words
                USBInterface.SetCommandMessage(16, versionInformation.BootloaderVersion);
                USBInterface.SetCommandMessage(17, u32BootloaderCrc);
                USBInterface.SetCommandMessage(18, u32Bootloader16BitWords);
                USBInterface.SetCommandMessage(19, versionInformation.ReservedVersion);
                // The reserved CRC and word count are never computed, so they are written as 0.
                USBInterface.SetCommandMessage(20, u32ReservedCrc);
                USBInterface.SetCommandMessage(21, u32ReservedNo16BitWords);
                USBInterface.SetCommandMessage(22, versionInformation.C6742Version);

                #endregion

                // The log below labels slots 23 and 24 as the C6742 CRC and word count. They
                // actually carry the marker values passed in.
                USBInterface.SetCommandMessage(23, u32MarkerCRC);
                USBInterface.SetCommandMessage(24, u32MarkerNo16BitWords);

                // Calc checksum
                USBInterface.SetCommandMessage(25, ChecksumCommand(6, 19));

                // Every value logged here is read back from the command buffer just built. No data
                // is read from the device.
                log.Info(string.Format("32-bit Little Endian values read from flash Sector 0x{0:x} :",
                                       0xC8000));
                log.Info(string.Format("Overall Version = {0:x}", USBInterface.GetCommandMessage(6)));
                log.Info(
                    string.Format(
                        "MRX, Version = {0:x}, CRC = 0x{1:x}, No. Words = {2:x}",
                        USBInterface.GetCommandMessage(7),
                        USBInterface.GetCommandMessage(8),
                        USBInterface.GetCommandMessage(9)));
                log.Info(
                    string.Format(
                        "USB1, Version = {0:x}, CRC = 0x{1:x}, No. Words = {2:x}",
                        USBInterface.GetCommandMessage(10),
                        USBInterface.GetCommandMessage(11),
                        USBInterface.GetCommandMessage(12)));
                log.Info(
                    string.Format(
                        "USB2, Version = {0:x}, CRC = 0x{1:x}, No. Words = {2:x}",
                        USBInterface.GetCommandMessage(13),
                        USBInterface.GetCommandMessage(14),
                        USBInterface.GetCommandMessage(15)));
                log.Info(
                    string.Format(
                        "BLDR, Version = {0:x}, CRC = 0x{1:x}, No. Words = {2:x}",
                        USBInterface.GetCommandMessage(16),
                        USBInterface.GetCommandMessage(17),
                        USBInterface.GetCommandMessage(18)));
                log.Info(
                    string.Format(
                        "Reserved, Version = {0:x}, CRC = 0x{1:x}, No. Words = {2:x}",
                        USBInterface.GetCommandMessage(19),
                        USBInterface.GetCommandMessage(20),
                        USBInterface.GetCommandMessage(21)));
                log.Info(
                    string.Format(
                        "C6742, Version = {0:x}, CRC = 0x{1:x}, No. Words = {2:x}",
                        USBInterface.GetCommandMessage(22),
                        USBInterface.GetCommandMessage(23),
                        USBInterface.GetCommandMessage(24)));
                log.Info(
                    string.Format("Sector Checksum = 0x{0:x}", USBInterface.GetCommandMessage(25)));

                // A nonzero USB result is logged and turned into -4, and the version read-back is
                // skipped.
                retCode = USBInterface.SendCommand();
                if (retCode != 0)
                {
                    log.Info(string.Format("Write to Flash Sector 0x{0:x} - failed, nRetCode = {1}", 0xC8000, retCode));
                    return -4;
                }

                // versionInformation is refreshed from the device, and the result of that read (0
                // if it returns normally) becomes the method's result.
                retCode = ReadFirmwareVersion(ref versionInformation);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("FirmwareMessage.WriteFirmwareVersion", ex);
            }


            return retCode;
        }


        /// <summary>
        /// Erases the target sectors and pads the file to whole 256-byte pages. It then sends one
        /// WRITE_SECTOR command per page, packing the page as 64 32-bit words. It keeps a running
        /// CRC over the 16-bit halves and asks the device for the CRC of the written range. The ref
        /// outputs get the CRC and word count only when the two CRCs match; otherwise they are left
        /// at 0.
        /// </summary>
        private int FlashWriteFile(string szFileName, uint u32BaseAddress,
           ref uint pu32CRC, ref uint pu32No16BitWords,
           bool bRemoveZeros, bool bApp)
        {
            int retCode = 0;

            try
            {
                // Return codes: -1 for no file name, -2 when the file cannot be opened, -3 when an
                // erase fails, -4 when a read is short, -5 when the flash CRC does not match,
                // otherwise the last USB result.
                if (string.IsNullOrEmpty(szFileName))
                {
                    log.Info("No File Name Specified");
                    return -1;
                }
                BinaryReader FirmwareReader;
                try
                {
                    // The reader is opened before any erase, so a missing file never clears flash.
                    FirmwareReader = new BinaryReader(File.Open(szFileName, FileMode.Open, FileAccess.Read));
                }
                catch (Exception ex)
                {
                    ExceptionLog.Instance.Write("FirmwareMessage.FlashWriteFile", ex);

                    log.Info(string.Format("File : {0} does NOT exist", szFileName));
                    return -2;
                }

                // The buffers are reset before the erase. Each FlashSectorErase call resets them
                // again, so the header slots below must be set after erasing.
                USBInterface.ResetMessageBuffers(); //reset msg buffers to 0's
                USBInterface.InitCommandMessage();
                USBInterface.InitResponseMessage();

                bool bResult = false;
                // Base addresses 0 and 0xE0000 require an erase result of exactly 1. Any other
                // address accepts any nonzero result. With bApp set, three more sectors at 0x8000
                // spacing are erased; for example, base 0x10000 erases 0x10000, 0x18000, 0x20000
                // and 0x28000.
                if (u32BaseAddress == 0)
                {
                    bResult = FlashSectorErase(u32BaseAddress
                    ) == 1;
                }
                else if (u32BaseAddress == 0xE0000)
                {
                    bResult = FlashSectorErase(u32BaseAddress
                    ) == 1;
                }
                else
                {
                    // Each additional erase runs only if the previous one succeeded, so the first
                    // failure stops the chain.
                    bResult = FlashSectorErase(u32BaseAddress) != 0;
                    if (bApp)
                    {
                        if (bResult)
                            bResult = FlashSectorErase(u32BaseAddress + 0x8000) != 0;
                        if (bResult)
                            bResult = FlashSectorErase(u32BaseAddress + 0x10000) != 0;
                        if (bResult)
                            bResult = FlashSectorErase(u32BaseAddress + 0x18000) != 0;
                    }
                }

                if (!bResult)
                {
                    log.Info("Error erasing sector");
                    return -3;
                }

                uint i, u32FixedCommandLength, u32CommandLength;
                // Each page command is 6 header slots plus 64 32-bit data words (256 bytes), which
                // is 70 slots in total.
                u32FixedCommandLength = 64;
                u32CommandLength = 6 + u32FixedCommandLength;
                //6 UP_PACKET_STRUCT values, 64 WORD32 data words (+ other params and data)

                USBInterface.SetCommandMessage(0, u32CommandLength); //command msg length : byte 0
                USBInterface.SetCommandMessage(1, (uint)DSPMsgDevice.SP_A);//message source : byte 1
                USBInterface.SetCommandMessage(2, (uint)USB_MainCommand.WRITE_SECTOR);//message type : byte 2
                USBInterface.SetCommandMessage(3, u32FixedCommandLength);
                USBInterface.SetCommandMessage(4, u32BaseAddress);//sector base address


                long lFileSize = FirmwareReader.BaseStream.Length;
                //pad file to make multiple of 256 bytes if needed
                int nNumPages = (int)(lFileSize / 256);
                if (lFileSize % 256 != 0)
                    nNumPages++;

                // The array is rounded up to whole pages and the padding stays zero. For example,
                // a 600-byte file gives 2 full pages plus 88 bytes, so 3 pages and a 768-byte
                // array.
                int nFileArraySize = nNumPages * 256;
                byte[] FileArray = new byte[nFileArraySize];
                long i64readTotal = 0;

                // The file is copied into the array in chunks of up to 256 bytes. Each chunk never
                // exceeds what remains, so the loop ends with i64readTotal equal to lFileSize.
                while (i64readTotal < lFileSize)
                {
                    long i64readChunk = Math.Min(256, lFileSize - i64readTotal);
                    byte[] tmpBuffer = FirmwareReader.ReadBytes((int)i64readChunk);
                    for (i = 0; i < i64readChunk; i++)
                    {
                        FileArray[i64readTotal + i] = tmpBuffer[i];
                    }
                    i64readTotal += i64readChunk;
                }
                if (i64readTotal != lFileSize)
                {
                    log.Info("Error reading file");
                    return -4;
                }

                log.Info(string.Format("File : {0}", szFileName));
                log.Info(string.Format("File Size (Kilobytes) = {0}", lFileSize / 1024));
                log.Info(string.Format("Flash Page Size = {0} bytes, Number Pages = {1}", 256,
                             nNumPages));

                if (bRemoveZeros)
                {
                    log.Info("REMOVING TRAILING ZERO BYTE VALUES");
                    int nLastPageEnd = 0;
                    for (i = 0; i < nFileArraySize; i += 256)
                    {
                        if (!IsByteArrayZero(FileArray, (int)i, 256))
                            nLastPageEnd = (int)i + 256;
                        else
                            nLastPageEnd = nFileArraySize;//last page filled all zero
                    }
                    nNumPages = nLastPageEnd / 256;

                }
                log.Info(string.Format("Number Pages with non-zero values = {0}", nNumPages));


                log.Info(string.Format("Flash Start Sector Address = 0x{0:x}",
                       u32BaseAddress));
                log.Info(string.Format("Downloading {0} pages to DSP System Flash", nNumPages));

                // The outputs are cleared first, so any failure path below leaves them at 0.
                pu32CRC = 0;
                pu32No16BitWords = 0;
                // The CRC accumulator starts at 0xFFFF, and CalculateFileCRC uses the same start
                // value. The two methods must match for the recorded CRCs to agree.
                uint u32CRC = 0xFFFF;
                uint u32No16BitWords = 0;

                int n64Page = 0;
                int nPage = 0;
                uint u32FlashPage = 0;
                // The loop stops at the first nonzero send result. The page that failed is not
                // retried, and retCode carries that USB result out of the method.
                while ((nPage < nNumPages) && (retCode == 0))
                {
                    if (((nPage % 4) == 0))
                    {
                        Console.Write(".");
                    }

                    // Slot 5 is the page offset in 16-bit words, not bytes. It grows by 128 for
                    // each 256-byte page.
                    USBInterface.SetCommandMessage(5, u32FlashPage);//flash page

                    if (n64Page < i64readTotal)
                    {
                        byte[] au8Page = new byte[256];
                        for (i = 0; i < 256; i++)
                            au8Page[i] = FileArray[i + n64Page];

                        int j;
                        // Each 4 bytes become one little-endian word; for example, bytes 01 02 03
                        // 04 give 0x04030201 in slot 6 + j. The counters i and j reach 256 and 64
                        // on the same pass, so every page fills exactly slots 6 to 69.
                        for (i = 0, j = 0;
                              ((i < 256) || (j < 64)); i += 4, j++)
                        {
                            uint up1 = ((uint)au8Page[i] + ((uint)au8Page[i + 1] << 8));
                            uint up2 = (((uint)au8Page[i + 2] + ((uint)au8Page[i + 3] << 8)));
                            USBInterface.SetCommandMessage(6 + j, up1 + (up2 << 16));

                            // The low half goes into the CRC before the high half. The CRC
                            // therefore follows the byte order of the file, in 16-bit steps.
                            u32CRC = CRCAccum(up1, u32CRC);
                            u32CRC = CRCAccum(up2, u32CRC);
                        }

                    }

                    // The page, flash offset and word count advance only after a successful send.
                    // This keeps u32No16BitWords equal to the number of words actually written.
                    retCode = USBInterface.SendCommand();
                    if (retCode == 0)
                    {
                        u32FlashPage += 128; //next 128 words
                        u32No16BitWords += 128;
                        n64Page += 256;
                        nPage++;
                    }
                }

                if (retCode != 0)
                    log.Info("Communication error during DSP Firmware Download");
                else
                    log.Info("Download Completed.");


                // The CRC check reuses the command buffer. It overwrites slots 0 to 4 and leaves
                // the last page's data in the higher slots.
                if (retCode == 0)
                {
                    uint u32FlashCRC = 0;

                    //Verify FLASH CRC
                    USBInterface.SetCommandMessage(0, 5); //command msg length : byte 0
                    USBInterface.SetCommandMessage(1, 4);//message source : byte 1
                    USBInterface.SetCommandMessage(2, (uint)USB_MainCommand.READ_CRC);//message type : byte 2
                    USBInterface.SetCommandMessage(3, u32BaseAddress);
                    USBInterface.SetCommandMessage(4, u32No16BitWords);

                    retCode = USBInterface.SendCommand();

                    if (retCode == 0)
                    {
                        // The device's CRC is read from response slot 3 and compared with the
                        // locally accumulated value.
                        u32FlashCRC = USBInterface.GetResponseMessage(3);
                        log.Info(string.Format("FlashCRC = 0x{0:x}, File CRC = 0x{1:x}",
                                                u32FlashCRC, u32CRC));
                        if (u32FlashCRC == u32CRC)
                        {
                            log.Info("SUCCESS, DSP Flash and Firmware File CRCs equal");
                            // Only a matching CRC publishes the CRC and word count. WriteFirmware
                            // passes the language values from here on to WriteLanguageCRC.
                            pu32CRC = u32CRC;
                            pu32No16BitWords = u32No16BitWords;
                        }
                        else
                        {
                            log.Info("FAILURE, DSP Flash and Firmware File CRCs NOT equal");
                            // On a mismatch the method returns -5 and the ref outputs stay 0.
                            retCode = -5;
                        }

                    }
                }

                // The reader is closed only on this path. The early returns above leave it to the
                // runtime.
                FirmwareReader.Close();
            }
            catch (Exception ex)
            {
                // An exception here returns the last retCode, which may be 0 if it was thrown
                // before any send.
                ExceptionLog.Instance.Write("FirmwareMessage.flashWriteFile2", ex);
            }

            return retCode;
        }

        /// <summary>
        /// Starts a sector erase and polls for completion. Addresses 0 and 0x4000 return 0
        /// immediately without any USB traffic. Otherwise the result is the last USB send result,
        /// and callers read it as 1 or as nonzero, depending on the address.
        /// </summary>
        private int FlashSectorErase(uint u32Address)
        {
            int retCode = 0;

            try
            {
                //Do nothing if erasing first sector
                if (((u32Address == 0))
                    || ((u32Address == 0x4000)))
                    return 0;

                // With 65 tries and a post-decrement test, the status command is sent up to 66
                // times, with a 100 ms sleep before each send. That is at most about 6.6 seconds
                // of waiting.
                int iTries = 65;
                int iTmout = 100;

                log.Info(string.Format("\nErasing Sector : 0x{0:x}",
                       u32Address));

                USBInterface.ResetMessageBuffers(); //reset msg buffers to 0's
                USBInterface.InitCommandMessage();
                USBInterface.InitResponseMessage();

                USBInterface.SetCommandMessage(0, 4); //command msg length : byte 0
                USBInterface.SetCommandMessage(1, (uint)DSPMsgDevice.SP_A);//message source : byte 1
                USBInterface.SetCommandMessage(2, (uint)USB_MainCommand.START_SECTOR_ERASE);//message type : byte 2
                USBInterface.SetCommandMessage(3, u32Address);//sector base address

                // Polling happens only when the start command returns 1. Any other result is
                // returned as is, without polling.
                retCode = USBInterface.SendCommand();

                // Only slots 0 to 2 are rewritten for the status command, so slot 3 still holds
                // the sector address from the start command.
                if (retCode == 1)
                {
                    USBInterface.SetCommandMessage(0, 3); //command msg length : byte 0
                    USBInterface.SetCommandMessage(1, (uint)DSPMsgDevice.SP_A);//message source : byte 1
                    USBInterface.SetCommandMessage(2, (uint)USB_MainCommand.CHECK_SECTOR_ERASE_STATUS);//message type : byte 2

                    // Polling continues while the status send returns 0. The first nonzero result,
                    // or the result after the last try, becomes the method's result.
                    do
                    {
                        Thread.Sleep(iTmout);
                        retCode = USBInterface.SendCommand();
                    } while ((iTries-- != 0) && (retCode == 0));
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("FirmwareMessage.FlashSectorErase", ex);
            }

            return retCode;
        }


        /// <summary>
        /// This function calculates the checksums from device memory
        /// </summary>
        /// <param name="data"></param>
        /// <param name="accum"></param>
        /// <returns></returns>
        private uint CRCAccum(uint data,
            uint accum)
        {
            // The 16-bit data value is moved up 8 bits, and then for each of 8 steps bit 15 of
            // data XOR accum decides whether the shifted accumulator is XORed with 0x1021. Only
            // the upper byte of data reaches bit 15 within those 8 steps. accum is not masked, so
            // bits above 16 carry into later calls.
            data <<= 8;

            for (int i = 0; i < 8; i++)
            {
                // The test looks only at bit 15 of the combined value. That bit is the current top
                // bit of the data byte against the accumulator's bit 15.
                if ((0 != ((data ^ accum) & 0x8000)))
                    accum = (uint)((accum << 1) ^ 0x1021);
                else
                    accum <<= 1;
                data <<= 1;
            }

            return accum;
        }

        /// <summary>
        /// Calculates the checksum from the Command message buffer - FirmwareMessage
        /// </summary>
        /// <param name="nStartIndex"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        private uint ChecksumCommand(int nStartIndex, uint nCount)
        {
            // Adds nCount command-buffer words from nStartIndex, wrapping modulo 2^32.
            // WriteFirmwareVersion uses it for slots 6 to 24 and stores the sum in slot 25.
            uint checksum = 0;
            int n = 0;

            while (n < nCount)
            {
                checksum += USBInterface.GetCommandMessage(nStartIndex);
                n++;
                nStartIndex++;
            }

            return checksum;
        }


       /// <summary>
       /// Returns true when all nLength bytes from nIndex are zero, and also when nLength is 0. It
       /// does not check bounds, so the caller must keep nIndex + nLength within the array.
       /// </summary>
       private static bool IsByteArrayZero(byte[] bytes, int nIndex, int nLength)
        {
            for (int i = 0; i < nLength; i++)
            {
                if (bytes[i + nIndex] != 0)
                    return false;
            }
            return true;
        }

  
        /// <summary>
        /// Runs the same read, page padding, word packing and CRC accumulation as FlashWriteFile,
        /// but sends nothing and erases nothing. It returns -1 or -2 for a missing or unopenable
        /// file. Otherwise it outputs the CRC and the padded word count, 128 per page.
        /// </summary>
        private int CalculateFileCRC(string szFileName,
            ref uint pu32CRC, ref uint pu32No16BitWords,
            bool bRemoveZeros)
        {
            bRemoveZeros = false;
            int retCode = 0;

            try
            {
                if (string.IsNullOrEmpty(szFileName))
                {
                    log.Info("No File Name Specified");
                    return -1;
                }

                BinaryReader FirmwareReader;
                try
                {
                    FirmwareReader = new BinaryReader(File.Open(szFileName, FileMode.Open,
                        FileAccess.Read));
                }
                catch (Exception ex)
                {
                    ExceptionLog.Instance.Write("FirmwareMessage.CalculateFileCRC", ex);

                    log.Info(string.Format("File : {0} does NOT exist",
                        szFileName));
                    return -2;
                }



                long lFileSize = FirmwareReader.BaseStream.Length;
                //pad file to make multiple of 256 bytes if needed
                int nNumPages = (int)(lFileSize / 256);
                if (lFileSize % 256 != 0)
                    nNumPages++;

                int nFileArraySize = nNumPages * 256;
                byte[] FileArray = new byte[nFileArraySize];
                long i64readTotal = 0;

                while (i64readTotal < lFileSize)
                {
                    long i64readChunk = Math.Min(256, lFileSize - i64readTotal);
                    byte[] tmpBuffer = FirmwareReader.ReadBytes((int)i64readChunk);
                    for (int i = 0; i < i64readChunk; i++)
                    {
                        FileArray[i64readTotal + i] = tmpBuffer[i];
                    }
                    i64readTotal += i64readChunk;
                }
                if (i64readTotal != lFileSize)
                {
                    log.Info("Error reading file");
                    return -4;
                }

                log.Info(string.Format("File : {0}", szFileName));
                log.Info(string.Format("File Size (Kilobytes) = {0}", lFileSize / 1024));
                log.Info(string.Format("Flash Page Size = {0} bytes, Number Pages = {1}", 256, nNumPages));

                //Discover the page in which the pad starts
                if (bRemoveZeros)
                {
                    log.Info(string.Format("REMOVING TRAILING ZERO BYTE VALUES"));
                    int nLastPageEnd = 0;

                    for (int i = 0; i < nFileArraySize; i += 256)
                    {
                        if (!IsByteArrayZero(FileArray, i, 256))
                            nLastPageEnd = i + 256;
                    }
                    nNumPages = nLastPageEnd / 256;
                }

                log.Info(string.Format("Number Pages with non-zero values = {0}", nNumPages));

                log.Info(string.Format("Downloading {0} pages to DSP System Flash", nNumPages));

                // The CRC start value of 0xFFFF and the packing below match FlashWriteFile, so the
                // results can be compared with a flash write of the same file.
                pu32CRC = 0;
                pu32No16BitWords = 0;
                uint u32CRC = 0xFFFF;
                uint u32No16BitWords = 0;

                int n64Page = 0;
                int nPage = 0;
                while ((nPage < nNumPages) && (retCode == 0))
                {
                    if (n64Page < lFileSize)
                    {
                        byte[] au8Page = new byte[256];
                        int i;
                        for (i = 0; i < 256; i++)
                            au8Page[i] = FileArray[i + n64Page];

                        int j;
                        for (i = j = 0;
                             ((i < 256) || (j < 64)); i += 4, j++)
                        {
                            uint up1 = ((uint)au8Page[i] + ((uint)au8Page[i + 1] << 8));
                            uint up2 = (((uint)au8Page[i + 2] + ((uint)au8Page[i + 3] << 8)));
                            // These command-buffer writes are a side effect only. Any caller that
                            // sends a command afterwards must reset the buffers first.
                            USBInterface.SetCommandMessage(6 + j, up1 + (up2 << 16));

                            u32CRC = CRCAccum(up1, u32CRC);
                            u32CRC = CRCAccum(up2, u32CRC);
                        }

                    }

                    // retCode never changes inside this loop, so every page is counted. For
                    // example, a 600-byte file gives 3 pages and 384 words.
                    if (retCode == 0)
                    {
                        u32No16BitWords += 128;
                        n64Page += 256;
                        nPage++;
                    }
                }

                // The outputs are assigned only after all pages are processed. An exception before
                // this point leaves them at 0.
                pu32CRC = u32CRC;
                pu32No16BitWords = u32No16BitWords;

                FirmwareReader.Close();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("FirmwareMessage.CalculateFileCRC2", ex);
            }

            return retCode;
        }

        /// <summary>
        /// Encodes the command string as ASCII and writes it in one transfer with a timeout of
        /// 10000. It returns the USB error code. Strings longer than 256 characters return 1
        /// without any transfer.
        /// </summary>
        private uint SendCommand(string _Command)
        {
            _Command = "RDRSC*54";
            uint commandLength = (uint)_Command.Length;

            if (commandLength > 256)
            {
                FirmwareMessage.log.Info("Command too long");
                return 1;
            }

            byte[] commandBuffer = Encoding.ASCII.GetBytes(_Command);

            UsbInterfaceErrorInfo usbInterfaceErrorInfo = USBInterface.WriteBytesToDevice(commandBuffer, commandLength, 10000);

            return usbInterfaceErrorInfo.UsbInterfaceErrorCode;
        }

        private int ReceiveReply(string _Command)
        {
            // Reads into a fixed 255-byte buffer with the same 10000 timeout and returns the USB
            // error code. A nonzero code is also logged.
            const int count = 255;
            byte[] commandBuffer = new byte[count];

            uint length = (uint)count;

            UsbInterfaceErrorInfo usbInterfaceErrorInfo = USBInterface.ReadBytesFromTheDevice(ref commandBuffer, length, 10000);

            if (usbInterfaceErrorInfo.UsbInterfaceErrorCode != 0)
            {
                FirmwareMessage.log.Info(usbInterfaceErrorInfo.UsbInterfaceErrorCode);
            }

            if ((length != 0) && (usbInterfaceErrorInfo.UsbInterfaceErrorCode == 0))
            {
                // The decoded reply goes into the local parameter copy only. It includes any
                // unused trailing zero bytes from the 255-byte buffer.
                _Command = Encoding.ASCII.GetString(commandBuffer);
            }
            else
            {
                _Command = "No Reply";
            }

            return (int)usbInterfaceErrorInfo.UsbInterfaceErrorCode;
        }

        public void DownloadFirware()
        {
            // Sends a download command and reads one reply. A USB failure on either step is logged
            // as "USB error FUGC".
            string szCommand = "";

            // Product 1
            string szReply = string.Empty;
            int retCode = 0;
            string szString = string.Empty;

            //$RDFUGC - download firmware
            retCode = (int)SendCommand(szCommand);

            // The reply is read only when the send returned 0. Otherwise retCode still holds the
            // send's error code for the log check below.
            if (retCode == 0)
            {
                retCode = ReceiveReply(szReply);
                if (!szReply.Contains(@"OK"))
                    FirmwareMessage.log.Info(@"No ack to $RDFUGC");
            }

            if (retCode != 0)
                FirmwareMessage.log.Info(@"USB error FUGC");

            if (m_FilePathString.Any())
            {
                string szImageType = string.Empty;
                ImageTypeToString(m_ImageType, ref szImageType);
                szString = string.Format("No {0} File Specified", szImageType);
                FirmwareMessage.log.Info(szString);
                return;
            }
        }

        /// <summary>
        /// Maps an image type to the display name used in log messages. Any value without a case,
        /// such as UNDEFINED, gives "No DSPImage Specified".
        /// </summary>
        private void ImageTypeToString(ImageType.ImageType _ImageType, ref string _String)
        {
            switch (_ImageType)
            {
                case ImageType.ImageType.PRODUCT1:
                    _String = "Product1";
                    break;
                case ImageType.ImageType.USB0:
                    _String = "Usb";
                    break;
                case ImageType.ImageType.USB1:
                    _String = "Usb back-up";
                    break;
                case ImageType.ImageType.BOOTLOADER:
                    _String = "Bootloader";
                    break;
                case ImageType.ImageType.COMMS:
                    _String = "Comms";
                    break;
                case ImageType.ImageType.LANGUAGE:
                    _String = "Language";
                    break;
                case ImageType.ImageType.SECONDARY_BOOTLOADER:
                    _String = "Secondary Bootloader";
                    break;
                case ImageType.ImageType.BLE:
                    _String = "BLE";
                    break;
                default:
                    _String = "No DSPImage Specified";
                    break;
            }
        }

        private void StringToImageType(ref ImageType.ImageType _ImageType, ref string _String)
        {
            // The tests run in order and the first substring found decides the result. A name that
            // contains an earlier, shorter name matches that earlier type. Text that matches no
            // test gives UNDEFINED.
            if (_String.Contains("Product1"))
                _ImageType = ImageType.ImageType.PRODUCT1;
            else if (_String.Contains("Usb"))
                _ImageType = ImageType.ImageType.USB0;
            else if (_String.Contains("Bootloader"))
                _ImageType = ImageType.ImageType.BOOTLOADER;
            else if (_String.Contains("Comms"))
                _ImageType = ImageType.ImageType.COMMS;
            else if (_String.Contains("Language"))
                _ImageType = ImageType.ImageType.LANGUAGE;
            else if (_String.Contains("Secondary Bootloader"))
                _ImageType = ImageType.ImageType.SECONDARY_BOOTLOADER;
            else if (_String.Contains("BLE"))
                _ImageType = ImageType.ImageType.BLE;
            else if (_String.Contains("Language"))
                _ImageType = ImageType.ImageType.LANGUAGE;
            else
                _ImageType = ImageType.ImageType.UNDEFINED;
        }


        #endregion


   }
}
