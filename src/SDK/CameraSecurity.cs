using System;
using System.Xml;

using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.Server;
using VideoOS.Platform.SDK.Util;

namespace VideoOS.Platform.SDK
{
    /// <summary>
    /// Contains a subset of the rights given a user to a specific camera. Security levels can depend on
    /// role, time profiles, on-site when accessed from client etc.
    /// </summary>
    public class CameraSecurity : SDK.Config.DeviceSecurity<ICameraSecurityInfo, CameraSecurityInfo>
    {
        /// <summary>
        /// Both default to true and stay true when the XML has no userrights node.
        /// </summary>
        private bool _events = true;
        private bool _outputs = true;

        /// <summary>
        /// Able to export as an .AVI
        /// </summary>
        public bool ExportAvi
        {
            get
            {
                return _deviceSecurityInfo.ExportAvi;
            }
        }

        /// <summary>
        /// Able to export as a still JPEG.
        /// </summary>
        public bool ExportJpeg
        {
            get
            {
                return _deviceSecurityInfo.ExportJpeg;
            }
        }

        /// <summary>
        /// Able to perform motion based searches
        /// </summary>
        public bool SmartSearch
        {
            get
            {
                return _deviceSecurityInfo.SmartSearch;
            }
        }

        /// <summary>
        /// PTZ Capabilities
        /// </summary>
        public PtzSecurity PtzSecurity
        {
            get
            {
                // A new wrapper is built on each read, but it reads the same underlying info
                // object.
                return new PtzSecurity(_deviceSecurityInfo.PtzSecurity);
            }
        }

        internal bool Events
        {
            get { return _events; }
        }

        internal bool Outputs
        {
            get { return _outputs; }
        }

        internal CameraSecurity(XmlElement cameraNode)
            : base(cameraNode)
        {
            // Created before the rights are parsed, so PTZ flags default to false when userrights
            // is missing.
            _deviceSecurityInfo.PtzSecurity = new PtzSecurityInfo();

            XmlNode rightsNode = cameraNode.SelectSingleNode("userrights");
            if (rightsNode != null)
            {
                // Each right is read through IsYes; a missing element is passed as null.
                _deviceSecurityInfo.ExportAvi = IsYes(rightsNode["aviexport"]);
                _deviceSecurityInfo.ExportJpeg = IsYes(rightsNode["jpegexport"]);
                _deviceSecurityInfo.SmartSearch = IsYes(rightsNode["smartsearch"]);
                _events = IsYes(rightsNode["events"]);
                _outputs = IsYes(rightsNode["outputs"]);

                _deviceSecurityInfo.PtzSecurity.ManualControl = IsYes(rightsNode["ptz"]);
                _deviceSecurityInfo.PtzSecurity.PresetControl = IsYes(rightsNode["presets"]);
            }
        }

        internal CameraSecurity(ICameraSecurityInfo cameraSecurityInfo)
            : base(cameraSecurityInfo)
        {
            // Outputs keeps its field default of true with this constructor.
            _events = true;
        }
    }

    /// <summary>
    /// Contains PTZ security flags.
    /// </summary>
    public sealed class PtzSecurity
    {
        private IPtzSecurityInfo _ptzSecurityInfo;

        /// <summary>
        /// Manual PTZ
        /// </summary>
        public bool ManualControl
        {
            get
            {
                return _ptzSecurityInfo.ManualControl;
            }
        }

        /// <summary>
        /// Preset control
        /// </summary>
        public bool PresetControl
        {
            get
            {
                return _ptzSecurityInfo.PresetControl;
            }
        }

        internal PtzSecurity(IPtzSecurityInfo ptzSecurityInfo)
        {
            this._ptzSecurityInfo = ptzSecurityInfo;
        }
    }

    /// <summary>
    /// Contains a Ptz capability.
    /// </summary>
    public sealed class Capability
    {
        private ICapabilityInfo _capabilityInfo;

        /// <summary>
        /// Unique Guid for the Capability
        /// </summary>
        public Guid CapabilityId
        {
            get { return _capabilityInfo.CapabilityId; }
        }

        /// <summary>
        /// The name.
        /// </summary>
        public string Name
        {
            get { return _capabilityInfo.Name; }
        }

        /// <summary>
        /// Specify absolute coordinates.
        /// </summary>
        public bool Absolute
        {
            get { return _capabilityInfo.Absolute; }
        }

        /// <summary>
        /// Specify relative coordinates.
        /// </summary>
        public bool Relative
        {
            // Absolute support implies relative support, so this is true whenever Absolute is.
            get { return _capabilityInfo.Relative || _capabilityInfo.Absolute; }
            //if it supports absolut then it supports relative as well
        }

        /// <summary>
        /// Some capabilities, like Up, Down, Tilt and Pan, support starting the action. The action should
        /// then be stopped via UndoCommand.
        /// </summary>
        public bool Start
        {
            get { return _capabilityInfo.Start; }
        }

        /// <summary>
        /// Some capabilities, like Up, Down, Tilt and Pan, support starting the action. 
        /// This function is used for the return to default action.
        /// </summary>
        public bool Stop
        {
            get { return _capabilityInfo.Stop; }
        }

        /// <summary>
        /// Some capabilities, like Up, Down, Tilt and Pan require a Speed part.
        /// </summary>
        public bool Speed
        {
            get { return _capabilityInfo.Speed; }
        }

        /// <summary>
        /// Automation PTZ
        /// </summary>
        public bool Automatic
        {
            get { return _capabilityInfo.Automatic; }
        }

        internal Capability(ICapabilityInfo capabilityInfo)
        {
            this._capabilityInfo = capabilityInfo;
        }
    }
}
