using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using VideoOS.Platform.License;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Util;

namespace VideoOS.Platform
{
    /// <summary>
    /// This class defines an abstract basis for the environment that MIP components are operating in.
    /// </summary>
    public abstract class EnvironmentManager
    {
        /// <summary>
        /// Holds whichever subclass the host assigns; stays null until then, and every static
        /// caller that goes through Instance depends on it having been set first.
        /// </summary>
        private static EnvironmentManager _instance;

        /// <summary>
        /// The Singleton Instance property of the environment manager.
        /// </summary>
        public static EnvironmentManager Instance { [System.Diagnostics.DebuggerStepThrough] get { return _instance; } set { _instance = value; } }

        /// <summary>
        /// This property is true if the application has logged on to a system.
        /// </summary>
        abstract public bool ApplicationLoggedOn { get; }

        /// <summary>
        /// Indicates whether function calls are traced.
        /// </summary>
        public abstract bool TraceFunctionCalls { get; set; }

        /// <summary>
        /// The operating mode of the environment.
        /// </summary>
        public virtual Mode Mode { get; set; }

        /// <summary>
        /// This property indicates that the client is in offline mode and must make calls accordingly. Only applicable to Smart Client
        /// </summary>
        public virtual bool SmartClientInOfflineMode { get; set; }

        /// <summary>
        /// Path to the offline stored configuration. Only applicable to Smart Client
        /// </summary>
        public virtual string SmartClientOfflineDirectory { get; set; }

        /// <summary>
        /// Tells in what environment this assembly is currently running.
        /// </summary>
        public virtual EnvironmentType EnvironmentType { get { return EnvironmentType.Administration; } }

        /// <summary>
        /// Property to indicate the Plugin is running under the user context (UserContext=true option in the manifest)
        /// This property value is set by the VideoOS.Platform.SDK.Environment.BeginVideoOSSession() method.
        /// </summary>
        public static bool UsingUserContext
        {
            // The same static value covers every EnvironmentManager instance in the process, so it
            // is process-wide and not tied to one environment.
            get;
            set;
        }

        /// <summary>
        /// Identifies the product in which we are running. For Smart Client this will either result in "Smart Client" or "Smart Client Player"
        /// </summary>
        public virtual string EnvironmentProduct { get { return "Not Implemented yet"; } }

        /// <summary>
        /// Get systemlicense instance from the static cache
        /// </summary>
        /// <remarks>SystemLicense are normally updated from the LicenseManager or when requesting Login information</remarks>
        public virtual SystemLicense SystemLicense { get { return new SystemLicense() { SLC = "AAA-BBBB-CCCC", Expire = DateTime.MaxValue, GracePeriod = 30 /* days */, Issued = DateTime.MinValue }; } }

        /// <summary>
        /// Created lazily on first read and kept afterwards, so every read of LicenseManager
        /// returns the same object.
        /// </summary>
        private LicenseManager _licenseManager;
        /// <summary>
        /// Forwards to an instance of the LicenseManager
        /// </summary>
        public virtual LicenseManager LicenseManager
        {
            get
            {
                // The null check and assignment are not locked, so two threads reading the
                // property at the same moment may each create a LicenseManager.
                if (_licenseManager == null)
                    _licenseManager = new LicenseManager();
                return _licenseManager;
            }
        }

        /// <summary>
        /// Defaults to Negotiate and is never checked here, so any string assigned to LoginAuthType
        /// is passed through exactly as given.
        /// </summary>
        private string _authType = "Negotiate";
        /// <summary>
        /// Begins as the current process's default network credentials until a caller assigns
        /// LoginNetworkCredential.
        /// </summary>
        private NetworkCredential _networkCredential = CredentialCache.DefaultNetworkCredentials;
        /// <summary>
        /// The dictionary returned by EnvironmentOptions is this same live instance, so callers
        /// change it in place and no copy is taken.
        /// </summary>
        private readonly Dictionary<string, string> _environmentOptions = new Dictionary<string, string>();

