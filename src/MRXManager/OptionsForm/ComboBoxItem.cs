using System;

namespace MRXManager.OptionsForm
{
    /// <summary>
    /// Item for a ComboBox whose shown text and carried value are both strings.
    /// </summary>
    public class ComboBoxItem
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxItem"/> class.
        /// </summary>
        public ComboBoxItem()
        {
            // Empty strings rather than null, so callers can use Text and Tag without null checks.
            Text = string.Empty;
            Tag = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxItem"/> class.
        /// </summary>
        /// <param name="szText">The sz text.</param>
        /// <param name="szTag">The sz tag.</param>
        public ComboBoxItem(string szText, string szTag)
        {
            // Stored as given; null is accepted here.
            Text = szText;
            Tag = szTag;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; set; }
        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        public string Tag { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // A ComboBox with no DisplayMember shows ToString, so the list shows Text and never
            // Tag.
            return Text;
        }

        #endregion
    }
}
