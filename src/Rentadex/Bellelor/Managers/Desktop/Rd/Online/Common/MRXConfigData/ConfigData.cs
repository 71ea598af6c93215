using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG table: a locator configuration (product code and name) and the
	/// features it has. ModeID holds the configuration's modes as text; Bluetooth, Iloc and
	/// PowerDepth are flags.
	/// </summary>
	[Serializable]
	public class ConfigData : ISerializable
	{
		/// <summary>
		/// Each field appears in three lists: reset in Clear, written in GetObjectData and read in
		/// the serialization constructor. A field added to only one list is lost on a round trip
		/// or, when read, throws for its missing key.
		/// </summary>
		private int mID;
		private int mCode;
		private string mszProduct;
		private string mszModeID;
		private string mszRDMDisplay;
		private bool mbBluetooth;
		private bool mbIloc;
		private bool mbPowerDepth;
		private int mActivityTimeout;
		private int mMMCSDHardware;
		private int mCDStethoscope;
		private int mGuidanceMode;
		private int mCalSafe;
		private int mRedMarker;
		private int mGPS;
		private int mDisplayDepthCurrent;
		private int mAFrame;
		private int mLogMenu;
		private int mAntennaNullMenu;
		private int mAntennaSingleMenu;

		/// <summary>
		/// A new instance starts with empty strings rather than null, and zero or false everywhere
		/// else.
		/// </summary>
		public ConfigData()
		{
			Clear();
		}

		/// <summary>
		/// Because the class implements ISerializable, the formatter calls this constructor instead
		/// of copying fields. Clear is not run, so a null string that was written comes back as
		/// null.
		/// </summary>
		public ConfigData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mCode = info.GetInt32("Code");
			mszProduct = info.GetString("Product");
			mszModeID = info.GetString("ModeID");
			mszRDMDisplay = info.GetString("RDMDisplay");
			mbBluetooth = info.GetBoolean("Bluetooth");
			mbIloc = info.GetBoolean("Iloc");
			mbPowerDepth = info.GetBoolean("PowerDepth");
			mActivityTimeout = info.GetInt32("ActivityTimeout");
			mMMCSDHardware = info.GetInt32("MMCSDHardware");
			mCDStethoscope = info.GetInt32("CDStethoscope");
			mGuidanceMode = info.GetInt32("GuidanceMode");
			mCalSafe = info.GetInt32("CalSafe");
			mRedMarker = info.GetInt32("RedMarker");
			mGPS = info.GetInt32("GPS");
			mDisplayDepthCurrent = info.GetInt32("DisplayDepthCurrent");
			mAFrame = info.GetInt32("AFrame");
			mLogMenu = info.GetInt32("LogMenu");
			mAntennaNullMenu = info.GetInt32("AntennaNullMenu");
			mAntennaSingleMenu = info.GetInt32("AntennaSingleMenu");
		}

		public void Clear()
		{
			mID = 0;
			mCode = 0;
			mszProduct = string.Empty;
			mszModeID = string.Empty;
			mszRDMDisplay = string.Empty;
			mbBluetooth = false;
			mbIloc = false;
			mbPowerDepth = false;
			mActivityTimeout = 0;
			mMMCSDHardware = 0;
			mCDStethoscope = 0;
			mGuidanceMode = 0;
			mCalSafe = 0;
			mRedMarker = 0;
			mGPS = 0;
			mDisplayDepthCurrent = 0;
			mAFrame = 0;
			mLogMenu = 0;
			mAntennaNullMenu = 0;
			mAntennaSingleMenu = 0;
		}

		/// <summary>
		/// The keys, not the order of the AddValue calls, tie each value to its field. Renaming a
		/// key makes data written under the old name unreadable.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Code", mCode);
				info.AddValue("Product", mszProduct);
				info.AddValue("ModeID", mszModeID);
				info.AddValue("RDMDisplay", mszRDMDisplay);
				info.AddValue("Bluetooth", mbBluetooth);
				info.AddValue("Iloc", mbIloc);
				info.AddValue("PowerDepth", mbPowerDepth);
				info.AddValue("ActivityTimeout", mActivityTimeout);
				info.AddValue("MMCSDHardware", mMMCSDHardware);
				info.AddValue("CDStethoscope", mCDStethoscope);
				info.AddValue("GuidanceMode", mGuidanceMode);
				info.AddValue("CalSafe", mCalSafe);
				info.AddValue("RedMarker", mRedMarker);
				info.AddValue("GPS", mGPS);
				info.AddValue("DisplayDepthCurrent", mDisplayDepthCurrent);
				info.AddValue("AFrame", mAFrame);
				info.AddValue("LogMenu", mLogMenu);
				info.AddValue("AntennaNullMenu", mAntennaNullMenu);
				info.AddValue("AntennaSingleMenu", mAntennaSingleMenu);
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so the caller carries on, and the data
				// holds only the keys added before the failure.
				ExceptionLog.ExceptionLog.Instance.Write("ConfigData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public int Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		public string Product
		{
			get { return mszProduct; }
			set { mszProduct = value; }
		}

		public string ModeID
		{
			get { return mszModeID; }
			set { mszModeID = value; }
		}

		public string RDMDisplay
		{
			get { return mszRDMDisplay; }
			set { mszRDMDisplay = value; }
		}

		public bool Bluetooth
		{
			get { return mbBluetooth; }
			set { mbBluetooth = value; }
		}

		public bool Iloc
		{
			get { return mbIloc; }
			set { mbIloc = value; }
		}

		public bool PowerDepth
		{
			get { return mbPowerDepth; }
			set { mbPowerDepth = value; }
		}

		public int ActivityTimeout
		{
			get { return mActivityTimeout; }
			set { mActivityTimeout = value; }
		}

		public int MMCSDHardware
		{
			get { return mMMCSDHardware; }
			set { mMMCSDHardware = value; }
		}

		public int CDStethoscope
		{
			get { return mCDStethoscope; }
			set { mCDStethoscope = value; }
		}

		public int GuidanceMode
		{
			get { return mGuidanceMode; }
			set { mGuidanceMode = value; }
		}

		public int CalSafe
		{
			get { return mCalSafe; }
			set { mCalSafe = value; }
		}

		public int RedMarker
		{
			get { return mRedMarker; }
			set { mRedMarker = value; }
		}

		public int GPS
		{
			get { return mGPS; }
			set { mGPS = value; }
		}

		public int DisplayDepthCurrent
		{
			get { return mDisplayDepthCurrent; }
			set { mDisplayDepthCurrent = value; }
		}

		public int AFrame
		{
			get { return mAFrame; }
			set { mAFrame = value; }
		}

		public int LogMenu
		{
			get { return mLogMenu; }
			set { mLogMenu = value; }
		}

		public int AntennaNullMenu
		{
			get { return mAntennaNullMenu; }
			set { mAntennaNullMenu = value; }
		}

		public int AntennaSingleMenu
		{
			get { return mAntennaSingleMenu; }
			set { mAntennaSingleMenu = value; }
		}
	}
}
