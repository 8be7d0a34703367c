/*
 * Implements the SDK's environment manager. Initialization fills EnvironmentOptions and installs
 * the SDK config service, and a registry of message receivers drives SendMessage and PostMessage.
 * Both senders route through ExecuteMessage, either directly on the calling thread or marshalled
 * onto the first open form, and all three do nothing until ApploggedState has been set to true.
 * Receivers are kept in a lock-protected list: dispatch copies the matching entries under the
 * lock, invokes them outside it, and uses each entry's Unregistered flag to skip ones removed in
 * the meantime. The logging overloads format text into the debug log and fall back to trace output
 * when formatting fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using VideoOS.Platform.Client;
using VideoOS.Platform.DashBoard;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.SDK.Config;

namespace VideoOS.Platform.SDK.Platform
{
    public class SDKEnvironmentManager : EnvironmentManager
    {
        #region Private members

        private MessageManager _messageManager;
        /// <summary>
        /// Registered receivers in registration order. The list itself is also the lock that guards
        /// every read and change of it, so dispatch, registration and unregistration can run on
        /// different threads.
        /// </summary>
        private List<RegistreredReceiver> _messageFilter = new List<RegistreredReceiver>();
        /// <summary>
        /// Gate for all messaging: while false, SendMessage returns null, PostMessage drops the
        /// message and ExecuteMessage returns null, and this includes the ModeChangedIndication
        /// posted by the Mode setter.
        /// </summary>
        private bool _applicationLoggedOn;
        /// <summary>
        /// Non-null exactly while EnableConfigurationChangedService is on; the property getter
        /// reports this null check.
        /// </summary>
        private VideoOS.Platform.Util.ConfigurationChangedService _configurationChangedService;

        private Mode _mode = Mode.ClientLive;

        private bool _hasTopLevelErrorBeenLogged;

        private SiteInfoManager _siteInfoManager = new SiteInfoManager();

        #endregion
        #region Internal public/private members

        public SDKEnvironmentManager()
        {
        }


        /// <summary>
        /// Single-user initialization, equivalent to passing false, which leaves UsingUserContext
        /// off.
        /// </summary>
        internal void SDKEnvironmentManagerInitialize()
        {
            SDKEnvironmentManagerInitialize(false);
        }

        /// <summary>
        /// Must run before messaging or config lookups are used, because it creates the message
        /// manager, replaces the global InternalConfigService with the SDK one and sets the options
        /// that TopLevelControl reads.
        /// </summary>
        internal void SDKEnvironmentManagerInitialize(bool multiuser)
        {
            UsingUserContext = multiuser;
            VideoOS.Platform.Util.Migration.NewEventMigrate = false;

            VideoOS.Platform.Util.InternalConfigService.Instance = new SDKInternalConfigService();
            _messageManager = new MessageManager();

            // Option values are strings compared literally; TopLevelControl only returns a form
            // when UseControlForMessaging is exactly "Yes".
            EnvironmentOptions["DualItemHierarchy"] = "Yes";
            EnvironmentOptions["ToolkitFork"] = "Yes";
            EnvironmentOptions["UsePing"] = "No";
            EnvironmentOptions["UseControlForMessaging"] = "Yes";
            EnvironmentOptions["CompanyNameFolder"] = "Calbevia";
            EnvironmentOptions["SoftwareDecodingThreads"] = Util.MediaCommonUtility.GetDecoderThreadsDefault();
        }

        /// <summary>
        /// Write-only switch for login code; see _applicationLoggedOn for what it gates.
        /// </summary>
        internal bool ApploggedState
        {
            set { _applicationLoggedOn = value; }
        }

        public Control TopLevelControl
        {
            get
            {
                // Returns the first form in Application.OpenForms as the marshalling target for
                // messages. With no open forms, or with the option set to anything but "Yes", it
                // returns null and messages run on the calling thread.
                if (EnvironmentOptions["UseControlForMessaging"] == "Yes" && Application.OpenForms != null && Application.OpenForms.Count > 0)
                    return Application.OpenForms[0];
                if (!_hasTopLevelErrorBeenLogged)
                    _hasTopLevelErrorBeenLogged = true;
                return null;
            }
        }

        public override Mode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                // Posting only on an actual change means that assigning the same mode again sends
                // no ModeChangedIndication; the message carries the new mode as its data.
                if (_mode != value)
                {
                    _mode = value;
                    PostMessage(new VideoOS.Platform.Messaging.Message(MessageId.System.ModeChangedIndication, value));
                }
            }
        }

        public override bool ApplicationLoggedOn
        {
            get
            {
                return _applicationLoggedOn;
            }
        }

        public override EnvironmentType EnvironmentType
        {
            get
            {
                EnvironmentType type;
                // Lets a TESTENVIRONMENT option override the type. Parsing ignores case, and a
                // missing or unparsable value falls back to Standalone.
                if (EnvironmentOptions.ContainsKey("TESTENVIRONMENT") && Enum.TryParse<EnvironmentType>(EnvironmentOptions["TESTENVIRONMENT"], true, out type))
                {
                    return type;
                }

                return EnvironmentType.Standalone;
            }
        }

        public override string EnvironmentProduct
        {
            get
            {
                // Built from the Major and Minor constants of AssemblyInfo, formatted with the
                // invariant culture.
                return string.Format(CultureInfo.InvariantCulture, "MIP SDK v{0}.{1}", SDK.Properties.AssemblyInfo.Major, SDK.Properties.AssemblyInfo.Minor);
            }
        }

        /// <summary>
        /// Toggle tracing of environment calls
        /// </summary>
        /// <remarks>Mainly used to trace MessageCommunication calls like PostMessage and SendMessage.
        ///          It is however also used by plugins to trace calls that passes through them like FetchData.
        /// </remarks>
        public override bool TraceFunctionCalls { get; set; }

        /// <summary>
        /// Return a collection of all Plugin definitions
        /// </summary>
        public override List<PluginDefinition> AllPluginDefinitions { get { return PlatformManager.PlatformContentTypes(); } }

        public override bool EnableConfigurationChangedService
        {
            get { return _configurationChangedService != null; }
            set
            {
                if (value)
                {
                    // Enabling is idempotent: a second true keeps the running service instead of
                    // starting another.
                    if (_configurationChangedService != null)
                        return;

                    _configurationChangedService = new VideoOS.Platform.Util.ConfigurationChangedService();
                    // The check interval is set before Init so the service starts with it.
                    _configurationChangedService.CheckInterval = 60;
                    _configurationChangedService.Init();
                }
                else
                {
                    if (_configurationChangedService != null)
                    {
                        // The service is closed before the reference is dropped so that it is shut
                        // down; setting false while already off does nothing.
                        _configurationChangedService.Close();
                        _configurationChangedService = null;
                    }
                }
            }
        }

        public override Item GetSiteItem(Guid id)
        {
            // An unknown id gives null. A known site becomes a server item whose ServerId is made
            // from the site's server type, the DNS-safe host and port of its URI, and its id.
            SiteInfo site = _siteInfoManager.GetSite(id);
            if (site != null)
                return new SDK.Config.SiteServerItem(new ServerId(site.ServerType, site.ServerUri.DnsSafeHost, site.ServerUri.Port, site.Id), site,
                    _siteInfoManager);
            return null;
        }

        public override Item GetSiteItem(FQID fqid)
        {
            // Looks up by the id of the FQID's ServerId only; the FQID's object id plays no part.
            return GetSiteItem(fqid.ServerId.Id);
        }

        public override FQID CurrentSite
        {
            get
            {
                // Current and master site both read the configured server FQID, so the two
                // properties return the same value.
                return Configuration.Instance.ServerFQID;
            }
        }

        public override FQID MasterSite
        {
            get
            {
                return Configuration.Instance.ServerFQID;
            }
        }

        public override NetworkCredential LoginNetworkCredential
        {
            get
            {
                NetworkCredential useCred = base.LoginNetworkCredential;
                return useCred;
            }
            set
            {
                base.LoginNetworkCredential = value;
            }
        }
        #region Log and execption handlers

        public override void Log(bool error, string where, string text, object[] args)
        {
            try
            {
                // The class-name slot is left empty here, e.g. Log(true, "Connect", "failed {0}",
                // new object[]{5}) writes "Error: Connect ():failed 5".
                string ident = string.Format("{0}: {1} ({2})", (error ? "Error" : "Debug"), where, "");

                // A null args array becomes empty so the Format call below still runs for plain
                // text.
                if (args == null)
                    args = new object[] { };

                // The text is used as a format string, so braces in it that do not match args make
                // Format throw; the catch then writes the details to trace output instead of the
                // debug log.
                Logger.DebugLog( (string.Format(ident + ":" + text, args)) );
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Exception in Log:" + e.Message);
                if (where == null)
                    System.Diagnostics.Trace.WriteLine("where=null");
                else
                    System.Diagnostics.Trace.WriteLine("where=" + where);
                if (text == null)
                    System.Diagnostics.Trace.WriteLine("text=null");
                else
                    System.Diagnostics.Trace.WriteLine("text=" + text);
            }
        }

        /// <summary>
        /// Write a line to the debug trace
        /// </summary>
        /// <param name="nameOfClass"></param>
        /// <param name="error"></param>
        /// <param name="where"></param>
        /// <param name="text"></param>
        /// <param name="args"></param>
        public override void Log(String nameOfClass, bool error, string where, string text, object[] args)
        {
            try
            {
                // Same layout as the other overload, with the class name inside the parentheses,
                // e.g. "Debug: Load (MyClass):text".
                string ident = string.Format("{0}: {1} ({2})", (error ? "Error" : "Debug"), where, nameOfClass);

                if (args == null)
                    args = new object[] { };

                Logger.DebugLog( (string.Format(ident + ":" + text, args)));
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Exception in Log:" + e.Message);
                if (nameOfClass == null)
                    System.Diagnostics.Trace.WriteLine("nameOfClass=null");
                else
                    System.Diagnostics.Trace.WriteLine("nameOfClass=" + nameOfClass);
                if (where == null)
                    System.Diagnostics.Trace.WriteLine("where=null");
                else
                    System.Diagnostics.Trace.WriteLine("where=" + where);
                if (text == null)
                    System.Diagnostics.Trace.WriteLine("text=null");
                else
                    System.Diagnostics.Trace.WriteLine("text=" + text);
            }
        }

        public override void ExceptionHandler(string where, Exception exception)
        {
            string ident = string.Format("{0} ({1})", where, "");
            // Logs as an error with the full ExceptionToString text, inner exceptions included,
            // and also writes the message and stack trace to trace output. Braces in that text end
            // up in Log's trace fallback.
            Log(true, where, ExceptionToString(exception), null);
            System.Diagnostics.Trace.WriteLine(where + ident + exception.Message + exception.StackTrace);
        }

        public override void ExceptionHandler(String nameOfClass, string where, Exception exception)
        {
            string ident = string.Format("{0} ({1})", where, nameOfClass);
            Log(nameOfClass, true, where, ExceptionToString(exception), null);
            System.Diagnostics.Trace.WriteLine(where + ident + exception.Message + exception.StackTrace);
        }

        public override void ExceptionDialog(string where, Exception exception)
        {
            string ident = string.Format("{0} ({1})", where, "");
            // Shows a modal message box that blocks the calling thread until it is closed; only
            // the outer exception's message and stack trace are shown.
            MessageBox.Show(ident + System.Environment.NewLine + exception.Message + System.Environment.NewLine + exception.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public override void ExceptionDialog(String nameOfClass, string where, Exception exception)
        {
            string ident = string.Format("{0} ({1})", where, nameOfClass);
            MessageBox.Show(ident + System.Environment.NewLine + exception.Message + System.Environment.NewLine + exception.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion
        #region MessageManager functions
        /// <summary>
        /// The returned registration object is the token that UnRegisterReceiver expects.
        /// </summary>
        public override object RegisterReceiver(MessageReceiver messageReceiver, MessageFilter messageFilter)
        {
            RegistreredReceiver item = new RegistreredReceiver(messageReceiver, messageFilter);

            lock (_messageFilter)
            {
                _messageFilter.Add(item);
            }
            // A MessageIdFilter that matches license, server configuration or system configuration
            // change messages turns on the configuration-changed service. Other filter types never
            // do.
            MessageIdFilter mif = messageFilter as MessageIdFilter;
            if (mif != null)
            {
                if (mif.Match(new Messaging.Message(MessageId.System.LicenseChangedIndication), null, null) ||
                    mif.Match(new Messaging.Message("Server.ConfigurationChangedIndication"), null, null) ||
                    mif.Match(new Messaging.Message(MessageId.System.SystemConfigurationChangedIndication), null, null)
                    )
                    EnvironmentManager.Instance.EnableConfigurationChangedService = true;
            }

            return item;
        }

        public override void UnRegisterReceiver(object registeredReceiver)
        {
            lock (_messageFilter)
            {
                // A token that is null, is not a registration or was already removed only produces
                // a debug log line.
                RegistreredReceiver r = registeredReceiver as RegistreredReceiver;
                if (r != null && _messageFilter.Contains(r))
                {
                    _messageFilter.Remove((RegistreredReceiver)registeredReceiver);
                    // Marking the entry matters because ExecuteMessage may already hold a snapshot
                    // that contains it; the flag makes that dispatch skip it.
                    r.Unregistered = true;
                }
                else
                {
                    Log(false, "UnRegisterReceiver", "Unable to find object to UnRegister", null);
                }
            }
        }


        public override System.Collections.ObjectModel.Collection<object> SendMessage(VideoOS.Platform.Messaging.Message message, FQID destination, FQID sender)
        {
            // Before login, callers get null rather than an empty collection.
            if (!_applicationLoggedOn)
                return null;

            System.Collections.ObjectModel.Collection<object> retValues = null;
            // Marshals synchronously onto the form's thread only when called from another thread
            // and the form is alive with a handle. Messages whose id ends in "Command" or
            // "Request" always run on the calling thread, as does any call already on the UI
            // thread.
            if (TopLevelControl != null && !TopLevelControl.IsDisposed && TopLevelControl.InvokeRequired &&
                TopLevelControl.IsHandleCreated &&
                !message.MessageId.EndsWith("Command") && !message.MessageId.EndsWith("Request"))
                retValues = TopLevelControl.Invoke(new ExecuteMessageDelegate(ExecuteMessage), message, destination, sender, "SendMessage") as System.Collections.ObjectModel.Collection<object>;
            else
                retValues = ExecuteMessage(message, destination, sender, "SendMessage") as System.Collections.ObjectModel.Collection<object>;
            return retValues;
        }

        /// <summary>
        /// For delegate 
        /// </summary>
        private delegate object ExecuteMessageDelegate(VideoOS.Platform.Messaging.Message message, FQID destination, FQID sender, string logMessage);

        /// <summary>
        /// Fire-and-forget: values returned by receivers are discarded.
        /// </summary>
        public override void PostMessage(VideoOS.Platform.Messaging.Message message, FQID destination, FQID sender)
        {
            if (!_applicationLoggedOn)
                return;

            // Unlike SendMessage there is no InvokeRequired check, so even on the UI thread the
            // message is queued with BeginInvoke and runs later. Without a usable form, or for
            // "Command" and "Request" ids, receivers run synchronously before this returns.
            if (TopLevelControl != null && !TopLevelControl.IsDisposed && TopLevelControl.IsHandleCreated &&
                !message.MessageId.EndsWith("Command") && !message.MessageId.EndsWith("Request"))
                TopLevelControl.BeginInvoke(new ExecuteMessageDelegate(ExecuteMessage), message, destination, sender, "PostMessage");
            else
                ExecuteMessage(message, destination, sender, "PostMessage");
        }

        /// <summary>
        /// Runs every matching receiver in registration order and collects their non-null results.
        /// The logged-on check is repeated here because a message queued with BeginInvoke runs
        /// later.
        /// </summary>
        private object ExecuteMessage(VideoOS.Platform.Messaging.Message message, FQID destination, FQID sender, string logMessage)
        {
            if (!_applicationLoggedOn)
                return null;

            System.Collections.ObjectModel.Collection<object> retValues = new System.Collections.ObjectModel.Collection<object>();

            List<RegistreredReceiver> list = new List<RegistreredReceiver>();

            // Matches are copied under the lock and the receivers are called outside it, so a
            // receiver can register or unregister without changing the list while it is being
            // enumerated.
            lock (_messageFilter)
            {
                foreach (RegistreredReceiver rr in _messageFilter)
                {
                    // A null filter matches every message.
                    if (rr.MessageFilter == null || rr.MessageFilter.Match(message, destination, sender))
                        list.Add(rr);
                }
            }

            foreach (RegistreredReceiver rr in list)
            {
                try
                {
                    // Entries removed after the snapshot was taken are skipped.
                    if (!rr.Unregistered)
                    { //ex.: rr is a reference to a (obsolete) plugin that has been unloaded with old filter. So don't send that to the correct plugin.

                        if (TraceFunctionCalls)
                            Log(false, logMessage, message.MessageId + " to " + rr.MessageReceiver.Method.DeclaringType.Name + "." + rr.MessageReceiver.Method.Name, null);
                        if (TraceSendDetails)
                            TraceClassContent(message.Data);
                        object retVal = rr.MessageReceiver(message, destination, sender);
                        if (TraceFunctionCalls)
                            Log(false, logMessage, message.MessageId + " to (Returned)" + rr.MessageReceiver.Method.DeclaringType.Name + "." + rr.MessageReceiver.Method.Name, null);

                        // Null results are dropped, so the collection's count is the number of
                        // receivers that returned something, not the number that were called.
                        if (retVal != null)
                            retValues.Add(retVal);
                    }
                }
                catch (Exception e)
                {
                    // A failing receiver is logged and the remaining receivers still get the
                    // message.
                    ExceptionHandler(logMessage, e);
                }
            }
            return retValues;
        }

        #endregion

        #region Trace details

        /// <summary>
        /// Detail trace of message data. DateTime values are logged with milliseconds, and other
        /// objects by type name followed by each public field; FQID fields show only their
        /// ObjectId, and properties are not listed.
        /// </summary>
        private void TraceClassContent(object data)
        {
            if (data == null)
                return;
            if (data is System.DateTime)
            {
                LogDetail("Data contains DateTime=" + ((System.DateTime)data).ToString("yyyy-MM-dd HH:mm:ss.fff"));
                return;
            }
            LogDetail("Data contains " + data.GetType().Name);
            foreach (System.Reflection.FieldInfo f in data.GetType().GetFields())
            {
                object fv = f.GetValue(data);
                if (fv is System.DateTime)
                    LogDetail(f.Name + " = " + ((System.DateTime)fv).ToString("yyyy-MM-dd HH:mm:ss.fff"));
                else if (fv is VideoOS.Platform.FQID)
                    LogDetail(f.Name + " = " + ((FQID)fv).ObjectId);
                else
                    LogDetail(f.Name + " = " + fv);
            }
        }
        /// <summary>
        /// Writes detail lines as debug entries under the "TraceDetail" location, prefixed with
        /// "--- ".
        /// </summary>
        private void LogDetail(string tx)
        {
            Log(false, "TraceDetail", "--- " + tx);
        }
        #endregion
        #endregion

        #region Public members
        /// <summary>
        /// Plugin-defined ids come first, followed by names reflected from public types nested in
        /// MessageId. The list is rebuilt on each get.
        /// </summary>
        public override List<string> MessageIdList 
        {
            get
            {
                List<string> retVal = new List<string>();

                List<PluginDefinition> pdefs = PlatformManager.PlatformContentTypes();
                foreach (PluginDefinition pd in pdefs)
                {
                    List<string> l = pd.PluginDefinedMessageIds;
                    if (l != null)
                        retVal.AddRange(l);
                }

                // The instance is created only to obtain its Type.
                MessageId messageId = new VideoOS.Platform.Messaging.MessageId();
                Type t = messageId.GetType();
                Type[] types = t.GetNestedTypes();

                // e.g. a field ModeChangedIndication in nested type System yields
                // "System.ModeChangedIndication".
                retVal.AddRange(FindMessageIds(types, ""));

                return retVal;
            }
        }

        /// <summary>
        /// Only writes a trace line naming the plugin and the function, and only while
        /// TraceFunctionCalls is on.
        /// </summary>
        internal void CallPluginFunction(VideoOS.Platform.Client.ViewItemPlugin clientPlugin, string function)
        {
            if (TraceFunctionCalls)
                Log(false, "Calling:" + clientPlugin.Name, function, new object[0]);
        }
        /// <summary>
        /// Recurses into inner exceptions first, so the innermost appears at the top, each followed
        /// by an "Outer Exception" banner before the exception that encloses it.
        /// </summary>
        private string ExceptionToString(Exception e)
        {
            StringBuilder retVal = new StringBuilder();

            if (e.InnerException != null)
            {
                retVal.Append("************** Inner Exception **************");
                retVal.Append(System.Environment.NewLine);
                retVal.Append(ExceptionToString(e.InnerException));
                retVal.Append(System.Environment.NewLine);
                retVal.Append("************** Outer Exception **************");
                retVal.Append(System.Environment.NewLine);
            }
            retVal.Append("Exception source:      ");
            // A missing Source or TargetSite is replaced by the message, so those lines are never
            // empty.
            retVal.Append((e.Source == null) ? e.Message : e.Source);
            retVal.Append(System.Environment.NewLine);
            retVal.Append("Exception type:        ");
            retVal.Append(e.GetType().FullName);
            retVal.Append(System.Environment.NewLine);
            retVal.Append("Exception message:     ");
            retVal.Append(e.Message);
            retVal.Append(System.Environment.NewLine);
            retVal.Append("Exception target site: ");
            retVal.Append((e.TargetSite == null) ? e.Message : e.TargetSite.Name);
            retVal.Append(System.Environment.NewLine);
            if (e.StackTrace != null)
            {
                string stackAsString = e.StackTrace.ToString();
                retVal.Append(stackAsString);
            }
            retVal.Append(System.Environment.NewLine);

            return retVal.ToString();
        }

        /// <summary>
        /// Depth-first: for each type, the names from its nested types are listed before its own
        /// public fields, each prefixed by the dotted path, e.g. "A.B.Field".
        /// </summary>
        private List<string> FindMessageIds(Type[] types, string preName)
        {
            List<string> retVal = new List<string>();
            foreach (Type innerType in types)
            {
                string name = preName + innerType.Name + ".";

                Type[] innerTypes = innerType.GetNestedTypes();
                if (innerTypes != null)
                    retVal.AddRange(FindMessageIds(innerTypes, name));
                FieldInfo[] fieldInfos = innerType.GetFields();
                foreach (FieldInfo fieldInfo in fieldInfos)
                    retVal.Add(name + fieldInfo.Name);
            }
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// Registration record for one receiver: its delegate, its filter (null means all messages) and
    /// a flag that is set on unregistration so dispatch snapshots can skip the entry.
    /// </summary>
    internal class RegistreredReceiver
    {
        private MessageReceiver _messageReceiver;
        private VideoOS.Platform.Messaging.MessageFilter _messageFilter;
        private bool _unregistered;

        internal RegistreredReceiver(MessageReceiver messageReceiver, VideoOS.Platform.Messaging.MessageFilter messageFilter)
        {
            _messageFilter = messageFilter;
            _messageReceiver = messageReceiver;
            _unregistered = false;
        }

        internal MessageReceiver MessageReceiver
        {
            get { return _messageReceiver; }
        }

        internal VideoOS.Platform.Messaging.MessageFilter MessageFilter
        {
            get { return _messageFilter; }
        }

        /// <summary>
        /// UnRegisterReceiver sets this to true after removing the entry from the list.
        /// </summary>
        public bool Unregistered
        {
            get
            {
                return _unregistered;
            }
            set
            {
                _unregistered = value;
            }
        }
    }
}
