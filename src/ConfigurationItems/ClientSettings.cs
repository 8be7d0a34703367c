/*
 * Wraps one client settings item, exposing a string Related and an integer Shortcut that the
 * wrapper stores as text.
 */
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class ClientSettings : IConfigurationItem
    {
        public ClientSettings(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem clientSettings)
            : base(serverId, clientSettings)
        {
        }
        
        public ClientSettings(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }
        
        public ClientSettings(FQID fqid)
            : base(fqid) 
        {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Related
        {
            get
            {
                return Wrapper.GetPropertyValue("Related");
            }
            
            set
            {
                Wrapper.SetPropertyValue("Related", value);
                Wrapper.IsDirty = true;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Shortcut
        {
            get
            {
                // Parsing uses the current culture, while the setter writes invariant text. Empty,
                // non-numeric or out-of-range text, such as "abc" or "99999999999", reads as 0,
                // which is the same as a stored 0.
                string intString = Wrapper.GetPropertyValue("Shortcut");
                int result = 0;
                if (int.TryParse(intString, out result))
                {
                    return result;
                }
                return 0;
            }
            
            set
            {
                // The value is written in invariant form, so -5 becomes "-5", and every assignment
                // sets IsDirty.
                Wrapper.SetPropertyValue("Shortcut", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
    }
}
