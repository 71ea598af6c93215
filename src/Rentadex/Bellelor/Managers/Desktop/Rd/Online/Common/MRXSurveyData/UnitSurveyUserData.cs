/*
 * Holds one user description string for a survey and saves or restores it by name through
 * ISerializable. Unlike the other survey records, it has no Length or ConvertToRecord.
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
	public class UnitSurveyUserData : ISerializable
	{
		/// <summary>
		/// This class puts no length limit on the string: nothing here trims or pads it to the
		/// noted size.
		/// </summary>
		private String mszDescription;           /* 65 Bytes */

		public UnitSurveyUserData()
			: base()
		{
			try
			{
				mszDescription = string.Empty;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyUserData.UnitSurveyUserData", ex);
			}
		}

		/// <summary>
		/// Stores the argument as given, including null.
		/// </summary>
		public UnitSurveyUserData(String szDescription)
		{
			try
			{
				mszDescription = szDescription;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyUserData.UnitSurveyUserData", ex);
			}
		}

		public UnitSurveyUserData(SerializationInfo info, StreamingContext ctxt)
			: base()
		{
			try
			{
				// Reads the value that GetObjectData stored under "Description". If the key is
				// missing, the exception is logged and the field stays null, not empty.
				mszDescription = info.GetString("Description");
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyUserData.UnitSurveyUserData", ex);
			}
		}

		public void Clear()
		{
			try
			{
				mszDescription = string.Empty;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyUserData.Clear", ex);
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("Description", mszDescription);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyUserData.GetObjectData", ex);
			}
		}

		public String Description
		{
			set { mszDescription = value; }
			get { return mszDescription; }
		}
	}
}
