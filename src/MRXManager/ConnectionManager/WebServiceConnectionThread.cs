/*
 * Performs sign-in, sign-out, account deletion and connection refresh against the web service.
 * Each operation takes its inputs in one parameter struct and reports the outcome through a
 * callback rather than a return value. Sign-in, sign-out and deletion read or change the
 * credentials kept in MRXRegistry, and each callback carries a WebServiceConnectionStatus, the
 * WebServiceException behind a failure, or both. Only SignIn and RefreshConnection catch anything,
 * and only WebServiceException; other exceptions reach the caller.
 */
using System;

using MRXManager.SystemMessageData;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

namespace MRXManager.ConnectionManager
{
    internal static class WebServiceConnectionThread
    {
        #region SignIn

        /// <summary>
        /// Carries everything SignIn needs as one value; its get-only properties cannot be changed
        /// after construction.
        /// </summary>
        internal struct SignInParameter
        {
            internal WebServiceInterface WebService { get; }
            internal MRXRegistry Registry { get; }
            internal ClientSoftware Software { get; }
            internal Version SoftwareVersion { get; }
            /// <summary>
            /// Asked for a user when no password is stored; it receives the stored user name and
            /// may return null, which is reported as Offline.
            /// </summary>
            internal Func<string, User> ProvideUserCredentialsCallback { get; }
            internal Action<User, ConnectionManager.WebServiceConnectionStatus, Exception> SignInResultCallback { get; }

            internal SignInParameter(WebServiceInterface webService, MRXRegistry registry, ClientSoftware software, Version softwareVersion, Func<string, User> provideUserCredentialsCallback, Action<User, ConnectionManager.WebServiceConnectionStatus, Exception> signInResultCallback)
            {
                WebService = webService;
                Registry = registry;
                Software = software;
                SoftwareVersion = softwareVersion;
                ProvideUserCredentialsCallback = provideUserCredentialsCallback;
                SignInResultCallback = signInResultCallback;
            }
        }

        public static void SignIn(SignInParameter signInParameter)
        {
            MRXRegistry registry = signInParameter.Registry;
            WebServiceInterface webService = signInParameter.WebService;
            Action<User, ConnectionManager.WebServiceConnectionStatus, Exception> signInResultCallback = signInParameter.SignInResultCallback;

            // The user name is read whether or not one is stored, and it is used both for the
            // credentials prompt and for the error text.
            registry.TryGetUserName(out string userName);
            // Whether a password is stored decides the path: with one, the web service
            // authenticates directly, and without one the credentials callback supplies the user.
            bool gotPassword = registry.TryGetPassword(out string password);
            try
            {
                User user = gotPassword ? webService.GetUserByUserCredentials(userName, password, signInParameter.Software, signInParameter.SoftwareVersion) : signInParameter.ProvideUserCredentialsCallback(userName);
                // A null user reports Offline with no exception; any returned user reports Online.
                signInResultCallback.Invoke(user, user != null ? ConnectionManager.WebServiceConnectionStatus.Online : ConnectionManager.WebServiceConnectionStatus.Offline, null);
            }
            catch (WebServiceException eWebService)
            {
                SystemMessageData.SystemMessageData systemMessage = SystemMessageData.SystemMessageData.Instance;
                systemMessage.Text("Unable to find user \"" + userName + "\" in the database or password was incorrect.", SystemMessageData.SystemMessageData.Message.Error);
                systemMessage.Divider(SystemMessageData.SystemMessageData.Message.Error);
                // A rejected sign-in clears the stored password before reporting Offline together
                // with the exception.
                registry.SetPassword(null);
                signInResultCallback.Invoke(null, ConnectionManager.WebServiceConnectionStatus.Offline, eWebService);
            }
        }

        #endregion

        #region SignOut

        internal struct SignOutParameter
        {
            internal MRXRegistry Registry { get; }
            internal Action<ConnectionManager.WebServiceConnectionStatus, WebServiceException> Callback { get; }

            internal SignOutParameter(MRXRegistry registry, Action<ConnectionManager.WebServiceConnectionStatus, WebServiceException> callback)
            {
                Registry = registry;
                Callback = callback;
            }
        }

        public static void SignOut(SignOutParameter signOutParameter)
        {
            // Only the stored password is cleared, while the user name stays; the callback reports
            // Offline with no exception.
            signOutParameter.Registry.SetPassword(string.Empty);
            signOutParameter.Callback.Invoke(ConnectionManager.WebServiceConnectionStatus.Offline, null);
        }

