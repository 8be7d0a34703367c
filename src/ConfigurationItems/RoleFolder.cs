/*
 * Represents the role folder: it lists the roles under it and adds, removes and copies roles
 * through server methods. The parameterless constructor points at "/RoleFolder" on the master
 * site's server. AddRole, RemoveRole and CopyRole each come in two forms: one takes every
 * parameter, sets them on the wrapper that the first ExecuteMethod returns and executes it again
 * under the same name; the other returns that parameter wrapper inside a matching task class for
 * the caller to fill and Execute. Both forms log an ArgumentException under "RoleFolder" and
 * return null.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    [ExcludeFromCodeCoverage]
    public class RoleFolder : IConfigurationItem
    {
        public RoleFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem roleFolder) : base(serverId, roleFolder)
        {
        }

        public RoleFolder(ServerId serverId, string path) : base(serverId, path)
        {
        }

        public RoleFolder(FQID fqid) : base(fqid)
        {
        }

        public RoleFolder() : base(EnvironmentManager.Instance.MasterSite.ServerId, "/RoleFolder")
        {
        }

        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<Role> Roles
        {
            get
            {
                // A fresh list on every read: only children whose ItemType is exactly "Role"
                // become Role objects, so a folder with no roles gives an empty list.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] itemList = Wrapper.Children();
                List<Role> retList = new List<Role>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in itemList)
                    if (item.ItemType == "Role")
                        retList.Add(new Role(ServerId, item));
                return retList;
            }
        }

        /// <summary>
        /// All seven parameters are set before the second ExecuteMethod, since that call is the one
        /// that runs AddRole; booleans go as "True" or "False", the text the Role and
        /// AddRoleServerTask getters parse back.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask AddRole(string name, string description, bool dualAuthorizationRequired, bool makeUsersAnonymousDuringPTZSession, bool allowMobileClientLogOn, bool allowSmartClientLogOn, bool allowWebClientLogOn)
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("AddRole");
                param.SetProperty("Name", name);
                param.SetProperty("Description", description);
                param.SetProperty("DualAuthorizationRequired", dualAuthorizationRequired.ToString());
                param.SetProperty("MakeUsersAnonymousDuringPTZSession", makeUsersAnonymousDuringPTZSession.ToString());
                param.SetProperty("AllowMobileClientLogOn", allowMobileClientLogOn.ToString());
                param.SetProperty("AllowSmartClientLogOn", allowSmartClientLogOn.ToString());
                param.SetProperty("AllowWebClientLogOn", allowWebClientLogOn.ToString());
                return new ServerTask(param.ExecuteMethod("AddRole"));
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught here; after logging, the method returns null,
                // so callers must check for null, and any other exception reaches the caller.
                EnvironmentManager.Instance.Log(false, "RoleFolder", "Unable to call method 'AddRole':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns AddRoleServerTask over the unexecuted parameter step; AddRole itself runs only
        /// when the caller sets the properties and calls Execute on it.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddRoleServerTask AddRole()
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("AddRole");
                return new AddRoleServerTask(param);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "RoleFolder", "Unable to call method 'AddRole':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// ItemSelection is the only parameter; the string is set on the parameter step as given
        /// and RemoveRole runs on the second ExecuteMethod.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveRole(string itemSelection)
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("RemoveRole");
                param.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(param.ExecuteMethod("RemoveRole"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "RoleFolder", "Unable to call method 'RemoveRole':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// The caller picks a value from RemoveRoleServerTask.ItemSelectionValues, sets
        /// ItemSelection and then calls Execute.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RemoveRoleServerTask RemoveRole()
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("RemoveRole");
                return new RemoveRoleServerTask(param);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "RoleFolder", "Unable to call method 'RemoveRole':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// ItemSelection, Name and Description are all set before the second ExecuteMethod runs
        /// CopyRole; each string is passed on as given, with no checks in this method.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask CopyRole(string itemSelection, string name, string description)
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("CopyRole");
                param.SetProperty("ItemSelection", itemSelection);
                param.SetProperty("Name", name);
                param.SetProperty("Description", description);
                return new ServerTask(param.ExecuteMethod("CopyRole"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "RoleFolder", "Unable to call method 'CopyRole':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns CopyRoleServerTask for filling in ItemSelection, Name and Description before
        /// calling Execute.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public CopyRoleServerTask CopyRole()
        {
            try
            {
                Proxy.ConfigApi.ConfigurationApiItemWrapper param = Wrapper.ExecuteMethod("CopyRole");
                return new CopyRoleServerTask(param);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "RoleFolder", "Unable to call method 'CopyRole':" + ex.Message);
            }
            return null;
        }
    }
}
