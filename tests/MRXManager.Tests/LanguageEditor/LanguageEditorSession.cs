using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MRXManager.Tests.Libraries;
using MRXManager.Tests.Survey;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;

namespace MRXManager.Tests.LanguageEditor
{
    /// <summary>
    /// The language editor (MRXLanguage's LanguageForm) open on a languages folder of its own: English
    /// and German texts of a menu form, a wait form and an updater window. LanguageData.Instance, which
    /// the editor and MRXManager share, is pointed at that folder for the session, so the user's own
    /// languages are left alone. Dialogs the editor opens are answered with Answer.
    /// </summary>
    internal sealed class LanguageEditorSession : IDisposable
    {
        public const string FileMenu = "MRXManager.MenuForm.FileMenu.Text";
        public const string SaveButton = "MRXManager.MenuForm.SaveButton.Text";
        public const string SaveFileButton = "MRXManager.MenuForm.SaveFileButton.Text";
        public const string WaitLabel = "MRXManager.PleaseWaitForm.Label.Text";
        public const string UpdaterTitle = "MRXSoftwareManager.UpdateManagerForm.Title.Text";

        private static readonly FieldInfo instanceField = typeof(LanguageData).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object originalInstance = instanceField.GetValue(null);

        public LanguageEditorSession(params string[] args)
            : this(editor => { }, args)
        {
        }

        /// <param name="beforeShow">Runs on the editor once it is built, before it is shown.</param>
        /// <param name="args">The editor's command-line arguments.</param>
        public LanguageEditorSession(Action<LanguageForm.LanguageForm> beforeShow, params string[] args)
        {
            var sessionDirectory = Path.Combine(Path.GetTempPath(), "LanguageEditorTests-" + Guid.NewGuid().ToString("N"));
            LanguagesDirectory = Path.Combine(sessionDirectory, "Languages");
            FilesDirectory = Path.Combine(sessionDirectory, "Files");
            Directory.CreateDirectory(LanguagesDirectory);
            Directory.CreateDirectory(FilesDirectory);
            File.WriteAllText(Path.Combine(LanguagesDirectory, "Control.xml"), "<Fields><Current><![CDATA[English]]></Current></Fields>");
            WriteLanguage("English", FileMenu, "File", SaveButton, "Save", SaveFileButton, "Save file", WaitLabel, "Please Wait ...", UpdaterTitle, "Update Manager");
            WriteLanguage("German", FileMenu, "Datei", SaveButton, "Speichern", WaitLabel, "Bitte warten ...");

            instanceField.SetValue(null, new Lazy<LanguageData>(() => new LanguageData(LanguagesDirectory)));

            Editor = new LanguageForm.LanguageForm(args);
            // The editor's file dialogs open in an empty folder: Mono's would otherwise list the
            // folder used last, which may be as big as the temporary folder.
            foreach (var dialogField in new[] { "mSaveFileDialog", "mOpenFileDialog" })
            {
                SurveyTabSession.GetField<FileDialog>(Editor, dialogField).InitialDirectory = FilesDirectory;
            }
            beforeShow(Editor);
            // Load builds the table on a worker behind the modal please-wait form, so the grid is
            // filled when Show returns.
            Editor.Show();
        }

        public string LanguagesDirectory { get; }

        /// <summary>
        /// An empty folder for the files the user exports.
        /// </summary>
        public string FilesDirectory { get; }

        public LanguageForm.LanguageForm Editor { get; }

        public DataGridView Grid => (DataGridView)Editor.Controls["mLanguageDataGridView"];

        /// <summary>
        /// The tag names in the grid, top to bottom.
        /// </summary>
        public string[] Names => Grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["Name"].Value).ToArray();

        /// <summary>
        /// A tool strip item of the editor by its name, on the strip or in a drop-down.
        /// </summary>
        public ToolStripItem Item(string name)
        {
            return Items(((ToolStrip)Editor.Controls["mLanguageToolStrip"]).Items).Single(item => item.Name == name);
        }

        /// <summary>
        /// The language file the editor writes and MRXManager reads.
        /// </summary>
        public LanguageData ReadAsMRXManagerDoes() => new LanguageData(LanguagesDirectory);

        public string LanguageFile(string language) => File.ReadAllText(Path.Combine(LanguagesDirectory, language, "Language.xml"));

        /// <summary>
        /// Once a form matching the test is open, plays the user's part in it. After 20 seconds
        /// without it, every dialog open is closed.
        /// </summary>
        public static void Answer(Func<Form, bool> isTheForm, Action<Form> userActions)
        {
            var timer = new Timer { Interval = 100 };
            var started = DateTime.Now;
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(isTheForm);
                if (form != null && form.Visible)
                {
                    timer.Stop();
                    userActions(form);
                }
                else if (DateTime.Now - started > TimeSpan.FromSeconds(20))
                {
                    // Closing whatever dialog is open ends its modal loop, so the test fails on
                    // its checks rather than hanging.
                    timer.Stop();
                    foreach (var openForm in Application.OpenForms.Cast<Form>().Where(openForm => !(openForm is LanguageForm.LanguageForm)).ToList())
                    {
                        openForm.Close();
                    }
                }
            };
            timer.Start();
        }

        public static void Answer<TForm>(Action<TForm> userActions) where TForm : Form
        {
            Answer(form => form is TForm, form => userActions((TForm)form));
        }

        /// <summary>
        /// Answers the file dialog (Mono's own) with a path and its Open or Save button.
        /// </summary>
        public static void AnswerFileDialog(string path, string button)
        {
            Answer(form => WinFormsDriver.Descendants(form).OfType<Button>().Any(b => b.Text == button), form =>
            {
                WinFormsDriver.Descendants(form).OfType<ComboBox>().First(comboBox => comboBox.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                WinFormsDriver.Descendants(form).OfType<Button>().First(b => b.Text == button).PerformClick();
            });
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;

                if (item is ToolStripDropDownItem dropDownItem)
                {
                    foreach (ToolStripItem child in Items(dropDownItem.DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        private void WriteLanguage(string language, params string[] nameAndTextPairs)
        {
            var fields = string.Empty;
            for (var i = 0; i < nameAndTextPairs.Length; i += 2)
            {
                fields += "<Field name=\"" + nameAndTextPairs[i] + "\"><Value><![CDATA[" + nameAndTextPairs[i + 1] + "]]></Value></Field>";
            }

            Directory.CreateDirectory(Path.Combine(LanguagesDirectory, language));
            File.WriteAllText(Path.Combine(LanguagesDirectory, language, "Language.xml"), "<Fields><Language><![CDATA[" + language + "]]></Language>" + fields + "</Fields>");
        }

        /// <summary>
        /// Closes the editor, answering No to its question about saving.
        /// </summary>
        public void Dispose()
        {
            Answer(form => form != Editor && WinFormsDriver.Descendants(form).OfType<Button>().Any(b => b.Text == "No"), form => WinFormsDriver.Descendants(form).OfType<Button>().First(b => b.Text == "No").PerformClick());
            Editor.Close();
            Editor.Dispose();

            instanceField.SetValue(null, originalInstance);
            Directory.Delete(Path.GetDirectoryName(LanguagesDirectory), true);
        }
    }
}
