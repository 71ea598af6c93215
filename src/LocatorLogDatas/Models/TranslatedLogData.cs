using System.Collections.Generic;

namespace LocatorLogDatas.Models
{
    /// <summary>
    /// The result of LogDataTranslator.GetTranslatedLogData: the raw and translated values of every
    /// log record, with their headers.
    /// </summary>
    public class TranslatedLogData
    {
        /// <summary>
        /// The field names of the log field header, one for each raw field.
        /// </summary>
        public List<string> Headers { get; } = new List<string>();

        /// <summary>
        /// The headers of the translated values: one for each bit field and composite part.
        /// </summary>
        public List<string> ExpandedHeaders { get; } = new List<string>();

        /// <summary>
        /// The raw values of each record.
        /// </summary>
        public List<string[]> RawLogs { get; } = new List<string[]>();

        /// <summary>
        /// The translated values of each record, in the order of ExpandedHeaders.
        /// </summary>
        public List<string[]> TranslatedLogs { get; } = new List<string[]>();

        /// <summary>
        /// The raw records joined again, each one behind its entry separator.
        /// </summary>
        public string RawLogsString { get; set; }

        /// <summary>
        /// The translated values joined with commas, one log line for each record.
        /// </summary>
        public string TranslatedString { get; set; }
    }
}
