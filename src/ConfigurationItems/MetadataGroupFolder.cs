#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using VideoOS.Platform;

using VideoOS.Platform.Util;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Metadata Group Folder
    /// </summary>

    [ExcludeFromCodeCoverage]
    public class MetadataGroupFolder : IConfigurationItem
    {
        /// <param name="serverId">the server id of the Management Server (EnvironmentManager.Instance.MasterSite.ServerId)</param>
        public MetadataGroupFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem metadataGroupFolder) : base(serverId, metadataGroupFolder)
        {
        }

        /// <param name="serverId">the server id of the Management Server (EnvironmentManager.Instance.MasterSite.ServerId)</param>
        public MetadataGroupFolder(ServerId serverId, string path) : base(serverId, path)
        {
        }

        public MetadataGroupFolder(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Addresses the folder by its fixed path on the master site's Management Server. The
        /// server id is read from EnvironmentManager when the object is constructed.
        /// </summary>
        public MetadataGroupFolder() : base(EnvironmentManager.Instance.MasterSite.ServerId, @"/MetadataGroupFolder")
        {
        }

        #region Property Accessors
        /// <summary>
        /// Gets the collection of MetadataGroups.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<MetadataGroup> MetadataGroups
        {
            get 
            {
                // Children are fetched again on every read and a new list is built each time.
                // Adding to or removing from the returned collection changes nothing on the
                // server. An empty folder gives an empty list, never null.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] itemArr = Wrapper.Children();
                List<MetadataGroup> list = new List<MetadataGroup>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in itemArr)
                {
                    // Children of any other type are skipped. The match is exact and
                    // case-sensitive.
                    if (item.ItemType == "MetadataGroup")
                        list.Add(new MetadataGroup(ServerId, item));
                }
                return list;
            }
        }
        #endregion PropertyAccessors

        #region Method Accessors

        /// <summary>
        /// Invokes the AddDeviceGroup method.
        /// </summary>
        /// <returns>A ServerTask object that can be used to track the progress of the method.</returns>
        /// <param name="groupName">Parameter for the AddDeviceGroup method.</param>
        /// <param name="groupDescription">Parameter for the AddDeviceGroup method.</param>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask AddDeviceGroup(String groupName, String groupDescription)
        {
            try
            {
                // Wrapper.ExecuteMethod only prepares the call. Parameters are set on the returned
                // wrapper, and the second ExecuteMethod with the same name runs it, so both
                // SetProperty calls must come before that second call.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("AddDeviceGroup");

                methodCall.SetProperty("GroupName", groupName);
                methodCall.SetProperty("GroupDescription", groupDescription);

                return new ServerTask(methodCall.ExecuteMethod("AddDeviceGroup"));
            }
            catch (ArgumentException e)
            {
                // Only ArgumentException is caught here. It is logged and null is returned, so
                // callers must null-check the task. Any other exception reaches the caller.
                EnvironmentManager.Instance.Log(false, nameof(MetadataGroupFolder), "Unable to call method 'AddDeviceGroup':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates the AddDeviceGroup method call.
        /// </summary>
        /// <returns>An AddDeviceGroupServerTask object that can be used to configure and invoke the method.</returns>        
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddDeviceGroupServerTask AddDeviceGroup()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("AddDeviceGroup");

                // The prepared call is returned without being executed. The caller fills in its
                // parameters and runs it through the returned task.
                return new AddDeviceGroupServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(MetadataGroupFolder), "Unable to call method 'AddDeviceGroup':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Invokes the RemoveDeviceGroup method.
        /// </summary>
        /// <returns>A ServerTask object that can be used to track the progress of the method.</returns>
        /// <param name="itemSelection">Parameter for the RemoveDeviceGroup method.</param>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveDeviceGroup(String itemSelection)
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("RemoveDeviceGroup");

                // The selection string is passed through as given, with no checks here.
                methodCall.SetProperty("ItemSelection", itemSelection);

                return new ServerTask(methodCall.ExecuteMethod("RemoveDeviceGroup"));
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(MetadataGroupFolder), "Unable to call method 'RemoveDeviceGroup':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates the RemoveDeviceGroup method call.
        /// </summary>
        /// <returns>An RemoveDeviceGroupServerTask object that can be used to configure and invoke the method.</returns>        
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupServerTask RemoveDeviceGroup()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("RemoveDeviceGroup");

                // As with the AddDeviceGroup overload, this call is not executed here. Nothing is
                // removed until the caller runs the returned task.
                return new RemoveDeviceGroupServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(MetadataGroupFolder), "Unable to call method 'RemoveDeviceGroup':" + e.Message);
                return null;
            }
        }
        #endregion MethodAccessors
    }
}
