/*
 * Describes a camera's PTZ abilities. The description is either taken as a ready IPtzInfo or
 * parsed from a camera XML element. The XML constructor fills a fresh PtzInfo from the ptz and
 * browsable children, and the flag properties read straight from that info. CapabilityList wraps
 * the info's capabilities in Capability objects on first access and caches them, and GetCapability
 * searches that list by name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.Server;

namespace VideoOS.Platform.SDK
{
    /// <summary>
    /// This class shows PTZ capabilities of the camera.
    /// </summary>
    public sealed class Ptz
    {
        /// <summary>
        /// Both constructors overwrite this initial value; the IPtzInfo constructor stores whatever
        /// it is given.
        /// </summary>
        private VideoOS.Platform.SDK.Interface.IPtzInfo _ptzInfo = new VideoOS.Platform.SDK.Proxy.Server.PtzInfo();

        private List<Capability> _capabilityList;
        /// <summary>
        /// Set only by the XML constructor, so Browsable stays false when the IPtzInfo constructor
        /// is used.
        /// </summary>
        private bool _browsable;

        /// <summary>
        /// Did the camera advertise support for browsable
        /// </summary>
        public bool Browsable
        {
            get { return _browsable; }
        }

        /// <summary>
        /// The list of capabilities 
        /// </summary>
        public List<Capability> CapabilityList
        {
            get
            {
                // Built once and then cached, so later changes to _ptzInfo.Capabilities do not
                // show up here. A null info or a null capability array gives an empty list, not
                // null.
                if (_capabilityList == null)
                {
                    _capabilityList = new List<Capability>();
                    if (_ptzInfo != null && _ptzInfo.Capabilities != null)
                    {
                        foreach (ICapabilityInfo c in _ptzInfo.Capabilities)
                            _capabilityList.Add(new Capability(c));
                    }
                }
                return _capabilityList;
            }
        }

        /// <summary>
        /// Checks if Ptz is enabled
        /// </summary>
        public bool PtzEnabled
        {
            get { return _ptzInfo.PtzEnabled; }
        }

        /// <summary>
        /// Gets the ptz Capability, if the Capability list contain capability with the given name.
        /// </summary>
        /// <param name="capabilityName">The capability name, pan, tilt or zoom.</param>
        /// <returns>The ptz Capability, or null if the Capability does not exist</returns>
        public Capability GetCapability(string capabilityName)
        {
            // Uses an invariant, case-insensitive comparison and returns the first match, so "Pan"
            // finds a capability named "pan".
            foreach (Capability cap in CapabilityList)
            {
                if (cap.Name.Equals(capabilityName, StringComparison.InvariantCultureIgnoreCase))
                    return cap;
            }
            return null;
        }
        /// <summary>
        /// Is CenterOnPositionInView functionality supported.
        /// </summary>
        public bool IsCenterOnPositionInViewSupported
        {
            get { return _ptzInfo.IsCenterOnPositionInViewSupported; }
        }
        /// <summary>
        /// Is CenterAndZoomToRectangle functionality supported.
        /// </summary>
        public bool IsPtzCenterAndZoomToRectangleSupported
        {
            get { return _ptzInfo.IsPtzCenterAndZoomToRectangleSupported; }
        }
        /// <summary>
        /// Is ptzHome functionality supported.
        /// </summary>
        public bool IsPtzHomeSupported
        {
            get { return _ptzInfo.IsPtzHomeSupported; }
        }
        /// <summary>
        /// Is SetPtzToPositionDiagonal supported.
        /// </summary>
        public bool IsPtzDiagonalSupported
        {
            get { return _ptzInfo.IsPtzDiagonalSupported; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ptzInfo">The ptzInfo to wrap.</param>
        public Ptz(VideoOS.Platform.SDK.Interface.IPtzInfo ptzInfo)
        {
            _ptzInfo = ptzInfo;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cameraNode">The Capabilities xmlElement </param>
        public Ptz(XmlElement cameraNode)
        {
            bool speedSupport = false;
            _ptzInfo = new VideoOS.Platform.SDK.Proxy.Server.PtzInfo();
            List<CapabilityInfo> capabilityList = new List<CapabilityInfo>();
            // Without a ptz child, no PTZ flags or capabilities are set and PtzEnabled stays
            // false.
            if (cameraNode["ptz"] != null)
            {
                // Any ptz child marks home as supported, whatever it contains.
                _ptzInfo.IsPtzHomeSupported = true;
                XmlElement joystickElement = cameraNode["ptz"]["ptzjoystick"];
                // The mere presence of ptzjoystick marks diagonal support, while speedSupport
                // takes its yes/no text.
                if (joystickElement != null)
                {
                    speedSupport = joystickElement.InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase);
                    _ptzInfo.IsPtzDiagonalSupported = true;
                }
                XmlElement rectangleElement = cameraNode["ptz"]["ptzrectangle"];
                if (rectangleElement != null)
                    _ptzInfo.IsPtzCenterAndZoomToRectangleSupported = rectangleElement.InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase);
                XmlElement ptzCenterElement = cameraNode["ptz"]["ptzcenter"];
                if (ptzCenterElement != null)
                    _ptzInfo.IsCenterOnPositionInViewSupported = ptzCenterElement.InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase);

                XmlElement panElement = cameraNode["ptz"]["pan"];
                // Pan is added only when the element exists and its text is neither none nor ipix,
                // ignoring case. For example, "absolute" yields a pan capability with Absolute
                // true.
                if (panElement is object && !panElement.InnerText.Equals("none", StringComparison.InvariantCultureIgnoreCase) && !panElement.InnerText.Equals("ipix", StringComparison.InvariantCultureIgnoreCase))
                {
                    CapabilityInfo panCapabilityInfo = new CapabilityInfo();
                    panCapabilityInfo.Name = "pan";
                    ReadSupportTypes(panCapabilityInfo, panElement.InnerText, speedSupport);
                    capabilityList.Add(panCapabilityInfo);
                }
                XmlElement tiltElement = cameraNode["ptz"]["tilt"];
                // Tilt follows the same rule as pan.
                if (tiltElement is object && !tiltElement.InnerText.Equals("none", StringComparison.InvariantCultureIgnoreCase) && !tiltElement.InnerText.Equals("ipix", StringComparison.InvariantCultureIgnoreCase))
                {
                    CapabilityInfo tiltCapabilityInfo = new CapabilityInfo();
                    tiltCapabilityInfo.Name = "tilt";
                    ReadSupportTypes(tiltCapabilityInfo, tiltElement.InnerText, speedSupport);
                    capabilityList.Add(tiltCapabilityInfo);
                }
                XmlElement zoomElement = cameraNode["ptz"]["zoom"];
                // Zoom follows the same rule as pan and tilt.
                if (zoomElement is object && !zoomElement.InnerText.Equals("none", StringComparison.InvariantCultureIgnoreCase) && !zoomElement.InnerText.Equals("ipix", StringComparison.InvariantCultureIgnoreCase))
                {
                    CapabilityInfo zoomCapabilityInfo = new CapabilityInfo();
                    zoomCapabilityInfo.Name = "zoom";
                    ReadSupportTypes(zoomCapabilityInfo, zoomElement.InnerText, speedSupport);
                    capabilityList.Add(zoomCapabilityInfo);
                }
            }
            // Browsable comes from browsable/streamable reading yes; a missing element leaves it
            // false.
            if (cameraNode["browsable"] != null)
            {
                XmlElement streamableElement = cameraNode["browsable"]["streamable"];
                if (streamableElement != null)
                    _browsable = streamableElement.InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase);
            }
            // PtzEnabled needs at least one pan, tilt or zoom capability, or rectangle or center
            // support. For example, a ptz element holding only ptzjoystick yes sets home and
            // diagonal support but leaves PtzEnabled false.
            if (capabilityList.Count > 0 || _ptzInfo.IsPtzCenterAndZoomToRectangleSupported
                || _ptzInfo.IsCenterOnPositionInViewSupported)
                _ptzInfo.PtzEnabled = true;

            // An array is always assigned here, even an empty one, so a Ptz parsed from XML never
            // has null Capabilities.
            _ptzInfo.Capabilities = capabilityList.ToArray();
        }

        /// <summary>
        /// All six flags are cleared, then at most one is set. The switch is case-sensitive, so
        /// "ABSOLUTE" passes the case-insensitive none/ipix filter above but still leaves every
        /// flag false.
        /// </summary>
        private static void ReadSupportTypes(CapabilityInfo capabilityInfo, string type, bool speedSupport)
        {
            capabilityInfo.Absolute = false;
            capabilityInfo.Relative = false;
            capabilityInfo.Start = false;
            capabilityInfo.Stop = false;
            capabilityInfo.Speed = false;
            capabilityInfo.Automatic = false;

            switch (type)
            {
                case "absolute":
                    capabilityInfo.Absolute = true;
                    break;
                case "relative":
                    capabilityInfo.Relative = true;
                    break;
                default:
                    break;
            }

        }
    }
}
