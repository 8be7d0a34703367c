using System;
using VideoOS.ConfigurationApi.ClientService;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Speaker groups are used to logically group speakers in surveillance systems and make it easier to perform certain surveillance tasks.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SpeakerGroup : IConfigurationItem
    {
        /// <summary>
        /// SpeakerGroup constructor.
        /// </summary>
        /// <param name="serverId">Server id.</param>
        /// <param name="speakerGroup">Configuration item of type SpeakerGroup.</param>
        public SpeakerGroup(ServerId serverId, ConfigurationItem speakerGroup)
            : base(serverId, speakerGroup)
        {
        }

        /// <summary>
        /// SpeakerGroup constructor.
        /// </summary>
        /// <param name="serverId">Server id.</param>
        /// <param name="path">TreeNodePath of the SpeakerGroup item.</param>
        public SpeakerGroup(ServerId serverId, String path)
            : base(serverId, path)
        {

        }

        /// <summary>
        /// SpeakerGroup constructor.
        /// </summary>
        /// <param name="fqid">FQID of the SpeakerGroup item.</param>
        public SpeakerGroup(FQID fqid)
            : base(fqid)
        {

        }

		/// <summary>
        /// Folder of sub SpeakerFolder.
        /// </summary>
        public SpeakerFolder SpeakerFolder
        {
            get
            {
                // The children are rescanned on every read, and the first SpeakerFolder found is
                // wrapped in a new object. The result is null when the group has none.
                ConfigurationItem[] theChildren = Wrapper.Children();
                foreach (ConfigurationItem child in theChildren)
                {
                    if (child.ItemType == "SpeakerFolder")
                    {
                        SpeakerFolder newFolder = new SpeakerFolder(ServerId, child);
                        return newFolder;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Folder of sub SpeakerGroupFolder.
        /// </summary>
        public SpeakerGroupFolder SpeakerGroupFolder
        {
            get
            {
                // This is the same lookup for the SpeakerGroupFolder child: a new wrapper on each
                // access, and null when there is no such child.
                ConfigurationItem[] theChildren = Wrapper.Children();
                foreach (ConfigurationItem child in theChildren)
                {
                    if (child.ItemType == "SpeakerGroupFolder")
                    {
                        SpeakerGroupFolder newFolder = new SpeakerGroupFolder(ServerId, child);
                        return newFolder;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Return the speaker group Id.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public String Id
        {
            get
            {
                // This is read-only; there is no setter.
                return Wrapper.GetPropertyValue("Id");
            }
        }
        /// <summary>
        /// Last modified
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                // This is parsed with the current culture. A missing or unreadable value gives
                // DateTime.MinValue.
                string tmp = Wrapper.GetPropertyValue("LastModified");
                DateTime val;
                if (DateTime.TryParse(tmp, out val))
                {
                    return val;
                }
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// BuiltIn
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Boolean BuiltIn
        {
            get
            {
                // This is read-only. A missing or unparsable value reads as false, so an absent
                // value cannot be told apart from an explicit false.
                string tmp = Wrapper.GetPropertyValue("BuiltIn");
                bool val;
                if (Boolean.TryParse(tmp, out val))
                {
                    return val;
                }
                return false;
            }
        }
    }
}
