/*
 * Wraps the folder that holds generic event data sources: it lists the existing sources and adds
 * or removes them through configuration API methods. Adding and removing take two calls.
 * ExecuteMethod on the folder returns a parameter wrapper, its properties are filled in, and
 * ExecuteMethod on that wrapper with the same method name runs the operation, whose result is
 * wrapped in a ServerTask. The parameterless overloads stop after the first call and return a task
 * object whose properties and Execute method let the caller finish the sequence.
 */
namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class GenericEventDataSourceFolder : IConfigurationItem
    {
        public GenericEventDataSourceFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem genericEventDataSourceFolder)
            : base(serverId, genericEventDataSourceFolder)
        { }

        public GenericEventDataSourceFolder(ServerId serverId, string path)
            : base(serverId, path)
        { }

        public GenericEventDataSourceFolder(FQID fqid)
            : base(fqid)
        { }

        /// <summary>
        /// Targets the master site's folder at "/GenericEventDataSourceFolder", the same path
        /// Factory.CreatePath("GenericEventDataSource", Guid.Empty) builds.
        /// EnvironmentManager.Instance.MasterSite is read during construction.
        /// </summary>
        public GenericEventDataSourceFolder()
            : base(EnvironmentManager.Instance.MasterSite.ServerId, "/GenericEventDataSourceFolder")
        { }

        /// <summary>
        /// Fetches the children afresh on each read and keeps only those with ItemType
        /// "GenericEventDataSource", in the order returned. The list is new each time and empty,
        /// not null, when the folder holds none. Items are built as standalone items with no parent
        /// wrapper.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<GenericEventDataSource> GenericEventDataSources
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                System.Collections.Generic.List<GenericEventDataSource> childItems = new System.Collections.Generic.List<GenericEventDataSource>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "GenericEventDataSource")
                        childItems.Add(new GenericEventDataSource(ServerId, child));
                }
                return childItems;
            }
        }

        /// <summary>
        /// Adds a source in one call by filling every parameter of the add method and running it at
        /// once. Numbers are written as invariant-culture digits and the log flag as "True" or
        /// "False"; string arguments pass unchanged. Parameters are set with SetProperty, not the
        /// SetPropertyValue and IsDirty pair used by the item properties.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask AddGenericEventDataSource(string name, int dataSourcePort, string dataSourceSeparator, int dataSourceEncoding, bool dataSourceLog, string dataSourceEcho, string dataSourceAllowed, string dataSourceAllowed6, string dataSourceProtocol, string dataSourceAddressFamily)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper;
            try
            {
                // The first call only obtains the parameter wrapper for the method. Nothing is
                // added until the second ExecuteMethod below.
                paramWrapper = Wrapper.ExecuteMethod("AddGenericEventDataSource");
                paramWrapper.SetProperty("Name", name);
                paramWrapper.SetProperty("DataSourcePort", dataSourcePort.ToString(System.Globalization.CultureInfo.InvariantCulture));
                paramWrapper.SetProperty("DataSourceSeparator", dataSourceSeparator);
                paramWrapper.SetProperty("DataSourceEncoding", dataSourceEncoding.ToString(System.Globalization.CultureInfo.InvariantCulture));
                paramWrapper.SetProperty("DataSourceLog", dataSourceLog.ToString());
                paramWrapper.SetProperty("DataSourceEcho", dataSourceEcho);
                paramWrapper.SetProperty("DataSourceAllowed", dataSourceAllowed);
                paramWrapper.SetProperty("DataSourceAllowed6", dataSourceAllowed6);
                paramWrapper.SetProperty("DataSourceProtocol", dataSourceProtocol);
                paramWrapper.SetProperty("DataSourceAddressFamily", dataSourceAddressFamily);

                // The second call, made on the parameter wrapper with the same method name,
                // performs the add. Its returned wrapper becomes the ServerTask handed back to the
                // caller.
                return new ServerTask(paramWrapper.ExecuteMethod("AddGenericEventDataSource"));
            }
            catch (System.ArgumentException aex)
            {
                // Only ArgumentException is caught, whether it comes from either ExecuteMethod
                // call or any SetProperty. It is logged under this class name and the method
                // returns null, so callers must check for null. Any other exception reaches the
                // caller.
                EnvironmentManager.Instance.Log(false, "GenericEventDataSourceFolder", "Unable to call method 'AddGenericEventDataSource':" + aex.Message);
            }
            return null;
        }

        /// <summary>
        /// Obtains the parameter wrapper and returns it inside an
        /// AddGenericEventDataSourceServerTask without running the add. The caller sets the
        /// properties and then calls Execute. If the first call throws ArgumentException, the
        /// failure is logged and null is returned.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddGenericEventDataSourceServerTask AddGenericEventDataSource()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper;
            try
            {
                paramWrapper = Wrapper.ExecuteMethod("AddGenericEventDataSource");
                return new AddGenericEventDataSourceServerTask(paramWrapper);
            }
            catch (System.ArgumentException aex)
            {
                EnvironmentManager.Instance.Log(false, "GenericEventDataSourceFolder", "Unable to call method 'AddGenericEventDataSource':" + aex.Message);
            }
            return null;
        }

        /// <summary>
        /// Removes the source selected by itemSelection using the same two calls as the one-shot
        /// add. The selection text is passed unchanged. On ArgumentException the failure is logged
        /// and null is returned.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveGenericEventDataSource(string itemSelection)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper;
            try
            {
                paramWrapper = Wrapper.ExecuteMethod("RemoveGenericEventDataSource");
                paramWrapper.SetProperty("ItemSelection", itemSelection);

                return new ServerTask(paramWrapper.ExecuteMethod("RemoveGenericEventDataSource"));
            }
            catch (System.ArgumentException aex)
            {
                EnvironmentManager.Instance.Log(false, "GenericEventDataSourceFolder", "Unable to call method 'RemoveGenericEventDataSource':" + aex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the parameter wrapper inside a RemoveGenericEventDataSourceServerTask, so the
        /// caller can consult ItemSelectionValues and set ItemSelection before calling Execute.
        /// Nothing is removed until Execute runs.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RemoveGenericEventDataSourceServerTask RemoveGenericEventDataSource()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper;
            try
            {
                paramWrapper = Wrapper.ExecuteMethod("RemoveGenericEventDataSource");
                return new RemoveGenericEventDataSourceServerTask(paramWrapper);
            }
            catch (System.ArgumentException aex)
            {
                EnvironmentManager.Instance.Log(false, "GenericEventDataSourceFolder", "Unable to call method 'RemoveGenericEventDataSource':" + aex.Message);
            }
            return null;
        }
    }

    /// <summary>
    /// Holds the parameter wrapper of a pending add. Its properties read and write the method's
    /// parameters with the same conversions as GenericEventDataSource, and Execute performs the
    /// add.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AddGenericEventDataSourceServerTask : ServerTask
    {
        internal AddGenericEventDataSourceServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        { }

        /// <summary>
        /// Runs the second call of the add on the held parameter wrapper. There is no try/catch
        /// here, so an ArgumentException reaches the caller instead of being logged. Each call to
        /// Execute issues a new ExecuteMethod.
        /// </summary>
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("AddGenericEventDataSource"));

        /// <summary>
        /// Holds the name of the source to create as plain text. Unlike the other parameters, it
        /// has no counterpart property on GenericEventDataSource.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Name
        {
            get => Wrapper.GetPropertyValue("Name");
            set
            {
                Wrapper.SetPropertyValue("Name", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Unset or unparsable port text reads as 0. Writes use invariant-culture digits, matching
        /// the one-shot overload.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int DataSourcePort
        {
            get
            {
                string value = Wrapper.GetPropertyValue("DataSourcePort");
                int intValue = 0;
                if (int.TryParse(value, out intValue))
                    return intValue;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("DataSourcePort", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceSeparator
        {
            get => Wrapper.GetPropertyValue("DataSourceSeparator");
            set
            {
                Wrapper.SetPropertyValue("DataSourceSeparator", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Follows the same int rule as the port: text that does not parse reads as 0.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int DataSourceEncoding
        {
            get
            {
                string value = Wrapper.GetPropertyValue("DataSourceEncoding");
                int intValue = 0;
                if (int.TryParse(value, out intValue))
                    return intValue;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("DataSourceEncoding", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Written as "True" or "False" via bool.ToString. Anything bool.TryParse rejects reads as
        /// false.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool DataSourceLog
        {
            get
            {
                string value = Wrapper.GetPropertyValue("DataSourceLog");
                bool boolValue = false;
                if (bool.TryParse(value, out boolValue))
                    return boolValue;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("DataSourceLog", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Lists the choices the parameter wrapper reports for DataSourceEcho. The setter does not
        /// check against it, and the same holds for protocol and address family below.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> DataSourceEchoValues => Wrapper.GetEnumValues("DataSourceEcho");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceEcho
        {
            get => Wrapper.GetPropertyValue("DataSourceEcho");
            set
            {
                Wrapper.SetPropertyValue("DataSourceEcho", value);
                Wrapper.IsDirty = true;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceAllowed
        {
            get => Wrapper.GetPropertyValue("DataSourceAllowed");
            set
            {
                Wrapper.SetPropertyValue("DataSourceAllowed", value);
                Wrapper.IsDirty = true;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceAllowed6
        {
            get => Wrapper.GetPropertyValue("DataSourceAllowed6");
            set
            {
                Wrapper.SetPropertyValue("DataSourceAllowed6", value);
                Wrapper.IsDirty = true;
            }
        }

        public System.Collections.Generic.Dictionary<string, string> DataSourceProtocolValues => Wrapper.GetEnumValues("DataSourceProtocol");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceProtocol
        {
            get => Wrapper.GetPropertyValue("DataSourceProtocol");
            set
            {
                Wrapper.SetPropertyValue("DataSourceProtocol", value);
                Wrapper.IsDirty = true;
            }
        }

        public System.Collections.Generic.Dictionary<string, string> DataSourceAddressFamilyValues => Wrapper.GetEnumValues("DataSourceAddressFamily");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceAddressFamily
        {
            get => Wrapper.GetPropertyValue("DataSourceAddressFamily");
            set
            {
                Wrapper.SetPropertyValue("DataSourceAddressFamily", value);
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// Holds the parameter wrapper of a pending remove: set ItemSelection, then call Execute.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RemoveGenericEventDataSourceServerTask : ServerTask
    {
        internal RemoveGenericEventDataSourceServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        { }

        /// <summary>
        /// Like the add task, issues the removal anew on each call, with no exception handling.
        /// </summary>
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("RemoveGenericEventDataSource"));

        /// <summary>
        /// Lists the choices the parameter wrapper offers for ItemSelection. The ItemSelection
        /// setter writes any string without checking it against this dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ItemSelectionValues => Wrapper.GetEnumValues("ItemSelection");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection
        {
            get => Wrapper.GetPropertyValue("ItemSelection");
            set
            {
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
