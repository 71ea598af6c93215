/*
 * Holds one calibration record: header values kept as plain strings, plus ordered lists of
 * instrument rows and frequency rows. The record is filled from comma-separated clipboard text by
 * ParseCommaSeparatedString, or from an XML document by ReadXML. WriteXML turns it back into
 * indented element text, using WriteField for each header element. ParseCommaSeparatedString calls
 * Clear first, so afterwards the record holds only what that parse found. ReadXML overwrites the
 * header fields but appends to both lists. Exceptions inside the parse, read and write methods are
 * caught and written to ExceptionLog, and a default value is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using System.Xml.XPath;
using MyResources = MRXManager.Properties.Resources;

namespace MRXManager.MRXData {
    /// <summary>
    /// No value is converted to a number or date type; every header value, instrument cell and
    /// frequency cell stays the text it was read as.
    /// </summary>
    public class FlashCalibrationData {

        //Properties
        //Header
        private string mSerialNumber;
        /// <summary>
        /// After a text parse this holds the reshaped date built in the DATEOFCAL step of
        /// ParseCommaSeparatedString. After ReadXML it holds the element text unchanged.
        /// </summary>
        private string mCalibrationDate;
        private string mProduct;
        private string mTechnicianID;
        private string mLocation1;
        private string mLocation2;
        private string mLocation3;
        private string mLocation4;
        private string mLocation5;
        private string mTemperature; //Generic because you never know
        private string mRelativeHumidity;
        private string mSequenceFile;
        private string mITCCVersion;
        private string mRigID;
        private string mRigDescription;
        //Multiples, 1 instrument, n frequencies
        private List<Instrument> mInstrument;
        private List<Frequency> mFrequency;

        //Internals
        private enum DataSet {
            NONE,
            INSTRUMENT,
            FREQUENCY
        };
        /// <summary>
        /// Parser state: each value names what the next token must be. NONE expects a row marker
        /// (H, T or D). HEADER expects a tag name, and each header-tag value expects that tag's
        /// text. TITLE through LOWLIMIT step through the fixed column names of a title row. The
        /// DATA values take the cells of a data row in column order.
        /// </summary>
        private enum Token {
            NONE,
            //Header
            //Name
            HEADER,
            FLASHSERIAL,
            DATEOFCAL,
            PRODUCT,
            TECHNICIANID,
            LOCATION1,
            LOCATION2,
            LOCATION3,
            LOCATION4,
            LOCATION5,
            TEMPERATURE,
            RELATIVEHUMIDITY,
            SEQUENCEFILE,
            ITCCVERSION,
            RIGID,
            RIGDESCRIPTION,
            //Multiple Structure
            TITLE,
            MODELNUMBER,
            MODELDESC,
            SERNUMB,
            LASTCALDATE,
            FREQUENCY,
            RATIOMETRICCALVALUE,
            UNCERTAINTY,
            HIGHLIMIT,
            LOWLIMIT,
            PASSFAIL,
            //Data
            DATAMODELNUMBER,
            DATAMODELDESCRIPTION,
            DATAMODELSERIALNUMBER,
            DATAMODELLASTCALDATE,
            DATAMODELDUECALDATE,
            DATAFREQUENCYFREQ,
            DATAFREQUENCYVALUE,
            DATAFREQUENCYUNCERTAINTY,
            DATAFREQUENCYHIGHLIMIT,
            DATAFREQUENCYLOWLIMIT,
            DATAFREQUENCYPASSFAIL
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public FlashCalibrationData() {
            // Both lists must exist before Clear runs, because Clear empties them in place and
            // would fail on a null list.
            mInstrument = new List<Instrument>();
            mFrequency = new List<Frequency>();
            Clear();
        }

        /// <summary>
        /// Function to clear the class
        /// </summary>
        public void Clear() {
            // Header values reset to empty strings, not null, so they read back as empty until
            // something sets them. The lists are emptied rather than replaced.
            mSerialNumber = string.Empty;
            mCalibrationDate = string.Empty;
            mProduct = string.Empty;
            mTechnicianID = string.Empty;
            mLocation1 = string.Empty;
            mLocation2 = string.Empty;
            mLocation3 = string.Empty;
            mLocation4 = string.Empty;
            mLocation5 = string.Empty;
            mTemperature = string.Empty;
            mRelativeHumidity = string.Empty;
            mSequenceFile = string.Empty;
            mITCCVersion = string.Empty;
            mRigID = string.Empty;
            mRigDescription = string.Empty;
            mInstrument.Clear();
            mFrequency.Clear();
        }


        /// <summary>
        /// This function will return the concatenated string for the full address from the locations
        /// </summary>
        public string FullAddress {
            get {
                // Location1 is always taken, even when empty; the later lines are added only when
                // non-empty. Example: Location1 "A", Location2 "", Location3 "C" gives "A,C".
                // Location1 "" with Location2 "B" gives ",B".
                string szRetVal = string.Empty;
                szRetVal = Location1;
                if(!string.IsNullOrEmpty(Location2)) {
                    szRetVal += "," + Location2;
                }
                if(!string.IsNullOrEmpty(Location3)) {
                    szRetVal += "," + Location3;
                }
                if(!string.IsNullOrEmpty(Location4)) {
                    szRetVal += "," + Location4;
                }
                if(!string.IsNullOrEmpty(Location5)) {
                    szRetVal += "," + Location5;
                }
                return szRetVal;
            }
        }

        /// <summary>
        /// This will read the data from the clipboard that was provided from the new 
        /// mrx rig for certificate data
        /// </summary>
        /// <param name="szText"></param>
        /// <returns></returns>
        public bool ParseCommaSeparatedString(string szText) {
            try {
                // eToken is reset to NONE at the end of every row. eDataSet is not reset, so a
                // title row governs all data rows that follow it until another title row appears.
                Token eToken = Token.NONE;
                DataSet eDataSet = DataSet.NONE;
                string[] rgszTokens;
                // Line breaks and commas both end a token, so the input becomes one flat token
                // stream. A row boundary is simply the point where the state returns to NONE.
                // StringSplitOptions.None keeps empty tokens: "A,,B" gives three tokens, and a
                // trailing line break gives a final empty token.
                string[] rgSeparators = { "\r\n", "," };
                // Nothing from an earlier load survives. On a false return, values set before the
                // failing token stay in place.
                Clear();
                // One scratch object per kind is reused for every row. Each completed row stores a
                // new object built from it, and the next row then overwrites the scratch fields.
                var tempInstrument = new Instrument();
                var tempFrequency = new Frequency();

                // A null szText makes Split throw; the catch below logs it and returns false.
                rgszTokens = szText.Split(rgSeparators, StringSplitOptions.None);
                foreach (string szRead in rgszTokens) {
                    switch (eToken) {
                        // Example trace for "H,PRODUCT,X": "H" moves to HEADER, "PRODUCT" moves to
                        // PRODUCT, and "X" is stored in mProduct with the state back at NONE,
                        // ready for the next row marker.
                        case Token.NONE:
                            if (string.Compare(szRead, "H", true) == 0) {
                                eToken = Token.HEADER;
                            }
                            else if (string.Compare(szRead, "D", true) == 0) {
                                // A D row must follow a title row, because only the title row sets
                                // eDataSet.
                                if (eDataSet == DataSet.INSTRUMENT)
                                    eToken = Token.DATAMODELNUMBER;
                                else if (eDataSet == DataSet.FREQUENCY) {
                                    eToken = Token.DATAFREQUENCYFREQ;
                                }
                                else {
                                    // D before any T row: no layout is known, so the parse fails.
                                    return false;
                                }
                            }
                            else if (string.Compare(szRead, "T", true) == 0) {
                                eToken = Token.TITLE;
                            }
                            else {
                                // Any other token at a row start ends the parse as a success, and
                                // later tokens are never read. This includes the empty token left
                                // by a trailing or blank line, and an extra cell left over at the
                                // end of a row.
                                return true;
                            }
                            break;
                        case Token.HEADER:
                            //Check for all the valid heade4r tags
                            if (string.Compare(szRead, "FLASH_SERIAL", true) == 0) {
                                eToken = Token.FLASHSERIAL;
                            }
                            else if (string.Compare(szRead, "DATE_OF_CAL", true) == 0) {
                                eToken = Token.DATEOFCAL;
                            }
                            else if (string.Compare(szRead, "PRODUCT", true) == 0) {
                                eToken = Token.PRODUCT;
                            }
                            else if (string.Compare(szRead, "TECHNICIAN_ID", true) == 0) {
                                eToken = Token.TECHNICIANID;
                            }
                            else if (string.Compare(szRead, "LOCATION1", true) == 0) {
                                eToken = Token.LOCATION1;
                            }
                            else if (string.Compare(szRead, "LOCATION2", true) == 0) {
                                eToken = Token.LOCATION2;
                            }
                            else if (string.Compare(szRead, "LOCATION3", true) == 0) {
                                eToken = Token.LOCATION3;
                            }
                            else if (string.Compare(szRead, "LOCATION4", true) == 0) {
                                eToken = Token.LOCATION4;
                            }
                            else if (string.Compare(szRead, "LOCATION5", true) == 0) {
                                eToken = Token.LOCATION5;
                            }
                            else if (string.Compare(szRead, "TEMPERATURE", true) == 0) {
                                eToken = Token.TEMPERATURE;
                            }
                            else if (string.Compare(szRead, "RELATIVE_HUMIDITY", true) == 0) {
                                eToken = Token.RELATIVEHUMIDITY;
                            }
                            else if (string.Compare(szRead, "SEQUENCE_FILE", true) == 0) {
                                eToken = Token.SEQUENCEFILE;
                            }
                            else if (string.Compare(szRead, "ITCC_VERSION", true) == 0) {
                                eToken = Token.ITCCVERSION;
                            }
                            else if (string.Compare(szRead, "RIG_ID", true) == 0) {
                                eToken = Token.RIGID;
                            }
                            else if (string.Compare(szRead, "RIG_DESCRIPTION", true) == 0) {
                                eToken = Token.RIGDESCRIPTION;
                            }
                            else {
                                return false;
                            }
                            break;
                        case Token.FLASHSERIAL:
                            // Each value state stores exactly one token and returns to NONE, so a
                            // header row is always three cells: H, tag, value.
                            mSerialNumber = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.DATEOFCAL:
                            // Keeps the first eight characters and inserts "20" at index 6.
                            // Example: "01/02/23 10:15" becomes "01/02/23", then "01/02/2023". A
                            // value shorter than eight characters makes Substring throw, and the
                            // parse returns false from the catch.
                            mCalibrationDate = szRead.Substring(0, 8).Insert(6, "20");
                            eToken = Token.NONE;
                            break;
                        case Token.PRODUCT:
                            mProduct = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.TECHNICIANID:
                            mTechnicianID = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.LOCATION1:
                            mLocation1 = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.LOCATION2:
                            mLocation2 = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.LOCATION3:
                            mLocation3 = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.LOCATION4:
                            mLocation4 = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.LOCATION5:
                            mLocation5 = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.TEMPERATURE:
                            mTemperature = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.RELATIVEHUMIDITY:
                            mRelativeHumidity = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.SEQUENCEFILE:
                            mSequenceFile = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.ITCCVERSION:
                            mITCCVersion = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.RIGID:
                            mRigID = szRead;
                            eToken = Token.NONE;
                            break;
                        case Token.RIGDESCRIPTION:
                            mRigDescription = szRead;
                            eToken = Token.NONE;
                            break;
                        //Multiples
                        case Token.TITLE:
                            // The first column name of a title row selects the data set for the D
                            // rows that follow.
                            if (string.Compare(szRead, "MODELNUMBER", true) == 0) {
                                eDataSet = DataSet.INSTRUMENT;
                                eToken = Token.MODELNUMBER;
                            }
                            else if (string.Compare(szRead, "FREQUENCY", true) == 0) {
                                eDataSet = DataSet.FREQUENCY;
                                eToken = Token.FREQUENCY;
                            }
                            else {
                                return false;
                            }
                            break;
                        // An instrument title row must be exactly
                        // "T,MODELNUMBER,MODELDESC,SERNUMB,LASTCALDATE,DUECALDATE", with names
                        // compared ignoring case. Any other name at any position returns false.
                        // DUECALDATE ends the row.
                        case Token.MODELNUMBER:
                            if (string.Compare(szRead, "MODELDESC", true) == 0) {
                                eToken = Token.MODELDESC;
                            }
                            else {
                                return false;
                            }
                            break;
                        case Token.MODELDESC:
                            if (string.Compare(szRead, "SERNUMB", true) == 0) {
                                eToken = Token.SERNUMB;
                            }
                            else {
                                return false;
                            }
                            break;
                        case Token.SERNUMB:
                            if (string.Compare(szRead, "LASTCALDATE", true) == 0) {
                                eToken = Token.LASTCALDATE;
                            }
                            else {
                                return false;
                            }
                            break;
                        case Token.LASTCALDATE:
                            if (string.Compare(szRead, "DUECALDATE", true) == 0) {
                                eToken = Token.NONE;
                            }
                            else {
                                return false;
                            }
                            break;
                        // A frequency title row must be exactly
                        // "T,FREQUENCY,RATIOMETRICCALVALUE,UNCERTAINTY,HIGHLIMIT,LOWLIMIT,PASSFAIL".
                        // PASSFAIL ends the row and returns the state to NONE.
                        case Token.FREQUENCY:
                            if (string.Compare(szRead, "RATIOMETRICCALVALUE", true) == 0) {
                                eToken = Token.RATIOMETRICCALVALUE;
                            }
                            else {
                                return false;
                            }
                            break;
                        case Token.RATIOMETRICCALVALUE:
                            if (string.Compare(szRead, "UNCERTAINTY", true) == 0) {
                                eToken = Token.UNCERTAINTY;
                            }
                            else {
                                return false;
                            }
                            break;
                        case Token.UNCERTAINTY:
                            if (string.Compare(szRead, "HIGHLIMIT", true) == 0) {
                                eToken = Token.HIGHLIMIT;
                            }
                            else {
                                return false;
                            }
                            break;
                        case Token.HIGHLIMIT:
                            if (string.Compare(szRead, "LOWLIMIT", true) == 0) {
                                eToken = Token.LOWLIMIT;
                            }
                            else {
                                return false;
                            }
                            break;
                        case Token.LOWLIMIT:
                            if (string.Compare(szRead, "PASSFAIL", true) == 0) {
                                eToken = Token.NONE;
                            }
                            else {
                                return false;
                            }
                            break;
                        // An instrument data row is D followed by five cells, stored in title
                        // order as Model, Description, Serial, CalDate and CalDue. Cell contents
                        // are not checked. Example: "D,M1,Meter,S1,01/01/2023,01/01/2024" adds one
                        // instrument.
                        case Token.DATAMODELNUMBER:
                            tempInstrument.Model = szRead;
                            eToken = Token.DATAMODELDESCRIPTION;
                            break;
                        case Token.DATAMODELDESCRIPTION:
                            tempInstrument.Description = szRead;
                            eToken = Token.DATAMODELSERIALNUMBER;
                            break;
                        case Token.DATAMODELSERIALNUMBER:
                            tempInstrument.Serial = szRead;
                            eToken = Token.DATAMODELLASTCALDATE;
                            break;
                        case Token.DATAMODELLASTCALDATE:
                            tempInstrument.CalDate = szRead;
                            eToken = Token.DATAMODELDUECALDATE;
                            break;
                        case Token.DATAMODELDUECALDATE:
                            tempInstrument.CalDue = szRead;
                            //Store instruments
                            mInstrument.Add(new Instrument(tempInstrument));
                            eToken = Token.NONE;
                            break;
                        // A frequency data row is D followed by six cells: Freq, Value,
                        // Uncertainty, HighLimit, LowLimit and Status.
                        case Token.DATAFREQUENCYFREQ:
                            tempFrequency.Freq = szRead;
                            eToken = Token.DATAFREQUENCYVALUE;
                            break;
                        case Token.DATAFREQUENCYVALUE:
                            tempFrequency.Value = szRead;
                            eToken = Token.DATAFREQUENCYUNCERTAINTY;
                            break;
                        case Token.DATAFREQUENCYUNCERTAINTY:
                            tempFrequency.Uncertainty = szRead;
                            eToken = Token.DATAFREQUENCYHIGHLIMIT;
                            break;
                        case Token.DATAFREQUENCYHIGHLIMIT:
                            tempFrequency.HighLimit = szRead;
                            eToken = Token.DATAFREQUENCYLOWLIMIT;
                            break;
                        case Token.DATAFREQUENCYLOWLIMIT:
                            tempFrequency.LowLimit = szRead;
                            eToken = Token.DATAFREQUENCYPASSFAIL;
                            break;
                        case Token.DATAFREQUENCYPASSFAIL:
                            tempFrequency.Status = szRead;
                            //FRequncy complete.
                            mFrequency.Add(new Frequency(tempFrequency));
                            eToken = Token.NONE;
                            break;
                        // Any state without a case of its own ends the parse as a failure.
                        default:
                            return false;
                    }
                }
                // Running out of tokens counts as success whatever the state. For example, text
                // ending with "H,PRODUCT" and no value returns true with mProduct still empty.
                return true;
            }
            catch (Exception ex) {
                // The method name is logged with the exception, and the caller only sees false.
                ExceptionLog.Instance.Write("FlashCalibrationData.ParseCommaSeparatedString", ex);
                return false;
            }
        }

        /// <summary>
        /// Expects a root Fields element holding one child element per header value, plus
        /// Instruments/Instrument elements keyed by a Model attribute and Frequencies/Frequency
        /// elements keyed by a Freq attribute. Clear is not called, so instruments and frequencies
        /// are added after any already held.
        /// </summary>
        public void ReadXML(XPathNavigator xmlNavigator) {
            try {
                //Read the data
                mSerialNumber = xmlNavigator.SelectSingleNode(@"/Fields/SerialNumber").Value;
                mCalibrationDate = xmlNavigator.SelectSingleNode(@"/Fields/CalibrationDate").Value;
                mProduct = xmlNavigator.SelectSingleNode(@"/Fields/Product").Value;
                mTechnicianID = xmlNavigator.SelectSingleNode(@"/Fields/TechnicianID").Value;
                mLocation1 = xmlNavigator.SelectSingleNode(@"/Fields/Location1").Value;
                mLocation2 = xmlNavigator.SelectSingleNode(@"/Fields/Location2").Value;
                mLocation3 = xmlNavigator.SelectSingleNode(@"/Fields/Location3").Value;
                mLocation4 = xmlNavigator.SelectSingleNode(@"/Fields/Location4").Value;
                mLocation5 = xmlNavigator.SelectSingleNode(@"/Fields/Location5").Value;
                mTemperature = xmlNavigator.SelectSingleNode(@"/Fields/Temperature").Value;
                mRelativeHumidity = xmlNavigator.SelectSingleNode(@"/Fields/RelativeHumidity").Value;
                mSequenceFile = xmlNavigator.SelectSingleNode(@"/Fields/SequenceFile").Value;
                mITCCVersion = xmlNavigator.SelectSingleNode(@"/Fields/ITCCVersion").Value;
                mRigID = xmlNavigator.SelectSingleNode(@"/Fields/RigID").Value;
                mRigDescription = xmlNavigator.SelectSingleNode(@"/Fields/RigDescription").Value;

                //Get the instruments
                XPathExpression xmlCompiled = xmlNavigator.Compile("//@Model");
                XPathNodeIterator xmlIterator = xmlNavigator.Select(xmlCompiled);
                while (xmlIterator.MoveNext()) {
                    XPathNavigator xmlNavigator2 = xmlIterator.Current.Clone();
                    Instrument tempInstrument = new Instrument();
                    tempInstrument.Model = xmlNavigator2.Value; // Should match the model of the one being worked with
                    string szElement = string.Empty;
                    // The lookup is by attribute value. If two Instrument elements share a Model,
                    // SelectSingleNode returns the first match both times, so both entries get the
                    // first element's details.
                    szElement = string.Format(@"/Fields/Instruments/Instrument[@Model='{0}']/Description", tempInstrument.Model);
                    tempInstrument.Description = xmlNavigator.SelectSingleNode(szElement).Value;
                    szElement = string.Format(@"/Fields/Instruments/Instrument[@Model='{0}']/Serial", tempInstrument.Model);
                    tempInstrument.Serial = xmlNavigator.SelectSingleNode(szElement).Value;
                    szElement = string.Format(@"/Fields/Instruments/Instrument[@Model='{0}']/CalDate", tempInstrument.Model);
                    tempInstrument.CalDate = xmlNavigator.SelectSingleNode(szElement).Value;
                    szElement = string.Format(@"/Fields/Instruments/Instrument[@Model='{0}']/CalDue", tempInstrument.Model);
                    tempInstrument.CalDue = xmlNavigator.SelectSingleNode(szElement).Value;
                    mInstrument.Add(new Instrument(tempInstrument));
                }

                //Get the frequencies
                XPathExpression xmlCompiled2 = xmlNavigator.Compile("//@Freq");
                XPathNodeIterator xmlIterator2 = xmlNavigator.Select(xmlCompiled2);
                while (xmlIterator2.MoveNext()) {
                    XPathNavigator xmlNavigator2 = xmlIterator2.Current.Clone();
                    Frequency tempFrequency = new Frequency();
                    tempFrequency.Freq = xmlNavigator2.Value; // Should match the frequency of the one being worked with
                    string szElement = string.Empty;
                    szElement = string.Format(@"/Fields/Frequencies/Frequency[@Freq='{0}']/Value", tempFrequency.Freq);
                    tempFrequency.Value = xmlNavigator.SelectSingleNode(szElement).Value;
                    szElement = string.Format(@"/Fields/Frequencies/Frequency[@Freq='{0}']/Uncertainty", tempFrequency.Freq);
                    tempFrequency.Uncertainty = xmlNavigator.SelectSingleNode(szElement).Value;
                    szElement = string.Format(@"/Fields/Frequencies/Frequency[@Freq='{0}']/HighLimit", tempFrequency.Freq);
                    tempFrequency.HighLimit = xmlNavigator.SelectSingleNode(szElement).Value;
                    szElement = string.Format(@"/Fields/Frequencies/Frequency[@Freq='{0}']/LowLimit", tempFrequency.Freq);
                    tempFrequency.LowLimit = xmlNavigator.SelectSingleNode(szElement).Value;
                    szElement = string.Format(@"/Fields/Frequencies/Frequency[@Freq='{0}']/Status", tempFrequency.Freq);
                    tempFrequency.Status = xmlNavigator.SelectSingleNode(szElement).Value;
                    mFrequency.Add(new Frequency(tempFrequency));
                }
            }
            catch (Exception ex) {
                // The method returns normally after logging, so a caller sees a failure only as
                // missing or partial data.
                ExceptionLog.Instance.Write("FlashCalibrationData.ReadXML", ex);
            }
        }

        /// <summary>
        /// Writes fourteen header elements in a fixed order, then an Instruments block and a
        /// Frequencies block. Both blocks are written even when their list is empty. The element
        /// names match the /Fields paths that ReadXML reads, but no enclosing element is written
        /// here.
        /// </summary>
        public string WriteXML() {
            try {
                //WRite it
                string szXml = WriteField(@"CalibrationDate", CalibrationDate) +
                               WriteField(@"Product", Product) +
                               WriteField(@"TechnicianID", TechnicianID) +
                               WriteField(@"Location1", Location1) +
                               WriteField(@"Location2", Location2) +
                               WriteField(@"Location3", Location3) +
                               WriteField(@"Location4", Location4) +
                               WriteField(@"Location5", Location5) +
                               WriteField(@"Temperature", Temperature) +
                               WriteField(@"RelativeHumidity", RelativeHumidity) +
                               WriteField(@"SequenceFile", SequenceFile) +
                               WriteField(@"ITCCVersion", ITCCVersion) +
                               WriteField(@"RigID", RigID) +
                               WriteField(@"RigDescription", RigDescription);
                szXml += @"    <Instruments>" + Environment.NewLine;
                // Each entry contributes the text returned by its own WriteXML, appended in list
                // order.
                for(int i = 0; i < InstrumentCount; ++i) {
                    szXml += InstrumentAt(i).WriteXML();
                }
                szXml += @"    </Instruments>" + Environment.NewLine;
                szXml += @"    <Frequencies>" + Environment.NewLine;
                for(int i = 0; i < FrequencyCount; ++i) {
                    szXml += FrequencyAt(i).WriteXML();
                }
                szXml += @"    </Frequencies>" + Environment.NewLine;
                return szXml;

            }catch(Exception ex) {
                ExceptionLog.Instance.Write("FlashCalibrationData.WriteXML", ex);
                // Any exception throws away everything built so far, and an empty string is
                // returned.
                return string.Empty;
            }
        }

        /// <summary>
        /// SecurityElement.Escape turns the characters &lt; &gt; " ' &amp; into XML entities, so
        /// values cannot break the markup. Example: tag "Product" with value "A&amp;B" gives four
        /// spaces, then "&lt;Product&gt;A&amp;amp;B&lt;/Product&gt;" and a line break.
        /// </summary>
        private string WriteField(string szTag, string szValue) {
            try {
                return string.Format(@"    <{0}>{1}</{2}>" + Environment.NewLine, szTag, System.Security.SecurityElement.Escape(szValue), szTag);
            }catch(Exception ex) {
                ExceptionLog.Instance.Write("FlashCalibrationData.WriteField", ex);
                return string.Empty;
            }
        }

        //Properties
        /// <summary>
        /// Serial number of the MRX
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return mSerialNumber;
            }
            set
            {
                mSerialNumber = value;
            }
        }
        /// <summary>
        /// Date of cal uahh
        /// </summary>
        public string CalibrationDate
        {
            // The setter stores the text as given. Only ParseCommaSeparatedString reshapes the
            // date.
            get
            {
                return mCalibrationDate;
            }
            set
            {
                mCalibrationDate = value;
            }
        }
        /// <summary>
        /// Product name
        /// </summary>
        public string Product
        {
            get
            {
                return mProduct;
            }
            set
            {
                mProduct = value;
            }
        }
        /// <summary>
        /// ID of the technician who did the cal
        /// </summary>
        public string TechnicianID
        {
            get
            {
                return mTechnicianID;
            }
            set
            {
                mTechnicianID = value;
            }
        }
        /// <summary>
        /// Fist line of the address
        /// </summary>
        public string Location1
        {
            get
            {
                return mLocation1;
            }
            set
            {
                mLocation1 = value;
            }
        }
        /// <summary>
        /// Second line of the address
        /// </summary>
        public string Location2
        {
            get
            {
                return mLocation2;
            }
            set
            {
                mLocation2 = value;
            }
        }
        /// <summary>
        /// Address line3
        /// </summary>
        public string Location3
        {
            get
            {
                return mLocation3;
            }
            set
            {
                mLocation3 = value;
            }
        }
        /// <summary>
        /// Address lin4
        /// </summary>
        public string Location4
        {
            get
            {
                return mLocation4;
            }
            set
            {
                mLocation4 = value;
            }
        }
        /// <summary>
        /// Address line5
        /// </summary>
        public string Location5
        {
            get
            {
                return mLocation5;
            }
            set
            {
                mLocation5 = value;
            }
        }
        /// <summary>
        /// Temp during cal
        /// </summary>
        public string Temperature
        {
            get
            {
                return mTemperature;
            }
            set
            {
                mTemperature = value;
            }
        }
        /// <summary>
        /// Humidity during cal
        /// </summary>
        public string RelativeHumidity
        {
            get
            {
                return mRelativeHumidity;
            }
            set
            {
                mRelativeHumidity = value;
            }
        }
        /// <summary>
        /// Sequence file used for the cal
        /// </summary>
        public string SequenceFile
        {
            get
            {
                return mSequenceFile;
            }
            set
            {
                mSequenceFile = value;
            }
        }
        /// <summary>
        /// Version of the ITCC
        /// </summary>
        public string ITCCVersion
        {
            get
            {
                return mITCCVersion;
            }
            set
            {
                mITCCVersion = value;
            }
        }
        /// <summary>
        /// Set from the RIG_ID header tag when parsing text, and from the RigID element when
        /// reading XML.
        /// </summary>
        public string RigID
        {
            get
            {
                return mRigID;
            }
            set
            {
                mRigID = value;
            }
        }
        /// <summary>
        /// Set from the RIG_DESCRIPTION header tag or the RigDescription element.
        /// </summary>
        public string RigDescription
        {
            get
            {
                return mRigDescription;
            }
            set
            {
                mRigDescription = value;
            }
        }

        //Multiples
        /// <summary>
        /// Get the associated instrument class for the specified index.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public Instrument InstrumentAt(int nIndex) {
            // Valid indexes run from 0 to InstrumentCount - 1. Any other index makes the List
            // indexer throw ArgumentOutOfRangeException.
            return mInstrument[nIndex];
        }
        /// <summary>
        /// Used with InstrumentAt to walk the list by index, as WriteXML does.
        /// </summary>
        public int InstrumentCount
        {
            get {
                return mInstrument.Count;
            }
        }

        /// <summary>
        /// Get the associated Frequency class for the specified index
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public Frequency FrequencyAt(int nIndex) {
            // Valid indexes run from 0 to FrequencyCount - 1. Any other index makes the List
            // indexer throw ArgumentOutOfRangeException.
            return mFrequency[nIndex];
        }
        /// <summary>
        /// Used with FrequencyAt to walk the list by index, as WriteXML does.
        /// </summary>
        public int FrequencyCount
        {
            get {
                return mFrequency.Count;
            }
            
        }

    }
}
