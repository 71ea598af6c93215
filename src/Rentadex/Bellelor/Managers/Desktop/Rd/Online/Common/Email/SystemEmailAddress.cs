namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email
{
    /// <summary>
    /// The e-mail addresses the web service keeps in its system table. A member's AmbientValue is
    /// the name of the system record that holds the address (see
    /// WebServiceInterface.GetSystemEmailAddress), so renaming a member does not move its record.
    /// </summary>
    public enum SystemEmailAddress
    {
    }
}
