namespace VideoOS.Platform.Mobile.MetaChannel
{
    /// <summary>
    /// Generate command number.
    /// </summary>
    public static class CommandNumberHelper
    {
        /// <summary>
        /// Shared by all commands in the process and starts at zero.
        /// </summary>
        private static uint _currCommandNumber;

        /// <summary>
        /// Return next command number.
        /// </summary>
        /// <returns></returns>
        public static uint CommandNumber
        {
            // Post-increment: the first caller gets 0. Not atomic, so concurrent callers can
            // receive the same number; at uint.MaxValue it wraps to 0 unchecked.
            get { return _currCommandNumber++; }
        }
    }
}