        #endregion

        #region DeleteUserAccount

        internal struct DeleteUserAccountParameter
        {
            internal User UserToDelete { get; }
            internal MRXRegistry Registry { get; }
            internal WebServiceInterface WebService { get; }
            /// <summary>
            /// Receives null on success, or an exception describing which step failed.
            /// </summary>
            internal Action<WebServiceException> Callback { get; }

            internal DeleteUserAccountParameter(User userToDelete, MRXRegistry registry, WebServiceInterface webService, Action<WebServiceException> callback)
            {
                UserToDelete = userToDelete;
                Registry = registry;
                WebService = webService;
                Callback = callback;
            }
        }

        public static void DeleteUserAccount(DeleteUserAccountParameter deleteUserAccountParameter)
        {
            User userToDelete = deleteUserAccountParameter.UserToDelete;
            string errorMessage = string.Empty;
            WebServiceInterface webService = deleteUserAccountParameter.WebService;
            MRXRegistry registry = deleteUserAccountParameter.Registry;
            Action<WebServiceException> callback = deleteUserAccountParameter.Callback;

            string deletingUserName = userToDelete.UserName;

            int status;
            // Message records are removed before the user record. Only a result of -1 counts as
            // failure, and it aborts with that status and the service's error message, so a
            // failure at the second step leaves the messages already deleted.
            if ((status = webService.DeleteAllMessageToRecordsForUser(userToDelete.UserName, ref errorMessage)) == -1)
            {
                callback.Invoke(new WebServiceException(status, errorMessage + "\r\n\r\nFailed to delete Message Records for user \"" + deletingUserName + "\".  Aborting user deletion..."));
                return;
            }

            if ((status = webService.DeleteUserRecord2(userToDelete.UserName, userToDelete.Password, ref errorMessage)) == -1)
            {
                callback.Invoke(new WebServiceException(status, errorMessage + "\r\n\r\nFailed to delete user \"" + deletingUserName + "\" but their Message Records were deleted.  Aborting user deletion, please try again..."));
                return;
            }

            //  Clear the local credentials if it's our own account which we're deleting...
            if (registry.TryGetUserName(out string currentUserName) && string.Equals(currentUserName, userToDelete.UserName, StringComparison.OrdinalIgnoreCase))
            {
                registry.SetUsername(string.Empty);
                registry.SetPassword(string.Empty);
            }

            callback.Invoke(null);
        }

        #endregion

        #region RefreshConnection

        internal struct RefreshConnectionParameter
        {
            internal WebServiceInterface WebService { get; }
            internal Action<ConnectionManager.WebServiceConnectionStatus, WebServiceException> Callback { get; }

            internal RefreshConnectionParameter(WebServiceInterface webService, Action<ConnectionManager.WebServiceConnectionStatus, WebServiceException> callback)
            {
                WebService = webService;
                Callback = callback;
            }
        }

        /// <summary>
        /// Ping fills in a server time, which is discarded, and an error message that is used when
        /// it reports offline.
        /// </summary>
        public static void RefreshConnection(WebServiceInterface webService, Action<ConnectionManager.WebServiceConnectionStatus, WebServiceException> callback)
        {
            DateTime time = default;
            string timeAndFirmwareInformationErrorMessage = null;

            try
            {
                bool online = webService.Ping(ref time, ref timeAndFirmwareInformationErrorMessage);

                // Example: Ping returns false with a message, giving Offline plus a new exception
                // carrying that message; Ping returns true, giving Online and null.
                callback.Invoke(online ? ConnectionManager.WebServiceConnectionStatus.Online : ConnectionManager.WebServiceConnectionStatus.Offline, online ? null : new WebServiceException(timeAndFirmwareInformationErrorMessage));
            }
            catch (WebServiceException e)
            {
                callback.Invoke(ConnectionManager.WebServiceConnectionStatus.Offline, e);
            }
        }

        /// <summary>
        /// Unpacks the parameter struct so callers that must pass a single value use the same
        /// logic.
        /// </summary>
        public static void RefreshConnection(RefreshConnectionParameter refreshConnectionParameter) => RefreshConnection(refreshConnectionParameter.WebService, refreshConnectionParameter.Callback);

        #endregion
    }
}
