namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Called when an asynchronous data request completes.
    /// </summary>
    /// <param name="result">The result of the request</param>
    /// <param name="asyncState">The state given by the caller of the request</param>
    public delegate void AsyncCallbackHandler(object result, object asyncState);
}
