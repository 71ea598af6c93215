/*
 * Wraps a web service proxy so that callers reach log, product, system, upgrade and user records
 * through one object. That object checks the caller's role in AccessProtection, validates
 * arguments, and turns failures into a -1 result with a message. Callers get an object through
 * Instance, which also runs Connect to create the proxy; the record methods then forward to
 * mWebService and pass its result straight back. In the public record methods, a caught exception
 * is written to ExceptionLog, formatted into the ref error string and followed by Dispose. Dispose
 * drops the proxy and clears the static mInstance, so later calls on the same object find no proxy
 * until a new object is read from Instance. User details are encrypted field by field before
 * sending, and the system email helpers turn the -1 convention into a WebServiceException.
 */
using MRXCommon.Encryption;
using MRXCommon.AccessProtection;
using MRXCommon.DataValidation;
using MRXCommon.ExceptionLog;
using MRXCommon.Emailer;
using System;
using System.Data;
using System.Net;
using MRXCommon.Debug;
using MRXCommon.Properties;
using Rentadex.Bellelor.Data.Security;
using System.Runtime.InteropServices;
using Rentadex.Bellelor.EventArguments;
using Rentadex.Bellelor.Extensions;
using Rentadex.Bellelor.Managers.Models;
using MRXCommon.EventArguments;
using Rentadex.Bellelor.Code;
using System.ComponentModel;
using Rentadex.Bellelor.Reflection;
using MRXCommon.Email;

namespace MRXCommon.WebServiceInterface
{
	public partial class WebServiceInterface : IDisposable
	{
		/// <summary>
		/// Value returned by the record methods when access, validation or communication fails; the
		/// details are placed in the error argument.
		/// </summary>
		public const int WS_ERROR = -1;

		#region Internet Connection Test - links to RDManager web service

		/// <summary>
		/// Win32 call that reports whether the machine has a network connection. Connection-type
		/// flags are written into lpdwFlags, and the reserved argument must be passed as zero.
		/// </summary>
		[DllImport("wininet.dll", CharSet = CharSet.Auto)]
		private extern static bool InternetGetConnectedState(ref InternetConnectionState_e lpdwFlags, int dwReserved);

		#endregion

		#region Fields

		/// <summary>
		/// Holds only the object most recently built by Instance. Every read of Instance overwrites
		/// it, and a Dispose on any object sets it back to null, so it is never a shared long-lived
		/// instance.
		/// </summary>
		private static WebServiceInterface mInstance = null;

		/// <summary>
		/// Proxy owned by this object. Connect creates it, Dispose releases it and sets it to null,
		/// and every record method sends its request through it.
		/// </summary>
		private MRXCommon.MrxWebService.MrxWebService mWebService = null;

		#endregion

		#region Instance

		/// <summary>
		/// Two reads of this property return two different objects, each with its own proxy, so a
		/// caller should keep the object it read and dispose that same one when done.
		/// </summary>
		public static WebServiceInterface Instance
		{
			get
			{
				// Every read builds a new object with its own web service proxy, as the callers
				// dispose each object they read.
				mInstance = new WebServiceInterface();
				// Connect logs a construction failure but does not throw, so the object is still
				// returned with a null proxy. The first record call without a null check then
				// throws inside its own try and is reported as a communication failure.
				mInstance.Connect();
				return mInstance;
			}
		}

		#endregion

		#region Disposeable

		/// <summary>
		/// Can be called repeatedly: a second call finds mWebService already null and only clears
		/// mInstance and collects again. The record methods call it themselves after a caught
		/// exception, so a caller may also dispose an object whose proxy is already gone.
		/// </summary>
		public void Dispose()
		{
			if (mWebService != null)
			{
				mWebService.Dispose();
				mWebService = null;
			}
			// Clearing mInstance and forcing a collection follows the proxy's disposal; after
			// this, mWebService is null and calls that use it without a null check will throw
			// until the proxy is created again.
			mInstance = null;
			// Runs a blocking full garbage collection each time Dispose runs, which includes every
			// failure path in the record methods below.
			GC.Collect();
		}

