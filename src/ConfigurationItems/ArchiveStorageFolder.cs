using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Archive storages container
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ArchiveStorageFolder : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveStorageFolder"/> class.
        /// </summary>
        /// <param name="serverId">The serverId for the connection.</param>
        /// <param name="archiveStorageFolder">The configuration item corresponding to this item type.</param>
        public ArchiveStorageFolder(ServerId serverId, ConfigurationItem archiveStorageFolder)
            : base(serverId, archiveStorageFolder)
        {
        }

        /// <summary>
        /// Try to instantiate this class from a configuration item with this path.
        /// </summary>
        /// <param name="serverId">The serverId for the connection.</param>
        /// <param name="path">The path corresponding to this item type.
        /// The path must be the full path of the item.</param>
        public ArchiveStorageFolder(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        /// <summary>
        /// Try to instantiate this class from a configuration item with only FQID
        /// </summary>
        /// <param name="fqid">The fqid corresponding to this item type.</param>
        public ArchiveStorageFolder(FQID fqid): base(fqid)
        {}

        /// <summary>
        /// Gets the archive storages.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<ArchiveStorage> ArchiveStorages
        {
            get
            {
                // Each read queries the children again and builds a new list. Adding to or
                // removing from the returned collection does not change the server.
                ConfigurationItem[] conf = Wrapper.Children();
                List<ArchiveStorage> ret = new List<ArchiveStorage>();
                foreach (ConfigurationItem item in conf)
                {
                    // Only children of type ArchiveStorage are kept; other child types are
                    // skipped. No children gives an empty list.
                    if (item.ItemType == "ArchiveStorage")
                    {
                        ret.Add(new ArchiveStorage(ServerId, item));
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Execute AddArchiveStorage method.
        /// Adds a extra archive storage or update an existing
        /// Note: The method is changed in 9.0. In stead use the new AddArchiveStorage() signature and fill the properties
        /// </summary>
        /// <param name="name">The name of the archive storage to be added</param>
        /// <param name="description">Description of archive storage</param>
        /// <param name="diskPath">Path to location for video recordings. Note that only valid paths are added!</param>
        /// <param name="maxSize">Maximum size in MB for this path</param>
        /// <param name="retainMinutes">Retensition time by video footage in minutes</param>
        /// <param name="targetFramerate">Target framerate</param>
        /// <returns>A server task</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddArchiveStorage(string name, string description, string diskPath, double targetFramerate, int retainMinutes, int maxSize)
        {
            try
            {
                // The first ExecuteMethod call returns a wrapper whose properties are filled in
                // below. The second call on that wrapper runs the method.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodWrapper = Wrapper.ExecuteMethod("AddArchiveStorage");

                methodWrapper.SetProperty("Name", name);
                methodWrapper.SetProperty("Description", description);
                methodWrapper.SetProperty("DiskPath", diskPath);
                // Numbers are written in invariant culture, so 12.5 is sent as "12.5" and never as
                // "12,5".
                methodWrapper.SetProperty("TargetFramerate", targetFramerate.ToString(CultureInfo.InvariantCulture));
                methodWrapper.SetProperty("RetainMinutes", retainMinutes.ToString(CultureInfo.InvariantCulture));
                methodWrapper.SetProperty("MaxSize", maxSize.ToString(CultureInfo.InvariantCulture));


                return new ServerTask(methodWrapper.ExecuteMethod("AddArchiveStorage"));
            }
            catch (ArgumentException ae)
            {
                // Only an ArgumentException is caught and logged; the method then returns null.
                // Any other exception reaches the caller.
                EnvironmentManager.Instance.Log(false, "ArchiveStorageFolder", "Unable to call method 'AddArchiveStorage':" + ae.Message);
            }
            return null;
        }

        /// <summary>
        /// Execute AddArchiveStorage method.
        /// Adds an extra archive storage or update an existing.
        /// Requires properties (used if you create a new archive storage): Name, Description, DiskPath, TargetFrameRate, RetainMinutes, and MaxSize.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddArchiveStorageServerTask AddArchiveStorage()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodWrapper = Wrapper.ExecuteMethod("AddArchiveStorage");

                // The method is not run here. The returned task wrapper holds the method wrapper,
                // and the caller sets its properties.
                return new AddArchiveStorageServerTask(methodWrapper);
            }
            catch (ArgumentException ae)
            {
                EnvironmentManager.Instance.Log(false, "ArchiveStorageFolder", "Unable to call method 'AddArchiveStorage':" + ae.Message);
            }
            return null;
        }

        /// <summary>
        /// Execute RemoveArchiveStorage method.
        /// Removes an archive storage
        /// </summary>
        /// <returns>A server task</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RemoveArchiveStorage(string itemSelection)
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodWrapper = Wrapper.ExecuteMethod("RemoveArchiveStorage");

                // itemSelection is passed through as given, with no check here.
                methodWrapper.SetProperty("ItemSelection", itemSelection);

                return new ServerTask(methodWrapper.ExecuteMethod("RemoveArchiveStorage"));
            }
            catch (ArgumentException ae)
            {
                EnvironmentManager.Instance.Log(false, "ArchiveStorageFolder", "Unable to call method 'RemoveArchiveStorage':" + ae.Message);
            }
            return null;
        }

        /// <summary>
        /// Execute RemoveArchiveStorage method.
        /// Removes an archive storage. Requires ItemSelection property to be set.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveArchiveStorageServerTask RemoveArchiveStorage()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodWrapper = Wrapper.ExecuteMethod("RemoveArchiveStorage");

                // As with AddArchiveStorage(), ItemSelection is set on the returned task before it
                // runs.
                return new RemoveArchiveStorageServerTask(methodWrapper);
            }
            catch (ArgumentException ae)
            {
                EnvironmentManager.Instance.Log(false, "ArchiveStorageFolder", "Unable to call method 'RemoveArchiveStorage':" + ae.Message);
            }
            return null;
        }
    }
}
