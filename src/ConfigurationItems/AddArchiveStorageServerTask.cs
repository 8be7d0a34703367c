#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;
    using VideoOS.Platform.Proxy.ConfigApi;

    /// <summary>
    /// Staged AddArchiveStorage parameters from ArchiveStorageFolder.AddArchiveStorage(); set them with SetProperty, and
    /// the method runs only when Execute runs.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AddArchiveStorageServerTask : ServerTask
    {
        internal AddArchiveStorageServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        public ServerTask Execute()
        {
            return new ServerTask(Wrapper.ExecuteMethod("AddArchiveStorage"));
        }
    }
}
