using System;

namespace MRXLanguage.FindForm
{
    /// <summary>
    /// A search of the language editor's grid, read by LanguageForm.SearchForwards,
    /// SearchBackwards and Compare.
    /// </summary>
    public class FindEventArgs : EventArgs
    {
        /// <summary>
        /// True searches right and down from the current cell, false left and up.
        /// </summary>
        public Boolean mbForwards;
        /// <summary>
        /// The name of the column searched ("Name" or a language), or "ALL" for every column.
        /// </summary>
        public String mszColumn;
        /// <summary>
        /// The text looked for.
        /// </summary>
        public String mszText;
        /// <summary>
        /// True matches only a cell equal to the whole text, false any cell containing it.
        /// </summary>
        public Boolean mbMatchWholeWord;
        /// <summary>
        /// True tells upper and lower case apart.
        /// </summary>
        public Boolean mbMatchCase;

        public FindEventArgs(Boolean bForwards, String szColumn, String szText, Boolean bMatchWholeWord, Boolean bMatchCase)
        {
            mbForwards = bForwards;
            mszColumn = szColumn;
            mszText = szText;
            mbMatchWholeWord = bMatchWholeWord;
            mbMatchCase = bMatchCase;
        }
    }
}
