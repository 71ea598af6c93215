/*
 * Holds one named element's visibility plus three indexes: initial, overall and display. Reset
 * returns the element to a visible state at its initial position, and Default reports whether it
 * is still in that state. The constructors and Reset wrap their assignments in try/catch blocks
 * that write any exception to the shared exception log. Debug writes every field through log4net.
 */
using System;
using log4net;
using System.Reflection;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CollectionData
{
	public class CollectionElement
	{            
		private string mszName;
		private bool mbVisible;
		private int mnInitialIndex;
		private int mnOverallIndex;
		private int mnDisplayIndex;
                        
		/// <summary>
		/// Starts hidden with every index at zero, so Default is false until Visible is set or
		/// Reset is called.
		/// </summary>
		public CollectionElement()
		{
			try
			{
				mszName			= string.Empty;
				mbVisible		= false;
				mnInitialIndex = 0;
				mnOverallIndex = 0;
				mnDisplayIndex = 0;
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("CollectionElement.CollectionElement", ex);
			}
		}

		public CollectionElement(string szName, bool bVisible, int nInitialIndex, int nOverallIndex, int nDisplayIndex)
		{
			try
			{
				mszName			= szName;
				mbVisible		= bVisible;
				mnInitialIndex = nInitialIndex;
				mnOverallIndex = nOverallIndex;
				mnDisplayIndex = nDisplayIndex;					
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("CollectionElement.CollectionElement2", ex);
			}

		}

		/// <summary>
		/// Makes the element visible and moves both working indexes back to the initial one. For
		/// example, initial 2, overall 5, display 4 becomes 2, 2, 2, and Default is then true.
		/// </summary>
		public void Reset()
		{
			try
			{
				mbVisible = true;
				mnOverallIndex = mnInitialIndex;
				mnDisplayIndex = mnInitialIndex;
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("CollectionElement.Reset", ex);
			}
		}

        /// <summary>
        /// The display index is not compared, so an element that is visible with initial 3, overall
        /// 3 and display 7 still counts as default.
        /// </summary>
        public bool Default
        {
            get { return (mbVisible && (mnOverallIndex == mnInitialIndex)); }
        }

		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Writes the name and each field as separate Info lines.
		/// </summary>
		public void Debug()
		{
            log.Info(string.Format(" Name {0}", mszName));
            log.Info(string.Format("     Visible       {0}", mbVisible.ToString()));
            log.Info(string.Format("     Initial Index {0}", mnInitialIndex.ToString()));
            log.Info(string.Format("     Overall Index {0}", mnOverallIndex.ToString()));
            log.Info(string.Format("     Display Index {0}", mnDisplayIndex.ToString()));
		}

		public string Name
		{
				get { return mszName;}
				set { mszName = value; }
		}

		public bool Visible
		{
			get { return mbVisible; }
			set { mbVisible = value; }
		}

		public int InitialIndex
		{
			get { return mnInitialIndex; }
			set { mnInitialIndex = value; }
		}

		public int OverallIndex
		{
			get { return mnOverallIndex; }
			set { mnOverallIndex = value; }
		}

		public int DisplayIndex
		{
			get { return mnDisplayIndex; }
			set { mnDisplayIndex = value; }
		}
	} // End of Class
} // End of Namespace
