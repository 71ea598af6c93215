/*
 * Holds a named menu configuration made of a name, a display identifier, a list of option entries
 * and a list of custom frequencies, and saves or restores the whole set by name through
 * ISerializable. Callers fill the option list with AddOption, then read or update an entry's value
 * or availability by its integer ID or by its option string. Each lookup is a linear scan that
 * stops at the first match. UseSetting decides whether this configuration applies to a given
 * display. Every constructor and method catches and logs its own exceptions instead of passing
 * them on, so a failure shows up only as -1, false or an unchanged field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;


namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData
{
    [Serializable]
    public class MenuConfigurationValue : ISerializable
    {
        private string mszName;
        private string mszRDMDisplay;
        /// <summary>
        /// Entries are scanned in list order, so when two entries share an ID or option string,
        /// only the first is ever read or updated by the lookup methods.
        /// </summary>
        private List<MenuOptionValue> mMenuOptionValue;
        private List<CustomFrequency> mCustomFrequencies;

        public MenuConfigurationValue()
            : base()
        {
            try
            {
                mszName = string.Empty;
                mszRDMDisplay = string.Empty;
                mMenuOptionValue = new List<MenuOptionValue>();
                mCustomFrequencies = new List<CustomFrequency>();
            }
            catch (System.Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.MenuConfigurationValue", ex);
            }
        }

        /// <summary>
        /// The formatter calls this constructor, and the keys must match those written by
        /// GetObjectData. If a key is absent, the exception is logged, and that field and every
        /// field read after it stay null.
        /// </summary>
        public MenuConfigurationValue(SerializationInfo info, StreamingContext ctxt)
            : base()
        {
            try
            {
                mszName = (String)info.GetValue("Name", typeof(String));
                mszRDMDisplay = (String)info.GetValue("RDMDisplay", typeof(String));
                mMenuOptionValue = (List<MenuOptionValue>)info.GetValue("MenuOption", typeof(List<MenuOptionValue>));
                mCustomFrequencies = (List<CustomFrequency>)info.GetValue("CustomFreq", typeof(List<CustomFrequency>));
            }
            catch (System.Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.MenuConfigurationValue", ex);
            }
        }

        public void Clear()
        {
            try
            {
				mszName = string.Empty;
				mszRDMDisplay = string.Empty;

				// Each option is reset before the list is emptied, so other code still holding one
				// of these MenuOptionValue objects sees it with ID 0, value 0 and empty strings.
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					mov.Clear();
				}
				mMenuOptionValue.Clear();
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.Clear", ex);
			}
		}

		/// <summary>
		/// The lists are added whole, and each MenuOptionValue inside them is written through its
		/// own GetObjectData.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("Name", mszName);
				info.AddValue("RDMDisplay", mszRDMDisplay);
				info.AddValue("MenuOption", mMenuOptionValue);
				info.AddValue("CustomFreq", mCustomFrequencies);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.GetObjectData", ex);
			}
		}

		/// <summary>
		/// No duplicate check is made: an entry whose ID or option string is already present is
		/// appended anyway and stays behind the earlier one for every lookup.
		/// </summary>
		public void AddOption(MenuOptionValue menuOptionValue)
		{
			try
			{
				mMenuOptionValue.Add(menuOptionValue);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.AddOption", ex);
			}
		}

		public bool UseSetting(string szRDMDisplay)
		{
			try
			{
				// Returns true only when a name is set, a display is set and that display equals
				// the argument under a case-sensitive comparison. For example, with RDMDisplay
				// "Main", UseSetting("main") returns false, and an empty name makes every call
				// false.
				return (!string.IsNullOrEmpty(mszName) && (!string.IsNullOrEmpty(mszRDMDisplay) && (string.Compare(mszRDMDisplay, szRDMDisplay, false) == 0)));
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.UseSetting", ex);
				return false;
			}
		}

		/// <summary>
		/// Only the first entry with a matching ID is changed. If none matches, nothing changes and
		/// the caller is not told.
		/// </summary>
		public void SetOptionValue(int ID, int Value)
		{
			try
			{
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					if (mov.ID == ID)
					{
						mov.Value = Value;
						break;
					}
				}
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.SetOptionValue1", ex);
			}
		}

		/// <summary>
		/// Option strings are compared with ==, which is ordinal and case-sensitive, so "Gain" and
		/// "gain" count as different options.
		/// </summary>
		public void SetOptionValue(string szOption, int Value)
		{
			try
			{
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					if (mov.Option == szOption)
					{
						mov.Value = Value;
						break;
					}
				}
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.SetOptionValue2", ex);
			}
		}

		/// <summary>
		/// Follows the same first-match, silent-miss rule as SetOptionValue, but writes Available.
		/// </summary>
		public void SetOptionAvailable(int ID, int Available)
		{
			try
			{
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					if (mov.ID == ID)
					{
						mov.Available = Available;
						break;
					}
				}

			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationAvailable.SetOptionAvailable1", ex);
			}
		}

		public void SetOptionAvailable(string szOption, int Available)
		{
			try
			{
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					if (mov.Option == szOption)
					{
						mov.Available = Available;
						break;
					}
				}
			}

			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationAvailable.SetOptionAvailable2", ex);
			}
		}

		/// <summary>
		/// Returns -1 both when no entry has the ID and when the scan throws, so a stored value of
		/// -1 cannot be told apart from a missing option.
		/// </summary>
		public int GetOptionValue(int ID)
		{
			int value = -1;
			try
			{
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					if (mov.ID == ID)
					{
						value = mov.Value;
						break;
					}
				}

				return value;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.GetOptionValue1", ex);
				return -1;
			}
		}

		public int GetOptionValue(string szOption)
		{
			int value = -1;
			try
			{
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					if (mov.Option == szOption)
					{
						value = mov.Value;
						break;
					}
				}

				return value;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.GetOptionValue2", ex);
				return -1;
			}
		}

		/// <summary>
		/// Follows the same -1 rule as GetOptionValue, applied to availability.
		/// </summary>
		public int GetOptionAvailable(int ID)
		{
			int value = -1;
			try
			{
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					if (mov.ID == ID)
					{
						value = mov.Available;
						break;
					}
				}

				return value;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.GetOptionAvailable1", ex);
				return -1;
			}
		}

		public int GetOptionAvailable(string szOption)
		{
			int value = -1;
			try
			{
				foreach (MenuOptionValue mov in mMenuOptionValue)
				{
					if (mov.Option == szOption)
					{
						value = mov.Available;
						break;
					}
				}

				return value;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuConfigurationValue.GetOptionAvailable2", ex);
				return -1;
			}
		}

		public String Name
		{
			set { mszName = value; }
			get { return mszName; }
		}

		public String RDMDisplay
		{
			set { mszRDMDisplay = value; }
			get { return mszRDMDisplay; }
		}

		/// <summary>
		/// The getter returns the live list, so changes made through it alter this object directly.
		/// The setter swaps the list reference, and a null list makes later lookups throw, log and
		/// fall back to -1.
		/// </summary>
		public List<MenuOptionValue> MenuOptionValue
		{
			set { mMenuOptionValue = value; }
			get { return mMenuOptionValue; }
		}

		public List<CustomFrequency> CustomFrequencies
		{
			set { mCustomFrequencies = value; }
			get { return mCustomFrequencies; }
		}
	}


	/// <summary>
	/// One menu option entry. The default constructor goes through Clear, so a new entry has ID 0,
	/// value 0, availability 0 and empty option and page strings.
	/// </summary>
	[Serializable]
	public class MenuOptionValue : ISerializable
	{
		private int mID;
		private string mOption;
		private string mPage;
		private int mValue;
		private int mAvailable;

		public MenuOptionValue()
			: base()
		{
			try
			{
				Clear();
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuOptionValue.MenuOptionValue", ex);
			}
		}

		public MenuOptionValue(int nID, string szOption, string szPage, int nValue, int nAvailable)
			: base()
		{
			try
			{
				mID = nID;
				mOption = szOption;
				mPage = szPage;
				mValue = nValue;
				mAvailable = nAvailable;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuOptionValue.MenuOptionValue", ex);
			}
		}

		/// <summary>
		/// Restores the five fields written by GetObjectData. A missing key is logged and leaves
		/// that field and the later ones unset (0 or null).
		/// </summary>
		public MenuOptionValue(SerializationInfo info, StreamingContext ctxt)
			: base()
		{
			try
			{
				mID = info.GetInt32("ID");
				mOption = info.GetString("Option");
				mPage = info.GetString("Page");
				mValue = info.GetInt32("Value");
				mAvailable = info.GetInt32("Available");
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuOptionValue.MenuOptionValue", ex);
			}
		}

		public void Clear()
		{
			try
			{
				mID = 0;
				mOption = string.Empty;
				mPage = string.Empty;
				mValue = 0;
				mAvailable = 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuOptionValue.Clear", ex);
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Option", mOption);
				info.AddValue("Page", mPage);
				info.AddValue("Value", mValue);
				info.AddValue("Available", mAvailable);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MenuOptionValue.GetObjectData", ex);
			}
		}

		public int ID
		{
			set { mID = value; }
			get { return mID; }
		}

		public String Option
		{
			set { mOption = value; }
			get { return mOption; }
		}

		public String Page
		{
			set { mPage = value; }
			get { return mPage; }
		}

		public int Value
		{
			set { mValue = value; }
			get { return mValue; }
		}

		public int Available
		{
			set { mAvailable = value; }
			get { return mAvailable; }
		}
	}
}
