using System;
using System.Threading;
using System.Web.Services;
using VideoOS.Platform.Util;
using VideoOS.Platform.Messaging.Internal;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Client;

namespace VideoOS.Platform.Messaging
{
    #region public classes...

    /// <summary>
    /// Event argument class for connection state events of a MessageCommunication
    /// </summary>
    public class ConnectionStateEventArgs : EventArgs
    {
        /// <summary>
        /// True if communication is currently possible
        /// </summary>
        public bool IsConnected;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="up">The connection state</param>
        public ConnectionStateEventArgs(bool up)
        {
            IsConnected = up;
        }
    }

    #endregion


    #region public data classes - DEPRECATED, no longer used

    /// <summary>
    /// <see href="CommunicationFilter.htm">More about this class and its usage</see>
    /// </summary>
    [Serializable]
    public class EndPointIdentityData
    {
        public FQID EndPointFQID;
        public string IdentityName;
    }

    /// <summary>
    /// <see href="CommunicationFilter.htm">More about this class and its usage</see>
    /// </summary>
    [Serializable]
    public class ItemState
    {
        public FQID FQID;
        public string State;
    }

    #endregion


    #region public message communication and manager class

    /// <summary>
    /// For more information read the MIP SDK Developer manual under "Messaging and message communication"
    /// </summary>
    public class MessageCommunication : IDisposable
    {

        #region public properties and constants


        /// <summary>
        /// This is the id for the initial message communication (from a standard client to a event/log server)
        /// <para />Clients must register a communication filter on this id in order to receive the WhoAreOnlieResponse message.
        /// <para />Event/log servers will be checking for this message in order to process them.
        /// <para />The request doesn't have any associated data
        /// </summary>
        public const string WhoAreOnlineRequest = "MessageCommunication.WhoAreOnlineRequest";

        /// <summary>
        /// This is the id for the initial message communication response message (from a event/log server to a standard client)
        /// <para />Event/ Log servers will use it as part of their response to the WhoAreOnlineRequest message.
        /// <para />Clients must register a communication filter on this ID in order to receive the response message.
        /// <para />Different servers will handle the data of this message a little differently:
        /// <para /><list type="bullet">
        /// <item><description>EventServer: a string containing all the client FQID's that where known to the event server at the time</description></item>
        /// <item><description>LogServer: a string containing the DBVersion of the database LogServer tries to connect to. (only relevant for the case of XProtect Corporate)</description></item></list>
        /// </summary>
        public const string WhoAreOnlineResponse = "MessageCommunication.WhoAreOnlineResponse";

        /// <summary>
        /// Standard Messaging Id used to indicate if new communicating end point is established
        /// This value is FQID to the endpoint
        /// </summary>
        public const string NewEndPointIndication = "MessageCommunication.NewEndPointIndication";

        /// <summary>
        /// Standard Messaging Id used to indicate if communicating end point is closed
        /// This value is FQID to the endpoint
        /// </summary>
        public const string EndPointCloseIndication = "MessageCommunication.EndPointCloseIndication";

        /// <summary>
        /// Standard Messaging Id used to indicate if the number of communicating end points changed
        /// This value is FQID to the endpoint
        /// </summary>
        public const string EndPointTableChangedIndication = "MessageCommunication.EndPointTableChangedIndication";


        /// <summary>
        /// DEPRECATED, no longer used: Standard Messaging Id used to provide the current data item state
        /// </summary> 
        public const string ProvideCurrentStateRequest = "MessageCommunication.ProvideCurrentStateRequest";


        /// <summary>
        /// DEPRECATED, no longer used: Standard Messaging Id used to provide the current data item state
        /// </summary> 
        public const string ProvideCurrentStateResponse = "MessageCommunication.ProvideCurrentStateResponse";

        #endregion

        private ServerId _serverId;
        private ICommunicationClient _client;

        internal MessageCommunication() { }

        /// <summary>
        /// Get the ServerId this client is implemented for
        /// </summary>
        public ServerId ServerId
        {
            get
            {
                return _serverId;
            }
        }

