using System.Collections.Generic;
using System.Globalization;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// A descriptor for a single type of metadata available on a hardware device.
    /// </summary>
    public class MetadataDeviceDefintion
    {
        private readonly List<MetadataTypeDefinition> _metadataTypes = new List<MetadataTypeDefinition>();

        /// <summary>
        /// Gets a list of all metadata types in configuration.
        /// </summary>
        public List<MetadataTypeDefinition> MetadataTypes { get { return _metadataTypes; } }

        /// <summary>
        /// Creates a metadata device definition describing a single GPS metadata type.
        /// </summary>
        /// <returns>The metadata device definition.</returns>
        public static MetadataDeviceDefintion CreateGpsDevice()
        {
            // The collection initializer adds to the read-only list and does not replace it.
            return new MetadataDeviceDefintion
                {
                    MetadataTypes =
                        {
                            MetadataTypeDefinition.CreateGpsDefinition()
                        }
                };
        }
        
        /// <summary>
        /// Creates a metadata device definition describing a single bounding box metadata type.
        /// </summary>
        /// <returns>The metadata device definition.</returns>
        public static MetadataDeviceDefintion CreateBoundingBoxDevice()
        {
            return new MetadataDeviceDefintion
            {
                MetadataTypes =
                        {
                            MetadataTypeDefinition.CreateBoundingBoxDefinition()
                        }
            };
        }
        
        internal void GenerateDeviceParameters(string devicePrefix, IDictionary<string, string> parameters)
        {
            GenerateDeviceParametersWithCurrent(devicePrefix, parameters, null);
        }
        
        /// <summary>
        /// A null currentValues is passed down unchanged. The types are written as devicePrefix.0,
        /// devicePrefix.1 and so on, after devicePrefix.Count.
        /// </summary>
        internal void GenerateDeviceParametersWithCurrent(string devicePrefix, IDictionary<string, string> parameters, IDictionary<string, string> currentValues)
        {
            parameters.Add(devicePrefix + ".Count", _metadataTypes.Count.ToString(CultureInfo.InvariantCulture));
            for (int typeIndex = 0; typeIndex < _metadataTypes.Count; typeIndex++)
            {
                string typePrefix = devicePrefix + "." + typeIndex;
                _metadataTypes[typeIndex].GenerateTypeDefinitionParametersWithCurrent(typePrefix, parameters, currentValues);
            }
        }
    }
}
