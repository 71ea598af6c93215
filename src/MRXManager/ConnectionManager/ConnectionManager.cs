/*
 * Holds one shared, lazily created record of connection state (web service, internet, USB and
 * locator identification status) and of the data last read from a locator: unit header,
 * certificate data, firmware versions, settings and a survey log count. Callers reach it through
 * Instance and read or replace each value through plain properties. The constructor starts every
 * status at its "not connected" value and creates empty data objects. Clear resets the data and
 * the authorization flag in place. It leaves the statuses and ShowIdentifyDialog as they are.
 */
namespace MRXManager.ConnectionManager
{
    using MRXManager.MRXData;
    using MRXManager.MRXMessage;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
    using System;

    /// <summary>
    /// The constructor is private, so all state lives on the single object returned by Instance.
    /// </summary>
    internal class ConnectionManager
    {
        public FirmwareVersion MRXFirmwareVersion
        {
            get
            {
                return mMRXFirmwareVersion;
            }
            set
            {
                mMRXFirmwareVersion = value;
            }
        }

        public FirmwareVersion PCFirmwareVersion
        {
            get
            {
                return mPCFirmwareVersion;
            }
            set
            {
                mPCFirmwareVersion = value;
            }
        }

        public LocatorSettingData LocatorSettingData
        {
            get
            {
                return mLocatorSettingData;
            }
            set
            {
                mLocatorSettingData = value;
            }
        }

        /// <summary>
        /// Clear sets this count back to 0.
        /// </summary>
        internal uint NumberOfSurveyMeasurementLogsOnLocator { get; set; }

        public enum USBMessageStatus
        {
            Busy = 0,
            Idle
        }

        public enum WebServiceConnectionStatus
        {
            Online = 0,
            Offline
        }

        public enum InternetConnectionStatus
        {
            Connected = 0,
            Disconnected
        }

        public enum USBConnectionStatus
        {
            Connected = 0,
            Disconnected
        }

        public enum LocatorConnectionStatus
        {
            Identifying = 0,
            IdentifyFailed,
            IdentifyCancelled,
            Identified,
            /// <summary>
            /// The implicit values run Identifying 0, IdentifyFailed 1, IdentifyCancelled 2,
            /// Identified 3. The explicit 4 keeps Unknown distinct as the last value.
            /// </summary>
            Unknown = 4
        }

        /// <summary>
        /// "Connected" for any of the statuses above: their connected values (Connected, Online)
        /// are all 0, and a constant 0 compares with every enum.
        /// </summary>
        public static class ConnectionType
        {
            public const int Yes = 0;
        }

        /// <summary>
        /// The connected USB status, USBConnectionStatus.Connected.
        /// </summary>
        public static class UsbConnectionStatus
        {
            public const USBConnectionStatus Connected = USBConnectionStatus.Connected;
        }

        /// <summary>
        /// The connected web service status, WebServiceConnectionStatus.Online.
        /// </summary>
        public static class MyWebServiceConnectionStatusType
        {
            public const WebServiceConnectionStatus Connected = WebServiceConnectionStatus.Online;
        }

        public WebServiceConnectionStatus MyWebServiceConnectionStatus
        {
            get
            {
                return mWebServiceConnectionStatus;
            }
            set
            {
                mWebServiceConnectionStatus = value;
            }
        }

        public InternetConnectionStatus MyInternetConnectionStatus
        {
            get
            {
                return mInternetConnectionStatus;
            }
            set
            {
                mInternetConnectionStatus = value;
            }
        }

        public USBConnectionStatus MyUSBConnectionStatus
        {
            get
            {
                return mUSBConnectionStatus;
            }
            set
            {
                mUSBConnectionStatus = value;
            }
        }

        public LocatorConnectionStatus MyLocatorConnectionStatus
        {
            get
            {
                return mLocatorConnectionStatus;
            }
            set
            {
                mLocatorConnectionStatus = value;
            }
        }

        public UnitHeader UnitHeader
        {
            get
            {
                return mUnitHeader;
            }
            set
            {
                mUnitHeader = value;
            }
        }

        public EcertData EcertData
        {
            get
            {
                return mEcertData;
            }
            set
            {
                mEcertData = value;
            }
        }

        /// <summary>
        /// Backs Instance and stays null until the first read of that property.
        /// </summary>
        private static ConnectionManager instance;

        private WebServiceConnectionStatus mWebServiceConnectionStatus;
        private InternetConnectionStatus mInternetConnectionStatus;
        private USBConnectionStatus mUSBConnectionStatus;
        /// <summary>
        /// Clear does not reset this field or the other three status fields.
        /// </summary>
        private LocatorConnectionStatus mLocatorConnectionStatus = LocatorConnectionStatus.Unknown;

        public static ConnectionManager Instance
        {
            // The ?? creates the object only while the field is null, so every later read returns
            // that same object.
            get { return instance ?? (instance = new ConnectionManager()); }
        }

        /// <summary>
        /// Each status is set to its non-zero "not connected" value. A field left at its default 0
        /// would read as Online or Connected, since those are the 0 members.
        /// </summary>
        private ConnectionManager()
        {
            mUnitHeader = new UnitHeader();
            mEcertData = new EcertData();
            mMRXFirmwareVersion = new FirmwareVersion();
            mPCFirmwareVersion = new FirmwareVersion();
            // Every data object starts non-null. Clear relies on this, because it calls Clear on
            // each one.
            mLocatorSettingData = new LocatorSettingData();

            mWebServiceConnectionStatus = WebServiceConnectionStatus.Offline;
            mInternetConnectionStatus = InternetConnectionStatus.Disconnected;
            mUSBConnectionStatus = USBConnectionStatus.Disconnected;
            MyLocatorConnectionStatus = LocatorConnectionStatus.Unknown;
            // Repeats the field initializer. Authorization starts granted, and Clear grants it
            // again.
            mIsCFIAuthorized = true;
        }

        /// <summary>
        /// Starts true from its initializer. Clear does not reset it.
        /// </summary>
        public bool ShowIdentifyDialog
        {
            get
            {
                return mShowIdentifyDialog;
            }
            set
            {
                mShowIdentifyDialog = value;
            }
        }

        public bool IsCFIAuthorized
        {
            get
            {
                return mIsCFIAuthorized;
            }
            set
            {
                mIsCFIAuthorized = value;
            }
        } 

        private UnitHeader mUnitHeader;
        private EcertData mEcertData;
        private FirmwareVersion mMRXFirmwareVersion;
        private FirmwareVersion mPCFirmwareVersion;
        private LocatorSettingData mLocatorSettingData;
        private bool mShowIdentifyDialog = true;
        private bool mIsCFIAuthorized = true;

        /// <summary>
        /// Clears each data object in place rather than replacing it, so code holding a reference
        /// to one of them sees it emptied. The count and the authorization flag are reset before
        /// the try block, so they change even if a data object fails to clear.
        /// </summary>
        public void Clear()
        {
            NumberOfSurveyMeasurementLogsOnLocator = 0;
            mIsCFIAuthorized = true;

            try
            {
                // If a setter stored null in any of these properties, the call here throws. The
                // remaining Clear calls in the block are then skipped.
                UnitHeader.Clear();
                mEcertData.Clear();
                mPCFirmwareVersion.Clear();
                mMRXFirmwareVersion.Clear();
                mLocatorSettingData.Clear();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller is not told that some data
                // objects may still hold old values.
                ExceptionLog.Instance.Write("ConnectionManager.Clear", ex);
            }
        }
    }
}
