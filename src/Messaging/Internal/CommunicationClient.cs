/*
 * Keeps a net.tcp WCF session open to an event server's CommunicationService for one server id. It
 * runs a background loop that polls for incoming elements, registers and unregisters this
 * endpoint's communication filters, announces the endpoint, and hands matching messages to local
 * receivers. Transmit sends outgoing messages on the same session. Filters that the server pushes
 * down cause local messages to be forwarded back to the requesting endpoints. Callers start the
 * loop with Init, queue filters through StoreForRegistration and ToBeRemoved, and stop it with
 * Close. The filter lists are shared between caller threads and the loop under _lockObject.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows.Forms;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Messaging.Internal
{
    /// <summary>
    /// A polling client for one event server. Callers only queue filter work; the background thread
    /// started by Init performs all registration, removal and receiving against the service.
    /// </summary>
    internal class CommunicationClient : ICommunicationClient
    {
        /// <summary>
        /// Replaced by InitSession and set to null by ClientClose. Run checks its State on each
        /// pass and reconnects whenever it is not Opened.
        /// </summary>
        private CommunicationServiceClient _communicationServiceClient;
        private ServerId _serverId;
        private Thread _thread;
        /// <summary>
        /// Written by Close on the caller's thread and by Run on the background thread. Run reads
        /// it to decide when to leave its loop.
        /// </summary>
        private State _state;
        private string _username = "";
        /// <summary>
        /// Set once the NewEndPointIndication message has been sent, and cleared on reconnect or
        /// logoff so the announcement is repeated on every new session.
        /// </summary>
        private bool _serverKnowMe;

        /// <summary>
        /// Filters queued by StoreForRegistration but not yet sent to the server.
        /// RunCheckToRegisterOnServer moves them into _myRegisteredFiltersOnServer, and the error
        /// handlers in Run move them back again.
        /// </summary>
        private List<CommunicationFilter> _myRegisteredFilters = new List<CommunicationFilter>();
        /// <summary>
        /// Filters believed to be registered on the server. Incoming messages are matched against
        /// this list only.
        /// </summary>
        private Collection<CommunicationFilter> _myRegisteredFiltersOnServer = new Collection<CommunicationFilter>();
        /// <summary>
        /// Receiver delegates keyed by filter Id. An entry removed here stops dispatch for that
        /// filter even when the filter itself is still listed.
        /// </summary>
        private Dictionary<Guid, MessageReceiver> _messageReceivers = new Dictionary<Guid, MessageReceiver>();
        /// <summary>
        /// Filter ids queued by ToBeRemoved. RunCheckToRemoveFilterOnserver swaps in a new
        /// collection before it processes them.
        /// </summary>
        private Collection<Guid> _toBeRemovedFilters = new Collection<Guid>();
        /// <summary>
        /// Filters pushed by the server, keyed by Id. While any exist, local messages that match
        /// them are forwarded to their RequesterEndPoint.
        /// </summary>
        private Dictionary<Guid, CommunicationFilter> _serverDefinedFilters = new Dictionary<Guid, CommunicationFilter>();
        /// <summary>
        /// Queued outgoing messages. TellLoggingOff sends every entry and then clears the queue.
        /// </summary>
        private Collection<TransmitHolder> _toBeTransmitted = new Collection<TransmitHolder>();
        private Uri _uri;

        private EndPointIdentityData _endPointIdentityData;

        private LoginSettings _loginSettings;
        /// <summary>
        /// Token returned by RegisterReceiver for MessageHandler. It is non-null only while
        /// _serverDefinedFilters has entries.
        /// </summary>
        private object _msgObject;
        private MessageCommunication _messageCommunication;
        /// <summary>
        /// Guards the filter collections, the receiver map and the calls made on the service
        /// client. InitSession locks on this instead, so the two locks are independent.
        /// </summary>
        private object _lockObject = new object();
        private bool _isConnected;

        /// <summary>
        /// Message data whose exact runtime type is in this list is never forwarded by
        /// MessageHandler. Subclasses do not match.
        /// </summary>
        private Collection<Type> _prohibitedClasses = new Collection<Type>() { typeof(LoginSettings) };

        /// <summary>
        /// Moves Running to Stopping in Close, then Stopping to Stopped inside Run. Run exits only
        /// once the state is Stopped.
        /// </summary>
        private enum State
        {
            Running,
            Stopping,
            Stopped
        }

        internal CommunicationClient(ServerId serverId, MessageCommunication messageCommunication)
        {
            _serverId = serverId;
            _messageCommunication = messageCommunication;
        }

        /// <summary>
        /// Starts the background loop only when no thread exists yet. Run sets _thread back to null
        /// on exit, so a later Init can start a new loop.
        /// </summary>
        internal override void Init()
        {
            try
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient", "Init - " + _serverId.Id);

                // The state is set before Start so the new thread never sees a stale Stopped value
                // and exits immediately.
                if (_thread == null)
                {
                    _state = State.Running;
                    _thread = new Thread(Run);
                    _thread.IsBackground = true;
                    _thread.Name = "CommunicationClient";
                    _thread.Start();
                }
            }
            catch (Exception exc)
            {
                throw new MIPException("Unable to connect to EventServer.CommunicationService", exc);
            }
        }

        /// <summary>
        /// Opens a session if none is open. While one is still opening, it waits up to 2000 ms in
        /// 50 ms steps (40 polls) and returns without starting another. Callers must check State
        /// afterwards, because this method can return with the client not Opened.
        /// </summary>
        private void InitSession()
        {
            lock (this)
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient", "InitSession - " + _serverId.Id);
                try
                {
                    // Just connecting?
                    if (_communicationServiceClient != null &&
                        _communicationServiceClient.State == CommunicationState.Opening)
                    {
                        for (int tm = 2000;
                            tm > 0 && _communicationServiceClient.State == CommunicationState.Opening;
                            tm -= 50)
                            Thread.Sleep(50);

                        // This log and the return happen whatever state the wait ended in, so the
                        // caller's own State check decides what happens next.
                        EnvironmentManager.Instance.Log(true, "CommunicationClient", "Wait for Open session > 2seconds !?)");
                        return;
                    }

                    // A client that is Created, Faulted or Closed is discarded and rebuilt from a
                    // freshly resolved URL.
                    if (_communicationServiceClient == null ||
                        _communicationServiceClient.State != CommunicationState.Opened)
                    {
                        string uri = GetServiceUrl();

                        var endAdr = new EndpointAddress(uri);

                        // The binding is streamed, has no transport security and uses int.MaxValue
                        // size and quota limits, so large message payloads are not rejected by
                        // size.
                        var binding = new NetTcpBinding();
                        binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                        binding.TransactionFlow = false;
                        binding.TransactionProtocol = TransactionProtocol.Default;
                        binding.TransferMode = TransferMode.Streamed;
                        binding.MaxReceivedMessageSize = 2147483647;
                        binding.MaxBufferSize = int.MaxValue;
                        binding.MaxBufferPoolSize = 2147483647;
                        binding.Security.Mode = SecurityMode.None;

                        const int maxseconds = 5;

                        // Timeouts: receive 10 s, open and close 5 s, send 5 + 10 = 15 s.
                        binding.ReceiveTimeout = new TimeSpan(0, 0, 10);
                        binding.CloseTimeout = new TimeSpan(0, 0, maxseconds);
                        binding.OpenTimeout = new TimeSpan(0, 0, maxseconds);
                        binding.SendTimeout = new TimeSpan(0, 0, maxseconds + 10);

                        // The client is built before the login settings are read. If no settings
                        // are cached, it stays Created and unopened, and both Transmit and Run
                        // treat it as not connected.
                        _communicationServiceClient = new CommunicationServiceClient(binding, endAdr);

                        _loginSettings = LoginSettingsCache.GetLoginSettings(_serverId);
                        if (_loginSettings != null)
                        {
                            _username = _loginSettings.UserName;
                            _communicationServiceClient.Open();

                            var curr = DateTime.Now;
                            // Multiply by 10000 to get ticks
                            long max = curr.Ticks + (100 * 10000);
                            while (DateTime.Now.Ticks < max && _communicationServiceClient.State == CommunicationState.Opening)
                            {
                                Thread.Sleep(5);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new MIPException("Unable to connect to EventServer.CommunicationService", exc);
                }
            }
        }

        /// <summary>
        /// Signals the loop to stop and waits up to 300 × 25 ms = 7.5 s for Run to clear _thread.
        /// It returns after that time even if the thread is still running.
        /// </summary>
        internal override void Close()
        {
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("CommunicationClient", "Close - Start " + _serverId.Id);
            _state = State.Stopping;
            int tm = 300;
            while (_thread != null && tm-- > 0)
                Thread.Sleep(25);
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("CommunicationClient", "Close - Complete " + _serverId.Id);
        }

        private string GetServiceUrl()
        {
            Configuration.Instance.GetItem(_serverId.Id, Kind.Server);
            var uris = Configuration.Instance.GetRegisteredServiceUriInfo(Configuration.MAPServiceId, _serverId);
            
            if (uris.Count == 0 || uris[0].UriArray.Count == 0)
                throw new MIPException("Event server not found in registered services");
            var uriInfo = uris[0];

            // A port of 0 is replaced by 22333. Any other port is raised by 2.
            int port = new Uri(uriInfo.UriArray[0]).Port;
            if (port == 0)
                port = 22333;
            else
                port += 2;
            string host = new Uri(uriInfo.UriArray[0]).Host;

            var uri = "net.tcp://" + host + $":{port}" + "/CommunicationService";
            // Cached so the Uri property reports the address of the latest connection attempt.
            _uri = new Uri(uri);
            return uri;
        }

        internal override Uri Uri
        {
            get { return _uri; }
        }

        /// <summary>
        /// Only queues the filter and its receiver. Registration on the server happens on the next
        /// loop pass. A second call with the same filter Id replaces the receiver.
        /// </summary>
        internal override void StoreForRegistration(MessageReceiver messageReceiver,
            CommunicationFilter communicationFilter)
        {
            lock (_lockObject)
            {
                _myRegisteredFilters.Add(communicationFilter);
                _messageReceivers[communicationFilter.Id] = messageReceiver;
            }
        }

        /// <summary>
        /// Queued for RunCheckToRemoveFilterOnserver, which unregisters the id on the server and
        /// drops its receiver.
        /// </summary>
        internal override void ToBeRemoved(Guid id)
        {
            _toBeRemovedFilters.Add(id);
        }

        /// <summary>
        /// Wraps the message as an ExternalMessage from this client endpoint and sends it
        /// synchronously to destinationEndPoint. It may open the session first. On failure it
        /// always throws a MIPException.
        /// </summary>
        internal override void Transmit(Message message, FQID destinationEndPoint, FQID destinationObject,
            FQID sourceObject)
        {
            try
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient", "Transmit - " + message.MessageId);
                // This is only a log entry. The call still goes ahead on the UI thread.
                if (Application.MessageLoop)
                    EnvironmentManager.Instance.Log(false, "MessageCommunication.Transmit", " Being called on the UI thread (Not recommended)");
                var extMessage = new ExternalMessage(message.MessageId)
                {
                    SourceEndPointType = EndPointType.Client,
                    SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                    Destination = destinationObject,
                    Source = sourceObject,
                    Reason = message.Reason,
                    RelatedFQID = message.RelatedFQID,
                    Data = message.Data
                };

                // Opens a session on demand, so Transmit can run before the background loop has
                // connected.
                InitSession();
                if (_communicationServiceClient == null ||
                    _communicationServiceClient.State != CommunicationState.Opened)
                    throw new MIPException("Unable to reach EventServer");

                lock (_lockObject)
                {
                    // A failed send is retried exactly once. An exception from the second attempt
                    // reaches the outer catch and is wrapped.
                    try
                    {
                        _communicationServiceClient.TransmitMessage(_loginSettings.Token, destinationEndPoint, extMessage);
                    }
                    catch (Exception)
                    {
                        if (EnvironmentManager.Instance.TraceMessageCommunication)
                            MipTrace.MgsCom("CommunicationClient", "Transmit retry - " + message.MessageId);
                        _communicationServiceClient.TransmitMessage(_loginSettings.Token, destinationEndPoint, extMessage);
                    }
                }
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient", "Transmit end - " + message.MessageId);
            }
            catch (Exception exc)
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient", "Transmit exception - " + exc.Message);
                // MIPExceptions raised above, such as the unreachable case, are rethrown
                // unchanged. Anything else is wrapped, so callers only see MIPException.
                if (exc is MIPException)
                    throw;
                throw new MIPException("Unable to Transmit", exc);
            }
        }

        /// <summary>
        /// The setter notifies the MessageCommunication and the manager only when the value
        /// actually changes. Repeated assignments of true on each loop pass raise no events.
        /// </summary>
        internal override bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                if (_isConnected != value)
                {
                    _isConnected = value;
                    _messageCommunication.FireConnectionStateChanged();
                    MessageCommunicationManager.FireConnectionStateChanged(_messageCommunication, _messageCommunication.ServerId,
                        _messageCommunication.Uri);
                }
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
            Justification = "For later...")]
        private void Run()
        {
            try
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    EnvironmentManager.Instance.Log(false, "CommunicationClient background thread", "Now starting...");
                for (; _state != State.Stopped;)
                {
                    try
                    {
                        // A dead or missing session is closed without logoff, the announcement
                        // flag is reset, and a new session is opened.
                        if (_communicationServiceClient == null ||
                            _communicationServiceClient.State != CommunicationState.Opened)
                        {
                            try
                            {
                                ClientClose(false);
                                _serverKnowMe = false;
                                InitSession();
                            }
                            catch (Exception)
                            {
                                // Session could still be invalid...
                                if (_state == State.Stopping)
                                    _state = State.Stopped;
                                else
                                {
                                    // When not stopping, a failed connect waits 5 s before the
                                    // next attempt. When stopping, the state becomes Stopped and
                                    // the loop ends.
                                    Thread.Sleep(5000);
                                }
                                continue; //...and wait some more.
                            }
                        }

                        // This can still be false when no login settings were cached or opening
                        // exceeded the 100 ms wait. That pass then only traces the state.
                        if (_communicationServiceClient.State == CommunicationState.Opened)
                        {
                            // The receive call happens before register and remove, so queued
                            // filter work waits for it to return. RunTryGetFromServer shortens its
                            // wait argument when work is pending.
                            object[] elements = RunTryGetFromServer();
                            RunCheckToRegisterOnServer();
                            
                            // Runs after filter registration, so the announcement is sent over a
                            // session that already carries this endpoint's filters. If sending
                            // fails, TellWhoIAm leaves the flag false and the next pass retries.
                            if (!_serverKnowMe)
                            {
                                TellWhoIAm();
                                IsConnected = true;
                            }

                            RunCheckToRemoveFilterOnserver();

                            // Stopping is honoured only after pending registrations and removals
                            // have been sent. Elements received in this pass are not dispatched.
                            if (_state == State.Stopping)
                            {
                                _state = State.Stopped;
                                continue; //...and wait some more.
                            }

                            //process new messages
                            if (elements != null && elements.Length > 0)
                            {
                                // Receivers are collected under the lock but invoked after it is
                                // released, so receiver code does not hold up other threads that
                                // call StoreForRegistration or Transmit.
                                var listHandler = new List<MessageHolder>();
                                lock (_lockObject)
                                {
                                    foreach (var el in elements)
                                    {
                                        // Each element is a CommunicationFilter to add to the
                                        // server-defined set, a Guid to remove from it, or an
                                        // ExternalMessage to dispatch. Any other type is ignored.
                                        var filter = el as CommunicationFilter;
                                        if (filter != null)
                                        {
                                            if (EnvironmentManager.Instance.TraceMessageCommunication)
                                                MipTrace.MgsCom("CommunicationClient",
                                                    "Thread - Server communication filter received - " +
                                                    filter.CommunicationIdFilter.MessageId);
                                            if (!_serverDefinedFilters.ContainsKey(filter.Id))
                                                _serverDefinedFilters.Add(filter.Id, filter);
                                        }

                                        if (el is Guid)
                                        {
                                            var id = (Guid)el;
                                            if (_serverDefinedFilters.ContainsKey(id))
                                                _serverDefinedFilters.Remove(id);
                                        }

                                        var msg = el as ExternalMessage;
                                        if (msg != null)
                                        {
                                            // Three control message ids switch trace flags. Only
                                            // Data equal to the string YES turns a flag on, and
                                            // any other value turns it off. These messages are
                                            // never dispatched.
                                            if (msg.MessageId == "MESSAGECOMTRACE")
                                                EnvironmentManager.Instance.TraceMessageCommunication = ("YES").Equals(msg.Data);
                                            else if (msg.MessageId == "TRACESENDDETAILS")
                                                EnvironmentManager.Instance.TraceSendDetails = ("YES").Equals(msg.Data);
                                            else if (msg.MessageId == "TRACEFUNCTIONCALLS")
                                                EnvironmentManager.Instance.TraceFunctionCalls = ("YES").Equals(msg.Data);
                                            else
                                            {
                                                if (EnvironmentManager.Instance.TraceMessageCommunication)
                                                    MipTrace.MgsCom("CommunicationClient", "Thread - Message received - " + msg.MessageId);
                                                // Message ids ending in Command are dropped unless
                                                // the security level is Low.
                                                if (MessageCommunicationManager.Security != MessageCommunicationManager.SecurityLevel.Low && msg.MessageId.EndsWith("Command"))
                                                {
                                                    // Skip - commands are only accepted at low security
                                                }
                                                else
                                                {
                                                    // One message may match several registered filters,
                                                    // and each match with a known receiver yields its
                                                    // own holder. For example, two filters for the same
                                                    // id give two receiver calls.
                                                    foreach (CommunicationFilter  cFilter in _myRegisteredFiltersOnServer)
                                                    {
                                                        if (!cFilter.CommunicationIdFilter.Match(msg,
                                                            cFilter.EndPoint, cFilter.EndPointType)) continue;

                                                        try
                                                        {
                                                            if (_messageReceivers.ContainsKey(cFilter.Id))
                                                            {
                                                                // The receiver gets a fresh Message. Only id, data,
                                                                // reason, related FQID and the source endpoint are
                                                                // copied across.
                                                                var externalMsg = new Message(msg.MessageId);
                                                                externalMsg.Data = msg.Data;
                                                                externalMsg.Reason = msg.Reason;
                                                                externalMsg.RelatedFQID = msg.RelatedFQID;
                                                                externalMsg.ExternalMessageSourceEndPoint = msg.SourceEndPoint;

                                                                var messageHandler = new MessageHolder
                                                                {
                                                                    Message = externalMsg,
                                                                    MessageReceiver = _messageReceivers[cFilter.Id],
                                                                    Source = msg.Source,
                                                                    Destination = msg.Destination
                                                                };
                                                                listHandler.Add(messageHandler);
                                                            }
                                                        }
                                                        catch (Exception exc)
                                                        {
                                                            EnvironmentManager.Instance.Log(false, "CommunicationClient.MessageDispatcher", exc.Message);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The local catch-all receiver is registered when the first
                                    // server filter arrives and unregistered when the last one is
                                    // removed. This check runs only on passes that received
                                    // elements.
                                    if (_serverDefinedFilters.Count > 0)
                                    {
                                        if (_msgObject == null)
                                            _msgObject = EnvironmentManager.Instance.RegisterReceiver(MessageHandler,
                                                new AnyFilter());
                                    }
                                    else if (_msgObject != null)
                                    {
                                        EnvironmentManager.Instance.UnRegisterReceiver(_msgObject);
                                        _msgObject = null;
                                    }
                                }

                                // Stopping ends dispatch early. An exception from one receiver is
                                // logged with its declaring type and method and does not stop the
                                // others.
                                foreach (var messageHandler in listHandler)
                                {
                                    if (_state == State.Stopping) break;
                                    try
                                    {
                                        if (EnvironmentManager.Instance.TraceMessageCommunication)
                                            MipTrace.MgsCom("CommunicationClient",
                                                "Thread - Invoke Message Receiver START - " +
                                                messageHandler.Message.MessageId +
                                                ", Receive Method:" +
                                                messageHandler.MessageReceiver.Method.DeclaringType.Name);
                                        messageHandler.MessageReceiver.Invoke(messageHandler.Message, messageHandler.Destination,
                                            messageHandler.Source);
                                        if (EnvironmentManager.Instance.TraceMessageCommunication)
                                            MipTrace.MgsCom("CommunicationClient",
                                                "Thread - Invoke Message Receiver END - " + messageHandler.Message.MessageId +
                                                ", Receive Method:" +
                                                messageHandler.MessageReceiver.Method.DeclaringType.Name);
                                    }
                                    catch (Exception ex)
                                    {
                                        EnvironmentManager.Instance.Log(true, "MessageCommunication", "Exception from plugin:" + messageHandler.MessageReceiver.Method.DeclaringType.Name + "." +
                                                messageHandler.MessageReceiver.Method.Name + " - " + ex.Message);
                                    }
                                }
                            }
                        }
                        else
                            MipTrace.MgsCom("CommunicationClient", "Thread ComunicationState = " + _communicationServiceClient.State);
                    }
                    catch (MessageFilterNotRegisteredMIPException)
                    {
                        if (EnvironmentManager.Instance.TraceMessageCommunication)
                            MipTrace.MgsCom("CommunicationClient", "Thread MessageFilterNotRegisteredMIPException ");
                        //The event server has available unsaved state such as filters registered by this endpoint. It is restarting itself assuming something has crashed.
                        //In a way, it is healed by this client quickly registering it's filters again.                        
                        _myRegisteredFilters.AddRange(_myRegisteredFiltersOnServer);
                        _myRegisteredFiltersOnServer = new Collection<CommunicationFilter>();
                    }
                    catch (EndpointNotFoundException)
                    {
                        if (EnvironmentManager.Instance.TraceMessageCommunication)
                            MipTrace.MgsCom("CommunicationClient", "Thread EndpointNotFoundException");
                        // The session is closed without logoff because the server cannot be
                        // reached. The 5 s pause keeps reconnection attempts spaced out.
                        ClientClose(true);
                        Thread.Sleep(5000);
                    }
                    catch (Exception exc)
                    {
                        ClientClose(true);
                        // In case of a broken service, reconnect to service and register filters
                        _myRegisteredFilters.AddRange(_myRegisteredFiltersOnServer);
                        _myRegisteredFiltersOnServer = new Collection<CommunicationFilter>();

                        EnvironmentManager.Instance.Log(false, "CommunicationClient", exc.Message);
                        Thread.Sleep(2000);
                    }

                    // The loop also stops once the application is no longer logged on.
                    if (EnvironmentManager.Instance == null ||
                        !EnvironmentManager.Instance.ApplicationLoggedOn)
                    {
                        MipTrace.MgsCom("CommunicationClient", "Thread Application Stopped??  " + EnvironmentManager.Instance.ApplicationLoggedOn);
                        _state = State.Stopped;
                    }
                }

                // A normal exit closes with logoff, so the server receives
                // EndPointCloseIndication.
                ClientClose();
            }
            catch (Exception exc)
            {
                if (EnvironmentManager.Instance != null)
                    EnvironmentManager.Instance.Log(true, "CommunicationClient background thread", "Exception ...", exc);
            }
            finally
            {
                if (EnvironmentManager.Instance != null && EnvironmentManager.Instance.TraceMessageCommunication)
                    EnvironmentManager.Instance.Log(false, "CommunicationClient background thread", "Now stopping...");
            }
            // Clearing the field ends the wait in Close and lets Init start a new thread.
            _thread = null; //Allows client to create new thread if the client should want to later on.
        }

        /// <summary>
        /// Returns the received elements, or null when the state is not Running. It is called only
        /// while the session is Opened.
        /// </summary>
        private object[] RunTryGetFromServer()
        {
            object[] elements = null;
            // With nothing waiting to be registered or removed, Receive is passed 3000. With any
            // pending work, it is passed 100.
            int sleepTime = _myRegisteredFilters.Count == 0 && _toBeRemovedFilters.Count == 0 ? 3000 : 100;
            if(_state == State.Running)
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient",
                    "Thread - Received Message Try ..... " + MessageCommunicationManager.EndPointFQID.ObjectId);
                elements = _communicationServiceClient.Receive(_loginSettings.Token, MessageCommunicationManager.EndPointFQID, sleepTime);
                            if(elements != null && elements.Length > 0 && EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient",
                        "Thread - Received Message Array  - " + elements.Length);
            }
            else if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("CommunicationClient", "Thread state = " + _state);
            return elements;
        }

        /// <summary>
        /// Moves every pending filter into the registered list. The server call is made only for
        /// filters whose Id is not already recorded there. A failing server call leaves the pending
        /// list untouched, and Run's exception handler requeues the registered ones as well.
        /// </summary>
        private void RunCheckToRegisterOnServer()
        {
            if (_state == State.Running && _myRegisteredFilters.Count > 0)
            {
                lock (_lockObject)
                {
                    foreach (CommunicationFilter filter in _myRegisteredFilters)
                    {
                        if (!_myRegisteredFiltersOnServer.Any(f => f.Id.Equals(filter.Id)))
                        {
                            if (EnvironmentManager.Instance.TraceMessageCommunication)
                                MipTrace.MgsCom("CommunicationClient",
                                "Thread - Register on server - " + filter.CommunicationIdFilter.MessageId);
                            _communicationServiceClient.RegisterCommunicationFilter(_loginSettings.Token, filter);
                        }
                        _myRegisteredFiltersOnServer.Add(filter);
                    }
                    // Cleared only after every filter was processed without an exception.
                    _myRegisteredFilters.Clear();
                }
                IsConnected = true;
            }
        }

        /// <summary>
        /// Processes queued removals. For each id, the local registration is dropped unless another
        /// registered filter shares its MessageId. The server unregister call and receiver removal
        /// happen in every case.
        /// </summary>
        private void RunCheckToRemoveFilterOnserver()
        {
            if (_toBeRemovedFilters.Count > 0)
            {
                lock (_lockObject)
                {
                    // The queue is swapped for a new one, so ids queued during processing wait for
                    // the next pass instead of changing the collection being enumerated.
                    var tmpToBeRemovedFilters = _toBeRemovedFilters;
                    _toBeRemovedFilters = new Collection<Guid>();
                    foreach (var messageReceiverId in tmpToBeRemovedFilters)
                    {
                        foreach (CommunicationFilter tomb in _myRegisteredFiltersOnServer)
                        {
                            if (tomb.Id != messageReceiverId) continue;

                            // We cannot remove the CommunicationFilter, only continue if nobody has that same messageType
                            var notLast = false;
                            // Example: filters A and B both use MessageId X. Removing A finds B,
                            // so A stays in the registered list, but A's receiver is still removed
                            // and A is no longer dispatched to.
                            foreach (var current in _myRegisteredFiltersOnServer)
                            {
                                if (tomb.CommunicationIdFilter.MessageId == current.CommunicationIdFilter.MessageId && current.Id != tomb.Id)
                                    notLast = true;
                            }
                            if (notLast)
                                break;

                            if (EnvironmentManager.Instance.TraceMessageCommunication)
                                MipTrace.MgsCom("CommunicationClient",
                                    "Thread - Remove from server - " + tomb.CommunicationIdFilter.MessageId);

                            _myRegisteredFiltersOnServer.Remove(tomb);
                            break;
                        }

                        // This call is made even when the id matched no registered filter.
                        _communicationServiceClient.UnRegisterCommunicationFilter(_loginSettings.Token, MessageCommunicationManager.EndPointFQID,
                            messageReceiverId);

                        if (_messageReceivers.ContainsKey(messageReceiverId))
                            _messageReceivers.Remove(messageReceiverId);
                    }
                }
            }
        }

        /// <summary>
        /// Announces this endpoint and user name to the server. Errors are swallowed so that a
        /// failed announcement is simply retried on the next pass.
        /// </summary>
        private void TellWhoIAm()
        {
            try
            {
                if (!_serverKnowMe)
                {
                    _endPointIdentityData = new EndPointIdentityData
                    {
                        EndPointFQID = MessageCommunicationManager.EndPointFQID,
                        IdentityName = _username
                    };

                    // Transmit with null destinations. This goes through InitSession, which locks
                    // on this and not on _lockObject.
                    Transmit(new Message("MessageCommunication.NewEndPointIndication", _endPointIdentityData), null, null, null);
                    _serverKnowMe = true;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sends EndPointCloseIndication and flushes queued transmissions while the session is
        /// still open. Errors are swallowed so that closing always proceeds.
        /// </summary>
        private void TellLoggingOff()
        {
            try
            {
                if (_serverKnowMe)
                {
                    _endPointIdentityData = new EndPointIdentityData
                    {
                        EndPointFQID = MessageCommunicationManager.EndPointFQID,
                        IdentityName = _username
                    };

                    Transmit(new Message("MessageCommunication.EndPointCloseIndication", _endPointIdentityData), null, null, null);

                    // Called from ClientClose while _lockObject is already held. Monitor locks are
                    // reentrant, so the same thread takes it again here.
                    lock (_lockObject)
                    {
                        // Also flush the messageQ
                        foreach (TransmitHolder h in _toBeTransmitted)
                            _communicationServiceClient.TransmitMessage(_loginSettings.Token,
                                h.DestinationEndPoint, h.ExternalMessage);
                        _toBeTransmitted.Clear();
                    }

                    _serverKnowMe = false;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Closes an Opened session, with a logoff unless serverUnavail is set, and marks the
        /// client disconnected. On any exception the channel is aborted instead. In every case the
        /// client reference is cleared so the next InitSession builds a new one.
        /// </summary>
        private void ClientClose(bool serverUnavail = false)
        {
            try
            {
                lock (_lockObject)
                {
                    if (_communicationServiceClient != null && 
                        _communicationServiceClient.State == CommunicationState.Opened)
                    {
                        if (EnvironmentManager.Instance.TraceMessageCommunication)
                            MipTrace.MgsCom("CommunicationClient", "ClientClose start - " + _serverId.Id);
                        // Logoff is skipped when the server is known to be unreachable, so no send
                        // timeouts are added to the close.
                        if (_communicationServiceClient.State == CommunicationState.Opened & !serverUnavail)
                            TellLoggingOff();

                        _communicationServiceClient.Close();
                        if (EnvironmentManager.Instance.TraceMessageCommunication)
                            MipTrace.MgsCom("CommunicationClient", "ClientClose end - " + _serverId.Id);
                    }
                }
                // Reached only when closing did not throw. After an exception, IsConnected keeps
                // its previous value.
                IsConnected = false;
            }
            catch (CommunicationException)
            {
                if (_communicationServiceClient != null)
                    _communicationServiceClient.Abort();
            }
            catch (TimeoutException)
            {
                if (_communicationServiceClient != null)
                    _communicationServiceClient.Abort();
            }
            catch (Exception)
            {
                if (_communicationServiceClient != null)
                    _communicationServiceClient.Abort();
            }
            // Runs after both normal and failed closes, so the reference never points at a closed
            // or aborted channel.
            _communicationServiceClient = null;
        }

        /// <summary>
        /// Local catch-all receiver. Outside High security, it forwards each local message whose id
        /// matches a server-defined filter to that filter's requester endpoint. Send failures are
        /// logged and the message is dropped. It always returns null.
        /// </summary>
        private object MessageHandler(Message message, FQID dest, FQID source)
        {
            if (MessageCommunicationManager.Security == MessageCommunicationManager.SecurityLevel.High)
            { // Not allowed to re-transmit message on high security

            }
            else
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient", "MessageHandler start - " + message.MessageId);
                lock (_lockObject)
                {
                    // Messages carrying login settings are never forwarded.
                    if (message.Data != null && _prohibitedClasses.Contains(message.Data.GetType()))
                        return null;

                    // Runs under _lockObject because the background loop edits
                    // _serverDefinedFilters under the same lock. Transmit re-entering that lock on
                    // this thread is allowed.
                    foreach (Guid cfid in _serverDefinedFilters.Keys)
                    {
                        CommunicationFilter cfilter = _serverDefinedFilters[cfid];
                        if (cfilter.CommunicationIdFilter.MatchId(message.MessageId))
                        {
                            try
                            {
                                Transmit(message, cfilter.RequesterEndPoint, dest, source);
                            }
                            catch (Exception exc)
                            {
                                EnvironmentManager.Instance.Log(true, "MessageCommunication",
                                    "Unable to Transmit to EventServer (Message ignored):" + exc.Message);
                            }
                        }
                    }
                }
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("CommunicationClient", "MessageHandler end - " + message.MessageId);
            }
            return null;
        }
    }

    /// <summary>
    /// One pending receiver call, built under the lock in Run and invoked after the lock is
    /// released.
    /// </summary>
    internal class MessageHolder
    {
        internal MessageReceiver MessageReceiver;
        internal Message Message;
        internal FQID Destination;
        internal FQID Source;
    }

    /// <summary>
    /// One queued outgoing message that TellLoggingOff sends before the session closes.
    /// </summary>
    internal class TransmitHolder
    {
        internal FQID DestinationEndPoint;
        internal ExternalMessage ExternalMessage;
    }
}
