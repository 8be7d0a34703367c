using System;
using System.Collections.Generic;
using System.Globalization;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Descriptor class defining information about a metadata stream.
    /// </summary>
    public class MetadataTypeDefinition
    {
        /// <summary>
        /// Capabilities are written in list order, and the position becomes part of every key.
        /// Reordering them changes the keys that UpdateRelevantSettings looks up.
        /// </summary>
        private readonly List<MetadataDeviceCapability> _capabilities = new List<MetadataDeviceCapability>();

        /// <summary>
        /// Get the collection of capabilities describing the metadata stream.
        /// </summary>
        public List<MetadataDeviceCapability> Capabilities { get { return _capabilities; } }

        /// <summary>
        /// Name of the metadata stream.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Identifier of the metadata stream.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Display name of the metadata stream.
        /// </summary>
        public string DisplayName { get; set; }
        
        /// <summary>
        /// Display identifier of the metadata stream.
        /// </summary>
        public Guid DisplayId { get; set; }

        /// <summary>
        /// Returns a definition of GPS metadata type.
        /// </summary>
        /// <returns>The GPS metadata definition.</returns>
        public static MetadataTypeDefinition CreateGpsDefinition()
        {
            return new MetadataTypeDefinition
                {
                    Name = "META_DATA_GPS",
                    Id = new Guid("E634BF72-94F0-497B-A63D-9363AAD3CAB7"),
                    DisplayName = "Metadata GPS",
                    DisplayId = new Guid("2DD43C94-372C-49C6-B834-15A4AC723C6C"),
                    Capabilities =
                    {
                        DataCapability.CreateValidTimeCapability(),
                    },
                };
        }

        /// <summary>
        /// Returns a definition of a bounding box metadata type.
        /// </summary>
        /// <returns>The bounding box metadata type.</returns>
        public static MetadataTypeDefinition CreateBoundingBoxDefinition()
        {
            return new MetadataTypeDefinition
            {
                Name = "META_DATA_BOUNDING_BOX",
                Id = new Guid("8BEA15BB-2EB6-4BC3-BDDA-D1773374ABAD"),
                DisplayName = "Metadata bounding box",
                DisplayId = new Guid("AA02034C-132B-421D-A62E-F3C05808A417"),
                Capabilities =
                    {
                        DataCapability.CreateValidTimeCapability(),
                    },
            };
        }

        internal void GenerateTypeDefinitionParameters(string typePrefix, IDictionary<string, string> parameters)
        {
            GenerateTypeDefinitionParametersWithCurrent(typePrefix, parameters, null);
        }

        /// <summary>
        /// Keys are written under typePrefix as .Name, .GUID, .Disp.Name, .Disp.GUID, and
        /// .Cap.Count, followed by .0, .1 and so on for each capability. Null names are stored as
        /// null values.
        /// </summary>
        internal void GenerateTypeDefinitionParametersWithCurrent(string typePrefix, IDictionary<string, string> parameters, IDictionary<string, string> currentValues)
        {
            parameters.Add(typePrefix + ".Name", Name);
            parameters.Add(typePrefix + ".GUID", Id.ToString());
            parameters.Add(typePrefix + ".Disp.Name", DisplayName);
            parameters.Add(typePrefix + ".Disp.GUID", DisplayId.ToString());
            parameters.Add(typePrefix + ".Cap.Count", _capabilities.Count.ToString(CultureInfo.InvariantCulture));
            for (int capIndex = 0; capIndex < _capabilities.Count; capIndex++)
            {
                string capPrefix = typePrefix + "." + capIndex;
                _capabilities[capIndex].GenerateDeviceCapabilityParametersWithCurrent(capPrefix, parameters, currentValues);
            }
        }
    }
}
