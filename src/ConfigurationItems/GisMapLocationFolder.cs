using System;
using System.Diagnostics.CodeAnalysis;

using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    ///This is a generated class and is not intended for modification!
    /// </summary>
    /// <example>
    /// <para>The following example shows typical usage of this class.</para>
    /// <code>
    /// EnvironmentManager.Instance.EnvironmentConnectionType = EnvironmentManager.EnvironmentType.TryServiceChannelFirst;
    /// Uri uri = new Uri("http://[serverName]/ManagementServer/ServerCommandService.svc");
    /// EnvironmentManager.Instance.RegisterReceiver(new MessageReceiverDelegate(MyFunction), new MessageIdFilter(MessageId.Server.NewConfigurationMessage));
    /// EnvironmentManager.Instance.EnterConfigurationServerAddress(uri);
    /// using (GisMapLocationFolder folder = new GisMapLocationFolder())
    /// {
    ///   folder.AddGisMapLocation("[String]",[Double],"[String]",[Double],[Double]);
    /// }
    /// EnvironmentManager.Instance.ExitConfigurationServerAddress();
    /// </code>
    /// </example>
    [ExcludeFromCodeCoverage]
    public class GisMapLocationFolder : IConfigurationItem
    {

        #region Constructors. Normally no need to change.
        /// <summary>
        /// Constructor that can be used with a known ConfigurationItem. Use this constructor to wrap a "raw" ConfigurationItem obtained via the LoadTree() or GetItem function.
        /// </summary>
        /// <param name="serverId">The serverId parameter holds information about the server that this object is from.</param>
        /// <param name="gisMapLocationFolder">The configurationItem that this object wraps.</param>
        public GisMapLocationFolder(ServerId serverId, ConfigurationItem gisMapLocationFolder) : base (serverId, gisMapLocationFolder)
        {
        }
        /// <summary>
        /// Constructor that can be used to get a reference to a specific item in the configuration based on a path to the item.
        /// If the item does not exist the constructor will throw an exception.
        /// Use the function PathExist to check if the item exists.
        /// </summary>
        /// <param name="serverId">The serverId parameter holds information about the server that this object is from.</param>
        /// <param name="path">The path parameter holds the path to the item that this object wraps.</param>
        public GisMapLocationFolder(ServerId serverId, string path) : base (serverId, path)
        {
        }
        /// <summary>
        /// Constructor that can be used for getting a reference to a specific item in the configuration based an Fqid.
        /// If the item does not exist the constructor will throw an exception.
        /// </summary>
        /// <param name="fqid">The Fqid parameter holds information about the item that this object wraps.</param>
        public GisMapLocationFolder(FQID fqid) : base (fqid)
        {
        }
        /// <summary>
        /// Default Constructor that can be used to work with a newly created root item for this type.
        /// The root is used as a container for all items directly available from a server. Ex. the Hardware root.
        /// The root item type is uniquely defined for each value of ItemCategory (Ex. for ItemType.HardwareFolder plus ItemCategory.Hardware).
        /// Functions AddConfigurationItem and AddItem creates new items below the root ConfigurationItem
        /// Existing items can be removed by functions RemoveItem and RemoveConfigurationItem.
        /// </summary>
        public GisMapLocationFolder() : base (EnvironmentManager.Instance.MasterSite.ServerId, "/GisMapLocationFolder")
        {
        }
        #endregion

        /// <summary>
        /// Below is a list of all the child items this item can contain. For completeness GisMapLocations is listed even
        /// if it is not implemented to produce any items.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<GisMapLocation> GisMapLocations
        {
            get
            {
                // The children are read anew on each access; the returned list is a local
                // snapshot, and changing it does not add or remove locations on the server.
                ConfigurationItem[] configurationItemChildren = Wrapper.Children();
                System.Collections.Generic.List<GisMapLocation> childItems = new System.Collections.Generic.List<GisMapLocation>();
                foreach (ConfigurationItem configurationItem in configurationItemChildren)
                {
                    // Only children whose type string is exactly "GisMapLocation" are wrapped;
                    // with none, an empty list is returned rather than null.
                    if (configurationItem.ItemType == "GisMapLocation")
                        childItems.Add(new GisMapLocation(ServerId, configurationItem));
                }
                return childItems;
            }
        }

        /// <summary>
        /// Add a new map location.
        /// </summary>
        /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddGisMapLocation(string name, double scale, string color, double positionX, double positionY)
        {
            try
            {
                // This first call only creates the parameter set for the method. The method runs
                // when the same name is executed on paramWrapper below.
                ConfigurationApiItemWrapper paramWrapper = Wrapper.ExecuteMethod("AddGisMapLocation");
                paramWrapper.SetProperty("Name", name);
                // Scale and both positions are formatted with the invariant culture so the server
                // receives a dot as the decimal separator; 0.5 is sent as "0.5", never "0,5".
                paramWrapper.SetProperty("Scale", scale.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // Color is sent as given, with no format check on this side.
                paramWrapper.SetProperty("Color", color);
                paramWrapper.SetProperty("PositionX", positionX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                paramWrapper.SetProperty("PositionY", positionY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // Executing on paramWrapper sends the five values set above; the result wrapper
                // backs the task that reports the operation's status.
                ConfigurationApiItemWrapper resultWrapper = paramWrapper.ExecuteMethod("AddGisMapLocation");
                return new ServerTask(resultWrapper);
            }
            catch (ArgumentException e)
            {
                // Only ArgumentException is handled. It is logged and null is returned, so the
                // caller must check for null; other exceptions propagate.
                EnvironmentManager.Instance.Log(false, "GisMapLocationFolder","Unable to call method 'AddGisMapLocation':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates a ServerTask object that holds all the parameters that can be set on AddGisMapLocation before the method is actually called.
        /// </summary>
        /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddGisMapLocationServerTask AddGisMapLocation()
        {
            try
            {
                // This overload returns the parameter set without running the method, so the
                // caller sets properties on the task and then calls Execute.
                ConfigurationApiItemWrapper paramWrapper = Wrapper.ExecuteMethod("AddGisMapLocation");
                return new AddGisMapLocationServerTask(paramWrapper);
            }
            catch (ArgumentException e)
            {
                // Here too an ArgumentException gives null rather than a task object.
                EnvironmentManager.Instance.Log(false, "GisMapLocationFolder","Unable to call method 'AddGisMapLocation':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes the GisMapLocation(s).
        /// </summary>
        /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveGisMapLocation(string itemSelection)
        {
            try
            {
                // The removal follows the same pattern: prepare the parameters, set ItemSelection,
                // then execute on the parameter wrapper.
                ConfigurationApiItemWrapper paramWrapper = Wrapper.ExecuteMethod("RemoveGisMapLocation");
                // The selection string is forwarded untouched;
                // RemoveGisMapLocationServerTask.ItemSelectionValues lists the values the server
                // offers.
                paramWrapper.SetProperty("ItemSelection", itemSelection);
                ConfigurationApiItemWrapper resultWrapper = paramWrapper.ExecuteMethod("RemoveGisMapLocation");
                return new ServerTask(resultWrapper);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "GisMapLocationFolder","Unable to call method 'RemoveGisMapLocation':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates a ServerTask object that holds all the parameters that can be set on RemoveGisMapLocation before the method is actually called.
        /// </summary>
        /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveGisMapLocationServerTask RemoveGisMapLocation()
        {
            try
            {
                // Nothing is removed by this call; the removal takes place when Execute is called
                // on the returned task.
                ConfigurationApiItemWrapper paramWrapper = Wrapper.ExecuteMethod("RemoveGisMapLocation");
                return new RemoveGisMapLocationServerTask(paramWrapper);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "GisMapLocationFolder","Unable to call method 'RemoveGisMapLocation':" + e.Message);
                return null;
            }
        }
    }
        /// <summary>
        /// This class is used when calling AddGisMapLocation on GisMapLocationFolder and the methods needs more parameters - the actual
        /// call to the method is a combination of setting up the server task, setting the needed parameters and then calling Execute.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public class AddGisMapLocationServerTask : ServerTask
        {
            /// <summary>
            /// The wrapper is the parameter set from the folder's first ExecuteMethod call, and all
            /// the properties below act on it until Execute runs.
            /// </summary>
            internal AddGisMapLocationServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
            {
            }
            /// <summary>
            /// Calls the actual method. Should typically be called after having set parameters.
            /// </summary>
            /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
            public ServerTask Execute()
            {
                // This runs the method with the values currently held in the parameter set, so
                // those values must be set beforehand. A new ServerTask wraps each result.
                return new ServerTask(Wrapper.ExecuteMethod("AddGisMapLocation"));
            }
            /// <summary>Gets a value of Name.
            /// Sets a value of Name.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string Name
            {
                get
                {
                    return Wrapper.GetPropertyValue("Name");
                }
                set
                {
                    Wrapper.SetPropertyValue("Name", value);
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }
            /// <summary>Gets a value of Scale.
            /// Sets a value of Scale.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public double Scale
            {
                get
                {
                    // Scale is held as text. It is parsed with the invariant culture and reads as
                    // 0 when the text is missing or not a number.
                    string value = Wrapper.GetPropertyValue("Scale");
                    double retVal = 0;
                    if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out retVal))
                        return retVal;
                    return 0;
                }
                set
                {
                    // Formatting uses the invariant culture, the same as the folder's
                    // AddGisMapLocation overload, so both paths send identical text for a given
                    // value.
                    Wrapper.SetPropertyValue("Scale", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }
            /// <summary>Gets a value of Color.
            /// Sets a value of Color. The color of the text. e.g. #FFFFFF(white).</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string Color
            {
                get
                {
                    // The colour text is returned as stored, without parsing.
                    return Wrapper.GetPropertyValue("Color");
                }
                set
                {
                    Wrapper.SetPropertyValue("Color", value);
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }
            /// <summary>Gets a value of PositionX.
            /// Sets a value of PositionX.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public double PositionX
            {
                get
                {
                    // PositionX is parsed the same way as Scale, so an unreadable value and a real
                    // 0 both read as 0.
                    string value = Wrapper.GetPropertyValue("PositionX");
                    double retVal = 0;
                    if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out retVal))
                        return retVal;
                    return 0;
                }
                set
                {
                    Wrapper.SetPropertyValue("PositionX", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }
            /// <summary>Gets a value of PositionY.
            /// Sets a value of PositionY.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public double PositionY
            {
                get
                {
                    // The parsing and 0 fallback here match PositionX.
                    string value = Wrapper.GetPropertyValue("PositionY");
                    double retVal = 0;
                    if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out retVal))
                        return retVal;
                    return 0;
                }
                set
                {
                    Wrapper.SetPropertyValue("PositionY", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }

        }
        /// <summary>
        /// This class is used when calling RemoveGisMapLocation on GisMapLocationFolder and the methods needs more parameters - the actual
        /// call to the method is a combination of setting up the server task, setting the needed parameters and then calling Execute.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public class RemoveGisMapLocationServerTask : ServerTask
        {
            internal RemoveGisMapLocationServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
            {
            }
            /// <summary>
            /// Calls the actual method. Should typically be called after having set parameters.
            /// </summary>
            /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
            public ServerTask Execute()
            {
                // The removal runs with the ItemSelection held at the time of the call.
                return new ServerTask(Wrapper.ExecuteMethod("RemoveGisMapLocation"));
            }
            /// <summary>
            /// Gets a Dictionary of all possible values and their description for ItemSelection.
            /// This property will return valid values independant of the current state of the object.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ItemSelectionValues
            {
                get
                {
                    // The selectable values are fetched on each read and do not depend on the
                    // current ItemSelection.
                    return Wrapper.GetEnumValues("ItemSelection");
                }
            }
            /// <summary>Gets a value of ItemSelection.
            /// Sets a value of ItemSelection.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string ItemSelection
            {
                get
                {
                    return Wrapper.GetPropertyValue("ItemSelection");
                }
                set
                {
                    Wrapper.SetPropertyValue("ItemSelection", value);
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }

        }
}
