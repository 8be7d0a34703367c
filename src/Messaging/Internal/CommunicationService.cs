/*
 * Runs the server side of a polled message exchange. Remote endpoints push messages in through
 * TransmitMessage and pull them out through Receive, and each endpoint has its own queue keyed by
 * its ObjectId. Messages raised inside the server environment reach MessageHandler, which Init
 * registers once, and are copied into the queues of endpoints whose registered filters accept
 * them. Filters that a client must apply itself are staged in per-endpoint to-add and to-delete
 * tables and handed over inside that client's next Receive result. All tables except the item
 * state cache share the lock on _communicationFilters, and every contact refreshes a timestamp
 * that FlushInactiveEndPoints uses to drop endpoints idle for over 60 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.ServiceModel;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using VideoOS.Platform.Data;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Messaging.Internal
{
    /// <summary>
    /// The KnownType list lets the data contract serializer handle these types when they turn up as
    /// runtime values behind object-typed members, such as message payloads or the object array
    /// that Receive returns.
    /// </summary>
    [KnownType(typeof(ServerId))]
    [KnownType(typeof(EventSource))]
    [KnownType(typeof(FQID))]
    [KnownType(typeof(FolderType))]
    [DataContract(Name = "CommunicationService", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy")]
    [KnownType(typeof(Alarm))]
    [KnownType(typeof(EventHeader))]
    public class CommunicationService : ICommunicationService
    {
        // This dictionary contains those active Communication filters
        private static volatile Dictionary<Guid, CommunicationFilter> _communicationFilters = new Dictionary<Guid, CommunicationFilter>();

        // Each client have a message queue, which the clients can receive messages from
        // a timeout mechanism is implemented, meaning if their is not contact with an EndPointFQID within a given time
        // the queue is removed
        private static Dictionary<Guid, Collection<ExternalMessage>> _messageQueueToClients = new Dictionary<Guid, Collection<ExternalMessage>>();
        /// <summary>
        /// Holds the last contact time per endpoint ObjectId, in UTC. ActiveEndPointActivity writes
        /// it and FlushInactiveEndPoints reads it; an entry older than 60 seconds marks that
        /// endpoint for removal.
        /// </summary>
        private static Dictionary<Guid, DateTime> _activeEndPoints = new Dictionary<Guid, DateTime>();
        /// <summary>
        /// Holds the identity data per active endpoint. It starts with an empty IdentityName on
        /// first contact, is replaced by a NewEndPointIndication, and is returned whole in answer
        /// to WhoAreOnlineRequest.
        /// </summary>
        private static Dictionary<Guid, EndPointIdentityData> _activeEndPointFQIDs = new Dictionary<Guid, EndPointIdentityData>();

        // Some Communication filters must be added but after some time ..
        // For this reason these filters must be added first when a client request messages
        private static Dictionary<Guid, Dictionary<Guid, CommunicationFilter>> _clientRegistreredFiltersToAdd = new Dictionary<Guid, Dictionary<Guid, CommunicationFilter>>();
        /// <summary>
        /// Holds the filter ids each endpoint must drop, kept until that endpoint's next Receive.
        /// Receive returns each one as a bare Guid in its result.
        /// </summary>
        private static Dictionary<Guid, Collection<Guid>> _clientRegistreredFiltersToDelete = new Dictionary<Guid, Collection<Guid>>();
        /// <summary>
        /// Holds the filters already handed to each endpoint. Receive uses it to avoid handing the
        /// same filter over twice, and removes an entry when its deletion id is delivered.
        /// </summary>
        private static Dictionary<Guid, Dictionary<Guid, CommunicationFilter>> _clientRegistreredFilters = new Dictionary<Guid, Dictionary<Guid, CommunicationFilter>>();

        /// <summary>
        /// Holds the last known state per item, keyed by ObjectId, or by the server id when the
        /// ObjectId is empty. It is guarded by its own lock rather than the shared one.
        /// </summary>
        private static Dictionary<Guid, ItemState> _itemStateCache = new Dictionary<Guid, ItemState>();

        /// <summary>
        /// MessageHandler forwards nothing whose Data has exactly one of these runtime types. The
        /// check compares exact types, so a derived type is not caught by it.
        /// </summary>
        private static Collection<Type> _prohibitedClasses = new Collection<Type> { typeof(VideoOS.Platform.Login.LoginSettings) };

        /// <summary>
        /// Holds the handle returned by RegisterReceiver; a non-null value means MessageHandler is
        /// already registered.
        /// </summary>
        private static object _messageReceiver = null;

        /// <summary>
        /// Registers MessageHandler with an AnyFilter so that every message in the environment
        /// passes through it. Once the handle is set, later calls do nothing.
        /// </summary>
        internal static void Init()
        {
            if (_messageReceiver == null)
                _messageReceiver = EnvironmentManager.Instance.RegisterReceiver(MessageHandler, new AnyFilter());
        }

        /// <summary>
        /// Register a CommunicationFilter defined
        /// </summary>
        /// <param name="token"></param>
        /// <param name="communicationFilter">The ArrivedMessageFilter defining</param>
        void ICommunicationService.RegisterCommunicationFilter(string token, CommunicationFilter communicationFilter)
        {
            try
            {
                // Every shared table is changed under this one lock, which TransmitMessage,
                // Receive, MessageHandler and ActiveEndPointActivity also take.
                lock (_communicationFilters)
                {
                    // If the filter id is already registered, the call only runs the video wall
                    // check below. A duplicate neither replaces the stored filter nor stages it
                    // again for clients.
                    if (!_communicationFilters.ContainsKey(communicationFilter.Id))
                    {
                        // Only filters aimed at the server itself, or at any endpoint, are applied
                        // here, and they must name no endpoint or this server's EndPointFQID.
                        // These are the filters MessageHandler later runs against internal
                        // messages.
                        if (communicationFilter.EndPointType == EndPointType.Any || communicationFilter.EndPointType == EndPointType.Server)
                            if (communicationFilter.EndPoint == null || communicationFilter.EndPoint.EqualGuids(MessageCommunicationManager.EndPointFQID))
                            {
                                _communicationFilters.Add(communicationFilter.Id, communicationFilter); // dictionary - add throws exception if present

                                // Touching the requester creates its queue if it has none, so
                                // MessageHandler has a place to put matches for this filter.
                                ActiveEndPointActivity(communicationFilter.RequesterEndPoint);
                            }
                        // Client of server - remember to add later
                        if (communicationFilter.EndPointType == EndPointType.Client && communicationFilter.EndPoint != null)
                        {
                            // The target endpoint's staging table is created on first use and
                            // keyed by filter id, so the same filter is staged only once however
                            // often it is registered.
                            if (!_clientRegistreredFiltersToAdd.ContainsKey(communicationFilter.EndPoint.ObjectId))
                                _clientRegistreredFiltersToAdd.Add(communicationFilter.EndPoint.ObjectId, new Dictionary<Guid, CommunicationFilter>());
                            if (!_clientRegistreredFiltersToAdd[communicationFilter.EndPoint.ObjectId].ContainsKey(communicationFilter.Id))
                                _clientRegistreredFiltersToAdd[communicationFilter.EndPoint.ObjectId].Add(communicationFilter.Id, communicationFilter);
                        }
                        // from Any (in the environment) - remember to add in all active client EndPointFQIDs
                        if (communicationFilter.EndPointType == EndPointType.Any && !communicationFilter.CommunicationIdFilter.MessageId.StartsWith("MessageCommunication."))
                        {
                            // Only endpoints that already have a queue are staged here. Endpoints
                            // that appear later pick up Any filters in ActiveEndPointActivity,
                            // which uses the same MessageCommunication. exclusion.
                            foreach (Guid endpoint in _messageQueueToClients.Keys)
                            {
                                if (!_clientRegistreredFiltersToAdd.ContainsKey(endpoint))
                                    _clientRegistreredFiltersToAdd.Add(endpoint, new Dictionary<Guid, CommunicationFilter>());
                                if (!_clientRegistreredFiltersToAdd[endpoint].ContainsKey(communicationFilter.Id))
                                    _clientRegistreredFiltersToAdd[endpoint].Add(communicationFilter.Id, communicationFilter);
                            }
                        }
                    }
                    // This check runs on every call, duplicates included. A video wall indication
                    // filter registered while running as a service posts Internal.SmartWallStart
                    // into the environment.
                    if (communicationFilter.CommunicationIdFilter.MessageId == "Control.VideoWallIndication" && EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Service)
                        EnvironmentManager.Instance.SendMessage(new Message("Internal.SmartWallStart"));
                }
            }
            catch (Exception ex)
            {
                // The fault is reported and then rethrown, so the calling channel still sees the
                // failure.
                EnvironmentManager.Instance.ExceptionHandler(@"CommunicationService.RegisterCommunicationFilter", ex);
                throw;
            }
        }


        /// <summary>
        /// UnRegister a CommunicationFilter defined by id
        /// </summary>
        /// <param name="token"></param>
        /// <param name="endPoint">the endpoint that registered</param>
        /// <param name="id">The CommunicationFilter id</param>
        void ICommunicationService.UnRegisterCommunicationFilter(string token, FQID endPoint, Guid id)
        {
            try
            {
                lock (_communicationFilters)
                {
                    // The lookup uses the id alone; the endPoint argument is not consulted. Only
                    // filters stored by RegisterCommunicationFilter can be found.
                    if (_communicationFilters.ContainsKey(id))
                    {
                        // The filter is read before it is removed, because its type and endpoint
                        // decide which clients are told of the deletion.
                        CommunicationFilter f = _communicationFilters[id];
                        _communicationFilters.Remove(id);
                        if (f.EndPointType == EndPointType.Client && f.EndPoint != null)
                        {
                            if (!_clientRegistreredFiltersToDelete.ContainsKey(f.EndPoint.ObjectId))
                                _clientRegistreredFiltersToDelete.Add(f.EndPoint.ObjectId, new Collection<Guid>());

                            // The id waits for the target client's next Receive. The collection
                            // accepts repeats, so unregistering twice can queue the id twice.
                            _clientRegistreredFiltersToDelete[f.EndPoint.ObjectId].Add(f.Id);
                        }
                        // An Any filter was staged for every endpoint that had a queue, so its
                        // removal is queued for every endpoint that has a queue now, including
                        // ones that joined after it.
                        if (f.EndPointType == EndPointType.Any)
                        {
                            foreach (Guid ep in _messageQueueToClients.Keys)
                            {
                                if (!_clientRegistreredFiltersToDelete.ContainsKey(ep))
                                    _clientRegistreredFiltersToDelete.Add(ep, new Collection<Guid>());

                                _clientRegistreredFiltersToDelete[ep].Add(f.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The fault is reported and rethrown, as in RegisterCommunicationFilter.
                EnvironmentManager.Instance.ExceptionHandler(@"CommunicationService.RegisterCommunicationFilter", ex);
                throw;
            }
        }


        /// <summary>
        /// Transmit a Messge from one EndPointFQID to another
        /// </summary>
        /// <param name="token"></param>
        /// <param name="destinationEndPoint">Destination EndPointFQID</param>
        /// <param name="message">The message itself - also defining source</param>
        void ICommunicationService.TransmitMessage(string token, FQID destinationEndPoint, ExternalMessage message)
        {
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom(@"CommunicationService", @"TransmitMessage called Begin - " + message.MessageId);
            try
            {
                // The sender must be touched first. This gives it a queue and stages any Any
                // filters for it, and the in-service handlers below write their replies into that
                // queue.
                ActiveEndPointActivity(message.SourceEndPoint);
                // Messages whose id starts with MessageCommunication, plus three named server
                // requests, are answered by the service. They are never routed to other endpoints'
                // queues.
                if (message.MessageId.StartsWith("MessageCommunication") ||
                    message.MessageId == "Server.GetIPAddresRequest" ||
                    message.MessageId == "Server.GetMapRequest" ||
                    message.MessageId == "Analytics.GetAnalyticsMessagesRequest")
                    // special case - handle them in the service
                    HandleWithinService(message);
                else
                {
                    // Send to EndPointFQID queue
                    if (EnvironmentManager.Instance.TraceMessageCommunication)
                        MipTrace.MgsCom(@"CommunicationService", @"TransmitMessage called Before lock - " + message.MessageId);
                    lock (_communicationFilters)
                    {
                        if (EnvironmentManager.Instance.TraceMessageCommunication)
                            MipTrace.MgsCom(@"CommunicationService", @"TransmitMessage called Inside lock - " + message.MessageId);
                        // Records which queues have already received this message, so that no
                        // queue gets it twice in one call.
                        Dictionary<Guid, bool> destInList = new Dictionary<Guid, bool>();
                        // Every endpoint with a queue is considered, the sender included, so a
                        // broadcast also lands back in the sender's own queue.
                        foreach (Guid endpoint in _messageQueueToClients.Keys)
                        {
                            bool found = false;
                            // A direct address matches only its own endpoint. An empty ObjectId or
                            // the broadcast FQID matches every endpoint: with three queues, a
                            // destination of Guid.Empty gives three adds.
                            if (destinationEndPoint != null)
                                if (destinationEndPoint.ObjectId == endpoint || destinationEndPoint.ObjectId == Guid.Empty || destinationEndPoint.ObjectId == MessageCommunication.BroadcastEndPointFQID.ObjectId)
                                    found = true;
                            // Otherwise a filter must accept the message. A filter that names an
                            // endpoint delivers only to that endpoint when a destination is given.
                            // With a null destination, any accepting filter delivers to every
                            // queue.
                            if (!found)
                                // Security filter messages by the use of filters
                                foreach (Guid id in _communicationFilters.Keys)
                                    if (_communicationFilters[id].CommunicationIdFilter.Match(message, destinationEndPoint, EndPointType.Client))
                                        if (destinationEndPoint == null || _communicationFilters[id].EndPoint == null || _communicationFilters[id].EndPoint.ObjectId == endpoint)
                                        {
                                            found = true;
                                            break;
                                        }
                            if (found && !destInList.ContainsKey(endpoint))
                            {
                                // The same message instance is added to every queue it is
                                // delivered to.
                                _messageQueueToClients[endpoint].Add(message);
                                destInList.Add(endpoint, true);
                                LogMessage("TransmitMessage add to queue", message);
                                if (EnvironmentManager.Instance.TraceMessageCommunication)
                                    MipTrace.MgsCom(@"CommunicationService", @"TransmitMessage add message to " + endpoint + @", Count now=" + _messageQueueToClients[endpoint].Count);
                            }
                            else if (EnvironmentManager.Instance.TraceMessageCommunication)
                                MipTrace.MgsCom(@"CommunicationService", @"TransmitMessage NOT add message to " + endpoint + @", Match=" + found + @", destInList.Count" + destInList.Count);
                        }
                    }
                    if (EnvironmentManager.Instance.TraceMessageCommunication)
                        MipTrace.MgsCom(@"CommunicationService", @"TransmitMessage called after lock - " + message.MessageId);
                }
            }
            catch (Exception ex)
            {
                // The fault is reported and rethrown after the trace, so the end trace line is
                // skipped on failure.
                EnvironmentManager.Instance.ExceptionHandler(@"CommunicationService.RegisterCommunicationFilter", ex);
                throw;
            }
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom(@"CommunicationService", @"TransmitMessage called End - " + message.MessageId);
        }

        /// <summary>
        /// Polling mechanism to receive messages adressed to a defined EndPointFQID
        /// </summary>
        /// <param name="token"></param>
        /// <param name="endPoint">EndPointFQID requesting messages</param>
        /// <returns>Array containing ExternalMessage</returns>
        [FaultContract(typeof(MessageFilterNotRegisteredMIPException))]
        object[] ICommunicationService.Receive(string token, FQID endPoint, int timeoutMilliSeconds)
        {
            try
            {
                // Wait up to the given timeout for messages before returning an empty collection
                DateTime timeout = DateTime.Now + TimeSpan.FromMilliseconds(timeoutMilliSeconds);
                // Touching the endpoint before the first check ensures its queue exists and stages
                // Any filters for a new endpoint. This lets even the first Receive call return
                // filters.
                ActiveEndPointActivity(endPoint);
                // The result mixes three kinds of item: ExternalMessage for queued messages,
                // CommunicationFilter for filters the client must add, and Guid for filter ids it
                // must remove.
                Collection<object> externalMessages = new Collection<object>();
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom(@"Web . Receive", @"EndPoint=" + endPoint.ObjectId + @"  Queue:" + _messageQueueToClients[endPoint.ObjectId].Count);

                // Polls until the deadline passes. A timeout of zero or less skips the loop and
                // returns an empty array at once.
                while (timeout.Ticks > DateTime.Now.Ticks)
                {
                    // The lock covers one check only and is never held across the sleep, so
                    // senders can fill the queue between checks.
                    lock (_communicationFilters)
                    {
                        if (_messageQueueToClients.ContainsKey(endPoint.ObjectId))
                        {
                            Collection<ExternalMessage> messages = _messageQueueToClients[endPoint.ObjectId];
                            if (messages.Count > 0)
                            {
                                // Messages are returned in the order they were queued.
                                foreach (ExternalMessage m in messages)
                                {
                                    externalMessages.Add(m);
                                    LogMessage("Web . Receive", m);
                                }
                                // The queue is replaced with a fresh empty collection after its
                                // items have been copied into the result.
                                _messageQueueToClients[endPoint.ObjectId] = new Collection<ExternalMessage>();
                            }
                        }
                        // Each staged filter is returned at most once per endpoint. Ids already in
                        // the delivered set are skipped, and the staging table is cleared
                        // afterwards.
                        if (_clientRegistreredFiltersToAdd.ContainsKey(endPoint.ObjectId))
                        {
                            Dictionary<Guid, CommunicationFilter> toAdd = _clientRegistreredFiltersToAdd[endPoint.ObjectId];
                            // The delivered-set entry for this endpoint is created even when
                            // nothing is staged, so the deletion step below can index it for this
                            // endpoint.
                            if (!_clientRegistreredFilters.ContainsKey(endPoint.ObjectId)) _clientRegistreredFilters.Add(endPoint.ObjectId, new Dictionary<Guid, CommunicationFilter>());
                            if (toAdd.Count > 0)
                            {
                                foreach (Guid id in toAdd.Keys)
                                {
                                    CommunicationFilter cf = toAdd[id];
                                    // A filter that was already delivered is not sent again, but
                                    // it is still cleared from staging below.
                                    if (_clientRegistreredFilters[endPoint.ObjectId].ContainsKey(cf.Id)) continue;
                                    externalMessages.Add(cf);
                                    _clientRegistreredFilters[endPoint.ObjectId].Add(cf.Id, cf);
                                }
                                _clientRegistreredFiltersToAdd[endPoint.ObjectId].Clear();
                            }
                        }
                        // Deletion ids are returned even for filters that were never delivered.
                        // They are removed from the delivered set when present.
                        if (_clientRegistreredFiltersToDelete.ContainsKey(endPoint.ObjectId))
                        {
                            Collection<Guid> toDelete = _clientRegistreredFiltersToDelete[endPoint.ObjectId];
                            if (toDelete.Count > 0)
                            {
                                foreach (Guid id in toDelete)
                                {
                                    externalMessages.Add(id);
                                    if (_clientRegistreredFilters[endPoint.ObjectId].ContainsKey(id)) _clientRegistreredFilters[endPoint.ObjectId].Remove(id);
                                }
                                _clientRegistreredFiltersToDelete[endPoint.ObjectId].Clear();
                            }
                        }                        
                        // Returns as soon as anything has been collected, so one waiting message
                        // ends the poll without waiting for more.
                        if (externalMessages.Count > 0)
                        {
                            if (EnvironmentManager.Instance.TraceMessageCommunication)
                                MipTrace.MgsCom(@"Web . Receive", @"EndPoint=" + endPoint.ObjectId + @"  Result:" + externalMessages.Count);

                            return externalMessages.ToArray();
                        }
                    }
                    // The 10 ms sleep sets how quickly a waiting poll notices new items.
                    Thread.Sleep(10);
                }

                // This line is reached only after the deadline passes with nothing collected, so
                // the array is empty.
                return externalMessages.ToArray();
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler(@"CommunicationService.RegisterCommunicationFilter", ex);
                throw;
            }
        }

        /// <summary>
        /// Handle messages arriving from methods within the Server enviroment
        /// these messages can be repost into the service queue, or passed to the clietts promised to recieve them
        /// </summary>
        /// <param name="message"></param>
        /// <param name="dest"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        static private object MessageHandler(Message message, FQID dest, FQID source)
        {
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom(@"CommunicationService", @"MessageHandler begin - " + message.MessageId);

            // Once any plural Server.NewEventsIndication has been seen, the singular form is
            // dropped entirely, both from the cache and from routing. From then on the plural form
            // alone feeds both.
            if (message.MessageId == "Server.NewEventIndication")
            {
                if (_usingNewEventsIndication)
                        return null;
                StoreItemStatus(message);
            }
            if (message.MessageId == "Server.NewEventsIndication")
            {
                // The flag is set before the cache update, and nothing in this class resets it.
                _usingNewEventsIndication = true;
                StoreItemStatusList(message);
            }

            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom(@"CommunicationService", @"MessageHandler before lock - " + message.MessageId);
            lock (_communicationFilters)
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom(@"CommunicationService", @"MessageHandler inside lock - " + message.MessageId);
                // A prohibited payload stops the message before conversion, so no queue ever
                // receives it.
                if (message.Data != null && _prohibitedClasses.Contains(message.Data.GetType()))
                {
                    if (EnvironmentManager.Instance.TraceMessageCommunication)
                        MipTrace.MgsCom(@"CommunicationService", @"MessageHandler xxx exit - " + message.MessageId);
                    return null;
                }

                // Convert to external message ...
                ExternalMessage em = new ExternalMessage(message.MessageId)
                {
                    SourceEndPointType = EndPointType.Server,
                    SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                    Source = source,
                    Destination = dest,
                    Reason = message.Reason,
                    RelatedFQID = message.RelatedFQID
                };
                // Tracks whether em.Data has been filled. The payload is copied in only when a
                // filter first accepts, so unwanted messages never carry it.
                bool first = false;
                // run filters loop
                foreach (CommunicationFilter f in _communicationFilters.Values)
                {
                    if (EnvironmentManager.Instance.TraceMessageCommunication)
                        MipTrace.MgsCom(@"CommunicationService", @"MessageHandler foreach : " + f.CommunicationIdFilter.MessageId);
                    try
                    {
                        // Filters asking for the singular event get the plural message split up:
                        // each BaseEvent becomes its own Server.NewEventIndication in the
                        // requester's queue. For example, 3 events and 2 such filters from
                        // different requesters add 3 messages to each queue.
                        if (f.CommunicationIdFilter.MatchId("Server.NewEventIndication") && message.MessageId == "Server.NewEventsIndication")
                        {
                            if (_messageQueueToClients.ContainsKey(f.RequesterEndPoint.ObjectId))
                            {
                                IEnumerable<BaseEvent> newEvents = message.Data as IEnumerable<BaseEvent>;
                                if (newEvents != null)
                                {
                                    foreach (BaseEvent newEvent in newEvents)
                                    { 
                                        ExternalMessage nem = new ExternalMessage("Server.NewEventIndication")
                                        {
                                            SourceEndPointType = EndPointType.Server,
                                            SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                                            Source = source,
                                            Destination = dest,
                                            Reason = message.Reason,
                                            RelatedFQID = message.RelatedFQID,
                                            Data = newEvent
                                        };
                                        _messageQueueToClients[f.RequesterEndPoint.ObjectId].Add(nem);
                                        LogMessage("MessageHandler.Add To Queue", nem);
                                    }
                                }
                                // Skips the generic match for this filter. If the requester has no
                                // queue, execution falls through to the trace and nothing is
                                // queued.
                                continue;
                            }
                            if (EnvironmentManager.Instance.TraceMessageCommunication)
                                MipTrace.MgsCom(@"CommunicationService", @"MessageHandler foreach no queue created ??? " + f.CommunicationIdFilter.MessageId);
                        }
                        else
                        if (f.CommunicationIdFilter.Match(em, MessageCommunicationManager.EndPointFQID, EndPointType.Server))
                            if (_messageQueueToClients.ContainsKey(f.RequesterEndPoint.ObjectId))
                            {
                                // A queue that already holds em is skipped, so two accepting
                                // filters from one requester give only one entry.
                                if (!_messageQueueToClients[f.RequesterEndPoint.ObjectId].Contains(em))
                                {
                                    // Lets not call the reflection provider more than needed ...
                                    if (!first)
                                    {
                                        em.Data = message.Data;
                                        first = true;
                                    }
                                    _messageQueueToClients[f.RequesterEndPoint.ObjectId].Add(em);
                                    LogMessage("MessageHandler.Add To Queue", em);
                                }
                            }
                    }
                    catch (Exception ex)
                    {
                        // A failing filter is reported, and the loop moves on to the next filter.
                        EnvironmentManager.Instance.ExceptionHandler(@"CommunicationService.MessageHandler", ex);
                    }
                }
            }
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom(@"CommunicationService", @"MessageHandler after lock and end - " + message.MessageId);
            // Returns null on every path, because the handler only feeds the queues and the cache.
            return null;
        }

        /// <summary>
        /// Sets or overwrites the cached state for an item outside the event stream. It keys
        /// entries the same way as StoreStateForBaseEvent: an FQID whose ObjectId is Guid.Empty is
        /// stored under its ServerId.Id.
        /// </summary>
        public static void InitializeCachedStatus(Item item, string newState)
        {
            lock (_itemStateCache)
            {
                FQID fqid = item.FQID;
                Guid id = fqid.ObjectId;
                if (id == Guid.Empty)
                    id = fqid.ServerId.Id;
            
                // An existing entry keeps its original FQID; only State changes.
                if (_itemStateCache.ContainsKey(id))
                    _itemStateCache[id].State = newState;
                else
                    _itemStateCache[id] =  new ItemState{ FQID = fqid, State = newState  };
            }
        }

        /// <summary>
        /// Set by the first plural NewEventsIndication. From then on MessageHandler ignores the
        /// singular form.
        /// </summary>
        private static bool _usingNewEventsIndication = false;
        /// <summary>
        /// Data that is not a BaseEvent leaves the cache unchanged.
        /// </summary>
        static private void StoreItemStatus(Message message)
        {
            BaseEvent e = message.Data as BaseEvent;
            if (e != null)
                StoreStateForBaseEvent(e);
        }
        /// <summary>
        /// Data that is not an IEnumerable&lt;BaseEvent&gt; is ignored. Events are applied in list
        /// order, so the last event for an item wins.
        /// </summary>
        static private void StoreItemStatusList(Message message)
        {
            IEnumerable<BaseEvent> newEvents = message.Data as IEnumerable<BaseEvent>;

            if (newEvents != null)
                foreach (BaseEvent e in newEvents)
                    StoreStateForBaseEvent(e);
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "New warning and changing the code now is too much work")]
        static private void StoreStateForBaseEvent(BaseEvent baseEvent)
        {
            // Events without a source FQID cannot be keyed and are skipped.
            if (baseEvent == null || baseEvent.EventHeader == null || baseEvent.EventHeader.Source == null || baseEvent.EventHeader.Source.FQID == null)
                return;
            try
            {
                // Set item states
                bool hit = false;
                // Only recognised messages change the cache. Any other message leaves hit false,
                // so the default state text is never stored.
                string newState = "Unknown";
                switch (baseEvent.EventHeader.Message)
                {
                    // The stored state is the header message text itself. For example, an event
                    // with Message "Not Responding" sets State to "Not Responding".
                    case "Enabled":
                    case "Disabled":
                    case "Responding":
                    case "Server Responding":
                    case "Not Responding":
                    case "Server Not Responding":
                    case "NoLicense":
                    case "Communication Stopped":
                        newState = baseEvent.EventHeader.Message;
                        hit = true;
                        break;
                    default:
                        // Any message starting with Input or Output is also kept as a state,
                        // whatever follows. The match uses the current culture and is
                        // case-sensitive.
                        if (baseEvent.EventHeader.Message.StartsWith("Input") || baseEvent.EventHeader.Message.StartsWith("Output"))
                        {
                            newState = baseEvent.EventHeader.Message;
                            hit = true;
                        }
                        break;
                }
                if (hit)
                {
                    // Uses the same key rule as InitializeCachedStatus, so both methods update one
                    // entry per item.
                    FQID fqid = baseEvent.EventHeader.Source.FQID;
                    Guid id = fqid.ObjectId;
                    if (id == Guid.Empty)
                        id = fqid.ServerId.Id;
                    // The cache has its own lock, so state updates do not wait on message routing.
                    lock (_itemStateCache)
                    {
                        if (_itemStateCache.ContainsKey(id))
                            _itemStateCache[id].State = newState;
                        else
                            _itemStateCache[id] = new ItemState { FQID = fqid, State = newState };
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed, so one bad event does not stop the rest of a
                // list.
                EnvironmentManager.Instance.ExceptionHandler(@"StoreStateForBaseEvent", ex);
            }
        }

        /// <summary>
        /// Called on every contact from an endpoint: stamps its time, creates its queue on first
        /// contact and records it as active. A null endpoint changes nothing.
        /// </summary>
        private void ActiveEndPointActivity(FQID endPoint)
        {
            // Callers such as RegisterCommunicationFilter already hold this lock. C# lock is
            // re-entrant on the same thread, so taking it again does not block.
            lock (_communicationFilters)
            {
                if (endPoint != null)
                {
                    // Both this stamp and the check in FlushInactiveEndPoints use UTC, so the
                    // 60-second window compares like with like.
                    _activeEndPoints[endPoint.ObjectId] = DateTime.UtcNow;
                    if (!_messageQueueToClients.ContainsKey(endPoint.ObjectId))
                    {
                        // Creating the queue makes the endpoint visible to TransmitMessage,
                        // MessageHandler and the Any-filter staging in
                        // RegisterCommunicationFilter.
                        _messageQueueToClients.Add(endPoint.ObjectId, new Collection<ExternalMessage>());
                        // A new endpoint is owed every Any filter registered before it appeared,
                        // except those for MessageCommunication. ids. These are staged and
                        // delivered on its next Receive.
                        foreach (CommunicationFilter f in _communicationFilters.Values)
                            if (f.EndPointType == EndPointType.Any && !f.CommunicationIdFilter.MessageId.StartsWith("MessageCommunication.", StringComparison.Ordinal))
                            {
                                // This can be a client wanting the events from the server - lets insert any filters to this EndPointFQID
                                if (!_clientRegistreredFiltersToAdd.ContainsKey(endPoint.ObjectId))
                                    _clientRegistreredFiltersToAdd.Add(endPoint.ObjectId, new Dictionary<Guid, CommunicationFilter>());
                                if (!_clientRegistreredFiltersToAdd[endPoint.ObjectId].ContainsKey(f.Id))
                                    _clientRegistreredFiltersToAdd[endPoint.ObjectId].Add(f.Id, f);
                            }
                    }

                    // An existing identity, such as one set by NewEndPointIndication, is not
                    // overwritten.
                    if (!_activeEndPointFQIDs.ContainsKey(endPoint.ObjectId))
                        _activeEndPointFQIDs[endPoint.ObjectId] = new EndPointIdentityData { EndPointFQID = endPoint, IdentityName = "" };
                }
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
        [SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
        static private void HandleWithinService(ExternalMessage message)
        {
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom(@"CommunicationService", @"HandleWithinService - " + message.MessageId);
            // Each reply is written to the sender's queue, which TransmitMessage created just
            // before calling here. A request without a SourceEndPoint throws when the queue is
            // looked up.
            switch (message.MessageId)
            {
                // Returns identity data for every endpoint recorded as active, the requester
                // included.
                case "MessageCommunication.WhoAreOnlineRequest":
                    lock (_communicationFilters)
                    {
                        Collection<EndPointIdentityData> l = new Collection<EndPointIdentityData>();

                        { // Add all active clients
                            foreach (EndPointIdentityData cii in _activeEndPointFQIDs.Values)
                                l.Add(cii);
                        }
                        {
                            // Send the response present known suppliers ..
                            ExternalMessage result = new ExternalMessage("MessageCommunication.WhoAreOnlineResponse")
                            {
                                SourceEndPointType = EndPointType.Server,
                                SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                                Source = MessageCommunicationManager.EndPointFQID,
                                Destination = message.SourceEndPoint,
                                Reason = message.Reason,
                                Data = l
                            };
                            _messageQueueToClients[message.SourceEndPoint.ObjectId].Add(result);
                        }
                    }
                    break;

                case "MessageCommunication.NewEndPointIndication":
                    if (message.Data is EndPointIdentityData && message.SourceEndPoint != null)
                    {
                        lock (_communicationFilters)
                        {
                            // The sender's reported identity replaces whatever was recorded. The
                            // indication is then copied to every queue, the sender's included.
                            _activeEndPointFQIDs[message.SourceEndPoint.ObjectId] = message.Data as EndPointIdentityData;
                            // send to all client queues, msg new supplier ...
                            foreach (Guid endpointId in _messageQueueToClients.Keys)
                                _messageQueueToClients[endpointId].Add(message);

                        }
                        // The table change is announced after the lock is released, by posting an
                        // indication into the environment.
                        EndPointTableChanged();
                    }
                    break;
                // Removal only happens for endpoints with a recorded identity. An unknown sender
                // changes nothing but still causes EndPointTableChanged.
                case "MessageCommunication.EndPointCloseIndication":
                    if (message.Data is EndPointIdentityData && message.SourceEndPoint != null)
                    {
                        lock (_communicationFilters)
                        {
                            try
                            {
                                // Supplier gone - remove it ..
                                Guid removeGuid = message.SourceEndPoint.ObjectId;
                                if (_activeEndPointFQIDs.ContainsKey(removeGuid))
                                {
                                    _activeEndPointFQIDs.Remove(removeGuid);

                                    // Every per-endpoint table is cleared for the leaving
                                    // endpoint, and the filters it requested are dropped. Its
                                    // queue is removed before the broadcast below, so only the
                                    // remaining endpoints get the close indication.
                                    if (_messageQueueToClients.ContainsKey(removeGuid)) _messageQueueToClients.Remove(removeGuid);
                                    if (_activeEndPoints.ContainsKey(removeGuid)) _activeEndPoints.Remove(removeGuid);
                                    CleanEndPointMessageFilters(_communicationFilters, removeGuid);
                                    if (_clientRegistreredFilters.ContainsKey(removeGuid)) _clientRegistreredFilters.Remove(removeGuid);
                                    if (_clientRegistreredFiltersToAdd.ContainsKey(removeGuid)) _clientRegistreredFiltersToAdd.Remove(removeGuid);
                                    if (_clientRegistreredFiltersToDelete.ContainsKey(removeGuid)) _clientRegistreredFiltersToDelete.Remove(removeGuid);

                                    // send to all suppliers, tell them to stop using the device service
                                    foreach (Guid endpointId in _messageQueueToClients.Keys)
                                        _messageQueueToClients[endpointId].Add(message);
                                    // find any communication filters to the removed id containing this DisconnectionIndication in the filter
                                    List<Guid> removeKeys = new List<Guid>();
                                    // Filters that target the leaving endpoint are dropped as
                                    // well. Their keys are collected first because a Dictionary
                                    // cannot be changed while it is being enumerated.
                                    foreach (CommunicationFilter cf in _communicationFilters.Values)
                                        if (cf.EndPoint != null && cf.EndPoint.ObjectId == removeGuid)
                                            removeKeys.Add(cf.Id);
                                    foreach (Guid g in removeKeys)
                                        _communicationFilters.Remove(g);
                                }

                            }
                            catch (Exception ex)
                            {
                                // Errors are logged rather than rethrown, and the table change is
                                // still announced.
                                EnvironmentManager.Instance.Log(true, "CommService", ex.Message + ex.StackTrace);
                            }
                        }
                        EndPointTableChanged();
                    }
                    break;
                // With a string[] payload, only items whose ObjectId string appears in the array
                // are returned; any other payload returns every cached state. Matching is exact
                // against the lowercase hyphenated form from Guid.ToString, and items keyed by
                // server id match only the empty-guid string.
                case "MessageCommunication.ProvideCurrentStateRequest":
                    {
                        lock (_communicationFilters)
                        {
                            Collection<ItemState> l = new Collection<ItemState>();

                            // Data that is not a string array leaves this null, which means no
                            // filtering.
                            string[] requestedItems = null;
                            if (message.Data is string[])
                                requestedItems = message.Data as string[];

                            foreach (ItemState itemState in _itemStateCache.Values)
                            {
                                if (requestedItems != null)
                                    if (!requestedItems.Contains(itemState.FQID.ObjectId.ToString()))
                                        continue;
                                // The response holds the cache's own ItemState objects.
                                l.Add(itemState);
                            }

                            // Send the response with the cached item states ..
                            ExternalMessage result = new ExternalMessage("MessageCommunication.ProvideCurrentStateResponse")
                            {
                                SourceEndPointType = EndPointType.Server,
                                SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                                Source = MessageCommunicationManager.EndPointFQID,
                                Destination = message.SourceEndPoint,
                                Reason = message.Reason,
                                Data = l
                            };
                            _messageQueueToClients[message.SourceEndPoint.ObjectId].Add(result);
                        }
                    }
                    break;
                case "MessageCommunication.DumpRequest":
                    {
                        lock (_communicationFilters)
                        {
                            StringBuilder sb = new StringBuilder();
                            // Builds a text snapshot of the filters, active endpoints and staged
                            // counts, and returns it to the requester as a string in DumpResult.
                            sb.AppendLine(@"Dump request from EndPoint.Id=" + message.SourceEndPoint.ObjectId);
                            sb.AppendLine(@"Communication Filters:");
                            foreach (CommunicationFilter cf in _communicationFilters.Values)
                            {
                                string s = cf.EndPoint != null ? cf.EndPoint.ObjectId.ToString() : @"Any";
                                sb.AppendLine(@"ID=" + cf.Id + @", EndPoint.Id=" + s + @", Message=" + cf.CommunicationIdFilter.MessageId + @", Requested=" + cf.RequesterEndPoint.ObjectId);                            }
                            sb.AppendLine(@"Active EndPoints:");

                            foreach (Guid g in _activeEndPointFQIDs.Keys)
                                sb.AppendLine(@"EndPoint.ObjectId=" + g);
                            sb.AppendLine(@"Waiting to add:");
                            foreach (Guid g in _clientRegistreredFiltersToAdd.Keys)
                            {
                                Dictionary<Guid, CommunicationFilter> l = _clientRegistreredFiltersToAdd[g];
                                sb.AppendLine(@"For Endpoint: " + g + @", Count=" + l.Count);
                            }
                            sb.AppendLine(@"Waiting to delete:");
                            foreach (Guid g in _clientRegistreredFiltersToDelete.Keys)
                            {
                                Collection<Guid> l = _clientRegistreredFiltersToDelete[g];
                                sb.AppendLine(@"For Endpoint: " + g + @", Count=" + l.Count);
                            }

                            ExternalMessage result = new ExternalMessage("MessageCommunication.DumpResult")
                            {
                                SourceEndPointType = EndPointType.Server,
                                SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                                Source = MessageCommunicationManager.EndPointFQID,
                                Destination = message.SourceEndPoint,
                                Reason = message.Reason,
                                Data = sb.ToString()
                            };
                            _messageQueueToClients[message.SourceEndPoint.ObjectId].Add(result);
                        }
                    }
                    break;
                case "Server.GetIPAddresRequest":
                    {
                        // Asks the environment and uses the first reply. No reply gives an empty
                        // address; a first reply that is not a string gives null.
                        Collection<object> returnedMessages = EnvironmentManager.Instance.SendMessage(new Message(message.MessageId, message.RelatedFQID));
                        string address = "";
                        if (returnedMessages != null && returnedMessages.Count > 0)
                            address = returnedMessages[0] as string;
                        ExternalMessage result = new ExternalMessage("Server.GetIPAddresResponse")
                        {
                            SourceEndPointType = EndPointType.Server,
                            SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                            Source = MessageCommunicationManager.EndPointFQID,
                            Destination = message.SourceEndPoint,
                            Reason = message.Reason,
                            Data = address,
                            RelatedFQID = message.RelatedFQID
                        };
                        // The environment call runs outside the lock; only the queue add is
                        // locked.
                        lock (_communicationFilters)
                        {
                            _messageQueueToClients[message.SourceEndPoint.ObjectId].Add(result);
                        }
                    }
                    break;
                case "Server.GetMapRequest":
                    {
                        // The request Data is passed on unchanged. Exactly one reply is expected;
                        // any other count is only logged, and the sender gets no response.
                        Collection<object> returnedMessages = EnvironmentManager.Instance.SendMessage(new Message(message.MessageId, message.Data));
                        if (returnedMessages != null && returnedMessages.Count == 1)
                        {
                            MapResponseData address = returnedMessages[0] as MapResponseData;
                            // A single reply that is not MapResponseData ends the handling with no
                            // response and no log entry.
                            if (address == null) return;
                            ExternalMessage result = new ExternalMessage("Server.GetMapResponse")
                            {
                                SourceEndPointType = EndPointType.Server,
                                SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                                Source = MessageCommunicationManager.EndPointFQID,
                                Destination = message.SourceEndPoint,
                                Reason = message.Reason,
                                Data = address,
                                RelatedFQID = message.RelatedFQID
                            };
                            lock (_communicationFilters)
                            {
                                _messageQueueToClients[message.SourceEndPoint.ObjectId].Add(result);
                            }
                        }
                        else
                        {
                            EnvironmentManager.Instance.Log(true, @"CommunicationService", @"GetMapRequest not handled correct by EventServer core code");
                        }
                    }
                    break;
                case "Analytics.GetAnalyticsMessagesRequest":
                    {
                        Collection<object> returnedMessages = EnvironmentManager.Instance.SendMessage(new Message(message.MessageId, message.RelatedFQID));
                        // With no reply, the response carries an empty list. A first reply of
                        // another type makes Data null.
                        List<AnalyticsMessageData> address = new List<AnalyticsMessageData>();
                        if (returnedMessages != null && returnedMessages.Count > 0)
                            address = returnedMessages[0] as List<AnalyticsMessageData>;
                        ExternalMessage result = new ExternalMessage("Analytics.GetAnalyticsMessagesResponse")
                        {
                            SourceEndPointType = EndPointType.Server,
                            SourceEndPoint = MessageCommunicationManager.EndPointFQID,
                            Source = MessageCommunicationManager.EndPointFQID,
                            Destination = message.SourceEndPoint,
                            Reason = message.Reason,
                            Data = address,
                            RelatedFQID = message.RelatedFQID
                        };
                        lock (_communicationFilters)
                        {
                            _messageQueueToClients[message.SourceEndPoint.ObjectId].Add(result);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Removes one expired endpoint per pass and then rescans, because the Dictionary cannot be
        /// changed during the foreach. It stops when a pass finds none: with endpoints last seen 30
        /// s and 90 s ago, the first pass drops the 90 s one and the second pass ends the loop.
        /// </summary>
        internal static void FlushInactiveEndPoints()
        {
            bool loop = true;
            bool change = false;
            while (loop)
            {
                loop = false;
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom(@"CommunicationService", @"FlushInactiveEndPoints - Loop Start, Count=" + _activeEndPoints.Count);
                lock (_communicationFilters)
                {
                    // Inactive means no contact for more than 60 seconds, measured from the stamp
                    // set by ActiveEndPointActivity.
                    foreach (Guid g in _activeEndPoints.Keys)
                        if (_activeEndPoints[g] + TimeSpan.FromSeconds(60) < DateTime.UtcNow)
                        {
                            if (EnvironmentManager.Instance.TraceMessageCommunication)
                                MipTrace.MgsCom(@"CommunicationService", @"FlushInactiveEndPoints - One is inactive" + g);
                            // Clears the same tables as EndPointCloseIndication, but filters that
                            // only target this endpoint stay, and no close message is sent to
                            // others.
                            CleanEndPointMessageFilters(_communicationFilters, g);
                            if (_messageQueueToClients.ContainsKey(g)) _messageQueueToClients.Remove(g);
                            _activeEndPoints.Remove(g);
                            _activeEndPointFQIDs.Remove(g);
                            if (_clientRegistreredFilters.ContainsKey(g)) _clientRegistreredFilters.Remove(g);
                            if (_clientRegistreredFiltersToAdd.ContainsKey(g)) _clientRegistreredFiltersToAdd.Remove(g);
                            if (_clientRegistreredFiltersToDelete.ContainsKey(g)) _clientRegistreredFiltersToDelete.Remove(g);
                            if (EnvironmentManager.Instance.TraceMessageCommunication)
                                MipTrace.MgsCom(@"CommunicationService", @"FlushInactiveEndPoints - ");
                            change = true;
                            loop = true;
                            break;
                        }
                }
                // Runs outside the lock after each pass once any endpoint has been removed.
                if (change) EndPointTableChanged();
            }
        }

        /// <summary>
        /// Drops the filters the given endpoint requested, leaving those it is only the target of.
        /// Ids are gathered first and then removed.
        /// </summary>
        private static void CleanEndPointMessageFilters(Dictionary<Guid, CommunicationFilter> filterList, Guid endPointId)
        {
            // Find any disconnection identityname filter (was waiting for the identity, but this client don't care anymore
            List<Guid> removeKeys = new List<Guid>();
            foreach (CommunicationFilter cf in filterList.Values)
                if (cf.RequesterEndPoint.ObjectId == endPointId)
                    removeKeys.Add(cf.Id);
            foreach (Guid g in removeKeys)
                filterList.Remove(g);
        }

        private static void LogMessage(string where, ExternalMessage message)
        {
            if (EnvironmentManager.Instance.TraceMessageCommunication)
            {
                object o = message.Data;
                // Builds text only when tracing is on. When Data holds no object, it falls back to
                // DataClassContent.
                string dataContent = o == null ? message.DataClassContent : o.ToString();

                MipTrace.MgsCom(where, message.MessageId + @" - " + dataContent);
            }
        }
        private static void EndPointTableChanged()
        {
            // Message handler can only handle internal messages, so make a new Message Send it, an the service will trigger the handler
            Message m = new Message("MessageCommunication.EndPointTableChangedIndication");
            // The posted indication passes through MessageHandler like any internal message, so a
            // client receives it only through a filter that accepts its id.
            EnvironmentManager.Instance.PostMessage(m);
        }
    }
}
