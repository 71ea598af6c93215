using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MRXLanguage.CellEditorForm;
using MRXLanguage.FindForm;
using MRXLanguage.NewLanguageForm;
using Xunit;
using static MRXManager.Tests.LanguageEditor.LanguageEditorSession;

namespace MRXManager.Tests.LanguageEditor
{
    /// <summary>
    /// MRXLanguage, the language editor: each job as the user does it, on the editor's own windows.
    /// </summary>
    [Collection("WinForms")]
    public class LanguageEditorJobsTests
    {
        [Fact]
        public void TheTagsShownAreThoseOfTheApplicationAndFormChosen()
        {
            using (var session = new LanguageEditorSession())
            {
                Assert.Equal(5, session.Names.Length);

                // Choosing the application lists its forms (on a worker); Apply shows that form's tags.
                var application = (ToolStripComboBox)session.Item("mLevel1FilterToolStripComboBox");
                var form = (ToolStripComboBox)session.Item("mLevel2FilterToolStripComboBox");
                application.SelectedItem = "MRXManager";
                Assert.Equal(new[] { "ALL", "MenuForm", "PleaseWaitForm" }, form.Items.Cast<string>());
                form.SelectedItem = "MenuForm";
                session.Item("mApplyFilterToolStripButton").PerformClick();

                Assert.Equal(new[] { FileMenu, SaveButton, SaveFileButton }, session.Names);
                Assert.Equal(new[] { "Name", "English", "German" }, session.Grid.Columns.Cast<DataGridViewColumn>().Select(column => column.Name));
            }

            // "Application.Form" on the command line opens the editor on that form.
            using (var session = new LanguageEditorSession("MRXManager.PleaseWaitForm"))
            {
                Assert.Equal(new[] { WaitLabel }, session.Names);
                Assert.Equal("PleaseWaitForm", session.Item("mLevel2FilterToolStripComboBox").Text);
            }
        }

        [Fact]
        public void SwitchingTheLanguageMakesItTheOneMRXManagerShows()
        {
            using (var session = new LanguageEditorSession())
            {
                ((ToolStripDropDownItem)session.Item("mLanguageToolStripSplitButton")).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "German").PerformClick();

                Assert.Equal("Language Editor : German", session.Editor.Text);
                var mrxManagerTexts = session.ReadAsMRXManagerDoes();
                Assert.Equal("German", mrxManagerTexts.CurrentLanguage);
                Assert.Equal("Datei", mrxManagerTexts.GetTagFromName(FileMenu, "File"));
            }
        }

        [Fact]
        public void ACellEditedAndSavedIsTheTextMRXManagerShows()
        {
            using (var session = new LanguageEditorSession())
            {
                // The user double-clicks the empty German text of "Save file", which also starts
                // the grid's own in-place edit, and types the translation in the cell editor.
                var grid = session.Grid;
                var row = session.Names.ToList().IndexOf(SaveFileButton);
                grid.CurrentCell = grid["German", row];
                grid.BeginEdit(false);
                Answer<CellEditorForm>(editor =>
                {
                    editor.CellText = "Datei speichern";
                    editor.AcceptButton.PerformClick();
                });
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
                // The user moves on to another cell and saves.
                grid.CurrentCell = grid["English", row];
                session.Item("mFileSaveToolStripMenuItem").PerformClick();

                Assert.Contains("<![CDATA[Datei speichern]]>", session.LanguageFile("German"));
                var mrxManagerTexts = session.ReadAsMRXManagerDoes();
                mrxManagerTexts.CurrentLanguage = "German";
                Assert.Equal("Datei speichern", mrxManagerTexts.GetTagFromName(SaveFileButton, "Save file"));
            }
        }

