namespace VideoOS.Platform.SDK.Interface
{
    /// <summary>
    /// Kind of media device that a bookmark search is limited to.
    /// </summary>
    public enum IMediaDeviceType
    {
        Camera,
        Microphone,
        Speaker,
    }

    /// <summary>
    /// Outcome of a marked data operation, per device or for the whole call.
    /// </summary>
    public enum IResultStatus
    {
        Undefined,
        Success,
        PartlySuccess,
        Failed,
        MarkedDataNotFound,
        FeatureNotLicensed,
        RecorderNotFound,
        ManagementServerUnavailable,
        Unauthorized,
    }

    /// <summary>
    /// Unit of a retention option; UserDefined and Indefinite take no units.
    /// </summary>
    public enum RetentionOptionType
    {
        Unused,
        Days,
        Weeks,
        Months,
        Years,
        UserDefined,
        Indefinite,
    }

    /// <summary>
    /// Origin of a system event type.
    /// </summary>
    public enum EventSource
    {
        Undefined,
        Device,
        External,
        Hardware,
        Recorder,
        Server,
        System,
        Timer,
    }

    /// <summary>
    /// Result of storing custom setting data; ModifiedError means another client changed the data first.
    /// </summary>
    public enum SetCustomSettingResultType
    {
        Success,
        ModifiedError,
        UnspecifiedError,
    }

    /// <summary>
    /// Result of storing view group data.
    /// </summary>
    public enum SetViewGroupDataResultType
    {
        Success,
        ModifiedError,
        UnspecifiedError,
    }

    public enum ViewGroupType
    {
        Normal,
    }

    /// <summary>
    /// Field that a marked data search is sorted by.
    /// </summary>
    public enum SortOrderOption
    {
        Header,
        Description,
        StartTime,
        TagTime,
        EndTime,
        CreateTime,
        RetentionExpireTime,
        UserName,
        Size,
    }

    /// <summary>
    /// Action that a dual authorization is asked for.
    /// </summary>
    public enum AuthorizationActionType
    {
        None,
        LogOn,
    }
}
