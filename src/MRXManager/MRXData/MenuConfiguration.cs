using System;
using System.Collections.Generic;
using System.Linq;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace MRXManager.MRXData
{
	//Element of the MenuConfiguration list. Represents one row in the menu config
	public class MenuOption
	{
		//The ID of the row
		public int ID;

		//The value of the option as found from the device
		public int Value;

		//Whether the option is available to change on this menu
		public int Available;

		//The submenu in the menu structure to which this option belongs
		public string Page;

		//The token corresponding to the option, from the device
		public string Option;

		//The UI control type corresponding to the option
		public string Widget;

		//English option name
		public string DefaultText;

		//The language tag for the option name
		public string LanguageTag;

		//English options
		public string DefaultOptionsText;

		//The language tag for options
		public string OptionsLanguageTag;

		//English display text
		public string DefaultDisclaimerText;

		//The language tag for display text
		public string DisclaimerLanguageTag;

		/// <summary>
		/// Starts every field at zero or empty, so no string field is null.
		/// </summary>
		public MenuOption()
		{
			Clear();
		}

		public void Clear()
		{
			try
			{
				ID = 0;
				Value = 0;
				Available = 0;
				Page = string.Empty;
				Option = string.Empty;
				Widget = string.Empty;
				DefaultText = string.Empty;
				LanguageTag = string.Empty;
				DefaultOptionsText = string.Empty;
				OptionsLanguageTag = string.Empty;
				DefaultDisclaimerText = string.Empty;
				DisclaimerLanguageTag = string.Empty;
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuOption.Clear", ex);
			}
		}
	}

	//Element of the MenuPage list.  Represents one row in the PAGE table of the menu config
	public class MenuPage : IEquatable<MenuPage>
	{
		private string mszPage; //The name of the menupage
		private string mszDefaultText; //The name of the page in English
		private string mszLanguageTag; //The language tag corresponding to the page name

		public MenuPage()
		{
			try
			{
				mszPage = string.Empty;
				mszDefaultText = string.Empty;
				mszLanguageTag = string.Empty;
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuPage.MenuPage", ex);
			}
		}

		/// <summary>
		/// Two pages are equal when name, English text and language tag all match. GetHashCode is
		/// not overridden, so hashed collections will not treat equal pages as the same.
		/// </summary>
		public bool Equals(MenuPage other)
		{
			if (other == null) return false;
			if (Page == other.Page && DefaultText == other.DefaultText && LanguageTag == other.LanguageTag) return true;
			return false;
		}

		public MenuPage(string szPage, string szDefaultText, string szLanguageTag)
		{
			try
			{
				mszPage = szPage;
				mszDefaultText = szDefaultText;
				mszLanguageTag = szLanguageTag;
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuPage.MenuPage", ex);
			}
		}

		public void Clear()
		{
			try
			{
				mszPage = string.Empty;
				mszDefaultText = string.Empty;
				mszLanguageTag = string.Empty;
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuPage.Clear", ex);
			}
		}

		#region Properties

		public string Page
		{
			get { return mszPage; }
			set { mszPage = value; }
		}

		public string DefaultText
		{
			get { return mszDefaultText; }
			set { mszDefaultText = value; }
		}

		public string LanguageTag
		{
			get { return mszLanguageTag; }
			set { mszLanguageTag = value; }
		}

		#endregion
	}

	//Represents a single menu configuration - all the information that defines a Tx menu on a given
	//product
	public class MenuConfiguration
	{

		//ID of the menu configuration
		private int mID;

		//The product to which the config applies
		private string mszProduct;

		//The RDManager Product string
		private string mszRDMDisplay;

		//Menu pages which make up this menu
		private List<MenuPage> mMenuPage;

		//Options related to this menu
		private List<MenuOption> mMenuOption;

		/// <summary>
		/// Both lists start empty, so Modes gives zero and the Set methods do nothing until options
		/// are added.
		/// </summary>
		public MenuConfiguration()
		{
			try
			{
				mID = 0;
				mszProduct = string.Empty;
				mszRDMDisplay = string.Empty;
				mMenuPage = new List<MenuPage>();
				mMenuOption = new List<MenuOption>();
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuConfiguration.MenuConfiguration", ex);
			}
		}

		public void Clear()
		{
			try
			{
				mID = 0;
				mszProduct = string.Empty;
				mszRDMDisplay = string.Empty;
				// Each page and option is reset before the lists are emptied. So any caller still
				// holding one of these objects sees blank values, not the old ones.
				foreach (MenuPage menuPage in mMenuPage)
				{
					menuPage.Clear();
				}

				mMenuPage.Clear();

				foreach (MenuOption menuOption in mMenuOption)
				{
					menuOption.Clear();
				}

				mMenuOption.Clear();
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuConfiguration.Clear", ex);
			}
		}

		/// <summary>
		/// Only the first option with a matching token is changed; later duplicates keep their
		/// value. An unknown token changes nothing and raises no error.
		/// </summary>
		public void SetOptionValue(string szOption, int nValue)
		{
			try
			{
				foreach (MenuOption option in mMenuOption)
				{
					if (option.Option == szOption)
					{
						option.Value = nValue;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuConfiguration.SetOptionValue", ex);
			}
		}

		/// <summary>
		/// Same matching rule as SetOptionValue: first match only, and an unknown token is ignored.
		/// </summary>
		public void SetOptionAvailable(string szOption, int nAvailable)
		{
			try
			{
				foreach (MenuOption option in mMenuOption)
				{
					if (option.Option == szOption)
					{
						option.Available = nAvailable;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuConfiguration.SetOptionAvailable", ex);
			}
		}

		#region Properties
		public int ID
		{
			get
			{
				return mID;
			}
			set
			{
				mID = value;
			}
		}

		public string Product
		{
			get
			{
				return mszProduct;
			}
			set
			{
				mszProduct = value;
			}
		}

		public string RDMDisplay
		{
			get
			{
				return mszRDMDisplay;
			}
			set
			{
				mszRDMDisplay = value;
			}
		}

		/// <summary>
		/// The setter replaces the list outright. A null assigned here makes Clear and Modes fail,
		/// and Clear logs the error instead of throwing.
		/// </summary>
		public List<MenuPage> MenuPage
		{
			get
			{
				return mMenuPage;
			}
			set
			{
				mMenuPage = value;
			}
		}

		public List<MenuOption> MenuOption
		{
			get
			{
				return mMenuOption;
			}
			set
			{
				mMenuOption = value;
			}
		}

		public int Modes
		{
			get
			{
				// Counts the pages whose name is exactly PASSIVE, ACTIVE, CD or SONDE. The match is
				// ordinal and case-sensitive, and another page counts zero.
				return mMenuPage.Count(menuPage => new[] { "PASSIVE", "ACTIVE", "CD", "SONDE" }.Any(page => string.Equals(page, menuPage.Page)));
			}
		}

		/// <summary>
		/// Looks first for a setup whose Product equals the full product type, then for one whose
		/// Product equals qualifier + model + option, with no region code. SingleOrDefault throws
		/// if two setups share the full product type. Single throws if there is no match, or more
		/// than one, on the shorter string. The caller gets an exception rather than null when
		/// nothing fits.
		/// </summary>
		internal static MenuConfiguration Find(IEnumerable<MenuConfiguration> menuConfigurations, UnitHeader unitHeader)
		{
			var productTypeWithRegionCode = unitHeader.ProductType;
			// With qualifier "A", model "12" and option "X" this gives "A12X".
			var productTypeWithoutRegionCode = string.Format("{0}{1}{2}", unitHeader.ProductTypeQualifier, unitHeader.Model, unitHeader.Option);
			return menuConfigurations.SingleOrDefault(menuConfiguration => menuConfiguration.Product == productTypeWithRegionCode) ??
				   menuConfigurations.Single(menuConfiguration => menuConfiguration.Product == productTypeWithoutRegionCode);
		}
		#endregion
	}
}
