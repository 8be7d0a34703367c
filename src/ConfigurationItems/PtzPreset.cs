using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class PtzPreset : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PtzPreset"/> class, given 'ptzPreset'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="ptzPreset">ptzPreset</param>
        public PtzPreset(ServerId serverId, ConfigurationItem ptzPreset) : base(serverId, ptzPreset) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PtzPreset"/> class, given path to PtzPreset.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to PtzPreset</param>
        public PtzPreset(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PtzPreset"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public PtzPreset(FQID fqid) : base(fqid) { }


        /// <summary>
        /// The ID is a unique static reference to identify the individual hardware in the system (also when having multiple sites).
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // Read-only raw string.
            get { return Wrapper.GetPropertyValue ("Id"); }
        }

        /// <summary>
        /// Flag to indicate whether the preset origins from a camera device or this preset is a user defined preset.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool DevicePreset
        {
            // Missing or unparseable text gives false.
            get
            {
                string s = Wrapper.GetPropertyValue ("DevicePreset");
                bool b;
                // Accepts "true" or "false" in any letter case. Anything else fails and gives
                // false.
                if (bool.TryParse (s, out b)) return b;
                return false;
            }
        }

        /// <summary>
        /// The internal Id among the camera device presets.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DevicePresetInternalId
        {
            // Raw string, read-only.
            get { return Wrapper.GetPropertyValue ("DevicePresetInternalId"); }
        }

        /// <summary>
        /// Flag to indicate whether the preset is the default preset for the PTZ camera device.
        /// If true the default preset will be visible selectable in Smart Client.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool DefaultPreset
        {
            // Gives false when the value is absent or not a boolean.
            get
            {
                string s = Wrapper.GetPropertyValue ("DefaultPreset");
                bool b;
                // bool.TryParse only accepts the text forms of true and false.
                if (bool.TryParse (s, out b)) return b;
                return false;
            }
        }

        /// <summary>
        /// The pan value of this preset.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double Pan
        {
            // Missing or unparseable text gives 0, which looks the same as a stored 0.
            get
            {
                string s = Wrapper.GetPropertyValue ("Pan");
                double d = 0;
                // Parsed with the invariant culture and NumberStyles.Any, so "0.25" gives 0.25 on
                // any locale.
                if (double.TryParse (s, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                    return d;
                return 0;
            }
            set 
            { 
                // Written with the invariant format so that the getter reads the same number back.
                Wrapper.SetPropertyValue ("Pan", value.ToString (CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// The tilt value of this preset.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double Tilt
        {
            // Same parsing and fallback as Pan.
            get
            {
                string s = Wrapper.GetPropertyValue ("Tilt");
                double d = 0;
                // The invariant culture keeps "." as the decimal separator.
                if (double.TryParse (s, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                    return d;
                return 0;
            }
            set 
            { 
                // Written with the invariant format to match the getter.
                Wrapper.SetPropertyValue ("Tilt", value.ToString (CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// The zoom value of this preset.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double Zoom
        {
            // Same parsing and fallback as Pan.
            get
            {
                string s = Wrapper.GetPropertyValue ("Zoom");
                double d = 0;
                // Parsed with the invariant culture. "1e-3" gives 0.001.
                if (double.TryParse (s, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                    return d;
                return 0;
            }
            set 
            { 
                // Written with the invariant format to match the getter.
                Wrapper.SetPropertyValue ("Zoom", value.ToString (CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
    }
}
