/*
 * Converts settings values between stored strings and typed values, and extends
 * ApplicationSettingsBase with an in-memory reset, forced saving, settings added at run time and a
 * one-time migration from an earlier version. InMemoryReset turns defaults held as strings into
 * typed values through DeserializeSettingValue, which hands Color properties to
 * DeserializeColorSettingsString. MigratePreviousSettings keeps a boolean flag setting, which
 * AddRuntimeSetting creates if it is absent, and calls Upgrade only while that flag reads true,
 * then clears and saves it.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;

#endregion

namespace Rentadex.Bellelor.Configuration
{
	/// <summary>
	/// Marker attribute with no members; AddRuntimeSetting attaches it to every setting it creates.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class SettingsMigrationAttribute : SettingAttribute
	{
	}

	/// <summary>
	/// Roaming makes AddRuntimeSetting add a roaming SettingsManageabilityAttribute; Local adds
	/// nothing.
	/// </summary>
	public enum SettingUserScope
	{
		Local,
		Roaming
	}

	public static class SettingsExtensions
	{
		public static Color DeserializeColorSettingsString(string colorSettingsString)
		{
			// Components are the comma-separated parts with leading spaces trimmed, keeping only
			// parts made wholly of numeric characters, so "10, 20, 30" gives [10, 20, 30] while
			// "Red" gives an empty array.
			var componentInts =
				(colorSettingsString ?? throw new ArgumentNullException(nameof(colorSettingsString)))
				.Split(',')
				.Select(componentWithPrecedingSpace => componentWithPrecedingSpace.TrimStart(' '))
				.Where(component => component.All(character => char.IsNumber(character)))
				.Select(int.Parse)
				.ToArray();

			switch (componentInts.Length)
			{
				// With no numeric part, the whole string is taken as a color name, such as "Red".
				case 0:
					var knownColor = Color.FromName(colorSettingsString);

					return knownColor;
				case 3:
					var color = Color.FromArgb(componentInts[0], componentInts[1], componentInts[2]);

					return color;
				// Any other count is rejected, including a mix such as "Red, 5" with one numeric
				// part, or four parts meant as ARGB.
				default:
					throw new NotSupportedException($"Found {componentInts.Length} {nameof(Color)} components.  Only 3 {nameof(Color)} are currently supported (RGB).");
			}
		}

		/// <summary>
		/// Cached for the assignability checks in DeserializeSettingValue.
		/// </summary>
		private static readonly Type colorType = typeof(Color);
		private static readonly Type stringType = typeof(string);

		private static object DeserializeSettingValue(string serializedSettingValue, Type propertyType)
		{
			object deserializedValue;
			// Strings are checked first so they are returned as they are and never go through
			// the type converter.
			if (stringType.IsAssignableFrom(propertyType))
			{
				deserializedValue = serializedSettingValue;
			}
			else if (colorType.IsAssignableFrom(propertyType))
			{
				var colorSettingsString = serializedSettingValue;
				var colorValue = DeserializeColorSettingsString(colorSettingsString);

				deserializedValue = colorValue;
			}
			else
			{
				// The invariant culture keeps the parsing of numbers and dates independent of the
				// current culture.
				var valueResult = TypeDescriptor.GetConverter(propertyType).ConvertFromInvariantString(serializedSettingValue);

				deserializedValue = valueResult;
			}

			return deserializedValue;
		}

		private static object GetDefaultSettingsValue(SettingsProperty settingsProperty)
		{
			// The default is held either in its serialized string form or as the typed value.
			if (!(settingsProperty.DefaultValue is string defaultValueString))
			{
				return settingsProperty.DefaultValue;
			}

			var typedDefaultValue = DeserializeSettingValue(defaultValueString, settingsProperty.PropertyType);

			return typedDefaultValue;
		}

		public static void InMemoryReset(this ApplicationSettingsBase settings)
		{
			// Only values that differ from their defaults are reset; nothing is saved here, so the
			// stored file keeps its values until Save is called.
			var nonDefaultSettingsProperties =
				settings.PropertyValues
							.Cast<SettingsPropertyValue>()
							.Where(settingPropertyValue => !settingPropertyValue.UsingDefaultValue)
							.Select(nonDefaultSettingPropertyValue => nonDefaultSettingPropertyValue.Property);

			foreach (var nonDefaultSettingsProperty in nonDefaultSettingsProperties)
			{
				var defaultValue = GetDefaultSettingsValue(nonDefaultSettingsProperty);

				settings[nonDefaultSettingsProperty.Name] = defaultValue;
			}
		}

		public static void SaveEveryValue(this ApplicationSettingsBase settings)
		{
			// Mono's settings provider writes a value still at its default as an empty one, which
			// reads back empty at the next start, so each value is set to what it holds first.
			foreach (SettingsPropertyValue settingsPropertyValue in settings.PropertyValues)
			{
				settingsPropertyValue.PropertyValue = settingsPropertyValue.PropertyValue;
			}

			settings.Save();
		}

		public static void AddRuntimeSetting<TValue>(this ApplicationSettingsBase settings, string settingName, SettingUserScope settingUserScope, TValue value)
		{
			// The setting is user-scoped, uses the local file provider, serializes as XML and
			// takes the given value as its default.
			var settingsProperty = new SettingsProperty(settingName, typeof(TValue), settings.Providers["LocalFileSettingsProvider"], false, value, SettingsSerializeAs.Xml, new SettingsAttributeDictionary { [typeof(UserScopedSettingAttribute)] = new UserScopedSettingAttribute(), [typeof(SettingsMigrationAttribute)] = new SettingsMigrationAttribute() }, true, true);

			if (settingUserScope == SettingUserScope.Roaming)
			{
				settingsProperty.Attributes.Add(typeof(SettingsManageabilityAttribute), new SettingsManageabilityAttribute(SettingsManageability.Roaming));
			}

			settings.Properties.Add(settingsProperty);

			// Reload reads the settings again from storage so the new property is included before
			// Save writes them out.
			settings.Reload();
			settings.Save();
		}

		public static void LoadRuntimeSetting(this ApplicationSettingsBase settings, string settingName)
		{
			// Only the name is set on this property; Reload then reads the settings again so it is
			// included.
			settings.Properties.Add(new SettingsProperty(settingName));

			settings.Reload();
		}

		public static bool MigratePreviousSettings(this ApplicationSettingsBase settings, string isMigrationRequiredSettingKey = "IsMigrationRequired")
		{
			var settingsProperties = settings.Properties;

			var isMigrationRequiredSettingExists = settingsProperties.Cast<SettingsProperty>().Any(settingsProperty => settingsProperty.Name == isMigrationRequiredSettingKey);
			if (isMigrationRequiredSettingExists)
			{
				var isMigrationRequiredSetting = settingsProperties[isMigrationRequiredSettingKey];

				// A flag of any other type is rejected here, since the bool cast below would fail
				// on it.
				if (isMigrationRequiredSetting.PropertyType != typeof(bool))
				{
					throw new ArgumentException("\"" + isMigrationRequiredSettingKey + "\" is not of expected type: " + typeof(bool).Name + ".", nameof(isMigrationRequiredSettingKey));
				}
			}
			else
			{
				// A missing flag is added with a default of true, so migration runs unless a
				// stored false value is found.
				AddRuntimeSetting(settings, isMigrationRequiredSettingKey, SettingUserScope.Local, true);
			}

			var isMigrationRequired = (bool)settings[isMigrationRequiredSettingKey];

			// Upgrade takes values from the previous version; the flag is then cleared and saved
			// so later starts skip this step.
			if (isMigrationRequired)
			{
				settings.Upgrade();
				settings[isMigrationRequiredSettingKey] = false;
				settings.Save();
			}

			return isMigrationRequired;
		}

		public static bool[] MigratePreviousSettings(string isMigrationRequiredSettingKey = "IsMigrationRequired", params ApplicationSettingsBase[] settingsObjects)
		{
			// Results come in the same order as the settings objects, each true where that object
			// migrated.
			var isMigrationRequiredArray = settingsObjects.Select(settingObject => MigratePreviousSettings(settingObject, isMigrationRequiredSettingKey)).ToArray();

			return isMigrationRequiredArray;
		}
	}
}
