using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class PrivacyMask : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyMask"/> class, given 'privacyMask'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="privacyMask">privacyMask</param>
        public PrivacyMask(ServerId serverId, ConfigurationItem privacyMask) : base(serverId, privacyMask) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyMask"/> class, given path to PrivacyMask.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to PrivacyMask</param>
        public PrivacyMask(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivacyMask"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public PrivacyMask(FQID fqid) : base(fqid) { }
        

        /// <summary>
        /// Indicates whether the item is enabled (the value is not filtered by groups).
        /// </summary>
        public bool Enabled
        {
            // Reads the enable flag from the underlying item, not from the property table.
            get { return Wrapper.ConfigurationItem.EnableProperty.Enabled; }
            set 
            { 
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                // Marks the wrapper as changed so the flag change is recorded as dirty.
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
        /// Grid Size property, enumerated values
        /// </summary>
        public Dictionary<string, string> GridSizeValues
        {
            // Lists the allowed GridSize values from the server. The GridSize setter does not
            // check against this list.
            get { return Wrapper.GetEnumValues ("GridSize"); }
        }

        /// <summary>
        /// GridSize
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string GridSize
        {
            // Raw string. Valid values come from GridSizeValues.
            get { return Wrapper.GetPropertyValue ("GridSize"); }
            set 
            { 
                // The value is stored without checking it against GridSizeValues.
                Wrapper.SetPropertyValue ("GridSize", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Privacy Mask Regions
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string PrivacyMaskRegions
        {
            // Raw string. Its format is not parsed or validated here.
            get { return Wrapper.GetPropertyValue ("PrivacyMaskRegions"); }
            set 
            { 
                // Stored as given and marked dirty below.
                Wrapper.SetPropertyValue ("PrivacyMaskRegions", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
