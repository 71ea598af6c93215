namespace MRXDataCollector
{
	/// <summary>
	/// Directions of a medium resolution reading, the DirectionsGroup of <see cref="Value1"/>.
	/// </summary>
	public class Directionsgroup
	{
	}
}
