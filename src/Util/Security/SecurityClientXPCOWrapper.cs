/*
 * Adapts the SecurityClientBase operations onto a SecurityClientXPCO instance built from the login
 * settings and binding passed to the constructor. Most members forward their arguments unchanged
 * to that client. IsPermittedByObjectList adds a cache of per-object permission answers, keyed by
 * identity, then action id, then object id. The cache lives in a static dictionary, so every
 * wrapper instance shares it, and Flush and Reload empty it. The ACL queries turn the client's
 * per-action booleans into entries for the permitted actions. The identity lookups copy the
 * client's Identity records into ImageServer.UserIdentification objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Login;

namespace VideoOS.Platform.Util.Security
{
    class SecurityClientXPCOWrapper: SecurityClientBase, IDisposable
    {
        /// <summary>
        /// Taken around every read and write of the permission cache inside
        /// IsPermittedByObjectList, including the creation of its inner dictionaries.
        /// </summary>
        object _identityLock = new object();
        /// <summary>
        /// Permission cache, nested as identity → action id → object id → allowed. It stores only
        /// answers the backend actually returned, false ones included, and starts empty again after
        /// Flush.
        /// </summary>
        private static Dictionary<string, Dictionary<string, Dictionary<string, bool>>> _identityActionObject = new Dictionary<string, Dictionary<string, Dictionary<string, bool>>>();
        /// <summary>
        /// Backend client that almost every member delegates to. The constructor creates it, and
        /// Dispose(bool) releases it.
        /// </summary>
        private SecurityClientXPCO _securityClientXPCO;

        internal SecurityClientXPCOWrapper(LoginSettings loginSettings, Binding binding)
        {
            _securityClientXPCO = new SecurityClientXPCO(loginSettings, binding);
        }

        internal override string ServiceName {get {return SecurityClientXPCO.ServiceName;}}
        internal override void Initialize()	{ _securityClientXPCO.Initialize(); }
        /// <summary>
        /// Replaces the cache with a new empty dictionary, so each object permission is fetched
        /// from the backend again on the next query. Reload does nothing beyond this.
        /// </summary>
        internal override void Flush()
        { 
            _identityActionObject = new Dictionary<string, Dictionary<string, Dictionary<string, bool>>>();
        }
        internal override void Reload() { Flush(); }
        internal override void CheckIdentities(System.Collections.ObjectModel.Collection<string> identities) { }
        internal override void SetGroupMembers(global::System.Collections.Generic.Dictionary<string, List<string>> ids) { }
        internal override void SetGeneralRights(string userId, global::System.Collections.Generic.List<string> rights) { }
        internal override	void Logoff()	{ _securityClientXPCO.Logoff(); }
        internal override	SecurityAction[] QueryObjectClassActions(string classId) { return _securityClientXPCO.QueryObjectClassActions(classId); }
        internal override	void RegisterObject(string objectId, string classId) { _securityClientXPCO.RegisterObject(objectId, classId); }
        internal override	void RegisterObject(string objectId, string classId, string parentObjectId) { _securityClientXPCO.RegisterObject(objectId, classId, parentObjectId); }
        internal override	void TryRegisterObject(string objectId, string classId) { _securityClientXPCO.TryRegisterObject(objectId, classId); }
        internal override void TryRegisterObject(string objectId, string classId, string parentClassId) { _securityClientXPCO.TryRegisterObject(objectId, classId, parentClassId); }
        internal override void UnregisterObject(string objectId) { _securityClientXPCO.UnregisterObject(objectId); }
        internal override void CheckPermission(string objectId, string actionId) { _securityClientXPCO.CheckPermission(objectId, actionId); }
        internal override	bool IsMember(string sidIdentify, string groupId) { return _securityClientXPCO.IsMember(sidIdentify, groupId); }
        internal override void CreateObjectClass(string classId, string[] classActions) { _securityClientXPCO.CreateObjectClass(classId, classActions); }
        /// <summary>
        /// Forwards to the client's UpdateSecurityNamespace, passing objectId and the action array
        /// as given.
        /// </summary>
        internal override void UpdateObjectClass(string objectId, string[] actions) { _securityClientXPCO.UpdateSecurityNamespace(objectId, actions); }
        /// <summary>
        /// Collects the ActionId of each action into aids and asks the backend for one boolean per
        /// action on the object. It then builds an entry with Sid set to identity only where the
        /// answer is true. For example, actions A, B and C answered true, false, true give two
        /// entries, A and C. Indexing aids by result assumes the backend returns one boolean per
        /// requested id.
        /// </summary>
        internal override	AccessControlEntry[] QueryAccessControlList(string identity, string objectId, List<string> groupIds, List<VideoOS.Platform.Admin.SecurityAction> actionList)
        {
            string[] aids = new string[actionList.Count];
            for (int i = 0; i < actionList.Count; i++)
                aids[i] = actionList[i].ActionId;
            bool[] result = _securityClientXPCO.IsPermittedByActionList(identity, aids, objectId);
            List<AccessControlEntry> acl = new List<AccessControlEntry>();
            for (int i = 0; i < result.Length; i++)
                if (result[i])
                    acl.Add(new AccessControlEntry { ActionId = aids[i], Sid = identity });
            return acl.ToArray();
        }
        /// <summary>
        /// Same conversion as the overload above, with the action ids taken directly from the list.
        /// </summary>
        internal override AccessControlEntry[] QueryAccessControlList(string identity, string objectId, List<string> groupIds, List<string> actionIdList)
        {
            string[] aids = actionIdList.ToArray();
            bool[] result = _securityClientXPCO.IsPermittedByActionList(identity, aids, objectId);
            List<AccessControlEntry> acl = new List<AccessControlEntry>();
            for (int i = 0; i < result.Length; i++)
                if (result[i])
                    acl.Add(new AccessControlEntry { ActionId = aids[i], Sid = identity });
            return acl.ToArray();
        }
        internal override void AddAccessControlEntries(string objectId, AccessControlEntry[] entries) { _securityClientXPCO.AddAccessControlEntries(objectId, entries); }
        internal override void RemoveAccessControlEntries(string objectId, AccessControlEntry[] entries) { _securityClientXPCO.RemoveAccessControlEntries(objectId, entries); }
        internal override void SetInheritance(string objectId, string parentObjectId) { _securityClientXPCO.SetInheritance(objectId, parentObjectId); }
        internal override bool[] IsPermittedByActionList(string identity, string[] actionIdList, string objectId) { return _securityClientXPCO.IsPermittedByActionList(identity, actionIdList, objectId); }
        /// <summary>
        /// Passes an empty group list to the overload below, so these queries go through the same
        /// cache.
        /// </summary>
        internal override bool[] IsPermittedByObjectList(string identity, string actionId, string[] objectIdList) { return IsPermittedByObjectList(identity, new List<string>(), actionId, objectIdList); }
        /// <summary>
        /// First makes sure the identity and action levels of the cache exist. For each object it
        /// then uses the cached answer if there is one, and otherwise asks the backend about that
        /// single object and stores the answer. With objects X (cached true) and Y (uncached,
        /// backend false), the result is [true, false] and Y is cached as false. The result has one
        /// entry per object, in input order.
        /// </summary>
        internal override bool[] IsPermittedByObjectList(string identity, List<string> groupsIds, string actionId, string[] objectIdList)
        {
            try
            {
                lock (_identityLock)
                {
                    if (!_identityActionObject.ContainsKey(identity))
                        _identityActionObject.Add(identity, new Dictionary<string, Dictionary<string, bool>>());
                    if (!_identityActionObject[identity].ContainsKey(actionId))
                        _identityActionObject[identity].Add(actionId, new Dictionary<string, bool>());
                }
                List<bool> result = new List<bool>();
                bool allowed = false;
                bool found = false;
                for (int i = 0; i < objectIdList.Length; i++)
                {
                    // Reset for each object, so an object whose backend call throws is reported as
                    // false and does not take the previous object's value.
                    allowed = false;
                    found = false;
                    lock (_identityLock)
                    {
                        if (_identityActionObject[identity][actionId].ContainsKey(objectIdList[i]))
                        {
                            allowed = _identityActionObject[identity][actionId][objectIdList[i]];
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        try
                        {
                            // Sends a one-element array and reads element 0. If this throws,
                            // allowed stays false and nothing is cached, so a later call asks the
                            // backend again.
                            allowed = _securityClientXPCO.IsPermittedByObjectList(identity, actionId, new string[] { objectIdList[i] })[0];
                            lock (_identityLock)
                            {
                                _identityActionObject[identity][actionId][objectIdList[i]] = allowed;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    result.Add(allowed);
                }
                return result.ToArray();
            }
            catch (Exception)
            {
                // Any exception not caught per object, such as the ArgumentNullException that
                // Dictionary raises for a null identity key, makes every object report false. The
                // returned array has the same length as objectIdList.
                return (new List<string>(objectIdList)).ConvertAll(x => false).ToArray();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal override bool HasOverallPermission(string namespaceId, string actionId)
        {
            // Starts false, so an exception from the backend is swallowed and the method reports
            // no permission.
            bool result = false;
            try
            {
                result = _securityClientXPCO.HasPermission(namespaceId, actionId);
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Returns null when the backend finds no identity for the name. Otherwise it copies the
        /// fields into a UserIdentification, with an empty string as the third argument,
        /// DisplayName passed twice, and Type cast by numeric value to UserIDType. Domain is set
        /// afterwards through the object initializer.
        /// </summary>
        internal override ImageServer.UserIdentification GetUserIdentificationViaName(string userName)
        {
            Identity identity = _securityClientXPCO.ReadIdentityViaName(userName);
            if (identity == null)
                return null;
            return new ImageServer.UserIdentification(identity.AccountName,
                                                        identity.Sid, "",
                                                        identity.Deleted,
                                                        identity.Description,
                                                        identity.DisplayName,
                                                        identity.DisplayName,
                                                        identity.MemberOf,
                                                        identity.Members,
                                                        (ImageServer.UserIdType.UserIDType) identity.Type) {Domain = identity.Domain};
        }
        /// <summary>
        /// Same mapping as GetUserIdentificationViaName, with the identity looked up by SID instead
        /// of by name.
        /// </summary>
        internal override ImageServer.UserIdentification GetUserIdentificationViaSid(string userSid)
        {
            Identity identity = _securityClientXPCO.ReadIdentityViaSid(userSid);
            if (identity == null)
                return null;
            return new ImageServer.UserIdentification(identity.AccountName,
                identity.Sid, "",
                identity.Deleted,
                identity.Description,
                identity.DisplayName,
                identity.DisplayName,
                identity.MemberOf,
                identity.Members,
                (ImageServer.UserIdType.UserIDType)identity.Type) { Domain = identity.Domain };
        }
        /// <summary>
        /// Disposes the backend client only when disposing is true and the client is still held.
        /// Setting the field to null makes any later call a no-op.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing && _securityClientXPCO != null)
            {
                _securityClientXPCO.Dispose();
                _securityClientXPCO = null;
            }
        }
        public void Dispose()
        {
        }
    }
}
