using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;


namespace MRXManager.MRXData
{
    /// <summary>
    /// A record that holds E-cert & CalSafe data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class EcertData
    {
        /// <summary>
        /// The configuration block is 24 words of 4 bytes each, so 96 bytes.
        /// </summary>
        public const int ECERT_CFG_SIZE_U32 = 24;                    //24*4 = 96
                                                        
        /// <summary>
        /// Word positions of each field inside the raw configuration block, counted in 4-byte
        /// words. Index 0 is the first word and index 23, the checksum, is the last of the 24.
        /// </summary>
        public const int DISPATCH_DATE = 0;
        public const int CALSAFE_DATE = 1;
        public const int CALIBRATION_VALIDTO_DATE = 2;
        public const int EXTENDED_CAL_EXPIRY_DATE = 3;
        public const int ECERT_DATE = 4;
        public const int ECERT_VALIDITY_PERIOD = 5;
        public const int ORIGINAL_CALIBRATION_VALIDITY_PERIOD = 6;
        public const int CAL_SAFE_ENABLED = 7;
        public const int SPARE_1_INDEX = 8;
        public const int SPARE_2_INDEX = 9;
        public const int SPARE_3_INDEX = 10;
        public const int SPARE_4_INDEX = 11;
        public const int SPARE_5_INDEX = 12;
        public const int SPARE_6_INDEX = 13;
        public const int SPARE_7_INDEX = 14;
        public const int SPARE_8_INDEX = 15;
        public const int SPARE_9_INDEX = 16;
        public const int SPARE_10_INDEX = 17;
        public const int SPARE_11_INDEX = 18;
        public const int SPARE_12_INDEX = 19;
        public const int SPARE_13_INDEX = 20;
        public const int SPARE_14_INDEX = 21;
        public const int SPARE_15_INDEX = 22;
        public const int ECERT_CFG_CHECKSUM_INDEX = 23;
        /// <summary>
        /// Index 24 is one past the last configuration word, so it points just beyond the 24-word
        /// block.
        /// </summary>
        public const int RANDOM_DATA_INDEX = 24;
        
        private uint mDispatchDate;
        private uint mCalSafeDate;
        private uint mCalibrationValidToDate;
        private uint mExtendedCalExpiryDate;
        private uint mEcertDate;
        private uint mEcertValidityPeriod;
        private uint mOriginalCalibrationValidityPeriod;
        private uint mCalSafeEnabled;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        private uint[] mSpare;
        private uint mChecksum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24 * 4)]
        private byte[] mAdditionalInformation;

        /// <summary>
        /// Constructor
        /// </summary>
        public EcertData()
        {
            // Sized to the full 96-byte block so the array always has a fixed length before any
            // data is loaded.
            mAdditionalInformation = new byte[ECERT_CFG_SIZE_U32 * 4];
            mSpare = new uint[SPARE_9_INDEX];
            Clear();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="ed"></param>
        public EcertData(EcertData ed)
        {
            mAdditionalInformation = new byte[ECERT_CFG_SIZE_U32 * 4];
            mSpare = new uint[SPARE_9_INDEX];
            mDispatchDate = ed.DispatchDate;
            mCalSafeDate = ed.CalSafeDate;
            mCalibrationValidToDate = ed.CalibrationValidToDate;
            mExtendedCalExpiryDate = ed.ExtendedCalExpiryDate;
            mEcertDate = ed.EcertDate;
            mEcertValidityPeriod = ed.EcertValidityPeriod;
            mOriginalCalibrationValidityPeriod = ed.OriginalCalibrationValidityPeriod;
            mCalSafeEnabled = ed.CalSafeEnabled;
            mAdditionalInformation = (byte[])ed.AdditionalInformation.Clone();
        }

        /// <summary>
        /// Clears all data
        /// </summary>
        public void Clear()
        {
            mDispatchDate = 0x00000000;
            mCalSafeDate = 0x00000000;
            mCalibrationValidToDate = 0x00000000;
            mExtendedCalExpiryDate = 0x00000000;
            mEcertDate = 0x00000000;
            // 0x16D is 365, the default for both validity periods. Every other field clears to
            // zero.
            mEcertValidityPeriod = 0x0000016D;
            mOriginalCalibrationValidityPeriod = 0x0000016D;
            mCalSafeEnabled = 0x00000000;
            mAdditionalInformation = new byte[ECERT_CFG_SIZE_U32 * 4];
            mSpare = new uint[SPARE_9_INDEX];
        }

        /// <summary>
        /// Converts a raw uint array to an ecert data record
        /// </summary>
        /// <param name="uintArray"></param>
        /// <param name="ecertData"></param>
        /// <returns></returns>
        public static int ConvertToRecord(uint[] uintArray, ref EcertData ecertData)
        {
            // Returns 0 on success and 55 on any exception. The exception is logged and the
            // caller's record is left unchanged.
            try
            {
                var byteData = Utilities.ConvertFromUintArray(uintArray);
                // Array.Resize pads with zero bytes or truncates, so the buffer is exactly 192
                // bytes (24 * 8) whatever the length of the input.
                Array.Resize(ref byteData, ECERT_CFG_SIZE_U32 * 8);
                
                var size = ECERT_CFG_SIZE_U32 * 8;
                // The marshalled layout can be larger than 192 bytes. Growing the buffer to the
                // larger of the two sizes keeps Marshal.Copy and PtrToStructure within memory that
                // was allocated and filled.
                var structSize = Math.Max(size, Marshal.SizeOf(typeof(EcertData)));
                Array.Resize(ref byteData, structSize);
                var ptr = Marshal.AllocHGlobal(structSize);
                Marshal.Copy(byteData, 0, ptr, structSize);

                ecertData = (EcertData)Marshal.PtrToStructure(ptr, typeof(EcertData));
                Marshal.FreeHGlobal(ptr);
                return 0;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UnitConfiguration.ConvertToRecord", exception);
                return 55;
            }
        }

        /// <summary>
        /// Calculates the checksum of the data
        /// </summary>
        /// <param name="byteData"></param>
        /// <returns></returns>
        private uint CreateChecksum(byte[] byteData)
        {
            var array = Utilities.ConvertFromByteArray(byteData);
            // The checksum is the plain sum of the 32-bit words. It wraps modulo 2^32 on overflow
            // because the arithmetic is unchecked.
            uint sum = 0;
            for (uint i = 0; i < array.Length; i++)
                sum += array[i];
            return sum;
        }

        /// <summary>
        /// Returns the object as an array of bytes
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            // Layout is eight 4-byte fields (32 bytes), then 60 zero bytes of spare space, then a
            // 4-byte checksum over the preceding 92 bytes, for 96 bytes in all. BinaryWriter
            // writes each uint little-endian.
            using (var stream = new MemoryStream())
            {
                using (var output = new BinaryWriter(stream))
                {
                    output.Write(DispatchDate);
                    output.Write(CalSafeDate);
                    output.Write(CalibrationValidToDate);
                    output.Write(ExtendedCalExpiryDate);
                    output.Write(EcertDate);
                    output.Write(EcertValidityPeriod);
                    output.Write(OriginalCalibrationValidityPeriod);
                    output.Write(CalSafeEnabled);
                    output.Write(new byte[15 * 4]);
                    // Flush before reading the stream so the checksum covers every byte written so
                    // far.
                    output.Flush();
                    output.Write(CreateChecksum(stream.ToArray()));
                    output.Flush();
                }

                return stream.ToArray();
            }
            
        }

        /// <summary>
        /// Converts an ecert data record to a raw uint array
        /// </summary>
        /// <param name="ecertData"></param>
        /// <param name="uintArray"></param>
        /// <returns></returns>
        public static int ConvertToArray(EcertData ecertData, ref uint[] uintArray)
        {
            // Returns 0 on success and 55 on any exception, which is logged. The first 192 bytes
            // of the marshalled record become 48 words.
            try
            {
                var size = ECERT_CFG_SIZE_U32 * 8;
                var byteData = new byte[size];
                // The unmanaged buffer is at least as large as the marshalled record, so
                // StructureToPtr never writes past it. Only the first 192 bytes are copied back.
                var ptr = Marshal.AllocHGlobal(Math.Max(size, Marshal.SizeOf(typeof(EcertData))));
                Marshal.StructureToPtr(ecertData, ptr, false);
                Marshal.Copy(ptr, byteData, 0, size);
                Marshal.FreeHGlobal(ptr);
                uintArray = Utilities.ConvertFromByteArray(byteData);
                return 0;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("UnitConfiguration.ConvertToArray", exception);
                return 55;
            }
        }

        /// <summary>
        /// A public accessor that gets/sets the dispatch test date
        /// </summary>
        public uint DispatchDate { get {return mDispatchDate;} set {mDispatchDate = value;} }

        /// <summary>
        /// A public accessor that gets/sets the CalSafe date
        /// </summary>
        public uint CalSafeDate { get {return mCalSafeDate;} set {mCalSafeDate = value;} }

        /// <summary>
        /// A public accessor that gets/sets the calibration valid to date
        /// </summary>
        public uint CalibrationValidToDate { get { return mCalibrationValidToDate; } set { mCalibrationValidToDate = value; } }

        /// <summary>
        /// A public accessor that gets/sets the extended calibration expiry date
        /// </summary>
        public uint ExtendedCalExpiryDate { get { return mExtendedCalExpiryDate; } set { mExtendedCalExpiryDate = value; } }

        /// <summary>
        /// A public accessor that gets/sets the E-cert date
        /// </summary>
        public uint EcertDate { get { return mEcertDate; } set { mEcertDate = value; } }

        /// <summary>
        /// A public accessor that gets/sets the E-cert validity period
        /// </summary>
        public uint EcertValidityPeriod { get { return mEcertValidityPeriod; } set { mEcertValidityPeriod = value; } }

        /// <summary>
        /// A public accessor that gets/sets the original calibration validity period
        /// </summary>
        public uint OriginalCalibrationValidityPeriod { get { return mOriginalCalibrationValidityPeriod; } set { mOriginalCalibrationValidityPeriod = value; } }

        /// <summary>
        /// A public accessor that gets/sets the calsafe enabled attribute
        /// </summary>
        public uint CalSafeEnabled { get { return mCalSafeEnabled; } set { mCalSafeEnabled = value; } }

        public byte[] AdditionalInformation { get { return mAdditionalInformation; } set { mAdditionalInformation = value; } }

        /// <summary>
        /// Byte length of the record as handled by ConvertToRecord and ConvertToArray: 24 * 8 =
        /// 192.
        /// </summary>
        public static int Length
        {
            get
            {
                return ECERT_CFG_SIZE_U32 * 8;
            }
        }
    }
}
