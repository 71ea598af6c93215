/*
 * Forwards add, edit, delete and read calls for configuration records (mode links, feature links,
 * DSP functions, passive functions, calibration frequency indexes, signal units and gradient
 * methods) to the mWebService proxy, after checking the caller's role on the AccessProtection
 * singleton. Every method takes the same path: check the role, for some record kinds reject a
 * negative ID or empty name, pass the arguments through unchanged, and return the proxy's integer
 * result. Any refusal or exception yields -1 with a message in szError, and success leaves szError
 * untouched. A proxy exception is logged, described in szError with productName, and followed by
 * Dispose() on this same object.
 */
using System;
using System.Data;

namespace MRXCommon.WebServiceInterface {
  public partial class WebServiceInterface : IDisposable {
    #region Public Methods

    /// <summary>
    /// Only the database administrator role may create a mode link. All eleven values go to the
    /// proxy as given, with no local check on IDs, the antenna mode count or the enabled flags. Any
    /// range rules for them are applied remotely, if at all. The return value is the proxy's
    /// result, or -1 for a refused or failed call.
    /// </summary>
    public int AddConfigModeLinkRecord(
                                       int nConfigID , int nModeID , int nAntennaMode1ID
                                       , int nAntennaMode2ID
                                       , int nAntennaMode3ID
                                       , int nAntennaMode4ID
                                       , int nAntennaMode5ID
                                       , int nAntennaModeCount
                                       , int nFrequencyEnabled
                                       , int nCompassEnabled
                                       , int nHWHighGainEnabled
                                       , ref string szError) {
      // The role flag is read from the singleton on every call, so a change to it takes effect on
      // the next call without recreating this object. Refusal returns before any network traffic.
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        // This is a fixed literal rather than a resource string like the communication error
        // below, so it is not localised with it.
        szError = "Illegal Access";
        return -1;
      }

      // This starting 0 is never returned: the try either assigns the proxy's result or the catch
      // returns -1.
      int nResult = 0;

      try {
        // Arguments pass by position in the same order as this method's parameters. Because every
        // one is an int, reordering either list swaps values without a compile error.
        nResult = mWebService.AddConfigModeLinkRecord(nConfigID
                                                      , nModeID
                                                      , nAntennaMode1ID
                                                      , nAntennaMode2ID
                                                      , nAntennaMode3ID
                                                      , nAntennaMode4ID
                                                      , nAntennaMode5ID
                                                      , nAntennaModeCount
                                                      , nFrequencyEnabled
                                                      , nCompassEnabled
                                                      , nHWHighGainEnabled);
      }
      catch(Exception exception) {
        // The first argument is a fixed tag naming this wrapper, because every wrapper shares the
        // same catch body and the tag is what tells their log entries apart.
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigModeLinkRecord" , exception);
        // The resource format string receives productName, Environment.NewLine and the exception
        // message as arguments 0, 1 and 2, so the user sees the product name and the underlying
        // cause on its own line.
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        // Dispose is called on this wrapper itself after any exception the proxy raises, whatever
        // its kind, so the caller keeps using an instance that has already been disposed.
        Dispose();
        // This is the same -1 returned for an access refusal, so a caller tells the two apart only
        // by the text in szError.
        return -1;
      }
      // On success szError keeps whatever value the caller passed in. Callers should read it only
      // after a -1 result.
      return nResult;
    }

