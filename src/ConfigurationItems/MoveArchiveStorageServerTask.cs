using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Method to move archive storage.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MoveArchiveStorageServerTask : ServerTask
    {
        internal MoveArchiveStorageServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// The task to Execute. If created with <see cref="ConfigurationItem.NewTask"/> the properties must be set first.
        /// </summary>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        public ServerTask Execute()
        {
            // Starts the move using the DiskPath set on this task. The folder has to exist and be
            // empty by the time this runs.
            return new ServerTask(Wrapper.ExecuteMethod("MoveArchiveStorage"));
        }

        /// <summary>
        /// Absolute path to disk folder. Must already exist and be empty.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DiskPath
        { 
            get
            {
                return Wrapper.GetPropertyValue("DiskPath");
            }
            set
            {
                Wrapper.SetPropertyValue("DiskPath", value);
                // Without this flag the new path would not count as a change to send with the
                // task.
                Wrapper.IsDirty = true;
            }
        }
    }
}
