using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using VideoOS.Platform.SDK.Proxy.RecorderServices;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// The Camera Interface.  Inherits from IDevice, and includes all methods needed to retrieve
    /// information and data from a camera.
    /// </summary>
    public interface ICamera : IDevice
    {
        /// <summary>
        /// System information
        /// </summary>
        ISystemInfo SystemInfo { get; }

        /// <summary>
        /// Identificaition
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Events are added by the driver for each camera, the id is equal to the Id of the Camera.
        /// </summary>
        XpeEventCollection Events { get; }

        /// <summary>
        /// Supported Ptz Driver Function information for camera (indicates function supported for reference in driver)
        /// </summary>
        Ptz PtzSettings { get; }

        /// <summary>
        /// Shortcut for the device. Identical to what the user enters in the Management client. Used for shortcut hints in corresponding clients.
        /// </summary>
        string Shortcut { get; }

        /// <summary>
        /// Physical Hostname / IP address of the Recording Server where the camera is connected.   Used in Compact with set standby and live mode.
        /// </summary>
        string HostName { get; }

        /// <summary>
        /// Bus number on driver/vendor where camare is connected (for example DynaDome on Bosch intregrations) otherwise set to 0
        /// </summary>
        int Channel { get; }

        /// <summary>
        /// The configured microphone for the camera.  Any device is assigned through the Management application.
        /// </summary>
        IMicrophone Microphone { get; set; }

        /// <summary>
        /// The configured (by Management application) microphone for the camera.
        /// </summary>
        Speaker Speaker { get; }

        /// <summary>
        /// Gets the relayted meta data device for this camera
        /// (may be performance consuming, recommended not use in OnUpdateLayout.)
        /// </summary>
        IEnumerable<IMetadataDevice> RelatedMetadataDevices { get; }

        /// <summary>
        /// Output devices
        /// </summary>
        OutputDeviceCollection Outputs { get; }

        /// <summary>
        /// Returns xml stream that describes configuration of the camera. Can be used to retrieve network configuration,
        /// check settings etc. For details on the configuration format, please refer to the camera or encoder manufacturer.
        /// </summary>
        /// <param name="streamId">Identification of the stream</param>   
        XmlDocument ConfigurationXml(Guid streamId);


        /// <summary>
        /// Device presets
        /// </summary>
        PresetCollection Presets { get; }

        /// <summary>
        /// Camera security
        /// </summary>
        CameraSecurity CameraAccess { get; }

        /// <summary>
        /// Returns true if multicast are enabled and camera is capable (if the guid is existing in Configuration.MulticastAddressList.Streamid list). 
        /// </summary>
        bool MulticastEnabled { get; }

        /// <summary>
        /// Is the camera allowed to be browsed by current user for the time of connection.
        /// </summary>
        bool Browsable { get; }

        /// <summary>
        /// If the camera should be set up as hemispheric / IPIX. This requires a special codec with image data that can be de-warped properly.
        /// (see also Mobotix and Bosch as example plugins where this is used).
        /// </summary>
        bool IpixEnabled { get; }

        /// <summary>
        /// True if the camera supports edge client side playback (when host is set to standby using the StandbyHostMethos in the Plugin interface).
        /// </summary>
        bool EdgeSupported { get; }

        /// <summary>
        /// Ipix Lens data
        /// </summary>
        PanoramicLens PanoramicLens { get; }

        /// <summary>
        /// Ipix lens data, xml string format. Depricated - use PanoramicLensData instead.
        /// </summary>
        /// <returns>Lens configuration xml</returns>
        string GetIpixData();

        /// <summary>
        /// Get Panoramic lens data
        /// </summary>
        /// <returns>Lens configuration xml</returns>
        string GetPanoramicLensData();

        /// <summary>
        /// Get Panoramic lens data for XPCO (version 2012 R2 and older), used be the Panomorph lens plugin only.
        /// </summary>
        /// <returns></returns>
        string GetPanoramicLensDataForXpco();

        /// <summary>
        /// Get the sequence types that can be retrieved from the recorder.
        /// The maximum time span of seach sequence can be parsed into the listed methods.
        /// </summary>
        /// <returns></returns>
        SequenceType[] GetSequenceTypes();

        /// <summary>
        /// Returns the supported StreamType arrary
        /// </summary>
        StreamType[] GetStreamTypes();

        /// <summary>
        /// Get sequences around specific time.
        /// Time - StartTime when no end time is used.
        /// Use the timeBefore and maxCountBefore and AroundTime to set filter value for Time
        /// Use the timeAfter and maxCountAfter to set filter value for endTime
        /// If no Time filter values are set, the cameras end time is not limited - MaxValue will be used for endTime
        /// The result will contain sequnces in both direction from the time filter alignt with the filter values.
        /// </summary>
        /// <param name="Time">Seach Time (mid point) dependend on filters set as well </param>
        /// <param name="minutesBefore">Period in min before Time</param>
        /// <param name="maxCountBefore">Max count of sequences before time </param>
        /// <param name="minutesAfter">Period in min after Time</param>
        /// <param name="maxCountAfter">Max count of sequences after time </param>
        /// <param name="seqType">Sequence Guid type</param>
        /// <returns>SequenceResult class containing array of sequecences found </returns>
        SequenceCollection GetSequenceAtTimeMinutes(DateTime Time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType);

        /// <summary>
        /// Move to PTZ preset
        /// </summary>
        /// <param name="presetName"></param>
        void MoveToPreset(string presetName);

        /// <summary>
        /// Move PTZ camera using relative command
        /// </summary>
        /// <param name="moveRelative"></param>
        void PtzMoveRelative(PtzMoveRelativeTypes moveRelative);

        /// <summary>
        /// Move PTZ camera using relative command at a given speed and step
        /// </summary>
        /// <param name="moveRelative"></param>
        /// <param name="speed"></param>
        /// <param name="step"></param>
        void PtzMoveRelative(PtzMoveRelativeTypes moveRelative, double speed, double step);

        /// <summary>
        /// Move PTZ camera to absolute position at FOV
        /// </summary>
        /// <param name="pan">Between 0 and 1</param>
        /// <param name="tilt">Between 0 and 1</param>
        /// <param name="zoom">Between 0 and 1</param>
        void PtzMoveAbsolute(double pan, double tilt, double zoom);

        /// <summary>
        /// Move PTZ camera to absolute position at FOV.
        /// </summary>
        /// <param name="ptzArgs">All values should be between 0 and 1</param>
        void PtzMoveAbsolute(PTZArgs ptzArgs);

        /// <summary>
        /// Get PTZ camera current absolute position at FOV
        /// </summary>
        PTZArgs PtzGetAbsolutePosition();

        /// <summary>
        /// Move PTZ camera to home position
        /// </summary>
        void PtzMoveHome();

        /// <summary>
        /// Start move PTZ camera
        /// </summary>
        /// <param name="ptzArgs">Direction to move in</param>
        void PtzMoveStart(PTZArgs ptzArgs);

        /// <summary>
        /// Turn PTZ auxiliary on
        /// </summary>
        /// <param name="auxNumber">Aux index - 1 based</param>
        void PtzAuxOn(int auxNumber);

        /// <summary>
        /// Turn PTZ auxiliary off
        /// </summary>
        /// <param name="auxNumber">Aux index - 1 based</param>
        void PtzAuxOff(int auxNumber);

        /// <summary>
        /// Stop PTZ camera movement
        /// </summary>
        void PtzMoveStop();

        /// <summary>
        /// Center the camera in the center of the rectangle
        /// </summary>
        /// <param name="refWidth">Width of what centerX and centerY are related</param>
        /// <param name="refHeight">Height of what centerX and centerY are related</param>
        /// <param name="centerX">X coordinate</param>
        /// <param name="centerY">Y coordinate</param>
        /// <param name="zoom">zoom factor</param>
        void PtzCenter(double refWidth, double refHeight, double centerX, double centerY, double zoom);

        /// <summary>
        /// Center the camera in the center of the rectangle
        /// </summary>
        /// <param name="refWidth">Width of what centerX and centerY are related</param>
        /// <param name="refHeight">Height of what centerX and centerY are related</param>
        /// <param name="left">Left side of the rectangle</param>
        /// <param name="top">Top of the rectangle</param>
        /// <param name="bottom">Bottom of the rectangle</param>
        /// <param name="right">Right side of the rectangle</param>
        void PtzRectangle(double refWidth, double refHeight, double left, double top, double bottom, double right);
    }
}
