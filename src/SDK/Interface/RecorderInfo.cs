namespace VideoOS.Platform.SDK.Interface
{
    using System;

    /// <summary>
    /// A recording server and the devices that it holds.
    /// </summary>
    public interface IRecorderInfo
    {
        ICameraInfo[] Cameras { get; set; }

        IHardwareInfo[] Hardware { get; set; }

        IInputInfo[] Inputs { get; set; }

        IMetadataDeviceInfo[] MetadataDevices { get; set; }

        IMicrophoneInfo[] Microphones { get; set; }

        IOutputInfo[] Outputs { get; set; }

        ISpeakerInfo[] Speakers { get; set; }

        string HostName { get; set; }

        DateTime LastModified { get; set; }

        string Name { get; set; }

        Guid RecorderId { get; set; }

        string WebServerUri { get; set; }

        string XmlEncoding { get; set; }
    }

    /// <summary>
    /// One piece of hardware on a recording server, with the ids of its devices.
    /// </summary>
    public interface IHardwareInfo
    {
        string Description { get; set; }

        Guid[] DeviceIds { get; set; }

        bool Disabled { get; set; }

        Guid HardwareId { get; set; }

        bool Interconnected { get; set; }

        DateTime LastModified { get; set; }

        string Name { get; set; }

        Guid RecorderId { get; set; }

        string Uri { get; set; }
    }

    /// <summary>
    /// Common part of all devices on a recording server.
    /// </summary>
    public interface IDeviceInfo
    {
        double CoverageDepth { get; set; }

        double CoverageDirection { get; set; }

        double CoverageFieldOfView { get; set; }

        Guid DeviceId { get; set; }

        int DeviceIndex { get; set; }

        string GisPoint { get; set; }

        string Name { get; set; }

        string Shortcut { get; set; }

        Guid RecorderId { get; set; }
    }

    /// <summary>
    /// A device delivering media on tracks.
    /// </summary>
    public interface IMediaDeviceInfo : IDeviceInfo
    {
        ITrackInfo[] Tracks { get; set; }
    }

    /// <summary>
    /// A camera with its streams and PTZ and lens settings.
    /// </summary>
    public interface ICameraInfo : IMediaDeviceInfo
    {
        ICameraSecurityInfo CameraSecurity { get; set; }

        IIpixInfo IpixSettings { get; set; }

        IPanoramicLensInfo PanoramicLensSettings { get; set; }

        IPtzInfo PtzSettings { get; set; }

        IStreamInfo[] Streams { get; set; }

        bool EdgeStorageSupported { get; set; }

        double MaxFPS { get; set; }

        bool MulticastEnabled { get; set; }
    }

    /// <summary>
    /// A microphone.
    /// </summary>
    public interface IMicrophoneInfo : IMediaDeviceInfo
    {
        IMicrophoneSecurityInfo MicrophoneSecurity { get; set; }
    }

    /// <summary>
    /// A speaker.
    /// </summary>
    public interface ISpeakerInfo : IMediaDeviceInfo
    {
        ISpeakerSecurityInfo SpeakerSecurity { get; set; }
    }

    /// <summary>
    /// A metadata device and the metadata types it delivers.
    /// </summary>
    public interface IMetadataDeviceInfo : IMediaDeviceInfo
    {
        IMetadataDeviceSecurityInfo MetadataDeviceSecurity { get; set; }

        IMetadataTypeInfo[] MetadataTypes { get; set; }
    }

    /// <summary>
    /// An input device.
    /// </summary>
    public interface IInputInfo : IDeviceInfo
    {
        IInputSecurityInfo InputSecurity { get; set; }
    }

    /// <summary>
    /// An output device.
    /// </summary>
    public interface IOutputInfo : IDeviceInfo
    {
        IOutputSecurityInfo OutputSecurity { get; set; }
    }

    /// <summary>
    /// A stream of a camera.
    /// </summary>
    public interface IStreamInfo
    {
        bool Default { get; set; }

        string Name { get; set; }

        Guid StreamId { get; set; }
    }

    /// <summary>
    /// A track of a media device.
    /// </summary>
    public interface ITrackInfo
    {
    }

    /// <summary>
    /// A type of metadata that a metadata device delivers.
    /// </summary>
    public interface IMetadataTypeInfo
    {
        Guid DisplayId { get; set; }

        string DisplayName { get; set; }

        Guid Id { get; set; }

        string Name { get; set; }

        int ValidTime { get; set; }
    }

    /// <summary>
    /// PTZ settings and capabilities of a camera.
    /// </summary>
    public interface IPtzInfo
    {
        ICapabilityInfo[] Capabilities { get; set; }

        IPresetInfo[] Presets { get; set; }

        bool IsCenterOnPositionInViewSupported { get; set; }

        bool IsPtzCenterAndZoomToRectangleSupported { get; set; }

        bool IsPtzDiagonalSupported { get; set; }

        bool IsPtzHomeSupported { get; set; }

        bool PtzEnabled { get; set; }
    }

    /// <summary>
    /// A PTZ preset.
    /// </summary>
    public interface IPresetInfo
    {
        bool Locked { get; set; }

        IPositionInfo Position { get; set; }

        Guid Id { get; set; }

        string Name { get; set; }
    }

    /// <summary>
    /// A PTZ position.
    /// </summary>
    public interface IPositionInfo
    {
        double Pan { get; set; }

        double Tilt { get; set; }

        double Zoom { get; set; }
    }

    /// <summary>
    /// One PTZ capability and the ways it can be used.
    /// </summary>
    public interface ICapabilityInfo
    {
        bool Absolute { get; set; }

        bool Automatic { get; set; }

        Guid CapabilityId { get; set; }

        string Name { get; set; }

        bool Relative { get; set; }

        bool Speed { get; set; }

        bool Start { get; set; }

        bool Stop { get; set; }
    }

    /// <summary>
    /// Settings of an Ipix lens.
    /// </summary>
    public interface IIpixInfo
    {
        IHemisphereInfo Hemisphere { get; set; }

        IPositionInfo Homeposition { get; set; }

        bool CeilingMounted { get; set; }

        bool IpixEnabled { get; set; }
    }

    /// <summary>
    /// The hemisphere of a fisheye lens in the image.
    /// </summary>
    public interface IHemisphereInfo
    {
        double CenterX { get; set; }

        double CenterY { get; set; }

        double RadiusX { get; set; }

        double RadiusY { get; set; }
    }

    /// <summary>
    /// Settings of a panoramic lens.
    /// </summary>
    public interface IPanoramicLensInfo
    {
        IImmerVisionInfo ImmerVision { get; set; }

        string CameraMount { get; set; }

        bool PanoramicLensEnabled { get; set; }

        string PanoramicLensType { get; set; }
    }

    /// <summary>
    /// Lens profile of an ImmerVision lens.
    /// </summary>
    public interface IImmerVisionInfo
    {
        string LensProfileData { get; set; }

        string LensProfileName { get; set; }

        string LensProfileRpl { get; set; }
    }

    /// <summary>
    /// The user's rights on one device; DeviceSecurity reads them.
    /// </summary>
    public interface IDeviceSecurityInfo
    {
        bool Browse { get; set; }

        bool Live { get; set; }

        bool BookmarkAdd { get; set; }

        bool BookmarkDelete { get; set; }

        bool BookmarkEdit { get; set; }

        bool BookmarkView { get; set; }

        bool ExportDatabase { get; set; }

        bool GetSequences { get; set; }

        bool RetentionCreate { get; set; }

        bool RetentionRemove { get; set; }

        bool RetentionView { get; set; }

        bool RetrieveEdgeRecordings { get; set; }

        bool StartRecording { get; set; }
    }

    /// <summary>
    /// The user's rights on a camera.
    /// </summary>
    public interface ICameraSecurityInfo : IDeviceSecurityInfo
    {
        IPtzSecurityInfo PtzSecurity { get; set; }

        bool ExportAvi { get; set; }

        bool ExportJpeg { get; set; }

        bool SmartSearch { get; set; }
    }

    /// <summary>
    /// The user's PTZ rights on a camera.
    /// </summary>
    public interface IPtzSecurityInfo
    {
        bool ManualControl { get; set; }

        bool PresetControl { get; set; }
    }

    /// <summary>
    /// The user's rights on a microphone.
    /// </summary>
    public interface IMicrophoneSecurityInfo : IDeviceSecurityInfo
    {
    }

    /// <summary>
    /// The user's rights on a speaker.
    /// </summary>
    public interface ISpeakerSecurityInfo : IDeviceSecurityInfo
    {
        bool Speak { get; set; }
    }

    /// <summary>
    /// The user's rights on a metadata device.
    /// </summary>
    public interface IMetadataDeviceSecurityInfo
    {
        bool Browse { get; set; }

        bool ExportDatabase { get; set; }

        bool GetSequences { get; set; }

        bool Live { get; set; }

        bool RetrieveEdgeRecordings { get; set; }
    }

    /// <summary>
    /// The user's rights on an input.
    /// </summary>
    public interface IInputSecurityInfo
    {
    }

    /// <summary>
    /// The user's rights on an output.
    /// </summary>
    public interface IOutputSecurityInfo
    {
        bool Activate { get; set; }
    }

    /// <summary>
    /// A device that is disabled on its recording server.
    /// </summary>
    public interface IDeviceDisabledInfo
    {
        Guid DeviceId { get; set; }

        string DeviceName { get; set; }

        string DeviceType { get; set; }

        Guid RecorderId { get; set; }
    }
}
