/*
 * Keeps an in-memory authorization model for one server connection: action lists per object class,
 * registered objects with optional parents, access rules keyed by SID, group memberships and
 * general rights. Fetch loads these five maps from XML properties of one configuration item
 * identified by AuthenticationId. Flush writes them back in the same XML shapes, but only when
 * SecurityAccess.Dirty is set and the process runs as a service. Permission checks combine the
 * maps in IsActionIdList and QueryAccessControlList, falling back to a parent object of the same
 * class. Outside services, a configuration-changed message reloads the maps, and Logoff clears the
 * cached user and stops listening.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Xml;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Util.ImageServer;

namespace VideoOS.Platform.Util.Security
{
    /// <summary>
    /// This class contains the "engine" for E-code server.
    /// </summary>
    internal class SecurityClientXPE : SecurityClientBase
    {
        /// <summary>
        /// Supplies the ServerId used both to read the login settings of the current user and to
        /// fetch this server's configuration item.
        /// </summary>
        private ConnectionSettings _connectionSettings;
        
        // has to be static to keep value between 'sessions'
        internal static Guid AuthenticationId = new Guid("CCFA5D94-F8DE-469A-B606-C216530BFC49");

        /// <summary>
        /// Maps a class ID to the action IDs that class supports. Filled by Fetch,
        /// CreateObjectClass and UpdateObjectClass, and read by QueryObjectClassActions and by the
        /// inheritance step of QueryAccessControlList.
        /// </summary>
        private Dictionary<string, string[]>                              _classIds        = new Dictionary<string, string[]>();
        /// <summary>
        /// Registered objects by object ID; their ParentObjectId links form the tree that
        /// UnregisterObject walks downward and that permission checks follow upward.
        /// </summary>
        private Dictionary<string, ObjectInstance>                   _objects         = new Dictionary<string, ObjectInstance>();
        /// <summary>
        /// Access rules. The outer key is an object ID or a lowercased class ID, the inner key an
        /// uppercased SID or group ID, and the list holds granted action IDs. For example, outer
        /// key "camera" with inner entry USERA: ["VIEW"] grants VIEW to USERA on every object whose
        /// class lowercases to "camera".
        /// </summary>
        private Dictionary<string, Dictionary<string, List<string>>> _permissions     = new Dictionary<string, Dictionary<string, List<string>>>();
        /// <summary>
        /// Uppercased group ID to its uppercased member SIDs; it widens the current user's group
        /// list and lets group rules on an object apply to the group's members.
        /// </summary>
        private Dictionary<string, List<string>>                     _groupMembers    = new Dictionary<string, List<string>>();
        /// <summary>
        /// Uppercased user or group ID to its general rights; the right "managementaccess" makes
        /// IsActionIdList and QueryAccessControlList grant everything asked.
        /// </summary>
        private Dictionary<string, List<string>>                     _generalPermissions = new Dictionary<string, List<string>>();
        /// <summary>
        /// Cached uppercased SID of the logged-in user; null until the CurrentSID getter finds
        /// login settings, and reset by Logoff.
        /// </summary>
        private string                                               _currentSID;
        /// <summary>
        /// Fetch and the query, registration and rule-editing methods lock on this; Monitor locks
        /// are re-entrant, so UnregisterObject and UnregisterChildObjects can call each other while
        /// holding it.
        /// </summary>
        private object                                               _lockObject      = new object();
        /// <summary>
        /// The built-in Administrators group SID in uppercase; membership in it passes
        /// CheckPermission for any action and answers the administrator role in IsMember.
        /// </summary>
        private string                                               _adminSID        = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null).Value.ToUpper();
        /// <summary>
        /// Uppercased IDs of the groups the current user belongs to, from the login information
        /// plus local groups listing the user; filled by the CurrentSID getter and set to null by
        /// Logoff.
        /// </summary>
        private List<string>                                         _currentSIDGroups = new List<string>();

        /// <summary>
        /// Registration token for the configuration-changed receiver, kept so Logoff can unregister
        /// it; stays null in service processes.
        /// </summary>
        private object                                               _configChangedIndication;

        /// <summary>
        /// Only stores the settings; nothing is loaded until Initialize runs Fetch.
        /// </summary>
        internal SecurityClientXPE(ConnectionSettings connectionSettings)
        {
            _connectionSettings = connectionSettings;
        }

        internal override string ServiceName
        {
            get { return "XPE-Build-in"; }
        }

        /// <summary>
        /// Clears four maps and reloads everything through Fetch. Only non-service processes turn
        /// on the configuration-changed service and register ConfigChangedHandler, so a service
        /// keeps its maps until Reload or Initialize runs again.
        /// </summary>
        internal override void Initialize()
        {
            _classIds = new Dictionary<string, string[]>();
            _objects = new Dictionary<string, ObjectInstance>();
            _permissions = new Dictionary<string, Dictionary<string, List<string>>>();
            _groupMembers = new Dictionary<string, List<string>>();

            Fetch();

            if (EnvironmentManager.Instance.EnvironmentType != EnvironmentType.Service)
            {
                EnvironmentManager.Instance.EnableConfigurationChangedService = true;
                _configChangedIndication = EnvironmentManager.Instance.RegisterReceiver(ConfigChangedHandler, new MessageIdFilter("Server.ConfigurationChangedIndication"));
            }
        }

        /// <summary>
        /// Reloads only when the changed item's Kind is AuthenticationId, so changes to unrelated
        /// configuration are ignored; the reply is always null.
        /// </summary>
        private object ConfigChangedHandler(Message message, FQID sender, FQID related)
        {
            if (message.RelatedFQID != null && message.RelatedFQID.Kind == AuthenticationId)
                Fetch();

            return null;
        }

        /// <summary>
        /// Resolves the user lazily on first read and then returns the cached value until Logoff
        /// clears it. While login settings or their UserInformation are missing it returns null and
        /// leaves the group list as it was. Local group membership is read only at that first
        /// resolution, so a later Fetch does not change the cached groups.
        /// </summary>
        private string CurrentSID
        {
            get
            {
                if (_currentSID == null)
                {
                    LoginSettings ls = LoginSettingsCache.GetLoginSettings(_connectionSettings.ServerId);
                    if (ls != null)
                    {
                        UserIdentification ui = ls.UserInformation;
                        if (ui != null)
                        {
                            // The SID is taken from UserIdentity and uppercased, as are the group
                            // IDs, so later comparisons against uppercased rule keys match.
                            _currentSID = ls.UserIdentity.ToUpper();
                            _currentSIDGroups = new List<string>();
                            foreach (string id in ui.MemberOf)
                                _currentSIDGroups.Add(id.ToUpper());
                            // Adds locally defined groups that list this SID as a member, on top
                            // of the groups reported by the login.
                            foreach (string gr in _groupMembers.Keys)
                            {
                                if (_groupMembers[gr].Contains(_currentSID))
                                    _currentSIDGroups.Add(gr);
                            }
                        }
                    }

                }

                return _currentSID;

            }
        }


        /// <summary>
        /// Reloads all maps from the XML properties of the configuration item whose kind, ID and
        /// parent are all AuthenticationId. If no item exists, the current maps are kept. The maps
        /// are replaced before parsing, so a parse error leaves them holding only what was read
        /// before the failure; the exception goes to the environment's handler instead of
        /// propagating.
        /// </summary>
        private void Fetch()
        {
            Item i = Configuration.Instance.GetItemConfiguration(_connectionSettings.ServerId, AuthenticationId, AuthenticationId, AuthenticationId);
            if (i != null)
            {
                // Holding the lock for the whole rebuild keeps the locked readers from seeing
                // half-filled maps.
                lock (_lockObject)
                {
                    _classIds = new Dictionary<string, string[]>();
                    _objects = new Dictionary<string, ObjectInstance>();
                    _permissions = new Dictionary<string, Dictionary<string, List<string>>>();
                    _groupMembers = new Dictionary<string, List<string>>();
                    _generalPermissions = new Dictionary<string, List<string>>();
                    try
                    {
                        // CLASSES, OBJECTS and PERMISSIONS are read directly, while GROUPS and
                        // RIGHTS below are checked with ContainsKey and may be absent.
                        String classDef = i.Properties["CLASSES"];
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.InnerXml = classDef;
                        foreach (XmlNode c in xdoc.SelectNodes("classes/class"))
                        {
                            // Each class element holds its ID as leading text followed by a
                            // elements, the shape Flush writes, so FirstChild is that text node.
                            // For example, a class element with text CAMERA and one a element VIEW
                            // yields _classIds["CAMERA"] = ["VIEW"]. A repeated class ID makes Add
                            // throw and ends the load.
                            string cid = c.FirstChild.InnerText;
                            List<string> actions = new List<string>();
                            foreach (XmlNode n in c.SelectNodes("a"))
                            {
                                actions.Add(n.InnerText);
                            }
                            _classIds.Add(cid, actions.ToArray());
                        }
                        classDef = i.Properties["OBJECTS"];
                        xdoc.InnerXml = classDef;
                        foreach (XmlNode o in xdoc.SelectNodes("objects/object"))
                        {
                            string objectId = o.FirstChild.InnerText;
                            // An object without a class element makes SelectSingleNode return null
                            // and the load ends in the catch; the parent element is optional and
                            // leaves ParentObjectId null.
                            string classId = o.SelectSingleNode("class").InnerText;
                            string parentObjectId = null;
                            XmlNode parent = o.SelectSingleNode("parent");
                            if (parent != null)
                                parentObjectId = parent.InnerText;
                            _objects.Add(objectId, new ObjectInstance { ClassId = classId, ObjectId = objectId, ParentObjectId = parentObjectId });
                        }
                        classDef = i.Properties["PERMISSIONS"];
                        xdoc.InnerXml = classDef;
                        foreach (XmlNode p in xdoc.SelectNodes("permissions/permission"))
                        {
                            string pid = p.FirstChild.InnerText;
                            Dictionary<string, List<string>> actions = new Dictionary<string, List<string>>();
                            foreach (XmlNode s in p.SelectNodes("SID"))
                            {
                                // SIDs are uppercased on load so lookups with uppercased
                                // identities match; if one SID appears twice in a permission, only
                                // its first action list is kept.
                                string sid = s.FirstChild.InnerText.ToUpper();
                                List<string> alist = new List<string>();
                                foreach (XmlNode n in s.SelectNodes("a"))
                                {
                                    alist.Add(n.InnerText);
                                }
                                if (!actions.ContainsKey(sid))
                                    actions.Add(sid, alist);
                            }
                            // The permission ID keeps its case as written, since it is looked up
                            // as either an object ID or a lowercased class ID.
                            _permissions.Add(pid, actions);
                        }
                        if (i.Properties.ContainsKey("GROUPS"))
                        {
                            classDef = i.Properties["GROUPS"];
                            xdoc.InnerXml = classDef;
                            foreach (XmlNode g in xdoc.SelectNodes("groups/group"))
                            {
                                // Group and member IDs are uppercased to match CurrentSID and the
                                // SID keys used in _permissions.
                                string groupId = g.FirstChild.InnerText.ToUpper();
                                List<string> identityList = new List<string>();
                                foreach (XmlNode s in g.SelectNodes("identity"))
                                {
                                    string sid = s.FirstChild.InnerText.ToUpper();
                                    identityList.Add(sid);
                                }
                                _groupMembers.Add(groupId, identityList);
                            }
                        }
                        if (i.Properties.ContainsKey("RIGHTS"))
                        {
                            classDef = i.Properties["RIGHTS"];
                            xdoc.InnerXml = classDef;
                            foreach (XmlNode g in xdoc.SelectNodes("rights/right"))
                            {
                                // Right names keep their case, so the "managementaccess" checks
                                // match only that exact lowercase spelling.
                                string userId = g.FirstChild.InnerText.ToUpper();
                                List<string> rightsList = new List<string>();
                                foreach (XmlNode s in g.SelectNodes("r"))
                                {
                                    string right = s.FirstChild.InnerText;
                                    rightsList.Add(right);
                                }
                                _generalPermissions.Add(userId, rightsList);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        EnvironmentManager.Instance.ExceptionHandler("AuthorizationInit", e);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the five maps back as XML into the configuration item, in the shapes Fetch
        /// parses. Nothing happens unless SecurityAccess.Dirty is set and the process runs as a
        /// service, so client processes never save. When no item exists yet, a new Authorization
        /// item is created on the master site with Kind and ObjectId set to AuthenticationId.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        internal override void Flush()
        {
            if (!SecurityAccess.Dirty || EnvironmentManager.Instance.EnvironmentType != EnvironmentType.Service)
                return;
            // This lookup passes no server ID, unlike the one in Fetch.
            Item i = Configuration.Instance.GetItemConfiguration(AuthenticationId, AuthenticationId, AuthenticationId);
            if (i == null)
            {
                i = new Item(EnvironmentManager.Instance.MasterSite, "Authorization");
                i.FQID.Kind = AuthenticationId;
                i.FQID.ObjectId = AuthenticationId;
            }
            StringBuilder sb = new StringBuilder();
            XmlTextWriter writer = new XmlTextWriter(new StringWriter(sb, CultureInfo.InvariantCulture));
            // Each element's ID is written as text before its child elements, which is why Fetch
            // reads FirstChild for the ID.
            writer.WriteStartElement("classes");
            foreach (string id in _classIds.Keys)
            {
                writer.WriteStartElement("class");
                writer.WriteString(id);
                foreach (string a in _classIds[id])
                    writer.WriteElementString("a", a);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            i.Properties["CLASSES"] = sb.ToString();
            sb = new StringBuilder();

            writer = new XmlTextWriter(new StringWriter(sb, CultureInfo.InvariantCulture));
            writer.WriteStartElement("objects");

            foreach (string oid in _objects.Keys)
            {
                writer.WriteStartElement("object");
                writer.WriteString(oid);
                writer.WriteElementString("class", _objects[oid].ClassId);
                // Only parented objects get a parent element; Fetch maps its absence back to a
                // null ParentObjectId.
                if (_objects[oid].ParentObjectId != null)
                    writer.WriteElementString("parent", _objects[oid].ParentObjectId);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            i.Properties["OBJECTS"] = sb.ToString();
            sb = new StringBuilder();

            writer = new XmlTextWriter(new StringWriter(sb, CultureInfo.InvariantCulture));
            try
            {
                writer.WriteStartElement("permissions");
                foreach (string pid in _permissions.Keys)
                {
                    writer.WriteStartElement("permission");
                    writer.WriteString(pid);
                    Dictionary<string, List<string>> actions = _permissions[pid];
                    foreach (string sid in actions.Keys)
                    {
                        writer.WriteStartElement("SID");
                        // SIDs are uppercased on write so the stored keys stay in the form Fetch
                        // and the lookups expect.
                        writer.WriteString(sid.ToUpper());
                        foreach (string a in actions[sid])
                            writer.WriteElementString("a", a);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            finally
            {
                writer.Close();
            }
            i.Properties["PERMISSIONS"] = sb.ToString();
            sb = new StringBuilder();

            StringWriter stringWriter = new StringWriter(sb, CultureInfo.InvariantCulture);
            writer = new XmlTextWriter(stringWriter);
            try
            {
                writer.WriteStartElement("groups");
                foreach (string groupId in _groupMembers.Keys)
                {
                    writer.WriteStartElement("group");
                    writer.WriteString(groupId.ToUpper());
                    var identityList = _groupMembers[groupId];
                    foreach (string sid in identityList)
                    {
                        writer.WriteStartElement("identity");
                        writer.WriteString(sid.ToUpper());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                // GROUPS and RIGHTS are written even when empty, so the next Fetch finds both
                // properties present.
                i.Properties["GROUPS"] = sb.ToString();
            }
            finally
            {
                writer.Close();
            }
            sb = new StringBuilder();

            stringWriter = new StringWriter(sb, CultureInfo.InvariantCulture);
            writer = new XmlTextWriter(stringWriter);
            try
            {
                writer.WriteStartElement("rights");
                foreach (string userId in _generalPermissions.Keys)
                {
                    writer.WriteStartElement("right");
                    writer.WriteString(userId.ToUpper());
                    var rightsList = _generalPermissions[userId];
                    foreach (string right in rightsList)
                    {
                        writer.WriteStartElement("r");
                        writer.WriteString(right);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                i.Properties["RIGHTS"] = sb.ToString();
            }
            finally
            {
                writer.Close();
            }
            // Saves the whole item in one call under the AuthenticationId kind that Fetch and
            // ConfigChangedHandler look for.
            Configuration.Instance.SaveItemConfiguration(AuthenticationId, i);

        }

        /// <summary>
        /// Runs the same load as Initialize without registering for change messages.
        /// </summary>
        internal override void Reload()
        {
            Fetch();
        }

        /// <summary>
        /// Prunes rules for identities that are not listed: every object or class rule entry whose
        /// SID is missing from identities is removed and sets SecurityAccess.Dirty, and
        /// general-rights entries for unlisted IDs are dropped. Matching ignores case because both
        /// sides are uppercased. Group IDs used as rule keys are removed too unless they appear in
        /// identities.
        /// </summary>
        internal override void CheckIdentities(Collection<string> identities)
        {
            lock (_lockObject)
            {
                Collection<string> ids = new Collection<string>();
                foreach (var identity in identities)
                    ids.Add(identity.ToUpper());

                foreach (string oid in _permissions.Keys)
                {
                    // Removals are collected first and applied after the inner loop, because
                    // changing a dictionary while enumerating its keys throws.
                    Collection<string> sids = new Collection<string>();
                    foreach (string sid in _permissions[oid].Keys)
                    {
                        string sidUpper = sid.ToUpper();
                        if (!ids.Contains(sidUpper))
                            sids.Add(sid);
                    }
                    foreach (string s in sids)
                    {
                        _permissions[oid].Remove(s);
                        SecurityAccess.Dirty = true;
                    }
                }
                // Also check that we are not validating identities that do not exist
                Collection<string> invalidSID = new Collection<string>();
                foreach (string sid in _generalPermissions.Keys)
                    if (!ids.Contains(sid.ToUpper()))
                        invalidSID.Add(sid);
                foreach(var sid in invalidSID)
                    _generalPermissions.Remove(sid);

            }
        }

        /// <summary>
        /// Returns null for any name; the SID lookup below does the same.
        /// </summary>
        internal override UserIdentification GetUserIdentificationViaName(string userName)
        {
            return null;
        }

        internal override UserIdentification GetUserIdentificationViaSid(string userSid)
        {
            return null;
        }

        /// <summary>
        /// Replaces the group map with an uppercased copy of ids, but only when membership differs,
        /// so SecurityAccess.Dirty is set only on a real change. The maps count as equal when they
        /// have the same number of groups and each incoming group exists with the same member count
        /// and all its members present. For example, stored ADMINS: [U1] and incoming admins: [u1]
        /// compare equal and nothing changes.
        /// </summary>
        internal override void SetGroupMembers(Dictionary<string, List<string>> ids)
        {
            if (_groupMembers != null && ids != null)
            {
                bool dirty = false;
                if (_groupMembers.Keys.Count == ids.Keys.Count)
                {
                    foreach (string group in ids.Keys)
                    {
                        string groupU = group.ToUpper();
                        if (_groupMembers.ContainsKey(groupU))
                        {
                            if (ids[group].Count == _groupMembers[groupU].Count)
                            {
                                foreach (string member in ids[group])
                                {
                                    if (!_groupMembers[groupU].Contains(member.ToUpper()))
                                        dirty = true;
                                }
                            }
                            else
                                dirty = true;
                        }
                        else
                            dirty = true;
                    }
                }
                else
                    dirty = true;

                if (!dirty)
                    return;
            }
            // Rebuilds rather than patches, so groups missing from ids disappear; keys and members
            // are uppercased to match CurrentSID and the rule keys.
            _groupMembers = new Dictionary<string, List<string>>();
            foreach (string group in ids.Keys)
            {
                List<string> newMembers = new List<string>();
                foreach (string member in ids[group])
                    newMembers.Add(member.ToUpper());
                _groupMembers[group.ToUpper()] = newMembers;
            }
            SecurityAccess.Dirty = true;
            return;
        }

        /// <summary>
        /// Stores rights under the uppercased userId and sets SecurityAccess.Dirty only when the
        /// stored list differs in length or holds a right the new list lacks. Rights compare
        /// case-sensitively: stored ["managementaccess"] against new ["ManagementAccess"] counts as
        /// a change and is replaced. The caller's list itself is stored.
        /// </summary>
        internal override void SetGeneralRights(string userId, List<string> rights)
        {
            bool dirty = false;
            userId = userId.ToUpper();
            if (_generalPermissions.ContainsKey(userId))
            {
                if (_generalPermissions[userId].Count == rights.Count)
                {
                    foreach (var right in _generalPermissions[userId])
                    {
                        if (!rights.Contains(right))
                            dirty = true;
                    }
                }
                else
                    dirty = true;
            }
            else
                dirty = true;

            if (dirty)
            {
                _generalPermissions[userId] = rights;
                SecurityAccess.Dirty = true;
            }
            return;
        }

        /// <summary>
        /// Forgets the cached user so the next CurrentSID read resolves it again, and stops
        /// listening for configuration changes; the rule maps stay loaded.
        /// </summary>
        internal override void Logoff()
        {
            _currentSID = null;
            _currentSIDGroups = null;
            if (_configChangedIndication != null)
            {
                EnvironmentManager.Instance.UnRegisterReceiver(_configChangedIndication);
                _configChangedIndication = null;
            }
        }

        /// <summary>
        /// Returns one SecurityAction per action ID of the class, with the ID also used as display
        /// name; an unknown class yields an empty array rather than an error.
        /// </summary>
        internal override SecurityAction[] QueryObjectClassActions(string classId)
        {
            lock (_lockObject)
            {
                // Always uppercase, while items can use any capitalization
                classId = classId.ToUpper();
                if (!_classIds.ContainsKey(classId))
                {
                    return new SecurityAction[0];
                }

                string[] actionIDs = _classIds[classId];
                SecurityAction[] securityActions = new SecurityAction[actionIDs.Length];
                for (int i = 0; i < actionIDs.Length; i++)
                {
                    securityActions[i] = new SecurityAction { ActionId = actionIDs[i], DisplayName = actionIDs[i] };
                }
                return securityActions;
            }
        }



        /// <summary>
        /// Adds or overwrites the object with no parent, so an existing parent link is dropped. The
        /// class ID is stored uppercased, while object IDs are kept as given and compared
        /// case-sensitively.
        /// </summary>
        internal override void RegisterObject(string objectId, string classId)
        {
            lock (_lockObject)
            {
                // Always uppercase, while items can use any capitalization
                classId = classId.ToUpper();

                _objects[objectId] = new ObjectInstance
                {
                    ClassId = classId,
                    ObjectId = objectId,
                    ParentObjectId = null
                };

            }
        }

        /// <summary>
        /// Adds or overwrites the object with the given parent; the parent need not be registered.
        /// </summary>
        internal override void RegisterObject(string objectId, string classId, string parentObjectId)
        {
            lock (_lockObject)
            {
                // Always uppercase, while items can use any capitalization
                classId = classId.ToUpper();

                _objects[objectId] = new ObjectInstance
                {
                    ClassId = classId,
                    ObjectId = objectId,
                    ParentObjectId = parentObjectId
                };

            }
        }

        /// <summary>
        /// Registers only when the ID is not yet known, so an existing object's class and parent
        /// are kept.
        /// </summary>
        internal override void TryRegisterObject(string objectId, string classId)
        {
            lock (_lockObject)
            {
                // Always uppercase, while items can use any capitalization
                classId = classId.ToUpper();
                if (_objects.ContainsKey(objectId))
                    return;

                _objects[objectId] = new ObjectInstance
                {
                    ClassId = classId,
                    ObjectId = objectId,
                    ParentObjectId = null
                };
            }
        }

        /// <summary>
        /// Same as the overload above, with a parent link for newly added objects.
        /// </summary>
        internal override void TryRegisterObject(string objectId, string classId, string parentObjectId)
        {
            lock (_lockObject)
            {
                // Always uppercase, while items can use any capitalization
                classId = classId.ToUpper();
                if (_objects.ContainsKey(objectId))
                    return;

                _objects[objectId] = new ObjectInstance
                {
                    ClassId = classId,
                    ObjectId = objectId,
                    ParentObjectId = parentObjectId
                };

            }
        }


        /// <summary>
        /// Removes the object and its per-object rules after first removing, recursively, every
        /// object whose parent it is; class rules are untouched. An unknown ID still triggers the
        /// child scan but otherwise changes nothing.
        /// </summary>
        internal override void UnregisterObject(string objectId)
        {
            lock (_lockObject)
            {

                UnregisterChildObjects(objectId);
                if (_objects.ContainsKey(objectId))
                    _objects.Remove(objectId);
                if (_permissions.ContainsKey(objectId))
                    _permissions.Remove(objectId);

            }
        }


        private void UnregisterChildObjects(string parentObjectId)
        {
            lock (_lockObject)
            {
                // Child IDs are collected before recursing because UnregisterObject removes
                // entries from _objects, which must not change while being enumerated.
                List<string> childObjectIds = new List<string>();
                foreach (ObjectInstance obj in _objects.Values)
                    if (obj.ParentObjectId == parentObjectId)
                        childObjectIds.Add(obj.ObjectId);

                foreach (string childId in childObjectIds)
                    UnregisterObject(childId);
            }
        }


        /// <summary>
        /// Returns silently when the current user may perform actionId on objectId and throws
        /// NotAuthorizedMIPException otherwise. The user's own SID is checked first, then each
        /// group, and membership in built-in Administrators passes at once.
        /// </summary>
        internal override void CheckPermission(string objectId, string actionId)
        {
            lock (_lockObject)
            {
                // Reading CurrentSID here also fills _currentSIDGroups on first use, so this check
                // must come before the group loop below.
                if (CurrentSID != null && IsActionIdList(objectId, actionId, CurrentSID))
                {
                    return;
                }

                if (_currentSIDGroups != null)
                {
                    foreach (string sid in _currentSIDGroups)
                    {
                        // Administrators pass whatever objectId and actionId are, even for
                        // unregistered objects.
                        if (sid.ToUpper() == _adminSID)
                            return;
                        if (IsActionIdList(objectId, actionId, sid.ToUpper()))
                            return;
                    }

                }
                throw new NotAuthorizedMIPException("Access not permitted");
            }
        }

        /// <summary>
        /// Returns true only when groupId is the administrator role and the current user is in
        /// built-in Administrators; every other group gives false, as does a null group list after
        /// Logoff. Asking about anyone but the current user throws, and the comparison against the
        /// uppercased cached SID is case-sensitive, so callers must pass the SID in uppercase.
        /// </summary>
        internal override bool IsMember(string sidIdentity, string groupId)
        {
            if (_currentSIDGroups != null)
            {
                // Reading CurrentSID may fill _currentSIDGroups, which the loop below depends on.
                if (sidIdentity != CurrentSID)
                    throw new MIPException("E-Code server: Can only check for current user");
                foreach (string sid in _currentSIDGroups)
                {
                    if (string.Compare(sid, _adminSID, StringComparison.OrdinalIgnoreCase) == 0)
                        if (string.Compare(groupId, SecurityAccess.AdministratorRoleId.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
                            return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides one SID, one action, one object, in this order: a managementaccess general right
        /// grants everything; then object rules for the SID itself; then object rules for any local
        /// group listing the SID; then class rules for the SID under the lowercased class ID; and
        /// finally, when the parent is registered and has the same class, the same check on the
        /// parent. Class rules are not expanded through groups, and the SID must already be
        /// uppercased.
        /// </summary>
        private bool IsActionIdList(string objectId, string actionId, string SID)
        {
            // first check in general permissions
            if (_generalPermissions.ContainsKey(SID))
            {
                if(_generalPermissions[SID].Contains("managementaccess"))
                    return true;
            }

            if (_permissions.ContainsKey(objectId))
            {
                // Then check in the objectIds rules:
                if (_permissions[objectId].ContainsKey(SID))
                {
                    if (_permissions[objectId][SID].Contains(actionId))  // First directly connected to the specific ID
                        return true;
                }

                foreach(var group in _groupMembers)
                {
                    if (group.Value.Contains(SID) && _permissions[objectId].ContainsKey(group.Key))
                    {
                        if (_permissions[objectId][group.Key].Contains(actionId)) // or indirect through group-Ids
                            return true;
                    }
                }
            }
            // Then check in the class based rules:
            if (_objects.ContainsKey(objectId))
            {
                // Class rules are keyed by the lowercased class ID, while _objects keeps class IDs
                // as registered, which RegisterObject uppercases.
                string classId = _objects[objectId].ClassId.ToLower();
                if (_permissions.ContainsKey(classId))
                {
                    if (_permissions[classId].ContainsKey(SID))
                    {
                        if (_permissions[classId][SID].Contains(actionId))
                            return true;
                    }
                }

                // For example, a CAMERA object c1 with parent g1 of class CAMERA and no matching
                // rule of its own is judged by g1's rules; if g1 were of class GROUP the check
                // would end here with false.
                if (_objects[objectId].ParentObjectId != null)
                {
                    var obj = _objects[objectId];
                    ObjectInstance parent;
                    _objects.TryGetValue(_objects[objectId].ParentObjectId, out parent);
                    // Inherit permissions only, if parent and this object has the same ClassId
                    if (parent != null)
                    {
                        if (obj.ClassId == parent.ClassId)
                        {
                            return IsActionIdList(_objects[objectId].ParentObjectId, actionId, SID);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Adds or replaces the action list under the uppercased class ID; UpdateObjectClass below
        /// does exactly the same.
        /// </summary>
        internal override void CreateObjectClass(string classId, string[] classActions)
        {
            // Always uppercase, while items can use any capitalization
            classId = classId.ToUpper();
            _classIds[classId] = classActions;
        }

        internal override void UpdateObjectClass(string classId, string[] classActions)
        {
            // Always uppercase, while items can use any capitalization
            classId = classId.ToUpper();
            _classIds[classId] = classActions;
        }



        /// <summary>
        /// Converts the action objects to their IDs and delegates to the string overload.
        /// </summary>
        internal override AccessControlEntry[] QueryAccessControlList(string identity, string objectId, List<string> groupIds, List<VideoOS.Platform.Admin.SecurityAction> actionList)
        {
            var list = new List<string>();
            for (int i = 0; i < actionList.Count; i++)
            {
                list.Add(actionList[i].ActionId);
            }
            return QueryAccessControlList(identity, objectId, groupIds, list);
        }

        /// <summary>
        /// Lists the actions identity may perform on objectId as one entry per action, each with
        /// Sid set to the uppercased identity, in no set order. A null identity or an unregistered
        /// object gives an empty array. actionIdList is used only when a managementaccess right
        /// applies; otherwise results come from the stored rules whether or not they were asked
        /// for.
        /// </summary>
        internal override AccessControlEntry[] QueryAccessControlList(string identity, string objectId, List<string> groupIds, List<string> actionIdList)
        {
            lock (_lockObject)
            {
                if (identity != null)
                {
                    identity = identity.ToUpper();
                    if (_objects.ContainsKey(objectId))
                    {
                        ObjectInstance objInstance = _objects[objectId];

                        Hashtable actions = new Hashtable();               // Key: Action ID, Value: boolean
                        // allGroupIds holds the given groupIds first, then identity, then each
                        // local group listing identity; when groupIds is passed, FindGroupIds
                        // appends to that list itself, so the caller's list grows.
                        List<string> allGroupIds = FindGroupIds(identity, groupIds);

                        bool hasManagementAccess = false;
                        foreach (var groupId in allGroupIds)
                        {
                            if (_generalPermissions.ContainsKey(groupId) && _generalPermissions[groupId].Contains("managementaccess"))
                            {
                                // just say yes
                                hasManagementAccess = true;
                                break;
                            }
                        }
                        if(hasManagementAccess)
                        {
                            for (int i = 0; i < actionIdList.Count; i++)
                            {
                                actions[actionIdList[i]] = true;
                            }
                        }
                        else
                        {
                            if (_permissions.ContainsKey(objectId))
                            {
                                Dictionary<string, List<string>> permission = _permissions[objectId];
                                // Only the first ID in allGroupIds order that has a rule here
                                // contributes before the loop breaks. For example, with groupIds
                                // [G1], identity U1, and rules G1: [VIEW] and U1: [EDIT], only
                                // VIEW is added.
                                foreach (string sid in allGroupIds)
                                    if (permission.ContainsKey(sid))
                                    {
                                        List<string> acts = permission[sid];
                                        for (int i = 0; i < acts.Count; i++)
                                        {
                                            actions[acts[i]] = true;
                                        }
                                        break;
                                    }
                            }


                            // Class rules follow the same first-match rule, looked up under the
                            // lowercased class ID.
                            if (_permissions.ContainsKey(objInstance.ClassId.ToLower()))
                            {
                                Dictionary<string, List<string>> permissionClassRules = _permissions[objInstance.ClassId.ToLower()];
                                foreach (string sid in allGroupIds)
                                    if (permissionClassRules.ContainsKey(sid))
                                    {
                                        List<string> acts = permissionClassRules[sid];
                                        for (int i = 0; i < acts.Count; i++)
                                        {
                                            actions[acts[i]] = true;
                                        }
                                        break;
                                    }
                            }

                            // Actions gained from the parent are kept only when the object's own
                            // class lists them in _classIds.
                            if (objInstance.ParentObjectId != null)
                            {
                                AccessControlEntry[] inheritedEntries = new AccessControlEntry[0];
                                try
                                {
                                    // Only inherit if parent objects exists, and has the same ClassId
                                    ObjectInstance parentObj = _objects[objInstance.ParentObjectId];
                                    if (parentObj != null && objInstance.ClassId == parentObj.ClassId)
                                        inheritedEntries = QueryAccessControlList(identity, objInstance.ParentObjectId, groupIds, new List<string>());

                                }
                                catch
                                {
                                }
                                string[] currentObjectActionIds = _classIds[objInstance.ClassId];
                                foreach (AccessControlEntry entry in inheritedEntries)
                                {
                                    if (currentObjectActionIds.Contains(entry.ActionId))
                                        actions[entry.ActionId] = true;
                                }
                            }
                        }
                        AccessControlEntry[] entries = new AccessControlEntry[actions.Count];
                        int idx = 0;
                        foreach (string key in actions.Keys)
                        {
                            entries[idx++] = new AccessControlEntry { ActionId = key, Sid = identity };
                        }
                        return entries;

                    }
                }

                return new AccessControlEntry[0];
            }
        }


        /// <summary>
        /// Merges entries into the object's rules, uppercasing each SID and skipping action IDs
        /// already present. An unknown object is first registered with the class AddedLate so the
        /// rules have an object to attach to.
        /// </summary>
        internal override void AddAccessControlEntries(string objectId, AccessControlEntry[] entries)
        {
            lock (_lockObject)
            {
                if (!_objects.ContainsKey(objectId))
                    _objects[objectId] = new ObjectInstance { ObjectId = objectId, ClassId = "AddedLate" };  // This means, that the rule made no sense at all
                Dictionary<string, List<string>> permission = new Dictionary<string, List<string>>();
                if (_permissions.ContainsKey(objectId))
                    permission = _permissions[objectId];
                foreach (AccessControlEntry entry in entries)
                {
                    if (permission.ContainsKey(entry.Sid.ToUpper()))
                    {
                        List<string> actionIds = permission[entry.Sid.ToUpper()];
                        if (!actionIds.Contains(entry.ActionId))
                            actionIds.Add(entry.ActionId);
                    }
                    else
                    {
                        permission.Add(entry.Sid.ToUpper(), new List<string>(new[] { entry.ActionId }));
                    }
                }
                // For an existing rule map this stores the same dictionary that was edited in
                // place; for a new one it inserts it.
                _permissions[objectId] = permission;
            }
        }

        /// <summary>
        /// Removes each entry's action from its SID's list, leaving an empty list when the last
        /// action goes. Unlike AddAccessControlEntries, an unregistered object throws
        /// ImplementationMIPException.
        /// </summary>
        internal override void RemoveAccessControlEntries(string objectId, AccessControlEntry[] entries)
        {
            lock (_lockObject)
            {
                if (_objects.ContainsKey(objectId))
                {
                    Dictionary<string, List<string>> permission = new Dictionary<string, List<string>>();
                    if (_permissions.ContainsKey(objectId))
                        permission = _permissions[objectId];
                    foreach (AccessControlEntry entry in entries)
                    {
                        if (permission.ContainsKey(entry.Sid.ToUpper()))
                        {
                            List<string> actionIds = permission[entry.Sid.ToUpper()];
                            if (actionIds.Contains(entry.ActionId))
                                actionIds.Remove(entry.ActionId);
                        }
                    }
                    // An object that had no rules gets an empty rule map stored here.
                    _permissions[objectId] = permission;
                }
                else
                    throw new ImplementationMIPException("Item/ObjectId not valid");
            }
        }

        /// <summary>
        /// Changes the parent link in place, which works because ObjectInstance is a class held by
        /// reference in _objects; an unknown objectId is ignored, and a null parentObjectId ends
        /// inheritance.
        /// </summary>
        internal override void SetInheritance(string objectId, string parentObjectId)
        {
            lock (_lockObject)
            {
                if (_objects.ContainsKey(objectId))
                    _objects[objectId].ParentObjectId = parentObjectId;
            }
        }

        /// <summary>
        /// Checks each action for the given identity alone, though object-level group rules still
        /// apply through _groupMembers inside IsActionIdList; results line up with actionIdList by
        /// index.
        /// </summary>
        internal override bool[] IsPermittedByActionList(string identity, string[] actionIdList, string objectId)
        {
            lock (_lockObject)
            {
                bool[] results = new bool[actionIdList.Length];
                for (int i = 0; i < actionIdList.Length; i++)
                    results[i] = IsActionIdList(objectId, actionIdList[i], identity.ToUpper());
                return results;
            }
        }

        /// <summary>
        /// Delegates with an empty group list.
        /// </summary>
        internal override bool[] IsPermittedByObjectList(string identity, string actionId, string[] objectIdList)
        {
            return IsPermittedByObjectList(identity, new List<string>(), actionId, objectIdList);
        }

        /// <summary>
        /// For each object, tries the identity first and then each group, stopping at the first SID
        /// granted actionId; IDs are uppercased before the check, and results line up with
        /// objectIdList by index.
        /// </summary>
        internal override bool[] IsPermittedByObjectList(string identity, List<string> groupsIds, string actionId, string[] objectIdList)
        {
            lock (_lockObject)
            {
                IEnumerable<string> sids = new List<string>(new [] {identity}).Concat(groupsIds);
                bool[] results = new bool[objectIdList.Length];
                for (int i = 0; i < objectIdList.Length; i++)
                {
                    results[i] = false;
                    foreach (var sid in sids)
                    {
                        if (IsActionIdList(objectIdList[i], actionId, sid.ToUpper()))
                        {
                            results[i] = true;
                            break;
                        }
                    }
                }
                return results;
            }
        }
        /// <summary>
        /// Builds the lookup list for QueryAccessControlList: the predefined groups, then identity,
        /// then every local group whose members include identity. Membership is matched exactly, so
        /// identity must already be uppercased like the stored members.
        /// </summary>
        private List<string> FindGroupIds(string identity, List<string> predefinedGroups)
        {
            List<string> retVal = predefinedGroups ?? new List<string>();
            retVal.Add(identity);
            foreach (string groupId in _groupMembers.Keys)
                if (_groupMembers[groupId].Contains(identity))
                    retVal.Add(groupId);
            return retVal;
        }
    }

    /// <summary>
    /// Plain record of a registered object: its ID, its class ID and the optional parent ID used
    /// for inheritance and cascading removal.
    /// </summary>
    [Serializable]
    internal class ObjectInstance
    {
        internal string ObjectId;
        internal string ParentObjectId;
        internal string ClassId;
    }
}
