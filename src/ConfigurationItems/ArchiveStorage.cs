using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Provides access to ArchiveStorage and the support methods
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ArchiveStorage : IConfigurationItem
    {
        /// <summary>
        /// Create the ArchiveStorage configuration object.
        /// </summary>
        /// <param name="serverId">Identifies the server where the configuration resides</param>
        /// <param name="archiveStorage">The object retrieved from configuration server</param>
        public ArchiveStorage(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem archiveStorage) : base( serverId, archiveStorage)
        {
        }

        /// <summary>
        /// Create the ArchiveStorage configuration object.
        /// </summary>
        /// <param name="serverId">Identify the server where the configuration resides</param>
        /// <param name="path">Relative path to this item type</param>
        public ArchiveStorage(ServerId serverId, string path) : base( serverId, path)
        {
        }

        /// <summary>
        /// Create the ArchiveStorage configuration object.
        /// </summary>
        /// <param name="fqid">Complete identifier for the object including serverId, itemType and relative path.</param>
        public ArchiveStorage(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// All ArchiveScheduleChildItems
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<ArchiveScheduleChildItem> ArchiveScheduleChildItems
        {
            get
            {
                // Only children of type ArchiveSchedule are kept, and each gets this storage's
                // wrapper as its parent. A new list is built on every read.
                var items = this.Wrapper.Children();
                List<ArchiveScheduleChildItem> list = new List<ArchiveScheduleChildItem>();
                foreach (var item in items)
                {
                    if (item.ItemType == "ArchiveSchedule")
                        list.Add(new ArchiveScheduleChildItem(ServerId, item, this.Wrapper));
                }
                return list;
            }
        }

        /// <summary>
        /// The Id
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                return Wrapper.GetPropertyValue("Id");
            }
        }
        /// <summary>
        /// The CreatedDate
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate
        {
            get
            {
                string p = Wrapper.GetPropertyValue("CreatedDate");
                DateTime t;
                // Parsed with the current culture, and MinValue is returned when the value is
                // absent or unreadable.
                if (DateTime.TryParse(p, out t))
                    return t;
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// The LastModified
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                string p = Wrapper.GetPropertyValue("LastModified");
                DateTime t;
                if (DateTime.TryParse(p, out t))
                    return t;
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// The DiskPath
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DiskPath
        {
            get
            {
                // Read-only here. The disk path can only be changed through MoveArchiveStorage.
                return Wrapper.GetPropertyValue("DiskPath");
            }
        }
        /// <summary>
        /// The RetainMinutes
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int RetainMinutes
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("RetainMinutes");
                int i = 0;
                // Returns 0 when the value is missing or not numeric, so 0 cannot be told apart
                // from a read failure.
                if (int.TryParse(p, out i))
                    return i;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("RetainMinutes", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The MaxSize
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int MaxSize
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("MaxSize");
                int i = 0;
                if (int.TryParse(p, out i))
                    return i;
                return 0;
            }
            set
            {
                // The size is sent as an invariant-culture integer string, so values must fit in
                // an int.
                Wrapper.SetPropertyValue("MaxSize", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The FramerateReductionEnabled
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool FramerateReductionEnabled
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("FramerateReductionEnabled");
                bool i = false;
                // Only "True" or "False" in any letter case will parse, and anything else reads as
                // false. There is no setter, so this is changed through
                // SetFramerateReductionArchiveStorage.
                if (bool.TryParse(p, out i))
                    return i;
                return false;
            }
        }
        /// <summary>
        /// The TargetFramerate
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double TargetFramerate
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("TargetFramerate");
                double i = 0.0d;
                if (Double.TryParse(p, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out i))
                    return i;
                return 0.0d;
            }
            set
            {
                Wrapper.SetPropertyValue("TargetFramerate", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Method to read archive storage information.
        /// </summary>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ReadArchiveStorageInformation()
        {
            try
            {
                // The first call prepares the method wrapper and the second one runs it. This
                // method needs no parameters in between.
                var wrapper = Wrapper.ExecuteMethod("ReadArchiveStorageInformation");
                wrapper = wrapper.ExecuteMethod("ReadArchiveStorageInformation");
                var newTask = new ServerTask(wrapper);
                return newTask;
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "ArchiveStorage", "Unable to call method 'ReadArchiveStorageInformation':" + e.Message);
            }
            return null;
        }
        /// <summary>
        /// Method to set enable framerate reduction storage information.
        /// </summary>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask SetFramerateReductionArchiveStorage()
        {
            try
            {
                // Only the prepared method wrapper is wrapped here and it is not executed, unlike
                // the other methods in this class that make a second ExecuteMethod call.
                var wrapper = Wrapper.ExecuteMethod("SetFramerateReductionArchiveStorage");
                var newTask = new ServerTask(wrapper);
                
                return newTask;
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "ArchiveStorage", "Unable to call method 'SetFramerateReductionArchiveStorage':" + e.Message);
            }
            return null;
        }
        /// <summary>
        /// Method to move archive storage.
        /// </summary>
        /// <param name="diskPath">Mandatory parameter DiskPath: Absolute path to disk folder. Must already exist and be empty.</param>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask MoveArchiveStorage(string diskPath)
        {
            try
            {
                // The disk path is set on the prepared wrapper before the second call, which
                // starts the move on the server.
                var wrapper = Wrapper.ExecuteMethod("MoveArchiveStorage");
                wrapper.SetProperty("DiskPath", diskPath);
                var newTask = new ServerTask(wrapper.ExecuteMethod("MoveArchiveStorage"));
                
                return newTask;
            }
            catch (ArgumentException e)
            {
                // Only ArgumentException is logged here, and the method then returns null.
                EnvironmentManager.Instance.Log(false, "ArchiveStorage", "Unable to call method 'MoveArchiveStorage':" + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Method to create a task to move archive storage.
        /// </summary>
        /// <returns>A <see cref="MoveArchiveStorageServerTask"/> that contains the properties that has to be set, after the properties has been set the Execute method is called on that object.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public MoveArchiveStorageServerTask MoveArchiveStorage()
        {
            try
            {
                // The task comes back unexecuted, so DiskPath must be set and Execute called on
                // it.
                var wrapper = Wrapper.ExecuteMethod("MoveArchiveStorage");
                var newTask = new MoveArchiveStorageServerTask(wrapper);
                return newTask;
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "ArchiveStorage", "Unable to call method 'MoveArchiveStorage':" + e.Message);
            }
            return null;
        }
    }
}
