#region Using Directives

using System;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using log4net;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;

#endregion

namespace MRXManager.LanguageControl
{
    /// <summary>
    /// Descreiption: LanguageControl creates a flag button panel which stores the selected language 
    /// and notifies the owner.
    /// </summary>
    public class LanguageControl : UserControl
    {
        #region Variables

        /// <summary>
        /// Object containing Logging functions supplied by Log4Net. 
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;

        #endregion

        #region Construction / Creation

        /// <summary>
        /// Default constructor
        /// </summary>
        public LanguageControl()
        {
        }

        /// <summary>
        /// LanguageControl Constructor
        /// </summary>
        /// <param name="languageEvent"></param>
        public LanguageControl(EventHandler languageEvent)
        {
            try
            {
                // Subscribe before the buttons are created, because every button click raises this
                // event.
                mLanguageEvent += languageEvent;

                CreateLanguageControl();
            }
            catch (Exception exception)
            {
                // Log Exception
                ExceptionLog.Instance.Write("LanguageControl.LanguageControl", exception);
            }
        }

        /// <summary>
        /// Create a panel from which the user can choose the language of the program
        /// </summary>
        private void CreateLanguageControl()
        {
            string strLanguagesDir = string.Empty;

            try
            {
                // Each subfolder of the Languages folder is one language. The folder name is the
                // value that gets saved.
                strLanguagesDir = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), "Languages");

                SuspendLayout();

                // The first button sits 30 pixels down, and each later one 32 pixels below it, the
                // height of a button.
                int nYOffset = 30;
                // Populate the control with available languages
                DirectoryInfo[] languageDirectories = Directory.CreateDirectory(strLanguagesDir).GetDirectories();
                // CreateDirectory returns the existing folder or makes an empty one. A missing
                // folder gives no buttons and a control 30 pixels high.
                foreach (DirectoryInfo languageDirectory in languageDirectories)
                {
                    // Availble language i.e. German, French, etc..
                    string strLanguage = languageDirectory.Name;
                    log.Info(strLanguage);

                    // Flag for the above language
                    string strFlag = Path.Combine(languageDirectory.FullName, "Flag.bmp");

                    // Create a button for the current language with the associated flag
                    CreateLanguageButton(nYOffset, strLanguage, strFlag);

                    // Increment our control by 32 pixels to align with our button
                    nYOffset += 32;
                }

                // Size of the language control dynamically adjust to the size of the form
                Name = "LanguageControl";
                // The height is 30 plus 32 per folder, for example 3 languages give 126. A folder
                // whose flag fails to load still takes its 32-pixel slot, leaving a gap. A width
                // of 68 fits a 57-wide button placed at x = 6.
                Size = new Size(68, 30 + (32 * languageDirectories.Length));

                // Passing false skips an immediate layout pass; the parent lays the control out
                // when it is added.
                ResumeLayout(false);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageControl.SetLanguageEvent", exception);
            }
        }

        /// <summary>
        /// Create a flag button for the language and add it to the control
        /// </summary>
        /// <param name="nYOffset"></param>
        /// <param name="language"></param>
        /// <param name="flag"></param>
        private void CreateLanguageButton(int nYOffset, string language, string flag)
        {
            try
            {
                // Creates the LanguageButton 
                Button languageButton = new Button();
                // Throws if Flag.bmp is missing or unreadable. The catch then skips this
                // language's button. Image.FromFile keeps the file locked while the image is
                // alive.
                languageButton.Image = Image.FromFile(flag);
                languageButton.Location = new Point(6, nYOffset);
                languageButton.Name = language + "PB";
                // Tag carries the folder name that LanguageEvent writes to Control.xml. Name gets
                // a "PB" suffix only to make it unique.
                languageButton.Tag = language;
                languageButton.FlatStyle = FlatStyle.Flat;
                languageButton.FlatAppearance.BorderColor = Color.White;
                languageButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(63, 156, 53);
                languageButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(152, 180, 194);
                languageButton.Size = new Size(57, 32);
                languageButton.UseVisualStyleBackColor = true;
                // Every flag button shares one handler and tells the languages apart by Tag.
                languageButton.Click += LanguageEvent;

                // Add language button to Language Panel
                Controls.Add(languageButton);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageControl.CreateLanguageButton", exception);
            }
        }

        /// <summary>
        /// Determines what language has been pressed, stores it and raises the language event.
        /// </summary>
        /// <param name="sender">nothing</param>
        /// <param name="e">nothing</param>
        private void LanguageEvent(object sender, EventArgs e)
        {
            try
            {
                // Write the current language selected to the XML file 'Control.xml'
                Button languageButton = (Button)sender;
                // The choice is saved before the owner is notified, so a handler can read the new
                // language from Control.xml. If this write throws, the owner is never notified.
                ControlXml.Write(Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), "Languages", "Control.xml"), languageButton.Tag.ToString());

                // Triggers and event to close all the forms
                mLanguageEvent(sender, e);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("LanguageControl.LanguageEvent", exception);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event that triggers when a language is selected
        /// </summary>
        private event EventHandler mLanguageEvent;

        #endregion

        #region Designer

        /// <summary>
        /// Dispose of the components
        /// </summary>
        /// <param name="disposing">Is the component being disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Design Code, initialise the components
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LanguageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "LanguageControl";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
