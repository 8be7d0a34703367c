/*
 * Represents the top-level microphone group folder: it lists its MicrophoneGroup children and
 * starts add and remove group operations on the server. The parameterless constructor binds to the
 * master site's ServerId at the path /MicrophoneGroupFolder. Each operation gets a named method
 * item from the wrapper with ExecuteMethod. The overloads with arguments set properties on that
 * item and execute it again to build a ServerTask. The parameterless overloads pass the unexecuted
 * item to a typed task object. An ArgumentException is logged and turns into a null result, while
 * other exceptions propagate.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// MicrophoneGroupFolder represents the configuration of a all Microphones used by VMS MicrophoneGroupFolder.
    /// This configuration item is located directly under ServerConfiguration item.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MicrophoneGroupFolder : IConfigurationItem
    {
        ///<summary>
        /// MicrophoneGroupFolder constructor
        /// </summary>
        public MicrophoneGroupFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem microphoneGroupFolder) : base(serverId, microphoneGroupFolder)
        {
        }
        ///<summary>
        /// MicrophoneGroupFolder constructor
        /// </summary>
        public MicrophoneGroupFolder(ServerId serverId, string path) : base(serverId, path)
        {
        }
        ///<summary>
        /// MicrophoneGroupFolder constructor
        /// </summary>
        public MicrophoneGroupFolder(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Default constructor

        /// </summary>
        public MicrophoneGroupFolder() : base(EnvironmentManager.Instance.MasterSite.ServerId, "/MicrophoneGroupFolder")
        {
        }

        /// <summary>
        /// MicrophoneGroup (read-only) is a collection of MicrophoneGroup items.
        /// </summary>
        /// <value>MicrophoneGroup (read-only) </value>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<MicrophoneGroup> MicrophoneGroups
        {
            // Calls Children() on each read and builds a new list of exact, case-sensitive
            // MicrophoneGroup matches. For children typed MicrophoneGroup, MicrophoneGroup and
            // MicrophoneFolder it returns two groups. It returns an empty list when none match.
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                List<MicrophoneGroup> childCollection = new List<MicrophoneGroup>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                    if (child.ItemType == "MicrophoneGroup")
                        childCollection.Add(new MicrophoneGroup(ServerId, child));
                return childCollection;
            }
        }

        /// <summary>
        /// Add a new device group.

        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddDeviceGroup(string groupName, string groupDescription)
        {
            // GroupName and GroupDescription must both be set on the method item before the second
            // ExecuteMethod, because that call's result is what the ServerTask receives. Both
            // strings go to SetProperty as given, with no checks in this method.
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper configurationItem;
            try
            {
                configurationItem = Wrapper.ExecuteMethod("AddDeviceGroup");
                configurationItem.SetProperty("GroupName", groupName);
                configurationItem.SetProperty("GroupDescription", groupDescription);

                return new ServerTask(configurationItem.ExecuteMethod("AddDeviceGroup"));
            }
            catch (System.ArgumentException argumentException)
            {
                // Catching only ArgumentException means the method returns null after logging. Any
                // other exception thrown by the wrapper reaches the caller.
                EnvironmentManager.Instance.Log(false, "MicrophoneGroupFolder", "Unable to call method 'AddDeviceGroup':" + argumentException.Message);
            }
            return null;
        }


        /// <summary>
        /// Add a new device group.

		/// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate"),
        SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddDeviceGroupServerTask AddDeviceGroup()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper configurationItem;
            try
            {
                // Only the first ExecuteMethod runs here. GroupName and GroupDescription are not
                // set, and AddDeviceGroupServerTask receives the method item as it was returned.
                configurationItem = Wrapper.ExecuteMethod("AddDeviceGroup");

                return new AddDeviceGroupServerTask(configurationItem);
            }
            catch (System.ArgumentException argumentException)
            {
                EnvironmentManager.Instance.Log(false, "MicrophoneGroupFolder", "Unable to call method 'AddDeviceGroup':" + argumentException.Message);
            }
            return null;
        }

        /// <summary>
        /// Remove a device group.

        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate"),
        SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveDeviceGroup(string itemSelection)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper configurationItem;
            try
            {
                // Same two-step pattern as AddDeviceGroup(string, string), but with a single
                // ItemSelection property set from the argument before the second ExecuteMethod.
                configurationItem = Wrapper.ExecuteMethod("RemoveDeviceGroup");
                configurationItem.SetProperty("ItemSelection", itemSelection);

                return new ServerTask(configurationItem.ExecuteMethod("RemoveDeviceGroup"));
            }
            catch (System.ArgumentException argumentException)
            {
                // As in the other operations, the log entry carries the method name and the
                // exception message, and the null return tells the caller that no task was
                // created.
                EnvironmentManager.Instance.Log(false, "MicrophoneGroupFolder", "Unable to call method 'RemoveDeviceGroup':" + argumentException.Message);
            }
            return null;
        }

        /// <summary>
        /// Remove a device group.

		/// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupServerTask RemoveDeviceGroup()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper configurationItem;
            try
            {
                // Hands the RemoveDeviceGroup method item to RemoveDeviceGroupServerTask without
                // setting ItemSelection and without a second execution. It returns null on
                // ArgumentException, like the other operations.
                configurationItem = Wrapper.ExecuteMethod("RemoveDeviceGroup");

                return new RemoveDeviceGroupServerTask(configurationItem);
            }
            catch (System.ArgumentException argumentException)
            {
                EnvironmentManager.Instance.Log(false, "MicrophoneGroupFolder", "Unable to call method 'RemoveDeviceGroup':" + argumentException.Message);
            }
            return null;
        }
    }
}
