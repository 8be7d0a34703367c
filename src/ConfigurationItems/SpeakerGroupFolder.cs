using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// The SpeakerGroupFolder contains SpeakerGroup
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SpeakerGroupFolder : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the SpeakerGroupFolder class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="speakerGroupFolder">The internal ConfigurationItem class.</param>
        public SpeakerGroupFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem speakerGroupFolder)
            : base(serverId, speakerGroupFolder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SpeakerGroupFolder class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="path">The item path to restore the item itself.</param>
        public SpeakerGroupFolder(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SpeakerGroupFolder class.
        /// </summary>
        /// <param name="fqid">The internal id that are made by server id and the path.</param>
        public SpeakerGroupFolder(FQID fqid)
            : base(fqid)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SpeakerGroupFolder class.
        /// </summary>
        public SpeakerGroupFolder()
            : base(EnvironmentManager.Instance.MasterSite.ServerId, "/SpeakerGroupFolder")
        { 
        }
        /// <summary>
        /// Builds a new list on every read, so changes made to the returned collection never reach
        /// the server, and each access asks the server for the children again. Children whose
        /// ItemType is not exactly "SpeakerGroup" are left out, so the list can be empty even when
        /// the folder has other children.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<SpeakerGroup> SpeakerGroups
        {
            get
            {
                // Children() is called on every get, so cache the result when looping over
                // SpeakerGroups more than once.
                var children = Wrapper.Children();
                var list = new List<SpeakerGroup>();
                foreach (var item in children)
                    if (item.ItemType == "SpeakerGroup")
                        list.Add(new SpeakerGroup(this.ServerId, item));
                return list;
            }
        }
        #region AddDeviceGroup
        /// <summary>
        /// Same as AddDeviceGroup() but call ExecuteMethod and then creates the parameters wrapper object and sets the default values and passes it
        /// to the AddDeviceGroupServerTask constructor.
        /// </summary>
        /// <param name="groupName">
        /// Identifiers the group</param>
        /// <param name="groupDescription">
        /// Description of the group</param>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ServerTask AddDeviceGroup(string groupName, string groupDescription)
        {
            try
            {
                // The first ExecuteMethod call only returns a parameter wrapper for
                // AddDeviceGroup; nothing runs on the server until the second call on that
                // wrapper.
                var wrapper = Wrapper.ExecuteMethod("AddDeviceGroup");
        
                // Parameters must be set on the wrapper returned by the first call and before the
                // second ExecuteMethod, or the task runs with the server's default values.
                wrapper.SetProperty("GroupName", groupName);
                wrapper.SetProperty("GroupDescription", groupDescription);
                // The second ExecuteMethod, on the parameter wrapper, starts the task; the
                // ServerTask returned reports its progress and result.
                return new ServerTask(wrapper.ExecuteMethod("AddDeviceGroup"));
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught and logged; any other exception from the server
                // call reaches the caller.
                EnvironmentManager.Instance.Log(false, "SpeakerGroupFolder", "Unable to call method 'AddDeviceGroup':" + ex.Message);
            }
            // Callers must check for null, which means the method could not be called and the
            // reason was logged.
            return null;
        }

        /// <summary>
        /// Will call ExecuteMethod ony, and passes back an object that can be used to set the parameters and then Execute. Using a method without parameters you could also call ExecuteMethod directly. This version gives you more of a strong type interface to be used for IntelliSense or code analysis.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public AddDeviceGroupServerTask AddDeviceGroup()
        {
            try
            {
                // Returns after the first ExecuteMethod only, so the caller sets GroupName and
                // GroupDescription and then executes the task.
                var wrapper = Wrapper.ExecuteMethod("AddDeviceGroup");
        
                return new AddDeviceGroupServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "SpeakerGroupFolder", "Unable to call method 'AddDeviceGroup':" + ex.Message);
            }
            return null;
        }
        #endregion
        #region RemoveDeviceGroup
        /// <summary>
        /// Same as RemoveDeviceGroup() but call ExecuteMethod and then creates the parameters wrapper object and sets the default values and passes it
        /// to the RemoveDeviceGroupServerTask constructor.
        /// </summary>
        /// <param name="itemSelection">
        /// It is possible to remove several devicegroups atthe same time, in that case this is a list of them</param>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ServerTask RemoveDeviceGroup(string itemSelection)
        {
            try
            {
                // First call gets the parameter wrapper; the removal only happens at the second
                // ExecuteMethod below.
                var wrapper = Wrapper.ExecuteMethod("RemoveDeviceGroup");
        
                // ItemSelection is passed as given; one string may name several device groups to
                // remove together.
                wrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(wrapper.ExecuteMethod("RemoveDeviceGroup"));
            }
            catch (ArgumentException ex)
            {
                // On ArgumentException nothing is removed and null is returned below.
                EnvironmentManager.Instance.Log(false, "SpeakerGroupFolder", "Unable to call method 'RemoveDeviceGroup':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Will call ExecuteMethod ony, and passes back an object that can be used to set the parameters and then Execute. Using a method without parameters you could also call ExecuteMethod directly. This version gives you more of a strong type interface to be used for IntelliSense or code analysis.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public RemoveDeviceGroupServerTask RemoveDeviceGroup()
        {
            try
            {
                // No removal happens here; the caller fills in ItemSelection and executes the
                // returned task.
                var wrapper = Wrapper.ExecuteMethod("RemoveDeviceGroup");
        
                return new RemoveDeviceGroupServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "SpeakerGroupFolder", "Unable to call method 'RemoveDeviceGroup':" + ex.Message);
            }
            return null;
        }
        #endregion
        }
}
