namespace VideoOS.Common.Proxy.Server.WCF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand", ConfigurationName="VideoOS.Common.Proxy.Server.WCF.IServerCommandService")]
    public interface IServerCommandService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVersionResponse")]
        int GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVersionResponse")]
        System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState);
        
        int EndGetVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetServerVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetServerVersionRe" +
            "sponse")]
        string GetServerVersion();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetServerVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetServerVersionRe" +
            "sponse")]
        System.IAsyncResult BeginGetServerVersion(System.AsyncCallback callback, object asyncState);
        
        string EndGetServerVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetProductInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetProductInfoResponse" +
            "")]
        VideoOS.Common.Proxy.Server.WCF.ProductInfo GetProductInfo();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetProductInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetProductInfoResponse" +
            "")]
        System.IAsyncResult BeginGetProductInfo(System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.ProductInfo EndGetProductInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSystemLicenseInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSystemLicenseInfoRespon" +
            "se")]
        VideoOS.Common.Proxy.Server.WCF.SystemLicenseInfo GetSystemLicenseInfo();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSystemLicenseInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSystemLicenseInfoRespon" +
            "se")]
        System.IAsyncResult BeginGetSystemLicenseInfo(System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.SystemLicenseInfo EndGetSystemLicenseInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSmartClientVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSmartClientVersio" +
            "nResponse")]
        VideoOS.Common.Proxy.Server.WCF.SmartClientVersion GetSmartClientVersion();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSmartClientVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetSmartClientVersio" +
            "nResponse")]
        System.IAsyncResult BeginGetSmartClientVersion(System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.SmartClientVersion EndGetSmartClientVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CheckSmartClientVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CheckSmartClientVersio" +
            "nResponse")]
        VideoOS.Common.Proxy.Server.WCF.SmartClientVersion CheckSmartClientVersion(int major, int minor, string revision);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CheckSmartClientVersion", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CheckSmartClientVersio" +
            "nResponse")]
        System.IAsyncResult BeginCheckSmartClientVersion(int major, int minor, string revision, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.SmartClientVersion EndCheckSmartClientVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/IsOnline", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/IsOnlineResponse" +
            "")]
        bool IsOnline();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/IsOnline", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/IsOnlineResponse" +
            "")]
        System.IAsyncResult BeginIsOnline(System.AsyncCallback callback, object asyncState);
        
        bool EndIsOnline(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Login", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/LoginResponse" +
            "")]
        VideoOS.Common.Proxy.Server.WCF.LoginInfo Login(System.Guid instanceId, string currentToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Login", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/LoginResponse" +
            "")]
        System.IAsyncResult BeginLogin(System.Guid instanceId, string currentToken, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.LoginInfo EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Logout", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/LogoutResponse" +
            "")]
        void Logout(System.Guid instanceId, string currentToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Logout", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/LogoutResponse" +
            "")]
        System.IAsyncResult BeginLogout(System.Guid instanceId, string currentToken, System.AsyncCallback callback, object asyncState);
        
        void EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Authorize", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AuthorizeResponse" +
            "")]
        string Authorize(string userDomainName, VideoOS.Common.Proxy.Server.WCF.AuthorizationActionType type);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/Authorize", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AuthorizeResponse" +
            "")]
        System.IAsyncResult BeginAuthorize(string userDomainName, VideoOS.Common.Proxy.Server.WCF.AuthorizationActionType type, System.AsyncCallback callback, object asyncState);
        
        string EndAuthorize(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetUserInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetUserInfoRespon" +
            "se")]
        VideoOS.Common.Proxy.Server.WCF.UserInfo GetUserInfo(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetUserInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetUserInfoRespon" +
            "se")]
        System.IAsyncResult BeginGetUserInfo(string token, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.UserInfo EndGetUserInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfiguration", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationR" +
            "esponse")]
        VideoOS.Common.Proxy.Server.WCF.ConfigurationInfo GetConfiguration(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfiguration", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationR" +
            "esponse")]
        System.IAsyncResult BeginGetConfiguration(string token, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.ConfigurationInfo EndGetConfiguration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationRecorders", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationRe" +
            "corders" +
            "Response")]
        VideoOS.Common.Proxy.Server.WCF.RecorderInfo[] GetConfigurationRecorders(string token, System.Guid[] recorderIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationRecorders", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationRe" +
            "corders" +
            "Response")]
        System.IAsyncResult BeginGetConfigurationRecorders(string token, System.Guid[] recorderIds, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.RecorderInfo[] EndGetConfigurationRecorders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationHardware", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationHa" +
            "rdwareResponse")]
        VideoOS.Common.Proxy.Server.WCF.HardwareInfo[] GetConfigurationHardware(string token, System.Guid[] hardwareIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationHardware", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetConfigurationHa" +
            "rdwareResponse")]
        System.IAsyncResult BeginGetConfigurationHardware(string token, System.Guid[] hardwareIds, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.HardwareInfo[] EndGetConfigurationHardware(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetDevicesDisabled", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetDevicesDisa" +
            "bledRe" +
            "sponse")]
        VideoOS.Common.Proxy.Server.WCF.DeviceDisabledInfo[] GetDevicesDisabled(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetDevicesDisabled", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetDevicesDisa" +
            "bledRe" +
            "sponse")]
        System.IAsyncResult BeginGetDevicesDisabled(string token, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.DeviceDisabledInfo[] EndGetDevicesDisabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVmoServicesList", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVmoServicesListRe" +
            "sponse")]
        System.Collections.DictionaryEntry[] GetVmoServicesList();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVmoServicesList", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetVmoServicesListRe" +
            "sponse")]
        System.IAsyncResult BeginGetVmoServicesList(System.AsyncCallback callback, object asyncState);
        
        System.Collections.DictionaryEntry[] EndGetVmoServicesList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroups", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupsRespo" +
            "nse")]
        VideoOS.Common.Proxy.Server.WCF.ViewGroupInfo[] GetViewGroups(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroups", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupsRespo" +
            "nse")]
        System.IAsyncResult BeginGetViewGroups(string token, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.ViewGroupInfo[] EndGetViewGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupData", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupDataRes" +
            "ponse")]
        VideoOS.Common.Proxy.Server.WCF.ViewGroupInternal GetViewGroupData(string token, System.Guid viewGroupId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupData", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetViewGroupDataRes" +
            "ponse")]
        System.IAsyncResult BeginGetViewGroupData(string token, System.Guid viewGroupId, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.ViewGroupInternal EndGetViewGroupData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetViewGroupData", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetViewGroupDataRe" +
            "sponse")]
        VideoOS.Common.Proxy.Server.WCF.SetViewGroupDataResultType SetViewGroupData(string token, System.Guid viewGroupId, VideoOS.Common.Proxy.Server.WCF.ViewGroupInternalData viewGroupdata);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetViewGroupData", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetViewGroupDataRe" +
            "sponse")]
        System.IAsyncResult BeginSetViewGroupData(string token, System.Guid viewGroupId, VideoOS.Common.Proxy.Server.WCF.ViewGroupInternalData viewGroupdata, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.SetViewGroupDataResultType EndSetViewGroupData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDataGlobal", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSetting" +
            "DataGl" +
            "obalResponse")]
        VideoOS.Common.Proxy.Server.WCF.CustomSettingInternal GetCustomSettingDataGlobal(string token, System.Guid customSettingId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDataGlobal", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSetting" +
            "DataGl" +
            "obalResponse")]
        System.IAsyncResult BeginGetCustomSettingDataGlobal(string token, System.Guid customSettingId, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.CustomSettingInternal EndGetCustomSettingDataGlobal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDataUser", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDa" +
            "taUse" +
            "rResponse")]
        VideoOS.Common.Proxy.Server.WCF.CustomSettingInternal GetCustomSettingDataUser(string token, System.Guid customSettingId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDataUser", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetCustomSettingDa" +
            "taUse" +
            "rResponse")]
        System.IAsyncResult BeginGetCustomSettingDataUser(string token, System.Guid customSettingId, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.CustomSettingInternal EndGetCustomSettingDataUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDataGlobal", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSetting" +
            "DataGl" +
            "obalResponse")]
        VideoOS.Common.Proxy.Server.WCF.SetCustomSettingResultType SetCustomSettingDataGlobal(string token, System.Guid customSettingId, VideoOS.Common.Proxy.Server.WCF.CustomSettingInternalData customSettingData, bool forceOverride);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDataGlobal", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSetting" +
            "DataGl" +
            "obalResponse")]
        System.IAsyncResult BeginSetCustomSettingDataGlobal(string token, System.Guid customSettingId, VideoOS.Common.Proxy.Server.WCF.CustomSettingInternalData customSettingData, bool forceOverride, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.SetCustomSettingResultType EndSetCustomSettingDataGlobal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDataUser", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDa" +
            "taUse" +
            "rResponse")]
        VideoOS.Common.Proxy.Server.WCF.SetCustomSettingResultType SetCustomSettingDataUser(string token, System.Guid customSettingId, VideoOS.Common.Proxy.Server.WCF.CustomSettingInternalData customSettingData, bool forceOverride);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDataUser", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/SetCustomSettingDa" +
            "taUse" +
            "rResponse")]
        System.IAsyncResult BeginSetCustomSettingDataUser(string token, System.Guid customSettingId, VideoOS.Common.Proxy.Server.WCF.CustomSettingInternalData customSettingData, bool forceOverride, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.SetCustomSettingResultType EndSetCustomSettingDataUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTrigger", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerResponse" +
            "")]
        void EventTrigger(string token, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTrigger", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerResponse" +
            "")]
        System.IAsyncResult BeginEventTrigger(string token, System.Guid eventId, System.AsyncCallback callback, object asyncState);
        
        void EndEventTrigger(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerWithMetadata" +
            "", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerWithMetadata" +
            "Response")]
        void EventTriggerWithMetadata(string token, System.Guid eventId, VideoOS.Common.Proxy.Server.WCF.KeyValue[] metadata);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerWithMetadata" +
            "", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/EventTriggerWithMetadata" +
            "Response")]
        System.IAsyncResult BeginEventTriggerWithMetadata(string token, System.Guid eventId, VideoOS.Common.Proxy.Server.WCF.KeyValue[] metadata, System.AsyncCallback callback, object asyncState);
        
        void EndEventTriggerWithMetadata(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AlertsGetAroundWithSpan" +
            "", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AlertsGetAroundWithSpan" +
            "Response")]
        VideoOS.Common.Proxy.Server.WCF.AlertOccurrence[] AlertsGetAroundWithSpan(string token, System.Guid[] alertIds, System.DateTime centerTime, VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeBefore, int maxCountBefore, VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeAfter, int maxCountAfter);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AlertsGetAroundWithSpan" +
            "", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/AlertsGetAroundWithSpan" +
            "Response")]
        System.IAsyncResult BeginAlertsGetAroundWithSpan(string token, System.Guid[] alertIds, System.DateTime centerTime, VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeBefore, int maxCountBefore, VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeAfter, int maxCountAfter, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.AlertOccurrence[] EndAlertsGetAroundWithSpan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MatrixMonitorActivateCam" +
            "era", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MatrixMonitorActivateCam" +
            "eraResponse")]
        void MatrixMonitorActivateCamera(string token, System.Guid matrixMonitorId, System.Guid deviceId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MatrixMonitorActivateCam" +
            "era", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MatrixMonitorActivateCam" +
            "eraResponse")]
        System.IAsyncResult BeginMatrixMonitorActivateCamera(string token, System.Guid matrixMonitorId, System.Guid deviceId, System.AsyncCallback callback, object asyncState);
        
        void EndMatrixMonitorActivateCamera(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryChanges", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryChangesRespons" +
            "e")]
        VideoOS.Common.Proxy.Server.WCF.Change[] QueryChanges(string token, System.DateTime changesFrom);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryChanges", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryChangesRespons" +
            "e")]
        System.IAsyncResult BeginQueryChanges(string token, System.DateTime changesFrom, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.Change[] EndQueryChanges(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryRecorderInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryRecorderInfoResp" +
            "onse")]
        VideoOS.Common.Proxy.Server.WCF.RecorderInfo QueryRecorderInfo(string token, System.Guid recorderId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryRecorderInfo", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/QueryRecorderInfoResp" +
            "onse")]
        System.IAsyncResult BeginQueryRecorderInfo(string token, System.Guid recorderId, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.RecorderInfo EndQueryRecorderInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetNewReference" +
            "", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetNewReference" +
            "Response")]
        VideoOS.Common.Proxy.Server.WCF.BookmarkReference BookmarkGetNewReference(string token, System.Guid deviceId, bool live);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetNewReference" +
            "", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetNewReference" +
            "Response")]
        System.IAsyncResult BeginBookmarkGetNewReference(string token, System.Guid deviceId, bool live, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.BookmarkReference EndBookmarkGetNewReference(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkCreate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkCreateRespon" +
            "se")]
        VideoOS.Common.Proxy.Server.WCF.Bookmark BookmarkCreate(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkCreate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkCreateRespon" +
            "se")]
        System.IAsyncResult BeginBookmarkCreate(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.Bookmark EndBookmarkCreate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkUpdate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkUpdateRespon" +
            "se")]
        VideoOS.Common.Proxy.Server.WCF.Bookmark BookmarkUpdate(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkUpdate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkUpdateRespon" +
            "se")]
        System.IAsyncResult BeginBookmarkUpdate(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.Bookmark EndBookmarkUpdate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkDelete", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkDeleteRespon" +
            "se")]
        void BookmarkDelete(string token, System.Guid bookmarkId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkDelete", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkDeleteRespon" +
            "se")]
        System.IAsyncResult BeginBookmarkDelete(string token, System.Guid bookmarkId, System.AsyncCallback callback, object asyncState);
        
        void EndBookmarkDelete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGet", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetResponse" +
            "")]
        VideoOS.Common.Proxy.Server.WCF.Bookmark BookmarkGet(string token, System.Guid bookmarkId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGet", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkGetResponse" +
            "")]
        System.IAsyncResult BeginBookmarkGet(string token, System.Guid bookmarkId, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.Bookmark EndBookmarkGet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchTime", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchTimeR" +
            "esponse")]
        VideoOS.Common.Proxy.Server.WCF.Bookmark[] BookmarkSearchTime(string token, System.DateTime time, VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit, int countLimit, VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchTime", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchTimeR" +
            "esponse")]
        System.IAsyncResult BeginBookmarkSearchTime(string token, System.DateTime time, VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit, int countLimit, VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.Bookmark[] EndBookmarkSearchTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchFromBook" +
            "mark", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchFromBook" +
            "markResponse")]
        VideoOS.Common.Proxy.Server.WCF.Bookmark[] BookmarkSearchFromBookmark(string token, System.Guid fromBookmarkId, VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit, int countLimit, VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchFromBook" +
            "mark", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/BookmarkSearchFromBook" +
            "markResponse")]
        System.IAsyncResult BeginBookmarkSearchFromBookmark(string token, System.Guid fromBookmarkId, VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit, int countLimit, VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.Bookmark[] EndBookmarkSearchFromBookmark(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetNewReferen" +
            "ce", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetNewReferen" +
            "ceResponse")]
        VideoOS.Common.Proxy.Server.WCF.MarkedDataReference MarkedDataGetNewReference(string token, System.Guid[] deviceId, bool live);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetNewReferen" +
            "ce", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetNewReferen" +
            "ceResponse")]
        System.IAsyncResult BeginMarkedDataGetNewReference(string token, System.Guid[] deviceId, bool live, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.MarkedDataReference EndMarkedDataGetNewReference(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataCreate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataCreateRe" +
            "sponse")]
        VideoOS.Common.Proxy.Server.WCF.MarkedDataResult MarkedDataCreate(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, VideoOS.Common.Proxy.Server.WCF.RetentionOption retentionOption);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataCreate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataCreateRe" +
            "sponse")]
        System.IAsyncResult BeginMarkedDataCreate(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, VideoOS.Common.Proxy.Server.WCF.RetentionOption retentionOption, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.MarkedDataResult EndMarkedDataCreate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataUpdate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataUpdateRe" +
            "sponse")]
        VideoOS.Common.Proxy.Server.WCF.MarkedDataResult MarkedDataUpdate(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, VideoOS.Common.Proxy.Server.WCF.RetentionOption retentionOption);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataUpdate", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataUpdateRe" +
            "sponse")]
        System.IAsyncResult BeginMarkedDataUpdate(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, VideoOS.Common.Proxy.Server.WCF.RetentionOption retentionOption, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.MarkedDataResult EndMarkedDataUpdate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataDelete", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataDeleteRe" +
            "sponse")]
        VideoOS.Common.Proxy.Server.WCF.MarkedDataResult[] MarkedDataDelete(string token, System.Guid[] markedDataIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataDelete", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataDeleteRe" +
            "sponse")]
        System.IAsyncResult BeginMarkedDataDelete(string token, System.Guid[] markedDataIds, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.MarkedDataResult[] EndMarkedDataDelete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGet", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetRespons" +
            "e")]
        VideoOS.Common.Proxy.Server.WCF.MarkedData MarkedDataGet(string token, System.Guid markedDataId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGet", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataGetRespons" +
            "e")]
        System.IAsyncResult BeginMarkedDataGet(string token, System.Guid markedDataId, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.MarkedData EndMarkedDataGet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataSearch", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataSearchRespo" +
            "nse")]
        VideoOS.Common.Proxy.Server.WCF.MarkedData[] MarkedDataSearch(string token, System.Guid[] deviceIds, string searchText, string[] users, System.DateTime createdFromTime, System.DateTime createdToTime, System.DateTime markedDataFromTime, System.DateTime markedDataToTime, System.DateTime tagTimeFromTime, System.DateTime tagTimeToTime, System.DateTime retentionExpireFrom, System.DateTime retentionExpireTo, int pageIndex, int pageSize, VideoOS.Common.Proxy.Server.WCF.SortOrderOption sortOrder, bool sortAscending);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataSearch", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/MarkedDataSearchRespo" +
            "nse")]
        System.IAsyncResult BeginMarkedDataSearch(string token, System.Guid[] deviceIds, string searchText, string[] users, System.DateTime createdFromTime, System.DateTime createdToTime, System.DateTime markedDataFromTime, System.DateTime markedDataToTime, System.DateTime tagTimeFromTime, System.DateTime tagTimeToTime, System.DateTime retentionExpireFrom, System.DateTime retentionExpireTo, int pageIndex, int pageSize, VideoOS.Common.Proxy.Server.WCF.SortOrderOption sortOrder, bool sortAscending, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.MarkedData[] EndMarkedDataSearch(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetClientProfile", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetClientProfileRe" +
            "sponse")]
        VideoOS.Common.Proxy.Server.WCF.ClientProfile GetClientProfile(string token, bool withSetting);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetClientProfile", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetClientProfileRe" +
            "sponse")]
        System.IAsyncResult BeginGetClientProfile(string token, bool withSetting, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.ClientProfile EndGetClientProfile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetPresets", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetPresetsRespons" +
            "e")]
        VideoOS.Common.Proxy.Server.WCF.PresetInfo[] GetPresets(string token, System.Guid deviceId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetPresets", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/GetPresetsRespons" +
            "e")]
        System.IAsyncResult BeginGetPresets(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState);
        
        VideoOS.Common.Proxy.Server.WCF.PresetInfo[] EndGetPresets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/DeletePreset", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/DeletePresetResp" +
            "onse")]
        void DeletePreset(string token, System.Guid id, System.Guid deviceId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/DeletePreset", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/DeletePresetResp" +
            "onse")]
        System.IAsyncResult BeginDeletePreset(string token, System.Guid id, System.Guid deviceId, System.AsyncCallback callback, object asyncState);
        
        void EndDeletePreset(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetName", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetNameRe" +
            "sponse")]
        void UpdatePresetName(string token, System.Guid id, System.Guid deviceId, string newName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetName", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetNameRe" +
            "sponse")]
        System.IAsyncResult BeginUpdatePresetName(string token, System.Guid id, System.Guid deviceId, string newName, System.AsyncCallback callback, object asyncState);
        
        void EndUpdatePresetName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetPosition", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetPosition" +
            "Response")]
        void UpdatePresetPosition(string token, System.Guid id, System.Guid deviceId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetPosition", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/UpdatePresetPosition" +
            "Response")]
        System.IAsyncResult BeginUpdatePresetPosition(string token, System.Guid id, System.Guid deviceId, System.AsyncCallback callback, object asyncState);
        
        void EndUpdatePresetPosition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CreatePreset", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CreatePresetResp" +
            "onse")]
        System.Guid CreatePreset(string token, System.Guid deviceId, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CreatePreset", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/CreatePresetResp" +
            "onse")]
        System.IAsyncResult BeginCreatePreset(string token, System.Guid deviceId, string name, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndCreatePreset(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/OrderPresets", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/OrderPresetsRespon" +
            "se")]
        void OrderPresets(string token, System.Guid deviceId, System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/OrderPresets", ReplyAction="http://videoos.net/2/XProtectCSServerCommand/IServerCommandService/OrderPresetsRespon" +
            "se")]
        System.IAsyncResult BeginOrderPresets(string token, System.Guid deviceId, System.Guid[] ids, System.AsyncCallback callback, object asyncState);
        
        void EndOrderPresets(System.IAsyncResult result);
    }
}
