/*
 * Decides whether the device being worked on is a loop-capable model. It takes the part of the
 * calibration data's serial number before the first hyphen and checks it against a fixed set of
 * model names.
 */
using System;
using System.Collections.Generic;

namespace MRXManager.MRXThread
{
    public static class Condition
    {
        private static bool _bHasLoop;

        /// <summary>
        /// The getter returns the cached result, which stays false until the setter has run. The
        /// setter ignores the assigned value and recomputes, so assign any value to refresh it.
        /// </summary>
        public static bool BHasLoop
        {
            get
            {
                return _bHasLoop;
            }
            set
            {
                _bHasLoop = bHasLoop();
            }
        }

        /// <summary>
        /// Only the keys are looked up, and the values are never read. Example: serial
        /// "10/72MRX-123" gives "10/72MRX", which is a key, so the result is true. A serial without
        /// a hyphen leaves deviceName empty and gives false, and a null serial throws at IndexOf.
        /// </summary>
        private static bool bHasLoop()
        {
            // 1. 어떤 장비가지고 작업 중인지.
            // 2. 위 모델이 Loop를 가진 모델인지...
            Dictionary<string, string> dictForCheckLoop = new Dictionary<string, string>();
            // Keys must stay unique, because Dictionary.Add throws ArgumentException on a
            // duplicate key.
            dictForCheckLoop.Add("10/71MXP1", "10/71MDL");
            dictForCheckLoop.Add("10/71MXP2", "10/71MPLL");
            dictForCheckLoop.Add("10/71MXP3", "10/71MTLL");
            dictForCheckLoop.Add("10/81MXP1", "10/81MPXL");
            dictForCheckLoop.Add("10/81MXTLN", "10/81MPDL");
            dictForCheckLoop.Add("10/81MXP2", "10/81MPDLG");
            dictForCheckLoop.Add("10/81MXP3", "10/81MTLRG");

            dictForCheckLoop.Add("10/72MRX", "10/72MRX");

            dictForCheckLoop.Add("10/82MRXG", "10/82MRXG");
            dictForCheckLoop.Add("10/82MRXSG", "10/82MRXSG");
            dictForCheckLoop.Add("10/82MRXSGUSC", "10/82MRXSGUSC");

            string serialNo = MRXData.CalibrationData.Instance.UnitValidationData.FlashCalibrationData.SerialNumber;
            string deviceName = string.Empty;

            int index = serialNo.IndexOf('-');
            if (index != -1)
            {
                deviceName = serialNo.Substring(0, index);
            }

            return dictForCheckLoop.ContainsKey(deviceName);
        }
    }
}
