using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// An enum value describing a valid value for and <see cref="EnumCapability"/>.
    /// </summary>
    public class EnumCapabilityValue
    {
        /// <summary>
        /// The name of the enum value. This is the value transferred between the driver
        /// and the recording server when settings are changed.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The identifier used to represent the enum value in user interfaces.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// A display name to show user interfaces.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// An identifier for the display name.
        /// </summary>
        public Guid DisplayId { get; set; }

        /// <summary>
        /// Any value needed to interpret the value.
        /// </summary>
        public string Value { get; set; }
        
        /// <summary>
        /// Writes five keys under valuePrefix; Guids use the default "D" format. Adding into a
        /// dictionary that already holds one of these keys throws.
        /// </summary>
        internal void GenerateEnumValueParameters(string valuePrefix, IDictionary<string, string> parameters)
        {
            parameters.Add(valuePrefix + ".Name", Name);
            parameters.Add(valuePrefix + ".GUID", Id.ToString());
            parameters.Add(valuePrefix + ".Disp.Name", DisplayName);
            parameters.Add(valuePrefix + ".Disp.GUID", DisplayId.ToString());
            parameters.Add(valuePrefix + ".Value", Value);
        }
    }
}
