namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXLoggingData
{
	/// <summary>
	/// Results of reading a log record from the locator's bytes, the same numbers the survey
	/// records' ConvertToRecord methods return (0, or 55 when the bytes could not be read).
	/// </summary>
	public enum ProcessingCode
	{
		eProcessingCode_Success = 0,
		eProcessingCode_CommunicationFailed = 55
	}
}
