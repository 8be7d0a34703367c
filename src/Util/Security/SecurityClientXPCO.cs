using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util.Svc;
using FaultException = System.ServiceModel.FaultException;
using ServiceEndpoint = System.ServiceModel.Description.ServiceEndpoint;

namespace VideoOS.Platform.Util.Security
{
    /// <summary>
    /// An internal class providing access to the management server's SecurityService.
    /// </summary>
    internal sealed class SecurityClientXPCO : IDisposable
    {
        /// <summary>
        /// Kept as given and handed to every pooled client, so all clients share one binding
        /// configuration.
        /// </summary>
        private readonly Binding _binding;
        private readonly LoginSettings _loginSettings;
        /// <summary>
        /// Creates clients on demand through CreateClient and retries failed calls
        /// DEFAULT_RETRY_COUNT times.
        /// </summary>
        private readonly ClientPool<SecurityServiceClient> _clientPool;
        

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityClientXPCO"/> class.
        /// </summary>
        /// <param name="loginSettings">The login settings.</param>
        /// <param name="binding">The binding.</param>
        internal SecurityClientXPCO(LoginSettings loginSettings, Binding binding)
        {
            _binding = binding;
            _loginSettings = loginSettings;
            // CreateClient is passed as a method group and runs lazily, so the pool can build new
            // clients after a failure using the current login settings.
            _clientPool = new ClientPool<SecurityServiceClient>(CreateClient, DEFAULT_RETRY_COUNT);
        }

