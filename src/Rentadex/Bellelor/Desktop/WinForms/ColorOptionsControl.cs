using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Rentadex.Bellelor.Desktop.WinForms
{
    /// <summary>
    /// Base of the option pages that set colours, each shown as a caption label beside a colour
    /// button. Once a derived page has named its pairs through
    /// <see cref="InitializeColorControlsDictionary"/>, a click on a caption acts as a click on
    /// its button.
    /// </summary>
    public partial class ColorOptionsControl : UserControl
    {
        #region Private Class Member Variables

        private IDictionary<Label, Button> mColorControlsDictionary = new Dictionary<Label, Button>();

        #endregion

        #region Public Constructors

        public ColorOptionsControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Pairs each caption label with the colour button it describes. A derived page calls this
        /// once, after its own InitializeComponent has created the controls.
        /// </summary>
        protected void InitializeColorControlsDictionary(Dictionary<Label, Button> colorControlsDictionary)
        {
            this.mColorControlsDictionary = colorControlsDictionary;

            foreach (Label colorLabel in colorControlsDictionary.Keys)
            {
                colorLabel.Click += this.ColorLabel_Click;
            }
        }

        #endregion

        #region Event Handlers

        private void ColorLabel_Click(object sender, EventArgs e)
        {
            this.mColorControlsDictionary[(Label)sender].PerformClick();
        }

        #endregion
    }
}
