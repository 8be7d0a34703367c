using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.Platform.Proxy.ConfigApi;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Provides access to AnalyticsEventFolder and the support methods
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AnalyticsEventFolder : IConfigurationItem
    {
        /// <summary>
        /// Create the AnalyticsEventFolder configuration object.
        /// </summary>
        /// <param name="serverId">Identifies the server where the configuration resides</param>
        /// <param name="analyticsEventFolder">The object retrieved from configuration server</param>
        public AnalyticsEventFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem analyticsEventFolder) : base( serverId, analyticsEventFolder)
        {
        }

        /// <summary>
        /// Create the AnalyticsEventFolder configuration object.
        /// </summary>
        /// <param name="serverId">Identify the server where the configuration resides</param>
        /// <param name="path">Relative path to this item type</param>
        public AnalyticsEventFolder(ServerId serverId, string path) : base( serverId, path)
        {
        }

        /// <summary>
        /// Create the AnalyticsEventFolder configuration object.
        /// </summary>
        /// <param name="fqid">Complete identifier for the object including serverId, itemType and relative path.</param>
        public AnalyticsEventFolder(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Create the AnalyticsEventFolder configuration object with default path. Configuration API will return object with default path.
        /// </summary>
        public AnalyticsEventFolder() : base(EnvironmentManager.Instance.MasterSite.ServerId, @"/AnalyticsEventFolder")
        {
        }

        /// <summary>
        /// All AnalyticsEvents
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<AnalyticsEvent> AnalyticsEvents
        {
            get
            {
                // The children are fetched again on every read of the property, and each read
                // builds a new list. Items of any other type are skipped, so an empty folder gives
                // an empty list, not null.
                var items = Wrapper.Children();
                List<AnalyticsEvent> list = new List<AnalyticsEvent>();
                foreach (var item in items)
                {
                    if (item.ItemType == "AnalyticsEvent")
                        list.Add(new AnalyticsEvent(ServerId, item));
                }
                return list;
            }
        }

        /// <summary>
        /// Method to add a AnalyticsEvent.
        /// </summary>
        /// <param name="name">Mandatory parameter name: Name for the new Analytics Event.</param>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddAnalyticsEvent(string name)
        {
            try
            {
                // The first call only prepares a task wrapper for the method. The name is set on
                // it, and then the second call on that wrapper is what actually runs it on the
                // server.
                var wrapper = Wrapper.ExecuteMethod("AddAnalyticsEvent");
                wrapper.SetProperty("Name", name);
                var newTask = new ServerTask(wrapper.ExecuteMethod("AddAnalyticsEvent"));
                
                return newTask;
            }
            catch (ArgumentException e)
            {
                // Only an ArgumentException is caught and logged. Other exceptions still reach the
                // caller.
                EnvironmentManager.Instance.Log(false, "AnalyticsEventFolder", "Unable to call method 'AddAnalyticsEvent':" + e.Message);
            }
            // Reached only after the logged failure, so callers must check for null.
            return null;
        }

        /// <summary>
        /// Method to create a task to add a AnalyticsEvent.
        /// </summary>
        /// <returns>A <see cref="AddAnalyticsEventServerTask"/> that contains the properties that has to be set, after the properties has been set the Execute method is called on that object.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddAnalyticsEventServerTask AddAnalyticsEvent()
        {
            try
            {
                // This call is not executed on the server. The returned task still needs its
                // properties set and Execute called before anything happens.
                var wrapper = Wrapper.ExecuteMethod("AddAnalyticsEvent");
                var newTask = new AddAnalyticsEventServerTask(wrapper);
                return newTask;
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "AnalyticsEventFolder", "Unable to call method 'AddAnalyticsEvent':" + e.Message);
            }
            return null;
        }
        /// <summary>
        /// Method to remove a AnalyticsEvent.
        /// </summary>
        /// <param name="itemSelection">Mandatory parameter ItemSelection: Select (by path) the analytics event that must be removed.</param>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveAnalyticsEvent(string itemSelection)
        {
            try
            {
                // Works like AddAnalyticsEvent(name): prepare the wrapper, set the selection, then
                // run it.
                var wrapper = Wrapper.ExecuteMethod("RemoveAnalyticsEvent");
                wrapper.SetProperty("ItemSelection", itemSelection);
                var newTask = new ServerTask(wrapper.ExecuteMethod("RemoveAnalyticsEvent"));
                
                return newTask;
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "AnalyticsEventFolder", "Unable to call method 'RemoveAnalyticsEvent':" + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Method to create a task to remove a AnalyticsEvent.
        /// </summary>
        /// <returns>A <see cref="RemoveAnalyticsEventServerTask"/> that contains the properties that has to be set, after the properties has been set the Execute method is called on that object.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RemoveAnalyticsEventServerTask RemoveAnalyticsEvent()
        {
            try
            {
                var wrapper = Wrapper.ExecuteMethod("RemoveAnalyticsEvent");
                var newTask = new RemoveAnalyticsEventServerTask(wrapper);
                return newTask;
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "AnalyticsEventFolder", "Unable to call method 'RemoveAnalyticsEvent':" + e.Message);
            }
            return null;
        }
    }
}
