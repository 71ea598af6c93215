/*
 * Wraps remote web service calls behind access checks and error handling. GetConfigSoundIDFromName
 * checks one right, forwards the call, and on an exception logs it, builds a user message, calls
 * Dispose and returns WS_ERROR. The Common Flash Interface lookup checks for any of three rights,
 * then passes the remote call and the decoding step as a lambda to CallWebServiceSafely. It then
 * maps the returned WebServiceCallResult onto a CommonFlashInterfaceNumberFindResult. The private
 * struct holds one call's value, success flag, exception and user message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Web.Services.Protocols;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
using Rentadex.Bellelor.Managers.Desktop.Encoding;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
	public partial class WebServiceInterface : IDisposable
	{
		/// <summary>
		/// Immutable record of one wrapped call's outcome. Equality compares all four properties
		/// with default comparers, so two null fields count as equal.
		/// </summary>
		private readonly struct WebServiceCallResult<TResult> : IEquatable<WebServiceCallResult<TResult>>
		{
			public static bool operator ==(WebServiceCallResult<TResult> left, WebServiceCallResult<TResult> right)
			{
				return left.Equals(right);
			}

			public static bool operator !=(WebServiceCallResult<TResult> left, WebServiceCallResult<TResult> right)
			{
				return !left.Equals(right);
			}

			[DisplayName("Call Result")]
			public TResult CallResult { get; }

			[DisplayName("Was Call Successful?")]
			public bool WasCallSuccessful { get; }

			[DisplayName("Call Exception")]
			public Exception CallException { get; }

			[DisplayName("User Error Message")]
			public string UserErrorMessage { get; }

			/// <summary>
			/// Newtonsoft.Json uses this constructor when deserializing, matching its parameters to
			/// the properties by name.
			/// </summary>
			[JsonConstructor]
			public WebServiceCallResult
				(
					TResult callResult,
					bool wasCallSuccessful,
					Exception callException,
					string userErrorMessage
				)
			{
				CallResult = callResult;
				WasCallSuccessful = wasCallSuccessful;
				CallException = callException;
				UserErrorMessage = userErrorMessage;
			}

			public bool Equals(WebServiceCallResult<TResult> other)
			{
				return EqualityComparer<TResult>.Default.Equals(CallResult, other.CallResult)
						&& WasCallSuccessful.Equals(other.WasCallSuccessful)
						&& EqualityComparer<Exception>.Default.Equals(CallException, other.CallException)
						&& EqualityComparer<string>.Default.Equals(UserErrorMessage, other.UserErrorMessage);
			}

			public override bool Equals(object obj)
			{
				if (obj is WebServiceCallResult<TResult> other)
				{
					return Equals(other);
				}

				return base.Equals(obj);
			}

			/// <summary>
			/// The hash uses CallResult alone when it is non-null. Otherwise it combines the
			/// exception hash with the success flag, otherwise it uses the message hash, and it is
			/// 0 when all three are null. Equal results take the same branch, so they hash alike.
			/// </summary>
			public override int GetHashCode()
			{
				if (CallResult != null)
				{
					return CallResult.GetHashCode();
				}

				var callExceptionHashCode = CallException?.GetHashCode();

				if (callExceptionHashCode.HasValue)
				{
					return WasCallSuccessful.GetHashCode() ^ callExceptionHashCode.Value;
				}

				return UserErrorMessage?.GetHashCode() ?? 0;
			}
		}

		public Int32 GetConfigSoundIDFromName(String szSound, ref Int32 nId, ref String szError)
		{
			// Only the database administrator right may make this call. Without it the caller gets
			// WS_ERROR and "Illegal Access", and the service is never contacted.
			if(AccessProtection.AccessProtection.Instance.MRXDBAdmistrator == false)
			{
				szError = "Illegal Access";
				return WS_ERROR;
			}

			Int32 rValue = 0;
			try
			{
				rValue = webService.GetConfigSoundIDFromName(szSound, ref nId);
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigSoundIDFromName", e);

				// The resource format string takes three arguments: the product name, a line break
				// and the exception text.
				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, e.Message);

				// Dispose runs only on this failure path, after the exception has been logged and
				// the message built.
				Dispose();

				return WS_ERROR;
			}
			return rValue;
		}

		/// <summary>
		/// Each value is a distinct bit, so several states can be combined into one value; for
		/// example, LAN plus configured gives 2 + 64 = 66.
		/// </summary>
		[Flags]
		private enum InternetConnectionState_e
		{
			INTERNET_CONNECTION_MODEM = 1,
			INTERNET_CONNECTION_LAN = 2,
			INTERNET_CONNECTION_PROXY = 4,
			INTERNET_RAS_INSTALLED = 16,
			INTERNET_CONNECTION_OFFLINE = 32,
			INTERNET_CONNECTION_CONFIGURED = 64,
		}

		public CommonFlashInterfaceNumberFindResult GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber(string integratedFinancialSystemsSerialNumber)
		{
			// Access is refused only when the caller holds none of the three rights; any one of
			// them is enough.
			if
			(
				AccessProtection.AccessProtection.Instance is var accessProtection &&
				accessProtection.MRXManager == false &&
				accessProtection.RdManagerOnlineUpdater == false &&
				accessProtection.MRXDBAdmistrator == false
			)
			{
				return
					new CommonFlashInterfaceNumberFindResult
					(
						null,
						default,
						null,
						"Illegal Access"
					);
			}

			var webServiceCallResult =
				CallWebServiceSafely
				(
					() =>
					{
						// The ref argument starts as null and is filled by the service before it
						// is decoded. The return code and the decoded number travel together in
						// one anonymous object as the call's result.
						string commonFlashInterfaceNumberEncoded = null;

						return
							new
							{
								ReturnValue =
									webService
										.GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber
										(
											integratedFinancialSystemsSerialNumber,
											ref commonFlashInterfaceNumberEncoded
										),
								DecodedCommonFlashInterfaceNumber =
									CommonFlashInterfaceNumberEncoding.Decode(commonFlashInterfaceNumberEncoded)
							};
					},
					"WebServiceInterface.GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber",
					null
				);

			var callResult = webServiceCallResult.CallResult;
			var callException = webServiceCallResult.CallException;
			var userErrorMessage = webServiceCallResult.UserErrorMessage;

			// A failure from anything other than a SoapException yields an empty result with the
			// default flag. A SoapException falls through to the final return and keeps its
			// exception and message.
			if (webServiceCallResult.WasCallSuccessful == false && !(callException is SoapException))
			{
				return
					new CommonFlashInterfaceNumberFindResult
					(
						null,
						default,
						callException,
						userErrorMessage
					);
			}

			// The flag is true only when no exception was captured. The number is null when there
			// is no call result.
			return
				new CommonFlashInterfaceNumberFindResult
				(
					callResult?.DecodedCommonFlashInterfaceNumber,
					callException == null,
					callException,
					userErrorMessage
				);
		}
	}
}
