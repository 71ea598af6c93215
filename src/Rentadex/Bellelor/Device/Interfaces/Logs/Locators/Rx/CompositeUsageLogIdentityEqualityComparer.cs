/*
 * Treats two timestamped composite usage logs as the same entry when the low-resolution record
 * identifier and the real-time clock time both match, so other data is ignored.
 */
using Rentadex.Bellelor.Reflection;
using System.Collections.Generic;

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
	public class CompositeUsageLogIdentityEqualityComparer: EqualityComparer<ChronoDynamicLog<CompositeUsageLogData>>
	{
		public override int GetHashCode(ChronoDynamicLog<CompositeUsageLogData> obj)
		{
			// The hash XORs the same two fields that Equals compares, so entries that compare
			// equal also hash equal.
			return obj.Value.LowResolutionUsageLogData.Settings.LogRecordIdentifier.GetHashCode() ^
					obj.RealTimeClockDateTime.GetHashCode();
		}

		public override bool Equals(ChronoDynamicLog<CompositeUsageLogData> x, ChronoDynamicLog<CompositeUsageLogData> y)
		{
			return x.Value.LowResolutionUsageLogData.Settings.LogRecordIdentifier == y.Value.LowResolutionUsageLogData.Settings.LogRecordIdentifier &&
					x.RealTimeClockDateTime == y.RealTimeClockDateTime;
		}
	}
}
