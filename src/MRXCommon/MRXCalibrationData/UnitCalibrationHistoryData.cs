/*
 * Groups all calibration and validation records for one unit serial number and saves and loads
 * them through ISerializable. GetObjectData writes three named values and the matching constructor
 * reads the same three names, so the key strings must stay identical on both sides for stored
 * history to load. The ordinary constructors start with empty lists. The accessors hand out and
 * replace the list references directly, so callers add records by changing the returned lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using System.Data;

using MRXCommon.ExceptionLog;

namespace MRXCommon.MRXCalibrationData
{
    [Serializable]
    public class UnitCalibrationHistoryData : ISerializable
    {
        //*****************************
        //  Private variables
        private string mszSerialNumber;
        /// <summary>
        /// Each UnitCalibrationData entry serializes itself through its own GetObjectData when this
        /// list is written.
        /// </summary>
        private List<UnitCalibrationData> mUnitCalibrationData;
        private List<UnitValidationData> mUnitValidationData;


        //*****************************
        // Constructors
        public UnitCalibrationHistoryData()
        {
            try
            {
                mszSerialNumber = string.Empty;
                mUnitCalibrationData = new List<UnitCalibrationData>();
                mUnitValidationData = new List<UnitValidationData>();
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationHistoryData.UnitCalibrationHistoryData", e);
            }
        }
        /// <summary>
        /// The serial number is stored as given. The individual calibration records hold no serial,
        /// which is why their GetHtml takes it as a parameter.
        /// </summary>
        public UnitCalibrationHistoryData(string szSerialNumber)
        {
            try
            {
                mszSerialNumber = szSerialNumber;
                mUnitCalibrationData = new List<UnitCalibrationData>();
                mUnitValidationData = new List<UnitValidationData>();
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationHistoryData.UnitCalibrationHistoryData", e);
            }
        }


        /// <summary>
        /// A missing key makes GetValue throw. The catch logs the error and leaves the later fields
        /// null, so callers can find null lists after a failed load.
        /// </summary>
        public UnitCalibrationHistoryData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                mszSerialNumber = (string)info.GetValue("SerialNumber", typeof(string));
                mUnitCalibrationData = (List<UnitCalibrationData>)info.GetValue("UnitCalibrationData", typeof(List<UnitCalibrationData>));
                mUnitValidationData = (List<UnitValidationData>)info.GetValue("UnitValidationData", typeof(List<UnitValidationData>));
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationHistoryData.UnitCalibrationHistoryData", e);
            }
        }

        //*****************************
        // ISerializable implementation
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("SerialNumber", mszSerialNumber);
                info.AddValue("UnitCalibrationData", this.mUnitCalibrationData);
                info.AddValue("UnitValidationData", this.mUnitValidationData);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationHistoryData.GetObjectData", e);
            }
        }

        #region Accessors
        public string SerialNumber
        {
            get
            {
                return mszSerialNumber;
            }
            set
            {
                mszSerialNumber = value;
            }
        }
        public List<UnitCalibrationData> UnitCalibrationData
        {
            get { return mUnitCalibrationData; }
            set { mUnitCalibrationData = value; }
        }
        public List<UnitValidationData> UnitValidationData
        {
            get { return mUnitValidationData; }
            set { mUnitValidationData = value; }
        }
        #endregion
    }
}
