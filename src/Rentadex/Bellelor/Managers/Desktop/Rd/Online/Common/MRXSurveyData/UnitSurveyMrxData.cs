/*
 * Holds a 16-byte survey record of one UInt32 type field and three Single values for depth, signal
 * and gain. It follows the same pattern as the locator record: a sequential, unpadded layout read
 * from a raw byte buffer by ConvertToRecord, saving and restoring by name, and a Clear that zeroes
 * every field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;


namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public class UnitSurveyMrxData : ISerializable
	{
		private UInt32 mType;					/* PXL sends 8 bits extremley which are placed in the lowest 8 bits of this unsigned int */
		private Single mDepth;
		private Single mSignal;
		private Single mGain;

		public UnitSurveyMrxData()
			: base()
		{
			try
			{
				mType = 0;
				mDepth = 0;
				mSignal = 0;
				mGain = 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyMrxData.UnitSurveyMrxData", ex);
			}
		}

		public UnitSurveyMrxData(UInt32 type, Single depth, Single signal, Single gain)
		{
			try
			{
				mType = type;
				mDepth = depth;
				mSignal = signal;
				mGain = gain;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyMrxData.UnitSurveyMrxData", ex);
			}
		}

		public UnitSurveyMrxData(SerializationInfo info, StreamingContext ctxt)
			: base()
		{
			try
			{
				mType = info.GetByte("Type");
				mDepth = info.GetSingle("Depth");
				mSignal = info.GetSingle("Signal");
				mGain = info.GetSingle("Gain");
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyMrxData.UnitSurveyMrxData", ex);
			}
		}

		public void Clear()
		{
			try
			{
				mType = 0;
				mDepth = 0;
				mSignal = 0;
				mGain = 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyMrxData.Clear", ex);
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("Type", mType);
				info.AddValue("Depth", mDepth);
				info.AddValue("Signal", mSignal);
				info.AddValue("Gain", mGain);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyMrxData.GetObjectData", ex);
			}
		}

		/// <summary>
		/// 4 + 4 + 4 + 4 gives 16 bytes, one 4-byte slot for each field in the order type, depth,
		/// signal, gain.
		/// </summary>
		public static int Length
		{
			get
			{
				return 4 + 4 + 4 + 4;
			}
		}

		/// <summary>
		/// Returns 0 on success or 55 on any exception, such as fewer than 16 bytes remaining after
		/// nIndex. For a 32-byte array, nIndex 16 reads the second record, while nIndex 17 fails.
		/// The bytes are read in native byte order into a new object assigned to the ref parameter.
		/// </summary>
		public static int ConvertToRecord(byte[] byteArray, int nIndex, ref UnitSurveyMrxData UnitSurveyMrxData)
		{
			try
			{
				int size = Length;
				IntPtr ptr = Marshal.AllocHGlobal(size);

				Marshal.Copy(byteArray, nIndex, ptr, size);

				UnitSurveyMrxData = (UnitSurveyMrxData)Marshal.PtrToStructure(ptr, typeof(UnitSurveyMrxData));
				Marshal.FreeHGlobal(ptr);

				return 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyMrxData.ConvertToRecord", ex);
				return 55;
			}
		}

		public UInt32 Type
		{
			set { mType = value; }
			get { return mType; }
		}

		public Single Depth
		{
			set { mDepth = value; }
			get { return mDepth; }
		}

		public Single Signal
		{
			set { mSignal = value; }
			get { return mSignal; }
		}

		public Single Gain
		{
			set { mGain = value; }
			get { return mGain; }
		}
	}
}
