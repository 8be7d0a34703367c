namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// The type of a SmartClientMessageData, which gives its colour and icon.
    /// </summary>
    public enum SmartClientMessageDataType
    {
        /// <summary>An error.</summary>
        Error,
        /// <summary>A system error.</summary>
        SystemError,
        /// <summary>The system is okay again.</summary>
        SystemOkay,
        /// <summary>Information that lasts a long time.</summary>
        LongLastingInformation,
        /// <summary>Information.</summary>
        Information,
        /// <summary>A confirmation.</summary>
        Confirmation
    }

    /// <summary>
    /// The priority of a SmartClientMessageData: Critical is shown before Normal.
    /// </summary>
    public enum SmartClientMessageDataPriority
    {
        /// <summary>Normal priority.</summary>
        Normal,
        /// <summary>High priority.</summary>
        High,
        /// <summary>Critical priority.</summary>
        Critical
    }

    /// <summary>
    /// Whether a SmartClientMessageData shows the progress of a task.
    /// </summary>
    public enum SmartClientMessageDataTaskState
    {
        /// <summary>No task in progress.</summary>
        Complete,
        /// <summary>The task is in progress: its progress and text are shown.</summary>
        InProgress
    }
}
