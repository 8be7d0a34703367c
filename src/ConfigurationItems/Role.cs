/*
 * Represents one role configuration item: its settings, its user folder and the server methods
 * that can run on it. Settings are named string values on the inherited Wrapper; boolean ones are
 * parsed with a false fallback and read-only ones have no setter. Methods follow one pattern:
 * Wrapper.ExecuteMethod with the method name returns a parameter wrapper, which either gets its
 * properties set and is executed again under the same name, or is handed back inside a task object
 * for the caller to fill and Execute. An ArgumentException from any step is logged and turned into
 * a null return.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    [ExcludeFromCodeCoverage]
    public class Role : IConfigurationItem
    {
        public Role(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem role) : base(serverId, role)
        {
        }

        public Role(ServerId serverId, string path) : base(serverId, path)
        {
        }

        public Role(FQID fqid) : base(fqid)
        {
        }

        public UserFolder UserFolder
        {
            get
            {
                // Children are fetched on each read; the first child whose ItemType is exactly
                // "UserFolder" is returned, and null if there is none, so callers must check for
                // null.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] itemList = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in itemList)
                    if (item.ItemType == "UserFolder")
                        return new UserFolder(ServerId, item);
                return null;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                return Wrapper.GetPropertyValue("Id");
            }
        }

        public Dictionary<string, string> RoleTypeValues
        {
            get
            {
                // Lists the choices the wrapper offers for RoleType; RoleType itself has no setter
                // in this class, so these values are for display or comparison only.
                return Wrapper.GetEnumValues("RoleType");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string RoleType
        {
            get
            {
                return Wrapper.GetPropertyValue("RoleType");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                // Parsed with DateTime.TryParse using the current culture; an empty or unparsable
                // value gives DateTime.MinValue, so callers can compare against MinValue to spot a
                // missing timestamp.
                string retval = Wrapper.GetPropertyValue("LastModified");
                DateTime retdate;
                if (DateTime.TryParse(retval, out retdate))
                    return retdate;

                return DateTime.MinValue;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool DualAuthorizationRequired
        {
            get
            {
                // Missing or unparsable text reads as false, and the setter writes "True" or
                // "False" so its own values round-trip.
                string retval = Wrapper.GetPropertyValue("DualAuthorizationRequired");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("DualAuthorizationRequired", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool MakeUsersAnonymousDuringPTZSession
        {
            get
            {
                // Same parse with a false fallback as the other flags.
                string retval = Wrapper.GetPropertyValue("MakeUsersAnonymousDuringPTZSession");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("MakeUsersAnonymousDuringPTZSession", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool AllowMobileClientLogOn
        {
            get
            {
                // Same parse rule: only text that bool.TryParse accepts can yield true.
                string retval = Wrapper.GetPropertyValue("AllowMobileClientLogOn");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("AllowMobileClientLogOn", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool AllowSmartClientLogOn
        {
            get
            {
                string retval = Wrapper.GetPropertyValue("AllowSmartClientLogOn");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("AllowSmartClientLogOn", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool AllowWebClientLogOn
        {
            get
            {
                string retval = Wrapper.GetPropertyValue("AllowWebClientLogOn");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("AllowWebClientLogOn", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Sets the client time profile in one call: the first ExecuteMethod only yields the
        /// parameter wrapper, ItemSelection is set on it, and the second ExecuteMethod under the
        /// same name runs the method; that result is wrapped in a ServerTask.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask SetClientTimeProfile(string itemSelection)
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("SetClientTimeProfile");
                param.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(param.ExecuteMethod("SetClientTimeProfile"));
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught: it is logged under "Role" with its message and
                // the method returns null, while any other exception reaches the caller.
                EnvironmentManager.Instance.Log(false, "Role", "Unable to call method 'SetClientTimeProfile':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the parameter step unexecuted, wrapped in SetClientTimeProfileServerTask, so the
        /// caller can set ItemSelection and then call Execute, which performs the second
        /// ExecuteMethod itself.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public SetClientTimeProfileServerTask SetClientTimeProfile()
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("SetClientTimeProfile");
                return new SetClientTimeProfileServerTask(param);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Role", "Unable to call method 'SetClientTimeProfile':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Runs the same two-step call with no parameters set: the second ExecuteMethod on the
        /// parameter wrapper performs the query.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask GetClientTimeProfile()
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("GetClientTimeProfile");
                // param is replaced by the executed result, so the returned task holds the
                // method's answer rather than the parameter step.
                param = param.ExecuteMethod("GetClientTimeProfile");
                return new ServerTask(param);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Role", "Unable to call method 'GetClientTimeProfile':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Same pattern as SetClientTimeProfile(string), with SecurityNamespace as the single
        /// parameter, passed on as given.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ChangeOverallSecurityPermissions(string securityNamespace)
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("ChangeOverallSecurityPermissions");
                param.SetProperty("SecurityNamespace", securityNamespace);
                return new ServerTask(param.ExecuteMethod("ChangeOverallSecurityPermissions"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Role", "Unable to call method 'ChangeOverallSecurityPermissions':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Stops after the parameter step and returns it as
        /// ChangeOverallSecurityPermissionsServerTask; the caller sets SecurityNamespace, choosing
        /// from SecurityNamespaceValues, and then calls Execute.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ChangeOverallSecurityPermissionsServerTask ChangeOverallSecurityPermissions()
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("ChangeOverallSecurityPermissions");
                return new ChangeOverallSecurityPermissionsServerTask(param);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Role", "Unable to call method 'ChangeOverallSecurityPermissions':" + ex.Message);
            }
            return null;
        }
    }
}