		#endregion

		/// <summary>
		/// Returns true only when the caller has manager or database administrator rights and
		/// wininet reports a connection. On success szError is left exactly as passed in.
		/// </summary>
		public bool TestInternetConnection(ref string szError)
		{
			try
			{
				// Only manager or database administrator rights may run the connection test; any
				// other caller gets "Illegal Access" before wininet is queried.
				if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
				{
					szError = "Illegal Access";
					return false;
				}

				InternetConnectionState_e dwFlags = 0;
				// InternetGetConnectedState only reports whether the machine has a connection; it
				// does not contact the web service, so a true result does not prove the service
				// can be reached.
				if (!InternetGetConnectedState(ref dwFlags, 0))
				{
					// The two newlines separate the heading from the detail line when the message
					// is shown.
					szError = "Internet Test Failed" + "\n\n" + "No connection with Internet";

					return false;
				}
			}
			catch (WebException exception)
			{
				// Only a WebException is caught here; any other exception thrown during the test
				// propagates to the caller without being logged.
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.TestInternetConnection1", exception);

				szError = "Internet Test Failed" + "\n\n" + "No connection with RD Manager web Service";
				return false;
			}

			return true;
		}

		/// <summary>
		/// Creates the proxy only when none exists. Instance calls this right after construction,
		/// so there it always attempts a new proxy.
		/// </summary>
		private void Connect()
		{
			try
			{
				if (mWebService == null)
				{
					mWebService = new MRXCommon.MrxWebService.MrxWebService();
				}
			}
			catch (Exception exception)
			{
				// Construction failures are only logged, leaving mWebService null; the label
				// written to the log is the same one shared with the connection test.
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.TestInternetConnection2", exception);
			}
		}

		/// <summary>
		/// Returns true only when the service answers 1, and dateTimeStamp is filled in by the
		/// service through the ref argument. The caller's rights are checked before any request is
		/// sent.
		/// </summary>
		public bool Ping(ref DateTime dateTimeStamp, ref string szError)
		{
			// Ping also admits the online updater role, which the add and edit methods below do
			// not.
			if (AccessProtection.AccessProtection.Instance.MRXManager || AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater || AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				try
				{
					if (mWebService.Ping(ref dateTimeStamp) == 1)
					{
						return true;
					}
					// A reply other than 1 disposes the proxy and returns false without setting
					// szError, so callers must not rely on the message text in that case.
					Dispose();
					return false;
				}
				catch (Exception exception)
				{
					ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.Ping", exception);

					// The resource format string is filled with productName, a newline and the
					// exception message, in that order. The record methods below build their
					// message the same way.
					szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
					return false;
				}
			}
			else
			{
				szError = "Illegal Access";
				return false;
			}
		}

		#region LogTable 

		/// <summary>
		/// Returns the service's own result on success and WS_ERROR on a rights, validation or
		/// communication failure. A null or empty description is rejected before the proxy is used.
		/// </summary>
		public int AddLogRecord(string description, ref string errorMessage)
		{
			AccessProtection.AccessProtection accessProtection = AccessProtection.AccessProtection.Instance;
			if (!(accessProtection.MRXManager || accessProtection.MRXDBAdmistrator))
			{
				errorMessage = "Illegal Access";
				return WS_ERROR;
			}
			if (String.IsNullOrEmpty(description))
			{
				errorMessage = "Illegal Log Record";
				return WS_ERROR;
			}

			// A communication failure is logged, the proxy is disposed and errorMessage is set.
			try
			{
				// Calls here are serialised on mLock, and the lock is released when the return
				// leaves the block. If the proxy is null, the call throws inside the lock and the
				// catch below handles it.
				lock(mLock)
				{
					return mWebService.AddLogRecord(description);
				}
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddLogRecord", exception);

				errorMessage = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return WS_ERROR;
			}
		}

