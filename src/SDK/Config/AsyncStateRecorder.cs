using VideoOS.Platform.SDK.Proxy.RecorderServices;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Carries the recorder service and the caller's state through an asynchronous recorder call.
    /// </summary>
    internal class AsyncStateRecorder
    {
        internal AsyncStateRecorder(RecorderCommandService recorderApi, object asyncStateCaller)
        {
            RecorderApi = recorderApi;
            AsyncStateCaller = asyncStateCaller;
        }

        /// <summary>The recorder service the call was made on.</summary>
        internal RecorderCommandService RecorderApi { get; private set; }

        /// <summary>The state given by the caller.</summary>
        internal object AsyncStateCaller { get; private set; }
    }
}
