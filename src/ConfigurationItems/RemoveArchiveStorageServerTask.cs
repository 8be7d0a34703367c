#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;
    using VideoOS.Platform.Proxy.ConfigApi;

    /// <summary>
    /// Staged RemoveArchiveStorage parameters from ArchiveStorageFolder.RemoveArchiveStorage(); set them with SetProperty, and
    /// the method runs only when Execute runs.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveArchiveStorageServerTask : ServerTask
    {
        internal RemoveArchiveStorageServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        public ServerTask Execute()
        {
            return new ServerTask(Wrapper.ExecuteMethod("RemoveArchiveStorage"));
        }
    }
}
