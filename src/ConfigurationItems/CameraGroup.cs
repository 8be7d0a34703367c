/*
 * Exposes a camera group's CameraFolder and CameraGroupFolder children and three read-only values
 * parsed from the wrapper's strings. Each child getter scans Children afresh and returns the first
 * match, or null.
 */
using System;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class CameraGroup : IConfigurationItem
    {
        public CameraGroup(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem cameraGroup)
            : base(serverId, cameraGroup)
        {
        }
        
        public CameraGroup(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }
        
        public CameraGroup(FQID fqid)
            : base(fqid) 
        {
        }

        public CameraFolder CameraFolder
        {
            get
            {
                // Returns the first child whose ItemType is exactly CameraFolder. Later matches
                // are ignored, and null comes back if none matches.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] valueObjects = Wrapper.Children();
                foreach(VideoOS.ConfigurationApi.ClientService.ConfigurationItem curItem in valueObjects)
                {
                    if(curItem.ItemType == @"CameraFolder")
                        return new CameraFolder(ServerId, curItem);
                }
                return null;
            }
        }

        public CameraGroupFolder CameraGroupFolder
        {
            get
            {
                // Uses the same first-match scan, this time for a CameraGroupFolder child.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] valueObjects = Wrapper.Children();
                foreach(VideoOS.ConfigurationApi.ClientService.ConfigurationItem curItem in valueObjects)
                {
                    if(curItem.ItemType == @"CameraGroupFolder")
                        return new CameraGroupFolder(ServerId, curItem);
                }
                return null;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                return Wrapper.GetPropertyValue("Id");
            }
            
            }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public System.DateTime LastModified
        {
            get
            {
                // DateTime.TryParse uses the current culture's rules here. A missing or unparsable
                // value gives DateTime.MinValue instead of an exception, so MinValue cannot be
                // told apart from a stored minimum date.
                string stringValue = Wrapper.GetPropertyValue("LastModified");
                DateTime dateTimeValue;
                if (DateTime.TryParse(stringValue, out dateTimeValue))
                {
                    return dateTimeValue;
                }
                return DateTime.MinValue;
            }
            
            }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool BuiltIn
        {
            get
            {
                // bool.TryParse accepts only true or false, ignoring case and surrounding spaces.
                // For example, "TRUE" gives true, while "1", an empty string or a missing value
                // all fall back to false.
                string boolValue = Wrapper.GetPropertyValue("BuiltIn");
                bool result = false;
                if (bool.TryParse(boolValue, out result))
                {
                    return result;
                }
                return false;
            }
            
            }
    }
}
