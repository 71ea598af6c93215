/*
 * Pulls Usage Log Groups out of a JSON file whose root is an array, in two forward-only passes
 * with Json.NET's JsonTextReader, so the whole file is never loaded as one object graph.
 * ReadHighResolutionUsageLogIdentitiesFromDisk streams the file once, optionally reporting read
 * progress. For each group object it records the LogRecordIdentifier found under
 * LowResolutionUsageLog.Value.Settings, the group's JSON path and the RealTimeClockDateTime of
 * every entry in HighResolutionUsageLogs, throwing InvalidDataException whenever that layout is
 * broken. DeserializeUsageLogGroups takes per-file lists of such identities, reopens each file,
 * and rebuilds the JSON text of only the groups whose paths are listed, token by token, before
 * deserializing each into a UsageLogGroup. The two methods share no state, but the second needs
 * paths in the form the reader reports, such as the "[0]" style paths the first one records.
 */
using Newtonsoft.Json;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.ExceptionManagement.Exceptions;
using Rentadex.Bellelor.Extensions.Syntax;
using Rentadex.Bellelor.InputOutput;
using Rentadex.Bellelor.Processing;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Rentadex.Bellelor.Data.DataGridView
{
    /// <summary>
    /// Holds no mutable state; its only field is the read-only token table used by the rebuilding
    /// pass, so both methods can be called from any thread without sharing anything but that table.
    /// </summary>
    public static class UsageLogGroupDeserializer
    {
        /// <summary>
        /// Read the Usage Logs identities of each High Resolution Logs from
        /// only the JSON of Low Resolution Logs of every Log Group, one at 
        /// a time so as to accommodate large files in the realm of GB and 
        /// above, without having to load them in their entirety in memory.
        /// </summary>
        /// <param name="jsonFilePath">
        /// The full path to the JSON file of Usage Log Groups to be read.
        /// </param>
        /// <param name="reportProgress">
        /// A method to receive the progress report of the stream at 
        /// which the JSON file at the file path has been read to.
        /// </param>
        /// <exception cref="InvalidDataException">
        /// The expected data structure was not found within the provided  
        /// JSON file.  Such as missing Low Resolution Log tokens, or missing
        /// High Resolution Logs from the Log Group.
        /// </exception>
        /// <remarks>
        /// This really only works with the exact data structure, as is
        /// the case with a Portable Logging Device's download log file.
        /// </remarks>
        public static FileAssociatedObject<IEnumerable<UsageLogGroupIdentities>>
            ReadHighResolutionUsageLogIdentitiesFromDisk(
                string jsonFilePath,
                ProgressChangedEventArgs.ProgressChangedEvent reportProgress = null
            )
        {
            // The StreamReader is only used to open the file. Its BaseStream is wrapped in a
            // ProgressReportingStream, and all text is read through a
            // ProgressReportingStreamReader built on that stream, so the progress reported
            // reflects bytes actually consumed by the JSON reader.
            return new StreamReader(jsonFilePath)
                .UseThenClose(
                    streamReader => new ProgressReportingStream(streamReader.BaseStream)
                        .Use(
                            progressReportingStream =>
                            {
                                // This reader feeds the JsonTextReader below, so its position
                                // advances as tokens are pulled, one group at a time.
                                var progressReportingStreamReader =
                                    new ProgressReportingStreamReader(
                                        progressReportingStream
                                    );

                                // The handler is attached before the first Read, so progress
                                // covers the whole file; with no handler the file is read the same
                                // way, just without reports.
                                if (reportProgress != null)
                                {
                                    progressReportingStreamReader
                                        .ProgressChanged += reportProgress;
                                }

                                // Each reader is handed to the next lambda through Use, and the
                                // group list is built and returned from inside the innermost
                                // lambda, so the result is complete before any reader goes out of
                                // scope.
                                return progressReportingStreamReader.Use(
                                    usableProgressReportingStreamReader => new JsonTextReader(
                                        usableProgressReportingStreamReader
                                    ).Use(
                                        jsonTextReader =>
                                        {
                                            // Collects one identities entry per group in file
                                            // order; the list is fully filled during this single
                                            // pass, not produced lazily.
                                            var usageLogGroups = 
                                                new List<UsageLogGroupIdentities>();

                                            // The very first token must open an array. An empty
                                            // file makes Read return false and a file starting
                                            // with an object, such as one beginning with "{", has
                                            // the wrong token type; both fall to the exception at
                                            // the end.
                                            if (
                                                jsonTextReader.Read() &&
                                                jsonTextReader.TokenType ==
                                                JsonToken.StartArray
                                            )
                                            {
                                                // All property names below are matched with an
                                                // ordinal, case-sensitive comparison, so "Settings"
                                                // does not match "settings".
                                                var comparisonType =
                                                    System.StringComparison.Ordinal;

                                                // Each pass reads one token that must open a group
                                                // object. The loop ends at the root array's
                                                // EndArray, but also at any element that is not an
                                                // object (for example a bare number), in which case
                                                // later elements are not scanned and no exception is
                                                // raised.
                                                for (var usageLogGroupIndex = 0;
                                                    jsonTextReader.Read() &&
                                                    jsonTextReader.TokenType ==
                                                    JsonToken.StartObject;
                                                    usageLogGroupIndex++
                                                )
                                                {
                                                    // For the first group in a root array the
                                                    // StartObject token has depth 1 and path "[0]". The
                                                    // depth marks the group's boundary for the skipping
                                                    // loops below.
                                                    var usageLogGroupDepth =
                                                        jsonTextReader.Depth;

                                                    // The path is captured now, while the reader sits on
                                                    // the group's StartObject, because later reads move
                                                    // the path deeper into the group. The rebuilding
                                                    // pass compares reader paths against these values.
                                                    var usageLogGroupPath =
                                                        jsonTextReader.Path;


                                                    // Skip on a PropertyName moves past that property's
                                                    // whole value, nested objects and arrays included,
                                                    // so only the group's direct properties are
                                                    // examined. The loop stops at the wanted name, at
                                                    // any non-property token such as the group's closing
                                                    // brace, or at end of input.
                                                    while (
                                                        jsonTextReader.Read() &&
                                                        jsonTextReader.TokenType ==
                                                        JsonToken.PropertyName &&
                                                        !string.Equals(
                                                            (string)jsonTextReader.Value,
                                                            "LowResolutionUsageLog",
                                                            comparisonType
                                                        )
                                                    )
                                                    {
                                                        // Leaves the reader on the last token of the skipped
                                                        // value, so the next Read in the condition lands on
                                                        // the following property name or the group's
                                                        // EndObject.
                                                        jsonTextReader.Skip();
                                                    }

                                                    // Checked again because the loop above can stop for
                                                    // three reasons; only a match on the name continues,
                                                    // the others lead to the "token not found" exception
                                                    // at the bottom.
                                                    if (
                                                        jsonTextReader.TokenType ==
                                                        JsonToken.PropertyName &&
                                                        string.Equals(
                                                            (string)jsonTextReader.Value,
                                                            "LowResolutionUsageLog",
                                                            comparisonType
                                                        )
                                                    )
                                                    {
                                                        // The property's value must open an object. Because
                                                        // of the &&, input that ends right here does not
                                                        // raise this exception; the searches that follow
                                                        // then fail instead.
                                                        if (
                                                            jsonTextReader.Read() &&
                                                            jsonTextReader.TokenType !=
                                                            JsonToken.StartObject
                                                        )
                                                        {
                                                            throw
                                                                new InvalidDataException();
                                                        }

                                                        // Same skipping pattern inside the
                                                        // LowResolutionUsageLog object: other properties and
                                                        // their values are passed over, and the loop stops
                                                        // at the object's closing brace if Value is absent.
                                                        while (
                                                            jsonTextReader.Read() &&
                                                            jsonTextReader.TokenType ==
                                                            JsonToken.PropertyName &&
                                                            !string.Equals(
                                                                (string)jsonTextReader.Value,
                                                                "Value",
                                                                comparisonType
                                                            )
                                                        )
                                                        {
                                                            jsonTextReader.Skip();
                                                        }

                                                        // Only a real "Value" property continues; reaching
                                                        // the end of the LowResolutionUsageLog object
                                                        // without one leads to the exception below.
                                                        if (
                                                            jsonTextReader.TokenType ==
                                                            JsonToken.PropertyName &&
                                                            string.Equals(
                                                                (string)jsonTextReader.Value,
                                                                "Value",
                                                                comparisonType
                                                            )
                                                        )
                                                        {
                                                            // Value must itself be an object so that a Settings
                                                            // property can be searched inside it.
                                                            if (
                                                                jsonTextReader.Read() &&
                                                                jsonTextReader.TokenType !=
                                                                JsonToken.StartObject
                                                            )
                                                            {
                                                                throw
                                                                    new InvalidDataException(
                                                                        "Value is not followed by an opening " +
                                                                        "curly brace (\"{\")."
                                                                    );
                                                            }

                                                            // This search does not stop at a closing brace. If
                                                            // Value has no Settings, scanning carries on past
                                                            // the end of Value and beyond until some later
                                                            // "Settings" property name or the end of input is
                                                            // reached.
                                                            while (
                                                                jsonTextReader.Read() &&
                                                                (
                                                                    jsonTextReader.TokenType !=
                                                                    JsonToken.PropertyName ||
                                                                    !string.Equals(
                                                                        (string)jsonTextReader.Value,
                                                                        "Settings",
                                                                        comparisonType
                                                                    )
                                                                )
                                                            )
                                                            {
                                                                // As above, Skip passes over a whole property value;
                                                                // on structural tokens such as EndObject it leaves
                                                                // the reader where it is and the next Read moves on.
                                                                jsonTextReader.Skip();
                                                            }

                                                            // Reached either on a Settings property name or at
                                                            // end of input; only the former continues.
                                                            if (
                                                                jsonTextReader.TokenType ==
                                                                JsonToken.PropertyName &&
                                                                string.Equals(
                                                                    (string)jsonTextReader.Value,
                                                                    "Settings",
                                                                    comparisonType
                                                                )
                                                            )
                                                            {
                                                                // Settings must open an object, since
                                                                // LogRecordIdentifier is read from its direct
                                                                // properties.
                                                                if (
                                                                    jsonTextReader.Read() &&
                                                                    jsonTextReader.TokenType !=
                                                                    JsonToken.StartObject
                                                                )
                                                                {
                                                                    throw
                                                                        new InvalidDataException(
                                                                            "Settings is not followed by an opening " +
                                                                            "curly brace (\"{\")."
                                                                        );
                                                                }

                                                                // Stops either on LogRecordIdentifier or on the
                                                                // closing brace of Settings, so a Settings object
                                                                // without the identifier ends the search there and
                                                                // raises the exception further down instead of
                                                                // scanning on.
                                                                while (
                                                                    jsonTextReader.Read() &&
                                                                    (
                                                                        (
                                                                            jsonTextReader.TokenType !=
                                                                            JsonToken.PropertyName ||
                                                                            !string.Equals(
                                                                                (string)jsonTextReader.Value,
                                                                                "LogRecordIdentifier",
                                                                                comparisonType
                                                                            )
                                                                        ) &&
                                                                        jsonTextReader.TokenType !=
                                                                        JsonToken.EndObject
                                                                    )
                                                                )
                                                                {
                                                                    // Nested values inside Settings are skipped whole,
                                                                    // so an identically named property deeper inside
                                                                    // them is never picked up.
                                                                    jsonTextReader.Skip();
                                                                }

                                                                // Only a matching name moves on; stopping at the
                                                                // closing brace of Settings means the identifier is
                                                                // missing.
                                                                if (
                                                                    jsonTextReader.TokenType ==
                                                                    JsonToken.PropertyName &&
                                                                    string.Equals(
                                                                        (string)jsonTextReader.Value,
                                                                        "LogRecordIdentifier",
                                                                        comparisonType
                                                                    )
                                                                )
                                                                {
                                                                    // ReadAsInt32 reads the next token as a nullable
                                                                    // int, so a JSON 42 becomes 42 and then 42u after
                                                                    // the cast. A JSON null gives a nullable with no
                                                                    // value, and .Value then throws
                                                                    // InvalidOperationException.
                                                                    var logRecordIdentifier = 
                                                                        (uint)jsonTextReader
                                                                            .ReadAsInt32().Value;

                                                                    // Starts with room for 25 timestamps; the list grows
                                                                    // on its own if a group has more.
                                                                    var highResolutionLogDateTimes =
                                                                        new List<System.DateTime>(
                                                                            capacity: 25
                                                                        );

                                                                    // Walks forward from the identifier past the ends of
                                                                    // Settings, Value and LowResolutionUsageLog, then
                                                                    // over the group's remaining direct properties,
                                                                    // skipping each value whole. It stops on
                                                                    // HighResolutionUsageLogs or when the depth falls
                                                                    // back to the group's own level, i.e. at the group's
                                                                    // closing brace. Properties before
                                                                    // LowResolutionUsageLog were already skipped, so the
                                                                    // array is found only if it comes after
                                                                    // LowResolutionUsageLog in the group object.
                                                                    while (
                                                                        jsonTextReader.Read() &&
                                                                        (
                                                                            jsonTextReader.Depth > 
                                                                            usageLogGroupDepth &&
                                                                            (
                                                                                jsonTextReader.TokenType !=
                                                                                JsonToken.PropertyName ||
                                                                                !string.Equals(
                                                                                    (string)jsonTextReader.Value,
                                                                                    "HighResolutionUsageLogs",
                                                                                    comparisonType
                                                                                )
                                                                            )
                                                                        )
                                                                    )
                                                                    {
                                                                        // Skipping a property name consumes its value, so
                                                                        // the reader never dives into unrelated nested
                                                                        // content here.
                                                                        jsonTextReader.Skip();

                                                                        // Guards against the reader having moved above the
                                                                        // group after a skip, which would mean the group
                                                                        // ended without the array; the error names the
                                                                        // identifier that was just read.
                                                                        if (jsonTextReader.Depth < 
                                                                            usageLogGroupDepth
                                                                        )
                                                                        {
                                                                            throw
                                                                                new InvalidDataException(
                                                                                    $"Failed to find any "+
                                                                                    $"{nameof(UsageLogGroup.HighResolutionUsageLogs)} "+
                                                                                    $"for the current {nameof(UsageLogGroup)} with "+
                                                                                    $"the ID of {logRecordIdentifier}."
                                                                                );

                                                                        }
                                                                    }

                                                                    // Besides the name, the property's value must open
                                                                    // an array; a null or an object there, or reaching
                                                                    // the group's end, leads to the exception in the
                                                                    // else branch.
                                                                    if (
                                                                        jsonTextReader.TokenType ==
                                                                        JsonToken.PropertyName &&
                                                                        string.Equals(
                                                                            (string)jsonTextReader.Value,
                                                                            "HighResolutionUsageLogs",
                                                                            comparisonType
                                                                        ) &&
                                                                        jsonTextReader.Read() &&
                                                                        jsonTextReader.TokenType ==
                                                                        JsonToken.StartArray
                                                                    )
                                                                    {

                                                                        // If this array sits at depth d, each of its entry
                                                                        // objects opens and closes at depth d + 1 and their
                                                                        // properties are at d + 2. The loops below compare
                                                                        // depths against these levels.
                                                                        var highResolutionUsageLogDepth =
                                                                            jsonTextReader.Depth;

                                                                        // Each pass handles one entry. Only an EndArray at
                                                                        // exactly depth d ends the loop, so arrays nested
                                                                        // inside an entry do not end it early. An empty
                                                                        // array ends the loop at once and the group is still
                                                                        // added, with no timestamps.
                                                                        while (
                                                                            jsonTextReader.Read() &&
                                                                            (
                                                                                jsonTextReader.TokenType !=
                                                                                JsonToken.EndArray ||
                                                                                jsonTextReader.Depth !=
                                                                                highResolutionUsageLogDepth
                                                                            )
                                                                        )
                                                                        {
                                                                            // The outer Read has just landed on an entry's
                                                                            // StartObject; this moves through the entry's
                                                                            // properties, skipping other values whole, until
                                                                            // RealTimeClockDateTime. It does not stop at the
                                                                            // entry's closing brace, so an entry lacking the
                                                                            // property makes the search run on through later
                                                                            // content.
                                                                            while (
                                                                                jsonTextReader.Read() &&
                                                                                (
                                                                                    jsonTextReader.TokenType !=
                                                                                    JsonToken.PropertyName ||
                                                                                    !string.Equals(
                                                                                        (string)jsonTextReader.Value,
                                                                                        "RealTimeClockDateTime",
                                                                                        comparisonType
                                                                                    )
                                                                                )
                                                                            )
                                                                            {
                                                                                jsonTextReader.Skip();
                                                                            }

                                                                            // A match appends the timestamp in array order, so
                                                                            // the list lines up with the order of entries in the
                                                                            // file.
                                                                            if (jsonTextReader.TokenType ==
                                                                                JsonToken.PropertyName &&
                                                                                string.Equals(
                                                                                    (string)jsonTextReader.Value,
                                                                                    "RealTimeClockDateTime",
                                                                                    comparisonType
                                                                                )
                                                                            )
                                                                            {
                                                                                // ReadAsDateTime parses the next token into a
                                                                                // nullable DateTime; a JSON null makes .Value throw
                                                                                // InvalidOperationException.
                                                                                highResolutionLogDateTimes.Add(
                                                                                    (
                                                                                        jsonTextReader.ReadAsDateTime().Value
                                                                                    )
                                                                                );
                                                                            }
                                                                            else
                                                                            {
                                                                                // Reached when the search ran off the end of input
                                                                                // without finding the property.
                                                                                throw
                                                                                    new InvalidDataException(
                                                                                        $"Failed to find "+
                                                                                        $"RealTimeClockDateTime on TaggableChronoDynamicLog."
                                                                                    );
                                                                            }

                                                                            // Moves to the entry's closing brace so the outer
                                                                            // Read can land on the next entry or on the array's
                                                                            // EndArray. Example with d = 2: after the timestamp,
                                                                            // a further property at depth 4 is skipped with its
                                                                            // value, then the entry's EndObject at depth 3 = d +
                                                                            // 1 stops the loop, and the outer Read sees either a
                                                                            // StartObject at depth 3 or the EndArray at depth 2.
                                                                            while (
                                                                                jsonTextReader.Read() &&
                                                                                (
                                                                                    jsonTextReader.Depth !=
                                                                                    highResolutionUsageLogDepth + 1 &&
                                                                                    (
                                                                                        jsonTextReader.TokenType !=
                                                                                        JsonToken.StartObject &&
                                                                                        (
                                                                                            jsonTextReader.Depth !=
                                                                                            highResolutionUsageLogDepth &&
                                                                                            jsonTextReader.TokenType !=
                                                                                            JsonToken.EndArray
                                                                                        )
                                                                                    ) 
                                                                                )
                                                                            )
                                                                            {
                                                                                // Skipping here consumes any property following
                                                                                // RealTimeClockDateTime, value included, without
                                                                                // descending into it.
                                                                                jsonTextReader.Skip();
                                                                            }
                                                                        }

                                                                        // One entry per group is stored: the identifier from
                                                                        // Settings, the path captured on the group's
                                                                        // StartObject, and the timestamps collected from its
                                                                        // entries.
                                                                        usageLogGroups.Add(
                                                                            new UsageLogGroupIdentities(
                                                                                logRecordIdentifier,
                                                                                usageLogGroupPath,
                                                                                highResolutionLogDateTimes
                                                                            )
                                                                        );
                                                                    }
                                                                    else
                                                                    {
                                                                        // Raised when the group ended without the property,
                                                                        // or when its value was not an array.
                                                                        throw
                                                                            new InvalidDataException(
                                                                                $"Failed to find any " +
                                                                                $"{nameof(UsageLogGroup.HighResolutionUsageLogs)} " +
                                                                                $"for Log Group ID: " +
                                                                                $"{logRecordIdentifier}."
                                                                            );
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Raised when the Settings object closed before a
                                                                    // LogRecordIdentifier was seen.
                                                                    throw
                                                                        new InvalidDataException(
                                                                            $"Failed to find a " +
                                                                            $"{nameof(UsageLogGroupIdentities.LogRecordIdentifier)} for the current" +
                                                                            $" {nameof(UsageLogGroup)}."
                                                                        );
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Reached only if the open-ended Settings search ran
                                                                // to the end of input.
                                                                throw
                                                                    new InvalidDataException(
                                                                        $"Failed to find " +
                                                                        $"{nameof(LowResolutionUsageLogData.Settings)} " +
                                                                        $"property on " +
                                                                        $"{nameof(LowResolutionUsageLogData)}"
                                                                    );
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Raised when the LowResolutionUsageLog object
                                                            // closed before a Value property was seen.
                                                            throw
                                                                new InvalidDataException(
                                                                    "Failed to find a Value " +
                                                                    "token within the low-resolution Usage Log."
                                                                );
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // Raised when the group's direct properties contain
                                                        // no LowResolutionUsageLog, or the input ended while
                                                        // searching.
                                                        throw
                                                            new InvalidDataException(
                                                                $"{nameof(UsageLogGroup.LowResolutionUsageLog)} token not found"
                                                            );
                                                    }

                                                    // Finishes the current group so the for loop's next
                                                    // Read lands on the next group's StartObject or the
                                                    // root EndArray. Example with the group at depth 1:
                                                    // the reader starts on the HighResolutionUsageLogs
                                                    // EndArray at depth 2, any later property at depth 2
                                                    // is skipped with its value, and the group's
                                                    // EndObject at depth 1 ends the loop.
                                                    while (
                                                        jsonTextReader.Read() &&
                                                        (
                                                            jsonTextReader.Depth != usageLogGroupDepth &&
                                                            (
                                                                jsonTextReader.TokenType != JsonToken.StartObject &&
                                                                (
                                                                    jsonTextReader.Depth !=
                                                                    usageLogGroupDepth - 1 &&
                                                                    jsonTextReader.TokenType !=
                                                                    JsonToken.EndArray
                                                                )
                                                            )
                                                        )
                                                    )
                                                    {
                                                        // Each remaining group property is passed over
                                                        // whole, so nothing after the array is inspected.
                                                        jsonTextReader.Skip();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The message names the file, so a caller handling
                                                // several files can tell which one lacked the
                                                // opening bracket.
                                                throw
                                                    new InvalidDataException(
                                                        $"Expected to find a \"{JsonToken.StartArray}\" token as the " +
                                                        $"first token of the JSON file \"{jsonFilePath}\" but did not."
                                                    );
                                            }


                                            // Pairs the fully built list with the path it was read
                                            // from; DeserializeUsageLogGroups later reopens the
                                            // file from this path.
                                            return new
                                                FileAssociatedObject<IEnumerable<UsageLogGroupIdentities>>(
                                                    filePath: jsonFilePath,
                                                    @object: usageLogGroups
                                                );
                                        }
                                    )
                                );
                            }
                        )
                );
        }


        /// <summary>
        /// Token types after which the next token, if it is a property name or a value, must be
        /// preceded by a comma: closing braces and brackets plus every scalar value. PropertyName
        /// and the start tokens are absent, so the value right after a name and the first member of
        /// an object or array get no comma.
        /// </summary>
        private static readonly JsonToken[] commaSeparatableTokenTypes =
            new[]
            {
                JsonToken.EndObject, JsonToken.EndArray, JsonToken.Boolean,
                JsonToken.Bytes, JsonToken.Date, JsonToken.Float,
                JsonToken.Integer, JsonToken.String, JsonToken.Null,
            };

        /// <summary>
        /// Selects lazily, so no file is opened until the returned sequence is enumerated, and each
        /// enumeration opens and reads every file again. Any exception, including the one for paths
        /// not found, surfaces during enumeration rather than at this call.
        /// </summary>
        public static IEnumerable<FileAssociatedObject<IEnumerable<UsageLogGroup>>>
            DeserializeUsageLogGroups(
                IEnumerable<FileAssociatedObject<IEnumerable<UsageLogGroupIdentities>>> usageLogGroupIdentitiesOfFiles
            )
        {
            return usageLogGroupIdentitiesOfFiles.Select(
                (usageLogGroupIdentitiesOfFile) =>
                {
                    // The path stored with the identities is the file that gets reopened; each
                    // file is processed on its own, with its own reader and collections.
                    var usageLogGroupJsonPath = usageLogGroupIdentitiesOfFile.FilePath;

                    // This pass reads the file without progress reporting, and stops as soon as
                    // every requested group has been found.
                    return new FileAssociatedObject<IEnumerable<UsageLogGroup>>(
                        filePath: usageLogGroupJsonPath,
                        @object: new StreamReader(usageLogGroupJsonPath)
                            .UseThenClose(
                                streamReader => new JsonTextReader(streamReader)
                                    .Use(
                                        jsonTextReader =>
                                        {
                                            //  First, concatenate all the log record positions and items in
                                            //  memory.
                                            var remainingUsageLogGroupJsonPaths = 
                                                usageLogGroupIdentitiesOfFile.Object.Select(
                                                    usageLogGroupIdentities =>
                                                        usageLogGroupIdentities.LogRecordSerializationPath
                                                )
                                                .ToList();

                                            // Groups are enqueued in the order they appear in the
                                            // file, not in the order of the supplied identities,
                                            // because the reader only moves forward once.
                                            var usageLogGroups = new System.Collections.Generic.Queue<UsageLogGroup>(
                                                capacity: remainingUsageLogGroupJsonPaths.Count
                                            );

                                            // Reused for every group and cleared after each, so at
                                            // most one group's JSON text is held at a time.
                                            var usageLogGroupJsonStringBuilder =
                                                new StringBuilder();

                                            // Ends early once every listed path has been matched,
                                            // so the rest of a large file is not read; otherwise
                                            // it runs to the end of input.
                                            while (
                                                remainingUsageLogGroupJsonPaths.Any() &&
                                                jsonTextReader.Read()
                                            )
                                            {
                                                // Captured before the copy loop moves the reader
                                                // deeper, so the matched path can be removed from
                                                // the list afterwards.
                                                var jsonTextReaderPath =
                                                    jsonTextReader.Path;

                                                // Compares the token's path ordinally with each
                                                // remaining path, so the cost per token grows with
                                                // the number of groups still missing. With a root
                                                // array of groups, a path such as "[0]" first
                                                // appears on that group's StartObject.
                                                if (remainingUsageLogGroupJsonPaths.Any(
                                                    remainingUsageLogGroupJsonPath =>
                                                        string.Equals(
                                                            remainingUsageLogGroupJsonPath,
                                                            jsonTextReaderPath
                                                        )
                                                    )
                                                )
                                                {
                                                    // The matched StartObject itself is not re-read by
                                                    // the loop below, so its opening brace is written
                                                    // here.
                                                    usageLogGroupJsonStringBuilder.Append('{');

                                                    // Tokens inside the group have a greater depth than
                                                    // this; the group's own closing brace has exactly
                                                    // this depth and ends the copy loop.
                                                    var usageLogGroupObjectDepth =
                                                        jsonTextReader.Depth;

                                                    // None is not in the comma table, so the first token
                                                    // inside the group is never preceded by a comma.
                                                    var previousTokenType = JsonToken.None;

                                                    // Copies every token strictly inside the group. The
                                                    // group's EndObject stops the loop without being
                                                    // written, which is why the closing brace is
                                                    // appended separately afterwards.
                                                    while (
                                                        jsonTextReader.Read() &&
                                                        jsonTextReader.Depth >
                                                        usageLogGroupObjectDepth
                                                    )
                                                    {
                                                        // Decides the comma from the previous token alone.
                                                        // Example for {"A":1,"B":[true,null]}: "A" follows
                                                        // None, no comma; 1 follows a name, no comma; "B"
                                                        // follows an Integer, comma; "[" follows a name;
                                                        // true follows "[" with no comma; null follows a
                                                        // Boolean, comma; giving back the same text.
                                                        var emitsComma =
                                                            commaSeparatableTokenTypes.Any(
                                                                commaSeparatableTokenType =>
                                                                    commaSeparatableTokenType ==
                                                                    previousTokenType
                                                            );

                                                        var tokenType = jsonTextReader.TokenType;

                                                        switch (tokenType)
                                                        {
                                                            // An object start is written as "{" after a comma
                                                            // when it follows a completed value, such as the
                                                            // second object in an array.
                                                            case JsonToken.StartObject:
                                                            // A constructor start shares this branch and is
                                                            // written as an opening brace as well.
                                                            case JsonToken.StartConstructor:
                                                                {
                                                                    if (emitsComma)
                                                                    {
                                                                        usageLogGroupJsonStringBuilder.Append(',');
                                                                    }
                                                                    usageLogGroupJsonStringBuilder.Append('{');

                                                                    break;
                                                                }
                                                            // Arrays are written as "[" with the same comma rule
                                                            // as objects.
                                                            case JsonToken.StartArray:
                                                                {
                                                                    if (emitsComma)
                                                                    {
                                                                        usageLogGroupJsonStringBuilder.Append(',');
                                                                    }
                                                                    usageLogGroupJsonStringBuilder.Append('[');

                                                                    break;
                                                                }
                                                            // The name is written inside quotes as read,
                                                            // followed by a colon; the value after it gets no
                                                            // comma because PropertyName is not in the comma
                                                            // table.
                                                            case JsonToken.PropertyName:
                                                                {
                                                                    if (emitsComma)
                                                                    {
                                                                        usageLogGroupJsonStringBuilder.Append(',');
                                                                    }
                                                                    usageLogGroupJsonStringBuilder.AppendFormat(
                                                                        "\"{0}\":",
                                                                        jsonTextReader.Value
                                                                    );

                                                                    break;
                                                                }
                                                            // These tokens are written as text converted with
                                                            // the invariant culture, so a float such as 1.5
                                                            // keeps its period instead of a culture's decimal
                                                            // comma, which would break the JSON.
                                                            case JsonToken.Raw:
                                                            case JsonToken.Integer:
                                                            case JsonToken.Float:
                                                            case JsonToken.Bytes:
                                                                {
                                                                    if (emitsComma)
                                                                    {
                                                                        usageLogGroupJsonStringBuilder.Append(',');
                                                                    }
                                                                    usageLogGroupJsonStringBuilder.Append(
                                                                        System.Convert.ToString(
                                                                            jsonTextReader.Value,
                                                                            System.Globalization.CultureInfo.InvariantCulture
                                                                        )
                                                                    );


                                                                    break;
                                                                }
                                                            // The reader gives a bool whose ToString yields
                                                            // "True" or "False"; lowering the case gives the
                                                            // JSON literals true and false.
                                                            case JsonToken.Boolean:
                                                                {
                                                                    if (emitsComma)
                                                                    {
                                                                        usageLogGroupJsonStringBuilder.Append(',');
                                                                    }
                                                                    usageLogGroupJsonStringBuilder.Append(
                                                                        jsonTextReader.Value
                                                                            .ToString()
                                                                            .ToLower()
                                                                    );

                                                                    break;
                                                                }
                                                            // A null token has no value to convert, so the
                                                            // literal is written directly.
                                                            case JsonToken.Null:
                                                                {
                                                                    if (emitsComma)
                                                                    {
                                                                        usageLogGroupJsonStringBuilder.Append(',');
                                                                    }
                                                                    usageLogGroupJsonStringBuilder.Append(
                                                                        "null"
                                                                    );

                                                                    break;
                                                                }
                                                            // Dates are written as quoted text with exactly
                                                            // three fractional digits, so ticks below a
                                                            // millisecond are dropped and no time zone offset or
                                                            // "Z" suffix is written.
                                                            case JsonToken.Date:
                                                                {
                                                                    if (emitsComma)
                                                                    {
                                                                        usageLogGroupJsonStringBuilder.Append(',');
                                                                    }
                                                                    // The invariant culture fixes the ":" time separator
                                                                    // in the format, which otherwise comes from the
                                                                    // current culture.
                                                                    usageLogGroupJsonStringBuilder.AppendFormat(
                                                                        System.Globalization.CultureInfo.InvariantCulture,
                                                                        //  Not simply using JsonConvert after
                                                                        //  reading the actual value becaues
                                                                        //  it's already been converted to
                                                                        //  DateTime.  JsonConvert parsing a string
                                                                        //  back into DateTime will then result in
                                                                        //  the incorrect DateTime given the time 
                                                                        //  zone string.
                                                                        "\"{0:yyyy-MM-ddTHH:mm:ss.fff}\"",
                                                                        jsonTextReader.Value
                                                                    );

                                                                    break;
                                                                }
                                                            // JsonConvert.ToString wraps the text in quotes and
                                                            // escapes it, so a value containing a double quote
                                                            // or a backslash still yields valid JSON.
                                                            case JsonToken.String:
                                                                {
                                                                    if (emitsComma)
                                                                    {
                                                                        usageLogGroupJsonStringBuilder.Append(',');
                                                                    }
                                                                    usageLogGroupJsonStringBuilder.Append(
                                                                        JsonConvert.ToString(
                                                                            (string)jsonTextReader.Value
                                                                        )
                                                                    );

                                                                    break;
                                                                }
                                                            // Closing tokens never take a comma before them; the
                                                            // comma for whatever follows is decided by the next
                                                            // token.
                                                            case JsonToken.EndObject:
                                                            case JsonToken.EndConstructor:
                                                                {
                                                                    usageLogGroupJsonStringBuilder.Append('}');
                                                                    break;
                                                                }
                                                            // Same as objects: written as is, with the next
                                                            // token adding a comma if needed.
                                                            case JsonToken.EndArray:
                                                                {
                                                                    usageLogGroupJsonStringBuilder.Append(']');
                                                                    break;
                                                                }
                                                            // Raised for any token type not handled above, such
                                                            // as Undefined, stopping the whole file with an
                                                            // exception.
                                                            default:
                                                                throw
                                                                    new Rentadex.Bellelor.ExceptionManagement.Exceptions.
                                                                        EnumValueNotSupportedException(tokenType);
                                                            // Comments and None add no text to the rebuilt JSON.
                                                            case JsonToken.None:
                                                            case JsonToken.Comment:
                                                                {
                                                                    break;
                                                                }
                                                        }

                                                        // Recorded for every token, including those that add
                                                        // no text, and read by the comma decision on the
                                                        // next iteration.
                                                        previousTokenType = tokenType;
                                                    }

                                                    // Closes the group object whose closing brace was
                                                    // consumed but not written by the copy loop.
                                                    usageLogGroupJsonStringBuilder.Append('}');

                                                    // Removes one occurrence of the path. A path listed
                                                    // twice is matched only once, because the group's
                                                    // StartObject is seen once, so the second copy stays
                                                    // and ends in the exception below.
                                                    remainingUsageLogGroupJsonPaths.Remove(
                                                        jsonTextReaderPath
                                                    );

                                                    // Each group is deserialized as soon as its text is
                                                    // complete, so the text for the next group can start
                                                    // from an empty builder.
                                                    usageLogGroups.Enqueue(
                                                        JsonConvert.DeserializeObject<UsageLogGroup>(
                                                            usageLogGroupJsonStringBuilder.ToString()
                                                        )
                                                    );

                                                    // Clearing is needed because the builder is shared
                                                    // across groups; without it the next group's text
                                                    // would follow this one's.
                                                    usageLogGroupJsonStringBuilder.Clear();
                                                }
                                            }

                                            // Success requires every listed path to have been
                                            // matched; a file with paths that were never met
                                            // returns no partial result.
                                            if (!remainingUsageLogGroupJsonPaths.Any())
                                            {
                                                return usageLogGroups;
                                            }
                                            else
                                            {
                                                // Lists each unmatched path on its own line; the
                                                // exception is raised when this file's element of
                                                // the lazy sequence is produced.
                                                throw new System.ArgumentException(
                                                    $"Failed to find provided JSON " +
                                                    $"paths of:\r\n" +
                                                    $"\t{string.Join(System.Environment.NewLine, remainingUsageLogGroupJsonPaths.ToArray())}",
                                                    paramName: nameof(usageLogGroupIdentitiesOfFiles)
                                                );
                                            }
                                        }
                                    )
                            )
                    );
                }
            );
        }
    }
}
