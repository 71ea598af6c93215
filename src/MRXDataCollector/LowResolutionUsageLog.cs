using System;

namespace MRXDataCollector;

/// <summary>
/// Represents a single log record containing low resolution information.
/// </summary>
public class LowResolutionUsageLog
{
    /// <summary>
    /// Gets or sets the reference number of the log.
    /// </summary>
    public string Reference { get; set; }

    /// <summary>
    /// Gets or sets log information.
    /// </summary>
    /// <remarks>Based on the implementation of <see cref="MRXDataCollector.Value" />.</remarks>
    public Value Value { get; set; }

    /// <inheritdoc cref="Lowresolutionusagelog.RealTimeClockDateTime" />
    public DateTime RealTimeClockDateTime { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the <see cref="RealTimeClockDateTime" /> value has been calculated.
    /// </summary>
    public string WasRealTimeClockDateTimeCalculated { get; set; }
}
