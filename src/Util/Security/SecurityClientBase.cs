using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Util.ImageServer;

namespace VideoOS.Platform.Util.Security
{
    /// <summary>
    /// An internal class providing access to security service.
    /// </summary>
    internal abstract class SecurityClientBase
    {
        /// <summary>
        /// Prepares the instance for use; the XPCO client implements this by logging the pooled
        /// connections off so the next call opens fresh ones.
        /// </summary>
        internal abstract void Initialize();

        /// <summary>
        /// Gets the name of the service that this instance will communicate with.
        /// </summary>
        internal abstract string ServiceName { get; }

        /// <summary>
        /// Discards state held for the service so that later queries go back to the server.
        /// </summary>
        internal abstract void Flush();

        /// <summary>
        /// Loads security state again from the service, replacing what is currently held.
        /// </summary>
        internal abstract void Reload();

        /// <summary>
        /// Takes a collection of identity strings to be checked against the security service.
        /// </summary>
        internal abstract void CheckIdentities(Collection<String> identities);

        /// <summary>
        /// Keys are group ids and each value lists the member ids of that group.
        /// </summary>
        internal abstract void SetGroupMembers(Dictionary<String, List<String>> ids);

        /// <summary>
        /// Assigns the listed general rights to the user given by userId.
        /// </summary>
        internal abstract void SetGeneralRights(String userId, List<String> rights);

        /// <summary>
        /// Ends the session with the security service; the XPCO client logs off every pooled
        /// connection.
        /// </summary>
        internal abstract void Logoff();

        /// <summary>
        /// Retrieves all the valid actions for the specified object class.
        /// </summary>
        internal abstract SecurityAction[] QueryObjectClassActions(String classId);

        /// <summary>
        /// Registers an object. Granting security rights to this object will be inherited from the class.
        /// </summary>
        internal abstract void RegisterObject(String objectId, String classId);

        /// <summary>
        /// Registers an object. Granting security rights to this object will be inherited from its parent object.
        /// </summary>
        internal abstract void RegisterObject(String objectId, String classId, String parentClassId);

        /// <summary>
        /// Registers an object. Granting security rights to this object will be inherited from the class.
        /// </summary>
        internal abstract void TryRegisterObject(String objectId, String classId);

        /// <summary>
        /// Registers an object. Granting security rights to this object will be inherited from its parent object.
        /// </summary>
        internal abstract void TryRegisterObject(String objectId, String classId, String parentClassId);

        /// <summary>
        /// Unregisters an object. All security settings for this object will be removed
        /// from the underlying object.
        /// </summary>
        internal abstract void UnregisterObject(String objectId);

        /// <summary>
        /// Checks if the external account has permission for the object and action.
        /// If the permission is denied - the method will throw an exception.
        /// </summary>
        internal abstract void CheckPermission(String objectId, String actionId);

        /// <summary>
        /// Create/Update the info related to the object class.
        /// </summary>
        internal abstract void CreateObjectClass(String classId, String[] classActions);

        /// <summary>
        /// Build a list of the entries in the Access Control List for the specified object.
        /// Based on the entries found for the specified object, all ACLs from parent objects will also be included.
        /// </summary>
        internal abstract AccessControlEntry[] QueryAccessControlList(String identity, String objectId, List<String> groupIds, List<VideoOS.Platform.Admin.SecurityAction> actionList);

        /// <summary>
        /// Build a list of the entries in the Access Control List for the specified object.
        /// Based on the entries found for the specified object, parent objects will also be included.
        /// </summary>
        internal abstract AccessControlEntry[] QueryAccessControlList(String identity, String objectId, List<String> groupIds, List<String> actionIdList);

        /// <summary>
        /// Sets an access control list.
        /// </summary>
        internal abstract void AddAccessControlEntries(String objectId, AccessControlEntry[] entries);

        /// <summary>
        /// Sets an access control list.
        /// </summary>
        internal abstract void RemoveAccessControlEntries(String objectId, AccessControlEntry[] entries);

        /// <summary>
        /// Describes the possible actions for the object (refreshes the created 'generic' object with real actions).
        /// </summary>
        /// <remarks>
        /// Only for use with Image Servers in an Enterprise setup.
        /// </remarks>
        internal abstract void UpdateObjectClass(String objectId, String[] actions);

        /// <summary>
        /// Sets the object's parent object - for inheritance list.
        /// </summary>
        internal abstract void SetInheritance(String objectId, String parentObjectId);

        /// <summary>
        /// Finds out if the external account has permission for the object and action.
        /// Similar to <see cref="CheckPermission"/> except that the user/identity is specified.
        /// </summary>
        /// <remarks>
        /// The method can check several different actions for one object.
        /// </remarks>
        internal abstract Boolean[] IsPermittedByActionList(String identity, String[] actionIdList, String objectId);

        /// <summary>
        /// Finds out if the external account has permission for the objects and action.
        /// </summary>
        /// <remarks>
        /// The method can check one action for several objects.
        /// </remarks>
        internal abstract Boolean[] IsPermittedByObjectList(String identity, String actionId, String[] objectIdList);

        /// <summary>
        /// Finds out if the user's group memberships are permitted access for the objects and action.
        /// </summary>
        /// <remarks>
        /// The method can check one action for several objects.
        /// </remarks>
        internal abstract Boolean[] IsPermittedByObjectList(String identity, List<String> groupsIds, String actionId, String[] objectIdList);

        /// <summary>
        /// Reading an identity as <see cref="VideoOS.Platform.Util.ImageServer.UserIdentification"/>. If not found or exception - null is returned.
        /// </summary>
        /// <param name="name">The name of the user to search for.</param>
        /// <returns>The identity found.</returns>
        internal abstract UserIdentification GetUserIdentificationViaName(String name);

        /// <summary>
        /// Reading an identity as <see cref="VideoOS.Platform.Util.ImageServer.UserIdentification"/>. If not found or exception - null is returned.
        /// </summary>
        /// <param name="sid">The sid of the user to search for.</param>
        /// <returns>The identity found.</returns>
        internal abstract UserIdentification GetUserIdentificationViaSid(String sid);

       /// <summary>
       /// return true if the specified identity is a member of received groupId.
       /// </summary>
       /// <param name="sidIdentity">The sid of the user to search for.</param>
       /// <param name="groupId">The sid of the group</param>
       /// <returns>true if the current user is a member of the group specifed.</returns>
        internal abstract Boolean IsMember(String sidIdentity, String groupId);

        /// <summary>
        /// Determines whether current user has a Permission on the object.
        /// </summary>
        /// <param name="namespaceId">The name space id.</param>
        /// <param name="actionId">The action id.</param>
        /// <returns>true if the user has a permission on the object;false otherwise.</returns>
        internal virtual bool HasOverallPermission(string namespaceId, string actionId)
            => false;
    }
}
