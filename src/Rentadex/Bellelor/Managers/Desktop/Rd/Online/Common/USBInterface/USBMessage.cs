/*
 * Collects the numeric codes and layout values of a word-based USB command protocol, together with
 * helpers that talk to a locator through USBInterface. A binary exchange resets the message
 * buffers held by USBInterface, writes the length, the expected reply size and the command code
 * into words 0 to 2, calls SendCommand and then reads reply words starting at MESSAGE_DATA_INDEX.
 * BatteryTest instead sends ASCII "$RD" commands and reads text replies through
 * Utilities.ReceiveReply. It checks the reported battery level, then compares the main battery
 * voltage with a registry threshold chosen by product type and battery ID. The converters
 * reinterpret 32-bit words as floats and build words from little-endian byte arrays.
 */
using System;
using System.Linq;
using System.Text;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.BatteryStatus;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using U32 = System.UInt32;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface
{
    using Encoding = System.Text.Encoding;

	/// <summary>
	/// Static holder of protocol constants and device helpers; it has no instance state apart from
	/// the shared logger.
	/// </summary>
	public static class USBMessage
	{
		#region constants

		public const int MESSAGE_WORD_SIZE_BYTES						= 4;
		public const int MIN_MESSAGE_SIZE_U32							= 4;
		public const int MAX_MESSAGE_SIZE_U32							= 128;
		public const int MIN_MESSAGE_LENGTH_U32							= 3;
		/// <summary>
		/// Equals MIN_MESSAGE_LENGTH_U32 times MESSAGE_WORD_SIZE_BYTES, that is 3 words of 4 bytes.
		/// </summary>
		public const int MIN_MESSAGE_LENGTH_BYTES						= 12;
		/// <summary>
		/// One word less than MAX_MESSAGE_SIZE_U32 (128 - 1 = 127).
		/// </summary>
		public const int MAX_MESSAGE_LENGTH_U32							= 127;
		public const int CANCEL_OPERATION_ACK							= 5;
		/// <summary>
		/// Word positions inside a message: word 0 holds the length, word 1 the response size, word
		/// 2 the command code, and data starts at word 3. BatteryValue and BatteryId fill and read
		/// the buffers in this order.
		/// </summary>
		public const int MESSAGE_LENGTH_INDEX							= 0;
		public const int MESSAGE_RESPONSE_INDEX							= 1;
		public const int MESSAGE_COMMAND_INDEX							= 2;
		public const int MESSAGE_DATA_INDEX								= 3;
		public const int BASE											= 50;
		public const int CANCEL_OPERATION								= 51;
		public const int TRANSFER_TIMEOUT								= 3000;
		/// <summary>
		/// Matches BUF_SIZE_U32 expressed in bytes: 64 words times 4 bytes is 256.
		/// </summary>
		public const int BUF_SIZE_BYTES									= 256;
		public const int BUF_SIZE_U32									= 64;
// Common Command Message Response
		public const int MESSAGE_BASE									= 100;

		/// <summary>
		/// Error codes are offsets from MESSAGE_BASE, so 100 to 104 are message framing errors and
		/// 110 to 112 are flash errors.
		/// </summary>
		public const int MESSAGE_ERROR_BAD_COMMAND_LENGTH				= (MESSAGE_BASE + 0);
		public const int MESSAGE_ERROR_BAD_RESPONSE_LENGTH				= (MESSAGE_BASE + 1);
		public const int MESSAGE_ERROR_MAX_RESPONSE_LENGTH				= (MESSAGE_BASE + 2);
		public const int MESSAGE_ERROR_BAD_CHECKSUM						= (MESSAGE_BASE + 3);
		public const int MESSAGE_ERROR_BAD_COMMAND						= (MESSAGE_BASE + 4);
		public const int ERROR_READING_CFI								= (MESSAGE_BASE + 10);
		public const int ERROR_INVALID_SECTOR_TYPE						= (MESSAGE_BASE + 11);
		public const int ERROR_WRITING_SECTOR							= (MESSAGE_BASE + 12);
// RTC Commands
		public const int RTC_BASE 										= 200;
		/// <summary>
		/// Command codes are grouped by subsystem, each group offset from its own base in steps of
		/// 100.
		/// </summary>
		public const int RTC_INITIALISE									= (RTC_BASE + 1);
		public const int RTC_READ_CLOCK									= (RTC_BASE + 2);
		public const int RTC_WRITE_CLOCK 								= (RTC_BASE + 3);
// EMCC Commands
		public const int EMCC_BASE 										= 300;
		public const int EMMC_INITIALISE								= (EMCC_BASE + 1);
		public const int EMMC_READ_FLASH								= (EMCC_BASE + 2);
		public const int EMMC_WRITE_FLASH								= (EMCC_BASE + 3);
		public const int EMMC_UPLOAD_SECTORS							= (EMCC_BASE + 4);
		public const int EMMC_ERASE_SECTORS								= (EMCC_BASE + 5);
		public const int EMMC_ERASE_SECTORS_COMPLETE					= (EMCC_BASE + 6);
// FLASH Read/Write Commands
		public const int FLASH_BASE 									= 400;
		public const int FLASH_EMIFA_INITIALISE							= (FLASH_BASE + 0);
		public const int FLASH_WRITE 									= (FLASH_BASE + 1);
		public const int FLASH_WRITE_COMPLETE							= (FLASH_BASE + 2);
		public const int FLASH_READ 									= (FLASH_BASE + 3);
		public const int FLASH_SECTOR_ERASE								= (FLASH_BASE + 4);
		public const int FLASH_SECTOR_ERASE_COMPLETE					= (FLASH_BASE + 5);
		public const int FLASH_CHIP_ERASE								= (FLASH_BASE + 6);
		public const int FLASH_CHIP_ERASE_COMPLETE						= (FLASH_BASE + 7);
		public const int FLASH_READ_IDN									= (FLASH_BASE + 8);
		public const int FLASH_READ_BLOCK 								= (FLASH_BASE + 9);
		public const int FLASH_READ_DATA								= (FLASH_BASE + 10);
		public const int FLASH_WRITE_BLOCK 								= (FLASH_BASE + 12);
		public const int FLASH_CRC 										= (FLASH_BASE + 13);

// Locate Commands
		public const int LOCATE_PARAMS_BASE 							= 500;
		public const int LO_FREQUENCY 									= (LOCATE_PARAMS_BASE + 1);// Set Local Oscillator Frequency (Sinusoidal Frequency)
		public const int MIXER_OFF										= (LOCATE_PARAMS_BASE + 2);// Mixer Off
		public const int MIXER_ON 										= (LOCATE_PARAMS_BASE + 3);// Mixer On
		public const int MIXER_PARAMETERS 								= (LOCATE_PARAMS_BASE + 4);// Default Mixer Parameters
		public const int ADC_CHANNEL 									= (LOCATE_PARAMS_BASE + 5);// ADC Configuration Channel
		public const int LOCATE_DATA 									= (LOCATE_PARAMS_BASE + 6);// Locate Value Response
		public const int AERIAL_CHANNEL 								= (LOCATE_PARAMS_BASE + 7);// Aerial Channel
		public const int SET_GAIN 										= (LOCATE_PARAMS_BASE + 8);// Set ADC Gain Value
		public const int GET_FREQ_ERROR									= (LOCATE_PARAMS_BASE + 9);// Frequency Error Values
		public const int SEND_PLL 										= (LOCATE_PARAMS_BASE + 10);// Set PLL
		public const int SELF_TEST 										= (LOCATE_PARAMS_BASE + 11);// Self Test
		public const int LOCATE 										= (LOCATE_PARAMS_BASE + 12);

// Utility Commands
		public const int UTILITY_BASE 									= 600;
		public const int IDN_COMMAND 									= (UTILITY_BASE + 1);
		public const int AUDIO_FREQUENCY 								= (UTILITY_BASE + 2);// Audio Frequency for Led Driver
		public const int UI_COMMAND 									= (UTILITY_BASE + 3);// UI Command for Led Driver - Pass Messages
		public const int CALIBRATE_ACCELEROMETERS 						= (UTILITY_BASE + 4);// Calibrate Accelerometers
		public const int READ_SECURE_DATA 								= (UTILITY_BASE + 5);// SPI EPROM Read operation
		public const int WRITE_SECURE_DATA 								= (UTILITY_BASE + 6);// SPI EPROM Write operation
		public const int GET_LOOP_DOWN 									= (UTILITY_BASE + 7);// Loop Down
		public const int MARKER_ENABLE 									= (UTILITY_BASE + 9);// Enable marker sweep
		public const int MARKER_ENABLED 								= (UTILITY_BASE + 10);// Is marker frequency enabled
		public const int MARKER_SELECT 									= (UTILITY_BASE + 11);// Discrete marker frequency selection
		public const int MARKER_READ 									= (UTILITY_BASE + 12);// Marker tone ADC channel acquisition cycle time
		public const int MARKER_GAIN 									= (UTILITY_BASE + 13);// Marker tone ADC gain selection and cycle attenuation value
		public const int READ_BATTERY_ID 								= (UTILITY_BASE + 15);// Battery ID


// Power Supply
		public const int PSU_BASE 										= 700;
		public const int PSU_READ_ADC									= (PSU_BASE + 1);// Read PSU
		public const int PSU_SHUTDOWN 									= (PSU_BASE + 2);// PSU shutdown
		public const int PSU_SYNC										= (PSU_BASE + 3);// PSU SYNC

// Cannon FPGA Security command
		public const int SECURITY 										= 800;

// EEPROM Commands
		public const int EEPROM_BASE 									= 900;// Command range
		public const int EEPROM_WRITE_DATA 								= (EEPROM_BASE + 1);// Write data to the EEPROM location
		public const int EEPROM_READ_DATA 								= (EEPROM_BASE + 2);// Read data from the EEPROM

// McASP EDMA3 Commands
		public const int CODEC_MCASP_EDMA3_BASE							= 1000;
		public const int CODEC_MCASP_EDMA3_CONTROL						= (CODEC_MCASP_EDMA3_BASE + 1);// Audio Codec controls

// VESTA DSP Firmware Info
		public const int FIRMWARE_INFO_SIZE_U32							= 20;

		/// <summary>
		/// Each shifted address is an index times 32768 (1 &lt;&lt; 15). For example, 31 &lt;&lt;
		/// 15 gives 1015808, as the trailing comment says.
		/// </summary>
		public const int NOR_ADDRESS_SECTOR_34							= ((31 << 15));							// 1015808
		public const int NOR_ADDRESS_ECERT								= ((30 << 15));							// 983040
		public const int NOR_ADDRESS_LANGUAGE_TABLE						= (29 << 15);							// 950272
		public const int NOR_ADDRESS_SECTOR_MARKER_DSP					= (28 << 15);							// 917504
		/// <summary>
		/// Written as a literal; the value equals 27 &lt;&lt; 15 (27 x 32768 = 884736).
		/// </summary>
		public const int NOR_ADDRESS_UPDATED_CFG						= 884736;
		public const int NOR_ADDRESS_SERVICE							= (26 << 15);							//	851968
		public const int NOR_ADDRESS_FIRMWARE_INFO						= (0x19 << 15);							// 819200
		public const int NOR_ADDRESS_FACTORY_CFG						= (24 << 15);							// 786432
		public const int NOR_ADDRESS_SECURITY							= (23 << 15);							// 753664		
		public const int NOR_ADDRESS_CALIBRATION						= (22 << 15);							//  720896
		public const int NOR_ADDRESS_SECTOR_24							= (0x15 << 15);							// 688128
		public const int NOR_ADDRESS_SECTOR_23							= (20 << 15);							// 655360
		public const int NOR_ADDRESS_SECTOR_22							= 9961472;								// 9961472
		public const int NOR_ADDRESS_RESERVED_APP						= (15 << 15);							// 491520
		public const int NOR_ADDRESS_USB2								= (11 << 15);							// 360448
		public const int NOR_ADDRESS_USB1								= (7 << 15);							// 229376
		public const int NOR_ADDRESS_SECTOR_9							= (6 << 15);							// Sector 9	196608

		public const int NOR_ADDRESS_LOC_IMAGE							= (2 << 15);							// Locate Image 65536
		public const int NOR_ADDRESS_SECTOR_4							= (1 << 15);							// Sector 4	32768		
		/// <summary>
		/// The addresses below sector 4 use 4096 (1 &lt;&lt; 12) or 8192 (1 &lt;&lt; 13) steps
		/// instead of 32768.
		/// </summary>
		public const int NOR_ADDRESS_APPLICATIONS						= (4 << 12);							// Sector 2 - applications area 16384		
		public const int NOR_ADDRESS_SECTOR_2							= (3 << 12);							// Sector 2	12288		
		public const int NOR_ADDRESS_SECTOR_1							= (1 << 13);							// Sector 1	8192		
		public const int NOR_ADDRESS_BOOTLOADER							= 0;

// Language table addresses...	
		public const int LANGUAGE_ADDRESS_OFFSET_CRC					= 32764;
		public const int LANGUAGE_ADDRESS_OFFSET_WORDS					= 32766;
		#endregion constants

		/// <summary>
		/// Reinterprets the 32 bits as an IEEE 754 single and does no numeric conversion. For
		/// example, 0x3F800000 gives 1.0f. It returns 0.0f only if the conversion throws and the
		/// exception is logged.
		/// </summary>
		public static float ConvertToSingle(U32 u32Value)
		{
			float fValue = 0.0f;

			try
			{
				fValue = BitConverter.ToSingle(BitConverter.GetBytes(u32Value), 0);
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("USBMessage.ConvertToSingle", exc);
			}

			return fValue;
		}

		/// <summary>
		/// Inverse of ConvertToSingle: the float's bit pattern is returned unchanged as an integer.
		/// For example, 1.0f gives 0x3F800000.
		/// </summary>
		public static U32 ConvertToU32(float fValue)
		{
			uint u32Value = 0;

			try
			{
				u32Value = BitConverter.ToUInt32(BitConverter.GetBytes(fValue), 0);
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("USBMessage.ConvertToU32", exc);
			}

			return u32Value;
		}

		/// <summary>
		/// Reads four bytes starting at nIndex as a little-endian word whatever the host byte order
		/// is. For example, bytes 01 00 00 00 give 1. nIndex + 3 must lie within the array. This
		/// method has no try block, so an index exception reaches the caller.
		/// </summary>
		public static uint ConvertToUint32(byte[] byteArray, uint nIndex)
		{
			byte[] byteValue4 = new byte[4];

			// BitConverter uses host order, so on a big-endian host the bytes are reversed before
			// decoding to keep the little-endian reading.
			if (System.BitConverter.IsLittleEndian)
			{
				byteValue4[0] = byteArray[nIndex];
				byteValue4[1] = byteArray[nIndex + 1];
				byteValue4[2] = byteArray[nIndex + 2];
				byteValue4[3] = byteArray[nIndex + 3];
			}
			else
			{
				byteValue4[3] = byteArray[nIndex];
				byteValue4[2] = byteArray[nIndex + 1];
				byteValue4[1] = byteArray[nIndex + 2];
				byteValue4[0] = byteArray[nIndex + 3];
			}

			return System.BitConverter.ToUInt32(byteValue4, 0);
		}

        /// <summary>
        /// Returns true only when the device reports a FULL, HIGH or MED battery level and the
        /// voltage check for the selected mode passes. A device error reply, any other level, or
        /// any exception yields false.
        /// </summary>
        public static bool BatteryTest(bool bCheckHighLevel, ref int nRetCode, Func<string, CommandAsciiResponse> commandSender, Version overallFirmwareVersion)
		{
			bool bResult = false;
			string szResult = string.Empty;


			uint batteryId = 0;

			try
			{
                string szCommand;
                byte[] byteCommand;

                // Sends the reset or start command first. Its reply is read into szResult and then
                // overwritten by later replies without being checked.
                szCommand = "$RDRSC\n";
                byteCommand = Encoding.ASCII.GetBytes(szCommand);
                USBInterface.WriteBytesToDevice(Encoding.ASCII.GetBytes(szCommand), (U32)byteCommand.Length);
                Common.Utilities.Utilities.ReceiveReply(ref szResult);

                // The main voltage is fetched through the supplied commandSender, not through the
                // raw writes used by the other commands in this method.
                decimal mainBatteryVoltage = BatteryStatusCommands.GetMainBatteryVoltage(commandSender, overallFirmwareVersion);


                szCommand = "$RDARC,USERGENSETTING,1\n";
                byteCommand = Encoding.ASCII.GetBytes(szCommand);
                USBInterface.WriteBytesToDevice(Encoding.ASCII.GetBytes(szCommand), (U32)byteCommand.Length);
                Common.Utilities.Utilities.ReceiveReply(ref szResult, 3);
                // An error reply is treated as battery ID 0, which the threshold helpers group
                // with ID 1. A non-numeric non-error reply makes uint.Parse throw, and the catch
                // then returns false.
                batteryId = MessageInterpretter.IsResponseOfType(szResult, ResponseType.Error, overallFirmwareVersion) ? 0 : uint.Parse(szResult);

                // Battery Low Threshold Check
                szCommand = "$RDARC,BATT\n";
                byteCommand = Encoding.ASCII.GetBytes(szCommand);
                USBInterface.WriteBytesToDevice(Encoding.ASCII.GetBytes(szCommand), (U32)byteCommand.Length);
                Common.Utilities.Utilities.ReceiveReply(ref szResult);

                // The level check runs before the voltage comparison, so a device that reports a
                // low level fails even if its voltage would pass.
                if (szResult.Contains("$RDERR"))
                {
                    return false;
                }

                if (!szResult.Contains("FULL") && !szResult.Contains("HIGH") && !szResult.Contains("MED"))
                {
                    return false;
                }
                
                // The product type decides whether the RD8100/7100 USB thresholds or the
                // battery-chemistry thresholds apply.
                USBInterface.LocatorProductTypes productType = USBInterface.GetUsbPid();

                if (bCheckHighLevel)
                {
                    return CheckHighLevelValue(mainBatteryVoltage, productType, batteryId);
                }
                else
                {
                    return CheckLowLevelValue(mainBatteryVoltage, productType, batteryId);
                }
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("USBMessage.BatteryTest", exc);
			}

			return bResult;
		}

		/// <summary>
		/// Picks the high threshold from the registry. RD8100_7100 products use the USB value.
		/// Otherwise battery IDs 0 and 1 use the alkaline value and any other ID uses the
		/// lithium-ion value.
		/// </summary>
		private static bool CheckHighLevelValue(decimal mainBatteryVoltage, USBInterface.LocatorProductTypes productType, U32 batteryId)
		{
			string highLevelValue = string.Empty;

			MRXRegistry.MRXRegistry registry = MRXRegistry.MRXRegistry.Instance;

			if (productType == USBInterface.LocatorProductTypes.RD8100_7100)
			{
				registry.GetTestHighUsbForRd8100And7100Value(ref highLevelValue);
			}
			else
			{
				if (batteryId == 0 || batteryId == 1)
				{
					registry.GetBatteryTestHighAlkalineValue(ref highLevelValue);
				}
				else
				{
					registry.GetBatteryTestHighLithiumIonValue(ref highLevelValue);
				}
			}

			// The threshold string is parsed with the invariant culture, so "6.5" means 6.5 on any
			// locale. With that threshold, a voltage of 6.6 passes and 6.4 fails. The comparison
			// is inclusive.
			return (mainBatteryVoltage >= Convert.ToDecimal(highLevelValue, System.Globalization.CultureInfo.InvariantCulture));
		}

        /// <summary>
        /// Waits waitTime seconds before asking for the voltage; the default of 10 blocks the
        /// calling thread for 10 s. It returns the parsed float, or 0 when the device replies with
        /// an error.
        /// </summary>
        private static float GetBattVolt(Version overallFirmwareVersion, int waitTime = 10)
        {
            string szResult = string.Empty;
            string szCommand = "$RDRSC\n";
            byte[] byteCommand = System.Text.Encoding.ASCII.GetBytes(szCommand);

            System.Threading.Thread.Sleep(1000 * waitTime);

            // Replaces the command set above, which is never sent.
            szCommand = "$RDARC,BATTVOLT\n";
            byteCommand = System.Text.Encoding.ASCII.GetBytes(szCommand);
            USBInterface.WriteBytesToDevice(Encoding.ASCII.GetBytes(szCommand), (U32)byteCommand.Length);
            Common.Utilities.Utilities.ReceiveReply(ref szResult, 2);

            if (!MessageInterpretter.IsResponseOfType(szResult, ResponseType.Error, overallFirmwareVersion))
                return float.Parse(szResult);

            return 0;
        }

		/// <summary>
		/// Uses the same threshold selection as CheckHighLevelValue, but with the low registry
		/// values.
		/// </summary>
		private static bool CheckLowLevelValue(decimal mainBatteryVoltage, USBInterface.LocatorProductTypes productType, U32 batteryId)
		{
			string lowLevelValue = string.Empty;

			if (productType == USBInterface.LocatorProductTypes.RD8100_7100)
			{
				MRXRegistry.MRXRegistry.Instance.GetTestLowUsbForRd8100And7100Value(ref lowLevelValue);
			}
			else
			{
				if (batteryId == 0 || batteryId == 1)
				{
					MRXRegistry.MRXRegistry.Instance.GetBatteryTestLowAlkalineValue(ref lowLevelValue);
				}
				else
				{
					MRXRegistry.MRXRegistry.Instance.GetBatteryTestLowLithiumIonValue(ref lowLevelValue);
				}
			}

			// A connected state from USBInterface passes the check on its own. Because ||
			// short-circuits, the threshold is not even parsed in that case.
			return (USBInterface.GetConnected() || (mainBatteryVoltage >= Convert.ToDecimal(lowLevelValue, System.Globalization.CultureInfo.InvariantCulture)));
		}

		// Battery Value
		// 0 - Main application battery value
		// 1 - General Sweep Switch Mon Firmware Battery Input value
		private static int BatteryValue(ref float fBattSwMon)
		{
			int nRetCode = 0;

			try
			{
				int nRepeatCount = 10;

				while (nRepeatCount > 0)
				{
					// The buffers are reset and rebuilt on every pass because SendCommand and
					// GetResponseMessage work on message state shared inside USBInterface.
					USBInterface.ResetMessageBuffers();
					USBInterface.InitCommandMessage();
					USBInterface.InitResponseMessage();

					U32 u32LenBytes = 3;
					// The expected reply size goes into word 1, as set by MESSAGE_RESPONSE_INDEX.
					U32 u32NoReplyBytes = 12;

					USBInterface.SetCommandMessage(0, u32LenBytes);
					USBInterface.SetCommandMessage(1, u32NoReplyBytes);
					USBInterface.SetCommandMessage(2, (U32)PSU_READ_ADC);

					nRetCode = USBInterface.SendCommand();

					U32 u32MessageLength = USBInterface.GetResponseMessage(0);

					log.Info(string.Format("Response Length = {0}, Expected Length = {1}", u32MessageLength, u32NoReplyBytes));

					int nIndex = MESSAGE_DATA_INDEX;

					// Nine reply words are read in a fixed order starting at the data index. Only
					// their order and count tie them to the PSU_READ_ADC reply.
					U32 u320_6VSwMon = USBInterface.GetResponseMessage(nIndex++);
					uint u321V1SwMon = USBInterface.GetResponseMessage(nIndex++);
					uint u322VSwMon = USBInterface.GetResponseMessage(nIndex++);
					uint u323VSwMon = USBInterface.GetResponseMessage(nIndex++);
					uint u324VSwMon = USBInterface.GetResponseMessage(nIndex++);
					uint u32BattSwMon = USBInterface.GetResponseMessage(nIndex++);
					uint u321V2_5SwMon = USBInterface.GetResponseMessage(nIndex++);
					U32 u32Temp = USBInterface.GetResponseMessage(nIndex++);
					uint u323V3SwMon = USBInterface.GetResponseMessage(nIndex++);

					if ((u320_6VSwMon != 0) && (u320_6VSwMon != 0x3FF) && (u321V1SwMon != 0) && (u321V1SwMon != 0x3FF) &&
						(u322VSwMon != 0) && (u322VSwMon != 0x3FF) && (u323VSwMon != 0) && (u323VSwMon != 0x3FF) &&
						(u324VSwMon != 0) && (u324VSwMon != 0x3FF) && (u32BattSwMon != 0) && (u32BattSwMon != 0x3FF) &&
						(u321V2_5SwMon != 0) && (u321V2_5SwMon != 0x3FF) && (u32Temp != 0) && (u32Temp != 0x3FF) &&
						(u323V3SwMon != 0) && (u323V3SwMon != 0x3FF))
					{
						// Setting the counter to zero ends the loop after this pass. A failed pass
						// costs one attempt, so ten failures also end it.
						nRepeatCount = 0;
					}
					else
					{
						nRepeatCount--;
					}

					// Scales the raw word by 1/256. For example, 512 gives 2.0f. The value is
					// assigned on every pass, so after ten failed attempts it holds the last
					// reading rather than a valid one.
					fBattSwMon = 0.00390625f * u32BattSwMon;

					// The sleep also runs after the final pass, so a full retry run sleeps about 1
					// s in total.
					System.Threading.Thread.Sleep(100);
				}
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("USBMessage.BatteryValue", exc);
			}
			return nRetCode;
		}

		/// <summary>
		/// Single-attempt counterpart of BatteryValue. It sends READ_BATTERY_ID with a 4-word
		/// expected reply and stores the first data word in u32Battery. u32Battery is left
		/// unchanged if an exception occurs before that read.
		/// </summary>
		private static int BatteryId(ref U32 u32Battery)
		{
			int nRetCode = 0;

			try
			{
				USBInterface.ResetMessageBuffers();
				USBInterface.InitCommandMessage();
				USBInterface.InitResponseMessage();

				U32 u32LenBytes = 3;
				U32 u32NoReplyBytes = 4;

				USBInterface.SetCommandMessage(0, u32LenBytes);
				USBInterface.SetCommandMessage(1, u32NoReplyBytes);
				USBInterface.SetCommandMessage(2, (U32)READ_BATTERY_ID);

				nRetCode = USBInterface.SendCommand();

				U32 u32MessageLength = USBInterface.GetResponseMessage(0);

				// Only logs the reported and expected lengths; a mismatch does not stop the data
				// word from being read.
				log.Info(string.Format("Response Length = {0}, Expected Length = {1}", u32MessageLength, u32NoReplyBytes));

				u32Battery = USBInterface.GetResponseMessage(MESSAGE_DATA_INDEX);
			}
			catch (Exception exc)
			{
                ExceptionLog.ExceptionLog.Instance.Write("USBMessage.BatteryId", exc);
			}
			return nRetCode;
		}

		#region logging file

		/// <summary>
		/// One logger for the class, named after its declaring type. BatteryValue and BatteryId use
		/// it to log reply lengths.
		/// </summary>
		private static readonly log4net.ILog log =
			log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#endregion logging file
	}
}
