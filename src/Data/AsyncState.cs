namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Carries a caller's state and callback through an asynchronous request of a data source.
    /// </summary>
    internal class AsyncState
    {
        /// <summary>The state given by the caller.</summary>
        public object CallerAsyncState { get; set; }

        /// <summary>The caller's callback, called with the converted result.</summary>
        public AsyncCallbackHandler CallerCallbackHandler { get; set; }
    }
}
