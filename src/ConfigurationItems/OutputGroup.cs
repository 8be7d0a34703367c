using System;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class OutputGroup : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputGroup"/> class, given 'outputGroup'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="outputGroup">outputGroup</param>
        public OutputGroup(ServerId serverId, ConfigurationItem outputGroup) : base(serverId, outputGroup) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputGroup"/> class, given path to OutputGroup.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to OutputGroup</param>
        public OutputGroup(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputGroup"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public OutputGroup(FQID fqid) : base(fqid) { }
        

        /// <summary>
        /// Gets the singleton <see cref="OutputFolder"/> of this <see cref="OutputGroup"/>.
        /// </summary>
        public OutputFolder OutputFolder
        {
            // Takes the first child of type OutputFolder and returns null if there is none. Each
            // read queries the children again.
            get
            {
                // Wrapper.Children() runs on every access.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem child in children)
                {
                    // The match is exact and case-sensitive. Any later matching child is ignored.
                    if (child.ItemType == "OutputFolder")
                        return new OutputFolder (ServerId, child);
                }
                // Null when the group has no output folder.
                return null;
            }
        }

        /// <summary>
        /// Gets the singleton <see cref="OutputGroupFolder"/> of this <see cref="OutputGroup"/>.
        /// </summary>
        public OutputGroupFolder OutputGroupFolder
        {
            // The lookup used for nested groups is the same one used for the output folder.
            get
            {
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem child in children)
                {
                    // The first match wins.
                    if (child.ItemType == "OutputGroupFolder")
                        return new OutputGroupFolder (ServerId, child);
                }
                // Null when there is no nested group folder.
                return null;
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
        /// The date and time when the hardware was last modified.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            // Unparseable or missing text gives DateTime.MinValue.
            get
            {
                string s = Wrapper.GetPropertyValue ("LastModified");
                DateTime d;
                // Parsed with the current culture.
                if (DateTime.TryParse (s, out d)) return d;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Determines whether the item is a default item shipped with the product.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool BuiltIn
        {
            // Any value other than a case-insensitive "true" or "false" gives false.
            get
            {
                string s = Wrapper.GetPropertyValue ("BuiltIn");
                bool b;
                // bool.TryParse accepts "True", "false" and similar forms. Null, "" and "1" fail
                // and so give false.
                if (bool.TryParse (s, out b)) return b;
                return false;
            }
        }
    }
}
