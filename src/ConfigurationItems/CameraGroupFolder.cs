/*
 * Represents the folder of camera groups. It lists its CameraGroup children and creates or deletes
 * groups through the server methods AddDeviceGroup and RemoveDeviceGroup. A parameterless
 * constructor targets the /CameraGroupFolder path on the master site, so the folder can be reached
 * without passing a server. Each operation has an immediate form that takes parameters and a
 * deferred form that returns a task object to fill in before Execute. Both forms call
 * ExecuteMethod first on the folder and then on the parameter wrapper it returns.
 */
using System;
using System.Collections.Generic;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class CameraGroupFolder : IConfigurationItem
    {
        /// <summary>
        /// The first three constructors only forward their arguments to the base class, which then
        /// supplies the Wrapper and ServerId used below.
        /// </summary>
        public CameraGroupFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem cameraGroupFolder)
            : base(serverId, cameraGroupFolder)
        {
        }
        
        public CameraGroupFolder(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }
        
        public CameraGroupFolder(FQID fqid)
            : base(fqid) 
        {
        }
        /// <summary>
        /// The master site's ServerId is looked up when the object is created, and the path is
        /// always /CameraGroupFolder.
        /// </summary>
        public CameraGroupFolder()
        : base(EnvironmentManager.Instance.MasterSite.ServerId, "/CameraGroupFolder")
        {}

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<CameraGroup> CameraGroups
        {
            get
            {
                // Children is fetched on each read and a new list is returned every time. Only
                // items whose ItemType is exactly CameraGroup are wrapped, and an empty child
                // array gives an empty list.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] valueObjects = Wrapper.Children();
                List<CameraGroup> updatedList = new List<CameraGroup>();
                foreach(VideoOS.ConfigurationApi.ClientService.ConfigurationItem curItem in valueObjects)
                {
                    if(curItem.ItemType == @"CameraGroup")
                        updatedList.Add(new CameraGroup(ServerId, curItem));
                }
                return updatedList;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddDeviceGroup(string groupName, string groupDescription)
        {
            try
            {
                // GroupName and GroupDescription are both set on the parameter wrapper before the
                // second ExecuteMethod performs the creation. This method does no checks of its
                // own on either value.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("AddDeviceGroup");
                wrapper.SetProperty("GroupName", groupName);
                wrapper.SetProperty("GroupDescription", groupDescription);
                return new ServerTask(wrapper.ExecuteMethod("AddDeviceGroup"));
            }
            catch(System.ArgumentException ex)
            {
                // Only ArgumentException is logged and turned into a null return. Any other
                // exception propagates to the caller.
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"CameraGroupFolder", @"Unable to call method 'AddDeviceGroup':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddDeviceGroupServerTask AddDeviceGroup()
        {
            try
            {
                // Only the first step runs here. The caller sets GroupName and GroupDescription on
                // the returned task, and its Execute performs the second ExecuteMethod.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("AddDeviceGroup");
                return new AddDeviceGroupServerTask(wrapper);
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"CameraGroupFolder", @"Unable to call method 'AddDeviceGroup':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveDeviceGroup(string itemSelection)
        {
            try
            {
                // The selection string goes onto the parameter wrapper, and the second
                // ExecuteMethod carries out the removal.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("RemoveDeviceGroup");
                wrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(wrapper.ExecuteMethod("RemoveDeviceGroup"));
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"CameraGroupFolder", @"Unable to call method 'RemoveDeviceGroup':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupServerTask RemoveDeviceGroup()
        {
            try
            {
                // Returns the task unexecuted, so ItemSelectionValues can be read and
                // ItemSelection set before calling Execute.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("RemoveDeviceGroup");
                return new RemoveDeviceGroupServerTask(wrapper);
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"CameraGroupFolder", @"Unable to call method 'RemoveDeviceGroup':" + ex.Message);
            }
            return null;
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AddDeviceGroupServerTask : VideoOS.Platform.ConfigurationItems.ServerTask
    {
        internal AddDeviceGroupServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }
        /// <summary>
        /// Runs AddDeviceGroup on the stored parameter wrapper and returns the result as a new
        /// ServerTask.
        /// </summary>
        public VideoOS.Platform.ConfigurationItems.ServerTask Execute()
        {
            return new VideoOS.Platform.ConfigurationItems.ServerTask(Wrapper.ExecuteMethod("AddDeviceGroup"));
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string GroupName
        {
            get
            {
                return Wrapper.GetPropertyValue("GroupName");
            }
            
            set
            {
                // Stores the name as given; setting IsDirty on every assignment applies to
                // GroupDescription as well.
                Wrapper.SetPropertyValue("GroupName", value);
                Wrapper.IsDirty = true;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string GroupDescription
        {
            get
            {
                return Wrapper.GetPropertyValue("GroupDescription");
            }
            
            set
            {
                Wrapper.SetPropertyValue("GroupDescription", value);
                Wrapper.IsDirty = true;
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RemoveDeviceGroupServerTask : VideoOS.Platform.ConfigurationItems.ServerTask
    {
        internal RemoveDeviceGroupServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }
        public VideoOS.Platform.ConfigurationItems.ServerTask Execute()
        {
            return new VideoOS.Platform.ConfigurationItems.ServerTask(Wrapper.ExecuteMethod("RemoveDeviceGroup"));
        }
        public Dictionary<string, string> ItemSelectionValues
        {
            get
            {
                // The allowed ItemSelection values are read from the wrapper on every access,
                // without caching.
                return Wrapper.GetEnumValues("ItemSelection");
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection
        {
            get
            {
                return Wrapper.GetPropertyValue("ItemSelection");
            }
            
            set
            {
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
