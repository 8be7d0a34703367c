/*
 * Represents a microphone group configuration item. Two properties locate its single
 * MicrophoneFolder and MicrophoneGroupFolder children, and three read-only properties turn string
 * values from the wrapper into typed results. Every getter asks the wrapper again on each read.
 * Values that fail to parse become default values instead of raising exceptions.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// MicrophoneGroup represents the configuration of a all Microphones used by VMS MicrophoneGroup.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MicrophoneGroup : IConfigurationItem
    {
        ///<summary>
        /// MicrophoneGroup constructor
        /// </summary>
        public MicrophoneGroup(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem microphoneGroup) : base(serverId, microphoneGroup)
        {
        }
        ///<summary>
        /// MicrophoneGroup constructor
        /// </summary>
        public MicrophoneGroup(ServerId serverId, string path) : base(serverId, path)
        {
        }
        ///<summary>
        /// MicrophoneGroup constructor
        /// </summary>
        public MicrophoneGroup(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// MicrophoneFolder is single instance
        /// </summary>
        public MicrophoneFolder MicrophoneFolder
        {
            // Returns a new MicrophoneFolder for the first child whose type is exactly
            // MicrophoneFolder and stops there. Any later match is ignored, and null means no such
            // child was found.
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                    if (child.ItemType == "MicrophoneFolder")
                        return new MicrophoneFolder(ServerId, child);
                return null;
            }
        }

        /// <summary>
        /// MicrophoneGroupFolder is single instance
        /// </summary>
        public MicrophoneGroupFolder MicrophoneGroupFolder
        {
            get
            {
                // Works like the MicrophoneFolder property: the first child typed exactly
                // MicrophoneGroupFolder wins, and null is returned if there is none.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                    if (child.ItemType == "MicrophoneGroupFolder")
                        return new MicrophoneGroupFolder(ServerId, child);
                return null;
            }
        }

        /// <summary>
        /// Id (read-only) 

        /// </summary>
        /// <value> </value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                // Returned as the raw string from the wrapper, with no parsing or checks.
                return Wrapper.GetPropertyValue("Id");
            }
        }

        /// <summary>
        /// LastModified (read-only) 

        /// </summary>
        /// <value> </value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                // DateTime.TryParse uses the current culture, so the same text can parse
                // differently on machines with other settings. Text that does not parse yields
                // DateTime.MinValue rather than an exception, and callers cannot tell that apart
                // from a real minimum date.
                string val = Wrapper.GetPropertyValue("LastModified");
                DateTime DateValue;

                if (DateTime.TryParse(val, out DateValue))
                {
                    return DateValue;
                }
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// BuiltIn (read-only) 

        /// </summary>
        /// <value> </value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool BuiltIn
        {
            get
            {
                // bool.TryParse accepts True or False in any letter case, with surrounding white
                // space allowed. Anything else, for example 1 or yes, falls back to false.
                string val = Wrapper.GetPropertyValue("BuiltIn");
                bool BoolValue = false;

                if (bool.TryParse(val, out BoolValue))
                {
                    return BoolValue;
                }
                return false;
            }
        }

    }
}