        [Fact]
        public void ANewLanguageGetsItsFolderAndColumn()
        {
            using (var session = new LanguageEditorSession())
            {
                Answer<NewLanguageForm>(form =>
                {
                    form.Controls["mLanguageTextBox"].Text = "French";
                    form.AcceptButton.PerformClick();
                });
                session.Item("mFileNewToolStripMenuItem").PerformClick();

                Assert.True(File.Exists(Path.Combine(session.LanguagesDirectory, "French", "Language.xml")));
                Assert.Equal(new[] { "Name", "English", "French", "German" }, session.Grid.Columns.Cast<DataGridViewColumn>().Select(column => column.Name));
                Assert.Contains("French", ((ToolStripDropDownItem)session.Item("mLanguageToolStripSplitButton")).DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            }
        }

        [Fact]
        public void FindGoesForwardsAndBackwardsWithTheWholeWordAndCaseOptions()
        {
            using (var session = new LanguageEditorSession())
            {
                session.Item("mFindToolStripButton").PerformClick();
                var find = Application.OpenForms.OfType<FindForm>().Single();
                var text = find.Controls["mFindTextBox"];
                var wholeWord = (CheckBox)find.Controls["mMatchWholeWordCheckBox"];
                var matchCase = (CheckBox)find.Controls["mMatchCaseCheckBox"];
                var grid = session.Grid;
                string Found() => session.Names[grid.CurrentCell.RowIndex] + "/" + grid.CurrentCell.OwningColumn.Name;

                // From the first cell: "save" as a whole word is "Save" only, not "Save file".
                text.Text = "save";
                wholeWord.Checked = true;
                ((Button)find.Controls["mFindNextButton"]).PerformClick();
                Assert.Equal(SaveButton + "/English", Found());

                // As part of a cell it is next found in the following row's tag name.
                wholeWord.Checked = false;
                ((Button)find.Controls["mFindNextButton"]).PerformClick();
                Assert.Equal(SaveFileButton + "/Name", Found());

                // Backwards with the case matched, "save" is in no cell before it; "Save" is.
                matchCase.Checked = true;
                ((Button)find.Controls["mFindPreviousButton"]).PerformClick();
                Assert.Equal(SaveFileButton + "/Name", Found());
                text.Text = "Save";
                ((Button)find.Controls["mFindPreviousButton"]).PerformClick();
                Assert.Equal(SaveButton + "/English", Found());

                find.Close();
            }
        }

        [Fact]
        public void ALanguageExportedToXlsIsReadBackOnImport()
        {
            using (var session = new LanguageEditorSession())
            {
                var xlsFile = Path.Combine(session.FilesDirectory, "Languages.xls");
                AnswerFileDialog(xlsFile, "Save");
                session.Item("mFileExportToolStripMenuItem").PerformClick();
                Assert.True(File.Exists(xlsFile));

                // The German text is changed and saved, then the exported sheet brings it back.
                session.Grid["German", session.Names.ToList().IndexOf(SaveButton)].Value = "Sichern";
                session.Item("mFileSaveToolStripMenuItem").PerformClick();
                Assert.Contains("<![CDATA[Sichern]]>", session.LanguageFile("German"));

                AnswerFileDialog(xlsFile, "Open");
                session.Item("mFileImportToolStripMenuItem").PerformClick();

                Assert.Contains("<![CDATA[Speichern]]>", session.LanguageFile("German"));
                Assert.Equal("Speichern", session.Grid["German", session.Names.ToList().IndexOf(SaveButton)].Value);
            }
        }

        [Fact]
        public void TheFirstTableIsShownOnTheEditorsThread()
        {
            // The worker hands the table to the editor while the editor is still loading, when
            // Mono's Invoke would run the hand-over on the worker itself.
            Thread shownOn = null;
            using (new LanguageEditorSession(editor =>
            {
                var showTable = editor.mCreateDataTableThreadFinished;
                editor.mCreateDataTableThreadFinished = () =>
                {
                    shownOn = Thread.CurrentThread;
                    showTable();
                };
            }))
            {
                Assert.Same(Thread.CurrentThread, shownOn);
            }
        }
    }
}
