namespace MRXDataCollector
{
	/// <summary>
	/// Low resolution reading, the Value of <see cref="Lowresolutionusagelog"/> and of
	/// <see cref="LowResolutionUsageLog"/>.
	/// </summary>
	public class Value
	{
	}
}
