using System.Windows.Forms;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.KMLOptionsForm
{
    //a class to use to display text in combobox but return a different value
    /// <summary>
    /// Combobox item object that displays text and carries a separate value as the Tag.
    /// </summary>
    public class ComboBoxItem
    {
        /// <summary>
        /// Constructor for ComboBoxItem.
        /// </summary>
        /// <param name="szText">Text to display in combobox</param>
        /// <param name="szTag">Data for Tag property</param>
        public ComboBoxItem(string szText, string szTag)
        {
            // Both values are stored as given; null text shows as an empty entry because ToString
            // then returns null.
            Text = szText;
            Tag = szTag;
        }

        /// <summary>
        /// Text to display in combobox
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Data for Tag property
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Override toString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Returning only Text makes the combobox show the display text while the caller reads
            // the separate value from Tag.
            return Text;
        }
    }
}
