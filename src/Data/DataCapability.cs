using System;
using System.Collections.Generic;
using System.Globalization;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Capability containing values for legal steps between other values.
    /// </summary>
    public sealed class DataCapability : MetadataDeviceCapability
    {
        /// <summary>
        /// The minimum value allowed.
        /// </summary>
        public int Minimum { get; set; }

        /// <summary>
        /// The maximum value allowed.
        /// </summary>
        public int Maximum { get; set; }

        /// <summary>
        /// The value used as step size between the minimum and maximum values.
        /// </summary>
        public int Resolution { get; set; }

        /// <summary>
        /// The default used when other settings are requested.
        /// </summary>
        public int Default { get; set; }

        /// <summary>
        /// This collection creates a capability used for defining the
        /// valid time of a certain type of metadata.
        /// </summary>
        /// <returns>The capability.</returns>
        public static DataCapability CreateValidTimeCapability()
        {
            // The 1..3600 range with step 1 lets the valid time be set to any whole number of
            // seconds up to one hour; 3 is used until another value is set.
            return new DataCapability
            {
                Name = "ValidTime",
                TypeName = "ValidTimeType",
                TypeId = new Guid("ED0E8CFD-58BA-4334-8B47-111AA5D255C6"),
                TypeDisplayName = "Valid time (seconds)",
                TypeDisplayId = new Guid("8A829256-3594-4BA1-AEAA-8A0AFB5287F5"),
                Minimum = 1,
                Maximum = 3600,
                Resolution = 1,
                Default = 3
            };
        }
        
        /// <summary>
        /// Identifies this subclass in the generated parameters, so it must stay "Data" for the
        /// receiver to read the Minimum/Maximum/Resolution/Default keys.
        /// </summary>
        internal override string CapabilityType
        {
            get { return "Data"; }
        }

        /// <summary>
        /// Values are written with the invariant culture so numbers never pick up locale
        /// separators. Dictionary.Add throws if a key already exists, so each prefix must be used
        /// once.
        /// </summary>
        internal override void WriteSubclassParameters(string capabilityPrefix, IDictionary<string, string> parameters)
        {
            parameters.Add(capabilityPrefix + ".Minimum", Minimum.ToString(CultureInfo.InvariantCulture));
            parameters.Add(capabilityPrefix + ".Maximum", Maximum.ToString(CultureInfo.InvariantCulture));
            parameters.Add(capabilityPrefix + ".Resolution", Resolution.ToString(CultureInfo.InvariantCulture));
            parameters.Add(capabilityPrefix + ".Default", Default.ToString(CultureInfo.InvariantCulture));
        }
    }
}
