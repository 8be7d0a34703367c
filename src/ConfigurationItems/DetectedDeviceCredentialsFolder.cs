/*
 * Represents the folder of credentials for detected devices and adds or removes entries through
 * the server methods AddDetectedDeviceCredential and RemoveDetectedDeviceCredential. It has no
 * child listing, and all work goes through the base class's Wrapper. Each operation has an
 * immediate form that sets its parameters and runs the method at once, and a deferred form that
 * returns a task object to fill in and run with Execute. Both forms call ExecuteMethod first on
 * the folder and then on the parameter wrapper it returns.
 */
using System;
using System.Collections.Generic;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class DetectedDeviceCredentialsFolder : IConfigurationItem
    {
        /// <summary>
        /// The constructors only pass their arguments to the base class, which supplies the Wrapper
        /// used by every method here.
        /// </summary>
        public DetectedDeviceCredentialsFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem detectedDeviceCredentialsFolder)
            : base(serverId, detectedDeviceCredentialsFolder)
        {
        }
        
        public DetectedDeviceCredentialsFolder(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }
        
        public DetectedDeviceCredentialsFolder(FQID fqid)
            : base(fqid) 
        {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddDetectedDeviceCredential(string userName, string password)
        {
            try
            {
                // UserName and Password go onto the parameter wrapper from the first call before
                // the second ExecuteMethod creates the entry. This method does no checks of its
                // own on either value.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("AddDetectedDeviceCredential");
                wrapper.SetProperty("UserName", userName);
                wrapper.SetProperty("Password", password);
                return new ServerTask(wrapper.ExecuteMethod("AddDetectedDeviceCredential"));
            }
            catch(System.ArgumentException ex)
            {
                // On ArgumentException the error is logged and null is returned. Other exceptions
                // reach the caller.
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"DetectedDeviceCredentialsFolder", @"Unable to call method 'AddDetectedDeviceCredential':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddDetectedDeviceCredentialServerTask AddDetectedDeviceCredential()
        {
            try
            {
                // Only the first step runs here. The caller fills in UserName and Password on the
                // returned task, and its Execute performs the second ExecuteMethod.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("AddDetectedDeviceCredential");
                return new AddDetectedDeviceCredentialServerTask(wrapper);
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"DetectedDeviceCredentialsFolder", @"Unable to call method 'AddDetectedDeviceCredential':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveDetectedDeviceCredential(string itemSelection)
        {
            try
            {
                // The selection is set on the parameter wrapper, and the second ExecuteMethod
                // removes the chosen entry.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("RemoveDetectedDeviceCredential");
                wrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(wrapper.ExecuteMethod("RemoveDetectedDeviceCredential"));
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"DetectedDeviceCredentialsFolder", @"Unable to call method 'RemoveDetectedDeviceCredential':" + ex.Message);
            }
            return null;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDetectedDeviceCredentialServerTask RemoveDetectedDeviceCredential()
        {
            try
            {
                // Returns the task unexecuted, so ItemSelectionValues can be read and
                // ItemSelection set before calling Execute.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod("RemoveDetectedDeviceCredential");
                return new RemoveDetectedDeviceCredentialServerTask(wrapper);
            }
            catch(System.ArgumentException ex)
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, @"DetectedDeviceCredentialsFolder", @"Unable to call method 'RemoveDetectedDeviceCredential':" + ex.Message);
            }
            return null;
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AddDetectedDeviceCredentialServerTask : VideoOS.Platform.ConfigurationItems.ServerTask
    {
        internal AddDetectedDeviceCredentialServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }
        public VideoOS.Platform.ConfigurationItems.ServerTask Execute()
        {
            // Runs the method on the stored parameter wrapper and wraps the result in a new
            // ServerTask.
            return new VideoOS.Platform.ConfigurationItems.ServerTask(Wrapper.ExecuteMethod("AddDetectedDeviceCredential"));
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                // Id has only a getter and returns whatever Id the parameter wrapper holds.
                return Wrapper.GetPropertyValue("Id");
            }
            
            }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string UserName
        {
            get
            {
                return Wrapper.GetPropertyValue("UserName");
            }
            
            set
            {
                // Stores the string as given and sets IsDirty on every assignment.
                Wrapper.SetPropertyValue("UserName", value);
                Wrapper.IsDirty = true;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Password
        {
            get
            {
                return Wrapper.GetPropertyValue("Password");
            }
            
            set
            {
                // Password is stored unchanged and, like UserName, sets IsDirty each time it is
                // assigned.
                Wrapper.SetPropertyValue("Password", value);
                Wrapper.IsDirty = true;
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RemoveDetectedDeviceCredentialServerTask : VideoOS.Platform.ConfigurationItems.ServerTask
    {
        internal RemoveDetectedDeviceCredentialServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }
        public VideoOS.Platform.ConfigurationItems.ServerTask Execute()
        {
            return new VideoOS.Platform.ConfigurationItems.ServerTask(Wrapper.ExecuteMethod("RemoveDetectedDeviceCredential"));
        }
        public Dictionary<string, string> ItemSelectionValues
        {
            get
            {
                // The allowed ItemSelection values are read from the wrapper on every access, with
                // no caching.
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
                // Every assignment stores the selection string and sets IsDirty before Execute is
                // called.
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
