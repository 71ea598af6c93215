using System;
using System.Runtime.Serialization;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
    /// <summary>
    /// Menu entry linking a page, an option and a widget by their numeric IDs. Serialization is
    /// custom, so the stored form depends only on the key names used in GetObjectData.
    /// </summary>
    [Serializable]
    public class MenuData : ISerializable
    {
        private int mID;
        private int mPageID;
        private int mOptionID;
        private int mWidgetID;

        public MenuData()
        {
            mID = 0;
            mPageID = 0;
            mOptionID = 0;
            mWidgetID = 0;
        }

        public MenuData(Int32 nID, Int32 nPageID, Int32 nOptionID, Int32 nWidgetID, String szText, String szOptions)
        {
            mID = nID;
            mPageID = nPageID;
            mOptionID = nOptionID;
            mWidgetID = nWidgetID;
        }

        /// <summary>
        /// This is the constructor that actually loads the data from the info SerializationInfo parameter
        /// </summary>
        public MenuData(SerializationInfo info, StreamingContext ctxt)
        {
            // These key names must match the ones written in GetObjectData exactly. Renaming
            // either side stops stored configuration from loading, because GetValue throws when a
            // key is absent.
            mID = (Int32)info.GetValue("ID", typeof(Int32));
            mPageID = (Int32)info.GetValue("PageID", typeof(Int32));
            mOptionID = (Int32)info.GetValue("OptionID", typeof(Int32));
            mWidgetID = (Int32)info.GetValue("WidgetID", typeof(Int32));
        }

        /// <summary>
        /// Resets to the same values as the parameterless constructor, so a cleared entry cannot be
        /// told apart from a new one.
        /// </summary>
        public void Clear()
        {
            mID = 0;
            mPageID = 0;
            mOptionID = 0;
            mWidgetID = 0;
        }

        /// <summary>
        /// We use this function to set the values in the SerializationInfo object
        /// </summary>

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // A failure here is logged and swallowed, so the formatter still gets whatever keys
            // were added before the fault. The stream is then written without error, but it cannot
            // be read back, because the loading constructor needs all four keys.
            try
            {
                // Adding a key here also requires reading it in the loading constructor. Data
                // written before such a change lacks the new key and will then fail to load.
                info.AddValue("ID", mID);
                info.AddValue("PageID", mPageID);
                info.AddValue("OptionID", mOptionID);
                info.AddValue("WidgetID", mWidgetID);
            }
            catch (Exception MenuDataException)
            {
                // The exception is not rethrown, so a caller that serializes this object sees no
                // error.
                ExceptionLog.ExceptionLog.Instance.Write("MenuData.GetObjectData", MenuDataException);
            }
        }

        public Int32 ID
        {
            get { return mID; }
            set { mID = value; }
        }

        public Int32 PageID
        {
            get { return mPageID; }
            set { mPageID = value; }
        }

        public Int32 OptionID
        {
            get { return mOptionID; }
            set { mOptionID = value; }
        }

        public Int32 WidgetID
        {
            get { return mWidgetID; }
            set { mWidgetID = value; }
        }
    }

    /// <summary>
    /// Menu option definition holding display text, a tag for each text, and a disclaimer. Every
    /// string field starts as string.Empty and returns to string.Empty on Clear.
    /// </summary>
    [Serializable]
    public class MenuOptionData : ISerializable
    {
        private int mID;
        private string mszOption;
        private int mValue;
        private string mszText;
        private string mszTag;
        private string mszOptionsText;
        private string mszOptionsTag;
        private string mszDisclaimerText;
        private string mszDisclaimerTag;

        public MenuOptionData()
        {
            mID = 0;
            mszOption = string.Empty;
            mValue = 0;
            mszText = string.Empty;
            mszTag = string.Empty;
            mszOptionsText = string.Empty;
            mszOptionsTag = string.Empty;
            mszDisclaimerText = string.Empty;
            mszDisclaimerTag = string.Empty;
        }

        /// <summary>
        /// The strings are stored as given, with no check, so null can be passed in and is later
        /// serialized as null.
        /// </summary>
        public MenuOptionData(Int32 nID, String szOption, Int32 nValue, String szText, String szTag, String szOptionsText, String szOptionsTag, String szDisclaimerText, String szDisclaimerTag)
        {
            mID = nID;
            mszOption = szOption;
            mValue = nValue;
            mszText = szText;
            mszTag = szTag;
            mszOptionsText = szOptionsText;
            mszOptionsTag = szOptionsTag;
            mszDisclaimerText = szDisclaimerText;
            mszDisclaimerTag = szDisclaimerTag;
        }

        /// <summary>
        /// This is the constructor that actually loads the data from the info SerializationInfo parameter
        /// </summary>
        public MenuOptionData(SerializationInfo info, StreamingContext ctxt)
        {
            // The keys must match GetObjectData one for one. The strings come back exactly as
            // stored, so a field saved as null loads as null, not as string.Empty.
            mID = (Int32)info.GetValue("ID", typeof(Int32));
            mszOption = (String)info.GetValue("Option", typeof(String));
            mValue = (Int32)info.GetValue("Value", typeof(Int32));
            mszText = (String)info.GetValue("Text", typeof(String));
            mszTag = (String)info.GetValue("Tag", typeof(String));
            mszOptionsText = (String)info.GetValue("OptionsText", typeof(String));
            mszOptionsTag = (String)info.GetValue("OptionsTag", typeof(String));
            mszDisclaimerText = (String)info.GetValue("DisclaimerText", typeof(String));
            mszDisclaimerTag = (String)info.GetValue("DisclaimerTag", typeof(String));
        }

        /// <summary>
        /// Resets to the same values as the parameterless constructor. Strings become string.Empty,
        /// never null.
        /// </summary>
        public void Clear()
        {
            mID = 0;
            mszOption = string.Empty;
            mValue = 0;
            mszText = string.Empty;
            mszTag = string.Empty;
            mszOptionsText = string.Empty;
            mszOptionsTag = string.Empty;
            mszDisclaimerText = string.Empty;
            mszDisclaimerTag = string.Empty;
        }

        /// <summary>
        /// We use this function to set the values in the SerializationInfo object
        /// </summary>

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // A failure here is logged, not raised. Keys added before the fault stay in info, and
            // the loading constructor then fails on the first missing key when the data is read
            // back.
            try
            {
                // The key order here does not matter, but every name must equal the one read in
                // the loading constructor.
                info.AddValue("ID", mID);
                info.AddValue("Option", mszOption);
                info.AddValue("Value", mValue);
                info.AddValue("Text", mszText);
                info.AddValue("Tag", mszTag);
                info.AddValue("OptionsText", mszOptionsText);
                info.AddValue("OptionsTag", mszOptionsTag);
                info.AddValue("DisclaimerText", mszDisclaimerText);
                info.AddValue("DisclaimerTag", mszDisclaimerTag);
            }
            catch (Exception MenuOptionDataException)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MenuOptionData.GetObjectData", MenuOptionDataException);
            }
        }

        public Int32 ID
        {
            get { return mID; }
            set { mID = value; }
        }

        public String Option
        {
            get { return mszOption; }
            set { mszOption = value; }
        }

        public Int32 Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        public String Text
        {
            get { return mszText; }
            set { mszText = value; }
        }

        public String Tag
        {
            get { return mszTag; }
            set { mszTag = value; }
        }

        public String OptionsText
        {
            get { return mszOptionsText; }
            set { mszOptionsText = value; }
        }

        public String OptionsTag
        {
            get { return mszOptionsTag; }
            set { mszOptionsTag = value; }
        }

        public String DisclaimerText
        {
            get { return mszDisclaimerText; }
            set { mszDisclaimerText = value; }
        }

        public String DisclaimerTag
        {
            get { return mszDisclaimerTag; }
            set { mszDisclaimerTag = value; }
        }
    }

    /// <summary>
    /// Menu page definition with default text and a language tag, serialized under fixed key names.
    /// </summary>
    [Serializable]
    public class MenuPageData : ISerializable
    {
        private int mID;
        private string mszPage;
        private int mValue;
        private string mszDefaultText;
        private string mszLanguageTag;

        public MenuPageData()
        {
            mID = 0;
            mszPage = string.Empty;
            mValue = 0;
            mszDefaultText = string.Empty;
            mszLanguageTag = string.Empty;
        }

        public MenuPageData(Int32 nID, String szOption, Int32 nValue, String szDefaultText, String szLanguageTag)
        {
            mID = nID;
            mszPage = szOption;
            mValue = nValue;
            mszDefaultText = szDefaultText;
            mszLanguageTag = szLanguageTag;
        }

        /// <summary>
        /// This is the constructor that actually loads the data from the info SerializationInfo parameter
        /// </summary>
        public MenuPageData(SerializationInfo info, StreamingContext ctxt)
        {
            // The keys must match GetObjectData. A null string that was stored comes back as null,
            // unlike the string.Empty set by the default constructor and Clear.
            mID = (Int32)info.GetValue("ID", typeof(Int32));
            mszPage = (String)info.GetValue("Page", typeof(String));
            mValue = (Int32)info.GetValue("Value", typeof(Int32));
            mszDefaultText = (String)info.GetValue("DefaultText", typeof(String));
            mszLanguageTag = (String)info.GetValue("LanguageTag", typeof(String));
        }

        /// <summary>
        /// Resets to the same values as the parameterless constructor.
        /// </summary>
        public void Clear()
        {
            mID = 0;
            mszPage = string.Empty;
            mValue = 0;
            mszDefaultText = string.Empty;
            mszLanguageTag = string.Empty;
        }

        /// <summary>
        /// We use this function to set the values in the SerializationInfo object
        /// </summary>

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // A failure here is logged, not raised. A partly filled info is written without error
            // and only fails later, when the loading constructor reads it.
            try
            {
                info.AddValue("ID", mID);
                info.AddValue("Page", mszPage);
                info.AddValue("Value", mValue);
                info.AddValue("DefaultText", mszDefaultText);
                info.AddValue("LanguageTag", mszLanguageTag);
            }
            catch (Exception MenuPageDataException)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MenuPageData.GetObjectData", MenuPageDataException);
            }
        }

        public Int32 ID
        {
            get { return mID; }
            set { mID = value; }
        }

        public String Page
        {
            get { return mszPage; }
            set { mszPage = value; }
        }

        public Int32 Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        public String DefaultText
        {
            get { return mszDefaultText; }
            set { mszDefaultText = value; }
        }

        public String LanguageTag
        {
            get { return mszLanguageTag; }
            set { mszLanguageTag = value; }
        }
    }

    /// <summary>
    /// Menu widget definition holding a name and a numeric value, serialized under fixed key names.
    /// </summary>
    [Serializable]
    public class MenuWidgetData : ISerializable
    {
        private int mID;
        private string mszWidget;
        private int mValue;

        public MenuWidgetData()
        {
            mID = 0;
            mszWidget = string.Empty;
            mValue = 0;
        }

        /// <summary>
        /// szWidget is stored as given, so it can be null.
        /// </summary>
        public MenuWidgetData(Int32 nID, String szWidget, Int32 nValue)
        {
            mID = nID;
            mszWidget = szWidget;
            mValue = nValue;
        }

        /// <summary>
        /// This is the constructor that actually loads the data from the info SerializationInfo parameter
        /// </summary>
        public MenuWidgetData(SerializationInfo info, StreamingContext ctxt)
        {
            // The keys must match GetObjectData. A missing key makes GetValue throw, and the
            // object cannot be created.
            mID = (Int32)info.GetValue("ID", typeof(Int32));
            mszWidget = (String)info.GetValue("Widget", typeof(String));
            mValue = (Int32)info.GetValue("Value", typeof(Int32));
        }

        /// <summary>
        /// Resets to the same values as the parameterless constructor.
        /// </summary>
        public void Clear()
        {
            mID = 0;
            mszWidget = string.Empty;
            mValue = 0;
        }

        /// <summary>
        /// We use this function to set the values in the SerializationInfo object
        /// </summary>

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // A failure here is logged, not raised. A partly filled info is written without error
            // and only fails later, when the loading constructor reads it.
            try
            {
                info.AddValue("ID", mID);
                info.AddValue("Widget", mszWidget);
                info.AddValue("Value", mValue);
            }
            catch (Exception MenuWidgetDataException)
            {
                ExceptionLog.ExceptionLog.Instance.Write("MenuWidgetData.GetObjectData", MenuWidgetDataException);
            }
        }

        public Int32 ID
        {
            get { return mID; }
            set { mID = value; }
        }

        public String Widget
        {
            get { return mszWidget; }
            set { mszWidget = value; }
        }

        public Int32 Value
        {
            get { return mValue; }
            set { mValue = value; }
        }
    }
}
