namespace Rentadex.Bellelor.Device.Interfaces
{
    using Newtonsoft.Json;
    using System;


    /// <summary>
    /// The plant number at which a device was used, along with the date and
    /// time of that use.
    /// </summary>
    public struct DeviceLocation
    {
        /// <summary>
        /// The plant number at which the device was used.
        /// </summary>
        public ushort PlantNumber { get; }

        /// <summary>
        /// The date and time the device was used at the specified plant.
        /// </summary>
        public DateTime DateTime { get; }



        /// <summary>
        /// Json.NET fills the get-only properties through this constructor by parameter name. A
        /// plant number can be any ushort from 0 to 65535.
        /// </summary>
        [JsonConstructor]
        public DeviceLocation(ushort plantNumber, DateTime dateTime)
            => (PlantNumber, DateTime)
                = (plantNumber, dateTime);
    }
}
