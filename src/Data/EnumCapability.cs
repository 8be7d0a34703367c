using System.Collections.Generic;
using System.Globalization;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Capability containing descriptions of valid values.
    /// </summary>
    public sealed class EnumCapability : MetadataDeviceCapability
    {
        private readonly List<EnumCapabilityValue> _enumValues = new List<EnumCapabilityValue>();

        /// <summary>
        /// Get the collection of possible values for the capability.
        /// </summary>
        public List<EnumCapabilityValue> EnumValues { get { return _enumValues; } }

        /// <summary>
        /// The value used a default when other settings are requested.
        /// </summary>
        public string DefaultValue { get; set; }

        internal override string CapabilityType
        {
            get { return "Enum"; }
        }

        /// <summary>
        /// Layout: prefix.Default, prefix.Count, then prefix.0 .. prefix.(Count-1) per value. With
        /// two values, Count is "2" and the keys are prefix.0.* and prefix.1.*.
        /// </summary>
        internal override void WriteSubclassParameters(string capabilityPrefix, IDictionary<string, string> parameters)
        {
            // A null DefaultValue is stored as a null value under the key.
            parameters.Add(capabilityPrefix + ".Default", DefaultValue);
            parameters.Add(capabilityPrefix + ".Count", _enumValues.Count.ToString(CultureInfo.InvariantCulture));
            for (int valueIndex = 0; valueIndex < _enumValues.Count; valueIndex++)
            {
                string valuePrefix = capabilityPrefix + "." + valueIndex;
                _enumValues[valueIndex].GenerateEnumValueParameters(valuePrefix, parameters);
            }
        }
    }
}
