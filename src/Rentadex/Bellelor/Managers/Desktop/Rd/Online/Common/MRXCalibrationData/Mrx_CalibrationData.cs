/*
 * Holds calibration records in four serializable classes. Instrument and Frequency each describe
 * one row, FlashCalibrationData gathers header fields plus lists of both, and
 * MarkerCalibrationData holds a set of string readings. Each class implements ISerializable with
 * matching key names in its deserialization constructor and in GetObjectData, so saved data reads
 * back only while those keys stay unchanged. Failures inside those methods are caught and written
 * through ExceptionLog.Instance instead of being thrown. Clear resets a record to empty strings
 * and default dates so it can be refilled, and the copy constructors duplicate a row field by
 * field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData
{
    /// <summary>
    /// One instrument row: model, description and serial as strings, plus two dates. Because the
    /// class is [Serializable] and implements ISerializable, the formatter calls GetObjectData and
    /// the (SerializationInfo, StreamingContext) constructor instead of copying fields itself.
    /// </summary>
    [Serializable]
    public class Instrument: ISerializable
    {
        string mszModel;
        public string Model
        {
            get { return mszModel; }
            set { mszModel = value; }
        }

        string mszDescription;
        public string Description
        {
            get { return mszDescription; }
            set { mszDescription = value; }
        }

        string mszSerial;
        public string Serial
        {
            get { return mszSerial; }
            set { mszSerial = value; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until it is set or deserialized.
        /// </summary>
        DateTime mszCalDate;
        public DateTime CalDate
        {
            get { return mszCalDate; }
            set { mszCalDate = value; }
        }

        DateTime mszCalDue;
        public DateTime CalDue
        {
            get { return mszCalDue; }
            set { mszCalDue = value; }
        }

        /// <summary>
        /// The strings start empty rather than null, and both dates stay at DateTime.MinValue.
        /// </summary>
        public Instrument()
        {
            Model = string.Empty;
            Description = string.Empty;
            Serial = string.Empty;
        }

        /// <summary>
        /// Copies every field of i, and i must not be null. The fields are immutable strings and
        /// DateTime values, so the copy shares no mutable state with i.
        /// </summary>
        public Instrument(Instrument i)
        {
            mszModel = i.mszModel;
            mszDescription = i.mszDescription;
            mszSerial = i.mszSerial;
            mszCalDate = i.mszCalDate;
            mszCalDue = i.mszCalDue;
        }

        /// <summary>
        /// Reads the five values under the same keys that GetObjectData writes. If a key is
        /// missing, GetValue throws and the error is logged. Fields after that key then keep their
        /// defaults: null strings and DateTime.MinValue.
        /// </summary>
        public Instrument(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                mszModel = (string)info.GetValue("Model", typeof(string));
                mszDescription = (string)info.GetValue("Description", typeof(string));
                mszSerial = (string)info.GetValue("Serial", typeof(string));
                mszCalDate = (DateTime)info.GetValue("CalDate", typeof(DateTime));
                mszCalDue = (DateTime)info.GetValue("CalDue", typeof(DateTime));
            }
            catch (Exception e)
            {
                // The exception is logged rather than rethrown, so deserialization goes on and
                // yields a partly filled Instrument.
                ExceptionLog.ExceptionLog.Instance.Write("Instrument.Instrument", e);
            }
        }
        /// <summary>
        /// Writes the five fields under the keys that the deserialization constructor reads back.
        /// Renaming a key on only one side breaks reading data saved earlier.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Model", mszModel);
                info.AddValue("Description", mszDescription);
                info.AddValue("Serial", mszSerial);
                info.AddValue("CalDate", mszCalDate);
                info.AddValue("CalDue", mszCalDue);
            }
            catch (Exception e)
            {
                // If writing fails, the exception is logged and the formatter keeps only the keys
                // added before the failure.
                ExceptionLog.ExceptionLog.Instance.Write("Instrument.GetObjectData", e);
            }
        }
        #region IClear Members

        public void Clear()
        {
            try
            {
                mszModel = string.Empty;
                mszDescription = string.Empty;
                mszSerial = string.Empty;
                // new DateTime() equals DateTime.MinValue, the same value a newly constructed
                // Instrument holds.
                mszCalDate = new DateTime();
                mszCalDue = new DateTime();
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Instrument.Clear", e);
            }
        }

        #endregion
    }

    /// <summary>
    /// One frequency row of nine string values. Every field, including the limits and the status,
    /// is kept as text and is not parsed here.
    /// </summary>
    [Serializable]
    public class Frequency: ISerializable
    {
        string mszFreq;
        public string Freq
        {
            get { return mszFreq; }
            set { mszFreq = value; }
        }

        string mszHorizontalTopBottomHigh;
        public string HorizontalTopBottomHigh
        {
            get { return mszHorizontalTopBottomHigh; }
            set { mszHorizontalTopBottomHigh = value; }
        }

        string mszHorizontalTopBottomLow;
        public string HorizontalTopBottomLow
        {
            get { return mszHorizontalTopBottomLow; }
            set { mszHorizontalTopBottomLow = value; }
        }

        string mszVerticalTopBottomHigh;
        public string VerticalTopBottomHigh
        {
            get { return mszVerticalTopBottomHigh; }
            set { mszVerticalTopBottomHigh = value; }
        }

        string mszVerticalTopBottomLow;
        public string VerticalTopBottomLow
        {
            get { return mszVerticalTopBottomLow; }
            set { mszVerticalTopBottomLow = value; }
        }

        string mszUncertainty;
        public string Uncertainty
        {
            get { return mszUncertainty; }
            set { mszUncertainty = value; }
        }

        string mszHighLimit;
        public string HighLimit
        {
            get { return mszHighLimit; }
            set { mszHighLimit = value; }
        }

        string mszLowLimit;
        public string LowLimit
        {
            get { return mszLowLimit; }
            set { mszLowLimit = value; }
        }

        string mszStatus;
        public string Status
        {
            get { return mszStatus; }
            set { mszStatus = value; }
        }

        /// <summary>
        /// Starts all nine strings as empty, never null.
        /// </summary>
        public Frequency()
        {
            mszFreq = string.Empty;
            mszHorizontalTopBottomHigh = string.Empty;
            mszHorizontalTopBottomLow = string.Empty;
            mszVerticalTopBottomHigh = string.Empty;
            mszVerticalTopBottomLow = string.Empty;
            mszUncertainty = string.Empty;
            mszHighLimit = string.Empty;
            mszLowLimit = string.Empty;
            mszStatus = string.Empty;
        }

        /// <summary>
        /// Field-by-field copy of f. Only strings are involved, so the two objects are independent
        /// once this returns.
        /// </summary>
        public Frequency(Frequency f)
        {
            mszFreq = f.mszFreq;
            mszHorizontalTopBottomHigh = f.mszHorizontalTopBottomHigh;
            mszHorizontalTopBottomLow = f.mszHorizontalTopBottomLow;
            mszVerticalTopBottomHigh = f.mszVerticalTopBottomHigh;
            mszVerticalTopBottomLow = f.mszVerticalTopBottomLow;
            mszUncertainty = f.mszUncertainty;
            mszHighLimit = f.mszHighLimit;
            mszLowLimit = f.mszLowLimit;
            mszStatus = f.mszStatus;
        }

        /// <summary>
        /// Reads the keys in the order listed. A missing key stops reading at that point and logs
        /// the exception, and the remaining fields stay null rather than empty.
        /// </summary>
        public Frequency(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                // The Freq value is stored under the key "Frequency", not "Freq". GetObjectData
                // uses the same key, and both must change together.
                mszFreq = (string)info.GetValue("Frequency", typeof(string));
                mszHorizontalTopBottomHigh = (string)info.GetValue("HorizontalTopBottomHigh", typeof(string));
                mszHorizontalTopBottomLow = (string)info.GetValue("HorizontalTopBottomLow", typeof(string));
                mszVerticalTopBottomHigh = (string)info.GetValue("VerticalTopBottomHigh", typeof(string));
                mszVerticalTopBottomLow = (string)info.GetValue("VerticalTopBottomLow", typeof(string));
                mszUncertainty = (string)info.GetValue("Uncertainty", typeof(string));
                mszHighLimit = (string)info.GetValue("HighLimit", typeof(string));
                mszLowLimit = (string)info.GetValue("LowLimit", typeof(string));
                mszStatus = (string)info.GetValue("Status", typeof(string));
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Frequency.Frequency", e);
            }
        }

        /// <summary>
        /// Writes all nine values. A null field is stored as null and reads back as null.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Frequency", mszFreq);
                info.AddValue("HorizontalTopBottomHigh", mszHorizontalTopBottomHigh);
                info.AddValue("HorizontalTopBottomLow", mszHorizontalTopBottomLow);
                info.AddValue("VerticalTopBottomHigh", mszVerticalTopBottomHigh);
                info.AddValue("VerticalTopBottomLow", mszVerticalTopBottomLow);
                info.AddValue("Uncertainty", mszUncertainty);
                info.AddValue("HighLimit", mszHighLimit);
                info.AddValue("LowLimit", mszLowLimit);
                info.AddValue("Status", mszStatus);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Frequency.GetObjectData", e);
            }
        }

        #region IClear Members

        /// <summary>
        /// Restores the state the parameterless constructor produces, so the object can be
        /// refilled.
        /// </summary>
        public void Clear()
        {
            try
            {
                mszFreq = string.Empty;
                mszHorizontalTopBottomHigh = string.Empty;
                mszHorizontalTopBottomLow = string.Empty;
                mszVerticalTopBottomHigh = string.Empty;
                mszVerticalTopBottomLow = string.Empty;
                mszUncertainty = string.Empty;
                mszHighLimit = string.Empty;
                mszLowLimit = string.Empty;
                mszStatus = string.Empty;
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Frequency.Clear", e);
            }
        }

        #endregion
    }

    /// <summary>
    /// Header values of one calibration run plus lists of Instrument and Frequency rows. Unlike the
    /// row classes, its parameterless constructor leaves the header strings null and only creates
    /// the two empty lists.
    /// </summary>
    [Serializable]
    public class FlashCalibrationData: ISerializable
    {
        string _serialNumber;
        public string SerialNumber{
            get { return _serialNumber; }
            set{ _serialNumber = value; }
        }

        /// <summary>
        /// Joins Location1 to each non-empty later location with commas and no spaces. Example:
        /// Location1 "A", Location2 "", Location3 "C" and the rest null give "A,C". Location1 is
        /// taken as it is even when null or empty, so Location1 null with Location2 "B" gives ",B".
        /// </summary>
        public string FullAddress {
            get
            {
                var fullAddress = string.Empty;

                    fullAddress = Location1;
                    if (!string.IsNullOrEmpty(Location2))
                    {
                        fullAddress = fullAddress + "," + Location2;
                    }
                    if (!string.IsNullOrEmpty(Location3))
                    {
                        fullAddress = fullAddress + "," + Location3;
                    }
                    if (!string.IsNullOrEmpty(Location4))
                    {
                        fullAddress = fullAddress + "," + Location4;
                    }
                    if (!string.IsNullOrEmpty(Location5))
                    {
                        fullAddress = fullAddress + "," + Location5;
                    }

                return fullAddress;

            }
        }
        /// <summary>
        /// DateTime.MinValue after the parameterless constructor, and Clear resets it to that value
        /// again.
        /// </summary>
        DateTime _calibrationDateTime;
        public DateTime CalibrationDateTime{
            get { return _calibrationDateTime; }
            set{ _calibrationDateTime = value; }
        }
        string _product;
        public string Product{
            get { return _product; }
            set{ _product = value; }
        }
        string _technicianId;
        public string TechnicianId{
            get { return _technicianId; }
            set{ _technicianId = value; }
        }
        string _location1;
        public string Location1{
            get { return _location1; }
            set{ _location1 = value; }
        }
		string _location2;
        public string Location2{
            get { return _location2; }
            set{ _location2 = value; }
        }
		string _location3;
        public string Location3{
            get { return _location3; }
            set{ _location3 = value; }
        }
        string _location4;
        public string Location4{
            get { return _location4; }
            set{ _location4 = value; }
        }
        string _location5;
        public string Location5{
            get { return _location5; }
            set{ _location5 = value; }
        }
        /// <summary>
        /// Temperature and RelativeHumidity are held as text like the other header fields, and
        /// nothing here parses them or checks units.
        /// </summary>
        string _temperature;
        public string Temperature{
            get { return _temperature; }
            set{ _temperature = value; }
        }
        string _relativeHumidity;
        public string RelativeHumidity{
            get { return _relativeHumidity; }
            set{ _relativeHumidity = value; }
        }
        string _sequenceFile;
        public string SequenceFile{
            get { return _sequenceFile; }
            set{ _sequenceFile = value; }
        }
        string _itccVersion;
        public string ItccVersion{
            get { return _itccVersion; }
            set{ _itccVersion = value; }
        }
        string _rigId;
        public string RigId{
            get { return _rigId; }
            set{ _rigId = value; }
        }
        string _rigDescription;
        public string RigDescription{
            get { return _rigDescription; }
            set{ _rigDescription = value; }
        }
        /// <summary>
        /// The setter can swap in another list, or null. Clear and GetObjectData then work on
        /// whichever list is held at that moment.
        /// </summary>
        List<Instrument> _instrument;
        public List<Instrument> Instrument{
            get { return _instrument; }
            set{ _instrument = value; }
        }
        List<Frequency> _frequency;
        public List<Frequency> Frequency{
            get { return _frequency; }
            set{ _frequency = value; }
        }
        /// <summary>
        /// Creates empty row lists so that callers can add rows and Clear can empty them. The
        /// header strings stay null until set.
        /// </summary>
        public FlashCalibrationData()
        {
            _instrument = new List<Instrument>();
            _frequency = new List<Frequency>();
        }

        /// <summary>
        /// Reads the fifteen header values and then both lists. The keys "TechnicianID",
        /// "ITCCVersion" and "RigID" differ in case from the property names and must match
        /// GetObjectData exactly. On a missing key the exception is logged, and the later fields,
        /// including the lists, stay null.
        /// </summary>
        public FlashCalibrationData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                _serialNumber = (string)info.GetValue("SerialNumber", typeof(string));
                _calibrationDateTime = (DateTime)info.GetValue("CalibrationDateTime", typeof(DateTime));
                _product = (string)info.GetValue("Product", typeof(string));
                _technicianId = (string)info.GetValue("TechnicianID", typeof(string));
                _location1 = (string)info.GetValue("Location1", typeof(string));
                _location2 = (string)info.GetValue("Location2", typeof(string));
                _location3 = (string)info.GetValue("Location3", typeof(string));
                _location4 = (string)info.GetValue("Location4", typeof(string));
                _location5 = (string)info.GetValue("Location5", typeof(string));
                _temperature = (string)info.GetValue("Temperature", typeof(string));
                _relativeHumidity = (string)info.GetValue("RelativeHumidity", typeof(string));
                _sequenceFile = (string)info.GetValue("SequenceFile", typeof(string));
                _itccVersion = (string)info.GetValue("ITCCVersion", typeof(string));
                _rigId = (string)info.GetValue("RigID", typeof(string));
                _rigDescription = (string)info.GetValue("RigDescription", typeof(string));
                // Each element of the list is rebuilt through the Instrument or Frequency
                // deserialization constructor.
                _instrument = (List<Instrument>)info.GetValue("Instrument", typeof(List<Instrument>));
                _frequency = (List<Frequency>)info.GetValue("Frequency", typeof(List<Frequency>));
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("FlashCalibrationData.FlashCalibrationData", e);
            }
        }

        /// <summary>
        /// Writes the same seventeen keys that the deserialization constructor reads. The lists are
        /// stored as objects, so each element is written by its own GetObjectData.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("SerialNumber", _serialNumber);
                info.AddValue("CalibrationDateTime", _calibrationDateTime);
                info.AddValue("Product", _product);
                info.AddValue("TechnicianID", _technicianId);
                info.AddValue("Location1", _location1);
                info.AddValue("Location2", _location2);
                info.AddValue("Location3", _location3);
                info.AddValue("Location4", _location4);
                info.AddValue("Location5", _location5);
                info.AddValue("Temperature", _temperature);
                info.AddValue("RelativeHumidity", _relativeHumidity);
                info.AddValue("SequenceFile", _sequenceFile);
                info.AddValue("ITCCVersion", _itccVersion);
                info.AddValue("RigID", _rigId);
                info.AddValue("RigDescription", _rigDescription);
                // The list object itself is added. A null list is stored as null and comes back as
                // null after deserialization.
                info.AddValue("Instrument", _instrument);
                info.AddValue("Frequency", _frequency);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("Instrument.GetObjectData", e);
            }
        }

        /// <summary>
        /// Resets the header strings to empty and the date to DateTime.MinValue, and empties both
        /// lists in place, so any code holding those list references sees them empty. Both lists
        /// must be non-null. Unlike the other Clear methods there is no try/catch here, so a null
        /// list throws to the caller.
        /// </summary>
        public void Clear()
        {
            _serialNumber = string.Empty;
            _calibrationDateTime = new DateTime();
            _product = string.Empty;
            _technicianId = string.Empty;
            _location1 = string.Empty;
            _location2 = string.Empty;
            _location3 = string.Empty;
            _location4 = string.Empty;
            _location5 = string.Empty;
            _temperature = string.Empty;
            _relativeHumidity = string.Empty;
            _sequenceFile = string.Empty;
            _itccVersion = string.Empty;
            _rigId = string.Empty;
            _rigDescription = string.Empty;
            _instrument.Clear();
            _frequency.Clear();
        }

        /// <summary>
        /// Private enum of None, Instrument and Frequency, the same names as the two list
        /// properties.
        /// </summary>
        enum DataSet
        {
            None,
            Instrument,
            Frequency
        }
        /// <summary>
        /// Private enum whose names after None follow the header fields, then the Title,
        /// TitleModel, TitleFrequency, TitleMarkerBall and Data groups. No member has an explicit
        /// value, so each member's integer is its position, and inserting a member renumbers every
        /// member after it.
        /// </summary>
        enum Token
        {
            None,
            Header,
            FlashSerial,
            Dateofcal,
            Product,
            TechnicianId,
            Location1,
            Location2,
            Location3,
            Location4,
            Location5,
            Temperature,
            RelativeHumidity,
            SequenceFile,
            ItccVersion,
            RigId,
            RigDescription,
            Title,
            TitleModelNumber,
            TitleModelDescription,
            TitleModelSerialNumber,
            TitleModelLastCalibrationDate,
            TitleFrequencyValue,
            TitleFrequencyHorizontalTopBottomHigh,
            TitleFrequencyHorizontalTopBottomLow,
            TitleFrequencyVerticalTopBottomHigh,
            TitleFrequencyVerticalTopBottomLow,
            TitleFrequencyUncertainty,
            TitleFrequencyHighLimit,
            TitleFrequencyLowLimit,
            TitleFrequencyPassFail,
            TitleMarkerBallGain,
            TitleMarkerBallRed,
            TitleMarkerBallBlue,
            TitleMarkerBallRedBlue,
            TitleMarkerBallGreen,
            TitleMarkerBallOrange,
            TitleMarkerBallYellow,
            TitleMarkerBallBlackOrange,
            TitleMarkerBallPurple,
            TitleMarkerBallNatural,
            TitleMarkerBallUncertainty,
            TitleMarkerBallHighLimit,
            TitleMarkerBallLowLimit,
            TitleMarkerBallPassFail,
            DataModelNumber,
            DataModelDescription,
            DataModelSerialNumber,
            DataModelLastCalDate,
            DataModelDueCalDate,
            DataFrequencyValue,
            DataFrequencyHorizontalTopBottomHigh,
            DataFrequencyHorizontalTopBottomLow,
            DataFrequencyVerticalTopBottomHigh,
            DataFrequencyVerticalTopBottomLow,
            DataFrequencyUncertainty,
            DataFrequencyHighLimit,
            DataFrequencyLowLimit,
            DataFrequencyPassFail
        }
    }

    /// <summary>
    /// Fourteen string readings: Gain, the colour values, Uncertainty, HL, LL and Status. Like
    /// Frequency, it stores every value as text.
    /// </summary>
    [Serializable]
    public class MarkerCalibrationData: ISerializable
    {
        string mszGain;
        public string Gain
        {
            get { return mszGain; }
            set { mszGain = value; }
        }

        string mszRed;
        public string Red
        {
            get { return mszRed; }
            set { mszRed = value; }
        }

        string mszBlue;
        public string Blue
        {
            get { return mszBlue; }
            set { mszBlue = value; }
        }

        string mszRedBlue;
        public string RedBlue
        {
            get { return mszRedBlue; }
            set { mszRedBlue = value; }
        }

        string mszGreen;
        public string Green
        {
            get { return mszGreen; }
            set { mszGreen = value; }
        }

        string mszOrange;
        public string Orange
        {
            get { return mszOrange; }
            set { mszOrange = value; }
        }

        string mszYellow;
        public string Yellow
        {
            get { return mszYellow; }
            set { mszYellow = value; }
        }

        string mszBlackOrange;
        public string BlackOrange
        {
            get { return mszBlackOrange; }
            set { mszBlackOrange = value; }
        }

        string mszPurple;
        public string Purple
        {
            get { return mszPurple; }
            set { mszPurple = value; }
        }

        string mszNatural;
        public string Natural
        {
            get { return mszNatural; }
            set { mszNatural = value; }
        }

        string mszUncertainty;
        public string Uncertainty
        {
            get { return mszUncertainty; }
            set { mszUncertainty = value; }
        }

        string mszHL;
        public string HL
        {
            get { return mszHL; }
            set { mszHL = value; }
        }

        string mszLL;
        public string LL
        {
            get { return mszLL; }
            set { mszLL = value; }
        }

        string mszStatus;
        public string Status
        {
            get { return mszStatus; }
            set { mszStatus = value; }
        }

        /// <summary>
        /// All fourteen strings start empty, never null.
        /// </summary>
        public MarkerCalibrationData()
        {
            mszGain = string.Empty;
            mszRed = string.Empty;
            mszBlue = string.Empty;
            mszRedBlue = string.Empty;
            mszGreen = string.Empty;
            mszOrange = string.Empty;
            mszYellow = string.Empty;
            mszBlackOrange = string.Empty;
            mszPurple = string.Empty;
            mszNatural = string.Empty;
            mszUncertainty = string.Empty;
            mszHL = string.Empty;
            mszLL = string.Empty;
            mszStatus = string.Empty;
        }

        /// <summary>
        /// Copies every field of f, which must not be null. Only strings are involved, so the copy
        /// is independent of f afterwards.
        /// </summary>
        public MarkerCalibrationData(MarkerCalibrationData f)
        {
            mszGain = f.mszGain;
            mszRed = f.mszRed;
            mszBlue = f.mszBlue;
            mszRedBlue = f.mszRedBlue;
            mszGreen = f.mszGreen;
            mszOrange = f.mszOrange;
            mszYellow = f.mszYellow;
            mszBlackOrange = f.mszBlackOrange;
            mszPurple = f.mszPurple;
            mszNatural = f.mszNatural;
            mszUncertainty = f.mszUncertainty;
            mszHL = f.mszHL;
            mszLL = f.mszLL;
            mszStatus = f.mszStatus;
        }

        /// <summary>
        /// Reads each key that GetObjectData writes, in the same order. A missing key is logged and
        /// leaves the later fields null.
        /// </summary>
        public MarkerCalibrationData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                mszGain = (string)info.GetValue("Gain", typeof(string));
                mszRed = (string)info.GetValue("Red", typeof(string));
                mszBlue = (string)info.GetValue("Blue", typeof(string));
                mszRedBlue = (string)info.GetValue("RedBlue", typeof(string));
                mszGreen = (string)info.GetValue("Green", typeof(string));
                mszOrange = (string)info.GetValue("Orange", typeof(string));
                mszYellow = (string)info.GetValue("Yellow", typeof(string));
                mszBlackOrange = (string)info.GetValue("BlackOrange", typeof(string));
                mszPurple = (string)info.GetValue("Purple", typeof(string));
                mszNatural = (string)info.GetValue("Natural", typeof(string));
                mszUncertainty = (string)info.GetValue("Uncertainty", typeof(string));
                mszHL = (string)info.GetValue("HL", typeof(string));
                mszLL = (string)info.GetValue("LL", typeof(string));
                mszStatus = (string)info.GetValue("Status", typeof(string));
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MarkerCalibrationData.MarkerCalibrationData", e);
            }
        }
        /// <summary>
        /// Each key here equals its property name. Changing a key string breaks reading data saved
        /// under the old key.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Gain", mszGain);
                info.AddValue("Red", mszRed);
                info.AddValue("Blue", mszBlue);
                info.AddValue("RedBlue", mszRedBlue);
                info.AddValue("Green", mszGreen);
                info.AddValue("Orange", mszOrange);
                info.AddValue("Yellow", mszYellow);
                info.AddValue("BlackOrange", mszBlackOrange);
                info.AddValue("Purple", mszPurple);
                info.AddValue("Natural", mszNatural);
                info.AddValue("Uncertainty", mszUncertainty);
                info.AddValue("HL", mszHL);
                info.AddValue("LL", mszLL);
                info.AddValue("Status", mszStatus);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MarkerCalibrationData.GetObjectData",e);
            }
        }

        #region IClear Members

        /// <summary>
        /// Returns every field to the empty string, matching a newly constructed object.
        /// </summary>
        public void Clear()
        {
            try
            {
                mszGain = string.Empty;
                mszRed = string.Empty;
                mszBlue = string.Empty;
                mszRedBlue = string.Empty;
                mszGreen = string.Empty;
                mszOrange = string.Empty;
                mszYellow = string.Empty;
                mszBlackOrange = string.Empty;
                mszPurple = string.Empty;
                mszNatural = string.Empty;
                mszUncertainty = string.Empty;
                mszHL = string.Empty;
                mszLL = string.Empty;
                mszStatus = string.Empty;
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MarkerCalibrationData.Clear", e);
            }
        }
        #endregion
    }
}
