using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Rentadex.Bellelor.Desktop.WinForms.AgreementPrompter;
using Xunit;
using static MRXManager.Tests.Libraries.WinFormsDriver;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// AgreementPrompter: the agreement prompt and the acceptance check around it.
    /// </summary>
    [Collection("WinForms")]
    public class AgreementPromptTests : System.IDisposable
    {
        /// <summary>
        /// A random name in the temp folder. The constructor writes a minimal RTF document to it.
        /// </summary>
        private readonly string agreementFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rtf");

        public AgreementPromptTests()
        {
            File.WriteAllText(this.agreementFilePath, @"{\rtf1\ansi{\fonttbl\f0\fswiss Helvetica;}\f0\pard Licence terms for the locator software.\par}");
            // The store is static, so every test shares it. Clearing it keeps one test's
            // acceptance out of the next. Tests of the "WinForms" collection run one at a time, so
            // they never touch it at once.
            MemorySettingsProvider.Store.Clear();
        }

        public void Dispose()
        {
            File.Delete(this.agreementFilePath);
        }

        [Fact]
        public void DecliningKeepsTheAgreementUnacceptedAndAcceptingRecordsIt()
        {
            string shownText = null;

            bool declined = IsAgreementAccepted(dialog =>
            {
                shownText = Find<RichTextBox>(dialog, "mAgreementRichTextBox").Text;
                FindByText<Button>(dialog, "Decline").PerformClick();
            });

            Assert.False(declined);
            Assert.Contains("Licence terms for the locator software.", shownText);
            // Declining leaves the setting at its empty default.
            Assert.Equal("", new AgreementSettings().EulaVersionLastAgreedTo);

            bool accepted = IsAgreementAccepted(dialog => FindByText<Button>(dialog, "Accept").PerformClick());

            Assert.True(accepted);
            // A fresh settings object reads the store, so the accepted version was saved and not
            // only set in memory.
            Assert.Equal("2.1", new AgreementSettings().EulaVersionLastAgreedTo);

            // Accepted once, the same version is not asked for again.
            var shownAgain = false;

            // The version is already agreed, so the dialog is not shown. The Close is there only
            // in case it is.
            Assert.True(IsAgreementAccepted(dialog =>
            {
                shownAgain = true;
                dialog.Close();
            }));
            Assert.False(shownAgain);
        }

        [Fact]
        public void ClosingTheWindowDeclinesAndANewVersionAsksAgain()
        {
            // Stored values override the defaults below.
            MemorySettingsProvider.Store["EulaVersionLastAgreedTo"] = "2.1";
            MemorySettingsProvider.Store["CurrentEulaVersion"] = "2.1.0";

            // 2.1.0 is a different version from 2.1, so it must be agreed to again.
            bool closed = IsAgreementAccepted(dialog => dialog.Close());

            Assert.False(closed);
            // Closing leaves the recorded version as it was.
            Assert.Equal("2.1", new AgreementSettings().EulaVersionLastAgreedTo);

            MemorySettingsProvider.Store["CurrentEulaVersion"] = "3.0";

            Assert.True(IsAgreementAccepted(dialog => FindByText<Button>(dialog, "Accept").PerformClick()));
            Assert.Equal("3.0", new AgreementSettings().EulaVersionLastAgreedTo);
        }

        /// <summary>
        /// AgreementPrompter's check, as Common's AgreementManager makes it, with the user's part played by
        /// <paramref name="userActions"/> if the dialog comes up.
        /// </summary>
        private bool IsAgreementAccepted(System.Action<Form> userActions)
        {
            var dialog = new AgreementPromptDialog
            {
                Text = "End User License Agreement",
                AcceptButtonText = "Accept",
                DeclineButtonText = "Decline",
                AgreementFilePath = this.agreementFilePath
            };

            // The user's actions are hooked up before the check can show the dialog.
            using (WinFormsDriver.Attach(dialog, userActions))
            using (dialog)
            {
                // The setting names passed here must match the properties of AgreementSettings.
                return dialog.IsAgreementAccepted(new AgreementSettings(), "CurrentEulaVersion", "EulaVersionLastAgreedTo");
            }
        }

        /// <summary>
        /// Two settings like Common's Settings (CurrentEulaVersion, EulaVersionLastAgreedTo), kept
        /// in memory instead of the user's configuration file.
        /// </summary>
        [SettingsProvider(typeof(MemorySettingsProvider))]
        private sealed class AgreementSettings : ApplicationSettingsBase
        {
            /// <summary>
            /// With nothing stored, the current version is 2.1 and nothing has been agreed to.
            /// </summary>
            [UserScopedSetting]
            [DefaultSettingValue("2.1")]
            public string CurrentEulaVersion
            {
                get { return (string)this["CurrentEulaVersion"]; }
            }

            [UserScopedSetting]
            [DefaultSettingValue("")]
            public string EulaVersionLastAgreedTo
            {
                get { return (string)this["EulaVersionLastAgreedTo"]; }
            }
        }

        public sealed class MemorySettingsProvider : SettingsProvider
        {
            public static readonly Dictionary<string, string> Store = new Dictionary<string, string>();

            public override string ApplicationName { get; set; } = "AgreementPromptTests";

            public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config)
            {
                // ProviderBase.Initialize throws on a null name, so a name is supplied.
                base.Initialize(name ?? nameof(MemorySettingsProvider), config);
            }

            public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
            {
                var values = new SettingsPropertyValueCollection();

                foreach (SettingsProperty property in collection)
                {
                    var value = new SettingsPropertyValue(property);

                    // With no stored entry the value stays unset, and the DefaultSettingValue
                    // applies.
                    if (Store.TryGetValue(property.Name, out string stored))
                    {
                        value.SerializedValue = stored;
                    }

                    values.Add(value);
                }

                return values;
            }

            public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
            {
                foreach (SettingsPropertyValue value in collection)
                {
                    // Both settings are strings. A later save overwrites an earlier one under the
                    // same name.
                    Store[value.Name] = (string)value.PropertyValue;
                }
            }
        }
    }
}
