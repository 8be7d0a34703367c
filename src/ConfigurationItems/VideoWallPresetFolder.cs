using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Client;
using VideoOS.Platform.ConfigurationItems;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Wrapper for the VideoWallPresetFolder configuration element.<br/>
    /// For more documentation of available properties and methods, see the underlying configuration api.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class VideoWallPresetFolder : IConfigurationItem
    {
         /// <summary>
        /// VideoWallPresetFolder
        /// </summary>
        /// <param name="serverId">prepared serverId object containing information about the server context</param>
        /// <param name="videoWallPresetFolder">prepared configurationItem object containing information about the "VideoWallPresetFolder" element type to be deserialized</param>
        public VideoWallPresetFolder(ServerId serverId, ConfigurationItem videoWallPresetFolder)
            : base(serverId, videoWallPresetFolder) { }

        /// <summary>
        /// Construct the environment for the VideoWallPresetFolder element, by using the indicated path to deserialize the ConfigurationItem object<br/>
        /// Used especially when navigating the configuration tree directly.
        /// </summary>
        /// <remarks>If the element cannot be loaded from the path (this will happen if the element is new) - the corresponding configurationItem
        /// can be created by using the CreateTemplate() method</remarks>
        /// <param name="serverId">prepared serverId object containing information about the server context</param>
        /// <param name="path">unique path for this element</param>
        public VideoWallPresetFolder(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// VideoWallPresetFolder
        /// </summary>
        /// <param name="fqid">prepared FQID object containing information about the item</param>
        public VideoWallPresetFolder(FQID fqid) : base(fqid) { }


        /// <summary>
        /// List of child "VideoWallPreset" items.<br/>
        /// </summary>
        /// <value>Depends on your configuration and the specific element instance</value>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<VideoWallPreset> VideoWallPresets
        {
            get
            {
                // The folder's children can be of several item types; only those whose ItemType is
                // exactly "VideoWallPreset" are wrapped below.
                ConfigurationItem [] childItems = Wrapper.Children();
                List<VideoWallPreset> ret = new List<VideoWallPreset>();
                foreach (ConfigurationItem childItem in childItems)
                {
                    // The type match is an ordinal, case-sensitive string comparison, so a child
                    // with different casing is left out of the list.
                    if (childItem.ItemType == "VideoWallPreset")
                        ret.Add(new VideoWallPreset(ServerId, childItem));
                }
                // A new list is built on every read, so adding to or removing from it does not
                // change the server configuration.
                return ret;
            }
        }
        /// <summary>
        /// Add a video wall preset.
        /// </summary>
        /// <returns>ServerTask that can be used to check and wai for completion of the method</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate"), SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask AddVideoWallPreset(string name, string description)
        {
            try
            {
                // The first ExecuteMethod call only fetches the parameter set for the method;
                // nothing is added until the second call on the filled-in parameters.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper kvPair = Wrapper.ExecuteMethod("AddVideoWallPreset");
                kvPair.SetProperty("Name", name);
                kvPair.SetProperty("Description", description);
                // The method is invoked here on the parameter wrapper after Name and Description
                // are set; reversing the order would send empty parameters.
                return new ServerTask(kvPair.ExecuteMethod("AddVideoWallPreset"));
            }
            catch (ArgumentException ex)
            {
                 EnvironmentManager.Instance.Log(false, "VideoWallPresetFolder", "Unable to call method 'AddVideoWallPreset':" + ex.Message);
            }
            // Null signals that the parameter set could not be fetched or filled; the failure has
            // already been logged.
            return null;
        }
        /// <summary>
        /// Add a video wall preset
        /// </summary>
        /// <remarks>This overload allows method parameters to be configured by using the additional exposed parameter properties</remarks>
        /// <returns>An AddVideoWallPresetServerTask object to be configured before being executed.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate"), SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddVideoWallPresetServerTask AddVideoWallPreset()
        {
            try
            {
                // Returns the unexecuted parameter set so the caller can set Name and Description
                // and then call Execute on the returned task.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper kvPair = Wrapper.ExecuteMethod("AddVideoWallPreset");
                return new AddVideoWallPresetServerTask(kvPair);
            }
            catch (ArgumentException ex)
            {
                 EnvironmentManager.Instance.Log(false, "VideoWallPresetFolder", "Unable to call method 'AddVideoWallPreset':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Remove a video wall preset.
        /// </summary>
        /// <returns>ServerTask that can be used to check and wai for completion of the method</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate"), SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveVideoWallPreset(string itemSelection)
        {
            try
            {
                // As with adding, this call returns the parameter set and the removal happens only
                // on the following ExecuteMethod.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper kvPair = Wrapper.ExecuteMethod("RemoveVideoWallPreset");
                // The value must be one of the strings listed by
                // RemoveVideoWallPresetServerTask.ItemSelectionValues for the server to accept it.
                kvPair.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(kvPair.ExecuteMethod("RemoveVideoWallPreset"));
            }
            catch (ArgumentException ex)
            {
                 EnvironmentManager.Instance.Log(false, "VideoWallPresetFolder", "Unable to call method 'RemoveVideoWallPreset':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Remove a video wall preset
        /// </summary>
        /// <remarks>This overload allows method parameters to be configured by using the additional exposed parameter properties</remarks>
        /// <returns>An RemoveVideoWallPresetServerTask object to be configured before being executed.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate"), SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RemoveVideoWallPresetServerTask RemoveVideoWallPreset()
        {
            try
            {
                // Nothing is removed here; the caller sets ItemSelection on the returned task and
                // then calls Execute.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper kvPair = Wrapper.ExecuteMethod("RemoveVideoWallPreset");
                return new RemoveVideoWallPresetServerTask(kvPair);
            }
            catch (ArgumentException ex)
            {
                 EnvironmentManager.Instance.Log(false, "VideoWallPresetFolder", "Unable to call method 'RemoveVideoWallPreset':" + ex.Message);
            }
            return null;
        }
    }
    /// <summary>
    /// Parameter holder for the two-step add: properties are set first, and Execute sends them to
    /// the server.
    /// </summary>
    [ExcludeFromCodeCoverage]
	    public class AddVideoWallPresetServerTask : ServerTask
	    {
            internal AddVideoWallPresetServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper) { }
            /// <summary>
            /// Execute the ServerTask method
            /// </summary>
            /// <returns>ServerTask object that can be used to monitor progress</returns>
            public ServerTask Execute()
            {
		         // Each call to Execute sends the current parameters again, so calling it twice
		         // asks the server to add twice.
		         return new ServerTask(Wrapper.ExecuteMethod("AddVideoWallPreset"));
            }


            /// <summary>
            /// Name property
            /// </summary>
            /// <value>Current value of the Name configuration parameter</value>
            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string Name
            {
                get { return Wrapper.GetPropertyValue("Name"); }
                // Marking the wrapper dirty flags that the parameter was changed locally and has
                // not yet been sent.
                set { Wrapper.SetPropertyValue("Name", value); Wrapper.IsDirty = true; }
             }
            /// <summary>
            /// Description property
            /// </summary>
            /// <value>Current value of the Description configuration parameter</value>
            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string Description
            {
                get { return Wrapper.GetPropertyValue("Description"); }
                set { Wrapper.SetPropertyValue("Description", value); Wrapper.IsDirty = true; }
             }
        }
    /// <summary>
    /// Parameter holder for the two-step removal; set ItemSelection before calling Execute.
    /// </summary>
    [ExcludeFromCodeCoverage]
	    public class RemoveVideoWallPresetServerTask : ServerTask
	    {
            internal RemoveVideoWallPresetServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper) { }
            /// <summary>
            /// Execute the ServerTask method
            /// </summary>
            /// <returns>ServerTask object that can be used to monitor progress</returns>
            public ServerTask Execute()
            {
		         // Sends whatever ItemSelection currently holds, including an unset value if the
		         // caller never assigned one.
		         return new ServerTask(Wrapper.ExecuteMethod("RemoveVideoWallPreset"));
            }



            /// <summary>
            /// The set of valid value strings for the ItemSelection parameter
            /// </summary>
            /// <value>Dictionary containing the valid value strings and their meaning</value>
            public Dictionary<string, string> ItemSelectionValues { get { return Wrapper.GetEnumValues("ItemSelection"); } }
            /// <summary>
            /// ItemSelection property
            /// </summary>
            /// <value>Current value of the ItemSelection configuration parameter</value>
            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string ItemSelection
            {
                get { return Wrapper.GetPropertyValue("ItemSelection"); }
                set { Wrapper.SetPropertyValue("ItemSelection", value); Wrapper.IsDirty = true; }
             }
        }
}
