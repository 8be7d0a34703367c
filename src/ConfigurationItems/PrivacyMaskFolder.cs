using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class PrivacyMaskFolder : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyMaskFolder"/> class, given 'privacyMaskFolder'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="privacyMaskFolder">privacyMaskFolder</param>
        public PrivacyMaskFolder(ServerId serverId, ConfigurationItem privacyMaskFolder) : base(serverId, privacyMaskFolder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyMaskFolder"/> class, given path to PrivacyMaskFolder.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to PrivacyMaskFolder</param>
        public PrivacyMaskFolder(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyMaskFolder"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public PrivacyMaskFolder(FQID fqid) : base(fqid) { }
        
        /// <summary>
        /// Gets the <see cref="ICollection{PrivacyMask}"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<PrivacyMask> PrivacyMasks
        {
            // Returns a new list on each read, or an empty list when there are no masks.
            get
            {
                // The children are read again on every access.
                ConfigurationItem[] children = Wrapper.Children();
                List<PrivacyMask> _List = new List<PrivacyMask>();
                foreach (ConfigurationItem child in children)
                {
                    // Children of any other type are skipped.
                    if (child.ItemType == "PrivacyMask")
                        _List.Add(new PrivacyMask(ServerId, child));
                }
                return _List;
            }
        }
    }
}
