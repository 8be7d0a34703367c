namespace VideoOS.Platform.SDK.Proxy.Server {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the management server's ServerCommandService.asmx, with the operations that
    /// the login server uses.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServerCommandServiceSoap", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ServerCommandService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback LoginOperationCompleted;

        private System.Threading.SendOrPostCallback BookmarkSearchTimeOperationCompleted;

        private System.Threading.SendOrPostCallback BookmarkSearchFromBookmarkOperationCompleted;

        /// <remarks/>
        public ServerCommandService() {
        }

        /// <remarks/>
        public event VideoOS.Platform.SDK.Interface.LoginCompletedEventHandler LoginCompleted;

        /// <remarks/>
        public event System.EventHandler<BookmarkSearchTimeCompletedEventArgs> BookmarkSearchTimeCompleted;

        /// <remarks/>
        public event System.EventHandler<BookmarkSearchFromBookmarkCompletedEventArgs> BookmarkSearchFromBookmarkCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/IsOnline", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsOnline() {
            object[] results = this.Invoke("IsOnline", new object[] {});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/Login", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginInfo Login(System.Guid instanceId, string currentToken) {
            object[] results = this.Invoke("Login", new object[] {instanceId, currentToken});
            return ((LoginInfo)(results[0]));
        }

        /// <remarks/>
        public void LoginAsync(System.Guid instanceId, string currentToken, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {instanceId, currentToken}, this.LoginOperationCompleted, userState);
        }

        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/Logout", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Logout(System.Guid instanceId, string currentToken) {
            this.Invoke("Logout", new object[] {instanceId, currentToken});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetConfiguration", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConfigurationInfo GetConfiguration(string token) {
            object[] results = this.Invoke("GetConfiguration", new object[] {token});
            return ((ConfigurationInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetProductInfo", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProductInfo GetProductInfo() {
            object[] results = this.Invoke("GetProductInfo", new object[] {});
            return ((ProductInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetSystemLicenseInfo", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SystemLicenseInfo GetSystemLicenseInfo() {
            object[] results = this.Invoke("GetSystemLicenseInfo", new object[] {});
            return ((SystemLicenseInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetVersion", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetVersion() {
            object[] results = this.Invoke("GetVersion", new object[] {});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetServerVersion", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetServerVersion() {
            object[] results = this.Invoke("GetServerVersion", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/QueryChanges", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Change[] QueryChanges(string token, System.DateTime changesFrom) {
            object[] results = this.Invoke("QueryChanges", new object[] {token, changesFrom});
            return ((Change[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/QueryRecorderInfo", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RecorderInfo QueryRecorderInfo(string token, System.Guid recorderId) {
            object[] results = this.Invoke("QueryRecorderInfo", new object[] {token, recorderId});
            return ((RecorderInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetConfigurationRecorders", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RecorderInfo[] GetConfigurationRecorders(string token, System.Guid[] recorderIds) {
            object[] results = this.Invoke("GetConfigurationRecorders", new object[] {token, recorderIds});
            return ((RecorderInfo[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetConfigurationHardware", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HardwareInfo[] GetConfigurationHardware(string token, System.Guid[] hardwareIds) {
            object[] results = this.Invoke("GetConfigurationHardware", new object[] {token, hardwareIds});
            return ((HardwareInfo[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/AlertsGetAroundWithSpan", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AlertOccurrence[] AlertsGetAroundWithSpan(string token, System.Guid[] alertTypeIds, System.DateTime time, TimeDuration timeBefore, int maxCountBefore, TimeDuration timeAfter, int maxCountAfter) {
            object[] results = this.Invoke("AlertsGetAroundWithSpan", new object[] {token, alertTypeIds, time, timeBefore, maxCountBefore, timeAfter, maxCountAfter});
            return ((AlertOccurrence[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/MatrixMonitorActivateCamera", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MatrixMonitorActivateCamera(string token, System.Guid matrixMonitorId, System.Guid cameraId) {
            this.Invoke("MatrixMonitorActivateCamera", new object[] {token, matrixMonitorId, cameraId});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/EventTrigger", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EventTrigger(string token, System.Guid eventId) {
            this.Invoke("EventTrigger", new object[] {token, eventId});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/EventTriggerWithMetadata", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EventTriggerWithMetadata(string token, System.Guid eventId, KeyValue[] metadata) {
            this.Invoke("EventTriggerWithMetadata", new object[] {token, eventId, metadata});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetCustomSettingDataGlobal", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CustomSetting GetCustomSettingDataGlobal(string token, System.Guid customSettingId) {
            object[] results = this.Invoke("GetCustomSettingDataGlobal", new object[] {token, customSettingId});
            return ((CustomSetting)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetCustomSettingDataUser", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CustomSetting GetCustomSettingDataUser(string token, System.Guid customSettingId) {
            object[] results = this.Invoke("GetCustomSettingDataUser", new object[] {token, customSettingId});
            return ((CustomSetting)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/SetCustomSettingDataGlobal", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetCustomSettingResultType SetCustomSettingDataGlobal(string token, System.Guid customSettingId, CustomSettingData customSettingData, bool forceWrite) {
            object[] results = this.Invoke("SetCustomSettingDataGlobal", new object[] {token, customSettingId, customSettingData, forceWrite});
            return ((SetCustomSettingResultType)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/SetCustomSettingDataUser", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetCustomSettingResultType SetCustomSettingDataUser(string token, System.Guid customSettingId, CustomSettingData customSettingData, bool forceWrite) {
            object[] results = this.Invoke("SetCustomSettingDataUser", new object[] {token, customSettingId, customSettingData, forceWrite});
            return ((SetCustomSettingResultType)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/BookmarkGetNewReference", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BookmarkReferenceInfo BookmarkGetNewReference(string token, System.Guid deviceId, bool live) {
            object[] results = this.Invoke("BookmarkGetNewReference", new object[] {token, deviceId, live});
            return ((BookmarkReferenceInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/BookmarkDelete", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void BookmarkDelete(string token, System.Guid bookmarkId) {
            this.Invoke("BookmarkDelete", new object[] {token, bookmarkId});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/BookmarkCreate", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BookmarkInfo BookmarkCreate(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description) {
            object[] results = this.Invoke("BookmarkCreate", new object[] {token, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description});
            return ((BookmarkInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/BookmarkSearchTime", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BookmarkInfo[] BookmarkSearchTime(string token, System.DateTime time, TimeDuration timeLimit, int countLimit, MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr) {
            object[] results = this.Invoke("BookmarkSearchTime", new object[] {token, time, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr});
            return ((BookmarkInfo[])(results[0]));
        }

        /// <remarks/>
        public void BookmarkSearchTimeAsync(string token, System.DateTime time, TimeDuration timeLimit, int countLimit, MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object userState) {
            if ((this.BookmarkSearchTimeOperationCompleted == null)) {
                this.BookmarkSearchTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBookmarkSearchTimeOperationCompleted);
            }
            this.InvokeAsync("BookmarkSearchTime", new object[] {token, time, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr}, this.BookmarkSearchTimeOperationCompleted, userState);
        }

        private void OnBookmarkSearchTimeOperationCompleted(object arg) {
            if ((this.BookmarkSearchTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BookmarkSearchTimeCompleted(this, new BookmarkSearchTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/BookmarkGet", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BookmarkInfo BookmarkGet(string token, System.Guid bookmarkId) {
            object[] results = this.Invoke("BookmarkGet", new object[] {token, bookmarkId});
            return ((BookmarkInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/BookmarkUpdate", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BookmarkInfo BookmarkUpdate(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description) {
            object[] results = this.Invoke("BookmarkUpdate", new object[] {token, bookmarkId, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description});
            return ((BookmarkInfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/BookmarkSearchFromBookmark", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BookmarkInfo[] BookmarkSearchFromBookmark(string token, System.Guid fromBookmarkId, TimeDuration timeLimit, int countLimit, MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr) {
            object[] results = this.Invoke("BookmarkSearchFromBookmark", new object[] {token, fromBookmarkId, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr});
            return ((BookmarkInfo[])(results[0]));
        }

        /// <remarks/>
        public void BookmarkSearchFromBookmarkAsync(string token, System.Guid fromBookmarkId, TimeDuration timeLimit, int countLimit, MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object userState) {
            if ((this.BookmarkSearchFromBookmarkOperationCompleted == null)) {
                this.BookmarkSearchFromBookmarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBookmarkSearchFromBookmarkOperationCompleted);
            }
            this.InvokeAsync("BookmarkSearchFromBookmark", new object[] {token, fromBookmarkId, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr}, this.BookmarkSearchFromBookmarkOperationCompleted, userState);
        }

        private void OnBookmarkSearchFromBookmarkOperationCompleted(object arg) {
            if ((this.BookmarkSearchFromBookmarkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BookmarkSearchFromBookmarkCompleted(this, new BookmarkSearchFromBookmarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetViewGroupData", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ViewGroup GetViewGroupData(string token, System.Guid viewGroupId) {
            object[] results = this.Invoke("GetViewGroupData", new object[] {token, viewGroupId});
            return ((ViewGroup)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetViewGroups", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ViewGroupInfo[] GetViewGroups(string token) {
            object[] results = this.Invoke("GetViewGroups", new object[] {token});
            return ((ViewGroupInfo[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetPresets", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PresetInfo[] GetPresets(string token, System.Guid deviceId) {
            object[] results = this.Invoke("GetPresets", new object[] {token, deviceId});
            return ((PresetInfo[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/DeletePreset", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePreset(string token, System.Guid presetId, System.Guid deviceId) {
            this.Invoke("DeletePreset", new object[] {token, presetId, deviceId});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/UpdatePresetName", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePresetName(string token, System.Guid presetId, System.Guid deviceId, string newName) {
            this.Invoke("UpdatePresetName", new object[] {token, presetId, deviceId, newName});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/UpdatePresetPosition", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePresetPosition(string token, System.Guid presetId, System.Guid deviceId) {
            this.Invoke("UpdatePresetPosition", new object[] {token, presetId, deviceId});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/CreatePreset", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid CreatePreset(string token, System.Guid deviceId, string name) {
            object[] results = this.Invoke("CreatePreset", new object[] {token, deviceId, name});
            return ((System.Guid)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/OrderPresets", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OrderPresets(string token, System.Guid deviceId, System.Guid[] presetIds) {
            this.Invoke("OrderPresets", new object[] {token, deviceId, presetIds});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSServerCommand/GetDevicesDisabled", RequestNamespace="http://videoos.net/2/XProtectCSServerCommand", ResponseNamespace="http://videoos.net/2/XProtectCSServerCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeviceDisabledInfo[] GetDevicesDisabled() {
            object[] results = this.Invoke("GetDevicesDisabled", new object[] {});
            return ((DeviceDisabledInfo[])(results[0]));
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BookmarkSearchTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, VideoOS.Platform.SDK.Interface.IBookmarkSearchTimeCompletedEventArgs {

        private object[] results;

        internal BookmarkSearchTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        VideoOS.Platform.SDK.Interface.IBookmark[] VideoOS.Platform.SDK.Interface.IBookmarkSearchTimeCompletedEventArgs.Result {
            get { return this.Result; }
        }

        /// <remarks/>
        public BookmarkInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BookmarkInfo[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BookmarkSearchFromBookmarkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, VideoOS.Platform.SDK.Interface.IBookmarkSearchFromBookmarkCompletedEventArgs {

        private object[] results;

        internal BookmarkSearchFromBookmarkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        VideoOS.Platform.SDK.Interface.IBookmark[] VideoOS.Platform.SDK.Interface.IBookmarkSearchFromBookmarkCompletedEventArgs.Result {
            get { return this.Result; }
        }

        /// <remarks/>
        public BookmarkInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BookmarkInfo[])(this.results[0]));
            }
        }
    }
}
