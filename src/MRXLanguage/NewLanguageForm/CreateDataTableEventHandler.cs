using System;

namespace MRXLanguage.NewLanguageForm
{
    /// <summary>
    /// Raised by the new-language form once the new language is stored, so the language editor
    /// rebuilds its table with the new language's column (LanguageForm.RunCreateDataTableThread).
    /// </summary>
    /// <param name="sender">The new-language form.</param>
    /// <param name="e"></param>
    public delegate void CreateDataTableEventHandler(object sender, EventArgs e);
}
