/*
 * Wraps a camera folder item from the configuration API. It lists the folder's Camera children and
 * adds or removes members through the server methods AddDeviceGroupMember and
 * RemoveDeviceGroupMember. Every operation goes through the Wrapper and ServerId supplied by the
 * base class. Each method comes in two forms: one takes the selection and runs the method at once,
 * and the other returns a task object so the caller can set ItemSelection before calling Execute.
 * Both forms call ExecuteMethod first on the folder and then on the parameter wrapper that call
 * returns.
 */
using System;
using System.Collections.Generic;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class CameraFolder : IConfigurationItem
    {
        /// <summary>
        /// The three constructors only pass their arguments to the base class. The rest of the
        /// class relies only on the Wrapper and ServerId that the base class provides.
        /// </summary>
        public CameraFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem cameraFolder)
            : base(serverId, cameraFolder)
        {
        }
        
        public CameraFolder(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }
        
        public CameraFolder(FQID fqid)
            : base(fqid) 
        {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<Camera> Cameras
        {
            get
            {
                // Children is queried on every read, so each access builds a new list from the
                // server's current answer. An empty child array gives an empty list rather than
                // null.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] valueObjects = Wrapper.Children();
                List<Camera> updatedList = new List<Camera>();
                foreach(VideoOS.ConfigurationApi.ClientService.ConfigurationItem curItem in valueObjects)
                {
                    // This is an exact, case-sensitive comparison, so children of any other
                    // ItemType are skipped without notice.
                    if(curItem.ItemType == @"Camera")
                        updatedList.Add(new Camera(ServerId, curItem));
                }
                return updatedList;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask AddDeviceGroupMember(string itemSelection)
        {
            try
            {
                // The first ExecuteMethod yields the parameter wrapper for the method. The
                // selection is set on that wrapper, and the second ExecuteMethod runs the method;
                // its result becomes the returned ServerTask.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("AddDeviceGroupMember");
                wrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(wrapper.ExecuteMethod("AddDeviceGroupMember"));
            }
            catch(System.ArgumentException ex)
            {
                // Only ArgumentException is caught. It is logged and the method returns null, so
                // callers must check for null, while any other exception reaches the caller.
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"CameraFolder", @"Unable to call method 'AddDeviceGroupMember':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddDeviceGroupMemberServerTask AddDeviceGroupMember()
        {
            try
            {
                // Only the first step happens here. The returned task keeps the parameter wrapper
                // and performs the second ExecuteMethod when Execute is called, after the caller
                // has set ItemSelection.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("AddDeviceGroupMember");
                return new AddDeviceGroupMemberServerTask(wrapper);
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"CameraFolder", @"Unable to call method 'AddDeviceGroupMember':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveDeviceGroupMember(string itemSelection)
        {
            try
            {
                // Follows the same two-step order as the add overload: the selection goes onto the
                // wrapper from the first call, and the second call runs the removal.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                wrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(wrapper.ExecuteMethod("RemoveDeviceGroupMember"));
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"CameraFolder", @"Unable to call method 'RemoveDeviceGroupMember':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupMemberServerTask RemoveDeviceGroupMember()
        {
            try
            {
                // The task comes back unexecuted, so the caller can look at ItemSelectionValues,
                // assign ItemSelection and then call Execute.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                return new RemoveDeviceGroupMemberServerTask(wrapper);
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"CameraFolder", @"Unable to call method 'RemoveDeviceGroupMember':" + ex.Message);
            }
            return null;
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AddDeviceGroupMemberServerTask : VideoOS.Platform.ConfigurationItems.ServerTask
    {
        internal AddDeviceGroupMemberServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }
        /// <summary>
        /// Runs the method on the stored parameter wrapper and wraps the result in a new
        /// ServerTask, leaving this object as the holder of the parameters.
        /// </summary>
        public VideoOS.Platform.ConfigurationItems.ServerTask Execute()
        {
            return new VideoOS.Platform.ConfigurationItems.ServerTask(Wrapper.ExecuteMethod("AddDeviceGroupMember"));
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
                // Every assignment stores the string as given and sets IsDirty, even when the
                // value is unchanged.
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RemoveDeviceGroupMemberServerTask : VideoOS.Platform.ConfigurationItems.ServerTask
    {
        internal RemoveDeviceGroupMemberServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }
        public VideoOS.Platform.ConfigurationItems.ServerTask Execute()
        {
            return new VideoOS.Platform.ConfigurationItems.ServerTask(Wrapper.ExecuteMethod("RemoveDeviceGroupMember"));
        }
        public Dictionary<string, string> ItemSelectionValues
        {
            get
            {
                // The choices for ItemSelection are read from the wrapper on every access, with no
                // caching in this class.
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
