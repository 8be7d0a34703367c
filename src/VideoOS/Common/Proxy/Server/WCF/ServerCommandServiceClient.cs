namespace VideoOS.Common.Proxy.Server.WCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public partial class ServerCommandServiceClient : System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>, VideoOS.Common.Proxy.Server.WCF.IServerCommandService {
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetVersionDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetServerVersionDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetServerVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetProductInfoDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetProductInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetProductInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetSystemLicenseInfoDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetSystemLicenseInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemLicenseInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetSmartClientVersionDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetSmartClientVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetSmartClientVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginCheckSmartClientVersionDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndCheckSmartClientVersionDelegate;
        
        private System.Threading.SendOrPostCallback onCheckSmartClientVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginIsOnlineDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndIsOnlineDelegate;
        
        private System.Threading.SendOrPostCallback onIsOnlineCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginLoginDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginLogoutDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndLogoutDelegate;
        
        private System.Threading.SendOrPostCallback onLogoutCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginAuthorizeDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndAuthorizeDelegate;
        
        private System.Threading.SendOrPostCallback onAuthorizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetConfigurationDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onGetConfigurationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetConfigurationRecordersDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetConfigurationRecordersDelegate;
        
        private System.Threading.SendOrPostCallback onGetConfigurationRecordersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetConfigurationHardwareDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetConfigurationHardwareDelegate;
        
        private System.Threading.SendOrPostCallback onGetConfigurationHardwareCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetDevicesDisabledDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetDevicesDisabledDelegate;
        
        private System.Threading.SendOrPostCallback onGetDevicesDisabledCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetVmoServicesListDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetVmoServicesListDelegate;
        
        private System.Threading.SendOrPostCallback onGetVmoServicesListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetViewGroupsDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetViewGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onGetViewGroupsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetViewGroupDataDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetViewGroupDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetViewGroupDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginSetViewGroupDataDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndSetViewGroupDataDelegate;
        
        private System.Threading.SendOrPostCallback onSetViewGroupDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetCustomSettingDataGlobalDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetCustomSettingDataGlobalDelegate;
        
        private System.Threading.SendOrPostCallback onGetCustomSettingDataGlobalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetCustomSettingDataUserDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetCustomSettingDataUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetCustomSettingDataUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginSetCustomSettingDataGlobalDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndSetCustomSettingDataGlobalDelegate;
        
        private System.Threading.SendOrPostCallback onSetCustomSettingDataGlobalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginSetCustomSettingDataUserDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndSetCustomSettingDataUserDelegate;
        
        private System.Threading.SendOrPostCallback onSetCustomSettingDataUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginEventTriggerDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndEventTriggerDelegate;
        
        private System.Threading.SendOrPostCallback onEventTriggerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginEventTriggerWithMetadataDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndEventTriggerWithMetadataDelegate;
        
        private System.Threading.SendOrPostCallback onEventTriggerWithMetadataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginAlertsGetAroundWithSpanDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndAlertsGetAroundWithSpanDelegate;
        
        private System.Threading.SendOrPostCallback onAlertsGetAroundWithSpanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginMatrixMonitorActivateCameraDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndMatrixMonitorActivateCameraDelegate;
        
        private System.Threading.SendOrPostCallback onMatrixMonitorActivateCameraCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginQueryChangesDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndQueryChangesDelegate;
        
        private System.Threading.SendOrPostCallback onQueryChangesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginQueryRecorderInfoDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndQueryRecorderInfoDelegate;
        
        private System.Threading.SendOrPostCallback onQueryRecorderInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginBookmarkGetNewReferenceDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndBookmarkGetNewReferenceDelegate;
        
        private System.Threading.SendOrPostCallback onBookmarkGetNewReferenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginBookmarkCreateDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndBookmarkCreateDelegate;
        
        private System.Threading.SendOrPostCallback onBookmarkCreateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginBookmarkUpdateDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndBookmarkUpdateDelegate;
        
        private System.Threading.SendOrPostCallback onBookmarkUpdateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginBookmarkDeleteDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndBookmarkDeleteDelegate;
        
        private System.Threading.SendOrPostCallback onBookmarkDeleteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginBookmarkGetDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndBookmarkGetDelegate;
        
        private System.Threading.SendOrPostCallback onBookmarkGetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginBookmarkSearchTimeDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndBookmarkSearchTimeDelegate;
        
        private System.Threading.SendOrPostCallback onBookmarkSearchTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginBookmarkSearchFromBookmarkDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndBookmarkSearchFromBookmarkDelegate;
        
        private System.Threading.SendOrPostCallback onBookmarkSearchFromBookmarkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginMarkedDataGetNewReferenceDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndMarkedDataGetNewReferenceDelegate;
        
        private System.Threading.SendOrPostCallback onMarkedDataGetNewReferenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginMarkedDataCreateDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndMarkedDataCreateDelegate;
        
        private System.Threading.SendOrPostCallback onMarkedDataCreateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginMarkedDataUpdateDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndMarkedDataUpdateDelegate;
        
        private System.Threading.SendOrPostCallback onMarkedDataUpdateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginMarkedDataDeleteDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndMarkedDataDeleteDelegate;
        
        private System.Threading.SendOrPostCallback onMarkedDataDeleteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginMarkedDataGetDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndMarkedDataGetDelegate;
        
        private System.Threading.SendOrPostCallback onMarkedDataGetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginMarkedDataSearchDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndMarkedDataSearchDelegate;
        
        private System.Threading.SendOrPostCallback onMarkedDataSearchCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetClientProfileDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetClientProfileDelegate;
        
        private System.Threading.SendOrPostCallback onGetClientProfileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginGetPresetsDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndGetPresetsDelegate;
        
        private System.Threading.SendOrPostCallback onGetPresetsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginDeletePresetDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndDeletePresetDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePresetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginUpdatePresetNameDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndUpdatePresetNameDelegate;
        
        private System.Threading.SendOrPostCallback onUpdatePresetNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginUpdatePresetPositionDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndUpdatePresetPositionDelegate;
        
        private System.Threading.SendOrPostCallback onUpdatePresetPositionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginCreatePresetDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndCreatePresetDelegate;
        
        private System.Threading.SendOrPostCallback onCreatePresetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.BeginOperationDelegate onBeginOrderPresetsDelegate;
        
        private System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.EndOperationDelegate onEndOrderPresetsDelegate;
        
        private System.Threading.SendOrPostCallback onOrderPresetsCompletedDelegate;
        
        public event System.EventHandler<VideoOS.Common.Proxy.Server.WCF.GetVersionCompletedEventArgs> GetVersionCompleted;
        
        public event System.EventHandler<VideoOS.Common.Proxy.Server.WCF.GetServerVersionCompletedEventArgs> GetServerVersionCompleted;
        
        public event System.EventHandler<VideoOS.Common.Proxy.Server.WCF.GetProductInfoCompletedEventArgs> GetProductInfoCompleted;
        
        public event System.EventHandler<VideoOS.Common.Proxy.Server.WCF.GetSystemLicenseInfoCompletedEventArgs> GetSystemLicenseInfoCompleted;
        
        public event System.EventHandler<VideoOS.Common.Proxy.Server.WCF.GetSmartClientVersionCompletedEventArgs> GetSmartClientVersionCompleted;
        
        public event System.EventHandler<VideoOS.Common.Proxy.Server.WCF.CheckSmartClientVersionCompletedEventArgs> CheckSmartClientVersionCompleted;
        
        public event System.EventHandler<VideoOS.Common.Proxy.Server.WCF.IsOnlineCompletedEventArgs> IsOnlineCompleted;
        
        public ServerCommandServiceClient() {
        }
        
        public ServerCommandServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServerCommandServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServerCommandServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServerCommandServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    }
}
