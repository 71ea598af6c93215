/*
 * Compares usage log groups only through their low-resolution usage log, matching on its settings'
 * record identifier and its real-time clock time, so any other group content plays no part.
 */
using Rentadex.Bellelor.Reflection;
using System.Collections.Generic;

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
	public class UsageLogGroupIdentityEqualityComparer: EqualityComparer<UsageLogGroup>
	{
		public override int GetHashCode(UsageLogGroup obj)
		{
			// The hash combines exactly the two fields that Equals checks, which keeps hashing
			// consistent with equality.
			return obj.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier.GetHashCode() ^
					obj.LowResolutionUsageLog.RealTimeClockDateTime.GetHashCode();
		}

		public override bool Equals(UsageLogGroup x, UsageLogGroup y)
		{
			return x.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier == y.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier &&
					x.LowResolutionUsageLog.RealTimeClockDateTime == y.LowResolutionUsageLog.RealTimeClockDateTime;
		}
	}
}
