using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// <para><b>Summary</b>: A folder that can contain Monitor configurations.</para>
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MonitorFolder : IConfigurationItem
    {
        #region public properties - generated

        /// <summary>
        /// Returns collection of supported 'Monitor' children.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<Monitor> Monitors
        {
            get
            {
                // Children are fetched from the wrapper on every access, so each read builds a
                // fresh list and edits to the returned list are not sent back.
                ConfigurationItem[] items = Wrapper.Children();
                var list = new List<Monitor>();
                foreach (var item in items)
                {
                    // Only children whose type is exactly "Monitor" are kept; other child types
                    // are skipped, and an empty folder gives an empty list rather than null.
                    if (item.ItemType == "Monitor")
                        list.Add(new Monitor(ServerId, item));
                }
                return list;
            }
        }

        #endregion


        #region Construction/destruction

        /// <summary>
        /// Initializes a new instance of the MonitorFolder class
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="monitorFolder">Configuration data for the item</param>
        public MonitorFolder(ServerId serverId, ConfigurationItem monitorFolder)
            : base(serverId, monitorFolder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MonitorFolder class.
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="path">The relative path for the item</param>
        public MonitorFolder(ServerId serverId, string path)
            : base(serverId, path)
        {
        }


        /// <summary>
        /// Initializes a new instance of the MonitorFolder class.
        /// </summary>
        /// <param name="fqid">The FQID of the item</param>
        public MonitorFolder(FQID fqid)
            : base(fqid)
        {
        }


        #endregion


        #region method AddMonitor(string, string, string, string, string, double, double, double, string)

        /// <summary>
        /// AddMonitor
        /// </summary>
        /// <param name="name">Name of the Monitor.</param>
        /// <param name="description">Description.</param>
        /// <param name="aspectRatio">Aspect ratio of the Monitor.</param>
        /// <param name="emptyViewItems">Setting for empty view items on the Monitor.</param>
        /// <param name="insertionMethod">How to insert views to empty view items</param>
        /// <param name="locationX">X position of the Monitor</param>
        /// <param name="locationY">Y position of the Monitor</param>
        /// <param name="monitorSize">Monitor size</param>
        /// <param name="noLayout">Layout to apply to empty monitor</param>
        /// <returns>
        /// Task object with the corresponding information, or null if the method could not be called
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddMonitor(string name, string description, string aspectRatio, string emptyViewItems,
            string insertionMethod, double locationX, double locationY, double monitorSize, string noLayout)
        {
            // Only ArgumentException is caught and logged; any other exception from the wrapper
            // reaches the caller.
            try
            {
                // The first call gets the task template whose properties are then filled in; the
                // second call on that template runs it on the server.
                ConfigurationApiItemWrapper wrapper = Wrapper.ExecuteMethod("AddMonitor");
                wrapper.SetProperty("Name", name);
                wrapper.SetProperty("Description", description);
                wrapper.SetProperty("AspectRatio", aspectRatio);
                wrapper.SetProperty("EmptyViewItems", emptyViewItems);
                wrapper.SetProperty("InsertionMethod", insertionMethod);
                // Doubles are written with invariant culture so 1.5 is always sent as "1.5", never
                // as "1,5" on clients that use a comma separator.
                wrapper.SetProperty("LocationX", locationX.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wrapper.SetProperty("LocationY", locationY.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wrapper.SetProperty("MonitorSize", monitorSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wrapper.SetProperty("NoLayout", noLayout);
                // The returned ServerTask reflects the running server task, not the template
                // prepared above.
                return new ServerTask(wrapper.ExecuteMethod("AddMonitor"));
            }
            catch (System.ArgumentException ex)
            {
                // Failure is only logged; callers must check for a null return.
                EnvironmentManager.Instance.Log(false, "MonitorFolder", "Unable to call method 'AddMonitor':" + ex.Message);
            }
            return null;
        }
        #endregion

        #region method AddMonitorServerTask AddMonitor()

        /// <summary>
        /// Start the method 'AddMonitor'
        /// </summary>
        /// <returns>If successful then returns a <see cref="AddMonitorServerTask"/> object with the return data, otherwise null</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddMonitorServerTask AddMonitor()
        {
            try
            {
                // This overload returns the unfilled template so the caller can set properties and
                // then call Execute on it.
                ConfigurationApiItemWrapper wrapper = Wrapper.ExecuteMethod("AddMonitor");
                return new AddMonitorServerTask(wrapper);
            }
            catch (System.ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "MonitorFolder", "Unable to call method 'AddMonitor':" + ex.Message);
            }
            return null;
        }

        #endregion

        #region method RemoveMonitor(string)

        /// <summary>
        /// RemoveMonitor
        /// </summary>
        /// <param name="itemSelection">Selection of the monitors to remove.</param>
        /// <returns>
        /// Task object with the corresponding information, or null if the method could not be called
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveMonitor(string itemSelection)
        {
            try
            {
                // Same two-step pattern as AddMonitor: fetch the template, set ItemSelection, then
                // execute it.
                ConfigurationApiItemWrapper wrapper = Wrapper.ExecuteMethod("RemoveMonitor");
                wrapper.SetProperty("ItemSelection", itemSelection);
                // The second ExecuteMethod call is what starts the removal on the server.
                return new ServerTask(wrapper.ExecuteMethod("RemoveMonitor"));
            }
            catch (System.ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "MonitorFolder", "Unable to call method 'RemoveMonitor':" + ex.Message);
            }
            return null;
        }
        #endregion

        #region method RemoveMonitorServerTask RemoveMonitor()

        /// <summary>
        /// Start the method 'RemoveMonitor'
        /// </summary>
        /// <returns>If successful then returns a <see cref="RemoveMonitorServerTask"/> object with the return data, otherwise null</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveMonitorServerTask RemoveMonitor()
        {
            try
            {
                // Returns the template without running it; nothing is removed until Execute is
                // called on the result.
                ConfigurationApiItemWrapper wrapper = Wrapper.ExecuteMethod("RemoveMonitor");
                return new RemoveMonitorServerTask(wrapper);
            }
            catch (System.ArgumentException ex)
            {
                // A null return here means the template could not be obtained.
                EnvironmentManager.Instance.Log(false, "MonitorFolder", "Unable to call method 'RemoveMonitor':" + ex.Message);
            }
            return null;
        }
        #endregion
    }
}
