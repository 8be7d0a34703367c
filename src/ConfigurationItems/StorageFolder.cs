using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// The StorageFolder contains Storage
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StorageFolder : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the StorageFolder class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="storageFolder">The internal ConfigurationItem class.</param>
        public StorageFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem storageFolder)
            : base(serverId, storageFolder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the StorageFolder class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="path">The item path to restore the item itself.</param>
        public StorageFolder(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        /// <summary>
        /// Initializes a new instance of the StorageFolder class.
        /// </summary>
        /// <param name="fqid">The internal id that are made by server id and the path.</param>
        public StorageFolder(FQID fqid)
            : base(fqid)
        {
        }
        /// <summary>
        /// Returns a fresh list of only the "Storage" children on each read; editing the list does
        /// not add or remove storages. Use AddStorage and RemoveStorage for that.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<Storage> Storages
        {
            get
            {
                // One server round trip for every access of Storages.
                var children = Wrapper.Children();
                var list = new List<Storage>();
                foreach (var item in children)
                    if (item.ItemType == "Storage")
                        list.Add(new Storage(this.ServerId, item));
                return list;
            }
        }
        #region AddStorage
        /// <summary>
        /// Same as AddStorage() but call ExecuteMethod and then creates the parameters wrapper object and sets the default values and passes it
        /// to the AddStorageServerTask constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ServerTask AddStorage(string name, string description, string diskPath, bool signing, int retainMinutes, int maxSize)
        {
            try
            {
                // The first call returns the parameters for AddStorage; the storage is created
                // only by the second call.
                var wrapper = Wrapper.ExecuteMethod("AddStorage");
        
                wrapper.SetProperty("Name", name);
                wrapper.SetProperty("Description", description);
                wrapper.SetProperty("DiskPath", diskPath);
                // Signing is sent as "True" or "False"; the numbers below use the invariant
                // culture so no locale formatting is added.
                wrapper.SetProperty("Signing", signing.ToString());
                // RetainMinutes is in minutes, for example 10080 for seven days.
                wrapper.SetProperty("RetainMinutes", retainMinutes.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wrapper.SetProperty("MaxSize", maxSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // Runs AddStorage with the parameters set above; the new storage appears under
                // Storages only once the task is done.
                return new ServerTask(wrapper.ExecuteMethod("AddStorage"));
            }
            catch (ArgumentException ex)
            {
                // Nothing is created and null is returned; exceptions other than ArgumentException
                // are not caught.
                EnvironmentManager.Instance.Log(false, "StorageFolder", "Unable to call method 'AddStorage':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Will call ExecuteMethod ony, and passes back an object that can be used to set the parameters and then Execute. Using a method without parameters you could also call ExecuteMethod directly. This version gives you more of a strong type interface to be used for IntelliSense or code analysis.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public AddStorageServerTask AddStorage()
        {
            try
            {
                // Returns the parameter object without running it; the caller sets the fields and
                // calls Execute.
                var wrapper = Wrapper.ExecuteMethod("AddStorage");
        
                return new AddStorageServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "StorageFolder", "Unable to call method 'AddStorage':" + ex.Message);
            }
            return null;
        }
        #endregion
        #region RemoveStorage
        /// <summary>
        /// Same as RemoveStorage() but call ExecuteMethod and then creates the parameters wrapper object and sets the default values and passes it
        /// to the RemoveStorageServerTask constructor.
        /// </summary>
        /// <param name="itemSelection">
        /// To remove several Storages at the same time, in that case this is a list of them
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ServerTask RemoveStorage(string itemSelection)
        {
            try
            {
                // Fetch the parameter wrapper; removal happens only when it is executed.
                var wrapper = Wrapper.ExecuteMethod("RemoveStorage");
        
                // One ItemSelection string can name several storages, so a single call can remove
                // more than one.
                wrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(wrapper.ExecuteMethod("RemoveStorage"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "StorageFolder", "Unable to call method 'RemoveStorage':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Will call ExecuteMethod ony, and passes back an object that can be used to set the parameters and then Execute. Using a method without parameters you could also call ExecuteMethod directly. This version gives you more of a strong type interface to be used for IntelliSense or code analysis.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public RemoveStorageServerTask RemoveStorage()
        {
            try
            {
                var wrapper = Wrapper.ExecuteMethod("RemoveStorage");
        
                return new RemoveStorageServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "StorageFolder", "Unable to call method 'RemoveStorage':" + ex.Message);
            }
            return null;
        }
        #endregion
        }

    /// <summary>
    /// A specialization ServerTask for use with the AddStorage method.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AddStorageServerTask : ServerTask
    {
        /// <summary>
        /// Only valid with a wrapper from ExecuteMethod("AddStorage").
        /// </summary>
        internal AddStorageServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
        :base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the method with the (changed) parameters.
        /// </summary>
        public ServerTask Execute()
        {
            // Each call runs AddStorage again, so calling it twice can create two storages.
            return new ServerTask(Wrapper.ExecuteMethod("AddStorage"));
        }

        #region Properties
        /// <summary>
        /// Get and Set the 'Name' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Name {
            get{return Wrapper.GetPropertyValue("Name");
                 }
            set{
                 Wrapper.SetPropertyValue("Name", value);
                 Wrapper.IsDirty = true;
             }
        }

        /// <summary>
        /// Get and Set the 'Description' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Description {
            get{return Wrapper.GetPropertyValue("Description");
                 }
            set{
                 Wrapper.SetPropertyValue("Description", value);
                 Wrapper.IsDirty = true;
             }
        }

        /// <summary>
        /// Get and Set the 'DiskPath' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DiskPath {
            get{return Wrapper.GetPropertyValue("DiskPath");
                 }
            set{
                 Wrapper.SetPropertyValue("DiskPath", value);
                 Wrapper.IsDirty = true;
             }
        }

        /// <summary>
        /// Get and Set the 'Signing' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool Signing {
            get{
                // Text other than "True" or "False", in any letter case, reads as false.
                string strValue = Wrapper.GetPropertyValue("Signing");
                 bool bValue = false;
                 
                 if (bool.TryParse(strValue, out bValue))
                 return bValue;

                 return false;
            }
            set{
                 Wrapper.SetPropertyValue("Signing", value.ToString());
                 Wrapper.IsDirty = true;
             }
        }

        /// <summary>
        /// Get and Set the 'RetainMinutes' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int RetainMinutes {
            get{
                string strValue = Wrapper.GetPropertyValue("RetainMinutes");
                 int nValue = 0;
                 
                 if (int.TryParse(strValue, out nValue))
                 return nValue;

                 return 0;
            }
            set{
                 // Invariant culture, matching AddStorage(...), so both paths send numbers in the
                 // same format.
                 Wrapper.SetPropertyValue("RetainMinutes", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                 Wrapper.IsDirty = true;
             }
        }

        /// <summary>
        /// Get and Set the 'MaxSize' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int MaxSize {
            get{
                string strValue = Wrapper.GetPropertyValue("MaxSize");
                 int nValue = 0;
                 
                 if (int.TryParse(strValue, out nValue))
                 return nValue;

                 return 0;
            }
            set{
                 // Sent in invariant format; a negative value is passed on unchanged.
                 Wrapper.SetPropertyValue("MaxSize", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                 Wrapper.IsDirty = true;
             }
        }
        #endregion
        }

    /// <summary>
    /// A specialization ServerTask for use with the RemoveStorage method.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveStorageServerTask : ServerTask
    {
        /// <summary>
        /// Only valid with a wrapper from ExecuteMethod("RemoveStorage").
        /// </summary>
        internal RemoveStorageServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
        :base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the method with the (changed) parameters.
        /// </summary>
        public ServerTask Execute()
        {
            return new ServerTask(Wrapper.ExecuteMethod("RemoveStorage"));
        }

        #region Properties
        /// <summary>
        /// Get possible values of the 'ItemSelection' property.
        /// The dictionary key is the property value, the Dictionary value are the UI text.
        /// </summary>
        public Dictionary<string, string> ItemSelectionValues {
            // Keys are the selection values the server accepts for ItemSelection.
            get { return Wrapper.GetEnumValues("ItemSelection"); }
        }

        /// <summary>
        /// Get and Set the 'ItemSelection' property.
        /// To remove several Storages at the same time, in that case this is a list of them
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection {
            get{return Wrapper.GetPropertyValue("ItemSelection");
                 }
            set{
                 Wrapper.SetPropertyValue("ItemSelection", value);
                 Wrapper.IsDirty = true;
             }
        }
        #endregion
        }
}