		/// <summary>
		/// Open only to the database administrator. The ID must be zero or greater and the
		/// description non-empty, so for example an ID of 0 passes while -1 is refused.
		/// </summary>
		public int DeleteLogRecord(int nID, string szDescription, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || String.IsNullOrEmpty(szDescription))
			{
				szError = "Illegal Log Record";
				return -1;
			}

			// Starts at 0 and is only replaced by the service's reply, so 0 is what comes back
			// when no request is made.
			int nRet = 0;
			try
			{
				// When the proxy is null, no request is sent and 0 is returned with szError
				// unchanged, which callers cannot tell apart from a service reply of 0.
				if (mWebService != null)
				{
					nRet = mWebService.DeleteLogRecord(nID, szDescription);
				}
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteLogRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				// Every communication failure disposes the proxy, so later calls on this instance
				// find mWebService null.
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Same checks and null-proxy behaviour as DeleteLogRecord, but it sends an edit with the
		/// given ID and new description.
		/// </summary>
		public int EditLogRecord(int nID, string szDescription, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || String.IsNullOrEmpty(szDescription))
			{
				szError = "Illegal Log Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				if (mWebService != null)
				{
					nRet = mWebService.EditLogRecord(nID, szDescription);
				}
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditLogRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// The service fills dataTable through the ref argument, and the count or code it returns
		/// is passed back unchanged. There is no null check on the proxy, so a missing proxy
		/// surfaces as a caught exception.
		/// </summary>
		public int GetAllLogRecords(ref DataTable dataTable, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.GetAllLogRecords(ref dataTable);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllLogRecords", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		#endregion

		#region ProductTable

		/// <summary>
		/// Open only to the database administrator and requires a non-empty name. The service's
		/// reply is returned as is, and -1 means the request was refused or failed here.
		/// </summary>
		public int AddProductRecord(string szName, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (String.IsNullOrEmpty(szName))
			{
				szError = "Illegal Product Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.AddProductRecord(szName);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddProductRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// The ID and the name are both sent to the service. An ID below zero or an empty name is
		/// refused before any request.
		/// </summary>
		public int DeleteProductRecord(int nID, string szName, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || String.IsNullOrEmpty(szName))
			{
				szError = "Illegal Product Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.DeleteProductRecord(nID, szName);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteProductRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Validation matches DeleteProductRecord; only the service call differs.
		/// </summary>
		public int EditProductRecord(int nID, string szName, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || String.IsNullOrEmpty(szName))
			{
				szError = "Illegal Product Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.EditProductRecord(nID, szName);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditProductRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Fills dataTable through the service's ref argument. If the call fails, whatever the
		/// table held before the call is left in place.
		/// </summary>
		public int GetAllProductRecords(ref DataTable dataTable, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.GetAllProductRecords(ref dataTable);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllProductRecords", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Open to the manager, online updater and database administrator roles. The service
		/// returns a result code and sets bExists through the ref argument, so a caller must check
		/// both.
		/// </summary>
		public int ProductExists(string szName, ref bool bExists, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (String.IsNullOrEmpty(szName))
			{
				szError = "Illegal Product Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.ProductExists(szName, ref bExists);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.ProductExists", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				// On failure bExists is forced to false so the caller never acts on a stale value
				// left in the ref argument.
				bExists = false;
				return -1;
			}

			return nRet;
		}

		#endregion

		#region SystemTable

		/// <summary>
		/// Both name and value must be non-empty, so this method can never store an empty system
		/// value.
		/// </summary>
		public int AddSystemRecord(string szName, string szValue, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (String.IsNullOrEmpty(szName) || String.IsNullOrEmpty(szValue))
			{
				szError = "Illegal System Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.AddSystemRecord(szName, szValue);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddSystemRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// The ID, name and value are all sent to the service, and all three must pass validation
		/// first.
		/// </summary>
		public int DeleteSystemRecord(int nID, string szName, string szValue, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || String.IsNullOrEmpty(szName) || String.IsNullOrEmpty(szValue))
			{
				szError = "Illegal System Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.DeleteSystemRecord(nID, szName, szValue);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteSystemRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Same rights and validation as DeleteSystemRecord, with the new name and value sent under
		/// the given ID.
		/// </summary>
		public int EditSystemRecord(int nID, string szName, string szValue, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || String.IsNullOrEmpty(szName) || String.IsNullOrEmpty(szValue))
			{
				szError = "Illegal System Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.EditSystemRecord(nID, szName, szValue);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditSystemRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Forwards straight to the proxy, which supplies errorMessage through the out argument.
		/// There is no rights check, no validation and no exception handling at this level.
		/// </summary>
		private int SetSystemRecordValue(string name, string value, out string errorMessage)
		{
			return mWebService.SetSystemRecordValue(name, value, out errorMessage);
		}

		/// <summary>
		/// Open to the manager, database administrator and online updater roles. The name is
		/// required, and szValue is filled by the service through the ref argument.
		/// </summary>
		public int GetSystemRecord(string szName, ref string szValue, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (String.IsNullOrEmpty(szName))
			{
				szError = "Illegal System Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.GetSystemRecord(szName, ref szValue);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetSystemRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				// On failure szValue is cleared so a partial or earlier value is not mistaken for
				// the record's content.
				szValue = string.Empty;
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Open only to the database administrator. The service fills dataTable and its reply is
		/// returned unchanged.
		/// </summary>
		public int GetAllSystemRecords(ref DataTable dataTable, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.GetAllSystemRecords(ref dataTable);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllSystemRecords", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Reads one system record and returns its value, throwing instead of returning -1. Any
		/// other result, including 0, returns value as the service left it, which may still be the
		/// initial null.
		/// </summary>
		public string GetSystemEmailAddress(MRXCommon.Email.SystemEmailAddress systemEmailAddress)
		{
			// Get the value
			string value = null;
			string errorMessage = null;
			// The record name is taken from the AmbientValue attribute on the enum field, so
			// renaming an enum member does not change which record is read, but changing the
			// attribute value does.
			int result = GetSystemRecord(systemEmailAddress.GetEnumFieldAttributeString<AmbientValueAttribute>(ambientValueAttribute => (string)ambientValueAttribute.Value), ref value, ref errorMessage);

			// Check for error
			if (result == WS_ERROR)
			{
				// Error
				throw new WebServiceException(result, errorMessage);
			}
			else
			{
				// Value
				return value;
			}
		}

		/// <summary>
		/// Writes an email address into the system record named by the enum's AmbientValue
		/// attribute. A result of -1 becomes a WebServiceException carrying the service's error
		/// message; any other result returns normally.
		/// </summary>
		public void SetSystemEmailAddress(SystemEmailAddress systemEmailAddress, string emailAddress)
		{
			string errorMessage;
			// This path skips the access-rights check and input validation that the public record
			// methods perform, and calls the proxy directly without a try/catch.
			int result = SetSystemRecordValue(systemEmailAddress.GetEnumFieldAttributeString<AmbientValueAttribute>(ambientValueAttribute => (string)ambientValueAttribute.Value), emailAddress, out errorMessage);

			// Check for error
			if (result == WS_ERROR)
			{
				// Error
				throw new WebServiceException(result, errorMessage);
			}
		}

		#endregion

		#region UpgradeTable

		/// <summary>
		/// Requires a serial number and positive old and new configurations; the comment is sent as
		/// given and may be empty or null.
		/// </summary>
		public int AddUpgradeRecord(string szSerialNumber, int nOldConfiguration, int nNewConfiguration, string szComment, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			// Configuration numbers must be positive; zero or negative values are rejected before
			// any request is sent.
			if (String.IsNullOrEmpty(szSerialNumber) || nOldConfiguration <= 0 || nNewConfiguration <= 0)
			{
				szError = "Illegal Upgrade Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.AddUpgradeRecord(szSerialNumber, nOldConfiguration, nNewConfiguration, szComment);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddUpgradeRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Deleting takes the full record, and the ID must be zero or greater in addition to the
		/// AddUpgradeRecord checks. For example, old 0 or new -2 is refused before sending.
		/// </summary>
		public int DeleteUpgradeRecord(int nID, string szSerialNumber, int nOldConfiguration, int nNewConfiguration, string szComment, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || String.IsNullOrEmpty(szSerialNumber) || nOldConfiguration <= 0 || nNewConfiguration <= 0)
			{
				szError = "Illegal Upgrade Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.DeleteUpgradeRecord(nID, szSerialNumber, nOldConfiguration, nNewConfiguration, szComment);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteUpgradeRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Same checks as DeleteUpgradeRecord, with the replacement values sent under the given ID.
		/// </summary>
		public int EditUpgradeRecord(int nID, string szSerialNumber, int nOldConfiguration, int nNewConfiguration, string szComment, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || String.IsNullOrEmpty(szSerialNumber) || nOldConfiguration <= 0 || nNewConfiguration <= 0)
			{
				szError = "Illegal Upgrade Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.EditUpgradeRecord(nID, szSerialNumber, nOldConfiguration, nNewConfiguration, szComment);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditUpgradeRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Looks up a record by serial number, and the service fills both configurations and the
		/// comment through the ref arguments. On failure szComment keeps whatever value it held
		/// before the call.
		/// </summary>
		public int GetUpgradeRecord(string szSerialNumber, ref int nOldConfiguration, ref int nNewConfiguration, ref string szComment, ref string szError)
		{
			// Reading a single upgrade record requires manager rights only; the database
			// administrator role alone is refused.
			if (!AccessProtection.AccessProtection.Instance.MRXManager)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (String.IsNullOrEmpty(szSerialNumber))
			{
				szError = "Illegal Upgrade Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.GetUpgradeRecord(szSerialNumber, ref nOldConfiguration, ref nNewConfiguration, ref szComment);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetUpgradeRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				// Both configurations are set to -1 on failure, a value the validation above never
				// accepts, so it cannot be confused with a real record.
				nOldConfiguration = -1;
				nNewConfiguration = -1;
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Open only to the database administrator. The service fills dataTable and its reply is
		/// returned unchanged.
		/// </summary>
		public int GetAllUpgradeRecords(ref DataTable dataTable, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			int nRet = 0;
			try
			{
				nRet = mWebService.GetAllUpgradeRecords(ref dataTable);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllUpgradeRecords", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		#endregion

		#region UserTable

		/// <summary>
		/// Open to the manager and database administrator roles. The email and password go through
		/// DataValidation, and the other required fields only need to be non-empty.
		/// </summary>
		public int AddUserRecord(string szEmailAddress, string szPassWord, string szRealName, string szAccess, string szCompany, string szAddressLine1, string szAddressLine2, string szPostCode, string szCountyState, string szCountryRegion, string szTelephoneNumber, string szMobileNumber, string szEcertCount, string szPrivilege, string szNotification, string szMarketingNotification, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			// Real name, second address line, telephone and mobile numbers may be empty; every
			// other field is required before anything is encrypted.
			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord) || String.IsNullOrEmpty(szAccess) || String.IsNullOrEmpty(szCompany) || String.IsNullOrEmpty(szAddressLine1) || String.IsNullOrEmpty(szPostCode) || String.IsNullOrEmpty(szCountyState) || String.IsNullOrEmpty(szCountryRegion) || String.IsNullOrEmpty(szEcertCount) || string.IsNullOrEmpty(szPrivilege) || string.IsNullOrEmpty(szNotification) || String.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				// Each encrypted copy starts empty and is filled by the Encryption call that
				// receives it by ref.
				string encEmailAddress = string.Empty;
				string encPassWord = string.Empty;
				string encRealName = string.Empty;
				string encAccess = string.Empty;
				string encCompany = string.Empty;
				string encAddressLine1 = string.Empty;
				string encAddressLine2 = string.Empty;
				string encPostCode = string.Empty;
				string encCountyState = string.Empty;
				string encCountryRegion = string.Empty;
				string encTelephoneNumber = string.Empty;
				string encMobileNumber = string.Empty;
				string encEcertCount = string.Empty;
				string encPrivilege = string.Empty;
				string encNotification = string.Empty;
				string encMarketingNotification = string.Empty;

				// Every field is encrypted before sending, so the service only ever receives
				// encrypted user details from this method.
				Encryption.Encryption.Encrypt(szEmailAddress, ref encEmailAddress);
				// A 64-character password is passed through as already encrypted rather than
				// encrypted a second time; any other length is encrypted here, so a plain password
				// of exactly 64 characters would be sent unchanged.
				if (szPassWord.Length == 64)
				{
					encPassWord = szPassWord;
				}
				else
				{					
					MRXCommon.Encryption.Encryption.EncryptPassword(szPassWord, ref encPassWord); 
				}
				Encryption.Encryption.Encrypt(szAccess, ref encAccess);
				Encryption.Encryption.Encrypt(szCompany, ref encCompany);
				Encryption.Encryption.Encrypt(szRealName, ref encRealName);
				Encryption.Encryption.Encrypt(szAddressLine1, ref encAddressLine1);
				Encryption.Encryption.Encrypt(szAddressLine2, ref encAddressLine2);
				Encryption.Encryption.Encrypt(szPostCode, ref encPostCode);
				Encryption.Encryption.Encrypt(szCountyState, ref encCountyState);
				Encryption.Encryption.Encrypt(szCountryRegion, ref encCountryRegion);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref encTelephoneNumber);
				Encryption.Encryption.Encrypt(szMobileNumber, ref encMobileNumber);
				Encryption.Encryption.Encrypt(szEcertCount, ref encEcertCount);
				Encryption.Encryption.Encrypt(szPrivilege, ref encPrivilege);
				Encryption.Encryption.Encrypt(szNotification, ref encNotification);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref encMarketingNotification);
				// The encrypted values are passed in the same order as this method's own
				// parameters, so the service receives each field in the position of its plain
				// counterpart.
				nRet = mWebService.AddUserRecord(encEmailAddress, encPassWord, encRealName, encAccess, encCompany, encAddressLine1, encAddressLine2, encPostCode, encCountyState, encCountryRegion, encTelephoneNumber, encMobileNumber, encEcertCount, encPrivilege, encNotification, encMarketingNotification);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddUserRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Open only to the database administrator. It requires the ID and the full user record
		/// under the same field rules as AddUserRecord, and every field is encrypted before the
		/// delete request is sent.
		/// </summary>
		public int DeleteUserRecord(int nID, string szEmailAddress, string szPassWord, string szRealName, string szAccess, string szCompany, string szAddressLine1, string szAddressLine2, string szPostCode, string szCountyState, string szCountryRegion, string szTelephoneNumber, string szMobileNumber, string szEcertCount, string szPrivilege, string szNotification, string szMarketingNotification, ref string szError)
		{
			if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (nID < 0 || !DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord) || String.IsNullOrEmpty(szAccess) || String.IsNullOrEmpty(szCompany) || String.IsNullOrEmpty(szAddressLine1) || String.IsNullOrEmpty(szPostCode) || String.IsNullOrEmpty(szCountyState) || String.IsNullOrEmpty(szCountryRegion) || String.IsNullOrEmpty(szEcertCount) || string.IsNullOrEmpty(szPrivilege) || string.IsNullOrEmpty(szNotification) || String.IsNullOrEmpty(szMarketingNotification))
			{
				szError = "Illegal User Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				string encEmailAddress = string.Empty;
				string encPassWord = string.Empty;
				string encRealName = string.Empty;
				string encAccess = string.Empty;
				string encCompany = string.Empty;
				string encAddressLine1 = string.Empty;
				string encAddressLine2 = string.Empty;
				string encPostCode = string.Empty;
				string encCountyState = string.Empty;
				string encCountryRegion = string.Empty;
				string encTelephoneNumber = string.Empty;
				string encMobileNumber = string.Empty;
				string encEcertCount = string.Empty;
				string encPrivilege = string.Empty;
				string encNotification = string.Empty;
				string encMarketingNotification = string.Empty;

				// As in AddUserRecord, every field is encrypted before it is sent to the service.
				Encryption.Encryption.Encrypt(szEmailAddress, ref encEmailAddress);
				Encryption.Encryption.Encrypt(szRealName, ref encRealName);
				// The same 64-character rule as in AddUserRecord decides whether the password is
				// sent as given or encrypted here.
				if (szPassWord.Length == 64)
				{
					encPassWord = szPassWord;
				}
				else
				{
					MRXCommon.Encryption.Encryption.EncryptPassword(szPassWord, ref encPassWord); 
				}
				Encryption.Encryption.Encrypt(szAccess, ref encAccess);
				Encryption.Encryption.Encrypt(szCompany, ref encCompany);
				Encryption.Encryption.Encrypt(szAddressLine1, ref encAddressLine1);
				Encryption.Encryption.Encrypt(szAddressLine2, ref encAddressLine2);
				Encryption.Encryption.Encrypt(szPostCode, ref encPostCode);
				Encryption.Encryption.Encrypt(szCountyState, ref encCountyState);
				Encryption.Encryption.Encrypt(szCountryRegion, ref encCountryRegion);
				Encryption.Encryption.Encrypt(szTelephoneNumber, ref encTelephoneNumber);
				Encryption.Encryption.Encrypt(szMobileNumber, ref encMobileNumber);
				Encryption.Encryption.Encrypt(szEcertCount, ref encEcertCount);
				Encryption.Encryption.Encrypt(szPrivilege, ref encPrivilege);
				Encryption.Encryption.Encrypt(szNotification, ref encNotification);
				Encryption.Encryption.Encrypt(szMarketingNotification, ref encMarketingNotification);

				nRet = mWebService.DeleteUserRecord(nID, encEmailAddress, encPassWord, encRealName, encAccess, encCompany, encAddressLine1, encAddressLine2, encPostCode, encCountyState, encCountryRegion, encTelephoneNumber, encMobileNumber, encEcertCount, encPrivilege, encNotification, encMarketingNotification);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteUserRecord", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		/// <summary>
		/// Identifies the user by email address and password only. Both must pass DataValidation,
		/// and both are encrypted under the same rules as the full record methods.
		/// </summary>
		public int DeleteUserRecord2(string szEmailAddress, string szPassWord, ref string szError)
		{
			// This variant identifies the user by email and password alone and is open only to the
			// manager role, not the database administrator.
			if (!AccessProtection.AccessProtection.Instance.MRXManager)
			{
				szError = "Illegal Access";
				return -1;
			}

			if (!DataValidation.DataValidation.IsUsernameValid(szEmailAddress) || !DataValidation.DataValidation.IsPasswordValid(szPassWord))
			{
				szError = "Illegal User Record";
				return -1;
			}

			int nRet = 0;
			try
			{
				string encEmailAddress = string.Empty;
				string encPassWord = string.Empty;

				Encryption.Encryption.Encrypt(szEmailAddress, ref encEmailAddress);
				// A password of exactly 64 characters is sent unchanged, and any other length is
				// passed through EncryptPassword.
				if (szPassWord.Length == 64)
				{
					encPassWord = szPassWord;
				}
				else
				{
					MRXCommon.Encryption.Encryption.EncryptPassword(szPassWord, ref encPassWord); 
				}
				// The service's reply is returned as is; -1 from this method means a rights,
				// validation or communication failure.
				nRet = mWebService.DeleteUserRecord2(encEmailAddress, encPassWord);
			}
			catch (Exception exception)
			{
				ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteUserRecord2", exception);

				szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);
				Dispose();
				return -1;
			}

			return nRet;
		}

		#endregion
	}
}
