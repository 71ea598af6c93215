/*
 * A thread body that merges survey measurement logs into a JSON file, reads the whole file back
 * and hands the result to the caller's callback. Progress is reported as step 1 of 2 after the
 * write and 2 of 2 after the read. Only JSON serialization errors from the merge are turned into a
 * callback with an exception, and other failures leave Run unhandled.
 */
using Newtonsoft.Json;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Processing;
using System;
using System.Collections.Generic;
using System.IO;

namespace MRXManager.MRXThread
{
    internal static class SaveSurveyMeasurementLogsThread {
        /// <summary>
        /// The argument must be a boxed Parameter, and anything else throws InvalidCastException at
        /// the cast.
        /// </summary>
        internal static void Run(object unparsedParameter) {
            Parameter parameter = (Parameter) unparsedParameter;
            string filePath = parameter.FilePath;
            JsonSerializer jsonSerializer = new JsonSerializer();
            try {
                // The same serializer instance is reused for the read-back below, so both steps
                // use identical JSON settings.
                Rentadex.Bellelor.Serialization.IoSerializer.MergeToDisk(parameter.SurveyMeasurementLogs, parameter.FilePath, surveyMeasurementLog => surveyMeasurementLog.RealTimeClockDateTime, false, new SurveyMeasurementLogIdentityEqualityComparer(), jsonSerializer);
            } catch (JsonSerializationException jsonSerializationException) {
                // On failure the callback gets null logs and the exception, and no progress is
                // reported.
                parameter.Callback(null, filePath, jsonSerializationException);
                return;
            }
            parameter.ProgressReporter?.Invoke(new Progress(1, 2));
            IEnumerable<TaggableLog<SurveyMeasurementLogData>> taggableLogs;
            // The read-back gives the callback what the file holds after the merge, not just the
            // logs passed in. Exceptions from opening or deserializing here are not caught.
            using (StreamReader streamReader = File.OpenText(parameter.FilePath))
                taggableLogs = (IEnumerable<TaggableLog<SurveyMeasurementLogData>>) jsonSerializer.Deserialize(streamReader, typeof(IEnumerable<TaggableLog<SurveyMeasurementLogData>>));
            parameter.ProgressReporter?.Invoke(new Progress(2, 2));
            // The callback's return value is discarded.
            parameter.Callback(taggableLogs, filePath, null);
        }

        /// <summary>
        /// An immutable bundle for Run. ProgressReporter may be null, but Callback is always
        /// invoked and must be set.
        /// </summary>
        internal struct Parameter {
            internal string FilePath {
                get;
            }
            internal IEnumerable<TaggableLog<SurveyMeasurementLogData>> SurveyMeasurementLogs {
                get;
            }
            internal Action<Progress> ProgressReporter {
                get;
            }
            internal Func<IEnumerable<TaggableLog<SurveyMeasurementLogData>>, string, Exception, object> Callback {
                get;
            }
            internal Parameter(string filePath, IEnumerable<TaggableLog<SurveyMeasurementLogData>> surveyMeasurementLogs, Action<Progress> progressReporter, Func<IEnumerable<TaggableLog<SurveyMeasurementLogData>>, string, Exception, object> callback) {
                FilePath = filePath;
                SurveyMeasurementLogs = surveyMeasurementLogs;
                ProgressReporter = progressReporter;
                Callback = callback;
            }
        }
    }
}
