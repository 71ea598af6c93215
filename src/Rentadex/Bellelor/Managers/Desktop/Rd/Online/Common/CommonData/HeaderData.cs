using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// Names a binary data file's contents and their layout version, for example ("Survey", 1, 0).
    /// It is written at the head of each MRX data file.
    /// </summary>
    [Serializable]
    public class HeaderData
    {
        private string mszName;
        private uint mMajor;
        private uint mMinor;

        public HeaderData(string szName, uint major, uint minor)
        {
            mszName = szName;
            mMajor = major;
            mMinor = minor;
        }

        public HeaderData(string szName, int major, int minor)
            : this(szName, (uint)major, (uint)minor)
        {
        }

        public override string ToString()
        {
            return string.Format("{0} {1}.{2}", mszName, mMajor, mMinor);
        }
    }
}
