using System;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
using Rentadex.Bellelor.Device.Interfaces;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// Identifies the connected locator. Everything is read from its serial number, for example
    /// "10/82MRXSG-GB-123456": classification "10", model 82, option "MRXSG", region NetworkRail
    /// (code "GB") and unit number 123456.
    /// </summary>
    public class UnitHeader
    {
        /// <summary>
        /// The declassified serial number pattern, with its Model, Option, Region and SerialNumber
        /// groups.
        /// </summary>
        private static readonly Regex mDeclassifiedRegex = new Regex(Settings.Default.DeclassifiedIntegratedFinancialSystemsRegexString, RegexOptions.IgnoreCase);

        private string mszIntegratedFinancialSystemsSerialNumber;

        public UnitHeader()
        {
            Clear();
        }

        /// <summary>
        /// The serial number with its classification, as the locator reports it; empty while no
        /// locator is connected.
        /// </summary>
        public string IntegratedFinancialSystemsSerialNumber
        {
            get { return mszIntegratedFinancialSystemsSerialNumber; }
            set { mszIntegratedFinancialSystemsSerialNumber = value ?? string.Empty; }
        }

        /// <summary>
        /// The serial number without its classification, for example "82MRXSG-GB-123456"; the
        /// name of the locator's log files.
        /// </summary>
        public string DeclassifiedIdentifier => IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(mszIntegratedFinancialSystemsSerialNumber);

        private Match DeclassifiedMatch => mDeclassifiedRegex.Match(mszIntegratedFinancialSystemsSerialNumber);

        /// <summary>
        /// The model number, for example 82 for an RD8200; null without a serial number.
        /// </summary>
        public int? Model
        {
            get
            {
                Match match = DeclassifiedMatch;
                int model;
                return match.Success && int.TryParse(match.Groups["Model"].Value, out model) ? model : (int?)null;
            }
        }

        /// <summary>
        /// The option letters after the model, for example "MRXSG" or "G"; empty when the locator
        /// has none.
        /// </summary>
        public string Option => DeclassifiedMatch.Groups["Option"].Value;

        /// <summary>
        /// The region whose code is in the serial number; Undefined when there is none or it is
        /// not known.
        /// </summary>
        public DeviceRegion Region
        {
            get
            {
                string szRegionCode = DeclassifiedMatch.Groups["Region"].Value;

                foreach (DeviceRegion region in Enum.GetValues(typeof(DeviceRegion)))
                {
                    if (!string.IsNullOrEmpty(szRegionCode) && string.Equals(GetRegionCodeFromRegion(region), szRegionCode, StringComparison.OrdinalIgnoreCase))
                    {
                        return region;
                    }
                }

                return DeviceRegion.Undefined;
            }
        }

        /// <summary>
        /// The classification before the separator, for example "10"; the assumed classification
        /// when the serial number has none.
        /// </summary>
        public string ProductTypeQualifier
        {
            get
            {
                string szSeparator = Settings.Default.ProductClassificationAndModelSeparationCharacter;
                int nIndex = mszIntegratedFinancialSystemsSerialNumber.IndexOf(szSeparator, StringComparison.Ordinal);
                return nIndex > 0 ? mszIntegratedFinancialSystemsSerialNumber.Substring(0, nIndex) : Settings.Default.AssumedProductClassification;
            }
        }

        /// <summary>
        /// Qualifier, model, option and region code, for example "RD82MRXSG-GB"; without the
        /// region part when the serial number has no region.
        /// </summary>
        public string ProductType
        {
            get
            {
                string szRegionCode = GetRegionCodeFromRegion(Region);
                return string.Format("{0}{1}{2}{3}", ProductTypeQualifier, Model, Option, string.IsNullOrEmpty(szRegionCode) ? string.Empty : "-" + szRegionCode);
            }
        }

        /// <summary>
        /// The short code of a region, its AmbientValue, for example "GB" for NetworkRail; null
        /// for a region without one.
        /// </summary>
        public static string GetRegionCodeFromRegion(DeviceRegion region)
        {
            return typeof(DeviceRegion).GetField(region.ToString())?.GetCustomAttribute<AmbientValueAttribute>()?.Value as string;
        }

        /// <summary>
        /// Forgets the locator, as when it is unplugged.
        /// </summary>
        public void Clear()
        {
            mszIntegratedFinancialSystemsSerialNumber = string.Empty;
        }
    }
}
