namespace MRXManager.MRXData
{
    /// <summary>
    /// Calibration result for one frequency that can be written out as an XML fragment.
    /// </summary>
    public class Frequency
    {
        private string mszFreq;
        private string mszValue;
        private string mszUncertainty;
        private string mszHighLimit;
        private string mszLowLimit;
        private string mszStatus;

        /// <summary>
        /// Constructor
        /// </summary>
        public Frequency()
        {
            // Fields start as empty strings rather than null, so WriteXML emits empty elements for
            // any value never set.
            mszFreq = string.Empty;
            mszValue = string.Empty;
            mszUncertainty = string.Empty;
            mszHighLimit = string.Empty;
            mszLowLimit = string.Empty;
            mszStatus = string.Empty;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="f"></param>
        public Frequency(Frequency f)
        {
            mszFreq = f.mszFreq;
            mszValue = f.mszValue;
            mszUncertainty = f.mszUncertainty;
            mszHighLimit = f.mszHighLimit;
            mszLowLimit = f.mszLowLimit;
            mszStatus = f.mszStatus;
        }

        /// <summary>
        /// Builds a Frequency element with Freq as an attribute and the result values as child
        /// elements. It uses the same fixed indentation and per-line newlines as
        /// Instrument.WriteXML. Values are inserted verbatim and null properties format as empty
        /// text. Unlike Instrument.WriteXML, this method has no catch, so any exception reaches the
        /// caller.
        /// </summary>
        public string WriteXML()
        {
            string s = string.Empty;

            s = string.Format(
                        "        <Frequency Freq=\"{0}\">" + System.Environment.NewLine +
                        "            <Value>{1}</Value>" + System.Environment.NewLine +
                        "            <Uncertainty>{2}</Uncertainty>" + System.Environment.NewLine +
                        "            <HighLimit>{3}</HighLimit>" + System.Environment.NewLine +
                        "            <LowLimit>{4}</LowLimit>" + System.Environment.NewLine +
                        "            <Status>{5}</Status>" + System.Environment.NewLine +
                        "        </Frequency>" + System.Environment.NewLine
                        , Freq
                        , Value
                        , Uncertainty
                        , HighLimit
                        , LowLimit
                        , Status);

            return s;
        }

        /// <summary>
        /// A public accessor that gets/sets the frequency
        /// </summary>
        public string Freq
        {
            get { return mszFreq; }
            set { mszFreq = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the value
        /// </summary>
        public string Value
        {
            get { return mszValue; }
            set { mszValue = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the uncertainty
        /// </summary>
        public string Uncertainty
        {
            get { return mszUncertainty; }
            set { mszUncertainty = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the high limit
        /// </summary>
        public string HighLimit
        {
            get { return mszHighLimit; }
            set { mszHighLimit = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the low limit
        /// </summary>
        public string LowLimit
        {
            get { return mszLowLimit; }
            set { mszLowLimit = value; }
        }

        /// <summary>
        /// A public accessor that gets/sets the status
        /// </summary>
        public string Status
        {
            get { return mszStatus; }
            set { mszStatus = value; }
        }
    }
}
