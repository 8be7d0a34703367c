using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// <para><b>Summary</b>: Defines the motion detection settings of a camera.</para>
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MotionDetection : IConfigurationItem
    {
        #region public properties - generated

        /// <summary>
        /// Gets or sets whether the item is enabled.
        /// </summary>
        public bool Enabled
        {
            // Enabled lives on the item's enable property rather than in the named property list
            // used by the other members.
            get { return Wrapper.ConfigurationItem.EnableProperty.Enabled; }
            set
            {
                // Changed in place on the configuration item, then marked dirty like the named
                // properties.
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Identifier of the item.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // Read-only; there is no setter.
            get { return Wrapper.GetPropertyValue("Id"); }
        }

        /// <summary>
        /// Specify manual sensitivity
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool ManualSensitivityEnabled
        {
            get
            {
                var x = Wrapper.GetPropertyValue("ManualSensitivityEnabled");
                bool res;
                // bool.TryParse accepts "True"/"False" in any case; missing or other text reads as
                // false.
                if (bool.TryParse(x, out res))
                    return res;
                return false;
            }
            set
            {
                // bool.ToString writes "True" or "False", which the getter parses back.
                Wrapper.SetPropertyValue("ManualSensitivityEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Sensitivity of motion detection.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int ManualSensitivity
        {
            get
            {
                var x = Wrapper.GetPropertyValue("ManualSensitivity");
                int res;
                // Parsed with the current culture though written with invariant culture; a missing
                // value reads as 0.
                if (int.TryParse(x, out res))
                    return res;
                return 0;
            }
            set
            {
                // Written with invariant culture so the text is the same on every client.
                Wrapper.SetPropertyValue("ManualSensitivity", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Threshold when motion is detected.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Threshold
        {
            get
            {
                var x = Wrapper.GetPropertyValue("Threshold");
                int res;
                // Missing or non-numeric text reads as 0, the same as a real threshold of 0.
                if (int.TryParse(x, out res))
                    return res;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("Threshold", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Specify if only key frames should be analyzed.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool KeyframesOnly
        {
            get
            {
                var x = Wrapper.GetPropertyValue("KeyframesOnly");
                bool res;
                // Missing or unparsable text reads as false, so "not set" looks like "off".
                if (bool.TryParse(x, out res))
                    return res;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("KeyframesOnly", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> ProcessTimeValues
        {
            // Valid ProcessTime values come from this server-supplied mapping, fetched on each
            // access.
            get { return Wrapper.GetEnumValues("ProcessTime"); }
        }

        /// <summary>
        /// Period used to analyze motion.
        /// Mapping between key and value is available from <see cref="ProcessTimeValues"/>.
        /// <seealso cref="ProcessTimeValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ProcessTime
        {
            get { return Wrapper.GetPropertyValue("ProcessTime"); }
            set
            {
                Wrapper.SetPropertyValue("ProcessTime", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> DetectionMethodValues
        {
            // Valid DetectionMethod values come from this server-supplied mapping.
            get { return Wrapper.GetEnumValues("DetectionMethod"); }
        }

        /// <summary>
        /// How to look at motion
        /// Mapping between key and value is available from <see cref="DetectionMethodValues"/>.
        /// <seealso cref="DetectionMethodValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DetectionMethod
        {
            get { return Wrapper.GetPropertyValue("DetectionMethod"); }
            set
            {
                Wrapper.SetPropertyValue("DetectionMethod", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Specify if motion metadata should be generated.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool GenerateMotionMetadata
        {
            get
            {
                var x = Wrapper.GetPropertyValue("GenerateMotionMetadata");
                bool res;
                // Missing or unparsable text reads as false.
                if (bool.TryParse(x, out res))
                    return res;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("GenerateMotionMetadata", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Specify if motion detection should use exclude regions.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool UseExcludeRegions
        {
            get
            {
                var x = Wrapper.GetPropertyValue("UseExcludeRegions");
                bool res;
                // Missing or unparsable text reads as false, which turns off exclude regions even
                // if ExcludeRegions holds data.
                if (bool.TryParse(x, out res))
                    return res;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("UseExcludeRegions", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> GridSizeValues
        {
            // Valid GridSize values come from this server-supplied mapping.
            get { return Wrapper.GetEnumValues("GridSize"); }
        }

        /// <summary>
        /// Motion detection grid size.
        /// Mapping between key and value is available from <see cref="GridSizeValues"/>.
        /// <seealso cref="GridSizeValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string GridSize
        {
            get { return Wrapper.GetPropertyValue("GridSize"); }
            set
            {
                Wrapper.SetPropertyValue("GridSize", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// The regions excluded from motion detection.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ExcludeRegions
        {
            get { return Wrapper.GetPropertyValue("ExcludeRegions"); }
            set
            {
                // The region text is stored as given, with no check here against GridSize.
                Wrapper.SetPropertyValue("ExcludeRegions", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> HardwareAccelerationModeValues
        {
            // Valid HardwareAccelerationMode values come from this server-supplied mapping.
            get { return Wrapper.GetEnumValues("HardwareAccelerationMode"); }
        }

        /// <summary>
        /// Hardware acceleration mode.
        /// Mapping between key and value is available from <see cref="HardwareAccelerationModeValues"/>.
        /// <seealso cref="HardwareAccelerationModeValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string HardwareAccelerationMode
        {
            get { return Wrapper.GetPropertyValue("HardwareAccelerationMode"); }
            set
            {
                Wrapper.SetPropertyValue("HardwareAccelerationMode", value);
                Wrapper.IsDirty = true;
            }
        }

        #endregion


        #region Construction/destruction

        /// <summary>
        /// Initializes a new instance of the MotionDetection class
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="motionDetection">Configuration data for the item</param>
        public MotionDetection(ServerId serverId, ConfigurationItem motionDetection)
            : base(serverId, motionDetection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MotionDetection class.
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="path">The relative path for the item</param>
        public MotionDetection(ServerId serverId, string path)
            : base(serverId, path)
        {
        }


        /// <summary>
        /// Initializes a new instance of the MotionDetection class.
        /// </summary>
        /// <param name="fqid">The FQID of the item</param>
        public MotionDetection(FQID fqid)
            : base(fqid)
        {
        }


        #endregion
    }
}
