/*
 * Wraps one detected-device credential entry: a read-only Id plus a user name and password that
 * can be read and changed on the wrapper. It can be built from a fetched item or from a server and
 * path.
 */
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class DetectedDeviceCredentials : IConfigurationItem
    {
        public DetectedDeviceCredentials(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem detectedDeviceCredentials)
            : base(serverId, detectedDeviceCredentials)
        {
        }
        
        public DetectedDeviceCredentials(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                // Id has no setter, so it can only be read from the wrapper.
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
                // The value goes to the wrapper as a plain string, and each assignment sets
                // IsDirty; Password behaves the same way.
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
                Wrapper.SetPropertyValue("Password", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
