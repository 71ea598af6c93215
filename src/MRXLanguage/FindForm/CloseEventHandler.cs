using System;

namespace MRXLanguage.FindForm
{
    /// <summary>
    /// Raised by the find form when it closes, so the language editor may open another
    /// (LanguageForm.CloseEventHandler).
    /// </summary>
    /// <param name="source">The find form.</param>
    /// <param name="e"></param>
    public delegate void CloseEventHandler(object source, EventArgs e);
}
