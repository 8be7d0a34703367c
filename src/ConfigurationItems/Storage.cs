using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Wrapper for one recording storage. Only RetainMinutes, MaxSize and Signing can be set; the
    /// setters only mark the item dirty and do not save it.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class Storage : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the Storage class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="storage">The internal ConfigurationItem class.</param>
        public Storage(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem storage)
            : base(serverId, storage)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Storage class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="path">The item path to restore the item itself.</param>
        public Storage(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Storage class.
        /// </summary>
        /// <param name="fqid">The internal id that are made by server id and the path.</param>
        public Storage(FQID fqid)
            : base(fqid)
        {
        }

        /// <summary>
        /// Returns the first child of type "ArchiveStorageFolder", or null when there is none. The
        /// server is asked for the children on every access.
        /// </summary>
        public ArchiveStorageFolder ArchiveStorageFolder
        {
            get
            {
                // Each get makes a fresh Children() round trip and a new ArchiveStorageFolder
                // object, so two reads never return the same instance.
                var children = Wrapper.Children();
                foreach (var item in children)
                    if (item.ItemType == "ArchiveStorageFolder")
                        return new ArchiveStorageFolder(this.ServerId, item);
                return null;
            }
        }

        #region Properties
        /// <summary>
        /// Get the 'Id' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id {
            get
            {return Wrapper.GetPropertyValue("Id");
                 }
        }

        /// <summary>
        /// Get the 'DiskPath' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DiskPath {
            get
            {return Wrapper.GetPropertyValue("DiskPath");
                 }
        }

        /// <summary>
        /// Get the 'CreatedDate' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate {
            get{
                // Unparsable or missing dates become DateTime.MinValue, so check for MinValue
                // before comparing dates.
                string strValue = Wrapper.GetPropertyValue("CreatedDate");
                 DateTime dt;
                 
                 if (DateTime.TryParse(strValue, out dt))
                 return dt;

                 return DateTime.MinValue;
             }
        }

        /// <summary>
        /// Get the 'LastModified' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified {
            get{
                string strValue = Wrapper.GetPropertyValue("LastModified");
                 DateTime dt;
                 
                 if (DateTime.TryParse(strValue, out dt))
                 return dt;

                 return DateTime.MinValue;
             }
        }

        /// <summary>
        /// Get and Set the 'RetainMinutes' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int RetainMinutes {
            get{
                // Values that do not fit Int32 or are not numeric read as 0, the same as a real
                // zero retention.
                string strValue = Wrapper.GetPropertyValue("RetainMinutes");
                 int nValue = 0;
                 
                 if (int.TryParse(strValue, out nValue))
                 return nValue;

                 return 0;
            }
            set{
                 // Written with the invariant culture so the server receives plain digits, for
                 // example 1440 for one day, whatever the client's locale.
                 Wrapper.SetPropertyValue("RetainMinutes", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                 // Marks the item changed; the new value stays local until the item is saved.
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
                // A non-numeric or missing MaxSize reads as 0.
                string strValue = Wrapper.GetPropertyValue("MaxSize");
                 int nValue = 0;
                 
                 if (int.TryParse(strValue, out nValue))
                 return nValue;

                 return 0;
            }
            set{
                 // Invariant culture keeps the number free of locale-specific formatting when it
                 // is sent.
                 Wrapper.SetPropertyValue("MaxSize", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                 Wrapper.IsDirty = true;
             }
        }

        /// <summary>
        /// Get the 'IsDefault' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool IsDefault {
            get{
                // Read only here; use SetStorageAsDefault to change which storage is the default.
                string strValue = Wrapper.GetPropertyValue("IsDefault");
                 bool bValue = false;
                 
                 // bool.TryParse accepts only "True" or "False" in any letter case; any other text
                 // reads as false.
                 if (bool.TryParse(strValue, out bValue))
                 return bValue;

                 return false;
             }
        }

        /// <summary>
        /// Get and Set the 'Signing' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool Signing {
            get{
                string strValue = Wrapper.GetPropertyValue("Signing");
                 bool bValue = false;
                 
                 if (bool.TryParse(strValue, out bValue))
                 return bValue;

                 return false;
            }
            set{
                 // bool.ToString() gives "True" or "False", which the getter reads back the same
                 // way.
                 Wrapper.SetPropertyValue("Signing", value.ToString());
                 Wrapper.IsDirty = true;
             }
        }

        /// <summary>
        /// Get possible values of the 'EncryptionMethod' property.
        /// The dictionary key is the property value, the Dictionary value are the UI text.
        /// </summary>
        public Dictionary<string, string> EncryptionMethodValues {
            // Keys are the values the server accepts for EncryptionMethod; use one of them with
            // EnableEncryption.
            get { return Wrapper.GetEnumValues("EncryptionMethod"); }
        }

        /// <summary>
        /// Get the 'EncryptionMethod' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EncryptionMethod {
            // Read only on Storage; encryption is changed through EnableEncryption.
            get{return Wrapper.GetPropertyValue("EncryptionMethod");
                 }
        }
        #endregion

        #region GetDevicesUsingStorage
        /// <summary>
        /// Call the GetDevicesUsingStorage method.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ClassCollectionServerTask GetDevicesUsingStorage()
        {
            try
            {
                // First call returns the parameter wrapper; the second, on that wrapper, runs the
                // method because it takes no parameters.
                var wrapper = Wrapper.ExecuteMethod("GetDevicesUsingStorage");
                wrapper = wrapper.ExecuteMethod("GetDevicesUsingStorage");
                // The result is a ClassCollectionServerTask instead of a plain ServerTask, so the
                // caller can read the collection of devices from it.
                return new ClassCollectionServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                // Returns null after logging; only ArgumentException is handled.
                EnvironmentManager.Instance.Log(false, "Storage", "Unable to call method 'GetDevicesUsingStorage':" + ex.Message);
            }
            return null;
        }
        #endregion
        #region ReadStorageInformation
        /// <summary>
        /// Call the ReadStorageInformation method.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ServerTask ReadStorageInformation()
        {
            try
            {
                // Two-step call with no parameters in between: the wrapper is fetched, then
                // executed at once.
                var wrapper = Wrapper.ExecuteMethod("ReadStorageInformation");
                wrapper = wrapper.ExecuteMethod("ReadStorageInformation");
                return new ServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Storage", "Unable to call method 'ReadStorageInformation':" + ex.Message);
            }
            return null;
        }
        #endregion
        #region SetStorageAsDefault
        /// <summary>
        /// Call the SetStorageAsDefault method.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ServerTask SetStorageAsDefault()
        {
            try
            {
                // The default flag changes only on the server, so existing Storage objects may
                // still show the old IsDefault until read again.
                var wrapper = Wrapper.ExecuteMethod("SetStorageAsDefault");
                wrapper = wrapper.ExecuteMethod("SetStorageAsDefault");
                return new ServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Storage", "Unable to call method 'SetStorageAsDefault':" + ex.Message);
            }
            return null;
        }
        #endregion
        #region EnableEncryption
        /// <summary>
        /// Same as EnableEncryption() but call ExecuteMethod and then creates the parameters wrapper object and sets the default values and passes it
        /// to the EnableEncryptionServerTask constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ServerTask EnableEncryption(string password, string encryptionMethod)
        {
            try
            {
                // Get the parameter wrapper first; the password and method must be set on it
                // before it runs.
                var wrapper = Wrapper.ExecuteMethod("EnableEncryption");
        
                // The password is handed over as a plain string property on the parameter wrapper.
                wrapper.SetProperty("Password", password);
                // Should be one of the keys from EncryptionMethodValues.
                wrapper.SetProperty("EncryptionMethod", encryptionMethod);
                // Runs with the parameters set above and returns the task that tracks it.
                return new ServerTask(wrapper.ExecuteMethod("EnableEncryption"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Storage", "Unable to call method 'EnableEncryption':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Will call ExecuteMethod ony, and passes back an object that can be used to set the parameters and then Execute. Using a method without parameters you could also call ExecuteMethod directly. This version gives you more of a strong type interface to be used for IntelliSense or code analysis.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public EnableEncryptionServerTask EnableEncryption()
        {
            try
            {
                // Only prepares the task; nothing is encrypted until Execute is called on the
                // result.
                var wrapper = Wrapper.ExecuteMethod("EnableEncryption");
        
                return new EnableEncryptionServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Storage", "Unable to call method 'EnableEncryption':" + ex.Message);
            }
            return null;
        }
        #endregion
        #region MoveRecordingStorage
        /// <summary>
        /// Same as MoveRecordingStorage() but call ExecuteMethod and then creates the parameters wrapper object and sets the default values and passes it
        /// to the MoveRecordingStorageServerTask constructor.
        /// </summary>
        /// <param name="diskPath">
        /// The full UNC path to the new recording storage disk path
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public ServerTask MoveRecordingStorage(string diskPath)
        {
            try
            {
                // Fetch the parameter wrapper; the move only starts at the second ExecuteMethod.
                var wrapper = Wrapper.ExecuteMethod("MoveRecordingStorage");
        
                // Target path for the recordings; the doc comment expects a full UNC path.
                wrapper.SetProperty("DiskPath", diskPath);
                // Starts the move; the returned ServerTask tracks a job that may take a long time.
                return new ServerTask(wrapper.ExecuteMethod("MoveRecordingStorage"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Storage", "Unable to call method 'MoveRecordingStorage':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Will call ExecuteMethod ony, and passes back an object that can be used to set the parameters and then Execute. Using a method without parameters you could also call ExecuteMethod directly. This version gives you more of a strong type interface to be used for IntelliSense or code analysis.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")] 
        public MoveRecordingStorageServerTask MoveRecordingStorage()
        {
            try
            {
                // The caller must set DiskPath and call Execute; until then nothing is moved.
                var wrapper = Wrapper.ExecuteMethod("MoveRecordingStorage");
        
                return new MoveRecordingStorageServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Storage", "Unable to call method 'MoveRecordingStorage':" + ex.Message);
            }
            return null;
        }
        #endregion
        }

    /// <summary>
    /// A specialization ServerTask for use with the EnableEncryption method.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class EnableEncryptionServerTask : ServerTask
    {
        /// <summary>
        /// Internal because the paramWrapper must come from ExecuteMethod("EnableEncryption"); any
        /// other wrapper would run the wrong method.
        /// </summary>
        internal EnableEncryptionServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
        :base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the method with the (changed) parameters.
        /// </summary>
        public ServerTask Execute()
        {
            // Each call runs the method again and returns a new task, so calling it twice asks the
            // server twice.
            return new ServerTask(Wrapper.ExecuteMethod("EnableEncryption"));
        }

        #region Properties
        /// <summary>
        /// Get and Set the 'Password' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Password {
            get{return Wrapper.GetPropertyValue("Password");
                 }
            set{
                 // The value is kept on the parameter wrapper in plain form until Execute sends
                 // it.
                 Wrapper.SetPropertyValue("Password", value);
                 Wrapper.IsDirty = true;
             }
        }

        /// <summary>
        /// Get possible values of the 'EncryptionMethod' property.
        /// The dictionary key is the property value, the Dictionary value are the UI text.
        /// </summary>
        public Dictionary<string, string> EncryptionMethodValues {
            get { return Wrapper.GetEnumValues("EncryptionMethod"); }
        }

        /// <summary>
        /// Get and Set the 'EncryptionMethod' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EncryptionMethod {
            get{return Wrapper.GetPropertyValue("EncryptionMethod");
                 }
            set{
                 Wrapper.SetPropertyValue("EncryptionMethod", value);
                 Wrapper.IsDirty = true;
             }
        }
        #endregion
        }

    /// <summary>
    /// A specialization ServerTask for use with the MoveRecordingStorage method.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MoveRecordingStorageServerTask : ServerTask
    {
        /// <summary>
        /// Built only from the parameter wrapper returned by ExecuteMethod("MoveRecordingStorage").
        /// </summary>
        internal MoveRecordingStorageServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
        :base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the method with the (changed) parameters.
        /// </summary>
        public ServerTask Execute()
        {
            // Sends the current parameters, including any DiskPath set through the property below.
            return new ServerTask(Wrapper.ExecuteMethod("MoveRecordingStorage"));
        }

        #region Properties
        /// <summary>
        /// Get and Set the 'DiskPath' property.
        /// The full UNC path to the new recording storage disk path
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
        #endregion
        }
}
