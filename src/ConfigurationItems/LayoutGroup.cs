/*
 * Wraps a layout group configuration item and reads its data through the inherited Wrapper. It
 * returns the first child whose item type is "LayoutFolder" as a LayoutFolder, and reads the Id
 * and LastModified property values. The constructors pass a server id with an item, a server id
 * with a path, or an FQID to the base.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Configuration Item encapsulating common configuration properties and methods
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class LayoutGroup : IConfigurationItem
    {
        public LayoutGroup(ServerId serverId, ConfigurationItem layoutGroup) : base(serverId, layoutGroup)
        {
        }

        public LayoutGroup(ServerId serverId, string path) : base(serverId, path)
        {
        }

        public LayoutGroup(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Gets the layout folders.
        /// </summary>
        public LayoutFolder LayoutFolder
        {
            get
            {
                var children = Wrapper.Children();
                // Scans the children in order and returns on the first match, so any later
                // LayoutFolder children are never reached.
                foreach (var child in children)
                    if (child.ItemType == "LayoutFolder")
                        return new LayoutFolder(ServerId, child);
                // No child had that item type, or there were no children.
                return null;
            }
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id => Wrapper.GetPropertyValue("Id");

        /// <summary>
        /// Gets the last modified.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                var lastModifiedStr = Wrapper.GetPropertyValue("LastModified");

                // Parses with the current culture, so the same stored string can parse differently
                // under other cultures.
                if (DateTime.TryParse(lastModifiedStr, out var result))
                    return result;
                // A null or unparseable value gives DateTime.MinValue instead of throwing.
                return DateTime.MinValue;
            }
        }
    }
}