        /// <summary>
        /// Get the URI the client is using - null if the client is not connected
        /// </summary>
        public Uri Uri
        {
            get
            {
                if (_client != null)
                    return _client.Uri;
                else
                    return null;
            }
        }
        internal void Init(ServerId serverId)
        {
            _clientLock.EnterWriteLock();
            try
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("MessageCommunication", "Init - " + serverId.Id);

                if (_client == null)
                {
                    _serverId = serverId;

                    if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Service)
                        if (serverId.Id == EnvironmentManager.Instance.MasterSite.ServerId.Id)  // no remoting needed if subscriber is on the same server
                            _client = new CommunicationClientOnServer();
                        else
                            _client = new CommunicationClient(_serverId,this);
                    else
                        _client = new CommunicationClient(_serverId,this);

                    try
                    {
                        _client.Init();
                    }
                    catch (Exception e)
                    {
                        EnvironmentManager.Instance.Log(false, "MessageCommunication.Init:", e.Message);
                    }
                    _serverEndPointFQID = new FQID(new ServerId(EnvironmentType.Service.ToString(), "", 80, Guid.Empty), Guid.Empty, Guid.Empty, FolderType.No, Kind.Server);
                }
            }
            finally
            {
                _clientLock.ExitWriteLock();
            }
        }
        internal void Close()
        {
            if (_clientLock == null)
                //Theoretically this should have been enough to avoid deadlocks/waiting sometimes seen on log off occations
                // but at this point the state is no longer managable, data can already have been released ...
                return;
            if (_client != null)
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("MessageCommunication", "Close - " + _serverId.Id);

                _client.Close();
                _client = null;
            }
        }

        internal void Dispose(bool disposing)
        {
            if (disposing)
            {
                // this is OK since the call is coming from MessageCommunicationManager which owns things
                Close();
                if (_clientLock != null)
                    _clientLock.Dispose();
                _clientLock = null;
            }
        }

        /// <summary>
        /// Dispose of all active resources, after the Dispose call resources cannot be recreated
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// NEW version is easier to use, 2 alternatives exist for runtime usage: 
        /// <para />1) by specifying .WildCardEndPointFilter(WildCardEndPointFilter.XProtect) also as part of the CommunicationIdFilter, or...
        /// <para />2) by using the ottther RegisterCommunicationFilter overload with EndPointType specified.
        /// <para />There are no downside to avoiding the "EndPoint=null" + "WildCardEndPointFilter()=None" and .
        /// <para />Both methods will result in a CommunicationFilter being returned, which is to be used when unregistering.
        /// </summary>
        /// <param name="messageReceiver">The receiver of the "opportune" messages</param>
        /// <param name="messageFilter">The filter used to decide what messages match and what not</param>
        /// <returns>A communication filter object</returns>
        public object RegisterCommunicationFilter(MessageReceiver messageReceiver, CommunicationIdFilter messageFilter)
        {
            if (messageFilter == null)
                throw new ArgumentNullException("messageFilter");

            if (messageFilter.MessageId == "Server.NewAlarmIndication" ||
                messageFilter.MessageId == "Server.ChangedAlarmIndication" ||
                messageFilter.MessageId == "Server.ChangedAlarmHistoryIndication" ||
                messageFilter.MessageId == "Server.NewEventIndication" ||
                messageFilter.MessageId == "Server.NewEventsIndication")
            {
                EnvironmentManager.Instance.Log(false, "RegisterCommunicationFilter", "Warning: Registration changed to ONLY subscribe from EventServer, please modify to specify EndPointType.Server");
                return RegisterCommunicationFilter(messageReceiver, messageFilter, null, EndPointType.Server);
            }

            return RegisterCommunicationFilter(messageReceiver, messageFilter, null, EndPointType.Any);
        }

        /// <summary>
        /// Register a "end point" specific communication filter - the communicationFilter become the FilterTag which is used to invoke the messageReceiver
        /// </summary>
        /// <param name="messageReceiver">The receiver of the messages, invoked once for each message matching</param>
        /// <param name="communicationIdFilter">The filter to use on all incoming messages, combined with the endpoint and endpoint type of the message to see if there is a match</param>
        /// <param name="endPoint">Null, to accept all endpoints</param>
        /// <param name="endPointType">ALWAYS use EndPointType.Any, unless you get strict about the endpoint FQID.</param>
        /// <returns>The communication filter - keep this object if you later want to unregister</returns>
        public object RegisterCommunicationFilter(MessageReceiver messageReceiver, CommunicationIdFilter communicationIdFilter, FQID endPoint, EndPointType endPointType)
        {
            if (communicationIdFilter == null)
                throw new ArgumentException("cannot be null", "communicationIdFilter");

            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("MessageCommunication", "RegisterCommunicationFilter - " + communicationIdFilter.MessageId);

            CommunicationFilter tag = new CommunicationFilter();
            tag.CommunicationIdFilter = communicationIdFilter;
            tag.EndPoint = endPoint;
            tag.EndPointType = endPointType;
            tag.Id = Guid.NewGuid();
            tag.RequesterEndPoint = MessageCommunicationManager.EndPointFQID;

            if (_clientLock == null)
            {
                EnvironmentManager.Instance.Log(true, "MessageCommunication", "Call to RegisterComminucationFilter after call to Dispose?");
                return tag;
            }
            _clientLock.EnterReadLock();
            try
            {
                // must do this before an actual communication link is created.
                if (_client != null)
                    _client.StoreForRegistration(messageReceiver, tag);
                else
                    EnvironmentManager.Instance.Log(true, "MessageCommunication.RegisterCommunicationFilter", "Client session not initialized - registration not done");
            }
            finally
            {
                _clientLock.ExitReadLock();
            }

            return tag;
        }

        /// <summary>
        /// Remove a communication filter that is no longer needed
        /// </summary>
        /// <param name="communicationFilterObject">This is the object returned by RegisterCommunicationFilter, and is used to uniquely identify the receiver and its specific subscription Filter</param>
        public void UnRegisterCommunicationFilter(object communicationFilterObject)
        {
            CommunicationFilter tag = communicationFilterObject as CommunicationFilter;
            if (tag != null)
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("MessageCommunication", "UnRegisterCommunicationFilter - " + tag.CommunicationIdFilter.MessageId);
                if (_clientLock == null)
                    return;
                _clientLock.EnterReadLock();
                try
                {
                    if (_client != null)
                        _client.ToBeRemoved(tag.Id);
                }
                finally
                {
                    _clientLock.ExitReadLock();
                }
            }
            else
                EnvironmentManager.Instance.Log(true, "UnRegisterCommunicationFilter", "Invalid parameter of type:" + communicationFilterObject.GetType().FullName);
        }

        /// <summary>
        /// Transmit a message to a specific end point or subject (object/service)
        /// The message is not a "real" message, since all fields except the "good" fields are lost in the communication
        /// </summary>
        /// <param name="message">This is the message to send.<para/>NOTE: All properties are serialized along with the Data object, <para/>EXCEPT RelatedFQID, Duration and GlobalTimeOut (which only have meaning locally)</param>
        /// <param name="destinationEndPoint">Specific referral - FQID of Server - if message only is to a "module instance on the server"</param>
        /// <param name="destinationObject">Normal destination - Video FQID or Server FQID</param>
        /// <param name="source">Who is the sender of this communication?  Check that the message receiver should respond here, before filling in...</param>
        public void TransmitMessage(Message message, FQID destinationEndPoint, FQID destinationObject, FQID source)
        {
            if (message == null)
                throw new ArgumentException("cannot be null", "message");

            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("MessageCommunication", "TransmitMessage - " + message.MessageId);


            if (_clientLock == null)
            {
                EnvironmentManager.Instance.Log(true, "MessageCommunication", "Call to TransmitMessage after call to Dispose?");
                return;
            }

            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("MessageCommunication", "TransmitMessage before lock - " + message.MessageId);

            _clientLock.EnterReadLock();

            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("MessageCommunication", "TransmitMessage inside lock - " + message.MessageId);
            try
            {
                if (_client != null)
                    _client.Transmit(message, destinationEndPoint, destinationObject, source);
                else
                    EnvironmentManager.Instance.Log(true, "TransmitMessage", "Communication client has been closed, cannot transmit to server");
            }
            finally
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("MessageCommunication", "TransmitMessage after lock - " + message.MessageId);

                _clientLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Get a flag indicating if communication is currently possible
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (_clientLock == null)
                    return false;
                _clientLock.EnterReadLock();
                try
                {
                    if (_client == null)
                        return false;
                    return _client.IsConnected;
                }
                finally
                {
                    _clientLock.ExitReadLock();
                }
            }
        }

        /// <summary>
        /// Whenever connection is established or broken, this method is called.
        /// </summary>
        public event EventHandler ConnectionStateChangedEvent;

        internal void FireConnectionStateChanged()
        {
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("MessageCommunication", "FireConnectionStateChanged - " + IsConnected);

            if (ConnectionStateChangedEvent != null)
                ConnectionStateChangedEvent(this, new ConnectionStateEventArgs(IsConnected));
        }

        // must not match any guid that may be in use...
        private static Guid _broadcastGuid = new Guid("C581D16A-0A99-470B-BBAE-C159C8B5B72C");
        private static FQID _broadcastEndPointFQID = new FQID(new ServerId(EnvironmentType.Service.ToString(), "", 80, Guid.Empty), Guid.Empty, _broadcastGuid, FolderType.No, Kind.Server);
        private FQID _serverEndPointFQID;
        private ReaderWriterLockSlim _clientLock = new ReaderWriterLockSlim();

        /// <summary>
        /// Gets the endpoint FQID representing the event/log/client server
        /// </summary>
        public FQID ServerEndPointFQID
        {
            get { return _serverEndPointFQID; }
        }

        /// <summary>
        /// Gets the endpoint FQID which usage will broadcast the message to every connected communication point
        /// </summary>
        public static FQID BroadcastEndPointFQID
        {
            get { return _broadcastEndPointFQID; }
        }
    }

    #endregion
}
