namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService
{
    /// <summary>
    /// The program that calls the web service; sent with GetUserRecord. Serialised by name in the
    /// service namespace, as wsdl.exe generates enums.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public enum ClientSoftware
    {
        /// <summary>MRXManager, the main program.</summary>
        MRXManager,

        /// <summary>The online updater (RdManagerOnlineUpdater).</summary>
        RdManagerOnlineUpdater,

        /// <summary>The database administrator's tool.</summary>
        AdministrativeTool,
    }
}
