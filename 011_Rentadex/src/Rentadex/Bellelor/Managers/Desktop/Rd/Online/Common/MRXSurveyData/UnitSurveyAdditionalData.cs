namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	/// <summary>
	/// The fields packed into a survey record's additional data word (UnitSurveyLocatorData
	/// .AdditionalData), laid out as in the usage log's UnitLoggingAdditionalData. The values are
	/// UnitSurveyData's coded enums, and a compass angle of 511 means no angle.
	/// </summary>
	public class UnitSurveyAdditionalData
	{
		private uint mOverloadFlag;
		private uint mVolume;
		private uint mBattery;
		private uint mSondeLine;
		private uint mAccessoryType;
		private uint mAntennaMode;
		private uint mLeftRightArrows;
		private uint mCompassAngle;
		private uint mProtocolId;

		public UnitSurveyAdditionalData()
		{
			mOverloadFlag = 0;
			mVolume = 0;
			mBattery = 0;
			mSondeLine = 0;
			mAccessoryType = 0;
			mAntennaMode = 0;
			mLeftRightArrows = 0;
			mCompassAngle = 0;
			mProtocolId = 0;
		}

		/// <summary>
		/// Unpacks the word: bit 0 is not used, then overload flag (1), volume (2-3), battery
		/// (4-6), sonde or line (7), accessory (8-11), antenna mode (12-15), left/right arrows
		/// (16-19), compass angle (20-28) and protocol (29-31).
		/// </summary>
		public void ConvertToStructure(uint nValue)
		{
			mOverloadFlag = Utilities.Utilities.GetBits(nValue, 1, 1);
			mVolume = Utilities.Utilities.GetBits(nValue, 2, 3);
			mBattery = Utilities.Utilities.GetBits(nValue, 4, 6);
			mSondeLine = Utilities.Utilities.GetBits(nValue, 7, 7);
			mAccessoryType = Utilities.Utilities.GetBits(nValue, 8, 11);
			mAntennaMode = Utilities.Utilities.GetBits(nValue, 12, 15);
			mLeftRightArrows = Utilities.Utilities.GetBits(nValue, 16, 19);
			mCompassAngle = Utilities.Utilities.GetBits(nValue, 20, 28);
			mProtocolId = Utilities.Utilities.GetBits(nValue, 29, 31);
		}

		public uint OverloadFlag
		{
			get { return mOverloadFlag; }
		}

		public uint Volume
		{
			get { return mVolume; }
		}

		public uint Battery
		{
			get { return mBattery; }
		}

		public uint SondeLine
		{
			get { return mSondeLine; }
		}

		public uint AccessoryType
		{
			get { return mAccessoryType; }
		}

		public uint AntennaMode
		{
			get { return mAntennaMode; }
		}

		public uint LeftRightArrows
		{
			get { return mLeftRightArrows; }
		}

		public uint CompassAngle
		{
			get { return mCompassAngle; }
		}

		public uint ProtocolId
		{
			get { return mProtocolId; }
		}
	}
}
