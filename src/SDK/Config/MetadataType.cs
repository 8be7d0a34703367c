namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Type of metadata found on a given Metadata device
    /// </summary>
    public class MetadataType
    {
        private readonly Interface.IMetadataTypeInfo _info;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public MetadataType(Interface.IMetadataTypeInfo info)
        {
            // Every property reads through to this info object, so values follow it rather than
            // being copied.
            _info = info;
        }

        /// <summary>
        /// The unique id for the display template to be used when displaying this type
        /// </summary>
        public System.Guid DisplayId => _info.DisplayId;

        /// <summary>
        /// Name displayed in view layout
        /// </summary>
        public string DisplayName => _info.DisplayName;

        /// <summary>
        /// Internal id for this metadata type
        /// </summary>
        public System.Guid Id => _info.Id;

        /// <summary>
        /// Name of this metadata type
        /// </summary>
        public string Name => _info.Name;

        /// <summary>
        /// Valid time of this metadata type
        /// </summary>
        public int ValidTime => _info.ValidTime;
    }
}
