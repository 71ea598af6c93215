using System.Linq;
using LocatorLogDatas;
using LocatorLogDatas.Models;
using Newtonsoft.Json;
using Xunit;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// LocatorLogDatas: LogDataTranslator translates raw locator log text with the schema of LogStructure.
    /// </summary>
    public class LogDataTranslatorTests
    {
        [Fact]
        public void TranslatesEachRecordWithTheSchema()
        {
            var translator = new LogDataTranslator();
            const string logFields = "$RDFLR,log_rec_id,ses_ref,op_mode,util_own,GDAT,GTIM*4D\r\n";
            const string logData = "$RDLFR,1A,3,2,1,7E80C1F,93015.50\n$RDLFR,1B,3,A,2,7E80C1F,93016\n";

            TranslatedLogData translated = translator.GetTranslatedLogData(logData, logFields);

            Assert.Equal(new[] { "log_rec_id", "ses_ref", "op_mode", "util_own", "GDAT", "GTIM" }, translated.Headers);
            Assert.Equal(new[] { "Log Record ID", "Session Reference", "Operating Mode", "Utility Owner", "GPS Date", "GPS Time" }, translated.ExpandedHeaders);
            // The owner names are the settings' defaults; the last value of each log line ends it.
            Assert.Equal(new[] { "26", "3", "Radio", "Owner 1", "2024/12/31", "09:30:15\n" }, translated.TranslatedLogs[0]);
            Assert.Equal(new[] { "27", "3", "Cable Television", "Owner 2", "2024/12/31", "09:30:16\n" }, translated.TranslatedLogs[1]);
            Assert.Equal(2, translated.RawLogs.Count);
            Assert.Equal(2, translator.TotalLogs);
            Assert.Equal("26,3,Radio,Owner 1,2024/12/31,09:30:15\n27,3,Cable Television,Owner 2,2024/12/31,09:30:16\n", translated.TranslatedString);
        }

        [Fact]
        public void CompositeAndBitFieldsEachGiveTheirOwnValueAndKeepTheFieldsAfterThemInStep()
        {
            var translator = new LogDataTranslator();
            const string logFields = "$RDFLR,util,dir,blade,log_rec_id*4D\r\n";
            // util 0x83: selection 3, type nibble 8. dir: one byte for each of five frames, arrows
            // in bits 0-3 and the two directions in bits 4-5 and 6-7. blade: one angle per frame.
            const string logData = "$RDLFR,83,16,26,56,A6,0,-3,-2,0,1,2,1A\n$RDLFR,1,1,2,3,4,5,10,11,12,13,14,1B\n";

            TranslatedLogData translated = translator.GetTranslatedLogData(logData, logFields);

            string[] frames = { "Frame 1", "Frame 2", "Frame 3", "Frame 4", "Frame 5" };
            var expectedHeaders = new[] { "Utility Selection", "Utility Type" }
                .Concat(frames.SelectMany(frame => new[] { "Peak/Proportional Arrows", "Electrical Current Direction", "Alternating Electrical Current Voltage Gradient / Fault-Finding Direction" }.Select(bitField => frame + " " + bitField)))
                .Concat(frames.Select(frame => frame + " Blade Angle"))
                .Concat(new[] { "Log Record ID" });
            Assert.Equal(expectedHeaders, translated.ExpandedHeaders);
            Assert.Equal(new[]
            {
                "Temporary Survey Markings", "Transmission",
                "Center", "Forwards", "None",
                "Center", "Backwards", "None",
                "Center", "Forwards", "Forwards",
                "Center", "Backwards", "Backwards",
                "None", "None", "None",
                "-3", "-2", "0", "1", "2",
                "26\n"
            }, translated.TranslatedLogs[0]);
            Assert.Equal(new[]
            {
                "Power", "Distribution",
                "Extremely Left", "None", "None",
                "Very Left", "None", "None",
                "Moderately Left", "None", "None",
                "Mildly Left", "None", "None",
                "Marginally Left", "None", "None",
                "10", "11", "12", "13", "14",
                "27\n"
            }, translated.TranslatedLogs[1]);
            Assert.Equal(2, translator.TotalLogs);
        }

        [Fact]
        public void UnknownAndUnreadableValuesAreKeptRaw()
        {
            var translator = new LogDataTranslator();
            const string logFields = "$RDFLR,op_mode,util_own,GDAT,tkt_ref*4D\r\n";
            // 0xFF is no operating mode and 9 no default owner; the date has month 13; the ticket
            // is a placeholder too short to be a GUID.
            const string logData = "$RDLFR,FF,9,7E80D1F,0\n$RDLFR,3,0,7E80101,1F2E3D4C5B6A79880796A5B4C3D2E1F0\n";

            TranslatedLogData translated = translator.GetTranslatedLogData(logData, logFields);

            Assert.Equal(new[] { "FF", "9", "7E80D1F", "0\n" }, translated.TranslatedLogs[0]);
            Assert.Equal(new[] { "Power", "None", "2024/1/1", "{1f2e3d4c-5b6a-7988-0796-a5b4c3d2e1f0}\n" }, translated.TranslatedLogs[1]);

            // Owner values are hex indexes, so the eleventh name is value A.
            var schema = JsonConvert.DeserializeObject<ProductSchemaModel>(new LogStructure(Enumerable.Range(0, 11).Select(index => "Owner " + index)).TransformText());
            var owners = schema.schema.Single(field => field.name == "util_own").values;
            Assert.Equal("Owner 10", owners.Single(owner => owner.value == "A").text);
        }
    }
}
