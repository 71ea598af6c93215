/*
 * Identifies survey measurement logs by their record identifier together with their real-time
 * clock time, so two logs with the same pair compare equal whatever else they contain.
 */
using Rentadex.Bellelor.Reflection;
using System.Collections.Generic;

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
	public class SurveyMeasurementLogIdentityEqualityComparer: EqualityComparer<TaggableLog<SurveyMeasurementLogData>>
	{
		public override int GetHashCode(TaggableLog<SurveyMeasurementLogData> obj)
		{
			return obj.Value.LogRecordIdentifier.GetHashCode() ^ obj.RealTimeClockDateTime.GetHashCode();
		}

		public override bool Equals(TaggableLog<SurveyMeasurementLogData> x, TaggableLog<SurveyMeasurementLogData> y)
		{
			// Both parts must match, so the same identifier at a different time counts as a
			// separate entry.
			return x.Value.LogRecordIdentifier == y.Value.LogRecordIdentifier &&
					x.RealTimeClockDateTime == y.RealTimeClockDateTime;
		}
	}
}
