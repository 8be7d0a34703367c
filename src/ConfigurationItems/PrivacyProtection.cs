using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class PrivacyProtection : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyProtection"/> class, given 'privacyProtection'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="privacyProtection">privacyProtection</param>
        public PrivacyProtection(ServerId serverId, ConfigurationItem privacyProtection) : base(serverId, privacyProtection) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyProtection"/> class, given path to PrivacyProtection.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to PrivacyProtection</param>
        public PrivacyProtection(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyProtection"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public PrivacyProtection(FQID fqid) : base(fqid) { }

        /// <summary>
        /// Indicates whether the item is enabled (the value is not filtered by groups).
        /// </summary>
        public bool Enabled
        {
            // Reads the flag from the underlying item directly.
            get { return Wrapper.ConfigurationItem.EnableProperty.Enabled; }
            set 
            { 
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                // Without this line, the change is not flagged as dirty.
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// The ID is a unique static reference to identify the individual hardware in the system (also when having multiple sites).
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // Read-only raw string.
            get { return Wrapper.GetPropertyValue ("Id"); }
        }

        /// <summary>
        /// Privacy Mask Xml
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string PrivacyMaskXml
        {
            // Returned as raw text. The XML is not parsed here.
            get { return Wrapper.GetPropertyValue ("PrivacyMaskXml"); }
            set
            {
                // Stored unchanged. Well-formedness is not checked.
                Wrapper.SetPropertyValue ("PrivacyMaskXml", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
