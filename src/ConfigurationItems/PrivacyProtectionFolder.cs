using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class PrivacyProtectionFolder : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyProtectionFolder"/> class, given 'privacyProtectionFolder'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="privacyProtectionFolder">privacyProtectionFolder</param>
        public PrivacyProtectionFolder(ServerId serverId, ConfigurationItem privacyProtectionFolder) : base(serverId, privacyProtectionFolder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyProtectionFolder"/> class, given path to PrivacyProtectionFolder.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to PrivacyProtectionFolder</param>
        public PrivacyProtectionFolder(ServerId serverId, string path) : base(serverId, path) { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyProtectionFolder"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public PrivacyProtectionFolder(FQID fqid) : base(fqid) { }

        /// <summary>
        /// Gets the <see cref="ICollection{PrivacyProtection}"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<PrivacyProtection> PrivacyProtections
        {
            // Builds a new list on every read. An empty folder gives an empty list.
            get
            {
                // The wrapper is queried on each access.
                ConfigurationItem[] children = Wrapper.Children();
                List<PrivacyProtection> _List = new List<PrivacyProtection>();
                foreach (ConfigurationItem child in children)
                {
                    // Only children of type PrivacyProtection are wrapped.
                    if (child.ItemType == "PrivacyProtection")
                        _List.Add(new PrivacyProtection(ServerId, child));
                }
                return _List;
            }
        }
    }
}
