<%@ WebService Language="C#" Class="MrxWebServiceStandIn.MrxWebService" %>
