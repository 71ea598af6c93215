/*
 * Holds five text fields describing one instrument (model, description, serial and two calibration
 * dates) and renders them as an indented XML fragment. Callers fill the fields through the
 * properties or copy another instance, then call WriteXML to get the fragment.
 */
using System;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;


namespace MRXManager.MRXData
{
    public class Instrument
    {
        private string mszModel;
        private string mszDescription;
        private string mszSerial;
        private string mszCalDate;
        private string mszCalDue;

        /// <summary>
        /// Constructor
        /// </summary>
        public Instrument()
        {
            // Every field starts as an empty string rather than null, so a fresh instance renders
            // empty elements.
            mszModel = string.Empty;
            mszDescription = string.Empty;
            mszSerial = string.Empty;
            mszCalDate = string.Empty;
            mszCalDue = string.Empty;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="i"></param>
        public Instrument(Instrument i)
        {
            // Reads the source's private fields directly; because .NET strings are immutable,
            // sharing them keeps the two instances independent. A null argument throws here.
            mszModel = i.mszModel;
            mszDescription = i.mszDescription;
            mszSerial = i.mszSerial;
            mszCalDate = i.mszCalDate;
            mszCalDue = i.mszCalDue;
        }

        public string WriteXML()
        {
            string s = string.Empty;

            try
            {
                // Model becomes an attribute and the other four values become child elements, each
                // on its own line ending in Environment.NewLine. With Model "A1", the first line
                // is eight spaces then <Instrument Model="A1">. Values are placed as given, with
                // no escaping.
                s = string.Format(
                        "        <Instrument Model=\"{0}\">" + Environment.NewLine +
                        "            <Description>{1}</Description>" + Environment.NewLine +
                        "            <Serial>{2}</Serial>" + Environment.NewLine +
                        "            <CalDate>{3}</CalDate>" + Environment.NewLine +
                        "            <CalDue>{4}</CalDue>" + Environment.NewLine +
                        "        </Instrument>" + Environment.NewLine
                        , Model
                        , Description
                        , Serial
                        , CalDate
                        , CalDue);

                return s;
            }
            catch (Exception exception)
            {
                // On any exception the error is logged under this label and an empty string is
                // returned, so a caller appending fragments gets nothing for this instrument.
                ExceptionLog.Instance.Write("CalibrationData.WriteXML", exception);
                return string.Empty;
            }

        }

        /// <summary>
        /// A public accessor that gets/sets the model
        /// </summary>
        public string Model
        {
            get { return mszModel; }
            set { mszModel = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the description
        /// </summary>
        public string Description
        {
            get { return mszDescription; }
            set { mszDescription = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the serial number
        /// </summary>
        public string Serial
        {
            get { return mszSerial; }
            set { mszSerial = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the calibration date
        /// </summary>
        public string CalDate
        {
            get { return mszCalDate; }
            set { mszCalDate = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the calibration due date
        /// </summary>
        public string CalDue
        {
            get { return mszCalDue; }
            set { mszCalDue = value; }
        }
    }
}
