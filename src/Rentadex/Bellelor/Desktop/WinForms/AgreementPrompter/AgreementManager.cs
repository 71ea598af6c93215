using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace Rentadex.Bellelor.Desktop.WinForms.AgreementPrompter
{
    /// <summary>
    /// Extension methods on the dialog; settings are read and written through
    /// ApplicationSettingsBase by name.
    /// </summary>
    public static class AgreementManager
    {
        /// <summary>
        /// Prompts the user with an <see cref="AgreementPromptDialog"/> using the content provided in the dialog if the agreement has not yet been accepted.
        /// </summary>
        /// <param name="agreementPromptDialog">The dialog that is shown when the agreement still has to be accepted.</param>
        /// <param name="applicationSettings">The <see cref="ApplicationSettingsBase"/> the agreement data should be read from and saved to when the user accepts the dialog.</param>
        /// <param name="currentAgreementVersionSettingName">The &lt;name /&gt; of the &lt;setting /&gt; in the <paramref name="applicationSettings"/> that contains the string version of the currently required version.</param>
        /// <param name="lastAcceptedAgreementVersionSettingName">The &lt;name /&gt; of the &lt;setting /&gt; in the <paramref name="applicationSettings"/> that contains the string version of the last version that was accepted.  Is &lt;i&gt;written &lt;b&gt;TO&lt;/b&gt;&lt;/i&gt; if the user accepts a version.</param>
        /// <returns>True if there was no need to prompt the user (the agreement was accepted) or the user accepts the agreement; False if there was a need to prompt the user and the user did not accept the agreement.</returns>
        public static bool IsAgreementAccepted( this AgreementPromptDialog agreementPromptDialog,
                                                ApplicationSettingsBase applicationSettings,
                                                string currentAgreementVersionSettingName,
                                                string lastAcceptedAgreementVersionSettingName
            ) {

            #region validate arguments.

            if( agreementPromptDialog == null ) {
                throw new ArgumentNullException( "agreementPromptDialog" );
            }

            if( applicationSettings == null ) {
                throw new ArgumentNullException( "applicationSettings" );
            }

            // store the settings in a generic collection.
            var settingsProperties = applicationSettings.Properties.Cast<SettingsProperty>().ToArray();

            // ensure that the current agreement version setting is in the applicationSettings.
            if( !settingsProperties.Any( settingsProperty => ( settingsProperty.Name == currentAgreementVersionSettingName ) ) ) {
                // An absent current-version setting means no agreement is required, so this
                // returns before the last-accepted setting is checked or the dialog is touched.
                return true; // if there is no current agreement we don't need to show the user anything.  They've "accepted" it, in essence.
            }

            // parse the current agreement version from the settings.
            object currentAgreementVersionObj = applicationSettings[ currentAgreementVersionSettingName ];

            // ensure that the last accepted agreement version setting is in the applicationSettings.
            if( !settingsProperties.Any( settingsProperty => ( settingsProperty.Name == lastAcceptedAgreementVersionSettingName ) ) ) {
                // throw an exception (you're just asking for trouble if there is no last accepted version setting, since this method requires that one is present.
                throw new ArgumentOutOfRangeException( "lastAcceptedAgreementVersionSettingName", lastAcceptedAgreementVersionSettingName, "Could not find a setting named \"" + lastAcceptedAgreementVersionSettingName + "\" in the provided applicationSettings for the parameter lastAcceptedAgreementVersionSettingName." );
            }

            // parse the last accepted version from the settings, if one exists.
            object lastAcceptedAgreementVersionObj = applicationSettings[ lastAcceptedAgreementVersionSettingName ];

            Version lastAcceptedVersion = null;
            // A missing, null, empty or unparsable stored value leaves
            // hasLastAcceptedAgreementVersion false, which forces the prompt rather than failing.
            // The check on the setting name is redundant here, since the lookup above already
            // required that name to exist.
            bool hasLastAcceptedAgreementVersion = ( !String.IsNullOrEmpty( lastAcceptedAgreementVersionSettingName ) ) && Version.TryParse( ( ( lastAcceptedAgreementVersionObj == null ) ? null : lastAcceptedAgreementVersionObj.ToString() ), out lastAcceptedVersion );

            Version currentAgreementVersion;
            // Unlike the last accepted version, the current version must parse; a null or
            // malformed value throws, since there is nothing sensible to compare against.
            if( !Version.TryParse( ( ( currentAgreementVersionObj == null ) ? null : currentAgreementVersionObj.ToString() ), out currentAgreementVersion ) ) {
                throw new ArgumentException( String.Format( "\"{0}\" of \"{1}\" was not parsable as a {2}.", currentAgreementVersionSettingName, currentAgreementVersionObj, typeof( Version ).Name ), "currentAgreementVersionSettingName" );
            }

            #endregion validate arguments.

            // Version equality compares components, so "1.0" and "1.0.0" count as different
            // versions and the dialog shows again; only an exact component match skips the prompt.
            if( hasLastAcceptedAgreementVersion && ( lastAcceptedVersion == currentAgreementVersion ) ) {
                return true; // the current version has already been accepted -- the user doesn't need to see the form again.
            }

            // if we are here, then the user needs to see, review, and accept the agreement.

            // show the agreement form
            DialogResult agreementFormShowResult = agreementPromptDialog.ShowDialog();

            // update the agreement version setting
            if( agreementFormShowResult == DialogResult.OK || agreementFormShowResult == DialogResult.Yes ) {
                // The normalised Version string is stored, not the raw setting text, so the next
                // run parses and compares the same value.
                applicationSettings[ lastAcceptedAgreementVersionSettingName ] = currentAgreementVersion.ToString();
                // Save must follow the assignment or the acceptance is lost when the process exits
                // and the user is prompted again.
                applicationSettings.Save();
                return true;
            }

            // Any result other than OK or Yes, including closing the window, counts as refusal and
            // leaves the stored version unchanged.
            return false; // they cancelled the agreement.

        }

    }

}
