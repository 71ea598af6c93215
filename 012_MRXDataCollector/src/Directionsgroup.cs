namespace MRXDataCollector
{
	/// <summary>
	/// Directions of a medium resolution reading, the DirectionsGroup of <see cref="Value1"/>.
	/// </summary>
	public class Directionsgroup
	{
		public Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.HorizontalCableLocation HorizontalCableLocation { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.ElectricalDirection CurrentDirection { get; set; }
		public Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties.ElectricalDirection AlternatingCurrentVoltageGradientOrFaultFindingDirection { get; set; }
	}
}
