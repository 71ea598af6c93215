/*
 * Holds two kinds of integer link rows for the config data: one ties a config to a menu option
 * with a Default value, the other ties a config to a marker with Available and Enabled values.
 * Each class implements ISerializable by hand. GetObjectData writes every field under a fixed
 * string key, and the serialization constructor reads the same keys back, so a key renamed in one
 * place must be renamed in the other. The parameterless constructors zero every field through
 * Clear, which can also be called later to reset an instance.
 */
using System;
using System.Runtime.Serialization;

//mrx config data.
namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	[Serializable]
	public class ConfigFeatureLinkData : ISerializable
	{
		private int mID;
		private int mConfigID;
		private int mMenuOptionID;
		private int mDefault;

		public ConfigFeatureLinkData()
		{
			Clear();
		}

		/// <summary>
		/// Values are stored as given with no range checks, so any int, including a negative one,
		/// is accepted.
		/// </summary>
		public ConfigFeatureLinkData(int nID,
									 int nConfigID,
									 int nMenuOptionID,
									 int nDefault)
		{
			mID						 = nID;
			mConfigID			 = nConfigID;
			mMenuOptionID	 = nMenuOptionID;
			mDefault			 = nDefault;
		}

		/// <summary>
		/// The formatter calls this when deserializing; GetInt32 throws if any key written by
		/// GetObjectData is absent.
		/// </summary>
		public ConfigFeatureLinkData(SerializationInfo info, StreamingContext ctxt)
		{
			mID						 = info.GetInt32("ID");
			mConfigID			 = info.GetInt32("ConfigID");
			mMenuOptionID	 = info.GetInt32("MenuOptionID");
			mDefault			 = info.GetInt32("Default");
		}

		public void	Clear()
		{		
			mID						 = 0;
			mConfigID			 = 0;
			mMenuOptionID	 = 0;
			mDefault			 = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			// Any exception from AddValue is logged and not rethrown, so the formatter carries on
			// with only the values added before the failure.
			try
			{
				info.AddValue("ID",						 mID);
				info.AddValue("ConfigID",			 mConfigID);
				info.AddValue("MenuOptionID",	 mMenuOptionID);
				info.AddValue("Default",			 mDefault);
			}
			catch(Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigFeatureLinkData.GetObjectData", ex);
			}
		}
		
		public int ID
		{
			get { return mID;	}
			set { mID = value; }
		}

		public int ConfigID
		{
			get { return mConfigID;	}
			set { mConfigID = value; }
		}

		public int MenuOptionID
		{
			get { return mMenuOptionID;	}
			set { mMenuOptionID = value; }
		}

		public int Default
		{
			get { return mDefault; }
			set { mDefault = value; }
		}
	}

	[Serializable]
	public class ConfigMarkerLinkData : ISerializable
	{
		private int mID;
		private int mConfigID;
		private int mMarkerID;
		private int mAvailable;
		private int mEnabled;

		public ConfigMarkerLinkData()
		{
			Clear();
		}

		public ConfigMarkerLinkData(int nID,
									int nConfigID,
									int nMarkerID,
									int nAvailable,
									int nEnabled)
		{			
			mID						= nID;
			mConfigID			= nConfigID;
			mMarkerID			= nMarkerID;
			mAvailable		= nAvailable;
			mEnabled			= nEnabled;
		}

		/// <summary>
		/// Reads the five keys written by GetObjectData below; a stream missing any of them throws
		/// here.
		/// </summary>
		public ConfigMarkerLinkData(SerializationInfo info, StreamingContext ctxt)
		{
			mID					= info.GetInt32("ID");
			mConfigID		= info.GetInt32("ConfigID");
			mMarkerID		= info.GetInt32("MarkerID");
			mAvailable	= info.GetInt32("Available");
			mEnabled		= info.GetInt32("Enabled");
		}
		
		public void	Clear()
		{
			mID					= 0;
			mConfigID		= 0;
			mMarkerID		= 0;
			mAvailable	= 0;
			mEnabled		= 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			// Same pattern: a failure is logged under this method's name and swallowed.
			try
			{
				info.AddValue("ID",											mID);
				info.AddValue("ConfigID",								mConfigID);
				info.AddValue("MarkerID",								mMarkerID);
				info.AddValue("Available",							mAvailable);
				info.AddValue("Enabled",								mEnabled);
			}
			catch(Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigMarkerLinkData.GetObjectData", ex);
			}
		}
		
		public int ID
		{
			get { return mID;	}
			set { mID = value; }
		}

		public int ConfigID
		{
			get { return mConfigID;	}
			set { mConfigID = value; }
		}

		public int MarkerID
		{
			get { return mMarkerID;	}
			set { mMarkerID = value; }
		}

		public int Available
		{
			get { return mAvailable; }
			set { mAvailable = value; }
		}

		public int Enabled
		{
			get { return mEnabled; }
			set { mEnabled = value; }
		}
	}
}
