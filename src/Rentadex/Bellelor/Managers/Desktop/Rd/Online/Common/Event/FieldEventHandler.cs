using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Event
{
    /// <summary>
    /// The handler that FieldChooserForm.SetFieldEvent takes.
    /// </summary>
    public delegate void FieldEventHandler(object source, EventArgs e);
}
