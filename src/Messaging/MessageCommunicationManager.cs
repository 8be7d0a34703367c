#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Services;
using VideoOS.Platform.Util;
using VideoOS.Platform.Messaging.Internal;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Client;

namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// This is the global class to access messaging components - it maintains access [a MessageCommunication object] for each server it connects to.
    /// <para />Most methods must be accessed before the system is fully operational (client is logged on), so this must be controlled by the clients.
    /// <para />The reason for this, is that standard communication points (void server and client processes) can not always be able to determine exactly what servers the system consist of.
    /// <para />For MIP Client and Server "processes", you can rely on the ApplicationLoggedOn indicator to be true before calling anything in this class.  (Or better, capture and use the ConfigurationChangedIndication system message)
    /// </summary>
    public class MessageCommunicationManager
    {
        /// <summary>
        /// This enum sepcifies the security level required from MessageCommunication<para/>
        /// High: only Metadata devices may subscribe to data, only Server and Client can subscribe to system level <para/>
        /// Normal: Metadata devices can subscribe to anything, only Server and Client can subscribe to system level <para/>
        /// Low: Metadata and support devices can subscribe to anything, system level subscription is still reserved to Server and Client
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "The build server incorrectly gives an error")]
        public enum SecurityLevel { High = 1, Normal = 2, Low = 3 };

        private static Dictionary<Guid, MessageCommunication> _messageCommunications = new Dictionary<Guid, MessageCommunication>();
        private static FQID _fqid;

        private static SecurityLevel _securityLevel = SecurityLevel.Normal;

        static MessageCommunicationManager()
        {
            Guid guid = Guid.NewGuid();

            ServerId serverId = new ServerId(EnvironmentManager.Instance != null ? EnvironmentManager.Instance.EnvironmentType.ToString() : "", System.Environment.MachineName, 80, guid);

            _fqid = new FQID(serverId, Guid.Empty, guid, FolderType.No, Kind.Server);
        }

        internal static void Init()
        {
            lock (_messageCommunications)
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("MessageCommunicationManager", "Init");

                foreach (Guid serverId in _messageCommunications.Keys)
                {
                    Item item = Configuration.Instance.GetItem(serverId, Kind.Server);
                    if (item != null)
                        _messageCommunications[serverId].Init(item.FQID.ServerId);
                }
            }
        }

        internal static void Close()
        {
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("MessageCommunicationManager", "Close");

            bool stop = false;
            while (!stop)
            {
                Guid serverId = Guid.Empty;
                lock (_messageCommunications)
                {
                    if (_messageCommunications.Count > 0)
                        serverId = _messageCommunications.Keys.ElementAt(0);
                }
                if (serverId != Guid.Empty)
                    CloseMessageCommunctionClient(serverId);
                else
                    stop = true;
            }

            Guid guid = Guid.NewGuid();

            ServerId fqid = new ServerId(EnvironmentManager.Instance != null ? EnvironmentManager.Instance.EnvironmentType.ToString() : "", System.Environment.MachineName, 80, guid);

            _fqid = new FQID(fqid, Guid.Empty, guid, FolderType.No, Kind.Server);
        }


        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
        static void CloseMessageCommunctionClient(Guid id)
        {

            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("MessageCommunicationManager", "CloseMessageCommunctionClient");

            MessageCommunication client = _messageCommunications[id];
            client.Close();
            client.Dispose();
            _messageCommunications.Remove(id);
        }

        /// <summary>
        /// Get the EndPointType
        /// </summary>
        public static EndPointType EndPointType
        {
            get
            {
                if (EnvironmentManager.Instance.EnvironmentType != EnvironmentType.Service)
                    return VideoOS.Platform.Messaging.EndPointType.Client;
                else
                    return VideoOS.Platform.Messaging.EndPointType.Server;
            }
        }

        /// <summary>
        /// Get the FQID of the endpoint for messaging
        /// </summary>
        public static FQID EndPointFQID
        {
            get
            {
                if (_fqid.ServerId.ServerType == "" && EnvironmentManager.Instance != null)
                    _fqid.ServerId.ServerType = EnvironmentManager.Instance.EnvironmentType.ToString();
                return _fqid;
            }
        }

        /// <summary>
        /// Set the security level for MessageCommunication enpoints
        /// </summary>
        public static SecurityLevel Security
        {
            get
            {
                return _securityLevel;
            }
            set
            {
                _securityLevel = value;
            }
        }

        /// <summary>
        /// Start the MessageCommunication to the server referenced by ServerId, if no previous calls to this ServerId
        /// </summary>
        /// <param name="serverId"></param>
        public static void Start(ServerId serverId)
        {
            lock (_messageCommunications)
            {

                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("MessageCommunicationManager", "Start - " + serverId.Id);

                if (serverId.ServerType == "ARCUS")
                    throw new MIPException("Not Supported by Arcus products");

                if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Service)
                {
                    if (!_messageCommunications.ContainsKey(serverId.Id))
                    {
                        MessageCommunication client = new MessageCommunication();
                        _messageCommunications.Add(serverId.Id, client);
                        if (EnvironmentManager.Instance.ApplicationLoggedOn)
                            client.Init(serverId);
                    }
                }
                else
                {
                    // check for C3 without SC
                    Util.Migration.InitCheckForMigration();

                    if (!_messageCommunications.ContainsKey(serverId.Id))
                    {
                        MessageCommunication client = new MessageCommunication();
                        _messageCommunications.Add(serverId.Id, client);
                        if (EnvironmentManager.Instance.ApplicationLoggedOn)
                            client.Init(serverId);
                        else
                            EnvironmentManager.Instance.Log(false, "MessageCommunicationManager.Start", "Login process not completed - MessageCommunication cannot start yet.  Wait for the ApplicationLoggedOn or ConfigurationChangedIndication before using MessageCommunication");
                    }
                }
            }
        }

        /// <summary>
        /// Stop the current MessageCommunication to the server referenced by ServerId - only to be used if you are STARTED this serverId.
        /// </summary>
        /// <param name="serverId"></param>
        public static void Stop(ServerId serverId)
        {
            lock (_messageCommunications)
            {
                if (EnvironmentManager.Instance.TraceMessageCommunication)
                    MipTrace.MgsCom("MessageCommunicationManager", "Stop - " + serverId.Id);

                if (_messageCommunications.ContainsKey(serverId.Id))
                {
                    MessageCommunication client = _messageCommunications[serverId.Id];
                    if (client.ServerId.UserContext == null || client.ServerId.UserContext.InstanceGuid == serverId.UserContext.InstanceGuid)
                        CloseMessageCommunctionClient(serverId.Id);
                }
            }
        }

        /// <summary>
        /// Get a specific object to handle message communication to the servers
        /// </summary>
        /// <param name="serverId">The server to the MessageCommunication object to</param>
        /// <returns>The MessageCommunication to use</returns>
        public static MessageCommunication Get(ServerId serverId)
        {
            lock (_messageCommunications)
            {
                if (_messageCommunications.ContainsKey(serverId.Id))
                    return _messageCommunications[serverId.Id];
            }
            return null;
        }

        /// <summary>
        /// Whenever a connection status change occures, this event is fired for the FQID specified (in the call to Start)
        /// Both connection establishment and broken connections will result in this message...
        /// This applies to both server-to-server communication, and client and metadata "servers" to event server communication.
        /// </summary>
        public static event ConnectionStateChangedEventHandler ConnectionStateChangedEvent;

        internal static void FireConnectionStateChanged(object sender, ServerId serverId, Uri uri)
        {
            if (EnvironmentManager.Instance.TraceMessageCommunication)
                MipTrace.MgsCom("MessageCommunicationManager", "FireConnectionStateChanged - " + serverId.Id);

            if (ConnectionStateChangedEvent != null)
                ConnectionStateChangedEvent(sender, new ConnectionStateChangedEventArgs(serverId, uri, Configuration.MAPServiceId));
        }
    }

    /// <summary>
    /// Define "global" message filter for Message receiving.
    /// <para />This MessageFilter is normally used when registering using the MessageComminication.RegisterCommunicationFilter
    /// </summary>
    public class WindowFilter : MessageFilter
    {
        private Guid _windowId;
        private string _messageId;
        private bool __startWith;

        /// <summary>
        /// Constructor, define filter using this constructor
        /// </summary>
        /// <param name="messageId">Filter the messageid. When using an asterick (*) at the end, the messageid will only be matched from the start, otherwise exactly</param>
        /// <param name="windowId">Filter the windowid of the receiver of the message</param>
        public WindowFilter(string messageId, Guid windowId)
        {
            _windowId = windowId;
            if (messageId.Length > 0 && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                __startWith = true;
            }
            else
            {
                _messageId = messageId;
            }
        }

        /// <summary>
        /// Constructor, define filter using another constructor
        /// </summary>
        /// <param name="messageId">Filter the messageid. When using an asterick (*) at the end, the messageid will only be matched from the start, otherwise exactly</param>
        /// <param name="windowInformation">This object contains the windowid, use this object as source of the windowid filter</param>
        public WindowFilter(string messageId, WindowInformation windowInformation)
        {
            _windowId = windowInformation.WindowId;
            if (messageId.Length > 0 && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                __startWith = true;
            }
            else
            {
                _messageId = messageId;
            }
        }

        /// <summary>
        /// Match a specific message against this filter
        /// </summary>
        /// <param name="message">The message to match, conserning both content and properties of the message (messageId)</param>
        /// <param name="destination">Filter the endpoint of the receiver of the message</param>
        /// <param name="sender">Filter the sender of the message</param>
        /// <returns></returns>
        public override bool Match(Message message, FQID destination, FQID sender)
        {
            if (!WindowMatch(sender))
                return false;

            if (__startWith)
                return message.MessageId.StartsWith(_messageId);
            else
                return message.MessageId == _messageId;
        }

        private bool WindowMatch(FQID sender)
        {
            if (_windowId == Guid.Empty)
                if (sender == null || sender.ObjectId == Kind.Window)
                    return true;

            if (_windowId == Guid.Empty || sender == null)
                return false;
            return _windowId == sender.ObjectId;
        }
    }

    /// <summary>
    /// Define "global" message filter for PlaybackController (as sender) Message receiving.
    /// <para />This MessageFilter is normally used when registering using the MessageComminication.RegisterCommunicationFilter
    /// </summary>
    public class PlaybackControllerFilter : MessageFilter
    {
        private FQID _playbackControllerFQID;
        private string _messageId;
        private bool __startWith;

        /// <summary>
        /// Constructor, define filter using this constructor
        /// </summary>
        /// <param name="messageId">Filter the messageid. When using an asterick (*) at the end, the messageid will only be matched from the start, otherwise exactly</param>
        /// <param name="playbackControllerFQID">Filter the PlaybackController (sender) FQID of the receiver of the message</param>
        public PlaybackControllerFilter(string messageId, FQID playbackControllerFQID)
        {
            _playbackControllerFQID = playbackControllerFQID;
            if (messageId.Length > 0 && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                __startWith = true;
            }
            else
            {
                _messageId = messageId;
            }
        }

        /// <summary>
        /// Constructor, define filter using another constructor
        /// </summary>
        /// <param name="messageId">Filter the messageid. When using an asterick (*) at the end, the messageid will only be matched from the start, otherwise exactly</param>
        /// <param name="windowInformation">This object contains the windowid, use this object as source of the windowid filter</param>
        public PlaybackControllerFilter(string messageId, WindowInformation windowInformation)
        {
            _playbackControllerFQID = windowInformation.PlaybackControllerFQID;
            if (messageId.Length > 0 && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                __startWith = true;
            }
            else
            {
                _messageId = messageId;
            }
        }

        /// <summary>
        /// Match a specific message against this filter
        /// </summary>
        /// <param name="message">The message to match, conserning both content and properties of the message (messageId)</param>
        /// <param name="destination">Filter the endpoint of the receiver of the message</param>
        /// <param name="sender">Filter the sender of the message</param>
        /// <returns></returns>
        public override bool Match(Message message, FQID destination, FQID sender)
        {
            if (!PlaybackControllerMatch(sender))
                return false;

            if (__startWith)
                return message.MessageId.StartsWith(_messageId);
            else
                return message.MessageId == _messageId;
        }

        private bool PlaybackControllerMatch(FQID sender)
        {
            if (_playbackControllerFQID == null && sender == null)
                return true;

            if (_playbackControllerFQID == null || sender == null)
                return false;

            return _playbackControllerFQID.ObjectId == sender.ObjectId;
        }
    }

    /// <summary>
    /// Define "global" message filter for PlaybackController (as receiver) Message receiving.
    /// <para />This MessageFilter is normally used when registering using the MessageComminication.RegisterCommunicationFilter
    /// </summary>
    public class PlaybackControllerReceiverFilter : MessageFilter
    {
        private FQID _playbackControllerFQID;
        private string _messageId;
        private bool __startWith;

        /// <summary>
        /// Constructor, define filter using this constructor
        /// </summary>
        /// <param name="messageId">Filter the messageid. When using an asterick (*) at the end, the messageid will only be matched from the start, otherwise exactly</param>
        /// <param name="playbackControllerFQID">Filter the PlaybackController (sender) FQID of the receiver of the message</param>
        public PlaybackControllerReceiverFilter(string messageId, FQID playbackControllerFQID)
        {
            _playbackControllerFQID = playbackControllerFQID;
            if (messageId.Length > 0 && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                __startWith = true;
            }
            else
            {
                _messageId = messageId;
            }
        }

        /// <summary>
        /// Constructor, define filter using another constructor
        /// </summary>
        /// <param name="messageId">Filter the messageid. When using an asterick (*) at the end, the messageid will only be matched from the start, otherwise exactly</param>
        /// <param name="windowInformation">This object contains the windowid, use this object as source of the windowid filter</param>
        public PlaybackControllerReceiverFilter(string messageId, WindowInformation windowInformation)
        {
            _playbackControllerFQID = windowInformation.PlaybackControllerFQID;
            if (messageId.Length > 0 && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                __startWith = true;
            }
            else
            {
                _messageId = messageId;
            }
        }

        /// <summary>
        /// Match a specific message against this filter
        /// </summary>
        /// <param name="message">The message to match, conserning both content and properties of the message (messageId)</param>
        /// <param name="destination">Filter the endpoint of the receiver of the message</param>
        /// <param name="sender">Filter the sender of the message</param>
        /// <returns></returns>
        public override bool Match(Message message, FQID destination, FQID sender)
        {
            if (!PlaybackControllerMatch(destination))
                return false;

            if (__startWith)
                return message.MessageId.StartsWith(_messageId);
            else
                return message.MessageId == _messageId;
        }

        private bool PlaybackControllerMatch(FQID destination)
        {
            if (_playbackControllerFQID == null && destination == null)
                return true;

            if (_playbackControllerFQID == null || destination == null)
                return false;

            return _playbackControllerFQID.ObjectId == destination.ObjectId;
        }
    }
}