    /// <summary>
    /// Delete sends the full record (nID plus every field) rather than nID alone, so the caller
    /// must supply all of them. How the service uses the fields beyond nID is decided remotely.
    /// </summary>
    public int DeleteConfigModeLinkRecord(
                                          int nID
                                          , int nConfigID , int nModeID , int nAntennaMode1ID , int nAntennaMode2ID
                                          , int nAntennaMode3ID
                                          , int nAntennaMode4ID
                                          , int nAntennaMode5ID
                                          , int nAntennaModeCount
                                          , int nFrequencyEnabled
                                          , int nCompassEnabled
                                          , int nHWHighGainEnabled
                                          , ref string szError) {
      // Administrator-only, like add. Here neither nID nor the other values are range-checked,
      // unlike the function, units and gradient deletes further down.
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        // The order is nID first, then the same ten values in the order add uses. Keep the two
        // methods in step if a field is added.
        nResult = mWebService.DeleteConfigModeLinkRecord(nID
                                                         , nConfigID
                                                         , nModeID
                                                         , nAntennaMode1ID
                                                         , nAntennaMode2ID
                                                         , nAntennaMode3ID
                                                         , nAntennaMode4ID
                                                         , nAntennaMode5ID
                                                         , nAntennaModeCount
                                                         , nFrequencyEnabled
                                                         , nCompassEnabled
                                                         , nHWHighGainEnabled);
      }
      catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigModeLinkRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Takes only a configuration ID and leaves the choice of which mode links to remove to the
    /// service. The count or status it returns is passed back unchanged.
    /// </summary>
    public int DeleteConfigModeLinkRecordOnConfigID(int nConfigID , ref string szError){
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try{
        nResult = mWebService.DeleteConfigModeLinkRecordOnConfigID(nConfigID);
      } catch(Exception exception){
        // This tag spells the suffix "onConfigID" with a lower-case o, unlike the method name, so
        // a case-sensitive log search for the exact method name will not find these entries.
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigModeLinkRecordonConfigID" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// nID selects the row and the remaining ten values become its contents. As with add and
    /// delete, nothing is validated locally.
    /// </summary>
    public int EditConfigModeLinkRecord(
                                        int nID
                                        , int nConfigID , int nModeID , int nAntennaMode1ID
                                        , int nAntennaMode2ID
                                        , int nAntennaMode3ID
                                        , int nAntennaMode4ID
                                        , int nAntennaMode5ID
                                        , int nAntennaModeCount
                                        , int nFrequencyEnabled
                                        , int nCompassEnabled
                                        , int nHWHighGainEnabled
                                        , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        // The parameter order matches the delete call: nID, then the ten record fields.
        nResult = mWebService.EditConfigModeLinkRecord(nID
                                                       , nConfigID
                                                       , nModeID
                                                       , nAntennaMode1ID
                                                       , nAntennaMode2ID
                                                       , nAntennaMode3ID
                                                       , nAntennaMode4ID
                                                       , nAntennaMode5ID
                                                       , nAntennaModeCount
                                                       , nFrequencyEnabled
                                                       , nCompassEnabled
                                                       , nHWHighGainEnabled);
      }
      catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigModeLinkRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Reads are open to more roles than writes. Because the three negated flags are joined with
    /// &amp;&amp;, access is refused only when the manager, online-updater and administrator flags
    /// are all false, and any one of them suffices.
    /// </summary>
    public int GetAllConfigModeLinkRecords(ref DataTable dataTable , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        // dataTable is passed by ref straight through, so a table the proxy assigns reaches the
        // caller's variable. When access is refused, the variable keeps its incoming value.
        nResult = mWebService.GetAllConfigModeLinkRecords(ref dataTable);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigModeLinkRecords" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// A feature link carries nDefault alongside the configuration and feature IDs. Nothing here
    /// checks its range, so any int reaches the service.
    /// </summary>
    public int AddConfigFeatureLinkRecord(int nConfigID , int nFeatureID , int nDefault , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        // The three values are forwarded in parameter order, and the proxy's result becomes this
        // method's return value.
        nResult = mWebService.AddConfigFeatureLinkRecord(nConfigID , nFeatureID , nDefault);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigFeatureLinkRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Like the mode-link delete, this sends every field with nID and performs no local validation.
    /// </summary>
    public int DeleteConfigFeatureLinkRecord(int nID , int nConfigID , int nFeatureID , int nDefault , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.DeleteConfigFeatureLinkRecord(nID , nConfigID , nFeatureID , nDefault);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigFeatureLinkRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Removes feature links by configuration ID alone. It has the same administrator-only rule and
    /// -1 failure convention as the mode-link version.
    /// </summary>
    public int DeleteConfigFeatureLinkRecordOnConfigID(int nConfigID , ref string szError){
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try{
        nResult = mWebService.DeleteConfigFeatureLinkRecordOnConfigID(nConfigID);
      } catch(Exception exception){
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigFeatureLinkRecordOnConfigID" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// nID selects the link to change, and nConfigID, nFeatureID and nDefault are sent as its new
    /// values.
    /// </summary>
    public int EditConfigFeatureLinkRecord(int nID , int nConfigID , int nFeatureID , int nDefault , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.EditConfigFeatureLinkRecord(nID , nConfigID , nFeatureID , nDefault);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigFeatureLinkRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Uses the same three-role read rule as the other GetAll methods. Any one of the manager,
    /// online-updater or administrator flags allows the call.
    /// </summary>
    public int GetAllConfigFeatureLinkRecords(ref DataTable dataTable , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetAllConfigFeatureLinkRecords(ref dataTable);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigFeatureLinkRecords" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Adding a DSP function is allowed for the manager role as well as the administrator, whereas
    /// deleting, editing and looking one up by name below require the administrator.
    /// </summary>
    public int AddConfigDspFunctionRecord(string szFunction , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      // A null or empty name is refused before the service is contacted. A whitespace-only name
      // such as " " passes, because IsNullOrEmpty does not trim. nValue is not checked.
      if (String.IsNullOrEmpty(szFunction)){
        // The error names the record kind, so a caller can tell bad input apart from "Illegal
        // Access" and from the communication message.
        szError = "Illegal Config Dsp Function Record";
        return -1;
      }

      int nResult = 0;

      try {
        // The proxy decides whether a duplicate name or value is accepted. This wrapper returns
        // whatever result it reports.
        nResult = mWebService.AddConfigDspFunctionRecord(szFunction , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigDspFunctionRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Unlike add, delete is administrator-only, so a manager can create DSP function records but
    /// not remove them through this class.
    /// </summary>
    public int DeleteConfigDspFunctionRecord(int nID , string szFunction , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      // nID must be zero or more: 0 passes and -1 is refused, as is a null or empty name. The role
      // check runs first, so an unauthorised caller sees "Illegal Access" even when the input is
      // also bad.
      if ((nID < 0) || String.IsNullOrEmpty(szFunction)){
        szError = "Illegal Config Dsp Function Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.DeleteConfigDspFunctionRecord(nID , szFunction , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigDspFunctionRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Edit repeats delete's rules exactly: administrator only, nID of 0 or more, and a non-empty
    /// szFunction.
    /// </summary>
    public int EditConfigDspFunctionRecord(int nID , string szFunction , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      // As in delete, for example nID 5 with "" is refused, and nID 0 with "X" is forwarded.
      if ((nID < 0) || String.IsNullOrEmpty(szFunction)){
        szError = "Illegal Config Dsp Function Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.EditConfigDspFunctionRecord(nID , szFunction , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigDspFunctionRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// DSP function reads use the same three-role rule as the link tables.
    /// </summary>
    public int GetAllConfigDspFunctionRecords(ref DataTable dataTable , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetAllConfigDspFunctionRecords(ref dataTable);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigDspFunctionRecords" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Administrator-only lookup. Unlike add, szFunction is not checked, so null or "" goes to the
    /// service. nId is ref: it keeps the caller's value when access is refused, and otherwise holds
    /// whatever the service writes.
    /// </summary>
    public int GetConfigDSPFunctionIDFromName(string szFunction , ref int nId , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetConfigDSPFunctionIDFromName(szFunction , ref nId);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigDSPFunctionIDFromName" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Passive function methods follow the DSP pattern. Add is allowed for the manager or
    /// administrator and rejects an empty name, while delete and edit are administrator-only.
    /// </summary>
    public int AddConfigPassiveFunctionRecord(string szFunction , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      // Null or empty is refused and whitespace passes, the same as the DSP add check.
      if (String.IsNullOrEmpty(szFunction)){
        szError = "Illegal Config Passive Function Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.AddConfigPassiveFunctionRecord(szFunction , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigPassiveFunctionRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Deletion needs the administrator role, a non-negative nID and a non-empty name. The name and
    /// value are forwarded with the ID.
    /// </summary>
    public int DeleteConfigPassiveFunctionRecord(int nID , string szFunction , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      // The role is checked before this input test, so unauthorised callers never reach it.
      if ((nID < 0) || String.IsNullOrEmpty(szFunction)){
        szError = "Illegal Config Passive Function Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.DeleteConfigPassiveFunctionRecord(nID , szFunction , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigPassiveFunctionRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Edit applies the same checks as delete and sends nID with the new name and value.
    /// </summary>
    public int EditConfigPassiveFunctionRecord(int nID , string szFunction , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      if ((nID < 0) || String.IsNullOrEmpty(szFunction)){
        szError = "Illegal Config Passive Function Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.EditConfigPassiveFunctionRecord(nID , szFunction , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigPassiveFunctionRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Reading passive functions uses the three-role rule, so the online-updater role can read this
    /// table but cannot change it.
    /// </summary>
    public int GetAllConfigPassiveFunctionRecords(ref DataTable dataTable , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetAllConfigPassiveFunctionRecords(ref dataTable);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigPassiveFunctionRecords" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Like the DSP lookup, this is administrator-only and does not check the name. nId is changed
    /// only by the service.
    /// </summary>
    public int GetConfigPassiveFunctionIDFromName(string szFunction , ref int nId , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetConfigPassiveFunctionIDFromName(szFunction , ref nId);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigPassiveFunctionIDFromName" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Calibration frequency index records use the same scheme with szName as the key text. Add is
    /// allowed for the manager or administrator.
    /// </summary>
    public int AddConfigCalibrationFrequencyIndexRecord(string szName , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      // A null or empty szName returns -1 with the record-specific message and never reaches the
      // service.
      if (String.IsNullOrEmpty(szName)){
        szError = "Illegal Config Calibration Frequency Index Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.AddConfigCalibrationFrequencyIndexRecord(szName , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigCalibrationFrequencyIndexRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Delete is administrator-only and forwards nID, szName and nValue together.
    /// </summary>
    public int DeleteConfigCalibrationFrequencyIndexRecord(int nID , string szName , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      // Both conditions are checked together, so nID -1 with a valid name and nID 0 with "" are
      // each refused.
      if ((nID < 0) || String.IsNullOrEmpty(szName)){
        szError = "Illegal Config Calibration Frequency Index Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.DeleteConfigCalibrationFrequencyIndexRecord(nID , szName , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigCalibrationFrequencyIndexRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Edit applies delete's checks and sends the new name and value for row nID.
    /// </summary>
    public int EditConfigCalibrationFrequencyIndexRecord(int nID , string szName , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      if ((nID < 0) || String.IsNullOrEmpty(szName)){
        szError = "Illegal Config Calibration Frequency Index Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.EditConfigCalibrationFrequencyIndexRecord(nID , szName , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigCalibrationFrequencyIndexRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Uses the same three-role read rule as the other GetAll methods.
    /// </summary>
    public int GetAllConfigCalibrationFrequencyIndexRecords(ref DataTable dataTable , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetAllConfigCalibrationFrequencyIndexRecords(ref dataTable);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigCalibrationFrequencyIndexRecords" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Administrator-only lookup of an ID by name. No empty-name check is made, and nId is filled
    /// by the service.
    /// </summary>
    public int GetConfigCalibrationFrequencyIndexIDFromName(string szName , ref int nId , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetConfigCalibrationFrequencyIndexIDFromName(szName , ref nId);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigCalibrationFrequencyIndexIDFromName" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Signal units records follow the same scheme, with szUnits as the text. Add is allowed for
    /// the manager or administrator.
    /// </summary>
    public int AddConfigSignalUnitsRecord(string szUnits , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      // Null or empty units text is refused, and whitespace passes.
      if (String.IsNullOrEmpty(szUnits)){
        szError = "Illegal Config Signal Units Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.AddConfigSignalUnitsRecord(szUnits , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigSignalUnitsRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Administrator only. nID must be zero or more and szUnits non-empty before the delete is
    /// forwarded.
    /// </summary>
    public int DeleteConfigSignalUnitsRecord(int nID , string szUnits , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      if ((nID < 0) || String.IsNullOrEmpty(szUnits)){
        szError = "Illegal Config Signal Units Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.DeleteConfigSignalUnitsRecord(nID , szUnits , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigSignalUnitsRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Edit mirrors delete's checks and forwards the new units text and value.
    /// </summary>
    public int EditConfigSignalUnitsRecord(int nID , string szUnits , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      if ((nID < 0) || String.IsNullOrEmpty(szUnits)){
        szError = "Illegal Config Signal Units Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.EditConfigSignalUnitsRecord(nID , szUnits , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigSignalUnitsRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Any of the three read roles may fetch the signal units table.
    /// </summary>
    public int GetAllConfigSignalUnitsRecords(ref DataTable dataTable , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetAllConfigSignalUnitsRecords(ref dataTable);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigSignalUnitsRecords" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Administrator-only. szUnits is passed unchecked, and the ID found is written into nId by the
    /// service.
    /// </summary>
    public int GetConfigSignalUnitsIDFromName(string szUnits , ref int nId , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.GetConfigSignalUnitsIDFromName(szUnits , ref nId);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigSignalUnitsIDFromName" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Gradient method records follow the same scheme, with szMethod as the text. Add is allowed
    /// for the manager or administrator, and an empty method name is refused.
    /// </summary>
    public int AddConfigGradientMethodRecord(string szMethod , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXManager && !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      if (String.IsNullOrEmpty(szMethod)){
        szError = "Illegal Config Gradient Method Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.AddConfigGradientMethodRecord(szMethod , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigGradientMethodRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Delete is administrator-only and needs a non-negative nID and a non-empty szMethod.
    /// </summary>
    public int DeleteConfigGradientMethodRecord(int nID , string szMethod , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      if ((nID < 0) || String.IsNullOrEmpty(szMethod)){
        szError = "Illegal Config Gradient Method Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.DeleteConfigGradientMethodRecord(nID , szMethod , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigGradientMethodRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }

    /// <summary>
    /// Edit applies the same checks as delete. Like every other method here, it returns -1 and
    /// calls Dispose() if the proxy throws.
    /// </summary>
    public int EditConfigGradientMethodRecord(int nID , string szMethod , int nValue , ref string szError) {
      if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator){
        szError = "Illegal Access";
        return -1;
      }

      if ((nID < 0) || String.IsNullOrEmpty(szMethod)){
        szError = "Illegal Config Gradient Method Record";
        return -1;
      }

      int nResult = 0;

      try {
        nResult = mWebService.EditConfigGradientMethodRecord(nID , szMethod , nValue);
      }catch(Exception exception) {
        ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigGradientMethodRecord" , exception);
        szError = String.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString , productName , Environment.NewLine , exception.Message);
        Dispose();
        return -1;
      }
      return nResult;
    }
    #endregion
  }
}
