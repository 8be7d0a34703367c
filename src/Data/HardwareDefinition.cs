using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.NetworkInformation;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// A descriptor containing information about a hardware devices automatically exposed
    /// from the driver framework to all plugins. A hardware device is represented by
    /// a mac address and a single camera device. A single hardware device may also
    /// contain from zero to many metadata devices.
    /// 
    /// Common device info is serial number and firmware version.
    /// </summary>
    public class HardwareDefinition
    {
        private readonly PhysicalAddress _macAddress;
        private readonly string _model;
        private readonly List<MetadataDeviceDefintion> _metadataDevices = new List<MetadataDeviceDefintion>();
        private readonly List<CameraDeviceDefinition> _cameraDevices = new List<CameraDeviceDefinition>();

        /// <summary>
        /// Creates an instance of the HardwareDefinition class.
        /// </summary>
        /// <param name="macAddress">Mac address for uniquely identifying the HW device.</param>
        /// <param name="model">Model name of the device.</param>
        public HardwareDefinition(PhysicalAddress macAddress, string model)
        {
            // The null check on model comes first, so a null model raises ArgumentNullException,
            // while an empty or whitespace model raises ArgumentException.
            if (macAddress == null)
                throw new ArgumentNullException("macAddress");
            if (model == null)
                throw new ArgumentNullException("model");
            if (string.IsNullOrWhiteSpace(model))
                throw new ArgumentException("model");

            _macAddress = macAddress;
            _model = model;
        }

        /// <summary>
        /// The mac address identifying the device.
        /// </summary>
        public PhysicalAddress MacAddress { get { return _macAddress; } }

        /// <summary>
        /// The device model name.
        /// </summary>
        public string Model { get { return _model; } }

        /// <summary>
        /// The devices firmware version.
        /// </summary>
        public string Firmware { get; set; }

        /// <summary>
        /// The device serial number.
        /// </summary>
        public string SerialNr { get; set; }

        /// <summary>
        /// The list of metadata devices available on the HW device.
        /// </summary>
        public List<MetadataDeviceDefintion> MetadataDevices { get { return _metadataDevices; } }

        /// <summary>
        /// The list of camera devices on the HW device. Currently only one camera device per HW device
        /// is supported by the driver framework.
        /// </summary>
        public List<CameraDeviceDefinition> CameraDevices { get { return _cameraDevices; } }
        
        /// <summary>
        /// Generates all property key/value pairs describing the device according to the driver framework
        /// metadata specifications.
        /// 
        /// This version will not generate parameters describing any dynamic values.
        /// </summary>
        /// <returns>The generated parameters.</returns>
        public IDictionary<string, string> GenerateParameters()
        {
            return GenerateParameters(null);
        }

        /// <summary>
        /// Generates all property key/value pairs describing the device according to the driver framework
        /// metadata specifications, including current values from the metadata channels of the given service.
        /// </summary>
        /// <param name="mediaProviderService">The service holding the metadata channels, or null.</param>
        /// <returns>The generated parameters.</returns>
        public IDictionary<string, string> GenerateParameters(MediaProviderService mediaProviderService)
        {
            // Checked before any parameters are built, so more than one camera fails without
            // producing partial output.
            if (_cameraDevices.Count > 1)
                throw new InvalidOperationException("The MIP driver currently does not support more than one camera device per hardware device");

            var parameters = new Dictionary<string, string>
                {
                    {"Mac", _macAddress.ToString()},
                    {"Model", _model},
                    {"Firmware", Firmware ?? "NotSupported"},
                    {"SerialNr", SerialNr ?? "NotSupported"},
                    {"MDStreamCount", _metadataDevices.Count.ToString(CultureInfo.InvariantCulture)},
                    {"NumVideoCh", _cameraDevices.Count.ToString(CultureInfo.InvariantCulture)},
                };
            // With no camera, NumVideoCh is "0" and no camera keys are written.
            if (_cameraDevices.Count == 1)
                _cameraDevices[0].GenerateDeviceParameters(parameters);
            for (int mdIndex = 0; mdIndex < _metadataDevices.Count; mdIndex++)
            {
                string devicePrefix = "MDStream." + mdIndex;
                IDictionary<string, string> currentValues = null;
                if (mediaProviderService != null)
                {
                    // Channel numbers are 1-based while stream indexes are 0-based: MDStream.0
                    // reads channel 1.
                    MetadataProviderChannel metadataChannel = mediaProviderService.GetMetadataProviderChannel(mdIndex + 1);
                    // When a channel is missing, the device is written without current values.
                    if (metadataChannel != null)
                        currentValues = metadataChannel.ParameterDictionary;
                }
                _metadataDevices[mdIndex].GenerateDeviceParametersWithCurrent(devicePrefix, parameters, currentValues);
            }
            
            return parameters;
        }
    }
}
