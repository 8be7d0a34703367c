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
    /// using (GisMapLocation item = (GisMapLocation)GisMapLocationFolder.GisMapLocations[0])
    /// {
    ///    string Id = item.Id;
    ///    item.Scale = [Double];
    ///    string Color = item.Color;
    ///    item.PositionX = [Double];
    ///    item.PositionY = [Double];
    ///    item.Save();
    /// }
    /// EnvironmentManager.Instance.ExitConfigurationServerAddress();
    /// </code>
    /// </example>
    [ExcludeFromCodeCoverage]
    public class GisMapLocation : IConfigurationItem
    {

        #region Constructors. Normally no need to change.
        /// <summary>
        /// Constructor that can be used with a known ConfigurationItem. Use this constructor to wrap a "raw" ConfigurationItem obtained via the LoadTree() or GetItem function.
        /// </summary>
        /// <param name="serverId">The serverId parameter holds information about the server that this object is from.</param>
        /// <param name="gisMapLocation">The configurationItem that this object wraps.</param>
        public GisMapLocation(ServerId serverId, ConfigurationItem gisMapLocation) : base (serverId, gisMapLocation)
        {
        }
        /// <summary>
        /// Constructor that can be used to get a reference to a specific item in the configuration based on a path to the item.
        /// If the item does not exist the constructor will throw an exception.
        /// Use the function PathExist to check if the item exists.
        /// </summary>
        /// <param name="serverId">The serverId parameter holds information about the server that this object is from.</param>
        /// <param name="path">The path parameter holds the path to the item that this object wraps.</param>
        public GisMapLocation(ServerId serverId, string path) : base (serverId, path)
        {
        }
        /// <summary>
        /// Constructor that can be used for getting a reference to a specific item in the configuration based an Fqid.
        /// If the item does not exist the constructor will throw an exception.
        /// </summary>
        /// <param name="fqid">The Fqid parameter holds information about the item that this object wraps.</param>
        public GisMapLocation(FQID fqid) : base (fqid)
        {
        }
        #endregion

        /// <summary>
        /// Id of the location.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // There is no setter, so the Id can only be read through this wrapper.
            get { return Wrapper.GetPropertyValue("Id"); }
        }
        /// <summary>
        /// Level of zoom, as a multiple of source resolution (default 100%). Actual value.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double Scale
        {
            get
            {
                // The value is parsed with the invariant culture to match the setter, so "1.5"
                // reads back as 1.5 even where a comma is the decimal separator. Missing or
                // unparseable text reads as 0.
                string value = Wrapper.GetPropertyValue("Scale");
                double retVal = 0;
                if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out retVal))
                    return retVal;
                return 0;
            }
            // The default double format on this framework keeps 15 significant digits, so a value
            // read back can differ in its last digits from the one set.
            set
            {
                // no range check but just print value
                Wrapper.SetPropertyValue("Scale", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
            }
        }
        /// <summary>
        /// The color of the text. e.g. #FFFFFF(white).
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Color
        {
            // The text is returned as stored, with no parsing or check of its format.
            get { return Wrapper.GetPropertyValue("Color"); }
            set
            {
                // no range check but just print value
                Wrapper.SetPropertyValue("Color", value);
                Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
            }
        }
        /// <summary>
        /// X value of the location on the map. Actual value.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double PositionX
        {
            get
            {
                // This follows the same rule as Scale: invariant-culture parsing, and 0 when the
                // text is missing or unparseable. That makes a real position of 0
                // indistinguishable from an unreadable one.
                string value = Wrapper.GetPropertyValue("PositionX");
                double retVal = 0;
                if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out retVal))
                    return retVal;
                return 0;
            }
            // The number is formatted with the invariant culture, so 12.25 is stored as "12.25" in
            // every locale.
            set
            {
                // no range check but just print value
                Wrapper.SetPropertyValue("PositionX", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
            }
        }
        /// <summary>
        /// Y value of the location on the map. Actual value.
        /// </summary>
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
                // no range check but just print value
                Wrapper.SetPropertyValue("PositionY", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true; // Must mark as dirty - not dependent on HasValueBeenSet.
            }
        }
    }
}
