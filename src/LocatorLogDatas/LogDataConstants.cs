/*
 * Holds the shared strings that the log translator matches against: the separators that split raw
 * log text into records and header fields, and the data type tags compared with each schema
 * entry's data_type.
 */
namespace LocatorLogDatas
{
    internal class LogDataConstants
    { 
        // SCHEMA
        public const string SCHEMA_VERSION = "9001";
        // LOG ENTRIES REFERENCES
        public const string LOG_ENTRY_SEPARATOR = "$RDLFR";
        public const string LOG_FIELD_SEPARATOR = "$RDFLR";
        public const string HEX_DATATYPE = "hex";
        public const string DATE_DATATYPE = "date";
        public const string TIME_DATATYPE = "time";
        public const string BITS_DATATYPE = "bits";
        public const string GUID_DATATYPE = "guid";
        public const string LOG_RECORD_ID_HEADER_NAME = "log_rec_id";
        public const string SESSION_REF_HEADER_NAME = "ses_ref";
        public const string FREQUENCY_HEADER_NAME = "freq";
        public const string OP_MODE_HEADER_NAME = "op_mode";
        public const string ANT_MODE_HEADER_NAME = "ant_mode";
        public const string LATITUDE_HEADER_NAME = "GLA";
        public const string LONGITUDE_HEADER_NAME = "GLO";
        public const string DATE_HEADER_NAME = "GDAT";
        public const string TIME_HEADER_NAME = "GTIM";
    }
}
