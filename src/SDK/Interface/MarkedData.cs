namespace VideoOS.Platform.SDK.Interface
{
    using System;

    /// <summary>
    /// A span of time in microseconds.
    /// </summary>
    public interface ITimeDuration
    {
        long MicroSeconds { get; set; }
    }

    /// <summary>
    /// A bookmark on a device.
    /// </summary>
    public interface IBookmark
    {
        string Description { get; set; }

        Guid DeviceId { get; set; }

        string Header { get; set; }

        Guid Id { get; set; }

        string Reference { get; set; }

        DateTime TimeBegin { get; set; }

        DateTime TimeEnd { get; set; }

        DateTime TimeTrigged { get; set; }

        string User { get; set; }
    }

    /// <summary>
    /// A new bookmark reference and the time it was made.
    /// </summary>
    public interface IBookmarkReference
    {
        string Reference { get; set; }

        DateTime Time { get; set; }
    }

    /// <summary>
    /// Marked data with its retention.
    /// </summary>
    public interface IMarkedData
    {
        IRetentionOption RetentionOption { get; set; }
    }

    /// <summary>
    /// A new marked data reference.
    /// </summary>
    public interface IMarkedDataReference
    {
    }

    /// <summary>
    /// Outcome of a marked data call, with the devices that failed.
    /// </summary>
    public interface IMarkedDataResult
    {
        IFaultDevice[] FaultDevices { get; set; }

        IMarkedData MarkedData { get; set; }

        IResultStatus Status { get; set; }
    }

    /// <summary>
    /// A device that a marked data call failed on.
    /// </summary>
    public interface IFaultDevice
    {
    }

    /// <summary>
    /// How long marked data is kept.
    /// </summary>
    public interface IRetentionOption
    {
        RetentionOptionType RetentionOptionType { get; set; }

        int RetentionUnits { get; set; }
    }

    /// <summary>
    /// One occurrence of an alert.
    /// </summary>
    public interface IAlertOccurrence
    {
    }
}
