using System;
using System.Collections.Generic;
using VideoOS.ConfigurationApi.ClientService;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Configuration Item holding SpeakerFolder, which are used to group Speakers into folders.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SpeakerFolder : IConfigurationItem
    {
        /// <summary>
        /// SpeakerFolder constructor.
        /// </summary>
        /// <param name="serverId">Server id.</param>
        /// <param name="speakerFolder">Configuration item of type SpeakerFolder.</param>
        public SpeakerFolder(ServerId serverId, ConfigurationItem speakerFolder)
            : base(serverId, speakerFolder)
        {
        }

        /// <summary>
        /// SpeakerFolder constructor.
        /// </summary>
        /// <param name="serverId">Server id.</param>
        /// <param name="path">TreeNodePath of the SpeakerFolder item.</param>
        public SpeakerFolder(ServerId serverId, String path)
            : base(serverId, path)
        {

        }

        /// <summary>
        /// SpeakerFolder constructor.
        /// </summary>
        /// <param name="fqid">FQID of the SpeakerFolder item.</param>
        public SpeakerFolder(FQID fqid)
            : base(fqid)
        {

        }

		/// <summary>
        /// Children items of type Speaker found in SpeakerFolder.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<Speaker> Speakers
        {
            get
            {
                // A new list is built on each read from the current children, so later changes on
                // the server need a fresh read. Only children whose ItemType is "Speaker" are
                // included; with none, the list is empty rather than null. Changing the returned
                // list does not add or remove speakers.
                ConfigurationItem[] theChildren = Wrapper.Children();
                List<Speaker> mySubList = new List<Speaker>();
                foreach (ConfigurationItem child in theChildren)
                {
                    if (child.ItemType == "Speaker")
                        mySubList.Add(new Speaker(ServerId, child));
                }
                return mySubList;
            }
        }
        /// <summary>
        /// This method will add a speaker to a speaker group.
        /// </summary>
        /// <param name="itemSelection">The speaker to add.</param>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask AddDeviceGroupMember(String itemSelection)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // The first call yields the method item, and the second, made on that item after
                // ItemSelection is set, runs it. A parameter set after the second call would not
                // take part in that run.
                returnItem = Wrapper.ExecuteMethod("AddDeviceGroupMember");
                returnItem.SetProperty("ItemSelection", itemSelection);
                returnItem = returnItem.ExecuteMethod("AddDeviceGroupMember");
                ServerTask obj = new ServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is logged and turned into a null return; other exceptions
                // reach the caller.
                EnvironmentManager.Instance.Log(false, "SpeakerFolder", "Unable to call method 'AddDeviceGroupMember':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// This method will add a speaker to a speaker group.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddDeviceGroupMemberServerTask AddDeviceGroupMember()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // This stops after the first call and returns the unrun method item, so the caller
                // supplies ItemSelection.
                returnItem = Wrapper.ExecuteMethod("AddDeviceGroupMember");
                AddDeviceGroupMemberServerTask obj = new AddDeviceGroupMemberServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "SpeakerFolder", "Unable to call method 'AddDeviceGroupMember':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// This method will remove a speaker from a speaker group.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveDeviceGroupMember(String itemSelection)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // This follows the same two-step order as AddDeviceGroupMember, with ItemSelection
                // naming the speaker to remove.
                returnItem = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                returnItem.SetProperty("ItemSelection", itemSelection);
                returnItem = returnItem.ExecuteMethod("RemoveDeviceGroupMember");
                ServerTask obj = new ServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "SpeakerFolder", "Unable to call method 'RemoveDeviceGroupMember':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// This method will remove a speaker from a speaker group.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupMemberServerTask RemoveDeviceGroupMember()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // This returns the method item unrun, so the caller sets ItemSelection on it.
                returnItem = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                RemoveDeviceGroupMemberServerTask obj = new RemoveDeviceGroupMemberServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "SpeakerFolder", "Unable to call method 'RemoveDeviceGroupMember':" + ex.Message);
            }
            return null;
        }
    }
}
