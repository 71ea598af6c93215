#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Math;
using Rentadex.Bellelor.Processing;

#endregion

namespace Rentadex.Bellelor.Device.Communication.LogRetrieval
{
    /// <summary>
    /// Commands shared by the log record reads (survey measurement logs and usage log groups): reading the
    /// record lines in batches, setting the locator's log record pointer, and finding the index ranges a read
    /// missed so that they can be read again.
    /// </summary>
    public static class LogRecordCommands
    {
        #region Static Fields and Constants

        private static readonly string checkSumRegexString = Properties.Settings.Default.CheckSumRegexString;

        #endregion

        #region Static Methods

        /// <summary>
        /// Reads <paramref name="numberOfLogRecordsToRead"/> log record lines with <paramref name="commandType"/>, in
        /// batches of <paramref name="readBatchSize"/> records (all in one command when it is null). The command
        /// sender is told how many lines each batch should bring back.
        /// </summary>
        /// <param name="firstLogRecordPointerIndex">
        /// The locator's pointer index of the first record to read (1 for survey measurement logs, which the
        /// locator numbers from 1). Used only with <paramref name="setLogRecordPointer"/>.
        /// </param>
        /// <param name="setLogRecordPointer">
        /// When given, the pointer is set before each batch to the batch's first record in
        /// <paramref name="readDirection"/> (its newest when reading backwards), the records to read being the
        /// <paramref name="numberOfLogRecordsToRead"/> from <paramref name="firstLogRecordPointerIndex"/> on. When
        /// null, the locator reads on from wherever its pointer stands and moves it itself.
        /// </param>
        /// <returns>
        /// The lines of the expected response type whose checksum is correct, in the order received. A garbled
        /// or lost line is left out, so the record it held counts as missed; the end-of-transmission line is
        /// left out too.
        /// </returns>
        /// <exception cref="UnexpectedResponseException">The locator answered a batch with an error.</exception>
        public static IEnumerable<string> ReadLogRecordLines(this Func<string, uint, CommandAsciiResponse> commandSender, CommandType commandType, ReadDirection readDirection, uint numberOfLogRecordsToRead, int firstLogRecordPointerIndex, char lineSeparationCharacter, Action<Progress> progressReporter, Version overallFirmwareVersion, uint? readBatchSize = null, Func<uint, int> setLogRecordPointer = null)
        {
            var responseType = MessageInterpretter.GetCommandResponseType(commandType);
            var batchSize = readBatchSize.GetValueOrDefault(numberOfLogRecordsToRead);
            var logRecordLines = new List<string>();

            for (uint numberOfLogRecordsRead = 0, numberOfLogRecordsInBatch; numberOfLogRecordsRead < numberOfLogRecordsToRead; numberOfLogRecordsRead += numberOfLogRecordsInBatch)
            {
                numberOfLogRecordsInBatch = System.Math.Min(System.Math.Max(batchSize, 1u), numberOfLogRecordsToRead - numberOfLogRecordsRead);

                if (setLogRecordPointer != null)
                {
                    // Reading backwards, the batch starts at the newest of the records still to read.
                    var recordIndex = readDirection == ReadDirection.Backwards ? numberOfLogRecordsToRead - 1 - numberOfLogRecordsRead : numberOfLogRecordsRead;
                    setLogRecordPointer((uint)(recordIndex + firstLogRecordPointerIndex));
                }

                var command = MessageGenerator.GenerateCommandMessage(commandType, numberOfLogRecordsInBatch);
                var commandResponse = commandSender(command, numberOfLogRecordsInBatch);
                if (commandResponse.DeviceResponseError.HasValue)
                {
                    throw new UnexpectedResponseException(command, commandResponse);
                }

                logRecordLines.AddRange(commandResponse.ResponseMessage.Split(lineSeparationCharacter).Where(line => line.IsResponseOfType(responseType, overallFirmwareVersion) && IsCheckSumCorrect(line)));
                progressReporter?.Invoke(new Progress(numberOfLogRecordsRead + numberOfLogRecordsInBatch, numberOfLogRecordsToRead));
            }

            return logRecordLines;
        }

        /// <summary>
        /// A line cut short before its checksum has no checksum to check, and counts as incorrect.
        /// </summary>
        private static bool IsCheckSumCorrect(string line)
        {
            try
            {
                return line.IsCheckSumCorrectForData();
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the locator's log record pointer to <paramref name="index"/>.
        /// </summary>
        /// <param name="failureHint">Added to the exception's message when the pointer is refused; may be null.</param>
        /// <returns>The pointer index the locator reports.</returns>
        /// <exception cref="UnexpectedResponseException">The locator did not answer with the pointer (for example, it answered with an error).</exception>
        public static int SetLogRecordPointer(this Func<string, CommandAsciiResponse> commandSender, uint index, CommandType commandType, ResponseType responseType, Version overallFirmwareVersion, string failureHint)
        {
            var command = MessageGenerator.GenerateCommandMessage(commandType, index);
            var commandResponse = commandSender(command);
            var pointerMatch = new Regex(@"(?<=\" + responseType.GenerateResponseIdentifier(overallFirmwareVersion) + @",)\d+(?=" + checkSumRegexString + ")").Match(commandResponse.ResponseMessage);

            if (!pointerMatch.Success)
            {
                throw new UnexpectedResponseException(command, commandResponse, string.Join(" ", new[] { $"The locator did not set its log record pointer to {index}: \"{commandResponse.ResponseMessage}\".", failureHint }.Where(part => part != null)));
            }

            return int.Parse(pointerMatch.Value);
        }

        /// <summary>
        /// Returns the runs of indices in <paramref name="expectedIndexRange"/> that are not among
        /// <paramref name="retrievedIndices"/>, in ascending order; for example 0 to 9 with 0, 1, 2, 5, 6 and 9
        /// retrieved gives 3 to 4 and 7 to 8. Indices outside the range and repeats are ignored.
        /// </summary>
        public static IEnumerable<Unsigned32BitIntegerRange> GetMissedIndexRanges(Unsigned32BitIntegerRange expectedIndexRange, IEnumerable<uint> retrievedIndices)
        {
            var retrievedIndexSet = new HashSet<uint>(retrievedIndices);
            var missedIndexRanges = new List<Unsigned32BitIntegerRange>();
            uint? missedRangeStart = null;

            foreach (var index in expectedIndexRange.CreateEnumeration())
            {
                if (!retrievedIndexSet.Contains(index))
                {
                    missedRangeStart ??= index;
                }
                else if (missedRangeStart.HasValue)
                {
                    missedIndexRanges.Add(new Unsigned32BitIntegerRange(missedRangeStart.Value, index - 1));
                    missedRangeStart = null;
                }
            }

            if (missedRangeStart.HasValue)
            {
                missedIndexRanges.Add(new Unsigned32BitIntegerRange(missedRangeStart.Value, expectedIndexRange.End));
            }

            return missedIndexRanges;
        }

        #endregion
    }
}
