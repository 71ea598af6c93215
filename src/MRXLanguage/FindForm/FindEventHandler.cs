namespace MRXLanguage.FindForm
{
    /// <summary>
    /// Raised by the find form for each Find Next or Find Previous; the language editor moves its
    /// current cell to the next match (LanguageForm.FindEventHandler).
    /// </summary>
    /// <param name="source">The find form.</param>
    /// <param name="e">What to look for, where and in which direction.</param>
    public delegate void FindEventHandler(object source, FindEventArgs e);
}
