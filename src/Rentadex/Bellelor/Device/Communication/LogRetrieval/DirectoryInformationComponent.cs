namespace Rentadex.Bellelor.Device.Communication.LogRetrieval
{
    /// <summary>
    /// Defines the components of a usage log group directory as the locator reports them. The members up to
    /// <see cref="NumberOfSessions"/> are numbered in the order of the fields of the locator's directory
    /// response; <see cref="DateTime"/> is the date and time composed from <see cref="Year"/> to
    /// <see cref="Second"/>.
    /// </summary>
    public enum DirectoryInformationComponent
    {
        DirectoryIndex,
        Year,
        Month,
        Day,
        Hour,
        Minute,
        Second,
        LogStartIndex,
        LogEndIndex,
        NumberOfSessions,
        DateTime
    }
}
