using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// This task adds a new Monitor.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AddMonitorServerTask : ServerTask
    {
        /// <summary>
        /// Built only from within this assembly around the wrapper returned for "AddMonitor".
        /// </summary>
        internal AddMonitorServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute this task, parameterized with the values stored in the properties.
        /// </summary>
        public ServerTask Execute()
        {
            // Runs the method with whatever properties are set now; unset properties are sent as
            // stored on the wrapper.
            ConfigurationApiItemWrapper wrapper = Wrapper.ExecuteMethod("AddMonitor");
            return new ServerTask(wrapper);
        }
        /// <summary>
        /// Name of the Monitor.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Name
        {
            get { return Wrapper.GetPropertyValue("Name"); }
            set
            {
                // Setting any property marks the wrapper dirty so the change is known to be
                // pending.
                Wrapper.SetPropertyValue("Name", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// A description of the Monitor
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Description
        {
            get { return Wrapper.GetPropertyValue("Description"); }
            set
            {
                Wrapper.SetPropertyValue("Description", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> AspectRatioValues
        {
            // The dictionary is fetched again on each access; take AspectRatio values from it
            // rather than hard-coding them.
            get { return Wrapper.GetEnumValues("AspectRatio"); }
        }

        /// <summary>
        /// Aspect ratio of the Monitor.
        /// Mapping between key and value is available from <see cref="AspectRatioValues"/>.
        /// <seealso cref="AspectRatioValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string AspectRatio
        {
            get { return Wrapper.GetPropertyValue("AspectRatio"); }
            set
            {
                Wrapper.SetPropertyValue("AspectRatio", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> EmptyViewItemsValues
        {
            // Valid EmptyViewItems values come from this server-supplied mapping.
            get { return Wrapper.GetEnumValues("EmptyViewItems"); }
        }

        /// <summary>
        /// Setting for empty view items on the Monitor.
        /// Mapping between key and value is available from <see cref="EmptyViewItemsValues"/>.
        /// <seealso cref="EmptyViewItemsValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EmptyViewItems
        {
            get { return Wrapper.GetPropertyValue("EmptyViewItems"); }
            set
            {
                Wrapper.SetPropertyValue("EmptyViewItems", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> InsertionMethodValues
        {
            // Valid InsertionMethod values come from this server-supplied mapping.
            get { return Wrapper.GetEnumValues("InsertionMethod"); }
        }

        /// <summary>
        /// How to insert views to empty view items
        /// Mapping between key and value is available from <see cref="InsertionMethodValues"/>.
        /// <seealso cref="InsertionMethodValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string InsertionMethod
        {
            get { return Wrapper.GetPropertyValue("InsertionMethod"); }
            set
            {
                Wrapper.SetPropertyValue("InsertionMethod", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// X position of the Monitor
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double LocationX
        {
            get
            {
                var x = Wrapper.GetPropertyValue("LocationX");
                double res;
                // Parsing uses invariant culture with any number style to match how the setter
                // writes the value; unparsable or missing text reads as 0.
                if (double.TryParse(x, System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out res))
                    return res;
                return 0;
            }
            set
            {
                // Written with invariant culture so the getter can parse it back, e.g. 0.25
                // round-trips as "0.25".
                Wrapper.SetPropertyValue("LocationX", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Y position of the Monitor
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double LocationY
        {
            get
            {
                var x = Wrapper.GetPropertyValue("LocationY");
                double res;
                // Unparsable or missing text reads as 0, the same as a real position of 0.
                if (double.TryParse(x, System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out res))
                    return res;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("LocationY", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Monitor size
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double MonitorSize
        {
            get
            {
                var x = Wrapper.GetPropertyValue("MonitorSize");
                double res;
                // A missing MonitorSize reads as 0, so check the raw value if 0 could be valid.
                if (double.TryParse(x, System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out res))
                    return res;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("MonitorSize", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> NoLayoutValues
        {
            // Valid NoLayout values come from this server-supplied mapping.
            get { return Wrapper.GetEnumValues("NoLayout"); }
        }

        /// <summary>
        /// Layout to apply to empty monitor
        /// Mapping between key and value is available from <see cref="NoLayoutValues"/>.
        /// <seealso cref="NoLayoutValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string NoLayout
        {
            get { return Wrapper.GetPropertyValue("NoLayout"); }
            set
            {
                Wrapper.SetPropertyValue("NoLayout", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