        /// <summary>
        /// Retrieves all the valid actions for the specified object class.
        /// </summary>
        internal SecurityAction[] QueryObjectClassActions(String classId)
        {
            try
            {
                return _clientPool.CallWithRetry(client => client.QueryObjectClassActions(classId));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Registers an object. Granting security rights to this object will be inherited from the class.
        /// </summary>
        internal void RegisterObject(String objectId, String classId)
        {
            try
            {
                // A null parent makes the object inherit its rights from the class instead of from
                // a parent object.
                _clientPool.CallWithRetry(client => client.RegisterSecurityObject(objectId, classId, null));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Registers an object. Granting security rights to this object will be inherited from its parent object.
        /// </summary>
        internal void RegisterObject(String objectId, String classId, String parentObjectId)
        {
            try
            {
                _clientPool.CallWithRetry(client => client.RegisterSecurityObject(objectId, classId, parentObjectId));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Registers an object. Granting security rights to this object will be inherited from the class.
        /// </summary>
        internal void TryRegisterObject(String objectId, String classId)
        {
            try
            {
                // Every failure is swallowed, so the caller cannot tell whether registration
                // happened; use RegisterObject when failure must surface.
                _clientPool.CallWithRetry(client => client.RegisterSecurityObject(objectId, classId, null));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Registers an object. Granting security rights to this object will be inherited from its parent object.
        /// </summary>
        internal void TryRegisterObject(String objectId, String classId, String parentClassId)
        {
            try
            {
                // The third argument goes to the parent-object slot of RegisterSecurityObject, the
                // same slot RegisterObject fills with parentObjectId.
                _clientPool.CallWithRetry(client => client.RegisterSecurityObject(objectId, classId, parentClassId));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unregisters an object. All security settings for this object will be removed
        /// from the underlying object.
        /// </summary>
        internal void UnregisterObject(String objectId)
        {
            try
            {
                _clientPool.CallWithRetry(client => client.UnregisterSecurityObject(objectId));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Checks if the current user has permissions to perform <value>actionId</value> for <value>objectId</value>.
        /// If the permission is denied - the method will throw an exception.
        /// </summary>
        internal void CheckPermission(String objectId, String actionId)
        {
            try
            {
                // A denied permission arrives as a service fault and is rethrown as
                // NotAuthorizedMIPException.
                _clientPool.CallWithRetry(client => client.CheckPermission(objectId, actionId));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Returns whether the identity with identitySid belongs to the group with groupSid;
        /// failures are rethrown as NotAuthorizedMIPException.
        /// </summary>
        internal Boolean IsMember(String identitySid, String groupSid)
        {
            try
            {
                return _clientPool.CallWithRetry(client => client.IsMember(identitySid, groupSid));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Create/Update the info related to the object class.
        /// </summary>
        internal void CreateObjectClass(String objectClassId, String[] classActions)
        {
            try
            {
                _clientPool.CallWithRetry(client => client.CreateObjectClass(objectClassId, classActions));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Build a list of the entries in the Access Control List owned by the specified object.
        /// </summary>
        internal AccessControlEntry[] QueryAccessControlList(String objectId)
        {
            try
            {
                return _clientPool.CallWithRetry(client => client.QueryAccessControlList(objectId));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Builds a flat namespace named by objectId in which every action id serves as name and
        /// display name, then sends it to the service.
        /// </summary>
        internal void UpdateSecurityNamespace(String objectId, string[] actionIds)
        {
            SecurityNamespaceInfo nameSpaceInfo;
            List<ActionDefinition> actions = new List<ActionDefinition>();
            foreach (var id in actionIds)
            {
                // Only the "NOWDEFINED" action is created hidden; every other id is visible.
                actions.Add(new ActionDefinition { DisplayName = id, Name = id, NamespaceId = objectId, Visible = id!="NOWDEFINED" });
            }

            // Name, display name and namespace id all equal objectId, and '/' is the separator.
            nameSpaceInfo = new SecurityNamespaceInfo{Name = objectId, DisplayName = objectId, NamespaceId = objectId, Actions = actions.ToArray(), Separator = '/', Structure = SecurityNamespaceStructure.flatAction};
            try
            {
                _clientPool.CallWithRetry(client => client.UpdateSecurityNamespace(nameSpaceInfo));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Queries the access control list by identity.
        /// </summary>
        internal AccessControlEntry[] QueryAccessControlList(String identity, String objectId)
        {
            try
            {
                return _clientPool.CallWithRetry(client => client.QueryAccessControlListByIdentity(identity, objectId));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Appends an access control list to the one already set.
        /// </summary>
        internal void AddAccessControlEntries(String objectId, AccessControlEntry[] entries)
        {
            try
            {
                _clientPool.CallWithRetry(client => client.AddAccessControlEntries(objectId, entries));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Removes an access control list.
        /// </summary>
        internal void RemoveAccessControlEntries(String objectId, AccessControlEntry[] entries)
        {
            try
            {
                _clientPool.CallWithRetry(client => client.RemoveAccessControlEntries(objectId, entries));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Sets an access control list.
        /// </summary>
        internal void ReplaceAccessControlEntries(String objectId, AccessControlEntry[] entries)
        {
            try
            {
                // Unlike AddAccessControlEntries, which appends, this replaces the object's
                // entries as a whole.
                _clientPool.CallWithRetry(client => client.ReplaceAccessControlEntries(objectId, entries));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Sets the object's parent object - for inheritance list.
        /// </summary>
        internal void SetInheritance(String objectId, String parentObjectId)
        {
            try
            {
                _clientPool.CallWithRetry(client => client.SetInheritance(objectId, parentObjectId));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Finds out if the external account has permission for the object and action.
        /// Similar to <see cref="CheckPermission"/> except that the user/identity is specified.
        /// The method can check several different actions for one object.
        /// </summary>
        internal Boolean[] IsPermittedByActionList(String identity, String[] actionIdList, String objectId)
        {
            try
            {
                return _clientPool.CallWithRetry(client => client.IsPermittedByActionList(identity, actionIdList, objectId));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        /// <summary>
        /// Finds out if the external account has permission for the objects and action.
        /// The method can check one action for several objects.
        /// </summary>
        internal Boolean[] IsPermittedByObjectList(String identity, String actionId, String[] objectIdList)
        {
            try
            {
                return _clientPool.CallWithRetry(client => client.IsPermittedByObjectList(identity, actionId, objectIdList));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        internal bool HasPermission(string namespaceId, string actionId)
        {
            bool hasPermission = false;
            try
            {
                // Sends one action, so the result array holds one flag and [0] reads it; "/" is
                // passed as the separator argument.
                hasPermission = _clientPool.CallWithRetry(client => client.HasPermissionByActionListCurrentUser(namespaceId, new string[] { actionId }, "/"))[0];
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
            return hasPermission;
        }
        
        /// <summary>
        /// Reading an identity. If not found - null is returned.
        /// </summary>
        /// <param name="userName">Name to search for.</param>
        /// <returns>The identity found.</returns>
        internal Identity ReadIdentityViaName(String userName)
        {
            try
            {
                // Membership is expanded for name lookups but not for SID lookups, so the two
                // methods can return identities with different detail.
                var identities = _clientPool.CallWithRetry(client => client.ReadIdentities(SearchFactor.AccountName, new[] { userName }, QueryMembership.Expanded));
                // Several matches can come back; only the first is returned.
                if (identities.Length > 0) return identities[0];
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
            // Reached only when the service returns an empty array; service errors are thrown
            // instead of returning null.
            return null;
        }

        /// <summary>
        /// Reading an identity. If not found - null is returned.
        /// </summary>
        /// <param name="sid">SID to search for.</param>
        /// <returns>The identity found.</returns>
        internal Identity ReadIdentityViaSid(String sid)
        {
            try
            {
                var identities = _clientPool.CallWithRetry(client => client.ReadIdentities(SearchFactor.Sid, new[] { sid }, QueryMembership.None));
                if (identities.Length > 0) return identities[0];
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
            return null;
        }

        private Binding GetBinding()
        {
            return _binding;
        }

        private EndpointAddress GetEndpointAddress()
        {
            // The SPN identity is always derived from the real server URL, even when
            // ServiceAddress is a URN.
            return new EndpointAddress(ServiceAddress, EndpointIdentity.CreateSpnIdentity(SpnFactory.GetSpn(GetServerAddress())));
        }

        private Uri GetServerAddress()
        {
            // Keeps the scheme, host and port of UriCorporate and swaps the path for the service
            // path, e.g. "/ManagementServer/SecurityService.svc".
            var builder = new UriBuilder(_loginSettings.UriCorporate) { Path = "/ManagementServer/" + ServiceName };
            return builder.Uri;
        }

        private NetworkCredential GetClientCredentials()
        {
            return _loginSettings.NetworkCredential;
        }

        internal void ConfigureEndpoint(ServiceEndpoint serviceEndpoint)
        {
            // ClientVia sends traffic to the real server URL, which is required when the logical
            // endpoint address is the URN used for Windows users.
            serviceEndpoint.Behaviors.Add(new ClientViaBehavior(GetServerAddress()));
        }

        internal void ConfigureCredentials(ClientCredentials clientCredentials)
        {
            // Windows users authenticate with the whole NetworkCredential; basic users send only
            // the user name and password as UserName credentials.
            if (!_loginSettings.IsBasicUser)
            {
                clientCredentials.Windows.ClientCredential = GetClientCredentials();
            }
            else
            {
                clientCredentials.UserName.UserName = _loginSettings.NetworkCredential.UserName;
                clientCredentials.UserName.Password = _loginSettings.NetworkCredential.Password;
            }
        }

        /// <summary>
        /// The client is not disposed here because ownership passes to the pool, which disposes it.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        private SecurityServiceClient CreateClient()
        {
            // Endpoint behavior and credentials must be set before the client opens its channel,
            // so they are applied right after construction.
            var client = new SecurityServiceClient(GetBinding(), GetEndpointAddress());
            ConfigureEndpoint(client.Endpoint);
            ConfigureCredentials(client.ClientCredentials);
            return client;
        }

        private static Exception HandleException(Exception ex)
        {
            // Every failure, including timeouts and communication errors, is wrapped as
            // NotAuthorizedMIPException, and the original stays available as the inner exception.
            return new NotAuthorizedMIPException(ex.Message, ex);
        }

        internal static String ServiceName => "SecurityService.svc";

        internal Uri ServiceAddress
        {
            get
            {
                // Basic users address the actual HTTP service URL; Windows users use a logical URN
                // and are routed through ClientViaBehavior.
                if (LoginSettings.IsBasicUser)
                    return GetServerAddress();
                else
                    return new Uri("urn:videoos:management:server:securityservice");
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed pool is released; there are no unmanaged resources.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _clientPool.Dispose();
            }
        }

        /// <summary>
        /// Passed to the pool as the retry count for each call.
        /// </summary>
        private const int DEFAULT_RETRY_COUNT = 1;

        private LoginSettings LoginSettings
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _loginSettings; }
        }

        /// <summary>
        /// Initialize and Logoff do the same thing: both log off all pooled clients.
        /// </summary>
        internal void Initialize() => _clientPool.Logoff();

        public void Logoff() => _clientPool.Logoff();
    }
}