        /// <summary>
        /// Returns List of key - value pairs representing environment options. Note: options are temporary. Current application might overwrite them anytime.
        /// </summary>
        public virtual Dictionary<string, string> EnvironmentOptions { get { return _environmentOptions; } }
        /// <summary>
        /// A plain backing delegate; the explicit add and remove accessors just combine and remove
        /// handlers on it.
        /// </summary>
        private EventHandler _environmentOptionsChangedEvent;

        /// <summary>
        /// Occurs when changes to parts of environment options listed in any plugin definition occur
        /// </summary>
        public event EventHandler EnvironmentOptionsChangedEvent
        {
            // Subscribing and unsubscribing go through ordinary delegate combination, so the same
            // handler added twice is called twice when the event fires.
            add { _environmentOptionsChangedEvent += value; }
            remove { _environmentOptionsChangedEvent -= value; }
        }

        /// <summary>
        /// Fires EnvironmentOptionsChangedEvent. Must be raised from the Application to trigger OnEnvironmentOptionsChanged in any plugin that lists any of the environment options
        /// </summary>
        public void FireEnvironmentOptionsChangedEvent()
        {
            // Without subscribers the delegate is null, so the check stops the call from throwing;
            // the event is only ever raised by an explicit call to
            // FireEnvironmentOptionsChangedEvent.
            if (_environmentOptionsChangedEvent != null)
                _environmentOptionsChangedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Template function to be overridden by sub class.
        /// </summary>
        public abstract void ExceptionHandler(string where, Exception exception);

        /// <summary>
        /// Template function to be overridden by sub class.
        /// </summary>
        public abstract void ExceptionHandler(string nameOfClass, string where, Exception exception);

        /// <summary>
        /// Template function to be overridden by sub class.
        /// </summary>
        public abstract void ExceptionDialog(string where, Exception exception);

        /// <summary>
        /// Template function to be overridden by sub class.
        /// </summary>
        public abstract void ExceptionDialog(string nameOfClass, string where, Exception exception);

        /// <summary>
        /// Template function to be overridden by sub class.
        /// </summary>
        public virtual bool HasCapability(string capability)
        {
            // The base class reports no capabilities at all; a subclass has to override this
            // before checks such as DynamicSecurityActions can succeed.
            return false;
        }


        /// <summary>
        /// When running in a deployment configuration with multiple sites, then this function returns the FQID of the local site.
        /// </summary>
        public virtual FQID CurrentSite { get { return Configuration.Instance.ServerFQID; } }

        /// <summary>
        /// When running in a deployment configuration with multiple sites, then this function returns the FQID of the master site (hub site).
        /// </summary>
        public virtual FQID MasterSite { get { return Configuration.Instance.ServerFQID; } }

        /// <summary>
        /// Gets the item within the configuration on a given site.
        /// </summary>
        /// <returns></returns>
        public virtual Item GetSiteItem(Guid id)
        {
            // The id is placed inside a fixed placeholder ServerId, so only the Guid decides the
            // lookup and the host and port given here do not.
            return Configuration.Instance.GetItem(
                new FQID(
                    new ServerId("XP", "localhost", 80, id), FolderType.No, Kind.Server));
        }

        /// <summary>
        /// Gets the item within the configuration on a given site.
        /// </summary>
        /// <returns></returns>
        public virtual Item GetSiteItem(FQID fqid)
        {
            return Configuration.Instance.GetItem(
                fqid);
        }

        /// <summary>
        /// Property for global network credentials to be used when logging in to system. Will not be stored after use
        /// </summary>
        public virtual NetworkCredential LoginNetworkCredential
        {
            get
            {
                return _networkCredential;
            }
            set
            {
                // The current login is dropped before the new credential is stored, and the
                // credential cache is cleared afterwards, so the next logon cannot reuse old
                // credentials.
                SecurityAccess.Logoff();    // if anyone uses this during runtime, we clean up any currently agreed upon login information  
                _networkCredential = value;
                // LoginCredentialCache takes precedence over LoginNetworkCredential, so it is
                // reset here to let the credential just assigned take effect.
                _credentialCache = null;
            }
        }

        /// <summary>
        /// Property for login authentication type to be used when logging in to system. Will not be stored after use
        /// </summary>
        public virtual string LoginAuthType
        {
            get { return _authType; }
            set { _authType = value; }
        }

        private ICredentials _credentialCache;

        /// <summary>
        /// Property for global credential cache to be used when logging in to system, overriding the LoginNetworkCredential property. Will not be stored after use
        /// </summary>
        public virtual ICredentials LoginCredentialCache
        {
            get { return _credentialCache; }
            set { _credentialCache = value; }
        }

        /// <summary>
        /// Indicates whether message communication is traced.
        /// </summary>
        public bool TraceMessageCommunication { get; set; }

        /// <summary>
        /// Indicates whether send details are traced.
        /// </summary>
        public bool TraceSendDetails { get; set; }

        /// <summary>
        /// Indicates whether playback details are traced.
        /// </summary>
        public bool TracePlaybackDetails { get; set; }

        /// <summary>
        /// Template function to be overridden by sub class.
        /// </summary>
        public virtual void Log(bool error, string where, string text)
        {
            // Every shorter Log overload ends up in the five-argument version with an empty class
            // name; overriding that one method covers them all.
            Log("", error, where, text, null);
        }

        /// <summary>
        /// This is a logging function. It should be orverride in derived class.
        /// </summary>
        /// <param name="error">If the event is an error, this parameter is true, otherwise false.</param>
        /// <param name="where">This parameter is a string name of the thread or function in which the event occured.</param>
        /// <param name="text">This string is the formatting string of the output</param>
        /// <param name="args">Any number of arguments</param>
        public virtual void Log(bool error, string where, string text, params object[] args)
        {
            // The args are handed on without being checked, so any formatting of text with args is
            // up to the override.
            Log("", error, where, text, args);
        }

        /// <summary>
        /// This is a logging function. It should be orverride in derived class.
        /// </summary>
        /// <param name="nameOfClass">The name of class in which the event occured</param>
        /// <param name="error">If the event is an error, this parameter is true, otherwise false.</param>
        /// <param name="where">This parameter is a string name of the thread or function in which the event occured.</param>
        /// <param name="text">This string is the formatting string of the output</param>
        /// <param name="args">Any number of arguments</param>
        public virtual void Log(string nameOfClass, bool error, string where, string text, params object[] args)
        {
        }

        /// <summary> 
        /// Send a message and have acknowledgement of reception. 
        /// The calling thread will block until the message has been received by destination.
        /// If destination is unreachable, or there is no receiver registered, an exception will be thrown. 
        /// </summary> 
        /// <param name="message">The message object. The individual receiver must know if this object is constant, meaning that the same information is send to all receivers. </param>
        /// <param name="destination">A destionation Fully Qualified ID. The default destination is the owning process.</param>
        /// <returns>Null if the default destination was used - any returned data will be returned directly from the generated event. 
        /// If a specific destination was used - there might be multiple return values.</returns>
        public virtual Collection<object> SendMessage(Message message, FQID destination)
        {
            // Passing a null sender leaves the sender for the abstract overload to work out.
            return SendMessage(message, destination, null);
        }

        /// <summary> 
        /// Send a message and have acknowledgement of reception. 
        /// The calling thread will block until the message has been received by destination.
        /// If destination is unreachable, or there is no receiver registered, an exception will be thrown. 
        /// </summary> 
        /// <param name="message">The message object. The individual receiver must know if this object is constant, meaning that the same information is send to all receivers. </param>
        /// <returns>Null if the default destination was used - any returned data will be returned directly from the generated event. 
        /// If a specific destination was used - there might be multiple return values.</returns>
        public virtual Collection<object> SendMessage(Message message)
        {
            // Null destination selects the default destination, which is the owning process.
            return SendMessage(message, null, null);
        }

        /// <returns>None</returns>
        /// <param name="message">The message object. The individual receiver must know if this object is constant, meaning that the same information is send to all receivers. </param>
        /// <param name="destination">A destionation Fully Qualified ID. The default destination is the owning process.</param>
        /// <summary>
        /// Post a message without any acknowledgement of reception.
        /// If the message cannot be received, false will be returned.
        /// </summary>
        public virtual void PostMessage(Message message, FQID destination)
        {
            PostMessage(message, destination, null);
        }

        /// <returns>None</returns>
        /// <summary>
        /// Post a message without any acknowledgement of reception.
        /// If the message cannot be received, false will be returned.
        /// </summary>
        public virtual void PostMessage(Message message)
        {
            PostMessage(message, null, null);
        }

        /// <summary>
        /// Register a MessageReceiver.
        /// The method will return a registered receiver. This object should never be shared and can be used for calling UnregisterReceiver. 
        /// </summary>
        /// <param name="messageReceiver">A MessageReceiver/delegate to be called whenever a generated event is fired and the MessageFilter rule is fulfilled.</param>
        /// <param name="messageFilter">A MessageFilter defining the rules of when the MessageReceiver should get the generated event.</param>
        /// <returns>A registered message receiver.</returns>
        public abstract object RegisterReceiver(MessageReceiver messageReceiver, MessageFilter messageFilter);

        /// <summary>
        /// The method UnregisterReceiver must be called for a MessageReceiver that are no longer required. 
        /// Using the destructor (~Foo()) is highly recommended, but care must be taken not to do that before all users of the object has finished their business.        
        /// </summary>
        /// <param name="registeredReceiver">A registered message receiver as returned by RegisterReceiver.</param>
        public abstract void UnRegisterReceiver(object registeredReceiver);

        /// <summary>
        /// Initializes a service used to check for changes to the Configuration while in client mode
        /// </summary>
        public virtual bool EnableConfigurationChangedService { get { return false; } set { } }

        /// <summary>
        /// Returns a list of plugin definition in the system including those coming from other sites (if in multi-site mode)
        /// </summary>
        public virtual List<PluginDefinition> AllPluginDefinitions
        {
            get
            {
                // A new list is built on every read, so callers may change the result without
                // affecting what PluginManager holds.
                ArrayList allPlugins = PluginManager.GetPluginDefinitions();
                List<PluginDefinition> result = new List<PluginDefinition>();
                // The foreach casts each element to PluginDefinition, so any element of a
                // different type throws InvalidCastException.
                foreach (PluginDefinition plugin in allPlugins)
                {
                    result.Add(plugin);
                }
                return result;
            }
        }

        /// <summary>
        /// Send a message and have acknowledgement of reception.
        /// The calling thread will block until the message has been received by destination.
        /// If destination is unreachable, or there is no receiver registered, an exception will be thrown.
        /// </summary>
        /// <param name="message">The message object. The individual receiver must know if this object is constant, meaning that the same information is send to all receivers.</param>
        /// <param name="destination">A destionation Fully Qualified ID. The default destination is the owning process.</param>
        /// <param name="sender">A sender Fully Qualified ID, if null is passed the EnvironmentManager will resolve the value.</param>
        /// <returns>Null if the default destination was used - any returned data will be returned directly from the generated event.</returns>
        /// <remarks>If a specific destination was used - there might be multiple return values.</remarks>
        public abstract Collection<object> SendMessage(Message message, FQID destination, FQID sender);

        /// <summary>
        /// Post a message without any acknowledgement of reception.
        /// If the message cannot be received, false will be returned.
        /// </summary>
        public abstract void PostMessage(Message message, FQID destination, FQID sender);

        /// <summary>
        /// Get set of registered MessageIds.
        /// </summary>
        public abstract List<string> MessageIdList { get; }

        /// <summary>
        /// Set by PluginLoader.InitPluginsInternal() before calling Init()
        /// - Cleared after return of the last Init() method
        /// </summary>
        public bool PluginInitializationInProgress { get; set; }
    }

    /// <summary>Defines a set well-known capabilities for an <see cref="EnvironmentManager">EnvironmentManager</see>.
    /// See also: <see cref="EnvironmentManager.HasCapability">EnvironmentManager.HasCapability</see></summary>
    public class EnvironmentCapabilities
    {
        /// <summary>String constant for "SecurityActions" - indicates whether the Client Plug-ins are supposed to be able to handle
        /// DynamicSecurityActions.</summary>
        public const string DynamicSecurityActions = "DynamicSecurityActions";
    }
}
