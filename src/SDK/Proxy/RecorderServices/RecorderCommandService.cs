namespace VideoOS.Platform.SDK.Proxy.RecorderServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using JPEGData = VideoOS.Platform.Data.JPEGData;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RecorderCommandServiceSoap", Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public class RecorderCommandService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZMoveAbsoluteOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZMoveRelativeOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZMoveHomeOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZMoveStartOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZMoveStopOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZCenterOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZRectangleOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZGetAbsolutePositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZExtendedManualSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZGetSessionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZReserveSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZReleaseSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZActivatePatrollingSchemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback PTZDeactivatePatrollingSchemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback PresetGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback PresetMoveToOperationCompleted;
        
        private System.Threading.SendOrPostCallback PresetSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback OutputActivateOperationCompleted;
        
        private System.Threading.SendOrPostCallback OutputDeactivateOperationCompleted;
        
        private System.Threading.SendOrPostCallback OutputTriggerOperationCompleted;
        
        private System.Threading.SendOrPostCallback OutputGetStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SequencesGetTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SequencesGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SequencesGetAroundOperationCompleted;
        
        private System.Threading.SendOrPostCallback SequencesGetAroundWithSpanOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRetentionTimeLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimeLineInformationGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmartSearchStartOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmartSearchCancelOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmartSearchGetStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmartSearchGetResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback ControlLiveStreamOperationCompleted;
        
        private System.Threading.SendOrPostCallback JPEGGetAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback JPEGGetAtOrBeforeOperationCompleted;
        
        private System.Threading.SendOrPostCallback JPEGGetAtOrAfterOperationCompleted;
        
        private System.Threading.SendOrPostCallback JPEGGetLiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback InputGetStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartRecordingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendDriverCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendDriverCommandWithResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback MulticastStartOperationCompleted;
        
        private System.Threading.SendOrPostCallback MulticastContinueOperationCompleted;
        
        private System.Threading.SendOrPostCallback MulticastStopOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsManualRecordingOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartManualRecordingOperationCompleted;
        
        private System.Threading.SendOrPostCallback StopManualRecordingOperationCompleted;
        
        /// <remarks/>
        public RecorderCommandService() {
            this.Url = "http://localhost:49233/RecorderCommandService.asmx";
        }
        
        /// <remarks/>
        public event GetVersionCompletedEventHandler GetVersionCompleted;
        
        /// <remarks/>
        public event PTZMoveAbsoluteCompletedEventHandler PTZMoveAbsoluteCompleted;
        
        /// <remarks/>
        public event PTZMoveRelativeCompletedEventHandler PTZMoveRelativeCompleted;
        
        /// <remarks/>
        public event PTZMoveHomeCompletedEventHandler PTZMoveHomeCompleted;
        
        /// <remarks/>
        public event PTZMoveStartCompletedEventHandler PTZMoveStartCompleted;
        
        /// <remarks/>
        public event PTZMoveStopCompletedEventHandler PTZMoveStopCompleted;
        
        /// <remarks/>
        public event PTZCenterCompletedEventHandler PTZCenterCompleted;
        
        /// <remarks/>
        public event PTZRectangleCompletedEventHandler PTZRectangleCompleted;
        
        /// <remarks/>
        public event PTZGetAbsolutePositionCompletedEventHandler PTZGetAbsolutePositionCompleted;
        
        /// <remarks/>
        public event PTZExtendedManualSessionCompletedEventHandler PTZExtendedManualSessionCompleted;
        
        /// <remarks/>
        public event PTZGetSessionInfoCompletedEventHandler PTZGetSessionInfoCompleted;
        
        /// <remarks/>
        public event PTZReserveSessionCompletedEventHandler PTZReserveSessionCompleted;
        
        /// <remarks/>
        public event PTZReleaseSessionCompletedEventHandler PTZReleaseSessionCompleted;
        
        /// <remarks/>
        public event PTZActivatePatrollingSchemaCompletedEventHandler PTZActivatePatrollingSchemaCompleted;
        
        /// <remarks/>
        public event PTZDeactivatePatrollingSchemaCompletedEventHandler PTZDeactivatePatrollingSchemaCompleted;
        
        /// <remarks/>
        public event PresetGetListCompletedEventHandler PresetGetListCompleted;
        
        /// <remarks/>
        public event PresetMoveToCompletedEventHandler PresetMoveToCompleted;
        
        /// <remarks/>
        public event PresetSetCompletedEventHandler PresetSetCompleted;
        
        /// <remarks/>
        public event OutputActivateCompletedEventHandler OutputActivateCompleted;
        
        /// <remarks/>
        public event OutputDeactivateCompletedEventHandler OutputDeactivateCompleted;
        
        /// <remarks/>
        public event OutputTriggerCompletedEventHandler OutputTriggerCompleted;
        
        /// <remarks/>
        public event OutputGetStateCompletedEventHandler OutputGetStateCompleted;
        
        /// <remarks/>
        public event SequencesGetTypesCompletedEventHandler SequencesGetTypesCompleted;
        
        /// <remarks/>
        public event SequencesGetCompletedEventHandler SequencesGetCompleted;
        
        /// <remarks/>
        public event SequencesGetAroundCompletedEventHandler SequencesGetAroundCompleted;
        
        /// <remarks/>
        public event SequencesGetAroundWithSpanCompletedEventHandler SequencesGetAroundWithSpanCompleted;
        
        /// <remarks/>
        public event GetRetentionTimeLimitCompletedEventHandler GetRetentionTimeLimitCompleted;
        
        /// <remarks/>
        public event TimeLineInformationGetCompletedEventHandler TimeLineInformationGetCompleted;
        
        /// <remarks/>
        public event SmartSearchStartCompletedEventHandler SmartSearchStartCompleted;
        
        /// <remarks/>
        public event SmartSearchCancelCompletedEventHandler SmartSearchCancelCompleted;
        
        /// <remarks/>
        public event SmartSearchGetStatusCompletedEventHandler SmartSearchGetStatusCompleted;
        
        /// <remarks/>
        public event SmartSearchGetResultCompletedEventHandler SmartSearchGetResultCompleted;
        
        /// <remarks/>
        public event ControlLiveStreamCompletedEventHandler ControlLiveStreamCompleted;
        
        /// <remarks/>
        public event JPEGGetAtCompletedEventHandler JPEGGetAtCompleted;
        
        /// <remarks/>
        public event JPEGGetAtOrBeforeCompletedEventHandler JPEGGetAtOrBeforeCompleted;
        
        /// <remarks/>
        public event JPEGGetAtOrAfterCompletedEventHandler JPEGGetAtOrAfterCompleted;
        
        /// <remarks/>
        public event JPEGGetLiveCompletedEventHandler JPEGGetLiveCompleted;
        
        /// <remarks/>
        public event InputGetStateCompletedEventHandler InputGetStateCompleted;
        
        /// <remarks/>
        public event StartRecordingCompletedEventHandler StartRecordingCompleted;
        
        /// <remarks/>
        public event SendDriverCommandCompletedEventHandler SendDriverCommandCompleted;
        
        /// <remarks/>
        public event SendDriverCommandWithResponseCompletedEventHandler SendDriverCommandWithResponseCompleted;
        
        /// <remarks/>
        public event MulticastStartCompletedEventHandler MulticastStartCompleted;
        
        /// <remarks/>
        public event MulticastContinueCompletedEventHandler MulticastContinueCompleted;
        
        /// <remarks/>
        public event MulticastStopCompletedEventHandler MulticastStopCompleted;
        
        /// <remarks/>
        public event IsManualRecordingCompletedEventHandler IsManualRecordingCompleted;
        
        /// <remarks/>
        public event StartManualRecordingCompletedEventHandler StartManualRecordingCompleted;
        
        /// <remarks/>
        public event StopManualRecordingCompletedEventHandler StopManualRecordingCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/GetVersion", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetVersion() {
            object[] results = this.Invoke("GetVersion", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetVersion", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetVersionAsync() {
            this.GetVersionAsync(null);
        }
        
        /// <remarks/>
        public void GetVersionAsync(object userState) {
            if ((this.GetVersionOperationCompleted == null)) {
                this.GetVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionOperationCompleted);
            }
            this.InvokeAsync("GetVersion", new object[0], this.GetVersionOperationCompleted, userState);
        }
        
        private void OnGetVersionOperationCompleted(object arg) {
            if ((this.GetVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVersionCompleted(this, new GetVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZMoveAbsolute", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZMoveAbsolute(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            this.Invoke("PTZMoveAbsolute", new object[] {
                        token,
                        deviceId,
                        ptzArgs});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZMoveAbsolute(string token, System.Guid deviceId, PTZArgs ptzArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZMoveAbsolute", new object[] {
                        token,
                        deviceId,
                        ptzArgs}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZMoveAbsolute(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZMoveAbsoluteAsync(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            this.PTZMoveAbsoluteAsync(token, deviceId, ptzArgs, null);
        }
        
        /// <remarks/>
        public void PTZMoveAbsoluteAsync(string token, System.Guid deviceId, PTZArgs ptzArgs, object userState) {
            if ((this.PTZMoveAbsoluteOperationCompleted == null)) {
                this.PTZMoveAbsoluteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZMoveAbsoluteOperationCompleted);
            }
            this.InvokeAsync("PTZMoveAbsolute", new object[] {
                        token,
                        deviceId,
                        ptzArgs}, this.PTZMoveAbsoluteOperationCompleted, userState);
        }
        
        private void OnPTZMoveAbsoluteOperationCompleted(object arg) {
            if ((this.PTZMoveAbsoluteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZMoveAbsoluteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZMoveRelative", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZMoveRelative(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            this.Invoke("PTZMoveRelative", new object[] {
                        token,
                        deviceId,
                        ptzArgs});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZMoveRelative(string token, System.Guid deviceId, PTZArgs ptzArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZMoveRelative", new object[] {
                        token,
                        deviceId,
                        ptzArgs}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZMoveRelative(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZMoveRelativeAsync(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            this.PTZMoveRelativeAsync(token, deviceId, ptzArgs, null);
        }
        
        /// <remarks/>
        public void PTZMoveRelativeAsync(string token, System.Guid deviceId, PTZArgs ptzArgs, object userState) {
            if ((this.PTZMoveRelativeOperationCompleted == null)) {
                this.PTZMoveRelativeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZMoveRelativeOperationCompleted);
            }
            this.InvokeAsync("PTZMoveRelative", new object[] {
                        token,
                        deviceId,
                        ptzArgs}, this.PTZMoveRelativeOperationCompleted, userState);
        }
        
        private void OnPTZMoveRelativeOperationCompleted(object arg) {
            if ((this.PTZMoveRelativeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZMoveRelativeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZMoveHome", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZMoveHome(string token, System.Guid deviceId) {
            this.Invoke("PTZMoveHome", new object[] {
                        token,
                        deviceId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZMoveHome(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZMoveHome", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZMoveHome(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZMoveHomeAsync(string token, System.Guid deviceId) {
            this.PTZMoveHomeAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void PTZMoveHomeAsync(string token, System.Guid deviceId, object userState) {
            if ((this.PTZMoveHomeOperationCompleted == null)) {
                this.PTZMoveHomeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZMoveHomeOperationCompleted);
            }
            this.InvokeAsync("PTZMoveHome", new object[] {
                        token,
                        deviceId}, this.PTZMoveHomeOperationCompleted, userState);
        }
        
        private void OnPTZMoveHomeOperationCompleted(object arg) {
            if ((this.PTZMoveHomeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZMoveHomeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZMoveStart", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZMoveStart(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            this.Invoke("PTZMoveStart", new object[] {
                        token,
                        deviceId,
                        ptzArgs});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZMoveStart(string token, System.Guid deviceId, PTZArgs ptzArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZMoveStart", new object[] {
                        token,
                        deviceId,
                        ptzArgs}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZMoveStart(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZMoveStartAsync(string token, System.Guid deviceId, PTZArgs ptzArgs) {
            this.PTZMoveStartAsync(token, deviceId, ptzArgs, null);
        }
        
        /// <remarks/>
        public void PTZMoveStartAsync(string token, System.Guid deviceId, PTZArgs ptzArgs, object userState) {
            if ((this.PTZMoveStartOperationCompleted == null)) {
                this.PTZMoveStartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZMoveStartOperationCompleted);
            }
            this.InvokeAsync("PTZMoveStart", new object[] {
                        token,
                        deviceId,
                        ptzArgs}, this.PTZMoveStartOperationCompleted, userState);
        }
        
        private void OnPTZMoveStartOperationCompleted(object arg) {
            if ((this.PTZMoveStartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZMoveStartCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZMoveStop", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZMoveStop(string token, System.Guid deviceId) {
            this.Invoke("PTZMoveStop", new object[] {
                        token,
                        deviceId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZMoveStop(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZMoveStop", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZMoveStop(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZMoveStopAsync(string token, System.Guid deviceId) {
            this.PTZMoveStopAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void PTZMoveStopAsync(string token, System.Guid deviceId, object userState) {
            if ((this.PTZMoveStopOperationCompleted == null)) {
                this.PTZMoveStopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZMoveStopOperationCompleted);
            }
            this.InvokeAsync("PTZMoveStop", new object[] {
                        token,
                        deviceId}, this.PTZMoveStopOperationCompleted, userState);
        }
        
        private void OnPTZMoveStopOperationCompleted(object arg) {
            if ((this.PTZMoveStopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZMoveStopCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZCenter", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZCenter(string token, System.Guid deviceId, double refWidth, double refHeight, double centerX, double centerY, double zoom) {
            this.Invoke("PTZCenter", new object[] {
                        token,
                        deviceId,
                        refWidth,
                        refHeight,
                        centerX,
                        centerY,
                        zoom});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZCenter(string token, System.Guid deviceId, double refWidth, double refHeight, double centerX, double centerY, double zoom, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZCenter", new object[] {
                        token,
                        deviceId,
                        refWidth,
                        refHeight,
                        centerX,
                        centerY,
                        zoom}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZCenter(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZCenterAsync(string token, System.Guid deviceId, double refWidth, double refHeight, double centerX, double centerY, double zoom) {
            this.PTZCenterAsync(token, deviceId, refWidth, refHeight, centerX, centerY, zoom, null);
        }
        
        /// <remarks/>
        public void PTZCenterAsync(string token, System.Guid deviceId, double refWidth, double refHeight, double centerX, double centerY, double zoom, object userState) {
            if ((this.PTZCenterOperationCompleted == null)) {
                this.PTZCenterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZCenterOperationCompleted);
            }
            this.InvokeAsync("PTZCenter", new object[] {
                        token,
                        deviceId,
                        refWidth,
                        refHeight,
                        centerX,
                        centerY,
                        zoom}, this.PTZCenterOperationCompleted, userState);
        }
        
        private void OnPTZCenterOperationCompleted(object arg) {
            if ((this.PTZCenterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZCenterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZRectangle", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZRectangle(string token, System.Guid deviceId, double refWidth, double refHeight, double left, double top, double bottom, double right) {
            this.Invoke("PTZRectangle", new object[] {
                        token,
                        deviceId,
                        refWidth,
                        refHeight,
                        left,
                        top,
                        bottom,
                        right});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZRectangle(string token, System.Guid deviceId, double refWidth, double refHeight, double left, double top, double bottom, double right, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZRectangle", new object[] {
                        token,
                        deviceId,
                        refWidth,
                        refHeight,
                        left,
                        top,
                        bottom,
                        right}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZRectangle(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZRectangleAsync(string token, System.Guid deviceId, double refWidth, double refHeight, double left, double top, double bottom, double right) {
            this.PTZRectangleAsync(token, deviceId, refWidth, refHeight, left, top, bottom, right, null);
        }
        
        /// <remarks/>
        public void PTZRectangleAsync(string token, System.Guid deviceId, double refWidth, double refHeight, double left, double top, double bottom, double right, object userState) {
            if ((this.PTZRectangleOperationCompleted == null)) {
                this.PTZRectangleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZRectangleOperationCompleted);
            }
            this.InvokeAsync("PTZRectangle", new object[] {
                        token,
                        deviceId,
                        refWidth,
                        refHeight,
                        left,
                        top,
                        bottom,
                        right}, this.PTZRectangleOperationCompleted, userState);
        }
        
        private void OnPTZRectangleOperationCompleted(object arg) {
            if ((this.PTZRectangleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZRectangleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZGetAbsolutePosition", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PTZArgs PTZGetAbsolutePosition(string token, System.Guid deviceId) {
            object[] results = this.Invoke("PTZGetAbsolutePosition", new object[] {
                        token,
                        deviceId});
            return ((PTZArgs)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZGetAbsolutePosition(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZGetAbsolutePosition", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public PTZArgs EndPTZGetAbsolutePosition(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PTZArgs)(results[0]));
        }
        
        /// <remarks/>
        public void PTZGetAbsolutePositionAsync(string token, System.Guid deviceId) {
            this.PTZGetAbsolutePositionAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void PTZGetAbsolutePositionAsync(string token, System.Guid deviceId, object userState) {
            if ((this.PTZGetAbsolutePositionOperationCompleted == null)) {
                this.PTZGetAbsolutePositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZGetAbsolutePositionOperationCompleted);
            }
            this.InvokeAsync("PTZGetAbsolutePosition", new object[] {
                        token,
                        deviceId}, this.PTZGetAbsolutePositionOperationCompleted, userState);
        }
        
        private void OnPTZGetAbsolutePositionOperationCompleted(object arg) {
            if ((this.PTZGetAbsolutePositionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZGetAbsolutePositionCompleted(this, new PTZGetAbsolutePositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZExtendedManualSession", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZExtendedManualSession(string token, System.Guid deviceId) {
            this.Invoke("PTZExtendedManualSession", new object[] {
                        token,
                        deviceId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZExtendedManualSession(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZExtendedManualSession", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZExtendedManualSession(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZExtendedManualSessionAsync(string token, System.Guid deviceId) {
            this.PTZExtendedManualSessionAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void PTZExtendedManualSessionAsync(string token, System.Guid deviceId, object userState) {
            if ((this.PTZExtendedManualSessionOperationCompleted == null)) {
                this.PTZExtendedManualSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZExtendedManualSessionOperationCompleted);
            }
            this.InvokeAsync("PTZExtendedManualSession", new object[] {
                        token,
                        deviceId}, this.PTZExtendedManualSessionOperationCompleted, userState);
        }
        
        private void OnPTZExtendedManualSessionOperationCompleted(object arg) {
            if ((this.PTZExtendedManualSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZExtendedManualSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZGetSessionInfo", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PtzSessionInfo PTZGetSessionInfo(string token, System.Guid deviceId) {
            object[] results = this.Invoke("PTZGetSessionInfo", new object[] {
                        token,
                        deviceId});
            return ((PtzSessionInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZGetSessionInfo(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZGetSessionInfo", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public PtzSessionInfo EndPTZGetSessionInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PtzSessionInfo)(results[0]));
        }
        
        /// <remarks/>
        public void PTZGetSessionInfoAsync(string token, System.Guid deviceId) {
            this.PTZGetSessionInfoAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void PTZGetSessionInfoAsync(string token, System.Guid deviceId, object userState) {
            if ((this.PTZGetSessionInfoOperationCompleted == null)) {
                this.PTZGetSessionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZGetSessionInfoOperationCompleted);
            }
            this.InvokeAsync("PTZGetSessionInfo", new object[] {
                        token,
                        deviceId}, this.PTZGetSessionInfoOperationCompleted, userState);
        }
        
        private void OnPTZGetSessionInfoOperationCompleted(object arg) {
            if ((this.PTZGetSessionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZGetSessionInfoCompleted(this, new PTZGetSessionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZReserveSession", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZReserveSession(string token, System.Guid deviceId) {
            this.Invoke("PTZReserveSession", new object[] {
                        token,
                        deviceId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZReserveSession(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZReserveSession", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZReserveSession(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZReserveSessionAsync(string token, System.Guid deviceId) {
            this.PTZReserveSessionAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void PTZReserveSessionAsync(string token, System.Guid deviceId, object userState) {
            if ((this.PTZReserveSessionOperationCompleted == null)) {
                this.PTZReserveSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZReserveSessionOperationCompleted);
            }
            this.InvokeAsync("PTZReserveSession", new object[] {
                        token,
                        deviceId}, this.PTZReserveSessionOperationCompleted, userState);
        }
        
        private void OnPTZReserveSessionOperationCompleted(object arg) {
            if ((this.PTZReserveSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZReserveSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZReleaseSession", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZReleaseSession(string token, System.Guid deviceId) {
            this.Invoke("PTZReleaseSession", new object[] {
                        token,
                        deviceId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZReleaseSession(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZReleaseSession", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZReleaseSession(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZReleaseSessionAsync(string token, System.Guid deviceId) {
            this.PTZReleaseSessionAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void PTZReleaseSessionAsync(string token, System.Guid deviceId, object userState) {
            if ((this.PTZReleaseSessionOperationCompleted == null)) {
                this.PTZReleaseSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZReleaseSessionOperationCompleted);
            }
            this.InvokeAsync("PTZReleaseSession", new object[] {
                        token,
                        deviceId}, this.PTZReleaseSessionOperationCompleted, userState);
        }
        
        private void OnPTZReleaseSessionOperationCompleted(object arg) {
            if ((this.PTZReleaseSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZReleaseSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZActivatePatrollingSchema", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZActivatePatrollingSchema(string token, System.Guid deviceId, System.Guid patrollingSchemaId) {
            this.Invoke("PTZActivatePatrollingSchema", new object[] {
                        token,
                        deviceId,
                        patrollingSchemaId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZActivatePatrollingSchema(string token, System.Guid deviceId, System.Guid patrollingSchemaId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZActivatePatrollingSchema", new object[] {
                        token,
                        deviceId,
                        patrollingSchemaId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZActivatePatrollingSchema(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZActivatePatrollingSchemaAsync(string token, System.Guid deviceId, System.Guid patrollingSchemaId) {
            this.PTZActivatePatrollingSchemaAsync(token, deviceId, patrollingSchemaId, null);
        }
        
        /// <remarks/>
        public void PTZActivatePatrollingSchemaAsync(string token, System.Guid deviceId, System.Guid patrollingSchemaId, object userState) {
            if ((this.PTZActivatePatrollingSchemaOperationCompleted == null)) {
                this.PTZActivatePatrollingSchemaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZActivatePatrollingSchemaOperationCompleted);
            }
            this.InvokeAsync("PTZActivatePatrollingSchema", new object[] {
                        token,
                        deviceId,
                        patrollingSchemaId}, this.PTZActivatePatrollingSchemaOperationCompleted, userState);
        }
        
        private void OnPTZActivatePatrollingSchemaOperationCompleted(object arg) {
            if ((this.PTZActivatePatrollingSchemaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZActivatePatrollingSchemaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PTZDeactivatePatrollingSchema", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PTZDeactivatePatrollingSchema(string token, System.Guid deviceId, System.Guid patrollingSchemaId) {
            this.Invoke("PTZDeactivatePatrollingSchema", new object[] {
                        token,
                        deviceId,
                        patrollingSchemaId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPTZDeactivatePatrollingSchema(string token, System.Guid deviceId, System.Guid patrollingSchemaId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PTZDeactivatePatrollingSchema", new object[] {
                        token,
                        deviceId,
                        patrollingSchemaId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPTZDeactivatePatrollingSchema(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PTZDeactivatePatrollingSchemaAsync(string token, System.Guid deviceId, System.Guid patrollingSchemaId) {
            this.PTZDeactivatePatrollingSchemaAsync(token, deviceId, patrollingSchemaId, null);
        }
        
        /// <remarks/>
        public void PTZDeactivatePatrollingSchemaAsync(string token, System.Guid deviceId, System.Guid patrollingSchemaId, object userState) {
            if ((this.PTZDeactivatePatrollingSchemaOperationCompleted == null)) {
                this.PTZDeactivatePatrollingSchemaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTZDeactivatePatrollingSchemaOperationCompleted);
            }
            this.InvokeAsync("PTZDeactivatePatrollingSchema", new object[] {
                        token,
                        deviceId,
                        patrollingSchemaId}, this.PTZDeactivatePatrollingSchemaOperationCompleted, userState);
        }
        
        private void OnPTZDeactivatePatrollingSchemaOperationCompleted(object arg) {
            if ((this.PTZDeactivatePatrollingSchemaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTZDeactivatePatrollingSchemaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PresetGetList", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] PresetGetList(string token, System.Guid deviceId) {
            object[] results = this.Invoke("PresetGetList", new object[] {
                        token,
                        deviceId});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPresetGetList(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PresetGetList", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndPresetGetList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void PresetGetListAsync(string token, System.Guid deviceId) {
            this.PresetGetListAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void PresetGetListAsync(string token, System.Guid deviceId, object userState) {
            if ((this.PresetGetListOperationCompleted == null)) {
                this.PresetGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPresetGetListOperationCompleted);
            }
            this.InvokeAsync("PresetGetList", new object[] {
                        token,
                        deviceId}, this.PresetGetListOperationCompleted, userState);
        }
        
        private void OnPresetGetListOperationCompleted(object arg) {
            if ((this.PresetGetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PresetGetListCompleted(this, new PresetGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PresetMoveTo", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PresetMoveTo(string token, System.Guid deviceId, string presetName) {
            this.Invoke("PresetMoveTo", new object[] {
                        token,
                        deviceId,
                        presetName});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPresetMoveTo(string token, System.Guid deviceId, string presetName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PresetMoveTo", new object[] {
                        token,
                        deviceId,
                        presetName}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPresetMoveTo(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PresetMoveToAsync(string token, System.Guid deviceId, string presetName) {
            this.PresetMoveToAsync(token, deviceId, presetName, null);
        }
        
        /// <remarks/>
        public void PresetMoveToAsync(string token, System.Guid deviceId, string presetName, object userState) {
            if ((this.PresetMoveToOperationCompleted == null)) {
                this.PresetMoveToOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPresetMoveToOperationCompleted);
            }
            this.InvokeAsync("PresetMoveTo", new object[] {
                        token,
                        deviceId,
                        presetName}, this.PresetMoveToOperationCompleted, userState);
        }
        
        private void OnPresetMoveToOperationCompleted(object arg) {
            if ((this.PresetMoveToCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PresetMoveToCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/PresetSet", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PresetSet(string token, System.Guid deviceId, string presetName) {
            this.Invoke("PresetSet", new object[] {
                        token,
                        deviceId,
                        presetName});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPresetSet(string token, System.Guid deviceId, string presetName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PresetSet", new object[] {
                        token,
                        deviceId,
                        presetName}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPresetSet(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PresetSetAsync(string token, System.Guid deviceId, string presetName) {
            this.PresetSetAsync(token, deviceId, presetName, null);
        }
        
        /// <remarks/>
        public void PresetSetAsync(string token, System.Guid deviceId, string presetName, object userState) {
            if ((this.PresetSetOperationCompleted == null)) {
                this.PresetSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPresetSetOperationCompleted);
            }
            this.InvokeAsync("PresetSet", new object[] {
                        token,
                        deviceId,
                        presetName}, this.PresetSetOperationCompleted, userState);
        }
        
        private void OnPresetSetOperationCompleted(object arg) {
            if ((this.PresetSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PresetSetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/OutputActivate", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OutputActivate(string token, System.Guid deviceId) {
            this.Invoke("OutputActivate", new object[] {
                        token,
                        deviceId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOutputActivate(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OutputActivate", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndOutputActivate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void OutputActivateAsync(string token, System.Guid deviceId) {
            this.OutputActivateAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void OutputActivateAsync(string token, System.Guid deviceId, object userState) {
            if ((this.OutputActivateOperationCompleted == null)) {
                this.OutputActivateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOutputActivateOperationCompleted);
            }
            this.InvokeAsync("OutputActivate", new object[] {
                        token,
                        deviceId}, this.OutputActivateOperationCompleted, userState);
        }
        
        private void OnOutputActivateOperationCompleted(object arg) {
            if ((this.OutputActivateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OutputActivateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/OutputDeactivate", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OutputDeactivate(string token, System.Guid deviceId) {
            this.Invoke("OutputDeactivate", new object[] {
                        token,
                        deviceId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOutputDeactivate(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OutputDeactivate", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndOutputDeactivate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void OutputDeactivateAsync(string token, System.Guid deviceId) {
            this.OutputDeactivateAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void OutputDeactivateAsync(string token, System.Guid deviceId, object userState) {
            if ((this.OutputDeactivateOperationCompleted == null)) {
                this.OutputDeactivateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOutputDeactivateOperationCompleted);
            }
            this.InvokeAsync("OutputDeactivate", new object[] {
                        token,
                        deviceId}, this.OutputDeactivateOperationCompleted, userState);
        }
        
        private void OnOutputDeactivateOperationCompleted(object arg) {
            if ((this.OutputDeactivateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OutputDeactivateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/OutputTrigger", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OutputTrigger(string token, System.Guid deviceId, TimeDuration duration) {
            this.Invoke("OutputTrigger", new object[] {
                        token,
                        deviceId,
                        duration});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOutputTrigger(string token, System.Guid deviceId, TimeDuration duration, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OutputTrigger", new object[] {
                        token,
                        deviceId,
                        duration}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndOutputTrigger(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void OutputTriggerAsync(string token, System.Guid deviceId, TimeDuration duration) {
            this.OutputTriggerAsync(token, deviceId, duration, null);
        }
        
        /// <remarks/>
        public void OutputTriggerAsync(string token, System.Guid deviceId, TimeDuration duration, object userState) {
            if ((this.OutputTriggerOperationCompleted == null)) {
                this.OutputTriggerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOutputTriggerOperationCompleted);
            }
            this.InvokeAsync("OutputTrigger", new object[] {
                        token,
                        deviceId,
                        duration}, this.OutputTriggerOperationCompleted, userState);
        }
        
        private void OnOutputTriggerOperationCompleted(object arg) {
            if ((this.OutputTriggerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OutputTriggerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/OutputGetState", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IOState OutputGetState(string token, System.Guid deviceId) {
            object[] results = this.Invoke("OutputGetState", new object[] {
                        token,
                        deviceId});
            return ((IOState)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOutputGetState(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OutputGetState", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public IOState EndOutputGetState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IOState)(results[0]));
        }
        
        /// <remarks/>
        public void OutputGetStateAsync(string token, System.Guid deviceId) {
            this.OutputGetStateAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void OutputGetStateAsync(string token, System.Guid deviceId, object userState) {
            if ((this.OutputGetStateOperationCompleted == null)) {
                this.OutputGetStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOutputGetStateOperationCompleted);
            }
            this.InvokeAsync("OutputGetState", new object[] {
                        token,
                        deviceId}, this.OutputGetStateOperationCompleted, userState);
        }
        
        private void OnOutputGetStateOperationCompleted(object arg) {
            if ((this.OutputGetStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OutputGetStateCompleted(this, new OutputGetStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SequencesGetTypes", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SequenceType[] SequencesGetTypes(string token, System.Guid deviceId) {
            object[] results = this.Invoke("SequencesGetTypes", new object[] {
                        token,
                        deviceId});
            return ((SequenceType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSequencesGetTypes(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SequencesGetTypes", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public SequenceType[] EndSequencesGetTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SequenceType[])(results[0]));
        }
        
        /// <remarks/>
        public void SequencesGetTypesAsync(string token, System.Guid deviceId) {
            this.SequencesGetTypesAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void SequencesGetTypesAsync(string token, System.Guid deviceId, object userState) {
            if ((this.SequencesGetTypesOperationCompleted == null)) {
                this.SequencesGetTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSequencesGetTypesOperationCompleted);
            }
            this.InvokeAsync("SequencesGetTypes", new object[] {
                        token,
                        deviceId}, this.SequencesGetTypesOperationCompleted, userState);
        }
        
        private void OnSequencesGetTypesOperationCompleted(object arg) {
            if ((this.SequencesGetTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SequencesGetTypesCompleted(this, new SequencesGetTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SequencesGet", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SequenceEntry[] SequencesGet(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime minTime, System.DateTime maxTime, int maxCount) {
            object[] results = this.Invoke("SequencesGet", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        minTime,
                        maxTime,
                        maxCount});
            return ((SequenceEntry[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSequencesGet(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime minTime, System.DateTime maxTime, int maxCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SequencesGet", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        minTime,
                        maxTime,
                        maxCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public SequenceEntry[] EndSequencesGet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SequenceEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void SequencesGetAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime minTime, System.DateTime maxTime, int maxCount) {
            this.SequencesGetAsync(token, deviceId, sequenceType, minTime, maxTime, maxCount, null);
        }
        
        /// <remarks/>
        public void SequencesGetAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime minTime, System.DateTime maxTime, int maxCount, object userState) {
            if ((this.SequencesGetOperationCompleted == null)) {
                this.SequencesGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSequencesGetOperationCompleted);
            }
            this.InvokeAsync("SequencesGet", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        minTime,
                        maxTime,
                        maxCount}, this.SequencesGetOperationCompleted, userState);
        }
        
        private void OnSequencesGetOperationCompleted(object arg) {
            if ((this.SequencesGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SequencesGetCompleted(this, new SequencesGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SequencesGetAround", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SequenceEntry[] SequencesGetAround(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, int maxCountBefore, int maxCountAfter) {
            object[] results = this.Invoke("SequencesGetAround", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        centerTime,
                        maxCountBefore,
                        maxCountAfter});
            return ((SequenceEntry[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSequencesGetAround(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, int maxCountBefore, int maxCountAfter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SequencesGetAround", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        centerTime,
                        maxCountBefore,
                        maxCountAfter}, callback, asyncState);
        }
        
        /// <remarks/>
        public SequenceEntry[] EndSequencesGetAround(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SequenceEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void SequencesGetAroundAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, int maxCountBefore, int maxCountAfter) {
            this.SequencesGetAroundAsync(token, deviceId, sequenceType, centerTime, maxCountBefore, maxCountAfter, null);
        }
        
        /// <remarks/>
        public void SequencesGetAroundAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, int maxCountBefore, int maxCountAfter, object userState) {
            if ((this.SequencesGetAroundOperationCompleted == null)) {
                this.SequencesGetAroundOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSequencesGetAroundOperationCompleted);
            }
            this.InvokeAsync("SequencesGetAround", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        centerTime,
                        maxCountBefore,
                        maxCountAfter}, this.SequencesGetAroundOperationCompleted, userState);
        }
        
        private void OnSequencesGetAroundOperationCompleted(object arg) {
            if ((this.SequencesGetAroundCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SequencesGetAroundCompleted(this, new SequencesGetAroundCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SequencesGetAroundWithSpan", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SequenceEntry[] SequencesGetAroundWithSpan(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter) {
            object[] results = this.Invoke("SequencesGetAroundWithSpan", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        centerTime,
                        maxTimeBefore,
                        maxCountBefore,
                        maxTimeAfter,
                        maxCountAfter});
            return ((SequenceEntry[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSequencesGetAroundWithSpan(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SequencesGetAroundWithSpan", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        centerTime,
                        maxTimeBefore,
                        maxCountBefore,
                        maxTimeAfter,
                        maxCountAfter}, callback, asyncState);
        }
        
        /// <remarks/>
        public SequenceEntry[] EndSequencesGetAroundWithSpan(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SequenceEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void SequencesGetAroundWithSpanAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter) {
            this.SequencesGetAroundWithSpanAsync(token, deviceId, sequenceType, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, null);
        }
        
        /// <remarks/>
        public void SequencesGetAroundWithSpanAsync(string token, System.Guid deviceId, System.Guid sequenceType, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter, object userState) {
            if ((this.SequencesGetAroundWithSpanOperationCompleted == null)) {
                this.SequencesGetAroundWithSpanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSequencesGetAroundWithSpanOperationCompleted);
            }
            this.InvokeAsync("SequencesGetAroundWithSpan", new object[] {
                        token,
                        deviceId,
                        sequenceType,
                        centerTime,
                        maxTimeBefore,
                        maxCountBefore,
                        maxTimeAfter,
                        maxCountAfter}, this.SequencesGetAroundWithSpanOperationCompleted, userState);
        }
        
        private void OnSequencesGetAroundWithSpanOperationCompleted(object arg) {
            if ((this.SequencesGetAroundWithSpanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SequencesGetAroundWithSpanCompleted(this, new SequencesGetAroundWithSpanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/GetRetentionTimeLimit", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetRetentionTimeLimit(string token, System.Guid deviceId) {
            object[] results = this.Invoke("GetRetentionTimeLimit", new object[] {
                        token,
                        deviceId});
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRetentionTimeLimit(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRetentionTimeLimit", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.DateTime EndGetRetentionTimeLimit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void GetRetentionTimeLimitAsync(string token, System.Guid deviceId) {
            this.GetRetentionTimeLimitAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void GetRetentionTimeLimitAsync(string token, System.Guid deviceId, object userState) {
            if ((this.GetRetentionTimeLimitOperationCompleted == null)) {
                this.GetRetentionTimeLimitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetentionTimeLimitOperationCompleted);
            }
            this.InvokeAsync("GetRetentionTimeLimit", new object[] {
                        token,
                        deviceId}, this.GetRetentionTimeLimitOperationCompleted, userState);
        }
        
        private void OnGetRetentionTimeLimitOperationCompleted(object arg) {
            if ((this.GetRetentionTimeLimitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRetentionTimeLimitCompleted(this, new GetRetentionTimeLimitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/TimeLineInformationGet", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TimeLineInformationData[] TimeLineInformationGet(string token, System.Guid deviceId, System.Guid[] timeLineInformationTypes, System.DateTime timeLineInformationBeginTime, TimeDuration timeLineInformationInterval, int timeLineInformationCount) {
            object[] results = this.Invoke("TimeLineInformationGet", new object[] {
                        token,
                        deviceId,
                        timeLineInformationTypes,
                        timeLineInformationBeginTime,
                        timeLineInformationInterval,
                        timeLineInformationCount});
            return ((TimeLineInformationData[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTimeLineInformationGet(string token, System.Guid deviceId, System.Guid[] timeLineInformationTypes, System.DateTime timeLineInformationBeginTime, TimeDuration timeLineInformationInterval, int timeLineInformationCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TimeLineInformationGet", new object[] {
                        token,
                        deviceId,
                        timeLineInformationTypes,
                        timeLineInformationBeginTime,
                        timeLineInformationInterval,
                        timeLineInformationCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public TimeLineInformationData[] EndTimeLineInformationGet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TimeLineInformationData[])(results[0]));
        }
        
        /// <remarks/>
        public void TimeLineInformationGetAsync(string token, System.Guid deviceId, System.Guid[] timeLineInformationTypes, System.DateTime timeLineInformationBeginTime, TimeDuration timeLineInformationInterval, int timeLineInformationCount) {
            this.TimeLineInformationGetAsync(token, deviceId, timeLineInformationTypes, timeLineInformationBeginTime, timeLineInformationInterval, timeLineInformationCount, null);
        }
        
        /// <remarks/>
        public void TimeLineInformationGetAsync(string token, System.Guid deviceId, System.Guid[] timeLineInformationTypes, System.DateTime timeLineInformationBeginTime, TimeDuration timeLineInformationInterval, int timeLineInformationCount, object userState) {
            if ((this.TimeLineInformationGetOperationCompleted == null)) {
                this.TimeLineInformationGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimeLineInformationGetOperationCompleted);
            }
            this.InvokeAsync("TimeLineInformationGet", new object[] {
                        token,
                        deviceId,
                        timeLineInformationTypes,
                        timeLineInformationBeginTime,
                        timeLineInformationInterval,
                        timeLineInformationCount}, this.TimeLineInformationGetOperationCompleted, userState);
        }
        
        private void OnTimeLineInformationGetOperationCompleted(object arg) {
            if ((this.TimeLineInformationGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimeLineInformationGetCompleted(this, new TimeLineInformationGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SmartSearchStart", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SmartSearchStart(string token, System.Guid deviceId, System.DateTime searchBeginTime, System.DateTime searchEndTime, int sensitivity, TimeDuration searchInterval, ImageMask searchMask, bool ignoreInitialMotion, Size resultMotionMaskSize) {
            object[] results = this.Invoke("SmartSearchStart", new object[] {
                        token,
                        deviceId,
                        searchBeginTime,
                        searchEndTime,
                        sensitivity,
                        searchInterval,
                        searchMask,
                        ignoreInitialMotion,
                        resultMotionMaskSize});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSmartSearchStart(string token, System.Guid deviceId, System.DateTime searchBeginTime, System.DateTime searchEndTime, int sensitivity, TimeDuration searchInterval, ImageMask searchMask, bool ignoreInitialMotion, Size resultMotionMaskSize, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SmartSearchStart", new object[] {
                        token,
                        deviceId,
                        searchBeginTime,
                        searchEndTime,
                        sensitivity,
                        searchInterval,
                        searchMask,
                        ignoreInitialMotion,
                        resultMotionMaskSize}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Guid EndSmartSearchStart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void SmartSearchStartAsync(string token, System.Guid deviceId, System.DateTime searchBeginTime, System.DateTime searchEndTime, int sensitivity, TimeDuration searchInterval, ImageMask searchMask, bool ignoreInitialMotion, Size resultMotionMaskSize) {
            this.SmartSearchStartAsync(token, deviceId, searchBeginTime, searchEndTime, sensitivity, searchInterval, searchMask, ignoreInitialMotion, resultMotionMaskSize, null);
        }
        
        /// <remarks/>
        public void SmartSearchStartAsync(string token, System.Guid deviceId, System.DateTime searchBeginTime, System.DateTime searchEndTime, int sensitivity, TimeDuration searchInterval, ImageMask searchMask, bool ignoreInitialMotion, Size resultMotionMaskSize, object userState) {
            if ((this.SmartSearchStartOperationCompleted == null)) {
                this.SmartSearchStartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSmartSearchStartOperationCompleted);
            }
            this.InvokeAsync("SmartSearchStart", new object[] {
                        token,
                        deviceId,
                        searchBeginTime,
                        searchEndTime,
                        sensitivity,
                        searchInterval,
                        searchMask,
                        ignoreInitialMotion,
                        resultMotionMaskSize}, this.SmartSearchStartOperationCompleted, userState);
        }
        
        private void OnSmartSearchStartOperationCompleted(object arg) {
            if ((this.SmartSearchStartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SmartSearchStartCompleted(this, new SmartSearchStartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SmartSearchCancel", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SmartSearchCancel(string token, System.Guid smartSearchId) {
            this.Invoke("SmartSearchCancel", new object[] {
                        token,
                        smartSearchId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSmartSearchCancel(string token, System.Guid smartSearchId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SmartSearchCancel", new object[] {
                        token,
                        smartSearchId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSmartSearchCancel(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SmartSearchCancelAsync(string token, System.Guid smartSearchId) {
            this.SmartSearchCancelAsync(token, smartSearchId, null);
        }
        
        /// <remarks/>
        public void SmartSearchCancelAsync(string token, System.Guid smartSearchId, object userState) {
            if ((this.SmartSearchCancelOperationCompleted == null)) {
                this.SmartSearchCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSmartSearchCancelOperationCompleted);
            }
            this.InvokeAsync("SmartSearchCancel", new object[] {
                        token,
                        smartSearchId}, this.SmartSearchCancelOperationCompleted, userState);
        }
        
        private void OnSmartSearchCancelOperationCompleted(object arg) {
            if ((this.SmartSearchCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SmartSearchCancelCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SmartSearchGetStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SmartSearchStatus SmartSearchGetStatus(string token, System.Guid smartSearchId) {
            object[] results = this.Invoke("SmartSearchGetStatus", new object[] {
                        token,
                        smartSearchId});
            return ((SmartSearchStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSmartSearchGetStatus(string token, System.Guid smartSearchId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SmartSearchGetStatus", new object[] {
                        token,
                        smartSearchId}, callback, asyncState);
        }
        
        /// <remarks/>
        public SmartSearchStatus EndSmartSearchGetStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SmartSearchStatus)(results[0]));
        }
        
        /// <remarks/>
        public void SmartSearchGetStatusAsync(string token, System.Guid smartSearchId) {
            this.SmartSearchGetStatusAsync(token, smartSearchId, null);
        }
        
        /// <remarks/>
        public void SmartSearchGetStatusAsync(string token, System.Guid smartSearchId, object userState) {
            if ((this.SmartSearchGetStatusOperationCompleted == null)) {
                this.SmartSearchGetStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSmartSearchGetStatusOperationCompleted);
            }
            this.InvokeAsync("SmartSearchGetStatus", new object[] {
                        token,
                        smartSearchId}, this.SmartSearchGetStatusOperationCompleted, userState);
        }
        
        private void OnSmartSearchGetStatusOperationCompleted(object arg) {
            if ((this.SmartSearchGetStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SmartSearchGetStatusCompleted(this, new SmartSearchGetStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SmartSearchGetResult", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SmartSearchResult SmartSearchGetResult(string token, System.Guid smartSearchId, bool continueSearch) {
            object[] results = this.Invoke("SmartSearchGetResult", new object[] {
                        token,
                        smartSearchId,
                        continueSearch});
            return ((SmartSearchResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSmartSearchGetResult(string token, System.Guid smartSearchId, bool continueSearch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SmartSearchGetResult", new object[] {
                        token,
                        smartSearchId,
                        continueSearch}, callback, asyncState);
        }
        
        /// <remarks/>
        public SmartSearchResult EndSmartSearchGetResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SmartSearchResult)(results[0]));
        }
        
        /// <remarks/>
        public void SmartSearchGetResultAsync(string token, System.Guid smartSearchId, bool continueSearch) {
            this.SmartSearchGetResultAsync(token, smartSearchId, continueSearch, null);
        }
        
        /// <remarks/>
        public void SmartSearchGetResultAsync(string token, System.Guid smartSearchId, bool continueSearch, object userState) {
            if ((this.SmartSearchGetResultOperationCompleted == null)) {
                this.SmartSearchGetResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSmartSearchGetResultOperationCompleted);
            }
            this.InvokeAsync("SmartSearchGetResult", new object[] {
                        token,
                        smartSearchId,
                        continueSearch}, this.SmartSearchGetResultOperationCompleted, userState);
        }
        
        private void OnSmartSearchGetResultOperationCompleted(object arg) {
            if ((this.SmartSearchGetResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SmartSearchGetResultCompleted(this, new SmartSearchGetResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/ControlLiveStream", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ControlLiveStream(string token, System.Guid clientID, System.Guid controlID, LiveStreamDevice[] devices) {
            this.Invoke("ControlLiveStream", new object[] {
                        token,
                        clientID,
                        controlID,
                        devices});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginControlLiveStream(string token, System.Guid clientID, System.Guid controlID, LiveStreamDevice[] devices, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ControlLiveStream", new object[] {
                        token,
                        clientID,
                        controlID,
                        devices}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndControlLiveStream(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ControlLiveStreamAsync(string token, System.Guid clientID, System.Guid controlID, LiveStreamDevice[] devices) {
            this.ControlLiveStreamAsync(token, clientID, controlID, devices, null);
        }
        
        /// <remarks/>
        public void ControlLiveStreamAsync(string token, System.Guid clientID, System.Guid controlID, LiveStreamDevice[] devices, object userState) {
            if ((this.ControlLiveStreamOperationCompleted == null)) {
                this.ControlLiveStreamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnControlLiveStreamOperationCompleted);
            }
            this.InvokeAsync("ControlLiveStream", new object[] {
                        token,
                        clientID,
                        controlID,
                        devices}, this.ControlLiveStreamOperationCompleted, userState);
        }
        
        private void OnControlLiveStreamOperationCompleted(object arg) {
            if ((this.ControlLiveStreamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ControlLiveStreamCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/JPEGGetAt", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JPEGData JPEGGetAt(string token, System.Guid deviceId, System.DateTime time) {
            object[] results = this.Invoke("JPEGGetAt", new object[] {
                        token,
                        deviceId,
                        time});
            return ((JPEGData)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginJPEGGetAt(string token, System.Guid deviceId, System.DateTime time, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("JPEGGetAt", new object[] {
                        token,
                        deviceId,
                        time}, callback, asyncState);
        }
        
        /// <remarks/>
        public JPEGData EndJPEGGetAt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JPEGData)(results[0]));
        }
        
        /// <remarks/>
        public void JPEGGetAtAsync(string token, System.Guid deviceId, System.DateTime time) {
            this.JPEGGetAtAsync(token, deviceId, time, null);
        }
        
        /// <remarks/>
        public void JPEGGetAtAsync(string token, System.Guid deviceId, System.DateTime time, object userState) {
            if ((this.JPEGGetAtOperationCompleted == null)) {
                this.JPEGGetAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJPEGGetAtOperationCompleted);
            }
            this.InvokeAsync("JPEGGetAt", new object[] {
                        token,
                        deviceId,
                        time}, this.JPEGGetAtOperationCompleted, userState);
        }
        
        private void OnJPEGGetAtOperationCompleted(object arg) {
            if ((this.JPEGGetAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.JPEGGetAtCompleted(this, new JPEGGetAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/JPEGGetAtOrBefore", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JPEGData JPEGGetAtOrBefore(string token, System.Guid deviceId, System.DateTime time) {
            object[] results = this.Invoke("JPEGGetAtOrBefore", new object[] {
                        token,
                        deviceId,
                        time});
            return ((JPEGData)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginJPEGGetAtOrBefore(string token, System.Guid deviceId, System.DateTime time, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("JPEGGetAtOrBefore", new object[] {
                        token,
                        deviceId,
                        time}, callback, asyncState);
        }
        
        /// <remarks/>
        public JPEGData EndJPEGGetAtOrBefore(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JPEGData)(results[0]));
        }
        
        /// <remarks/>
        public void JPEGGetAtOrBeforeAsync(string token, System.Guid deviceId, System.DateTime time) {
            this.JPEGGetAtOrBeforeAsync(token, deviceId, time, null);
        }
        
        /// <remarks/>
        public void JPEGGetAtOrBeforeAsync(string token, System.Guid deviceId, System.DateTime time, object userState) {
            if ((this.JPEGGetAtOrBeforeOperationCompleted == null)) {
                this.JPEGGetAtOrBeforeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJPEGGetAtOrBeforeOperationCompleted);
            }
            this.InvokeAsync("JPEGGetAtOrBefore", new object[] {
                        token,
                        deviceId,
                        time}, this.JPEGGetAtOrBeforeOperationCompleted, userState);
        }
        
        private void OnJPEGGetAtOrBeforeOperationCompleted(object arg) {
            if ((this.JPEGGetAtOrBeforeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.JPEGGetAtOrBeforeCompleted(this, new JPEGGetAtOrBeforeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/JPEGGetAtOrAfter", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JPEGData JPEGGetAtOrAfter(string token, System.Guid deviceId, System.DateTime time) {
            object[] results = this.Invoke("JPEGGetAtOrAfter", new object[] {
                        token,
                        deviceId,
                        time});
            return ((JPEGData)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginJPEGGetAtOrAfter(string token, System.Guid deviceId, System.DateTime time, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("JPEGGetAtOrAfter", new object[] {
                        token,
                        deviceId,
                        time}, callback, asyncState);
        }
        
        /// <remarks/>
        public JPEGData EndJPEGGetAtOrAfter(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JPEGData)(results[0]));
        }
        
        /// <remarks/>
        public void JPEGGetAtOrAfterAsync(string token, System.Guid deviceId, System.DateTime time) {
            this.JPEGGetAtOrAfterAsync(token, deviceId, time, null);
        }
        
        /// <remarks/>
        public void JPEGGetAtOrAfterAsync(string token, System.Guid deviceId, System.DateTime time, object userState) {
            if ((this.JPEGGetAtOrAfterOperationCompleted == null)) {
                this.JPEGGetAtOrAfterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJPEGGetAtOrAfterOperationCompleted);
            }
            this.InvokeAsync("JPEGGetAtOrAfter", new object[] {
                        token,
                        deviceId,
                        time}, this.JPEGGetAtOrAfterOperationCompleted, userState);
        }
        
        private void OnJPEGGetAtOrAfterOperationCompleted(object arg) {
            if ((this.JPEGGetAtOrAfterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.JPEGGetAtOrAfterCompleted(this, new JPEGGetAtOrAfterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/JPEGGetLive", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JPEGData JPEGGetLive(string token, System.Guid deviceId, int maxWidth, int maxHeight) {
            object[] results = this.Invoke("JPEGGetLive", new object[] {
                        token,
                        deviceId,
                        maxWidth,
                        maxHeight});
            return ((JPEGData)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginJPEGGetLive(string token, System.Guid deviceId, int maxWidth, int maxHeight, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("JPEGGetLive", new object[] {
                        token,
                        deviceId,
                        maxWidth,
                        maxHeight}, callback, asyncState);
        }
        
        /// <remarks/>
        public JPEGData EndJPEGGetLive(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JPEGData)(results[0]));
        }
        
        /// <remarks/>
        public void JPEGGetLiveAsync(string token, System.Guid deviceId, int maxWidth, int maxHeight) {
            this.JPEGGetLiveAsync(token, deviceId, maxWidth, maxHeight, null);
        }
        
        /// <remarks/>
        public void JPEGGetLiveAsync(string token, System.Guid deviceId, int maxWidth, int maxHeight, object userState) {
            if ((this.JPEGGetLiveOperationCompleted == null)) {
                this.JPEGGetLiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJPEGGetLiveOperationCompleted);
            }
            this.InvokeAsync("JPEGGetLive", new object[] {
                        token,
                        deviceId,
                        maxWidth,
                        maxHeight}, this.JPEGGetLiveOperationCompleted, userState);
        }
        
        private void OnJPEGGetLiveOperationCompleted(object arg) {
            if ((this.JPEGGetLiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.JPEGGetLiveCompleted(this, new JPEGGetLiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/InputGetState", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IOState InputGetState(string token, System.Guid deviceId) {
            object[] results = this.Invoke("InputGetState", new object[] {
                        token,
                        deviceId});
            return ((IOState)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInputGetState(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InputGetState", new object[] {
                        token,
                        deviceId}, callback, asyncState);
        }
        
        /// <remarks/>
        public IOState EndInputGetState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IOState)(results[0]));
        }
        
        /// <remarks/>
        public void InputGetStateAsync(string token, System.Guid deviceId) {
            this.InputGetStateAsync(token, deviceId, null);
        }
        
        /// <remarks/>
        public void InputGetStateAsync(string token, System.Guid deviceId, object userState) {
            if ((this.InputGetStateOperationCompleted == null)) {
                this.InputGetStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInputGetStateOperationCompleted);
            }
            this.InvokeAsync("InputGetState", new object[] {
                        token,
                        deviceId}, this.InputGetStateOperationCompleted, userState);
        }
        
        private void OnInputGetStateOperationCompleted(object arg) {
            if ((this.InputGetStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InputGetStateCompleted(this, new InputGetStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/StartRecording", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StartRecording(string token, System.Guid deviceId, long recordingTimeMicroSeconds) {
            object[] results = this.Invoke("StartRecording", new object[] {
                        token,
                        deviceId,
                        recordingTimeMicroSeconds});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStartRecording(string token, System.Guid deviceId, long recordingTimeMicroSeconds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StartRecording", new object[] {
                        token,
                        deviceId,
                        recordingTimeMicroSeconds}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndStartRecording(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void StartRecordingAsync(string token, System.Guid deviceId, long recordingTimeMicroSeconds) {
            this.StartRecordingAsync(token, deviceId, recordingTimeMicroSeconds, null);
        }
        
        /// <remarks/>
        public void StartRecordingAsync(string token, System.Guid deviceId, long recordingTimeMicroSeconds, object userState) {
            if ((this.StartRecordingOperationCompleted == null)) {
                this.StartRecordingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartRecordingOperationCompleted);
            }
            this.InvokeAsync("StartRecording", new object[] {
                        token,
                        deviceId,
                        recordingTimeMicroSeconds}, this.StartRecordingOperationCompleted, userState);
        }
        
        private void OnStartRecordingOperationCompleted(object arg) {
            if ((this.StartRecordingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartRecordingCompleted(this, new StartRecordingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SendDriverCommand", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendDriverCommand(string token, System.Guid deviceId, string command) {
            this.Invoke("SendDriverCommand", new object[] {
                        token,
                        deviceId,
                        command});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendDriverCommand(string token, System.Guid deviceId, string command, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendDriverCommand", new object[] {
                        token,
                        deviceId,
                        command}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendDriverCommand(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SendDriverCommandAsync(string token, System.Guid deviceId, string command) {
            this.SendDriverCommandAsync(token, deviceId, command, null);
        }
        
        /// <remarks/>
        public void SendDriverCommandAsync(string token, System.Guid deviceId, string command, object userState) {
            if ((this.SendDriverCommandOperationCompleted == null)) {
                this.SendDriverCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendDriverCommandOperationCompleted);
            }
            this.InvokeAsync("SendDriverCommand", new object[] {
                        token,
                        deviceId,
                        command}, this.SendDriverCommandOperationCompleted, userState);
        }
        
        private void OnSendDriverCommandOperationCompleted(object arg) {
            if ((this.SendDriverCommandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendDriverCommandCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/SendDriverCommandWithResponse", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendDriverCommandWithResponse(string token, System.Guid deviceId, string command, string parameter) {
            object[] results = this.Invoke("SendDriverCommandWithResponse", new object[] {
                        token,
                        deviceId,
                        command,
                        parameter});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendDriverCommandWithResponse(string token, System.Guid deviceId, string command, string parameter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendDriverCommandWithResponse", new object[] {
                        token,
                        deviceId,
                        command,
                        parameter}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSendDriverCommandWithResponse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendDriverCommandWithResponseAsync(string token, System.Guid deviceId, string command, string parameter) {
            this.SendDriverCommandWithResponseAsync(token, deviceId, command, parameter, null);
        }
        
        /// <remarks/>
        public void SendDriverCommandWithResponseAsync(string token, System.Guid deviceId, string command, string parameter, object userState) {
            if ((this.SendDriverCommandWithResponseOperationCompleted == null)) {
                this.SendDriverCommandWithResponseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendDriverCommandWithResponseOperationCompleted);
            }
            this.InvokeAsync("SendDriverCommandWithResponse", new object[] {
                        token,
                        deviceId,
                        command,
                        parameter}, this.SendDriverCommandWithResponseOperationCompleted, userState);
        }
        
        private void OnSendDriverCommandWithResponseOperationCompleted(object arg) {
            if ((this.SendDriverCommandWithResponseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendDriverCommandWithResponseCompleted(this, new SendDriverCommandWithResponseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/MulticastStart", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MulticastInfo[] MulticastStart(string token, System.Guid[] deviceIds, ClientCapabilities clientCapabilities) {
            object[] results = this.Invoke("MulticastStart", new object[] {
                        token,
                        deviceIds,
                        clientCapabilities});
            return ((MulticastInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMulticastStart(string token, System.Guid[] deviceIds, ClientCapabilities clientCapabilities, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MulticastStart", new object[] {
                        token,
                        deviceIds,
                        clientCapabilities}, callback, asyncState);
        }
        
        /// <remarks/>
        public MulticastInfo[] EndMulticastStart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MulticastInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void MulticastStartAsync(string token, System.Guid[] deviceIds, ClientCapabilities clientCapabilities) {
            this.MulticastStartAsync(token, deviceIds, clientCapabilities, null);
        }
        
        /// <remarks/>
        public void MulticastStartAsync(string token, System.Guid[] deviceIds, ClientCapabilities clientCapabilities, object userState) {
            if ((this.MulticastStartOperationCompleted == null)) {
                this.MulticastStartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMulticastStartOperationCompleted);
            }
            this.InvokeAsync("MulticastStart", new object[] {
                        token,
                        deviceIds,
                        clientCapabilities}, this.MulticastStartOperationCompleted, userState);
        }
        
        private void OnMulticastStartOperationCompleted(object arg) {
            if ((this.MulticastStartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MulticastStartCompleted(this, new MulticastStartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/MulticastContinue", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MulticastContinue(string token, System.Guid[] multicastSessionIds) {
            this.Invoke("MulticastContinue", new object[] {
                        token,
                        multicastSessionIds});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMulticastContinue(string token, System.Guid[] multicastSessionIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MulticastContinue", new object[] {
                        token,
                        multicastSessionIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndMulticastContinue(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void MulticastContinueAsync(string token, System.Guid[] multicastSessionIds) {
            this.MulticastContinueAsync(token, multicastSessionIds, null);
        }
        
        /// <remarks/>
        public void MulticastContinueAsync(string token, System.Guid[] multicastSessionIds, object userState) {
            if ((this.MulticastContinueOperationCompleted == null)) {
                this.MulticastContinueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMulticastContinueOperationCompleted);
            }
            this.InvokeAsync("MulticastContinue", new object[] {
                        token,
                        multicastSessionIds}, this.MulticastContinueOperationCompleted, userState);
        }
        
        private void OnMulticastContinueOperationCompleted(object arg) {
            if ((this.MulticastContinueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MulticastContinueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/MulticastStop", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MulticastStop(string token, System.Guid[] multicastSessionIds) {
            this.Invoke("MulticastStop", new object[] {
                        token,
                        multicastSessionIds});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMulticastStop(string token, System.Guid[] multicastSessionIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MulticastStop", new object[] {
                        token,
                        multicastSessionIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndMulticastStop(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void MulticastStopAsync(string token, System.Guid[] multicastSessionIds) {
            this.MulticastStopAsync(token, multicastSessionIds, null);
        }
        
        /// <remarks/>
        public void MulticastStopAsync(string token, System.Guid[] multicastSessionIds, object userState) {
            if ((this.MulticastStopOperationCompleted == null)) {
                this.MulticastStopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMulticastStopOperationCompleted);
            }
            this.InvokeAsync("MulticastStop", new object[] {
                        token,
                        multicastSessionIds}, this.MulticastStopOperationCompleted, userState);
        }
        
        private void OnMulticastStopOperationCompleted(object arg) {
            if ((this.MulticastStopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MulticastStopCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/IsManualRecording", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ManualRecordingInfo[] IsManualRecording(string token, System.Guid[] deviceIds) {
            object[] results = this.Invoke("IsManualRecording", new object[] {
                        token,
                        deviceIds});
            return ((ManualRecordingInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsManualRecording(string token, System.Guid[] deviceIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsManualRecording", new object[] {
                        token,
                        deviceIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManualRecordingInfo[] EndIsManualRecording(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManualRecordingInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void IsManualRecordingAsync(string token, System.Guid[] deviceIds) {
            this.IsManualRecordingAsync(token, deviceIds, null);
        }
        
        /// <remarks/>
        public void IsManualRecordingAsync(string token, System.Guid[] deviceIds, object userState) {
            if ((this.IsManualRecordingOperationCompleted == null)) {
                this.IsManualRecordingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsManualRecordingOperationCompleted);
            }
            this.InvokeAsync("IsManualRecording", new object[] {
                        token,
                        deviceIds}, this.IsManualRecordingOperationCompleted, userState);
        }
        
        private void OnIsManualRecordingOperationCompleted(object arg) {
            if ((this.IsManualRecordingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsManualRecordingCompleted(this, new IsManualRecordingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/StartManualRecording", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ManualRecordingResult[] StartManualRecording(string token, System.Guid[] deviceIds) {
            object[] results = this.Invoke("StartManualRecording", new object[] {
                        token,
                        deviceIds});
            return ((ManualRecordingResult[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStartManualRecording(string token, System.Guid[] deviceIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StartManualRecording", new object[] {
                        token,
                        deviceIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManualRecordingResult[] EndStartManualRecording(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManualRecordingResult[])(results[0]));
        }
        
        /// <remarks/>
        public void StartManualRecordingAsync(string token, System.Guid[] deviceIds) {
            this.StartManualRecordingAsync(token, deviceIds, null);
        }
        
        /// <remarks/>
        public void StartManualRecordingAsync(string token, System.Guid[] deviceIds, object userState) {
            if ((this.StartManualRecordingOperationCompleted == null)) {
                this.StartManualRecordingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartManualRecordingOperationCompleted);
            }
            this.InvokeAsync("StartManualRecording", new object[] {
                        token,
                        deviceIds}, this.StartManualRecordingOperationCompleted, userState);
        }
        
        private void OnStartManualRecordingOperationCompleted(object arg) {
            if ((this.StartManualRecordingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartManualRecordingCompleted(this, new StartManualRecordingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderCommand/StopManualRecording", RequestNamespace="http://videoos.net/2/XProtectCSRecorderCommand", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderCommand", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ManualRecordingResult[] StopManualRecording(string token, System.Guid[] deviceIds) {
            object[] results = this.Invoke("StopManualRecording", new object[] {
                        token,
                        deviceIds});
            return ((ManualRecordingResult[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStopManualRecording(string token, System.Guid[] deviceIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StopManualRecording", new object[] {
                        token,
                        deviceIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManualRecordingResult[] EndStopManualRecording(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManualRecordingResult[])(results[0]));
        }
        
        /// <remarks/>
        public void StopManualRecordingAsync(string token, System.Guid[] deviceIds) {
            this.StopManualRecordingAsync(token, deviceIds, null);
        }
        
        /// <remarks/>
        public void StopManualRecordingAsync(string token, System.Guid[] deviceIds, object userState) {
            if ((this.StopManualRecordingOperationCompleted == null)) {
                this.StopManualRecordingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStopManualRecordingOperationCompleted);
            }
            this.InvokeAsync("StopManualRecording", new object[] {
                        token,
                        deviceIds}, this.StopManualRecordingOperationCompleted, userState);
        }
        
        private void OnStopManualRecordingOperationCompleted(object arg) {
            if ((this.StopManualRecordingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StopManualRecordingCompleted(this, new StopManualRecordingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
