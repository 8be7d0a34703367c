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
    /// using (GenericEventFolder folder = new GenericEventFolder())
    /// {
    ///   folder.AddGenericEvent("[String]","[GenericEventDataSource]","[String]","[GenericEventExpressionType]",[Integer]);
    /// }
    /// EnvironmentManager.Instance.ExitConfigurationServerAddress();
    /// </code>
    /// </example>
    [ExcludeFromCodeCoverage]
    public class GenericEventFolder : IConfigurationItem
    {
        /// <summary>
        /// Constructor that can be used with a known ConfigurationItem. Use this constructor to wrap a "raw" ConfigurationItem obtained via the LoadTree() or GetItem function.
        /// </summary>
        /// <param name="serverId">The serverId parameter holds information about the server that this object is from.</param>
        /// <param name="genericEventFolder">The configurationItem that this object wraps.</param>
        public GenericEventFolder(ServerId serverId, ConfigurationItem genericEventFolder) : base (serverId, genericEventFolder)
        {
        }
        /// <summary>
        /// Constructor that can be used to get a reference to a specific item in the configuration based on a path to the item.
        /// If the item does not exist the constructor will throw an exception.
        /// Use the function PathExist to check if the item exists.
        /// </summary>
        /// <param name="serverId">The serverId parameter holds information about the server that this object is from.</param>
        /// <param name="path">The path parameter holds the path to the item that this object wraps.</param>
        public GenericEventFolder(ServerId serverId, string path) : base (serverId, path)
        {
        }
        /// <summary>
        /// Constructor that can be used for getting a reference to a specific item in the configuration based an Fqid.
        /// If the item does not exist the constructor will throw an exception.
        /// </summary>
        /// <param name="fqid">The Fqid parameter holds information about the item that this object wraps.</param>
        public GenericEventFolder(FQID fqid) : base (fqid)
        {
        }
        /// <summary>
        /// Default Constructor that can be used to work with a newly created root item for this type.
        /// The root is used as a container for all items directly available from a server. Ex. the Hardware root.
        /// The root item type is uniquely defined for each value of ItemCategory (Ex. for ItemType.HardwareFolder plus ItemCategory.Hardware).
        /// Functions AddConfigurationItem and AddItem creates new items below the root ConfigurationItem
        /// Existing items can be removed by functions RemoveItem and RemoveConfigurationItem.
        /// </summary>
        public GenericEventFolder() : base (EnvironmentManager.Instance.MasterSite.ServerId, "/GenericEventFolder")
        {
        }

        /// <summary>
        /// Below is a list of all the child items this item can contain. For completeness GenericEvents is listed even
        /// if it is not implemented to produce any items.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<GenericEvent> GenericEvents
        {
            get
            {
                // Children are fetched from the wrapper on every read, so each access builds a new
                // list; adding to or removing from the returned collection changes nothing on the
                // server.
                ConfigurationItem[] configurationItemChildren = Wrapper.Children();
                System.Collections.Generic.List<GenericEvent> childItems = new System.Collections.Generic.List<GenericEvent>();
                foreach (ConfigurationItem configurationItem in configurationItemChildren)
                {
                    // The type match is an exact, case-sensitive string comparison, so children of
                    // any other type are skipped; when nothing matches the result is an empty
                    // list, never null.
                    if (configurationItem.ItemType == "GenericEvent")
                        childItems.Add(new GenericEvent(ServerId, configurationItem));
                }
                return childItems;
            }
        }

        /// <summary>
        /// Creates a new GenericEvent.
        /// </summary>
        /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddGenericEvent(string name, string dataSource, string expression, string expressionType, int priority)
        {
            try
            {
                // Executing the method name on the folder only yields a parameter wrapper. The
                // method itself runs when the same name is executed again on that wrapper below.
                ConfigurationApiItemWrapper paramWrapper = Wrapper.ExecuteMethod("AddGenericEvent");
                paramWrapper.SetProperty("Name", name);
                paramWrapper.SetProperty("DataSource", dataSource);
                paramWrapper.SetProperty("Expression", expression);
                paramWrapper.SetProperty("ExpressionType", expressionType);
                // Priority is formatted with the invariant culture so the text sent does not
                // depend on the caller's regional settings; for example, -3 is sent as "-3".
                paramWrapper.SetProperty("Priority", priority.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // This second call, on paramWrapper rather than on Wrapper, is the one that
                // carries the values set above; the wrapper it returns backs the task used to
                // follow the operation.
                ConfigurationApiItemWrapper resultWrapper = paramWrapper.ExecuteMethod("AddGenericEvent");
                return new ServerTask(resultWrapper);
            }
            catch (ArgumentException e)
            {
                // Only ArgumentException is caught. It is logged and becomes a null result, so
                // callers must check for null; any other exception reaches the caller unchanged.
                EnvironmentManager.Instance.Log(false, "GenericEventFolder","Unable to call method 'AddGenericEvent':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates a ServerTask object that holds all the parameters that can be set on AddGenericEvent before the method is actually called.
        /// </summary>
        /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddGenericEventServerTask AddGenericEvent()
        {
            // This overload stops after the first step and hands back the parameter set
            // unexecuted. The caller sets values on the returned task, and the method runs only
            // when Execute is called.
            try
            {
                ConfigurationApiItemWrapper paramWrapper = Wrapper.ExecuteMethod("AddGenericEvent");
                return new AddGenericEventServerTask(paramWrapper);
            }
            catch (ArgumentException e)
            {
                // As with the other overload, an ArgumentException yields null instead of a task
                // object.
                EnvironmentManager.Instance.Log(false, "GenericEventFolder","Unable to call method 'AddGenericEvent':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes GenericEvent.
        /// </summary>
        /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveGenericEvent(string itemSelection)
        {
            try
            {
                // This uses the same two steps as AddGenericEvent: the first call prepares the
                // parameters, and the call on paramWrapper performs the removal.
                ConfigurationApiItemWrapper paramWrapper = Wrapper.ExecuteMethod("RemoveGenericEvent");
                // itemSelection is passed through unchanged; the values the server offers for it
                // are listed by RemoveGenericEventServerTask.ItemSelectionValues.
                paramWrapper.SetProperty("ItemSelection", itemSelection);
                ConfigurationApiItemWrapper resultWrapper = paramWrapper.ExecuteMethod("RemoveGenericEvent");
                return new ServerTask(resultWrapper);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "GenericEventFolder","Unable to call method 'RemoveGenericEvent':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates a ServerTask object that holds all the parameters that can be set on RemoveGenericEvent before the method is actually called.
        /// </summary>
        /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RemoveGenericEventServerTask RemoveGenericEvent()
        {
            try
            {
                // No removal happens here; it happens only when Execute is called on the returned
                // task after ItemSelection has been set.
                ConfigurationApiItemWrapper paramWrapper = Wrapper.ExecuteMethod("RemoveGenericEvent");
                return new RemoveGenericEventServerTask(paramWrapper);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "GenericEventFolder","Unable to call method 'RemoveGenericEvent':" + e.Message);
                return null;
            }
        }
    }
        /// <summary>
        /// This class is used when calling AddGenericEvent on GenericEventFolder and the methods needs more parameters - the actual
        /// call to the method is a combination of setting up the server task, setting the needed parameters and then calling Execute.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public class AddGenericEventServerTask : ServerTask
        {
            /// <summary>
            /// The wrapper is the parameter set returned by the folder's first ExecuteMethod call.
            /// Every property below reads and writes that same set until Execute is called.
            /// </summary>
            internal AddGenericEventServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
            {
            }
            /// <summary>
            /// Calls the actual method. Should typically be called after having set parameters.
            /// </summary>
            /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
            public ServerTask Execute()
            {
                // The parameters must be set before this call, because it executes on the wrapper
                // holding them. Each call returns a new ServerTask built from the result.
                return new ServerTask(Wrapper.ExecuteMethod("AddGenericEvent"));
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
            /// <summary>
            /// Gets a Dictionary of all possible values and their description for DataSource.
            /// This property will return valid values independant of the current state of the object.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> DataSourceValues
            {
                get
                {
                    // The list is fetched from the wrapper on each read and does not reflect the
                    // value DataSource currently holds; DataSource should be set to one of the
                    // listed values.
                    return Wrapper.GetEnumValues("DataSource");
                }
            }

            /// <summary>Gets a value of DataSource.
            /// Sets a value of DataSource.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string DataSource
            {
                get
                {
                    return Wrapper.GetPropertyValue("DataSource");
                }
                set
                {
                    Wrapper.SetPropertyValue("DataSource", value);
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }
            /// <summary>Gets a value of Expression.
            /// Sets a value of Expression.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string Expression
            {
                get
                {
                    return Wrapper.GetPropertyValue("Expression");
                }
                set
                {
                    Wrapper.SetPropertyValue("Expression", value);
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }

            /// <summary>
            /// Gets a Dictionary of all possible values and their description for ExpressionType.
            /// This property will return valid values independant of the current state of the object.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ExpressionTypeValues
            {
                get
                {
                    // Like DataSourceValues, this is fetched on each read and is independent of
                    // the current ExpressionType.
                    return Wrapper.GetEnumValues("ExpressionType");
                }
            }
            /// <summary>Gets a value of ExpressionType.
            /// Sets a value of ExpressionType.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public string ExpressionType
            {
                get
                {
                    return Wrapper.GetPropertyValue("ExpressionType");
                }
                set
                {
                    Wrapper.SetPropertyValue("ExpressionType", value);
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }
            /// <summary>Gets a value of Priority.
            /// Sets a value of Priority.</summary>

            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
            public int Priority
            {
                get
                {
                    // Priority is held as text. An empty, missing or non-numeric value reads as 0,
                    // and so does one outside the int range such as "2147483648". A stored 0
                    // therefore cannot be told apart from an unreadable one.
                    string value = Wrapper.GetPropertyValue("Priority");
                    int retVal = 0;
                    if (Int32.TryParse(value, out retVal))
                        return retVal;
                    return 0;
                }
                set
                {
                    // The setter uses the invariant culture, matching the text the folder's
                    // AddGenericEvent overload sends.
                    Wrapper.SetPropertyValue("Priority", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
                }
            }
        }
        /// <summary>
        /// This class is used when calling RemoveGenericEvent on GenericEventFolder and the methods needs more parameters - the actual
        /// call to the method is a combination of setting up the server task, setting the needed parameters and then calling Execute.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public class RemoveGenericEventServerTask : ServerTask
        {
            internal RemoveGenericEventServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
            {
            }
            /// <summary>
            /// Calls the actual method. Should typically be called after having set parameters.
            /// </summary>
            /// <returns>A ServerTask object that can be used to see the status of the operation.</returns>
            public ServerTask Execute()
            {
                // The removal runs with whatever ItemSelection holds at the time of this call.
                return new ServerTask(Wrapper.ExecuteMethod("RemoveGenericEvent"));
            }
            /// <summary>
            /// Gets a Dictionary of all possible values and their description for ItemSelection.
            /// This property will return valid values independant of the current state of the object.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ItemSelectionValues
            {
                get
                {
                    // The selectable values are fetched on each read, whatever ItemSelection is
                    // currently set to.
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
