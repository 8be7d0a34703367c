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
    public class OutputFolder : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputFolder"/> class, given 'outputFolder'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="outputFolder">outputFolder</param>
        public OutputFolder(ServerId serverId, ConfigurationItem outputFolder) : base(serverId, outputFolder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputFolder"/> class, given path to OutputFolder.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to OutputFolder</param>
        public OutputFolder(ServerId serverId, string path) : base(serverId, path) { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputFolder"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public OutputFolder(FQID fqid) : base(fqid) { }
        
        /// <summary>
        /// Gets the <see cref="ICollection{Output}"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<Output> Outputs
        {
            // Builds a new list on every read. Adding to or removing from the returned collection
            // does not change the server.
            get
            {
                // Calls the wrapper on each access.
                ConfigurationItem[] children = Wrapper.Children();
                List<Output> _List = new List<Output>();
                foreach (ConfigurationItem child in children)
                {
                    // Children of other types are skipped. An empty folder gives an empty list,
                    // not null.
                    if (child.ItemType == "Output")
                        _List.Add(new Output(ServerId, child));
                }
                return _List;
            }
        }

        /// <summary>
        /// Add selection to device Group.
        /// </summary>
        /// <param name="itemSelection">Selection of items to add e.g. Camera[serverId][parentId].</param>
        /// <returns>returns Serverside Task object</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddDeviceGroupMember(string itemSelection)
        {
            // Only ArgumentException is caught and turned into a null result. Other exceptions
            // propagate.
            try
            {
                // This first call gets the parameter holder for the method.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("AddDeviceGroupMember");
                // ItemSelection must be set before the execute call below.
                method.SetProperty("ItemSelection", itemSelection);
                // The second ExecuteMethod is the one that runs the task on the server.
                return new ServerTask(method.ExecuteMethod("AddDeviceGroupMember"));
            }
            catch (ArgumentException ae)
            {
                // The error is logged under this class name, and the method then returns null.
                EnvironmentManager.Instance.Log(false, "OutputFolder", "Unable to call method 'AddDeviceGroupMember':" + ae.Message);
            }
            return null;
        }
        
        /// <summary>
        /// Add selection to device Group.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddDeviceGroupMemberServerTask AddDeviceGroupMember()
        {
            // Returns an unexecuted task whose parameters the caller sets.
            try
            {
                // Nothing is executed here.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("AddDeviceGroupMember");
                return new AddDeviceGroupMemberServerTask(method);
            }
            catch (ArgumentException ae)
            {
                // Logged, then null is returned.
                EnvironmentManager.Instance.Log(false, "OutputFolder", "Unable to call method 'AddDeviceGroupMember':" + ae.Message);
            }
            return null;
        }

        /// <summary>
        /// Remove selection from device Group.
        /// </summary>
        /// <param name="itemSelection">Selection of items to remove e.g. Camera[serverId][parentId].</param>
        /// <returns>returns Serverside Task object</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveDeviceGroupMember(string itemSelection)
        {
            // Same two-step pattern as AddDeviceGroupMember: get the method, set the parameter,
            // then execute.
            try
            {
                // Gets the parameter holder only.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                // ItemSelection must be set before execution.
                method.SetProperty("ItemSelection", itemSelection);
                // This call runs the removal on the server.
                return new ServerTask(method.ExecuteMethod("RemoveDeviceGroupMember"));
            }
            catch (ArgumentException ae)
            {
                // ArgumentException leads to a log entry and a null return.
                EnvironmentManager.Instance.Log(false, "OutputFolder", "Unable to call method 'RemoveDeviceGroupMember':" + ae.Message);
            }
            return null;
        }
        
        /// <summary>
        /// Remove selection from device Group.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupMemberServerTask RemoveDeviceGroupMember()
        {
            // Returns an unexecuted task for the caller to fill in and run.
            try
            {
                // Only fetches the method.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                return new RemoveDeviceGroupMemberServerTask(method);
            }
            catch (ArgumentException ae)
            {
                // The error is logged and null is returned.
                EnvironmentManager.Instance.Log(false, "OutputFolder", "Unable to call method 'RemoveDeviceGroupMember':" + ae.Message);
            }
            return null;
        }
    }
}
