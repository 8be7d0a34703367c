/*
 * Keeps a net.tcp connection to the event server's communication service on a background thread,
 * registers message filters there, polls for incoming messages and hands them to the registered
 * receivers. Init starts the worker thread. Run loops until Close sets the stop flag or the
 * application is no longer logged on, and rebuilds the session through ClientClose and InitSession
 * whenever the channel is not open. Filters wait in a pending list until the worker registers
 * them, then move to an on-server list, and move back on certain failures so a later iteration
 * registers them again. Transmit sends on the caller's thread over the same channel the worker
 * uses, so both take _lockObject around service calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using VideoOS.Platform.Login;

namespace VideoOS.Platform.Messaging.Internal
{
    /// <summary>
    /// State here is shared between the worker thread and callers of Transmit, StoreForRegistration
    /// and ToBeRemoved.
    /// </summary>
    internal class CommunicationClientOnServer : ICommunicationClient
    {
        /// <summary>
        /// Null when there is no session; InitSession replaces it when it is not Opened, and
        /// ClientClose sets it back to null.
        /// </summary>
        private CommunicationServiceClient _communicationServiceClient;
        private System.Threading.Thread _thread;
        /// <summary>
        /// Checked once per loop iteration, so the worker stops only after the current iteration,
        /// which may include a Receive call, has finished.
        /// </summary>
        private bool _stop;
        /// <summary>
        /// Reset to false on each reconnect, so the identity message is sent again for every new
        /// session.
        /// </summary>
        private bool _serverKnowMe;
        /// <summary>
        /// Set as a side effect of GetServiceUrl and stays null until the first session attempt.
        /// </summary>
        private Uri _uri;
        private string _username = "";
        private EndPointIdentityData _endPointIdentityData;
        /// <summary>
        /// Its Token is passed with every service call; it is read again from the cache each time a
        /// new client is built.
        /// </summary>
        private LoginSettings _loginSettings;

        /// <summary>
        /// Pending filters, filled by StoreForRegistration and by the error handlers in Run; the
        /// worker registers them and then clears this list.
        /// </summary>
        private List<CommunicationFilter> _myRegisteredFilters = new List<CommunicationFilter>();
        /// <summary>
        /// Filters the server has accepted; while this is non-empty the worker polls Receive, and
        /// incoming messages are matched only against these.
        /// </summary>
        private Collection<CommunicationFilter> _myRegisteredFiltersOnServer = new Collection<CommunicationFilter>();
        // store registered messagereceivers also, the ICommunicationService needs to tell the server
        // receivers have no identity, and store them here along with corresponding Guid as key
        private Dictionary<Guid, MessageReceiver> _messageReceivers = new Dictionary<Guid, MessageReceiver>();
        /// <summary>
        /// Ids queued by ToBeRemoved; the worker unregisters them at the server and drops their
        /// receivers.
        /// </summary>
        private Collection<Guid> _toBeRemovedFilters = new Collection<Guid>();
        /// <summary>
        /// Queue the worker sends and then clears after each polling step.
        /// </summary>
        private Collection<TransmitHolder> _toBeTransmitted = new Collection<TransmitHolder>();
        // lockobject used for locking when communicating with the server
        private object _lockObject = new object();

        internal CommunicationClientOnServer()
        {
        }

        /// <summary>
        /// Starts a worker only when none is running; Run sets _thread back to null when it ends,
        /// so a later Init can start a fresh one.
        /// </summary>
        internal override void Init()
        {
            try
            {
                if (_thread == null)
                {
                    // Clears a stop request left by an earlier Close before the new thread reads
                    // the flag.
                    _stop = false;
                    _thread = new System.Threading.Thread(Run);
                    // A background thread does not keep the process alive on shutdown.
                    _thread.IsBackground = true;
                    _thread.Name = "CommunicationClient";
                    _thread.Start();
                }
            }
            catch (Exception ex)
            {
                throw new MIPException("Unable to connect to EventServer.CommunicationService", ex);
            }
        }

        /// <summary>
        /// Does nothing while the channel is Opened; otherwise builds a new client and opens it
        /// only when login settings exist for the configured server, wrapping any failure in
        /// MIPException.
        /// </summary>
        private void InitSession()
        {
            try
            {
                if (_communicationServiceClient == null || _communicationServiceClient.State != CommunicationState.Opened)
                {
                    string serviceUrl = GetServiceUrl();
                    EndpointAddress address = new EndpointAddress(serviceUrl);
                    // Streamed transfer, message and buffer limits at int.MaxValue (0x7fffffff),
                    // and no security mode on the binding.
                    NetTcpBinding netTcpBinding = new NetTcpBinding()
                    {
                        ReaderQuotas = { MaxStringContentLength = int.MaxValue },
                        TransactionFlow = false,
                        TransactionProtocol = TransactionProtocol.Default,
                        TransferMode = TransferMode.Streamed,
                        MaxReceivedMessageSize = 0x7fffffff,
                        MaxBufferSize = 0x7fffffff,
                        MaxBufferPoolSize = 0x7fffffff,
                        Security = { Mode = SecurityMode.None }
                    };
                    _communicationServiceClient = new CommunicationServiceClient(netTcpBinding, address);
                    // all messages through a logged on CommunicationClient will have the login
                    // (session token) of the logged on user
                    _loginSettings = LoginSettingsCache.GetLoginSettings(Configuration.Instance.ServerFQID.ServerId);
                    // Without login settings the client is left unopened, so callers see a state
                    // other than Opened and the worker tries again on its next iteration.
                    if (_loginSettings != null)
                    {
                        _username = _loginSettings.UserName;
                        _communicationServiceClient.Open();
                        // wait max 100 milliseconds for socket to Open, wait in smaller steps to optimize throughput
                        long endTimeTicks = DateTime.Now.Ticks + 1000000;
                        while (DateTime.Now.Ticks < endTimeTicks && _communicationServiceClient.State == CommunicationState.Opening)
                            System.Threading.Thread.Sleep(5);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new MIPException("Unable to connect to EventServer.CommunicationService", ex);
            }
        }

        /// <summary>
        /// Close the channel connection - shutdown the running thread
        /// </summary>
        internal override void Close()
        {
            // Only raises the flag; the worker notices it at its next loop check and closes the
            // channel itself.
            _stop = true;
        }

        private string GetServiceUrl()
        {
            List<Configuration.ServiceURIInfo> serviceInfo = Configuration.Instance.GetRegisteredServiceUriInfo(Configuration.MAPServiceId, EnvironmentManager.Instance.MasterSite.ServerId);

            if (serviceInfo.Count == 0 || serviceInfo[0].UriArray.Count == 0)
                throw new MIPException("Event server not found in registered services");

            Configuration.ServiceURIInfo sui = serviceInfo[0];
            int serverPort = new Uri(sui.UriArray[0]).Port;
            if (serverPort == 0) // entry not found
                serverPort = 22333;
            else
                serverPort = serverPort + 2; // EventServer listens on registered port+2
            string host = new Uri(sui.UriArray[0]).Host;
            string url = "net.tcp://" + host + string.Format(":{0}/CommunicationService", serverPort);
            // Stored so the Uri property reports the address of the last session attempt.
            _uri = new Uri(url);
            return url;
        }

        internal override Uri Uri
        {
            get { return _uri; }
        }

        /// <summary>
        /// Method called from a specific RegisterReceiver
        /// <para>Main purpose is to add corresponding CommunicationFilter and MessageReceiver to lists to keep track of,</para>
        /// <para>this is used to reinsert the CommunicationFilter after a server reconnect is done</para>
        /// </summary>
        /// <param name="messageReceiver">the designated messageReceiver to be receiving messages</param>
        /// <param name="communicationFilter">the designated communicationFilter that filtrates messages</param>
        internal override void StoreForRegistration(MessageReceiver messageReceiver, CommunicationFilter communicationFilter)
        {
            // The lock keeps this from running while the worker is iterating or clearing the
            // pending list; a second filter with the same Id replaces the receiver stored for that
            // Id.
            lock (_lockObject)
            {
                _myRegisteredFilters.Add(communicationFilter);
                _messageReceivers[communicationFilter.Id] = messageReceiver;
            }
        }

        /// <summary>
        /// Takes effect only when the worker next runs with an open channel, so the receiver can
        /// still get messages until then.
        /// </summary>
        internal override void ToBeRemoved(Guid id)
        {
            _toBeRemovedFilters.Add(id);
        }

        /// <summary>
        /// Wraps the message in an ExternalMessage stamped with this endpoint, makes sure a session
        /// exists, and sends it synchronously; MIPExceptions pass through unchanged and any other
        /// error becomes "Unable to Transmit".
        /// </summary>
        internal override void Transmit(Message message, FQID destinationEndPoint, FQID destinationObject, FQID sourceObject)
        {
            try
            {
                ExternalMessage externalMessage = new ExternalMessage(message.MessageId)
                {
                    SourceEndPointType = EndPointType.Client,
                    SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                    Destination = destinationObject,
                    Source = sourceObject,
                    Reason = message.Reason,
                    RelatedFQID = message.RelatedFQID,
                    Data = message.Data
                };

                InitSession();
                // InitSession can return without an open channel, for example when there are no
                // login settings or the open took longer than 100 ms.
                if ((_communicationServiceClient == null) || (_communicationServiceClient.State != CommunicationState.Opened))
                    throw new MIPException("Unable to reach EventServer");

                // Serialises this call with the worker's calls on the same client object.
                lock (_lockObject)
                {
                    _communicationServiceClient.TransmitMessage(_loginSettings.Token,
                        destinationEndPoint, externalMessage);
                }
            }
            catch (Exception ex)
            {
                if (ex is MIPException)
                    throw;
                throw new MIPException("Unable to Transmit", ex);
            }
        }


        /// <summary>
        /// Reports whether the channel is Opened; the setter ignores any value assigned.
        /// </summary>
        internal override bool IsConnected
        {
            get { return _communicationServiceClient == null ? false : _communicationServiceClient.State == CommunicationState.Opened; }
            set { }
        }

        /// <summary>
        /// Worker loop: reconnect if needed, register pending filters, announce identity,
        /// unregister removed filters, poll and dispatch, then send queued messages.
        /// </summary>
        private void Run()
        {
            try
            {
                EnvironmentManager.Instance.Log(false, "CommunicationClient background thread", "Now starting...");
                while (_stop == false)
                {
                    try
                    {
                        // If not yet connected, or disconnected, we try to reconnect
                        if (_communicationServiceClient == null || _communicationServiceClient.State != CommunicationState.Opened)
                        {
                            try
                            {
                                // Closing first aborts and discards a faulted or half-open client,
                                // so InitSession has to build a new one.
                                ClientClose();
                                _serverKnowMe = false;
                                InitSession();
                            }
                            catch (Exception)
                            {
                                // After a failed connect it waits 5 s; continue goes straight back
                                // to the loop test and skips the logon check at the end of the
                                // loop.
                                System.Threading.Thread.Sleep(5000); // this throttles the looper
                                continue;
                            }
                        }
                        if (_communicationServiceClient.State == CommunicationState.Opened)
                        {
                            // check if need to renew registrations...
                            if (_myRegisteredFilters.Count > 0)
                            {
                                lock (_lockObject)
                                {
                                    // The pending list is cleared only after every registration
                                    // succeeds; if one throws, the handlers below move the
                                    // on-server list back to pending.
                                    foreach (CommunicationFilter filter in _myRegisteredFilters)
                                    {
                                        _communicationServiceClient.RegisterCommunicationFilter(_loginSettings.Token, filter); //this communicates with the server!
                                        _myRegisteredFiltersOnServer.Add(filter);
                                    }
                                    _myRegisteredFilters.Clear();
                                }
                            }
                            // do all looping communication here
                            // make sure the Connected to the Service has had a possibility to register
                            // a unique name to give to the server
                            if (_serverKnowMe == false)
                                TellWhoIAm();

                            // unregister filters, if any to be removed
                            if (_toBeRemovedFilters.Count > 0)
                            {
                                lock (_lockObject)
                                {
                                    // Swapping in a new collection lets ToBeRemoved keep adding
                                    // while this snapshot is processed.
                                    Collection<Guid> tempToBeRemovedFilters = _toBeRemovedFilters;
                                    _toBeRemovedFilters = new Collection<Guid>();

                                    foreach (Guid id in tempToBeRemovedFilters)
                                    {
                                        _communicationServiceClient.UnRegisterCommunicationFilter(_loginSettings.Token, MessageCommunicationManager.EndPointFQID, id);
                                        if (_messageReceivers.ContainsKey(id))
                                            _messageReceivers.Remove(id);
                                        // also remove as registered filter if filter is also instance stored locally
                                        foreach (CommunicationFilter filter in _myRegisteredFiltersOnServer)
                                        {
                                            if (filter.Id == id)
                                            {
                                                _myRegisteredFiltersOnServer.Remove(filter);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // if this client has any registered filters (at the server), go
                            // and try to receive messages
                            if (_myRegisteredFiltersOnServer.Count > 0)
                            {
                                // Called only when at least one filter is registered at the
                                // server; 10000 is passed as the third argument, and the 10 ms
                                // sleep below follows each call.
                                object[] messages = _communicationServiceClient.Receive(_loginSettings.Token, MessageCommunicationManager.EndPointFQID, 10000); //this communicates with the server!
                                if (messages != null && messages.Length > 0)
                                {
                                    // iterate over received messages
                                    lock (_lockObject)
                                    {
                                        foreach (object msg in messages)
                                        {
                                            ExternalMessage externalMessage = msg as ExternalMessage;

                                            // Unless Security is Low, any message whose id ends
                                            // with "Command" is dropped here.
                                            if (externalMessage != null &&
                                                (MessageCommunicationManager.Security == MessageCommunicationManager.SecurityLevel.Low ||
                                                 !externalMessage.MessageId.EndsWith("Command")))
                                            {
                                                // Check if the message is a "logging from system" message here...
                                                if (externalMessage.MessageId == "MESSAGECOMTRACE")
                                                {
                                                    // Tracing switches on only when Data equals "YES";
                                                    // any other value, including null, switches it off.
                                                    EnvironmentManager.Instance.TraceMessageCommunication = "YES".Equals(externalMessage.Data);
                                                }
                                                else if (externalMessage.MessageId == "TRACESENDDETAILS")
                                                {
                                                    EnvironmentManager.Instance.TraceSendDetails = "YES".Equals(externalMessage.Data);
                                                }
                                                else if (externalMessage.MessageId == "TRACEFUNCTIONCALLS")
                                                {
                                                    EnvironmentManager.Instance.TraceFunctionCalls = "YES".Equals(externalMessage.Data);
                                                }
                                                else
                                                {
                                                    // Forward all other messages to their intended destination...
                                                    foreach (CommunicationFilter filter in _myRegisteredFiltersOnServer)
                                                    {
                                                        // Each matching filter dispatches separately, so a
                                                        // message that matches two filters reaches both
                                                        // receivers.
                                                        if (filter.CommunicationIdFilter.Match(
                                                            externalMessage,
                                                            filter.EndPoint,
                                                            filter.EndPointType))
                                                        {
                                                            try
                                                            {
                                                                //  Lookup the message receiver(delegate) to call
                                                                if (_messageReceivers.ContainsKey(filter.Id))
                                                                {
                                                                    Message receivedMessage = new Message(externalMessage.MessageId);
                                                                    receivedMessage.Data = externalMessage.Data;
                                                                    receivedMessage.Reason = externalMessage.Reason;
                                                                    receivedMessage.RelatedFQID = externalMessage.RelatedFQID;
                                                                    receivedMessage.ExternalMessageSourceEndPoint = externalMessage.SourceEndPoint;
                                                                    // invoke the ICommUser (KernelPlugin or ClientPlugin) OnMessage delegate, in try to protect
                                                                    // from user exception
                                                                    _messageReceivers[filter.Id].Invoke(receivedMessage, externalMessage.Destination, externalMessage.Source);
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                // A receiver's exception is only logged, so the
                                                                // remaining filters and messages are still
                                                                // processed.
                                                                EnvironmentManager.Instance.Log(false, "CommunicationClient.MessageDispatcher", ex.Message);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                System.Threading.Thread.Sleep(10);
                            }
                            // wait a while, when there is nothing to do...
                            else if (_toBeTransmitted.Count == 0)
                                System.Threading.Thread.Sleep(1000);

                            // transmit all those messages that must go thru this channel
                            if (_toBeTransmitted.Count > 0)
                            {
                                lock (_lockObject)
                                {
                                    // The queue is cleared only after all sends succeed; if one
                                    // throws, the queue is left as it was.
                                    foreach (TransmitHolder tempTh in _toBeTransmitted)
                                        _communicationServiceClient.TransmitMessage(_loginSettings.Token, tempTh.DestinationEndPoint, tempTh.ExternalMessage); //this communicates with the server !
                                    _toBeTransmitted.Clear();
                                }
                            }
                        }
                    }
                    catch (MessageFilterNotRegisteredMIPException)
                    {
                        // The server no longer knows a filter, so all on-server filters go back to
                        // pending and are registered again on the next iteration.
                        _myRegisteredFilters.AddRange(_myRegisteredFiltersOnServer);
                        _myRegisteredFiltersOnServer = new Collection<CommunicationFilter>();
                    }
                    catch (EndpointNotFoundException)
                    {
                        // Throttles retries while the endpoint is unreachable; the filter lists
                        // are left as they are.
                        System.Threading.Thread.Sleep(5000); // this throttles the looper
                    }
                    catch (Exception ex)
                    {
                        // Any other failure also requeues every filter for registration, then logs
                        // the message.
                        _myRegisteredFilters.AddRange(_myRegisteredFiltersOnServer);
                        _myRegisteredFiltersOnServer = new Collection<CommunicationFilter>(); // clear all filters
                        EnvironmentManager.Instance.Log(false, "CommunicationClient", ex.Message);
                    }
                    // A logoff, or a missing EnvironmentManager instance, ends the loop after this
                    // iteration.
                    if (EnvironmentManager.Instance == null || !EnvironmentManager.Instance.ApplicationLoggedOn)
                        _stop = true;
                }
                // Closes the channel once the loop ends.
                ClientClose();
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "CommunicationClient background thread", "Exception ...", e);
            }
            finally
            {
                EnvironmentManager.Instance.Log(false, "CommunicationClient background thread", "Now stopping...");
            }

            // Clearing the field lets Init start a new worker later.
            _thread = null;
        }

        /// <summary>
        /// Announces this endpoint's FQID and the logged-on user name with a NewEndPointIndication
        /// message that has no destination; on failure the exception is swallowed and _serverKnowMe
        /// stays false, so the next iteration tries again.
        /// </summary>
        private void TellWhoIAm()
        {
            try
            {
                if (_serverKnowMe == false)
                {
                    _endPointIdentityData = new EndPointIdentityData() { EndPointFQID = MessageCommunicationManager.EndPointFQID, IdentityName = _username };
                    Transmit(new Message("MessageCommunication.NewEndPointIndication", _endPointIdentityData), null, null, null);
                    _serverKnowMe = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the client normally only when it is Opened, aborts it if Close throws, and in
        /// every case sets the field to null so the next InitSession builds a new client.
        /// </summary>
        private void ClientClose()
        {
            if (_communicationServiceClient != null)
            {
                try
                {
                    lock (_lockObject)
                    {
                        if (_communicationServiceClient != null && (_communicationServiceClient.State == CommunicationState.Opened))
                            _communicationServiceClient.Close();
                    }
                }
                catch (CommunicationException)
                {
                    _communicationServiceClient.Abort();
                }
                catch (TimeoutException)
                {
                    _communicationServiceClient.Abort();
                }
                catch (Exception)
                {
                    _communicationServiceClient.Abort();
                }

                _communicationServiceClient = null;
            }
        }
    }
}
