namespace VideoOS.Platform.SDK.Interface
{
    using System;

    /// <summary>
    /// The configuration of a management server as returned by GetConfiguration.
    /// </summary>
    public interface IConfigurationInfo
    {
        IAlertTypeGroupInfo[] AlertTypeGroups { get; set; }

        IAlertTypeInfo[] AlertTypes { get; set; }

        IApplicationSecurityInfo ApplicationAccess { get; set; }

        IBookmarkSettingInfo BookmarkSettings { get; set; }

        ICameraGroupInfo[] CameraGroups { get; set; }

        IDeviceMappingInfo[] DeviceMappings { get; set; }

        IEventTypeGroupInfo[] EventTypeGroups { get; set; }

        IEventTypeInfo[] EventTypes { get; set; }

        IInputGroupInfo[] InputGroups { get; set; }

        ILicenseInfo[] Licenses { get; set; }

        IMatrixMonitorInfo[] MatrixMonitors { get; set; }

        IMetadataDeviceGroupInfo[] MetadataDeviceGroups { get; set; }

        IMicrophoneGroupInfo[] MicrophoneGroups { get; set; }

        IOutputGroupInfo[] OutputGroups { get; set; }

        IRecorderInfo[] Recorders { get; set; }

        IRetentionSettingInfo RetentionSettings { get; set; }

        IServerOption[] ServerOptions { get; set; }

        ISpeakerGroupInfo[] SpeakerGroups { get; set; }

        ISystemEventTypeInfo[] SystemEventTypes { get; set; }

        int FailoverCheckInterval { get; set; }

        string ServerName { get; set; }
    }

    /// <summary>
    /// Common part of the device and event type groups; each group may hold subgroups of its own kind.
    /// </summary>
    public interface IGroupInfo
    {
        Guid GroupId { get; set; }

        string Name { get; set; }
    }

    /// <summary>
    /// A group of alert types.
    /// </summary>
    public interface IAlertTypeGroupInfo : IGroupInfo
    {
        IAlertTypeGroupInfo[] AlertTypeGroups { get; set; }

        Guid[] AlertTypes { get; set; }
    }

    /// <summary>
    /// An alert type.
    /// </summary>
    public interface IAlertTypeInfo
    {
        Guid AlertTypeId { get; set; }

        string Name { get; set; }
    }

    /// <summary>
    /// A group of cameras, holding the camera ids.
    /// </summary>
    public interface ICameraGroupInfo : IGroupInfo
    {
        ICameraGroupInfo[] CameraGroups { get; set; }

        Guid[] Cameras { get; set; }
    }

    /// <summary>
    /// A group of event types.
    /// </summary>
    public interface IEventTypeGroupInfo : IGroupInfo
    {
        IEventTypeGroupInfo[] EventTypeGroups { get; set; }

        Guid[] EventTypes { get; set; }
    }

    /// <summary>
    /// An event type.
    /// </summary>
    public interface IEventTypeInfo
    {
        Guid EventTypeId { get; set; }

        string Name { get; set; }
    }

    /// <summary>
    /// A group of inputs.
    /// </summary>
    public interface IInputGroupInfo : IGroupInfo
    {
        IInputGroupInfo[] InputGroups { get; set; }

        Guid[] Inputs { get; set; }
    }

    /// <summary>
    /// A group of metadata devices.
    /// </summary>
    public interface IMetadataDeviceGroupInfo : IGroupInfo
    {
        IMetadataDeviceGroupInfo[] MetadataDeviceGroups { get; set; }

        Guid[] MetadataDevices { get; set; }
    }

    /// <summary>
    /// A group of microphones.
    /// </summary>
    public interface IMicrophoneGroupInfo : IGroupInfo
    {
        IMicrophoneGroupInfo[] MicrophoneGroups { get; set; }

        Guid[] Microphones { get; set; }
    }

    /// <summary>
    /// A group of outputs.
    /// </summary>
    public interface IOutputGroupInfo : IGroupInfo
    {
        IOutputGroupInfo[] OutputGroups { get; set; }

        Guid[] Outputs { get; set; }
    }

    /// <summary>
    /// A group of speakers.
    /// </summary>
    public interface ISpeakerGroupInfo : IGroupInfo
    {
        ISpeakerGroupInfo[] SpeakerGroups { get; set; }

        Guid[] Speakers { get; set; }
    }

    /// <summary>
    /// An event type defined by the system, with its source.
    /// </summary>
    public interface ISystemEventTypeInfo
    {
        EventSource EventSource { get; set; }

        Guid EventTypeId { get; set; }

        string Name { get; set; }
    }

    /// <summary>
    /// The user's rights on the client applications.
    /// </summary>
    public interface IApplicationSecurityInfo
    {
        ISmartClientSecurityInfo SmartClientSecurity { get; set; }
    }

    /// <summary>
    /// Server wide bookmark settings.
    /// </summary>
    public interface IBookmarkSettingInfo
    {
    }

    /// <summary>
    /// The retention options that the server offers.
    /// </summary>
    public interface IRetentionSettingInfo
    {
        IRetentionOption[] RetentionOptions { get; set; }
    }

    /// <summary>
    /// A pair of related devices.
    /// </summary>
    public interface IDeviceMappingInfo
    {
        Guid DeviceA { get; set; }

        Guid DeviceB { get; set; }
    }

    /// <summary>
    /// A license held by the server.
    /// </summary>
    public interface ILicenseInfo
    {
    }

    /// <summary>
    /// A matrix monitor.
    /// </summary>
    public interface IMatrixMonitorInfo
    {
        string DisplayName { get; set; }

        Guid MatrixMonitorId { get; set; }
    }

    /// <summary>
    /// One key/value option of the server; see ServerOptionUtility.IsValid.
    /// </summary>
    public interface IServerOption
    {
        string Key { get; set; }

        string Value { get; set; }
    }
}
