namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	/// <summary>
	/// The fields packed into a survey record's additional data word (UnitSurveyLocatorData
	/// .AdditionalData), laid out as in the usage log's UnitLoggingAdditionalData, which unpacks
	/// them. The values are UnitSurveyData's coded enums, and a compass angle of 511 means no angle.
	/// </summary>
	public class UnitSurveyAdditionalData : MRXLoggingData.UnitLoggingAdditionalData
	{
		/// <summary>
		/// Unpacks the word as UnitLoggingAdditionalData.Convert does.
		/// </summary>
		public void ConvertToStructure(uint nValue)
		{
			Convert(nValue);
		}
	}
}
