/*
 * Represents the root node of the configuration tree. The constructors pass a configuration item,
 * an FQID, or a server id with path "/" to the base class. Each folder property rereads
 * Wrapper.Children(), wraps the first child whose ItemType matches, and returns null if none does.
 * Scalar properties read raw property strings from the wrapper and parse them, falling back to
 * DateTime.MinValue or 0. Server tasks follow one pattern: ExecuteMethod on this item returns a
 * parameter item, its properties are set, and ExecuteMethod on that item runs the task.
 * ClientLogOnSupportedServerTask leaves those last two steps to the caller.
 */
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// This class represents the ManagementServer tree node of the configuration.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ManagementServer : IConfigurationItem
    {
        /// <summary>
        /// Constructor with a ManagementServer configuration information.
        /// </summary>
        /// <param name="serverId">ServerID for the XProtect system.</param>
        /// <param name="managementServer">Management Server configuration information.</param>
        public ManagementServer(ServerId serverId, ConfigurationItem managementServer) : base(serverId, managementServer)
        {
        }

        /// <summary>
        /// Constructor with a Management Server fqid.
        /// </summary>
        /// <param name="fqid">Management Server fqid.</param>
        public ManagementServer(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Constructor with the serverId for an XProtect system.
        /// </summary>
        /// <param name="serverId">ServerID for an XProtect system.</param>
        public ManagementServer(ServerId serverId) : base(serverId, @"/")
        {
        }

        /// <summary>
        /// Each of these three flags runs a full server task round trip on every read; results are
        /// not cached.
        /// </summary>
        internal bool IsSmartClientAllowed => IsClientAllowed("SmartClient");
        internal bool IsWebClientAllowed => IsClientAllowed("WebClient");
        internal bool IsMobileClientAllowed => IsClientAllowed("MobileClient");

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool IsClientAllowed(string clientType)
        {
            // An invalid wrapper counts as allowed, without asking the server.
            if (!Wrapper.IsValid) return true;

            try
            {
                // The first call yields a parameter item. The second call, made on that parameter
                // item after ClientApplicationType is set, executes the check, and the result item
                // holds the boolean answer.
                var paramWrapper = Wrapper.ExecuteMethod("ClientLogOnSupported");
                paramWrapper.SetProperty("ClientApplicationType", clientType);
                var resultWrapper = paramWrapper.ExecuteMethod("ClientLogOnSupported");
                bool logOnAllowed = resultWrapper.GetPropertyValueBool("ClientLogOnAllowed");
                return logOnAllowed;
            }
            catch (ArgumentException)
            {
                // ArgumentException from the wrapper calls leads to allowing the client.
                return true;
            }
            catch (Exception)
            {
                // Any other failure denies the client. Reordering these catch blocks would change
                // which exceptions allow and which deny.
                return false;
            }
        }

        /// <summary>
        /// Read AlarmDefinitionFolder from this ManagementServer instance.
        /// </summary>
        public AlarmDefinitionFolder AlarmDefinitionFolder
        {
            get
            {
                // Children are fetched anew on each read, and each read creates a new folder
                // object. String == is ordinal and case-sensitive, so ItemType must match exactly.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "AlarmDefinitionFolder")
                    {
                        return new AlarmDefinitionFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read AnalyticsEventFolder from this ManagementServer instance.
        /// </summary>
        public AnalyticsEventFolder AnalyticsEventFolder
        {
            get
            {
                // Same lookup as AlarmDefinitionFolder; with no such child the result is null, so
                // callers must check it.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "AnalyticsEventFolder")
                    {
                        return new AnalyticsEventFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read AutoDetectConfigurationFolder from this ManagementServer instance.
        /// </summary>
        public AutoDetectConfigurationFolder AutoDetectConfigurationFolder
        {
            get
            {
                // Only the first child of this ItemType is returned; any later children of the
                // same type are ignored.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "AutoDetectConfigurationFolder")
                    {
                        return new AutoDetectConfigurationFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read BasicUserFolder from this ManagementServer instance.
        /// </summary>
        public BasicUserFolder BasicUserFolder
        {
            get
            {
                // Each property read costs one Children() call, so cache the result when reading
                // it repeatedly.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "BasicUserFolder")
                    {
                        return new BasicUserFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read CameraGroupFolder from this ManagementServer instance.
        /// </summary>
        public CameraGroupFolder CameraGroupFolder
        {
            get
            {
                // Matched on the ItemType "CameraGroupFolder"; the result is null if the server
                // has no such child.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "CameraGroupFolder")
                    {
                        return new CameraGroupFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read GenericEventDataSourceFolder from this ManagementServer instance.
        /// </summary>
        public GenericEventDataSourceFolder GenericEventDataSourceFolder
        {
            get
            {
                // Same first-match scan over a freshly fetched child array.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "GenericEventDataSourceFolder")
                    {
                        return new GenericEventDataSourceFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read GenericEventFolder from this ManagementServer instance.
        /// </summary>
        public GenericEventFolder GenericEventFolder
        {
            get
            {
                // Null when no child has ItemType "GenericEventFolder".
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "GenericEventFolder")
                    {
                        return new GenericEventFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read GisMapLocationFolder from this ManagementServer instance.
        /// </summary>
        public GisMapLocationFolder GisMapLocationFolder
        {
            get
            {
                // Same first-match scan; each read returns a new wrapper object.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "GisMapLocationFolder")
                    {
                        return new GisMapLocationFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read InputEventGroupFolder from this ManagementServer instance.
        /// </summary>
        public InputEventGroupFolder InputEventGroupFolder
        {
            get
            {
                // Null when no child has ItemType "InputEventGroupFolder".
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "InputEventGroupFolder")
                    {
                        return new InputEventGroupFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read LayoutGroupFolder from this ManagementServer instance.
        /// </summary>
        public LayoutGroupFolder LayoutGroupFolder
        {
            get
            {
                // Same first-match scan over a freshly fetched child array.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "LayoutGroupFolder")
                    {
                        return new LayoutGroupFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read MetadataGroupFolder from this ManagementServer instance.
        /// </summary>
        public MetadataGroupFolder MetadataGroupFolder
        {
            get
            {
                // Null when no child has ItemType "MetadataGroupFolder".
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "MetadataGroupFolder")
                    {
                        return new MetadataGroupFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read MicrophoneGroupFolder from this ManagementServer instance.
        /// </summary>
        public MicrophoneGroupFolder MicrophoneGroupFolder
        {
            get
            {
                // Same first-match scan; each read returns a new wrapper object.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "MicrophoneGroupFolder")
                    {
                        return new MicrophoneGroupFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read OutputGroupFolder from this ManagementServer instance.
        /// </summary>
        public OutputGroupFolder OutputGroupFolder
        {
            get
            {
                // Null when no child has ItemType "OutputGroupFolder".
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "OutputGroupFolder")
                    {
                        return new OutputGroupFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read RecordingServerFolder from this ManagementServer instance.
        /// </summary>
        public RecordingServerFolder RecordingServerFolder
        {
            get
            {
                // Same first-match scan over a freshly fetched child array.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "RecordingServerFolder")
                    {
                        return new RecordingServerFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read RoleFolder from this ManagementServer instance.
        /// </summary>
        public RoleFolder RoleFolder
        {
            get
            {
                // Null when no child has ItemType "RoleFolder".
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "RoleFolder")
                    {
                        return new RoleFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read SpeakerGroupFolder from this ManagementServer instance.
        /// </summary>
        public SpeakerGroupFolder SpeakerGroupFolder
        {
            get
            {
                // Same first-match scan; each read returns a new wrapper object.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "SpeakerGroupFolder")
                    {
                        return new SpeakerGroupFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read SystemAddressFolder from this ManagementServer instance.
        /// </summary>
        public SystemAddressFolder SystemAddressFolder
        {
            get
            {
                // Null when no child has ItemType "SystemAddressFolder".
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "SystemAddressFolder")
                    {
                        return new SystemAddressFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read TimeProfileFolder from this ManagementServer instance.
        /// </summary>
        public TimeProfileFolder TimeProfileFolder
        {
            get
            {
                // Same first-match scan over a freshly fetched child array.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "TimeProfileFolder")
                    {
                        return new TimeProfileFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read UserDefinedEventFolder from this ManagementServer instance.
        /// </summary>
        public UserDefinedEventFolder UserDefinedEventFolder
        {
            get
            {
                // Null when no child has ItemType "UserDefinedEventFolder".
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "UserDefinedEventFolder")
                    {
                        return new UserDefinedEventFolder(ServerId, i);
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Read VideoWallFolder from this ManagementServer instance.
        /// </summary>
        public VideoWallFolder VideoWallFolder
        {
            get
            {
                // The last folder lookup; like the others it is null when absent.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem i in children)
                {
                    if (i.ItemType == "VideoWallFolder")
                    {
                        return new VideoWallFolder(ServerId, i);
                    }
                }
                return null;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                // Returned as the raw property string, without parsing.
                return Wrapper.GetPropertyValue("Id");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                string s = Wrapper.GetPropertyValue("LastModified");
                DateTime ts;
                // TryParse uses the current culture. Null, empty or unparseable text gives
                // DateTime.MinValue, so MinValue stands for "no usable value".
                if (DateTime.TryParse(s, out ts))
                    return ts;
                return DateTime.MinValue;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TimeZone
        {
            get
            {
                return Wrapper.GetPropertyValue("TimeZone");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ComputerName
        {
            get
            {
                return Wrapper.GetPropertyValue("ComputerName");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DomainName
        {
            get
            {
                return Wrapper.GetPropertyValue("DomainName");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastStatusHandshake
        {
            get
            {
                string s = Wrapper.GetPropertyValue("LastStatusHandshake");
                DateTime ts;
                // Same fallback as LastModified: any parse failure returns DateTime.MinValue
                // rather than throwing.
                if (DateTime.TryParse(s, out ts))
                    return ts;
                return DateTime.MinValue;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int PhysicalMemory
        {
            get
            {
                string s = Wrapper.GetPropertyValue("PhysicalMemory");
                int iValue = 0;
                // On failure the result is 0, so 0 cannot be told apart from a stored zero. Text
                // beyond the int range, for example "17179869184", also fails to parse and yields
                // 0.
                if (int.TryParse(s, out iValue))
                    return iValue;
                return 0;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Platform
        {
            get
            {
                return Wrapper.GetPropertyValue("Platform");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Processors
        {
            get
            {
                string s = Wrapper.GetPropertyValue("Processors");
                int iValue = 0;
                // Same parsing rule as PhysicalMemory: non-numeric, missing or out-of-range text
                // gives 0.
                if (int.TryParse(s, out iValue))
                    return iValue;
                return 0;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ServiceAccount
        {
            get
            {
                return Wrapper.GetPropertyValue("ServiceAccount");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int SynchronizationStatus
        {
            get
            {
                string s = Wrapper.GetPropertyValue("SynchronizationStatus");
                int iValue = 0;
                // The raw integer is returned as is; parse failure gives 0, which is
                // indistinguishable from a stored 0.
                if (int.TryParse(s, out iValue))
                    return iValue;
                return 0;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Version
        {
            get
            {
                return Wrapper.GetPropertyValue("Version");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask LoadTasks()
        {
            try
            {
                // Two steps: the first call returns a parameter item and the second runs it with
                // no parameters set. The result item is wrapped as a ServerTask.
                ConfigurationApiItemWrapper configApiWrapper = Wrapper.ExecuteMethod("LoadTasks");
                configApiWrapper = configApiWrapper.ExecuteMethod("LoadTasks");
                ServerTask serverTask = new ServerTask(configApiWrapper);
                return serverTask;
            }
            catch (ArgumentException e)
            {
                // Only ArgumentException is caught and logged, giving a null return. Other
                // exceptions propagate, unlike in IsClientAllowed.
                EnvironmentManager.Instance.Log(false, "ManagementServer", "Unable to call method 'LoadTasks':" + e.Message);
            }
            return null;
        }

        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ClientLogOnSupported(string clientApplicationType, string userName)
        {
            try
            {
                // Both parameters are set on the parameter item before the second ExecuteMethod
                // runs the task. The caller receives the whole result task rather than a bool.
                ConfigurationApiItemWrapper logOnSupportedServerTask = Wrapper.ExecuteMethod("ClientLogOnSupported");
                logOnSupportedServerTask.SetProperty("ClientApplicationType",clientApplicationType);
                logOnSupportedServerTask.SetProperty("UserName", userName);
                ServerTask serverTask = new ServerTask(logOnSupportedServerTask.ExecuteMethod("ClientLogOnSupported"));
                return serverTask;
            }
            catch (ArgumentException e)
            {
                // On an ArgumentException the method returns null; other exceptions reach the
                // caller.
                EnvironmentManager.Instance.Log(false, "ManagementServer", "Unable to call method 'ClientLogOnSupported':" + e.Message);
            }
            return null;
        }

        #region ClientLoginSupported
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ClientLogOnSupportedServerTask ClientLogOnSupported()
        {
            try
            {
                // Performs only the first step: the returned task still needs
                // ClientApplicationType and UserName set, then Execute.
                ConfigurationApiItemWrapper configApiWrapper = Wrapper.ExecuteMethod("ClientLogOnSupported");
                ClientLogOnSupportedServerTask serverTask = new ClientLogOnSupportedServerTask(configApiWrapper);
                return serverTask;
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "ManagementServer", "Unable to call method 'ClientLogOnSupported':" + e.Message);
            }
            return null;
        }

        #endregion
    }

    #region ClientLoginSupported   

    /// <summary>
    /// Server task for checking whether a client application type may log on.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ClientLogOnSupportedServerTask : ServerTask
    {
        /// <summary>
        /// Wraps the parameter item from the first ExecuteMethod step; the property setters below
        /// write into it.
        /// </summary>
        internal ClientLogOnSupportedServerTask(ConfigurationApiItemWrapper paramWrapper): base(paramWrapper)
        {}

        /// <summary>
        /// Executes the ClientLogOnSupported task.
        /// </summary>
        /// <returns>The resulting server task.</returns>
        public ServerTask Execute()
        {
            // Runs the task with whatever parameters are currently set. Each call executes again
            // and returns a new ServerTask.
            return new ServerTask(Wrapper.ExecuteMethod("ClientLogOnSupported"));
        }

        /// <summary>
        /// Allowed values for ClientApplicationType.
        /// </summary>
        public Dictionary<string, string> ClientApplicationTypeValues
        {
            get
            {
                // Reads the permitted values for ClientApplicationType from the parameter item;
                // use them when setting that property.
                return Wrapper.GetEnumValues("ClientApplicationType");
            }
           
        }

        /// <summary>
        /// Client application type name
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ClientApplicationType
        {
            get
            {
                return Wrapper.GetPropertyValue("ClientApplicationType");
            }
            set
            {
                // Writes the value and marks the wrapper dirty, even when the value is unchanged.
                Wrapper.SetPropertyValue("ClientApplicationType", value); Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// The user name to check
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string UserName
        {
            get
            {
                return Wrapper.GetPropertyValue("UserName");
            }
            set
            {
                // Same pattern as ClientApplicationType: the value is written, then the wrapper is
                // flagged dirty.
                Wrapper.SetPropertyValue("UserName", value); Wrapper.IsDirty = true;
            }
        }
    }
    #endregion ClientLoginSupported
}
