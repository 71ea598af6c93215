using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	/// <summary>
	/// MRXSurvey class
	/// </summary>
	[Serializable]
	public class MRXSurveyData : ISerializable
	{
        private HeaderData mHeader;
        private List<UnitSurveyData> mUnitSurveyData;

		/// <summary>
		/// Instanciates the class without serializing an exiting file
		/// </summary>
		public MRXSurveyData()
		{
			try
			{
                Header = new HeaderData("Survey", 1u, 0u);
				UnitSurveyData = new List<UnitSurveyData>();
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.MRXSurveyData", exc);
			}
		}

		/// <summary>
		/// Instanciates the class and deserializes an exiting file
		/// </summary>
		/// <param name="info">Serializable Info</param>
		/// <param name="ctxt">Streaming Context</param>
		public MRXSurveyData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				Header = (HeaderData)info.GetValue("Header", typeof(HeaderData));
				UnitSurveyData = (List<UnitSurveyData>)info.GetValue("Survey", typeof(List<UnitSurveyData>));
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.MRXSurveyData", exc);
			}
		}

		/// <summary>
		/// Clears the Survey data list
		/// </summary>
		public void Clear()
		{
			try
			{
				UnitSurveyData.Clear();
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.Clear", exc);
			}
		}

		// Static methods

		/// <summary>
		/// Returns the MRXSurveyData file name for this class
		/// </summary>
		/// <param name="szSerialNumber">MRX Locator Serial Number</param>
		/// <returns>string</returns>
		public static string FileName(string szSerialNumber)
		{
			try
			{
                return Path.Combine(FileManagement.RoamingApplicationDataDirectory,
                    "Survey",
                    "Survey" + szSerialNumber.Trim(new char[] { '\0', ' ' }).Replace("/", string.Empty) + ".bin"
                    );

			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.FileName", exc);
				return string.Empty;
			}
		}

		/// <summary>
		/// Adds survey data
		/// </summary>
		/// <param name="unitSurveyData">Survey Data to Add</param>
		/// <returns>Number of survey data added</returns>
		public int Add(List<UnitSurveyData> unitSurveyData, string szSurveyDescription, DateTime dateTime)
		{
			try
			{
				int nDataAdded = 0;

				foreach (UnitSurveyData data in unitSurveyData)
				{
					data.UserData.Description = szSurveyDescription;

					if (data.RtcData.Date.IsValid() && data.RtcData.Time.IsValid())
					{
						if (mUnitSurveyData.FindIndex(f => (f.RtcData.Date == data.RtcData.Date) && (f.RtcData.Time == data.RtcData.Time) &&
							(f.UserData.Description == data.UserData.Description) && (f.LocatorData.LogID == data.LocatorData.LogID)) == -1)
						{
							mUnitSurveyData.Add(data);
							nDataAdded++;
						}
					}
					else
					{
						data.RtcData.Date = new CommonData.Date((byte)dateTime.Day, (byte)dateTime.Month, (short)dateTime.Year);
						data.RtcData.Time = new CommonData.Time((byte)dateTime.Hour, (byte)dateTime.Minute, (byte)dateTime.Second);
						dateTime = dateTime.AddSeconds(1);

						mUnitSurveyData.Add(data);
						nDataAdded++;
					}
				}

				return nDataAdded;
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.Add", exc);
				return 0;
			}
		}
			
		/// <summary>
		/// Deletes survey data
		/// </summary>
		/// <param name="dateTimeList">Date, time and survey reference of each entry to delete</param>
		/// <returns>True if all data deleted, false otherwise</returns>
		public bool Delete(List<Tuple<CommonData.Date, string, string>> dateTimeList)
		{

			try
			{
				foreach (Tuple<CommonData.Date, string, string> item in dateTimeList)
				{
                    mUnitSurveyData.RemoveAll(f => (f.RtcData.Date == item.Item1) && (f.RtcData.Time.AsString() == item.Item2) && (f.UserData.Description == item.Item3));
				}
				return mUnitSurveyData.Count == 0;
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.Delete", exc);
				return false;
			}
		}

		public void UpdateSurveyReference(List<Tuple<CommonData.Date, string, string>> dateTimeList, string szNewReference)
		{
			try
			{
				foreach (Tuple<CommonData.Date, string, string> item in dateTimeList)
				{
					mUnitSurveyData.Find(f => (f.RtcData.Date == item.Item1) && (f.RtcData.Time.AsString() == item.Item2) && (f.UserData.Description == item.Item3)).UserData.Description = szNewReference;
				}
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.UpdateSurveyReference", exc);
			}
		}

		public void UpdateGpsDistance(CommonData.Date date, string szTime, string szSurveyReference, double dGpsDistance)
		{
			try
			{
				mUnitSurveyData.Find(f => (f.RtcData.Date == date) && (f.RtcData.Time.AsString() == szTime) && (f.UserData.Description == szSurveyReference)).GpsDistance = dGpsDistance;
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.UpdateGpsDistance", exc);
			}
		}

		/// <summary>
		/// Reads the data from a file
		/// </summary>
		/// <param name="szFile">File to Read</param>
		/// <param name="data">Data read from file</param>
		/// <returns>True if file read, false otherwise</returns>
		public static bool Read(string szFile, ref MRXSurveyData data)
		{
			try
			{
				FileStream fs = new FileStream(szFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				BinaryFormatter formatter = new BinaryFormatter { Binder = new DataFileSerializationBinder() };

				if (fs.Length > 0)
				{
					data = (MRXSurveyData)formatter.Deserialize(fs);
				}

				fs.Close();
				fs.Dispose();

				return true;
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.Read", exc);
				return false;
			}
		}

		/// <summary>
		/// Writes the data to a file
		/// </summary>
		/// <param name="szFile">File to Write</param>
		public void Write(string szFile)
		{
			bool bRetCode = true;

			try
			{
				if (System.IO.File.Exists(szFile))
				{
					System.IO.File.Delete(szFile);
				}

				WriteContents(szFile);
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.Write", exc);
				bRetCode = false;
			}
			finally
			{
				if (bRetCode)
				{
					Common.Utilities.Utilities.BackupCreate(szFile);
				}
			}
		}

		private void WriteContents(string szFile)
		{
			try
			{
				FileStream fs = new FileStream(szFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				BinaryFormatter formatter = new BinaryFormatter();

				formatter.Serialize(fs, this);

				fs.Close();
				fs.Dispose();
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.Writecontents", exc);
				throw;
			}
		}

		/// <summary>
		/// Writable the object into a a serializable array
		/// </summary>
		/// <param name="info">Serializable Info</param>
		/// <param name="ctxt">Streaming Context</param>
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("Header", this.Header);
				info.AddValue("Survey", this.UnitSurveyData);
			}
			catch (Exception exc)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MRXSurveyData.GetObjectData", exc);
			}
		}

		// Properties

		/// <summary>
		/// Property for Header
		/// </summary>
		public Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.HeaderData Header
		{
			get { return mHeader; }
			set { mHeader = value; }
		}

		/// <summary>
		/// Property for the Unit Survey Data
		/// </summary>
		public List<UnitSurveyData> UnitSurveyData
		{
			get { return mUnitSurveyData; }
			set { mUnitSurveyData = value; }
		}
	}
}
