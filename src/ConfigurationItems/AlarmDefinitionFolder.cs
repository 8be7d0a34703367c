using System;
using System.Collections.Generic;
using VideoOS.Platform;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.ConfigurationApi.ClientService;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Folder holding the alarm definitions.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AlarmDefinitionFolder : IConfigurationItem
    {
        /// <summary>
        /// Creates the live configration item AlarmDefinitionFolder
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="alarmDefinitionFolder"></param>
        public AlarmDefinitionFolder(ServerId serverId, ConfigurationItem alarmDefinitionFolder)
            : base(serverId, alarmDefinitionFolder)
        {
        }

        /// <summary>
        /// Get the configuration item via the server
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="path"></param>
        public AlarmDefinitionFolder(ServerId serverId, string path) : base (serverId, path)
        {
        }

        /// <summary>
        /// Get the configuration item by its FQID
        /// </summary>
        /// <param name="fqid"></param>
        public AlarmDefinitionFolder(FQID fqid) : base (fqid)
        {
        }

        /// <summary>
        /// Get the folder on the master site
        /// </summary>
        public AlarmDefinitionFolder() : base (EnvironmentManager.Instance.MasterSite.ServerId, "/AlarmDefinitionFolder")
        {
        }

         /// <summary>Access item alarm definition list in folder item.</summary>
        /// <value>The alarm definitions in this folder.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<AlarmDefinition> AlarmDefinitions
        {
            get
            {
                // Children of any other item type are skipped, so the result holds alarm
                // definitions only, and is empty when there are none.
                ConfigurationItem[] children = this.Wrapper.Children();
                List<AlarmDefinition> alarmDefinitions = new List<AlarmDefinition>();
                foreach (ConfigurationItem item in children)
                    if (item.ItemType == "AlarmDefinition")
                        alarmDefinitions.Add(new AlarmDefinition(this.ServerId, item));
                return alarmDefinitions;
            }
        }
        
        /// <summary>Add a new alarm definition item in folder.</summary>
        /// <param name="name">Name string.</param>
        /// <param name="description">Description string.</param>
        /// <param name="eventTypeGroup">Event type group value.</param>
        /// <param name="eventType">Event type value.</param>
        /// <param name="sourceList">Source list.</param>
        /// <param name="enableRule">Enable rule value.</param>
        /// <param name="timeProfile">Time profile.</param>
        /// <param name="enableEventList">Events that enable the alarm definition.</param>
        /// <param name="disableEventList">Events that disable the alarm definition.</param>
        /// <param name="managementTimeoutTime">Management timeout time.</param>
        /// <param name="managementTimeoutEventList">Events triggered on management timeout.</param>
        /// <param name="relatedCameraList">Cameras related to the alarm.</param>
        /// <param name="relatedMap">Map related to the alarm.</param>
        /// <param name="owner">Owner of the alarm.</param>
        /// <param name="priority">Priority value.</param>
        /// <param name="category">Category value.</param>
        /// <param name="triggerEventlist">Events triggered by the alarm.</param>
        /// <returns>Returned ServerTask instance used for response/done control of operation initiated, or null if the method could not be called.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask AddAlarmDefinition(string name, string description, string eventTypeGroup, string eventType, string sourceList, string enableRule, string timeProfile, string enableEventList, string disableEventList, string managementTimeoutTime, string managementTimeoutEventList, string relatedCameraList, string relatedMap, string owner, string priority, string category, string triggerEventlist)
        {
            try
            {
                // The first call returns the method's input item; its properties are filled in,
                // and the second ExecuteMethod on that item sends it.
                ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("AddAlarmDefinition");
                wrapper.SetProperty("Name", name);
                wrapper.SetProperty("Description", description);
                wrapper.SetProperty("EventTypeGroup", eventTypeGroup);
                wrapper.SetProperty("EventType", eventType);
                wrapper.SetProperty("SourceList", sourceList);
                wrapper.SetProperty("EnableRule", enableRule);
                wrapper.SetProperty("TimeProfile", timeProfile);
                wrapper.SetProperty("EnableEventList", enableEventList);
                wrapper.SetProperty("DisableEventList", disableEventList);
                wrapper.SetProperty("ManagementTimeoutTime", managementTimeoutTime);
                wrapper.SetProperty("ManagementTimeoutEventList", managementTimeoutEventList);
                wrapper.SetProperty("RelatedCameraList", relatedCameraList);
                wrapper.SetProperty("RelatedMap", relatedMap);
                wrapper.SetProperty("Owner", owner);
                wrapper.SetProperty("Priority", priority);
                wrapper.SetProperty("Category", category);
                wrapper.SetProperty("TriggerEventlist", triggerEventlist);
                // The task may still be running when returned; use UpdateState, Progress and State
                // to follow it.
                return new ServerTask(wrapper.ExecuteMethod("AddAlarmDefinition"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "AlarmDefinitionFolder", "Unable to call method 'AddAlarmDefinition':" + ex.Message);
            }
            return null;
        }

       /// <summary>AddAlarmDefinition method object is used to pass one or more input properties to execute on the server.</summary>
        /// <returns>AddAlarmDefinitionServerTask instance used for response/done control of operation, or null if the method could not be called.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddAlarmDefinitionServerTask AddAlarmDefinition()
        {
            try
            {
                // Returns the input item without executing it; the caller fills in the properties
                // and runs it through the returned task.
                ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("AddAlarmDefinition");
                return new AddAlarmDefinitionServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "AlarmDefinitionFolder", "Unable to call method 'AddAlarmDefinition':" + ex.Message);
            }
            return null;
        }

        /// <summary>Remove alarm definition items in folder.</summary>
        /// <param name="itemSelection">Selection of the alarm definitions to remove.</param>
        /// <returns>Returned ServerTask instance used for response/done control of operation initiated, or null if the method could not be called.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveAlarmDefinition(string itemSelection)
        {
            try
            {
                // Same two-step pattern as AddAlarmDefinition: fetch the input item, set
                // ItemSelection, then execute it.
                ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("RemoveAlarmDefinition");
                wrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(wrapper.ExecuteMethod("RemoveAlarmDefinition"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "AlarmDefinitionFolder", "Unable to call method 'RemoveAlarmDefinition':" + ex.Message);
            }
            return null;
        }

       /// <summary>RemoveAlarmDefinition method object is used to pass one or more input properties to execute on the server.</summary>
        /// <returns>RemoveAlarmDefinitionServerTask instance used for response/done control of operation, or null if the method could not be called.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RemoveAlarmDefinitionServerTask RemoveAlarmDefinition()
        {
            try
            {
                ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("RemoveAlarmDefinition");
                return new RemoveAlarmDefinitionServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "AlarmDefinitionFolder", "Unable to call method 'RemoveAlarmDefinition':" + ex.Message);
            }
            return null;
        }
    }
}
