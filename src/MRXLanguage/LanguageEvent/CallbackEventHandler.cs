using System;

namespace MRXLanguage.LanguageEvent
{
    /// <summary>
    /// Raised by the language editor after it has saved the languages, so a program holding the
    /// editor can show the new texts (LanguageForm.SetCallbackEvent).
    /// </summary>
    /// <param name="source">The language editor.</param>
    /// <param name="e"></param>
    public delegate void CallbackEventHandler(object source, EventArgs e);
}
