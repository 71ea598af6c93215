#region Using Directives

using System;

using Newtonsoft.Json;

using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

#endregion

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
	/// <summary>
	/// Immutable log record of the highest resolution, recorded twenty five times a second; it holds
	/// only the bargraph point, and two records are equal when their points are equal.
	/// </summary>
	public readonly struct HighResolutionUsageLogData : IEquatable<HighResolutionUsageLogData>
	{
		[DisplayName("Bargraph Point")]
		public byte BargraphPoint { get; }

		/// <summary>
		/// Newtonsoft matches the JSON property name to this parameter name, so renaming it without
		/// its property breaks deserialization.
		/// </summary>
		[JsonConstructor]
		public HighResolutionUsageLogData(byte bargraphPoint)
		{
			BargraphPoint = bargraphPoint;
		}

		#region Equality Members

		public bool Equals(HighResolutionUsageLogData other)
		{
			return BargraphPoint.Equals(other.BargraphPoint);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is HighResolutionUsageLogData)) return base.Equals(obj);

			return Equals((HighResolutionUsageLogData)obj);
		}

		public override int GetHashCode()
		{
			return BargraphPoint.GetHashCode();
		}

		#endregion
	}
}
