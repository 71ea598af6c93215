namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService
{
    /// <summary>
    /// Client proxy of the MrxWebService SOAP 1.1 web service, in the shape wsdl.exe generates: one
    /// [SoapDocumentMethod] per web method that WebServiceInterface calls, each passing its arguments to
    /// Invoke and copying the ref and out values back from the results that follow the return value.
    /// </summary>
    /// <remarks>
    /// The service namespace is http://tempuri.org/ (that of an ASMX service with no namespace set). The
    /// address comes from the Common library's settings.
    /// </remarks>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "MrxWebServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class MrxWebService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>Creates a proxy that calls the address in the settings.</summary>
        public MrxWebService()
        {
            // The address is read only here. Changing the setting later does not move an existing
            // proxy, but assigning Url on the instance does.
            this.Url = global::Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.Rentadex_Bellelor_Managers_Desktop_Rd_Online_Common_MrxWebService_MrxWebService;
        }

        /// <summary>Adds a config alphanumeric record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConfigAlphanumericRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddConfigAlphanumericRecord(string alphanumeric, int value)
        {
            // Invoke is synchronous and blocks until the response arrives or Timeout expires. A
            // SOAP fault is thrown as SoapException, not returned as -1. In Wrapped, Literal style
            // each argument becomes a child element named after its C# parameter, in this order.
            // Renaming a parameter or reordering the array changes the request the service sees.
            object[] results = this.Invoke("AddConfigAlphanumericRecord", new object[] {
                        alphanumeric,
                        value});
            // results[0] always holds the return value. A method with no ref or out parameters
            // gets nothing else back.
            return ((int)(results[0]));
        }

        /// <summary>Adds a config marker link record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConfigMarkerLinkRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddConfigMarkerLinkRecord(int configID, int markerID, int available, int enabled)
        {
            // Four ints in parameter order. available and enabled go as plain ints, not as
            // booleans.
            object[] results = this.Invoke("AddConfigMarkerLinkRecord", new object[] {
                        configID,
                        markerID,
                        available,
                        enabled});
            return ((int)(results[0]));
        }

        /// <summary>Adds a config mode record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConfigModeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddConfigModeRecord(int dspFunctionID, int passiveFunctionID, int modeIcons, int calibrationFrequencyIndexID, int signalUnitsID, int gradientMethodID, double k1, int powerSwitchID, int depthSwitchID, double activeFrequency, int cdEnabled, double cdRatio, int decimation, int activeSincOrder, int firBandwidth, int loTracking, int signalPathID, int intermediateFrequency, int fpgaPreScalar, int waveformID, int transformID, int alphanumericIndicatorID, int soundID, int menuOptionID, string description)
        {
            // Twenty-five values in parameter order. k1, activeFrequency and cdRatio go as
            // doubles, description goes last as a string, and every other value is an int.
            object[] results = this.Invoke("AddConfigModeRecord", new object[] {
                        dspFunctionID,
                        passiveFunctionID,
                        modeIcons,
                        calibrationFrequencyIndexID,
                        signalUnitsID,
                        gradientMethodID,
                        k1,
                        powerSwitchID,
                        depthSwitchID,
                        activeFrequency,
                        cdEnabled,
                        cdRatio,
                        decimation,
                        activeSincOrder,
                        firBandwidth,
                        loTracking,
                        signalPathID,
                        intermediateFrequency,
                        fpgaPreScalar,
                        waveformID,
                        transformID,
                        alphanumericIndicatorID,
                        soundID,
                        menuOptionID,
                        description});
            return ((int)(results[0]));
        }

        /// <summary>Adds a config record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConfigRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddConfigRecord(int code, string product, string modeID, string rdmDisplay, int bluetoothEnabled, int ilocEnabled, int powerDepth, int activityTimeout, int mmcsdHardware, int cdStethoscope, int guidanceMode, int calSafe, int redMarker, int gps, int displayDepthCurrent, int aFrame, int logMenu, int antennaNullMenu, int antennaSingleMenu)
        {
            // Nineteen values. code comes first, then product, modeID and rdmDisplay as strings,
            // then fifteen ints ending with antennaSingleMenu. modeID is a string here, while the
            // link and marker records carry int mode IDs.
            object[] results = this.Invoke("AddConfigRecord", new object[] {
                        code,
                        product,
                        modeID,
                        rdmDisplay,
                        bluetoothEnabled,
                        ilocEnabled,
                        powerDepth,
                        activityTimeout,
                        mmcsdHardware,
                        cdStethoscope,
                        guidanceMode,
                        calSafe,
                        redMarker,
                        gps,
                        displayDepthCurrent,
                        aFrame,
                        logMenu,
                        antennaNullMenu,
                        antennaSingleMenu});
            return ((int)(results[0]));
        }

        /// <summary>Adds a config signal path record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConfigSignalPathRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddConfigSignalPathRecord(string signal, int value)
        {
            // Same two-element request as the other name and value adds: the text first, then its
            // int value.
            object[] results = this.Invoke("AddConfigSignalPathRecord", new object[] {
                        signal,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Adds a config sound record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConfigSoundRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddConfigSoundRecord(string sound, int value)
        {
            // The sound text first, then its int value, like the other name and value adds.
            object[] results = this.Invoke("AddConfigSoundRecord", new object[] {
                        sound,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Adds a config transform record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConfigTransformRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddConfigTransformRecord(string transform, int value)
        {
            // The transform text first, then its int value.
            object[] results = this.Invoke("AddConfigTransformRecord", new object[] {
                        transform,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Adds a config waveform record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddConfigWaveformRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddConfigWaveformRecord(string waveform, int value)
        {
            // The waveform text first, then its int value.
            object[] results = this.Invoke("AddConfigWaveformRecord", new object[] {
                        waveform,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Adds a extended warranty record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddExtendedWarrantyRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddExtendedWarrantyRecord(string user, string serialNumber, string purchaseDate, string registrationDate)
        {
            // purchaseDate and registrationDate go as strings, so the service receives them in
            // whatever format the caller wrote.
            object[] results = this.Invoke("AddExtendedWarrantyRecord", new object[] {
                        user,
                        serialNumber,
                        purchaseDate,
                        registrationDate});
            return ((int)(results[0]));
        }

        /// <summary>Adds a log record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddLogRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddLogRecord(string description)
        {
            // The single description element is the whole request.
            object[] results = this.Invoke("AddLogRecord", new object[] {
                        description});
            return ((int)(results[0]));
        }

        /// <summary>Adds a marker mode record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMarkerModeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddMarkerModeRecord(int modeID, int markerID, int adcSample, int repeatControl)
        {
            // Sends the MarkerModeData fields other than ID, in that class's order. The ID comes
            // back as the return value.
            object[] results = this.Invoke("AddMarkerModeRecord", new object[] {
                        modeID,
                        markerID,
                        adcSample,
                        repeatControl});
            return ((int)(results[0]));
        }

        /// <summary>Adds a marker record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMarkerRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddMarkerRecord(string marker, int value)
        {
            // The marker text first, then its int value.
            object[] results = this.Invoke("AddMarkerRecord", new object[] {
                        marker,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Adds a menu option record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMenuOptionRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddMenuOptionRecord(string option, int value, string text, string tag, string optionsText, string optionsTag, string disclaimerText, string disclaimerTag)
        {
            // Eight values: option and value, then three text and tag pairs in the order plain,
            // options, disclaimer.
            object[] results = this.Invoke("AddMenuOptionRecord", new object[] {
                        option,
                        value,
                        text,
                        tag,
                        optionsText,
                        optionsTag,
                        disclaimerText,
                        disclaimerTag});
            return ((int)(results[0]));
        }

        /// <summary>Adds a menu page record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMenuPageRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddMenuPageRecord(string page, int value, string defaultText, string languageTag)
        {
            // page and value, then defaultText and languageTag, all sent as given.
            object[] results = this.Invoke("AddMenuPageRecord", new object[] {
                        page,
                        value,
                        defaultText,
                        languageTag});
            return ((int)(results[0]));
        }

        /// <summary>Adds a menu record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMenuRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddMenuRecord(int pageID, int optionID, int widgetID)
        {
            // Only the three IDs are sent. A menu row ties a page, an option and a widget together
            // by ID.
            object[] results = this.Invoke("AddMenuRecord", new object[] {
                        pageID,
                        optionID,
                        widgetID});
            return ((int)(results[0]));
        }

        /// <summary>Adds a menu widget record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMenuWidgetRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddMenuWidgetRecord(string widget, int value)
        {
            object[] results = this.Invoke("AddMenuWidgetRecord", new object[] {
                        widget,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Adds a message record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMessageRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddMessageRecord(string username, string @from, int day, int month, int year, int hour, int minute, int second, string subject, string body, ref int id)
        {
            // The time goes as six separate ints, not as a DateTime, so no time-zone handling is
            // applied on the way. id travels in the request too, because ref arguments are always
            // sent.
            object[] results = this.Invoke("AddMessageRecord", new object[] {
                        username,
                        @from,
                        day,
                        month,
                        year,
                        hour,
                        minute,
                        second,
                        subject,
                        body,
                        id});
            // id is overwritten from the response even when the return value reports a failure.
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Adds a message to record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMessageToRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddMessageToRecord(int messageID, string username, string status)
        {
            // messageID ties this row to a message record. username and status are sent as given
            // strings.
            object[] results = this.Invoke("AddMessageToRecord", new object[] {
                        messageID,
                        username,
                        status});
            return ((int)(results[0]));
        }

        /// <summary>Adds a product record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddProductRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddProductRecord(string name)
        {
            // The product name is the whole request.
            object[] results = this.Invoke("AddProductRecord", new object[] {
                        name});
            return ((int)(results[0]));
        }

        /// <summary>Adds a system record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddSystemRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddSystemRecord(string name, string value)
        {
            // value is a string here, unlike the int values of the config name tables.
            object[] results = this.Invoke("AddSystemRecord", new object[] {
                        name,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Adds a upgrade record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddUpgradeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddUpgradeRecord(string serialNumber, int oldConfiguration, int newConfiguration, string comment)
        {
            // The configurations go as ints. GetUpgradeRecord reads the same three fields back by
            // serial number.
            object[] results = this.Invoke("AddUpgradeRecord", new object[] {
                        serialNumber,
                        oldConfiguration,
                        newConfiguration,
                        comment});
            return ((int)(results[0]));
        }

        /// <summary>Adds a user record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddUserRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddUserRecord(string emailAddress, string passWord, string realName, string access, string company, string addressLine1, string addressLine2, string postCode, string countyState, string countryRegion, string telephoneNumber, string mobileNumber, string ecertCount, string privilege, string notification, string marketingNotification)
        {
            // Sixteen strings in parameter order. ecertCount, privilege and both notification
            // fields also travel as strings, so the caller must keep any number or flag format.
            object[] results = this.Invoke("AddUserRecord", new object[] {
                        emailAddress,
                        passWord,
                        realName,
                        access,
                        company,
                        addressLine1,
                        addressLine2,
                        postCode,
                        countyState,
                        countryRegion,
                        telephoneNumber,
                        mobileNumber,
                        ecertCount,
                        privilege,
                        notification,
                        marketingNotification});
            return ((int)(results[0]));
        }

        /// <summary>Adds a version record; returns the new record ID, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddVersionRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddVersionRecord(string product, int bitCount, int majorVersion, int minorVersion, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> build, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> revision, int day, int month, int year, string installer, string description, string localDownloadSubdirectory)
        {
            // build and revision are nullable. With IsNullable = true, a null is sent as an
            // element marked xsi:nil rather than being left out. The date goes as three ints.
            object[] results = this.Invoke("AddVersionRecord", new object[] {
                        product,
                        bitCount,
                        majorVersion,
                        minorVersion,
                        build,
                        revision,
                        day,
                        month,
                        year,
                        installer,
                        description,
                        localDownloadSubdirectory});
            return ((int)(results[0]));
        }

        /// <summary>Deletes every extended warranty registration of the user; returns the number deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAllExtendedWarrantyRecordsForUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteAllExtendedWarrantyRecordsForUser(string user)
        {
            // The user string is the only argument. The result is a count, so zero means nothing
            // matched.
            object[] results = this.Invoke("DeleteAllExtendedWarrantyRecordsForUser", new object[] {
                        user});
            return ((int)(results[0]));
        }

        /// <summary>Deletes every message-to record addressed to the user; returns the number deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAllMessageToRecordsForUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteAllMessageToRecordsForUser(string username)
        {
            // The username is the only argument. The result is a count, so zero means nothing
            // matched.
            object[] results = this.Invoke("DeleteAllMessageToRecordsForUser", new object[] {
                        username});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config alphanumeric record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigAlphanumericRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigAlphanumericRecord(int id, string alphanumeric, int value)
        {
            // id first, then the same values AddConfigAlphanumericRecord sends, in the same order.
            object[] results = this.Invoke("DeleteConfigAlphanumericRecord", new object[] {
                        id,
                        alphanumeric,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config fir bandwidth record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigFIRBandwidthRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigFIRBandwidthRecord(int id, string bandwidth, int value)
        {
            // id first, then the bandwidth text and its int value.
            object[] results = this.Invoke("DeleteConfigFIRBandwidthRecord", new object[] {
                        id,
                        bandwidth,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config marker link record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigMarkerLinkRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigMarkerLinkRecord(int id, int configID, int markerID, int available, int enabled)
        {
            // id first, then the four values AddConfigMarkerLinkRecord sends, in the same order.
            object[] results = this.Invoke("DeleteConfigMarkerLinkRecord", new object[] {
                        id,
                        configID,
                        markerID,
                        available,
                        enabled});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config mode record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigModeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigModeRecord(int id, int dspFunctionID, int passiveFunctionID, int modeIcons, int calibrationFrequencyIndexID, int signalUnitsID, int gradientMethodID, double k1, int powerSwitchID, int depthSwitchID, double activeFrequency, int cdEnabled, double cdRatio, int decimation, int activeSincOrder, int firBandwidth, int loTracking, int signalPathID, int intermediateFrequency, int fpgaPreScalar, int waveformID, int transformID, int alphanumericIndicatorID, int soundID, int menuOptionID, string description)
        {
            // id first, then the twenty-five values AddConfigModeRecord sends. That makes
            // twenty-six elements, and their order must match the parameter list.
            object[] results = this.Invoke("DeleteConfigModeRecord", new object[] {
                        id,
                        dspFunctionID,
                        passiveFunctionID,
                        modeIcons,
                        calibrationFrequencyIndexID,
                        signalUnitsID,
                        gradientMethodID,
                        k1,
                        powerSwitchID,
                        depthSwitchID,
                        activeFrequency,
                        cdEnabled,
                        cdRatio,
                        decimation,
                        activeSincOrder,
                        firBandwidth,
                        loTracking,
                        signalPathID,
                        intermediateFrequency,
                        fpgaPreScalar,
                        waveformID,
                        transformID,
                        alphanumericIndicatorID,
                        soundID,
                        menuOptionID,
                        description});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigRecord(int id, int code, string product, string modeID, string rdmDisplay, int bluetoothEnabled, int ilocEnabled, int powerDepth, int activityTimeout, int mmcsdHardware, int cdStethoscope, int guidanceMode, int calSafe, int redMarker, int gps, int displayDepthCurrent, int aFrame, int logMenu, int antennaNullMenu, int antennaSingleMenu)
        {
            // id first, then the nineteen values AddConfigRecord sends, in the same order.
            object[] results = this.Invoke("DeleteConfigRecord", new object[] {
                        id,
                        code,
                        product,
                        modeID,
                        rdmDisplay,
                        bluetoothEnabled,
                        ilocEnabled,
                        powerDepth,
                        activityTimeout,
                        mmcsdHardware,
                        cdStethoscope,
                        guidanceMode,
                        calSafe,
                        redMarker,
                        gps,
                        displayDepthCurrent,
                        aFrame,
                        logMenu,
                        antennaNullMenu,
                        antennaSingleMenu});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config signal path record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigSignalPathRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigSignalPathRecord(int id, string signal, int value)
        {
            // id first, then the signal text and its value, as AddConfigSignalPathRecord sends
            // them.
            object[] results = this.Invoke("DeleteConfigSignalPathRecord", new object[] {
                        id,
                        signal,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config sound record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigSoundRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigSoundRecord(int id, string sound, int value)
        {
            // id first, then the sound text and its value.
            object[] results = this.Invoke("DeleteConfigSoundRecord", new object[] {
                        id,
                        sound,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config transform record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigTransformRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigTransformRecord(int id, string transform, int value)
        {
            // id first, then the transform text and its value.
            object[] results = this.Invoke("DeleteConfigTransformRecord", new object[] {
                        id,
                        transform,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the config waveform record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteConfigWaveformRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteConfigWaveformRecord(int id, string waveform, int value)
        {
            // id first, then the waveform text and its value.
            object[] results = this.Invoke("DeleteConfigWaveformRecord", new object[] {
                        id,
                        waveform,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the extended warranty record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteExtendedWarrantyRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteExtendedWarrantyRecord(int id, string user, string serialNumber, string purchaseDate, string registrationDate)
        {
            // id first, then the four strings AddExtendedWarrantyRecord sends, dates still as
            // text.
            object[] results = this.Invoke("DeleteExtendedWarrantyRecord", new object[] {
                        id,
                        user,
                        serialNumber,
                        purchaseDate,
                        registrationDate});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the log record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteLogRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLogRecord(int id, string description)
        {
            // id and the description, in that order.
            object[] results = this.Invoke("DeleteLogRecord", new object[] {
                        id,
                        description});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the marker mode record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMarkerModeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMarkerModeRecord(int id, int modeID, int markerID, int adcSample, int repeatControl)
        {
            // id first, then the four values AddMarkerModeRecord sends.
            object[] results = this.Invoke("DeleteMarkerModeRecord", new object[] {
                        id,
                        modeID,
                        markerID,
                        adcSample,
                        repeatControl});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the marker record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMarkerRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMarkerRecord(int id, string marker, int value)
        {
            // id first, then the marker text and its value.
            object[] results = this.Invoke("DeleteMarkerRecord", new object[] {
                        id,
                        marker,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the menu option record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMenuOptionRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMenuOptionRecord(int id, string option, int value, string text, string tag, string optionsText, string optionsTag, string disclaimerText, string disclaimerTag)
        {
            // id first, then the eight values AddMenuOptionRecord sends, in the same order.
            object[] results = this.Invoke("DeleteMenuOptionRecord", new object[] {
                        id,
                        option,
                        value,
                        text,
                        tag,
                        optionsText,
                        optionsTag,
                        disclaimerText,
                        disclaimerTag});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the menu page record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMenuPageRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMenuPageRecord(int id, string page, int value, string defaultText, string languageTag)
        {
            // id first, then the four values AddMenuPageRecord sends.
            object[] results = this.Invoke("DeleteMenuPageRecord", new object[] {
                        id,
                        page,
                        value,
                        defaultText,
                        languageTag});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the menu record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMenuRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMenuRecord(int id, int pageID, int optionID, int widgetID)
        {
            // id first, then the page, option and widget IDs.
            object[] results = this.Invoke("DeleteMenuRecord", new object[] {
                        id,
                        pageID,
                        optionID,
                        widgetID});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the menu widget record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMenuWidgetRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMenuWidgetRecord(int id, string widget, int value)
        {
            // id first, then the widget text and its value.
            object[] results = this.Invoke("DeleteMenuWidgetRecord", new object[] {
                        id,
                        widget,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the message record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMessageRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMessageRecord(int id, string username, string @from, int day, int month, int year, int hour, int minute, int second, string subject, string body)
        {
            // id first, then the values AddMessageRecord sends, minus its trailing ref id. No ref
            // argument here, so nothing comes back but the count.
            object[] results = this.Invoke("DeleteMessageRecord", new object[] {
                        id,
                        username,
                        @from,
                        day,
                        month,
                        year,
                        hour,
                        minute,
                        second,
                        subject,
                        body});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the message to record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMessageToRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMessageToRecord(int id, int messageID, string username, string status)
        {
            // id first, then messageID, username and status.
            object[] results = this.Invoke("DeleteMessageToRecord", new object[] {
                        id,
                        messageID,
                        username,
                        status});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the product record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteProductRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteProductRecord(int id, string name)
        {
            // id and the product name, in that order.
            object[] results = this.Invoke("DeleteProductRecord", new object[] {
                        id,
                        name});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the system record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteSystemRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteSystemRecord(int id, string name, string value)
        {
            // id, then the name and its string value.
            object[] results = this.Invoke("DeleteSystemRecord", new object[] {
                        id,
                        name,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the upgrade record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteUpgradeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteUpgradeRecord(int id, string serialNumber, int oldConfiguration, int newConfiguration, string comment)
        {
            // id first, then the four values AddUpgradeRecord sends.
            object[] results = this.Invoke("DeleteUpgradeRecord", new object[] {
                        id,
                        serialNumber,
                        oldConfiguration,
                        newConfiguration,
                        comment});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the user record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteUserRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteUserRecord(int id, string emailAddress)
        {
            // Only id and emailAddress are sent, not the full record that AddUserRecord takes.
            object[] results = this.Invoke("DeleteUserRecord", new object[] {
                        id,
                        emailAddress});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the user record with the given encrypted e-mail address and password hash; returns the number deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteUserRecord2", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteUserRecord2(string emailAddress, string passWord)
        {
            // No id is sent. The two strings alone pick the record.
            object[] results = this.Invoke("DeleteUserRecord2", new object[] {
                        emailAddress,
                        passWord});
            return ((int)(results[0]));
        }

        /// <summary>Deletes the version record; returns the number of records deleted, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteVersionRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteVersionRecord(int id, string product, int bitCount, int majorVersion, int minorVersion, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> build, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> revision, int day, int month, int year, string installer, string description, string localDownloadSubdirectory)
        {
            // id first, then the twelve values AddVersionRecord sends. A null build or revision
            // goes as xsi:nil, as it does there.
            object[] results = this.Invoke("DeleteVersionRecord", new object[] {
                        id,
                        product,
                        bitCount,
                        majorVersion,
                        minorVersion,
                        build,
                        revision,
                        day,
                        month,
                        year,
                        installer,
                        description,
                        localDownloadSubdirectory});
            return ((int)(results[0]));
        }

        /// <summary>Edits the config alphanumeric record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigAlphanumericRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditConfigAlphanumericRecord(int id, string alphanumeric, int value)
        {
            // id first, then the alphanumeric text and its value.
            object[] results = this.Invoke("EditConfigAlphanumericRecord", new object[] {
                        id,
                        alphanumeric,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the config fir bandwidth record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigFIRBandwidthRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditConfigFIRBandwidthRecord(int id, string bandwidth, int value)
        {
            // id first, then the bandwidth text and its value, the same shape as
            // DeleteConfigFIRBandwidthRecord.
            object[] results = this.Invoke("EditConfigFIRBandwidthRecord", new object[] {
                        id,
                        bandwidth,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the config marker link record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigMarkerLinkRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditConfigMarkerLinkRecord(int id, int configID, int markerID, int available, int enabled)
        {
            // id first, then the four values AddConfigMarkerLinkRecord sends.
            object[] results = this.Invoke("EditConfigMarkerLinkRecord", new object[] {
                        id,
                        configID,
                        markerID,
                        available,
                        enabled});
            return ((int)(results[0]));
        }

        /// <summary>Edits the config record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditConfigRecord(int id, int code, string product, string modeID, string rdmDisplay, int bluetoothEnabled, int ilocEnabled, int powerDepth, int activityTimeout, int mmcsdHardware, int cdStethoscope, int guidanceMode, int calSafe, int redMarker, int gps, int displayDepthCurrent, int aFrame, int logMenu, int antennaNullMenu, int antennaSingleMenu)
        {
            // id first, then the nineteen values AddConfigRecord sends, in the same order.
            object[] results = this.Invoke("EditConfigRecord", new object[] {
                        id,
                        code,
                        product,
                        modeID,
                        rdmDisplay,
                        bluetoothEnabled,
                        ilocEnabled,
                        powerDepth,
                        activityTimeout,
                        mmcsdHardware,
                        cdStethoscope,
                        guidanceMode,
                        calSafe,
                        redMarker,
                        gps,
                        displayDepthCurrent,
                        aFrame,
                        logMenu,
                        antennaNullMenu,
                        antennaSingleMenu});
            return ((int)(results[0]));
        }

        /// <summary>Edits the config signal path record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigSignalPathRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditConfigSignalPathRecord(int id, string signal, int value)
        {
            // id first, then the signal text and its value.
            object[] results = this.Invoke("EditConfigSignalPathRecord", new object[] {
                        id,
                        signal,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the config sound record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigSoundRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditConfigSoundRecord(int id, string sound, int value)
        {
            // id first, then the sound text and its value.
            object[] results = this.Invoke("EditConfigSoundRecord", new object[] {
                        id,
                        sound,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the config transform record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigTransformRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditConfigTransformRecord(int id, string transform, int value)
        {
            // id first, then the transform text and its value.
            object[] results = this.Invoke("EditConfigTransformRecord", new object[] {
                        id,
                        transform,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the config waveform record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigWaveformRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditConfigWaveformRecord(int id, string waveform, int value)
        {
            // id first, then the waveform text and its value.
            object[] results = this.Invoke("EditConfigWaveformRecord", new object[] {
                        id,
                        waveform,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the extended warranty record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditExtendedWarrantyRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditExtendedWarrantyRecord(int id, string user, string serialNumber, string purchaseDate, string registrationDate)
        {
            // id first, then the four warranty strings, dates as text.
            object[] results = this.Invoke("EditExtendedWarrantyRecord", new object[] {
                        id,
                        user,
                        serialNumber,
                        purchaseDate,
                        registrationDate});
            return ((int)(results[0]));
        }

        /// <summary>Edits the log record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditLogRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditLogRecord(int id, string description)
        {
            // id and the new description.
            object[] results = this.Invoke("EditLogRecord", new object[] {
                        id,
                        description});
            return ((int)(results[0]));
        }

        /// <summary>Edits the marker mode record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditMarkerModeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditMarkerModeRecord(int id, int modeID, int markerID, int adcSample, int repeatControl)
        {
            // id first, then the four values AddMarkerModeRecord sends.
            object[] results = this.Invoke("EditMarkerModeRecord", new object[] {
                        id,
                        modeID,
                        markerID,
                        adcSample,
                        repeatControl});
            return ((int)(results[0]));
        }

        /// <summary>Edits the marker record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditMarkerRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditMarkerRecord(int id, string marker, int value)
        {
            // id first, then the marker text and its value.
            object[] results = this.Invoke("EditMarkerRecord", new object[] {
                        id,
                        marker,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the menu option record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditMenuOptionRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditMenuOptionRecord(int id, string option, int value, string text, string tag, string optionsText, string optionsTag, string disclaimerText, string disclaimerTag)
        {
            // id first, then the eight menu option values in AddMenuOptionRecord order.
            object[] results = this.Invoke("EditMenuOptionRecord", new object[] {
                        id,
                        option,
                        value,
                        text,
                        tag,
                        optionsText,
                        optionsTag,
                        disclaimerText,
                        disclaimerTag});
            return ((int)(results[0]));
        }

        /// <summary>Edits the menu page record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditMenuPageRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditMenuPageRecord(int id, string page, int value, string defaultText, string languageTag)
        {
            // id first, then page, value, defaultText and languageTag.
            object[] results = this.Invoke("EditMenuPageRecord", new object[] {
                        id,
                        page,
                        value,
                        defaultText,
                        languageTag});
            return ((int)(results[0]));
        }

        /// <summary>Edits the menu record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditMenuRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditMenuRecord(int id, int pageID, int optionID, int widgetID)
        {
            // id first, then the page, option and widget IDs.
            object[] results = this.Invoke("EditMenuRecord", new object[] {
                        id,
                        pageID,
                        optionID,
                        widgetID});
            return ((int)(results[0]));
        }

        /// <summary>Edits the menu widget record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditMenuWidgetRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditMenuWidgetRecord(int id, string widget, int value)
        {
            // id first, then the widget text and its value.
            object[] results = this.Invoke("EditMenuWidgetRecord", new object[] {
                        id,
                        widget,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the message record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditMessageRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditMessageRecord(int id, string username, string @from, int day, int month, int year, int hour, int minute, int second, string subject, string body)
        {
            // id first, then the same ten message values DeleteMessageRecord sends. The time is
            // still six ints.
            object[] results = this.Invoke("EditMessageRecord", new object[] {
                        id,
                        username,
                        @from,
                        day,
                        month,
                        year,
                        hour,
                        minute,
                        second,
                        subject,
                        body});
            return ((int)(results[0]));
        }

        /// <summary>Edits the message to record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditMessageToRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditMessageToRecord(int id, int messageID, string username, string status)
        {
            // id first, then messageID, username and status.
            object[] results = this.Invoke("EditMessageToRecord", new object[] {
                        id,
                        messageID,
                        username,
                        status});
            return ((int)(results[0]));
        }

        /// <summary>Edits the product record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditProductRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditProductRecord(int id, string name)
        {
            // id and the new product name.
            object[] results = this.Invoke("EditProductRecord", new object[] {
                        id,
                        name});
            return ((int)(results[0]));
        }

        /// <summary>Edits the system record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditSystemRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditSystemRecord(int id, string name, string value)
        {
            // id, then the name and its string value.
            object[] results = this.Invoke("EditSystemRecord", new object[] {
                        id,
                        name,
                        value});
            return ((int)(results[0]));
        }

        /// <summary>Edits the upgrade record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditUpgradeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditUpgradeRecord(int id, string serialNumber, int oldConfiguration, int newConfiguration, string comment)
        {
            // id first, then the four upgrade values.
            object[] results = this.Invoke("EditUpgradeRecord", new object[] {
                        id,
                        serialNumber,
                        oldConfiguration,
                        newConfiguration,
                        comment});
            return ((int)(results[0]));
        }

        /// <summary>Edits the user record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditUserRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditUserRecord(int id, string emailAddress, string passWord, string realName, string access, string company, string addressLine1, string addressLine2, string postCode, string countyState, string countryRegion, string telephoneNumber, string mobileNumber, string ecertCount, string privilege, string notification, string marketingNotification)
        {
            // id first, then the sixteen strings AddUserRecord sends, in the same order.
            object[] results = this.Invoke("EditUserRecord", new object[] {
                        id,
                        emailAddress,
                        passWord,
                        realName,
                        access,
                        company,
                        addressLine1,
                        addressLine2,
                        postCode,
                        countyState,
                        countryRegion,
                        telephoneNumber,
                        mobileNumber,
                        ecertCount,
                        privilege,
                        notification,
                        marketingNotification});
            return ((int)(results[0]));
        }

        /// <summary>Replaces the user record found by the old e-mail address and password hash; returns the number changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditUserRecord2", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditUserRecord2(string oldEmailAddress, string oldPassWord, string newEmailAddress, string newPassWord, string realName, string access, string company, string addressLine1, string addressLine2, string postCode, string countyState, string countryRegion, string telephoneNumber, string mobileNumber, string ecertCount, string privilege, string notification, string marketingNotification)
        {
            // The old e-mail and password pair comes first, then the new pair, then the fourteen
            // remaining fields in EditUserRecord order. No id is sent.
            object[] results = this.Invoke("EditUserRecord2", new object[] {
                        oldEmailAddress,
                        oldPassWord,
                        newEmailAddress,
                        newPassWord,
                        realName,
                        access,
                        company,
                        addressLine1,
                        addressLine2,
                        postCode,
                        countyState,
                        countryRegion,
                        telephoneNumber,
                        mobileNumber,
                        ecertCount,
                        privilege,
                        notification,
                        marketingNotification});
            return ((int)(results[0]));
        }

        /// <summary>Edits the version record; returns the number of records changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditVersionRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditVersionRecord(int id, string product, int bitCount, int majorVersion, int minorVersion, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> build, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> revision, int day, int month, int year, string installer, string description, string localDownloadSubdirectory)
        {
            // id first, then the twelve version values. A null build or revision goes as xsi:nil.
            object[] results = this.Invoke("EditVersionRecord", new object[] {
                        id,
                        product,
                        bitCount,
                        majorVersion,
                        minorVersion,
                        build,
                        revision,
                        day,
                        month,
                        year,
                        installer,
                        description,
                        localDownloadSubdirectory});
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config alphanumeric record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigAlphanumericRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigAlphanumericRecords(ref System.Data.DataTable dataTable)
        {
            // The table passed in is sent with the request, as every ref argument is.
            object[] results = this.Invoke("GetAllConfigAlphanumericRecords", new object[] {
                        dataTable});
            // The table from the response replaces the caller's reference. The object passed in is
            // not filled in.
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config antenna mode record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigAntennaModeRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigAntennaModeRecords(ref System.Data.DataTable dataTable)
        {
            // Same exchange as GetAllConfigAlphanumericRecords: the returned table replaces the
            // reference passed in.
            object[] results = this.Invoke("GetAllConfigAntennaModeRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config calibration frequency index record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigCalibrationFrequencyIndexRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigCalibrationFrequencyIndexRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigCalibrationFrequencyIndexRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config depth switch record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigDepthSwitchRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigDepthSwitchRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllConfigDepthSwitchRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config dsp function record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigDspFunctionRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigDspFunctionRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigDspFunctionRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config fir bandwidth record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigFIRBandwidthRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigFIRBandwidthRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllConfigFIRBandwidthRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config feature link record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigFeatureLinkRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigFeatureLinkRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigFeatureLinkRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config gradient method record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigGradientMethodRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigGradientMethodRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllConfigGradientMethodRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config marker link record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigMarkerLinkRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigMarkerLinkRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigMarkerLinkRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config mode link record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigModeLinkRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigModeLinkRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. Its rows carry the ConfigModeLinkData fields.
            object[] results = this.Invoke("GetAllConfigModeLinkRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config mode record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigModeRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigModeRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigModeRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config passive function record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigPassiveFunctionRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigPassiveFunctionRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllConfigPassiveFunctionRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config power switch record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigPowerSwitchRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigPowerSwitchRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigPowerSwitchRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllConfigRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config signal path record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigSignalPathRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigSignalPathRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigSignalPathRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config signal units record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigSignalUnitsRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigSignalUnitsRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllConfigSignalUnitsRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config sound record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigSoundRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigSoundRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigSoundRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config transform record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigTransformRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigTransformRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllConfigTransformRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every config waveform record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllConfigWaveformRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllConfigWaveformRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllConfigWaveformRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every extended warranty record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllExtendedWarrantyRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllExtendedWarrantyRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllExtendedWarrantyRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every log record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllLogRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllLogRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllLogRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every marker mode record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMarkerModeRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMarkerModeRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. Its rows carry the MarkerModeData fields.
            object[] results = this.Invoke("GetAllMarkerModeRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every marker record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMarkerRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMarkerRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllMarkerRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every menu option record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMenuOptionRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMenuOptionRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllMenuOptionRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every menu page record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMenuPageRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMenuPageRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllMenuPageRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every menu record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMenuRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMenuRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllMenuRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every menu widget record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMenuWidgetRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMenuWidgetRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllMenuWidgetRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every message record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMessageRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMessageRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllMessageRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every message to record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMessageToRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMessageToRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllMessageToRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with the message-to records addressed to the user; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllMessageToRecordsForUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllMessageToRecordsForUser(string username, ref System.Data.DataTable dataTable)
        {
            // username goes first and is input only. The table is still sent, as a ref argument.
            object[] results = this.Invoke("GetAllMessageToRecordsForUser", new object[] {
                        username,
                        dataTable});
            // The table is results[1], not results[2], because only ref and out values follow the
            // return value.
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every product record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllProductRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllProductRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllProductRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every system record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllSystemRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllSystemRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllSystemRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every upgrade record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllUpgradeRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllUpgradeRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllUpgradeRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every user record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllUserRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllUserRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. The returned table replaces the one passed in.
            object[] results = this.Invoke("GetAllUserRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Fills the table with every version record; returns the record count, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllVersionRecords", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAllVersionRecords(ref System.Data.DataTable dataTable)
        {
            // Same table exchange. results[1] becomes the caller's table.
            object[] results = this.Invoke("GetAllVersionRecords", new object[] {
                        dataTable});
            dataTable = ((System.Data.DataTable)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the Base64-encoded CFI number of a locator serial number.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber(string integratedFinancialSystemsSerialNumber, ref string commonFlashInterfaceNumberEncoded)
        {
            // The ref string goes out with its current value along with the serial number.
            object[] results = this.Invoke("GetCommonFlashInterfaceNumberFromIntegratedFinancialSystemsSerialNumber", new object[] {
                        integratedFinancialSystemsSerialNumber,
                        commonFlashInterfaceNumberEncoded});
            // The string is replaced whatever the return value, so the return must be checked
            // before the string is decoded.
            commonFlashInterfaceNumberEncoded = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the config alphanumeric record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConfigAlphanumericIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConfigAlphanumericIDFromName(string alphanumeric, ref int id)
        {
            // id is sent with whatever it held, because ref arguments always are.
            object[] results = this.Invoke("GetConfigAlphanumericIDFromName", new object[] {
                        alphanumeric,
                        id});
            // id is overwritten from results[1] even when the lookup returns -1.
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the config fir bandwidth record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConfigFIRBandwidthIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConfigFIRBandwidthIDFromName(string bandwidth, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetConfigFIRBandwidthIDFromName", new object[] {
                        bandwidth,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the config record by product; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConfigIDFromProduct", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConfigIDFromProduct(string product, ref int id)
        {
            // Looks up by product text. id is sent and then replaced from results[1] whatever the
            // return value.
            object[] results = this.Invoke("GetConfigIDFromProduct", new object[] {
                        product,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the config signal path record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConfigSignalPathIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConfigSignalPathIDFromName(string signal, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetConfigSignalPathIDFromName", new object[] {
                        signal,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the config sound record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConfigSoundIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConfigSoundIDFromName(string sound, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetConfigSoundIDFromName", new object[] {
                        sound,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the config transform record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConfigTransformIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConfigTransformIDFromName(string transform, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetConfigTransformIDFromName", new object[] {
                        transform,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the config waveform record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConfigWaveformIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConfigWaveformIDFromName(string waveform, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetConfigWaveformIDFromName", new object[] {
                        waveform,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the marker record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMarkerIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMarkerIDFromName(string marker, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetMarkerIDFromName", new object[] {
                        marker,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the menu option record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMenuOptionIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMenuOptionIDFromName(string option, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetMenuOptionIDFromName", new object[] {
                        option,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the menu page record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMenuPageIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMenuPageIDFromName(string page, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetMenuPageIDFromName", new object[] {
                        page,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the menu widget record by name; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMenuWidgetIDFromName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMenuWidgetIDFromName(string widget, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetMenuWidgetIDFromName", new object[] {
                        widget,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Reads the message record with the given ID; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMessageRecordForID", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMessageRecordForID(int messageID, ref string username, ref string @from, ref int day, ref int month, ref int year, ref int hour, ref int minute, ref int second, ref string subject, ref string body)
        {
            // messageID is input only. The ten ref values go out with their current contents.
            object[] results = this.Invoke("GetMessageRecordForID", new object[] {
                        messageID,
                        username,
                        @from,
                        day,
                        month,
                        year,
                        hour,
                        minute,
                        second,
                        subject,
                        body});
            // The offsets count only the ref parameters, so username is results[1] and body is
            // results[10]. Each value is replaced even when the call returns -1.
            username = ((string)(results[1]));
            @from = ((string)(results[2]));
            day = ((int)(results[3]));
            month = ((int)(results[4]));
            year = ((int)(results[5]));
            hour = ((int)(results[6]));
            minute = ((int)(results[7]));
            second = ((int)(results[8]));
            subject = ((string)(results[9]));
            body = ((string)(results[10]));
            return ((int)(results[0]));
        }

        /// <summary>Reads the value of the named system record; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSystemRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSystemRecord(string name, ref string value)
        {
            // value goes out with its current contents along with the name.
            object[] results = this.Invoke("GetSystemRecord", new object[] {
                        name,
                        value});
            // value is replaced from results[1] whatever the return value.
            value = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Reads the upgrade record of a serial number; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUpgradeRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetUpgradeRecord(string serialNumber, ref int oldConfiguration, ref int newConfiguration, ref string comment)
        {
            // serialNumber is input only. The three ref values go out with their current contents.
            object[] results = this.Invoke("GetUpgradeRecord", new object[] {
                        serialNumber,
                        oldConfiguration,
                        newConfiguration,
                        comment});
            // results[1] to results[3] map to oldConfiguration, newConfiguration and comment, in
            // that order.
            oldConfiguration = ((int)(results[1]));
            newConfiguration = ((int)(results[2]));
            comment = ((string)(results[3]));
            return ((int)(results[0]));
        }

        /// <summary>Looks up the ID of the user record by encrypted e-mail address; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserIDFromUserName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetUserIDFromUserName(string userName, ref int id)
        {
            // id is sent as well, and replaced from results[1] whatever the return value.
            object[] results = this.Invoke("GetUserIDFromUserName", new object[] {
                        userName,
                        id});
            id = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Reads the user record matching the encrypted e-mail address and password hash; returns -1 for an unknown user or a wrong password.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetUserRecord(ref string emailAddress, ref string passWord, ref string realName, ref string access, ref string company, ref string addressLine1, ref string addressLine2, ref string postCode, ref string countyState, ref string countryRegion, ref string telephoneNumber, ref string mobileNumber, ref string ecertCount, ref string privilege, ref string notification, ref string marketingNotification, ClientSoftware software, int clientVersionMajor, int clientVersionMinor, int clientVersionBuild, int clientVersionRevision)
        {
            // The sixteen ref strings go out first with their current values. software and the
            // four client version parts follow and are input only.
            object[] results = this.Invoke("GetUserRecord", new object[] {
                        emailAddress,
                        passWord,
                        realName,
                        access,
                        company,
                        addressLine1,
                        addressLine2,
                        postCode,
                        countyState,
                        countryRegion,
                        telephoneNumber,
                        mobileNumber,
                        ecertCount,
                        privilege,
                        notification,
                        marketingNotification,
                        software,
                        clientVersionMajor,
                        clientVersionMinor,
                        clientVersionBuild,
                        clientVersionRevision});
            // results[1] to results[16] follow the sixteen ref parameters in order. emailAddress
            // and passWord are replaced too, so the values the caller sent are no longer in those
            // variables.
            emailAddress = ((string)(results[1]));
            passWord = ((string)(results[2]));
            realName = ((string)(results[3]));
            access = ((string)(results[4]));
            company = ((string)(results[5]));
            addressLine1 = ((string)(results[6]));
            addressLine2 = ((string)(results[7]));
            postCode = ((string)(results[8]));
            countyState = ((string)(results[9]));
            countryRegion = ((string)(results[10]));
            telephoneNumber = ((string)(results[11]));
            mobileNumber = ((string)(results[12]));
            ecertCount = ((string)(results[13]));
            privilege = ((string)(results[14]));
            notification = ((string)(results[15]));
            marketingNotification = ((string)(results[16]));
            return ((int)(results[0]));
        }

        /// <summary>Reads the latest version record of a product for a bit count; returns -1 when there is none.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVersionRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetVersionRecord(string product, int bitCount, ref int majorVersion, ref int minorVersion, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref System.Nullable<int> build, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref System.Nullable<int> revision, ref int day, ref int month, ref int year, ref string installer, ref string description, ref string localDownloadDirectory)
        {
            // product and bitCount are input only. The ten ref values go out with their current
            // contents.
            object[] results = this.Invoke("GetVersionRecord", new object[] {
                        product,
                        bitCount,
                        majorVersion,
                        minorVersion,
                        build,
                        revision,
                        day,
                        month,
                        year,
                        installer,
                        description,
                        localDownloadDirectory});
            // results[1] to results[10] follow the ten ref parameters in order.
            majorVersion = ((int)(results[1]));
            minorVersion = ((int)(results[2]));
            // A null result unboxes to a Nullable<int> with no value, so a missing build or
            // revision comes back as null, not zero.
            build = ((System.Nullable<int>)(results[3]));
            revision = ((System.Nullable<int>)(results[4]));
            day = ((int)(results[5]));
            month = ((int)(results[6]));
            year = ((int)(results[7]));
            installer = ((string)(results[8]));
            description = ((string)(results[9]));
            localDownloadDirectory = ((string)(results[10]));
            return ((int)(results[0]));
        }

        /// <summary>Returns 1 and the server time when the service is up.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Ping", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Ping(ref System.DateTime dateTimeStamp)
        {
            object[] results = this.Invoke("Ping", new object[] {
                        dateTimeStamp});
            // The stamp sent in is replaced by the one in results[1].
            dateTimeStamp = ((System.DateTime)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Tells whether a product record with the name exists; returns 0, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProductExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProductExists(string name, ref bool exists)
        {
            // exists goes out with its current value, because ref arguments are always sent.
            object[] results = this.Invoke("ProductExists", new object[] {
                        name,
                        exists});
            // exists carries the answer. The return value only tells whether the check ran.
            exists = ((bool)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Turns the user's closed message-to records back to unread; returns the number changed, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RecoverMessageToRecordsForUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RecoverMessageToRecordsForUser(string username, string closed, string unread)
        {
            // closed and unread are sent as given strings. Nothing comes back but the count.
            object[] results = this.Invoke("RecoverMessageToRecordsForUser", new object[] {
                        username,
                        closed,
                        unread});
            return ((int)(results[0]));
        }

        /// <summary>Tells whether the user registered the serial number for extended warranty; returns 0, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistrationExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RegistrationExists(string user, string serialNumber, ref bool exists)
        {
            // exists goes out with its current value, because ref arguments are always sent.
            object[] results = this.Invoke("RegistrationExists", new object[] {
                        user,
                        serialNumber,
                        exists});
            // exists carries the answer. The return value only tells whether the check ran.
            exists = ((bool)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Sets the value of the named system record; returns -1 with a message on failure.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSystemRecordValue", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetSystemRecordValue(string name, string value, out string errorMessage)
        {
            // errorMessage is out, not ref, so it is left out of the request. Only name and value
            // are sent.
            object[] results = this.Invoke("SetSystemRecordValue", new object[] {
                        name,
                        value});
            // The message still arrives as results[1], because out values follow the return value
            // just as ref values do.
            errorMessage = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>Updates the eCert details of the user; returns the service's answer text.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateUserEcert", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateUserEcert(string newEmailAddress, string newPassWord)
        {
            object[] results = this.Invoke("UpdateUserEcert", new object[] {
                        newEmailAddress,
                        newPassWord});
            // The only call here whose return value is text, so results[0] is cast to string
            // rather than int.
            return ((string)(results[0]));
        }

        /// <summary>Tells whether a user with the encrypted e-mail address and password hash exists; returns 0, or -1.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UserExists(string emailAddress, string passWord, ref bool userExists)
        {
            // userExists goes out with its current value along with the two strings.
            object[] results = this.Invoke("UserExists", new object[] {
                        emailAddress,
                        passWord,
                        userExists});
            // userExists carries the answer. The return value only tells whether the check ran.
            userExists = ((bool)(results[1]));
            return ((int)(results[0]));
        }

    }
}
