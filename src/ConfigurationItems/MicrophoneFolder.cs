/*
 * Represents a microphone folder configuration item: it lists its Microphone children and starts
 * add and remove group-member operations on the server. Each read of the Microphones property
 * calls Wrapper.Children() again. Each operation first gets a named method item from the wrapper
 * with ExecuteMethod. The string overloads then set ItemSelection on that item, execute it a
 * second time and wrap the result in a ServerTask. The parameterless overloads instead pass the
 * unexecuted method item to a typed task object. An ArgumentException is logged and turns into a
 * null result, while any other exception reaches the caller.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// MicrophoneFolder represents the configuration of a all Microphones used by VMS MicrophoneFolder.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MicrophoneFolder : IConfigurationItem
    {
        ///<summary>
        /// MicrophoneFolder constructor
        /// </summary>
        public MicrophoneFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem microphoneFolder) : base(serverId, microphoneFolder)
        {
        }
        ///<summary>
        /// MicrophoneFolder constructor
        /// </summary>
        public MicrophoneFolder(ServerId serverId, string path) : base(serverId, path)
        {
        }
        ///<summary>
        /// MicrophoneFolder constructor
        /// </summary>
        public MicrophoneFolder(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// MicrophoneFolder (read-only) is a collection of Microphone items.
        /// </summary>
        /// <value>Microphone (read-only) </value>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<Microphone> Microphones
        {
            // Builds a new List from a fresh Children() call on every read, so adding to or
            // removing from the returned list does not touch the server item. Matching is an
            // exact, case-sensitive string comparison. For children typed Microphone, Microphone
            // and MicrophoneFolder the result holds two items, and a child typed microphone would
            // be skipped. When nothing matches the result is an empty list, not null.
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                List<Microphone> childCollection = new List<Microphone>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                    if (child.ItemType == "Microphone")
                        childCollection.Add(new Microphone(ServerId, child));
                return childCollection;
            }
        }

        /// <summary>
        /// Add a new device group member.

        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddDeviceGroupMember(string itemSelection)
        {
            // The first ExecuteMethod call yields the method item that receives ItemSelection. The
            // second call, on that item with the same name, produces what the ServerTask wraps.
            // Reversing the last two steps would execute before the property is set.
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper configurationItem;
            try
            {
                configurationItem = Wrapper.ExecuteMethod("AddDeviceGroupMember");
                configurationItem.SetProperty("ItemSelection", itemSelection);

                return new ServerTask(configurationItem.ExecuteMethod("AddDeviceGroupMember"));
            }
            catch (System.ArgumentException argumentException)
            {
                // Only ArgumentException is caught. Its message is logged under the
                // MicrophoneFolder name and the method falls through to return null, so callers
                // must check the result for null.
                EnvironmentManager.Instance.Log(false, "MicrophoneFolder", "Unable to call method 'AddDeviceGroupMember':" + argumentException.Message);
            }
            return null;
        }


        /// <summary>
        /// Add a new device group member.

		/// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddDeviceGroupMemberServerTask AddDeviceGroupMember()
        {
            // Unlike the string overload, this one neither sets ItemSelection nor executes a
            // second time. The method item is handed to AddDeviceGroupMemberServerTask exactly as
            // ExecuteMethod returned it.
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper configurationItem;
            try
            {
                configurationItem = Wrapper.ExecuteMethod("AddDeviceGroupMember");

                return new AddDeviceGroupMemberServerTask(configurationItem);
            }
            catch (System.ArgumentException argumentException)
            {
                EnvironmentManager.Instance.Log(false, "MicrophoneFolder", "Unable to call method 'AddDeviceGroupMember':" + argumentException.Message);
            }
            return null;
        }

        /// <summary>
        /// Remove a device group member.

        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate"),
        SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveDeviceGroupMember(string itemSelection)
        {
            // Mirrors AddDeviceGroupMember(string) with the RemoveDeviceGroupMember method name:
            // it sets ItemSelection and then executes, and returns null after logging an
            // ArgumentException.
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper configurationItem;
            try
            {
                configurationItem = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                configurationItem.SetProperty("ItemSelection", itemSelection);

                return new ServerTask(configurationItem.ExecuteMethod("RemoveDeviceGroupMember"));
            }
            catch (System.ArgumentException argumentException)
            {
                EnvironmentManager.Instance.Log(false, "MicrophoneFolder", "Unable to call method 'RemoveDeviceGroupMember':" + argumentException.Message);
            }
            return null;
        }

        /// <summary>
        /// Remove a device group member.

		/// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupMemberServerTask RemoveDeviceGroupMember()
        {
            // Passes the RemoveDeviceGroupMember method item, without ItemSelection and without a
            // second execution, to RemoveDeviceGroupMemberServerTask. It returns null on
            // ArgumentException.
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper configurationItem;
            try
            {
                configurationItem = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");

                return new RemoveDeviceGroupMemberServerTask(configurationItem);
            }
            catch (System.ArgumentException argumentException)
            {
                EnvironmentManager.Instance.Log(false, "MicrophoneFolder", "Unable to call method 'RemoveDeviceGroupMember':" + argumentException.Message);
            }
            return null;
        }

    }
}
