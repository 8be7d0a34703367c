using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class OutputGroupFolder : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputGroupFolder"/> class, given 'outputGroupFolder'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="outputGroupFolder">outputGroupFolder</param>
        public OutputGroupFolder(ServerId serverId, ConfigurationItem outputGroupFolder) : base(serverId, outputGroupFolder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputGroupFolder"/> class, given path to OutputGroupFolder.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to OutputGroupFolder</param>
        public OutputGroupFolder(ServerId serverId, string path) : base(serverId, path) { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputGroupFolder"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public OutputGroupFolder(FQID fqid) : base(fqid) { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputGroupFolder"/> class with default path = '/OutputGroupFolder'
        /// and <see cref="ServerId"/> for Master site.
        /// </summary>
        public OutputGroupFolder() : base(EnvironmentManager.Instance.MasterSite.ServerId, "/OutputGroupFolder") { }

        /// <summary>
        /// Gets the <see cref="ICollection{OutputGroup}"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<OutputGroup> OutputGroups
        {
            // Builds a new list on each read. An empty folder gives an empty list.
            get
            {
                // The wrapper is queried on every access.
                ConfigurationItem[] children = Wrapper.Children();
                List<OutputGroup> _List = new List<OutputGroup>();
                foreach (ConfigurationItem child in children)
                {
                    // Children that are not of type OutputGroup are skipped.
                    if (child.ItemType == "OutputGroup")
                        _List.Add(new OutputGroup(ServerId, child));
                }
                return _List;
            }
        }

        /// <summary>
        /// Add device group.
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="groupDescription"></param>
        /// <returns>returns Serverside Task object</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddDeviceGroup(string groupName,string groupDescription)
        {
            // Only ArgumentException is handled. Other exceptions reach the caller.
            try
            {
                // Gets the method's parameter holder without running anything.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("AddDeviceGroup");
                // Both parameters must be set before the execute call. Neither is checked for null
                // or empty here.
                method.SetProperty("GroupName", groupName);
                method.SetProperty("GroupDescription", groupDescription);
                // The second ExecuteMethod is the one that creates the group on the server.
                return new ServerTask(method.ExecuteMethod("AddDeviceGroup"));
            }
            catch (ArgumentException ae)
            {
                // The error is logged and null is returned.
                EnvironmentManager.Instance.Log(false, "OutputGroupFolder", "Unable to call method 'AddDeviceGroup':" + ae.Message);
            }
            return null;
        }
        
        /// <summary>
        /// Add device group.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddDeviceGroupServerTask AddDeviceGroup()
        {
            // Returns an unexecuted task for the caller to fill in.
            try
            {
                // Nothing runs on the server here.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("AddDeviceGroup");
                return new AddDeviceGroupServerTask(method);
            }
            catch (ArgumentException ae)
            {
                // Logged, then null is returned.
                EnvironmentManager.Instance.Log(false, "OutputGroupFolder", "Unable to call method 'AddDeviceGroup':" + ae.Message);
            }
            return null;
        }

        /// <summary>
        /// Remove Device Group.
        /// </summary>
        /// <param name="itemSelection"></param>
        /// <returns>returns Serverside Task object</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveDeviceGroup(string itemSelection)
        {
            // Same pattern: get the method, set ItemSelection, then execute.
            try
            {
                // Gets the parameter holder only.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("RemoveDeviceGroup");
                // Must be set before execution.
                method.SetProperty("ItemSelection", itemSelection);
                // This call runs the removal.
                return new ServerTask(method.ExecuteMethod("RemoveDeviceGroup"));
            }
            catch (ArgumentException ae)
            {
                // Null is returned after logging the ArgumentException.
                EnvironmentManager.Instance.Log(false, "OutputGroupFolder", "Unable to call method 'RemoveDeviceGroup':" + ae.Message);
            }
            return null;
        }
        
        /// <summary>
        /// Remove Device Group.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupServerTask RemoveDeviceGroup()
        {
            // The task is returned unexecuted, with its parameters unset.
            try
            {
                // Only fetches the method.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("RemoveDeviceGroup");
                return new RemoveDeviceGroupServerTask(method);
            }
            catch (ArgumentException ae)
            {
                // Logged, then null is returned.
                EnvironmentManager.Instance.Log(false, "OutputGroupFolder", "Unable to call method 'RemoveDeviceGroup':" + ae.Message);
            }
            return null;
        }
    }
}
