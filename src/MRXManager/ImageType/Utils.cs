/*
 * Declares shared value types and callback signatures with no behaviour of their own: numbered
 * enums for image kinds and locator models, enums for screens, web-service connection actions,
 * transfer scope and update kind, event delegate types, and a struct for one custom frequency.
 */
using System;

namespace ImageType {
/// <summary>
/// Every member has an explicit number, so reordering members leaves their integer values
/// unchanged.
/// </summary>
internal enum ImageType {
  NO_APP = 0,
  PRODUCT1 = 1,
  COMMS = 2,
  USB1 = 3,
  SECONDARY_BOOTLOADER = 4,
  BLE = 5,
  USB0  = 6,
  BOOTLOADER = 7,
  LANGUAGE = 8,
  UNDEFINED = 9
};

}

namespace LocatorType {

/// <summary>
/// UNDEFINED is numbered 11, one past the last model at 10.
/// </summary>
internal enum LocatorType {
  RD8KMRX = 0,
  RD7KMRX = 1,
  RD81RX = 2,
  RD71RX = 3,
  PCM = 4,
  URANIUM = 5,
  RD5K1 = 6,
  RD71DELPHI = 7,
  RD81DELPHI = 8,
  RD8K1MRX = 9,
  RD7K1MRX = 10,
  UNDEFINED = 11
};

}
namespace MRXManager
{
	/// <summary>
	/// Values are implicit, so Setup, listed after Unspecified, takes 8; inserting a member earlier
	/// shifts every later value.
	/// </summary>
	internal enum MRXScreen
	{
		MenuEditor,
		SurveyMeasurements,
		DataLogging,
		LocatorUpdate,
		Calibration,
		Account,
		AdvanceSetup,
		Unspecified,
                Setup
	}
}
namespace MRXManager.ConnectionManager
{
	internal enum WebServiceConnectionMode
	{
		SignIn,
		SignOut,
		Refresh
	}
}
namespace MRXManager.Event
{
	/// <summary>
	/// Seven of these delegates take a bare EventArgs and carry no payload.
	/// </summary>
	public delegate void CancelEventHandler(object source, EventArgs e);
	public delegate void CancelThreadEventHandler(object source, EventArgs e);
	public delegate void DateTimeEventHandler(object source, DateTimeEventArgs e);
	public delegate void DeleteAccountEventHandler(object source, EventArgs e);
	public delegate void DepthEventHandler(object source, DepthEventArgs e);
	public delegate void FilterEventHandler(object source, FilterEventArgs e);
	public delegate void GpsDistanceEventHandler(object source, GpsDistanceEventArgs e);
	public delegate void MeasurementTypeEventHandler(object source, MeasurementTypeEventArgs e);
	public delegate void MessageTextEventHandler(object source, MessageTextEventArgs e);
	public delegate void MessageToEventHandler(object source, MessageToEventArgs e);
	public delegate void OpenSettingEventHandler(object source, SettingEventArgs e);
	public delegate void OutputEventHandler(object source, OutputEventArgs e);
	public delegate void RefreshCalibrationEventHandler(object source, EventArgs e);
	public delegate void RefreshConfigurationEventHandler(object source, EventArgs e);
	public delegate void RefreshLogEventHandler(object source, EventArgs e);
	public delegate void RefreshSurveyEventHandler(object source, EventArgs e);
	public delegate void RegisterEventHandler(object source, RegisterEventArgs e);
	public delegate void SurveyDetailsEventHandler(object source, SurveyDetailsEventArgs e);
	public delegate void SurveyImportEventHandler(object source, SurveyImportEventArgs e);
	public delegate void UpdateUserEventHandler(object source, UserEventArgs e);
}
namespace MRXManager.MRXData
{
	public enum TransferMode
	{
		All,
		Selected
	}
	public enum UpdateType
	{
		Full,
		Incremental
	}
}
namespace MRXManager.MRXThread
{
	/// <summary>
	/// A default instance has every flag false and frequency 0, and assignment copies the whole
	/// value; frequency is unsigned, so it cannot be negative.
	/// </summary>
	public struct CustomFrequency
	{
		public bool enabled;
		public bool sonde_line;
		public uint frequency;
		public bool cd_enabled;
	}
}
