/*
 * Shows the end-user license or privacy-policy prompt for the current language and returns the
 * result of the shared prompter library's acceptance check. The public overload maps an
 * AgreementType to its rich-text file name, dialog title and two setting names: one for the
 * current version and one for the version last agreed to. The private overload builds the dialog
 * and hands it to the library along with those setting names and the settings object.
 */
using System.IO;
using Rentadex.Bellelor.ExceptionManagement.Exceptions;
using Rentadex.Bellelor.Desktop.WinForms.AgreementPrompter;
using Rentadex.Bellelor.Reflection.ExtensionMethods;
using MRXCommon.LanguageData;

namespace MRXCommon {
	public static class AgreementManager {
		public enum AgreementType {
			EndUserLicenseAgreement,
			PrivacyPolicy
		}

		private static bool IsAgreementAccepted(string richTextFileName, string currentVersionSettingsName,
		string versionLastAgreedToSettingsName, Properties.Settings settings, string dialogTitle) {
			var languageData = LanguageData.LanguageData.Instance;
			// The agreement file is read from the "Languages" folder under the OtherProgramData
			// folder resolved by FileManagement, in a subfolder named after the current language.
			var agreementPromptDialog = new AgreementPromptDialog {
				Text = dialogTitle,
				AcceptButtonText = "Accept",
				DeclineButtonText = "Decline",
				AgreementFilePath = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData),
					"Languages", languageData.CurrentLanguage, richTextFileName)
			};
			return Rentadex.Bellelor.Desktop.WinForms.AgreementPrompter.AgreementManager.IsAgreementAccepted(agreementPromptDialog, settings, currentVersionSettingsName,
				versionLastAgreedToSettingsName);
		}

		public static bool IsAgreementAccepted(AgreementType agreementType) {
			var settings = Properties.Settings.Default;
			var languageData = LanguageData.LanguageData.Instance;
			switch (agreementType) {
				case AgreementType.EndUserLicenseAgreement:
					return IsAgreementAccepted(settings.EndUserLicenseAgreementRichTextFileName,
						"CurrentEulaVersion", "EulaVersionLastAgreedTo",
						settings, "End User License Agreement");
				case AgreementType.PrivacyPolicy:
					return IsAgreementAccepted(settings.PrivacyPolicyRichTextFileName,
						"CurrentPrivacyAgreementVersion", "PrivacyVersionLastAgreedTo",
						settings, "Privacy Policy");
				default:
					// Any AgreementType value other than the two defined members throws instead of
					// returning a default answer.
					throw new EnumValueNotSupportedException(agreementType);
			}
		}
	}
}
