/*
 * Decides whether the user has accepted one of three agreements. For the requested type it picks a
 * rich text file name, the names of two version settings and a dialog title. It then builds a
 * prompt dialog and passes it, with the settings object, to the WinForms agreement prompter, whose
 * boolean result is returned unchanged. The agreement text is read from the current language's
 * folder, so one file name setting resolves to a different file for each language.
 */
using Rentadex.Bellelor.Desktop.WinForms.AgreementPrompter;
using Rentadex.Bellelor.ExceptionManagement.Exceptions;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
using System.IO;
using AgreementPrompter = Rentadex.Bellelor.Desktop.WinForms.AgreementPrompter.AgreementManager;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common
{
    public static class AgreementManager
    {
        #region Enumerations & Constants

        /// <summary>
        /// ProtectedData is the privacy policy as agreed to before personal (protected) data is
        /// given, so it shares the privacy policy's text and versions.
        /// </summary>
        public enum AgreementType { EndUserLicenseAgreement, PrivacyPolicy, ProtectedData };

        #endregion Enumerations & Constants

        #region Methods

        /// <summary>
        /// Builds the agreement path as OtherProgramData folder, then Languages, then the current
        /// language, then the file name; for example, language en and file Eula.rtf give a path
        /// ending in Languages\en\Eula.rtf. The button captions are fixed and are not taken from
        /// the language data.
        /// </summary>
        private static bool IsAgreementAccepted(string richTextFileName, string currentVersionSettingsName, string versionLastAgreedToSettingsName, Settings settings, string dialogTitle)
        {
            var languageData = LanguageData.LanguageData.Instance;

            // nameof passes the settings property names as strings, such as CurrentEulaVersion,
            // not their values, so the prompter is told which settings to use alongside the
            // settings object itself.
            return AgreementPrompter.IsAgreementAccepted(new AgreementPromptDialog
            {
                Text = dialogTitle,
                AcceptButtonText = "Accept",
                DeclineButtonText = "Decline",
                AgreementFilePath = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), "Languages"
                                                 , languageData.CurrentLanguage
                                                 , richTextFileName)
            },
            settings, currentVersionSettingsName, versionLastAgreedToSettingsName);
        }

        public static bool IsAgreementAccepted(AgreementType agreementType)
        {
            var settings = Settings.Default;
            var languageData = LanguageData.LanguageData.Instance;

            switch (agreementType)
            {
                case AgreementType.EndUserLicenseAgreement:
                    return IsAgreementAccepted(settings.EndUserLicenseAgreementRichTextFileName, nameof(settings.CurrentEulaVersion), nameof(settings.EulaVersionLastAgreedTo), settings, "End User License Agreement");

                case AgreementType.PrivacyPolicy:
                    return IsAgreementAccepted(settings.PrivacyPolicyRichTextFileName, nameof(settings.CurrentPrivacyAgreementVersion), nameof(settings.PrivacyVersionLastAgreedTo), settings, "Privacy Policy");

                // In this method it differs from PrivacyPolicy only by the dialog title.
                case AgreementType.ProtectedData:
                    return IsAgreementAccepted(settings.PrivacyPolicyRichTextFileName, nameof(settings.CurrentPrivacyAgreementVersion), nameof(settings.PrivacyVersionLastAgreedTo), settings, "Protected Data");

                default:
                    // Reached only by a value outside the enum, such as an integer cast to
                    // AgreementType.
                    throw new EnumValueNotSupportedException(agreementType);
            }
        }

        #endregion Methods
    }
}
