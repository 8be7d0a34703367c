using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using VideoOS.Platform.Metadata;
using VideoOS.Platform.Data.MediaProviderInternal;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// A metadata provider channel representing a single metadata stream.
    /// </summary>
    public class MetadataProviderChannel
    {
        /// <summary>
        /// Each session gets its own bounded queue of this length. Items that do not fit are
        /// dropped after a short wait and are not kept back.
        /// </summary>
        private readonly int _maxNumberOfItemsInQueue;
        /// <summary>
        /// The RequestHeader is the key, so closing a session has to pass the same header (by
        /// equality) that opened it.
        /// </summary>
        private readonly ConcurrentDictionary<RequestHeader, BlockingCollection<MediaData>> _transmissionQueues = new ConcurrentDictionary<RequestHeader, BlockingCollection<MediaData>>();
        private readonly int _channel;
        private readonly Dictionary<string, string> _parameterDictionary = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _serverParameterDictionary = new Dictionary<string, string>();
        private readonly MetadataSerializer _serializer = new MetadataSerializer();

        private bool _toBeDisconnected;

        /// <summary>
        /// Creates an instance of the MetadataProviderChannel class.
        /// </summary>
        /// <param name="channel">Internal channel number for identifying the channel.</param>
        /// <param name="queueLength">Maximum length of queue used when buffering metadata before sending to the recording server.</param>
        internal MetadataProviderChannel(int channel, int queueLength)
        {
            _channel = channel;
            _maxNumberOfItemsInQueue = queueLength;
        }

        internal MetadataDeviceDefintion MetadataDeviceDefintion { get; set; }

        /// <summary>
        /// The channel associated with this metadata channel.
        /// </summary>
        public int Channel
        {
            get
            {
                return _channel;
            }
        }

        /// <summary>
        /// A dictionary of read-only parameters currently configured on the driver framework.
        /// </summary>
        public Dictionary<string,string> ParameterDictionary { get { return _parameterDictionary; } }

        /// <summary>
        /// A dictionary of settable parameters currently configured on the driver framework..
        /// </summary>
        public Dictionary<string, string> ServerParameterDictionary { get { return _serverParameterDictionary; } }

        /// <summary>
        /// Is the channel currently connected.
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// Active sessions on this channel. Normally 1 session.
        /// </summary>
        public int ActiveSessions { get { return _transmissionQueues.Count; } }
        
        /// <summary>
        /// Connecting a channel is not supported; always returns false.
        /// </summary>
        public bool Connect()
        {
            // Connecting is driven by sessions opening; IsConnected is set there and not here.
            return false;
        }

        /// <summary>
        /// Set the flag indicating that this channel is to be disconnected.
        /// </summary>
        public void Disconnect()
        {
            _toBeDisconnected = true;
        }

        internal bool ToBeDisconnnected
        {
            get { return _toBeDisconnected; }
        }

        /// <summary>
        /// Queue metadata to be passed on to the recording server.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <param name="startTime">Start time of metadata.</param>
        /// <param name="timeSpan">TimeSpan describing from startTime to the time of the metadata.</param>
        public bool QueueMetadata(MetadataStream metadata, DateTime startTime, TimeSpan? timeSpan = null)
        {
            using (var memoryStream = new MemoryStream())
            {
                _serializer.WriteMetadataXml(memoryStream, metadata);
                return QueueBinaryMetadata(memoryStream.ToArray(), startTime, timeSpan);
            }
        }

        /// <summary>
        /// Queue metadata to be passed on to the recording server.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <param name="startTime">Start time of metadata.</param>
        /// <param name="timeSpan">TimeSpan describing from startTime to the time of the metadata.</param>
        public bool QueueMetadata(string metadata, DateTime startTime, TimeSpan? timeSpan = null)
        {
            return QueueBinaryMetadata(MetadataSerializer.MetadataEncoding.GetBytes(metadata), startTime, timeSpan);
        }

        internal BlockingCollection<MediaData> GetMetadataQueue(RequestHeader requestHeader)
        {
            BlockingCollection<MediaData> queue;
            if (!_transmissionQueues.TryGetValue(requestHeader, out queue))
                throw new MIPException("There is no transmission queue for this request header on channel " + requestHeader.Channel);
            return queue;
        }

        /// <summary>
        /// Fired when a new session is created.
        /// </summary>
        public event Action<MediaProviderSession> SessionOpening;
        /// <summary>
        /// The queue is created before the event is raised, so handlers can already queue metadata.
        /// A duplicate header keeps the old queue and the session is still reported as connected.
        /// </summary>
        internal void FireSessionOpeningEvent(RequestHeader requestHeader)
        {
            var blockingCollection = new BlockingCollection<MediaData>(_maxNumberOfItemsInQueue);
            if (!_transmissionQueues.TryAdd(requestHeader, blockingCollection))
                EnvironmentManager.Instance.Log(false, "MetadataProviderChannel:FireSessionOpeningEvent", "Blocking queue for session already exists");
            IsConnected = true;
            if (SessionOpening != null)
                SessionOpening(requestHeader.MediaProviderSession);
        }

        /// <summary>
        /// Fired when a session is closed.
        /// </summary>
        public event Action<MediaProviderSession> SessionClosed;
        internal void FireSessionClosedEvent(RequestHeader requestHeader)
        {
            BlockingCollection<MediaData> blockingCollection;
            // Removing the queue first means later QueueMetadata calls skip this session.
            if (!_transmissionQueues.TryRemove(requestHeader, out blockingCollection))
                EnvironmentManager.Instance.Log(false, "MetadataProviderChannel:FireSessionClosedEvent", "Blocking collection not found");
            // Goes to disconnected only when the last session closes.
            if (_transmissionQueues.Count == 0)
                IsConnected = false;
            if (SessionClosed != null)
                SessionClosed(requestHeader.MediaProviderSession);
        }

        /// <summary>
        /// Fired when any new parameter enters the dictionary.
        /// </summary>
        public event Action<MediaProviderSession, MetadataProviderChannel> ParametersChanged;
        internal void FireParametersChanged(RequestHeader requestHeader)
        {
            if (ParametersChanged != null)
                ParametersChanged(requestHeader.MediaProviderSession, this);
        }

        /// <summary>
        /// Keys look like MDStream.&lt;channel-1&gt;.&lt;type&gt;.&lt;cap&gt;...; for channel 1,
        /// "MDStream.0.0.0.Default" maps to the name of capability 0 of type 0. Indexes out of
        /// range and keys that do not parse are ignored.
        /// </summary>
        internal void UpdateRelevantSettings(RequestHeader requestHeader)
        {
            string prefixCheck = "MDStream." + (Channel - 1) + ".";
            foreach (string key in requestHeader.SetParameters.Keys)
            {
                if (key.StartsWith(prefixCheck, StringComparison.OrdinalIgnoreCase))
                {
                    string[] keySplit = key.Split('.');
                    int keyChannelNumber = 0, metadataTypeNumber = 0, capabilityNumber = 0;
                    string capabilityName = key;
                    if (keySplit.Length > 3 && int.TryParse(keySplit[1], out keyChannelNumber) && int.TryParse(keySplit[2], out metadataTypeNumber) && int.TryParse(keySplit[3], out capabilityNumber))
                    {
                        int actualChannel = keyChannelNumber + 1;
                        // Without a device definition, no settings are stored.
                        if (Channel == actualChannel && MetadataDeviceDefintion != null && MetadataDeviceDefintion.MetadataTypes.Count > metadataTypeNumber)
                        {
                            MetadataTypeDefinition metadataType = MetadataDeviceDefintion.MetadataTypes[metadataTypeNumber];
                            if (metadataType.Capabilities.Count > capabilityNumber)
                            {
                                capabilityName = metadataType.Capabilities[capabilityNumber].Name;
                                ServerParameterDictionary[capabilityName] = requestHeader.SetParameters[key];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same item goes to every active session. The result is true if at least one queue
        /// accepted it within 20 ms, and false when no session exists.
        /// </summary>
        private bool QueueBinaryMetadata(byte[] metadata, DateTime startTime, TimeSpan? timeSpan)
        {
            var item = new MediaData
                {
                    DateTime = startTime,
                    TimeSpan = timeSpan ?? new TimeSpan(0),
                    Bytes = metadata,
                    MediaContent = MediaContent.MetaData,
                };
            bool result = false;
            foreach (BlockingCollection<MediaData> queue in _transmissionQueues.Values)
            {
                // The 20 ms bound keeps a full queue from blocking the producer for long.
                bool single = queue.TryAdd(item, TimeSpan.FromMilliseconds(20));
                result = result || single;
            }
            return result;
        }
    }
}
