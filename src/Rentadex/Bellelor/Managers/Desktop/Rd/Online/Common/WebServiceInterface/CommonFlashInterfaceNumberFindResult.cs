using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
	/// <summary>
	/// Outcome of looking up a locator's common flash interface number from its serial number: the
	/// number (null when none was found), whether the lookup succeeded, the exception of a failed
	/// call and the message to show the user.
	/// </summary>
	public class CommonFlashInterfaceNumberFindResult
	{
		public CommonFlashInterfaceNumberFindResult(string commonFlashInterfaceNumber, bool wasSuccessful, Exception callException, string userErrorMessage)
		{
			CommonFlashInterfaceNumber = commonFlashInterfaceNumber;
			WasSuccessful = wasSuccessful;
			CallException = callException;
			UserErrorMessage = userErrorMessage;
		}

		public string CommonFlashInterfaceNumber { get; }

		public bool WasSuccessful { get; }

		public Exception CallException { get; }

		public string UserErrorMessage { get; }
	}
}
