namespace Rentadex.Bellelor.Device.TemporalDistorter
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Interfaces.Logs.Locators.Rx;

  /// <summary>
  /// Provides methods which may synthesise unique <see cref="DateTime"/>s for the various data parts
  /// contained within a <see cref="UsageLogGroup"/>.
  /// </summary>
  public static class UsageLogGroupDateTimeManipulator
  {
    /// <summary>
    /// Corrects the <see cref="DateTime"/> of each <see cref="UsageLogGroup"/> by offsetting it, in
    /// whole seconds, from the latest real-time clock update within its dated session, and spaces
    /// its medium- and high-resolution usage logs evenly within that second.
    /// </summary>
    /// <param name="usageLogGroups">
    /// The usage log groups, each carrying the real-time clock <see cref="DateTime"/> of its low-resolution usage log.
    /// </param>
    /// <param name="millisecondsPerSecond">
    /// The number of milliseconds (nominally 1000) between real-time clock (RTC) second boundaries.
    /// </param>
    /// <param name="fiveFramesPerSecond">
    /// The number of medium-resolution log records per second (nominally 5 FPS).
    /// </param>
    /// <param name="twentyFiveFramesPerSecond">
    /// The number of high-resolution log records per second (nominally 25 FPS).
    /// </param>
    /// <returns>
    /// An enumerable of enumerables of usage log groups, where the <see cref="DateTime"/> of each 
    /// usage log group has been updated and its parent grouped source is a distinct dated usage 
    /// logging session.
    /// </returns>
    public static IEnumerable<IEnumerable<UsageLogGroup>> CorrectUsageLogDateTimesByDatedSession(this IEnumerable<UsageLogGroup> usageLogGroups, int millisecondsPerSecond = 1000, int fiveFramesPerSecond = 5, int twentyFiveFramesPerSecond = 25)
    {
      // Sorting by log record identifier first fixes the order within each session, since GroupBy
      // keeps source order inside a group; the positions taken later depend on it. A session that
      // crosses midnight forms two groups, one per date.
      return usageLogGroups
        .OrderBy(usageLogGroup => usageLogGroup.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier)
        .GroupBy(
          rawParsedUsageLogGroup =>
            new
              {
                rawParsedUsageLogGroup.LowResolutionUsageLog.RealTimeClockDateTime.Date,
                rawParsedUsageLogGroup.LowResolutionUsageLog.Value.Settings.SessionReference
              },
          (datedSessionReference, session) =>
            {
              // Positions count from zero within this dated session only, so offsets never reach
              // across sessions or dates.
              var indexedUsageLogGroups = session.Select((usageLogGroup, index) => new { usageLogGroup, index });

              // If no group reports a real-time clock update, the last group in the session
              // becomes the anchor, and every earlier group is placed whole seconds before it.
              // GroupBy never yields an empty group, so Last() always has an element.
              var latestRtcUpdatedIndexedUsageLogGroup =
                indexedUsageLogGroups.LastOrDefault(indexedUsageLogGroup => indexedUsageLogGroup.usageLogGroup.LowResolutionUsageLog.Value.Settings.WasRealTimeClockTimeUpdated)
                ?? indexedUsageLogGroups.Last();

              // Keeps the anchor's position and clock time together so that every group in the
              // session is offset from the same point.
              var latestRtcUpdatedUsageLogGroupDateTimeAndIndex =
                new
                  {
                    index = latestRtcUpdatedIndexedUsageLogGroup.index,
                    RealTimeClockDateTime = latestRtcUpdatedIndexedUsageLogGroup.usageLogGroup.LowResolutionUsageLog.RealTimeClockDateTime
                  };

              // Each group is placed one second per position away from the anchor. For example,
              // with the anchor at position 3 and 10:00:05, position 1 gets 10:00:03 and position
              // 5 gets 10:00:07. Results near the DateTime limits are clamped to MinValue or
              // MaxValue. Medium frames fall every 1000 / 5 = 200 ms from that base, at 0, 200,
              // ..., 800 ms, and high frames every 1000 / 25 = 40 ms. The division is integer
              // division, so a rate that does not divide evenly truncates the step. Every group
              // except the anchor is marked as updated, and all frames always are.
              return 
                from 
                  indexedUsageLogGroup 
                in 
                  indexedUsageLogGroups
                let
                  indexOffset = indexedUsageLogGroup.index - latestRtcUpdatedUsageLogGroupDateTimeAndIndex.index
                let
                  latestUpdatedRtcDateTime = latestRtcUpdatedUsageLogGroupDateTimeAndIndex.RealTimeClockDateTime
                let
                  maximumMillisecondsAddedTicks = latestUpdatedRtcDateTime.Ticks + (indexOffset * millisecondsPerSecond)
                let
                  minimumAllowableDateTime = DateTime.MinValue
                let
                  maximumAllowableDateTime = DateTime.MaxValue
                let 
                  usageLogGroupBaseTime = maximumMillisecondsAddedTicks < minimumAllowableDateTime.Ticks ? minimumAllowableDateTime : (maximumMillisecondsAddedTicks > maximumAllowableDateTime.Ticks ? maximumAllowableDateTime : latestUpdatedRtcDateTime.AddSeconds(indexOffset))
                let
                  wasRealTimeClockTimeUpdated = latestRtcUpdatedUsageLogGroupDateTimeAndIndex.index != indexedUsageLogGroup.index
                select 
                  new UsageLogGroup(
                    new ChronoDynamicLog<LowResolutionUsageLogData>(
                      usageLogGroupBaseTime, 
                      indexedUsageLogGroup.usageLogGroup.LowResolutionUsageLog.Value, 
                      wasRealTimeClockTimeUpdated),
                    indexedUsageLogGroup.usageLogGroup.MediumResolutionUsageLogs.Select(
                      (mediumResolutionUsageLog, index) =>
                        new ChronoDynamicLog<MediumResolutionUsageLogData>(
                          usageLogGroupBaseTime.AddMilliseconds((millisecondsPerSecond / fiveFramesPerSecond) * index), 
                          mediumResolutionUsageLog.Value, 
                          true)),
                    indexedUsageLogGroup.usageLogGroup.HighResolutionUsageLogs.Select(
                      (highResolutionUsageLog, index) =>
                        new TaggableChronoDynamicLog<HighResolutionUsageLogData>(
                          usageLogGroupBaseTime.AddMilliseconds((millisecondsPerSecond / twentyFiveFramesPerSecond) * index), 
                          highResolutionUsageLog.Value, 
                          true,
                          highResolutionUsageLog.Reference)));
            });
    }
  }
}
