namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// The state of a task on the server, as given by its "State" property.
    /// </summary>
    public enum StateEnum
    {
        /// <summary>The task has not started.</summary>
        Idle,
        /// <summary>The task is running.</summary>
        InProgress,
        /// <summary>The task has finished without error.</summary>
        Success,
        /// <summary>The task has finished with an error; see ErrorCode and ErrorText.</summary>
        Error
    }
}
