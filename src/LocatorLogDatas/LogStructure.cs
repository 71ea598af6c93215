// Written in the form of a T4 runtime text template's output; no .tt is kept, so the schema is
// edited here.
namespace LocatorLogDatas
{
    using Newtonsoft.Json;
    
    /// <summary>
    /// Class to produce the template output: the product schema JSON read by LogDataTranslator.
    /// Whole-field values are matched as the locator writes them, upper-case hex without leading
    /// zeros; bit-field values are matched as the decimal number of their bits.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
    public partial class LogStructure : LogStructureBase
    {
        /// <summary>
        /// Create the template output
        /// </summary>
        public virtual string TransformText()
        {
            // Output accumulates in GenerationEnvironment and nothing here clears it, so every
            // call on the same instance appends another copy of the document; use a fresh instance
            // for each schema.
            this.Write("{\r\n");
            this.Write("  \"version\": \"");
            // ToStringWithCulture throws ArgumentNullException if SCHEMA_VERSION is null;
            // otherwise the value is formatted with the invariant culture.
            this.Write(this.ToStringHelper.ToStringWithCulture(LogDataConstants.SCHEMA_VERSION));
            this.Write("\",\r\n");
            this.Write("  \"schema\": [\r\n");
            this.Write("    { \"name\": \"log_rec_id\", \"display_name\": \"Log Record ID\", \"data_type\": \"hex\" },\r\n");
            this.Write("    { \"name\": \"ses_ref\", \"display_name\": \"Session Reference\", \"data_type\": \"hex\" },\r\n");
            this.Write("    { \"name\": \"freq\", \"display_name\": \"Frequency\" },\r\n");
            this.Write("    { \"name\": \"op_mode\", \"display_name\": \"Operating Mode\", \"values\": [\r\n");
            // Whole-field values are upper-case hex without leading zeros, so after 9 come A to F
            // and then 10: "A" is mode ten and "10" is mode sixteen. Writing "0A" or "16" would
            // not match what the locator writes.
            this.Write("      { \"value\": \"0\", \"text\": \"Not Defined\" }, { \"value\": \"1\", \"text\": \"Active\" }, { \"value\": \"2\", \"text\": \"Radio\" },\r\n");
            this.Write("      { \"value\": \"3\", \"text\": \"Power\" }, { \"value\": \"4\", \"text\": \"8000 Fault-Find\" }, { \"value\": \"5\", \"text\": \"Current-Direction Fault-Find\" },\r\n");
            this.Write("      { \"value\": \"6\", \"text\": \"Current Direction\" }, { \"value\": \"7\", \"text\": \"Advanced Current Direction\" }, { \"value\": \"8\", \"text\": \"Passive Avoidance\" },\r\n");
            this.Write("      { \"value\": \"9\", \"text\": \"Cathodic Protection System\" }, { \"value\": \"A\", \"text\": \"Cable Television\" }, { \"value\": \"B\", \"text\": \"Extremely-Low Frequency\" },\r\n");
            this.Write("      { \"value\": \"C\", \"text\": \"Sonde\" }, { \"value\": \"D\", \"text\": \"Current-Direction Inverted\" }, { \"value\": \"E\", \"text\": \"Marker\" },\r\n");
            this.Write("      { \"value\": \"F\", \"text\": \"Active Custom\" }, { \"value\": \"10\", \"text\": \"Active Power\" }, { \"value\": \"11\", \"text\": \"Active Custom Current-Direction\" },\r\n");
            this.Write("      { \"value\": \"12\", \"text\": \"Menu\" }, { \"value\": \"13\", \"text\": \"Bluetooth\" } ] },\r\n");
            this.Write("    { \"name\": \"ant_mode\", \"display_name\": \"Antenna Mode\", \"values\": [\r\n");
            this.Write("      { \"value\": \"0\", \"text\": \"Peak\" }, { \"value\": \"1\", \"text\": \"Null\" }, { \"value\": \"2\", \"text\": \"Broad\" },\r\n");
            this.Write("      { \"value\": \"3\", \"text\": \"All\" }, { \"value\": \"4\", \"text\": \"None\" }, { \"value\": \"5\", \"text\": \"Accessory\" },\r\n");
            this.Write("      { \"value\": \"6\", \"text\": \"A-Frame\" }, { \"value\": \"7\", \"text\": \"Peak Plus\" }, { \"value\": \"8\", \"text\": \"Guide\" } ] },\r\n");
            this.Write("    { \"name\": \"util\", \"display_name\": \"Utility\", \"bit_fields\": [\r\n");
            // Each bit field reads bits_used bits starting at position. These two four-bit fields
            // take positions 0 and 4, and their ranges must not overlap.
            this.Write("      { \"display_name\": \"Utility Selection\", \"position\": \"0\", \"bits_used\": \"4\", \"values\": [\r\n");
            this.Write("        { \"value\": \"0\", \"text\": \"Disabled\" }, { \"value\": \"1\", \"text\": \"Power\" }, { \"value\": \"2\", \"text\": \"Drinkable-Water\" },\r\n");
            this.Write("        { \"value\": \"3\", \"text\": \"Temporary Survey Markings\" }, { \"value\": \"4\", \"text\": \"Sewer\" }, { \"value\": \"5\", \"text\": \"Telephonic Communication\" },\r\n");
            this.Write("        { \"value\": \"6\", \"text\": \"Gas\" }, { \"value\": \"7\", \"text\": \"Cable Television\" }, { \"value\": \"8\", \"text\": \"Irrigation\" },\r\n");
            this.Write("        { \"value\": \"9\", \"text\": \"Excavation Limits\" } ] },\r\n");
            this.Write("      { \"display_name\": \"Utility Type\", \"position\": \"4\", \"bits_used\": \"4\", \"values\": [\r\n");
            // Only 0 and 8 are listed for Utility Type; any other value of these four bits has no
            // text.
            this.Write("        { \"value\": \"0\", \"text\": \"Distribution\" }, { \"value\": \"8\", \"text\": \"Transmission\" } ] } ] },\r\n");
            this.Write("    { \"name\": \"util_own\", \"display_name\": \"Utility Owner\", \"values\": [\r\n");
            // The position of a name in utilityOwnerSettingNames is the value it is matched
            // against, so reordering or inserting names changes the text shown for values already
            // in logs.
            for (int index = 0; index < utilityOwnerSettingNames.Length; index++)
            {
                this.Write("      { \"value\": \"");
                // Formatted to match the locator's hex: index 9 gives "9", index 10 gives "A" and
                // index 16 gives "10".
                this.Write(this.ToStringHelper.ToStringWithCulture(index.ToString("X")));
                this.Write("\", \"text\": ");
                // JsonConvert.ToString returns the name already quoted and escaped, which is why
                // no quote is written around it here; a name containing a quote or backslash still
                // gives valid JSON.
                this.Write(this.ToStringHelper.ToStringWithCulture(JsonConvert.ToString(utilityOwnerSettingNames[index])));
                this.Write(" }");
                // JSON allows no trailing comma, so the last entry gets none; an empty name list
                // writes an empty array, which stays valid.
                this.Write(this.ToStringHelper.ToStringWithCulture(index < utilityOwnerSettingNames.Length - 1 ? "," : ""));
                this.Write("\r\n");
            }
            this.Write("      ] },\r\n");
            this.Write("    { \"name\": \"tkt_ref\", \"display_name\": \"RX Ticket ID\", \"data_type\": \"guid\" },\r\n");
            this.Write("    { \"name\": \"dir\", \"display_name\": \"Directions\", \"composite\": true, \"composite_fields\": [\r\n");
            // Five frames are fixed. The 5 in the loop bound and the 5 in the comma test must
            // change together, or the last entry gains or loses its comma wrongly.
            for (int frame = 1; frame <= 5; frame++)
            {
                this.Write("      { \"name\": \"Frame ");
                this.Write(this.ToStringHelper.ToStringWithCulture(frame));
                this.Write("\" }");
                this.Write(this.ToStringHelper.ToStringWithCulture(frame < 5 ? "," : ""));
                this.Write("\r\n");
            }
            this.Write("      ], \"bit_fields\": [\r\n");
            this.Write("      { \"display_name\": \"Peak/Proportional Arrows\", \"position\": \"0\", \"bits_used\": \"4\", \"values\": [\r\n");
            this.Write("        { \"value\": \"0\", \"text\": \"None\" }, { \"value\": \"1\", \"text\": \"Extremely Left\" }, { \"value\": \"2\", \"text\": \"Very Left\" },\r\n");
            this.Write("        { \"value\": \"3\", \"text\": \"Moderately Left\" }, { \"value\": \"4\", \"text\": \"Mildly Left\" }, { \"value\": \"5\", \"text\": \"Marginally Left\" },\r\n");
            this.Write("        { \"value\": \"6\", \"text\": \"Center\" }, { \"value\": \"7\", \"text\": \"Marginally Right\" }, { \"value\": \"8\", \"text\": \"Mildly Right\" },\r\n");
            // Bit-field values are decimal, unlike whole-field values: the 10 and 11 here would be
            // written A and B in op_mode.
            this.Write("        { \"value\": \"9\", \"text\": \"Moderately Right\" }, { \"value\": \"10\", \"text\": \"Very Right\" }, { \"value\": \"11\", \"text\": \"Extremely Right\" } ] },\r\n");
            // Arrows use bits 0 to 3, this field bits 4 to 5 and the next bits 6 to 7, filling
            // eight bits with no overlap.
            this.Write("      { \"display_name\": \"Electrical Current Direction\", \"position\": \"4\", \"bits_used\": \"2\", \"values\": [\r\n");
            this.Write("        { \"value\": \"0\", \"text\": \"None\" }, { \"value\": \"1\", \"text\": \"Forwards\" }, { \"value\": \"2\", \"text\": \"Backwards\" } ] },\r\n");
            this.Write("      { \"display_name\": \"Alternating Electrical Current Voltage Gradient / Fault-Finding Direction\", \"position\": \"6\", \"bits_used\": \"2\", \"values\": [\r\n");
            this.Write("        { \"value\": \"0\", \"text\": \"None\" }, { \"value\": \"1\", \"text\": \"Forwards\" }, { \"value\": \"2\", \"text\": \"Backwards\" } ] } ] },\r\n");
            this.Write("    { \"name\": \"blade\", \"display_name\": \"Blade Angle\", \"composite\": true, \"composite_fields\": [\r\n");
            for (int frame = 1; frame <= 5; frame++)
            {
                this.Write("      { \"name\": \"Frame ");
                this.Write(this.ToStringHelper.ToStringWithCulture(frame));
                this.Write(" Blade Angle\" }");
                this.Write(this.ToStringHelper.ToStringWithCulture(frame < 5 ? "," : ""));
                this.Write("\r\n");
            }
            this.Write("      ] },\r\n");
            this.Write("    { \"name\": \"GLA\", \"display_name\": \"Latitude\" },\r\n");
            this.Write("    { \"name\": \"GLO\", \"display_name\": \"Longitude\" },\r\n");
            this.Write("    { \"name\": \"GDAT\", \"display_name\": \"GPS Date\", \"data_type\": \"date\" },\r\n");
            // This is the last schema entry, so it has no trailing comma; a field added after it
            // needs a comma added here.
            this.Write("    { \"name\": \"GTIM\", \"display_name\": \"GPS Time\", \"data_type\": \"time\" }\r\n");
            this.Write("  ]\r\n");
            this.Write("}\r\n");
            return this.GenerationEnvironment.ToString();
        }
    }
    #region Base class
    /// <summary>
    /// Base class for this transformation
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
    public class LogStructureBase
    {
        #region Fields
        private global::System.Text.StringBuilder generationEnvironmentField;
        private ToStringInstanceHelper toStringHelperField = new ToStringInstanceHelper();
        #endregion
        #region Properties
        /// <summary>
        /// The string builder that generation-time code is using to assemble generated output
        /// </summary>
        protected System.Text.StringBuilder GenerationEnvironment
        {
            get
            {
                // Created on first use and kept for the life of the instance.
                if ((this.generationEnvironmentField == null))
                {
                    this.generationEnvironmentField = new global::System.Text.StringBuilder();
                }
                return this.generationEnvironmentField;
            }
        }
        #endregion
        #region Transform-time helpers
        /// <summary>
        /// Write text directly into the generated output
        /// </summary>
        public void Write(string textToAppend)
        {
            this.GenerationEnvironment.Append(textToAppend);
        }
        #endregion
        #region ToString Helpers
        /// <summary>
        /// Utility class to produce culture-oriented representation of an object as a string.
        /// </summary>
        public class ToStringInstanceHelper
        {
            /// <summary>
            /// This is called from the compile/run appdomain to convert objects within an expression block to a string
            /// </summary>
            public string ToStringWithCulture(object objectToConvert)
            {
                if ((objectToConvert == null))
                {
                    throw new global::System.ArgumentNullException("objectToConvert");
                }
                // The invariant culture keeps numbers free of locale formatting, so the schema
                // text is the same on every machine.
                return global::System.Convert.ToString(objectToConvert, global::System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Helper to produce culture-oriented representation of an object as a string
        /// </summary>
        public ToStringInstanceHelper ToStringHelper
        {
            get
            {
                return this.toStringHelperField;
            }
        }
        #endregion
    }
    #endregion
}
