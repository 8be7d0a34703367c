/*
 * Declares part of a partial WCF client class for IServerCommandService: a public completion event
 * for each of a set of server operations, covering login and logout, authorization, user info,
 * configuration and device reads, view group and custom setting reads and writes, event triggers,
 * alerts, matrix monitor camera activation and change or recorder queries. Each event is a
 * standard EventHandler with its own argument type.
 */
using System;
using System.ComponentModel;

namespace VideoOS.Common.Proxy.Server.WCF {
	public partial class ServerCommandServiceClient : System.ServiceModel.ClientBase<IServerCommandService>, IServerCommandService {
        
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs, which carries only Error, Cancelled and
        /// UserState, so a logout handler receives no return value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutCompleted;
        
        public event System.EventHandler<AuthorizeCompletedEventArgs> AuthorizeCompleted;
        
        public event System.EventHandler<GetUserInfoCompletedEventArgs> GetUserInfoCompleted;
        
        public event System.EventHandler<GetConfigurationCompletedEventArgs> GetConfigurationCompleted;
        
        public event System.EventHandler<GetConfigurationRecordersCompletedEventArgs> GetConfigurationRecordersCompleted;
        
        public event System.EventHandler<GetConfigurationHardwareCompletedEventArgs> GetConfigurationHardwareCompleted;
        
        public event System.EventHandler<GetDevicesDisabledCompletedEventArgs> GetDevicesDisabledCompleted;
        
        public event System.EventHandler<GetVmoServicesListCompletedEventArgs> GetVmoServicesListCompleted;
        
        public event System.EventHandler<GetViewGroupsCompletedEventArgs> GetViewGroupsCompleted;
        
        public event System.EventHandler<GetViewGroupDataCompletedEventArgs> GetViewGroupDataCompleted;
        
        public event System.EventHandler<SetViewGroupDataCompletedEventArgs> SetViewGroupDataCompleted;
        
        public event System.EventHandler<GetCustomSettingDataGlobalCompletedEventArgs> GetCustomSettingDataGlobalCompleted;
        
        public event System.EventHandler<GetCustomSettingDataUserCompletedEventArgs> GetCustomSettingDataUserCompleted;
        
        public event System.EventHandler<SetCustomSettingDataGlobalCompletedEventArgs> SetCustomSettingDataGlobalCompleted;
        
        public event System.EventHandler<SetCustomSettingDataUserCompletedEventArgs> SetCustomSettingDataUserCompleted;
        
        /// <summary>
        /// Like LogoutCompleted, this event, EventTriggerWithMetadataCompleted and
        /// MatrixMonitorActivateCameraCompleted use the base argument type, so their handlers can
        /// check only for an error or a cancellation.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EventTriggerCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EventTriggerWithMetadataCompleted;
        
        public event System.EventHandler<AlertsGetAroundWithSpanCompletedEventArgs> AlertsGetAroundWithSpanCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> MatrixMonitorActivateCameraCompleted;

        /// <summary>
        /// QueryChangesCompleted and QueryRecorderInfoCompleted each declare an argument type of
        /// their own rather than the shared base type.
        /// </summary>
        public event System.EventHandler<QueryChangesCompletedEventArgs> QueryChangesCompleted;

		public event System.EventHandler<QueryRecorderInfoCompletedEventArgs> QueryRecorderInfoCompleted;
		
	}
}
