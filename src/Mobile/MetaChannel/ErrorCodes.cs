namespace VideoOS.Platform.Mobile.MetaChannel
{
    /// <summary>
    /// The error code of a command, sent as its decimal number.
    /// </summary>
    public enum ErrorCodes
    {
        /// <summary>No error.</summary>
        Ok = 0,
        /// <summary>A parameter of the command is missing or wrong.</summary>
        WrongInputParameter = 1,
        /// <summary>An error that has no code of its own.</summary>
        Unknown = int.MaxValue
    }
}
