using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Metadata;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// MetadataPlaybackSource can be used to playback Metadata from the VMS.
    /// 
    /// </summary>
    public class MetadataPlaybackSource
    {
        private Item _item;

        private object _sessionId;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private DateTime _lastReceived;
        private readonly object _syncObject = new object();
        private LoginSettings _loginSettings;
        private readonly MetadataCache _metadataCache;
        private object _regObj1;     // Result from call to RegisterReceiver(...)

        /// <summary>
        /// Create an instance for requested metadata device.
        /// </summary>
        /// <param name="item">Metadata item to playback</param>
        public MetadataPlaybackSource(Item item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            if (item.FQID.Kind != Kind.Metadata)
                throw new ArgumentException("Only Metadata Items are supported by RawDataSource");
            _item = item;
            _lastReceived = DateTime.Now;
            _metadataCache = new MetadataCache();
        }

        /// <summary>
        /// Initialize playback session to Media Server.
        /// </summary>
        public void Init()
        {
            lock (_syncObject)
            {
                // Calling Init again closes the existing session first, so only one session and
                // one token subscription are held at a time.
                if (_sessionId != null)
                    Close();

                _sessionId = InternalCommandService.Instance.ImageExporterConnect(Item.FQID,
                    "METADATA", false);
                // A null session means the server refused the connection, reported as an
                // authorization failure.
                if (_sessionId == null)
                    throw new NotAuthorizedMIPException("Unable to connect to requested metadata device:" + Item.Name);


                // Login settings are looked up per server so the session can be renewed when its
                // token changes.
                _loginSettings = LoginSettingsCache.GetLoginSettings(Item.FQID);

                if (_loginSettings != null)
                    _loginSettings.TokenChangedEvent += TokenChangedEvent;

                // Registers for configuration changes only once; the handle is kept so Close can
                // unregister it.
                if (_regObj1 == null)
                    _regObj1 = EnvironmentManager.Instance.RegisterReceiver(SystemConfigChangedEvent,
                        new MessageIdFilter(MessageId.System.LocalConfigurationChangedIndication));
            }
        }

        /// <summary>
        /// Close playback session to Media Server.
        /// </summary>
        public void Close()
        {
            lock (_syncObject)
            {
                // Unregistering happens even when no session is open, so Close is harmless to call
                // more than once.
                if (_regObj1 != null)
                    EnvironmentManager.Instance.UnRegisterReceiver(_regObj1);
                _regObj1 = null;

                if (_sessionId != null)
                {
                    InternalCommandService.Instance.ImageExporterDisconnect(_sessionId);
                    _sessionId = null;

                    // The token handler is removed only together with the session, matching Init,
                    // which subscribes only after a session is created.
                    if (_loginSettings != null)
                        _loginSettings.TokenChangedEvent -= TokenChangedEvent;
                }
            }
        }

        /// <summary>
        /// Current session id
        /// </summary>
        public object SessionId
        {
            get { return _sessionId; }
        }

        /// <summary>
        /// The current Item
        /// </summary>
        public Item Item
        {
            get { return _item; }
        }

        /// <summary>
        /// Get MetadataPlayback for this timestamp.
        /// If data is not found immediately, the system will attempt to find data within a day.
        /// </summary>
        /// <param name="timestamp">DateTime to get data from</param>
        /// <returns>Metadata</returns>
        public MetadataPlaybackData Get(DateTime timestamp)
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:Get() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                // Served from cache when possible; only a miss goes to the server.
                MetadataPlaybackData playItem1 = _metadataCache.GetAtOrBefore(timestamp);
                if (playItem1 != null)
                    return playItem1;

                // Looks ahead up to one day for a single batch when nothing at or before the
                // timestamp is cached.
                List<MetadataPlaybackData> list = Get(timestamp, TimeSpan.FromDays(1), 1);
                if (list == null || list.Any() == false)
                {
                    _metadataCache.Clear();
                    return null; // out of luck - nothing is found within reason
                }

                _metadataCache.SetCacheContents(list);
                MetadataPlaybackData playItem2 = _metadataCache.GetAtOrBefore(timestamp);
                if (playItem2 != null)
                    return playItem2;

                // Nothing lies at or before the timestamp within the fetched batch, so the
                // earliest entry after it is returned instead.
                MetadataPlaybackData playItem3 = _metadataCache.FirstEntry;
                if (playItem3 != null)
                    _lastReceived = playItem3.DateTime;
                return playItem3;
            }
        }

        /// <summary>
        /// Get MetadataPlayback for this timestamp.
        /// If data is not found immediately, the system will attempt to find data within a given timespan in the future.
        /// </summary>
        /// <param name="timestamp">DateTime to get data from</param>
        /// <param name="maxTimeAfter">Maximum timespan after specified time</param>
        /// <param name="maxCountAfter">Maximum Count in timespan</param>
        /// <returns>List of Metadata</returns>
        public List<MetadataPlaybackData> Get(DateTime timestamp, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            // Loops one fetch at a time until the count or time limit is met or the server returns
            // nothing. Example: with maxCountAfter 1 the loop stops after the first non-empty
            // batch, however many entries that batch holds, so the result may exceed the count.
            var reset = false;

            var myList = new List<MetadataPlaybackData>();
            lock (_syncObject)
            {
                // The cache is cleared before fetching, so any caller of this overload loses
                // previously cached entries even when nothing is found.
                _metadataCache.Clear();
            }
            DateTime startTimestamp = timestamp;
            while (!reset)
            {
                // The lock is taken per request rather than across the whole loop, so other calls
                // may interleave between batches.
                lock (_syncObject)
                {
                    RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawGetAt(_sessionId,
                        Item.FQID, startTimestamp, false);

                    if (rec != null && rec.List.Count > 0)
                    {
                        myList.AddRange(rec.List.Select(ConvertToMetadataPlaybackContent));
                        int idx = rec.List.Count - 1;
                        _lastReceived = rec.List[idx].DateTime;
                        // Next request starts one millisecond after the last entry received, so
                        // the same entry is not fetched twice. An empty or null reply ends the
                        // loop.
                        startTimestamp = rec.List[idx].DateTime + TimeSpan.FromMilliseconds(1);
                    }
                    else
                        reset = true;
                    // The time limit is measured from the original timestamp. Example: start at
                    // 10:00 with maxTimeAfter of one day, and the loop stops once the next start
                    // passes 10:00 the following day.
                    if (myList.Count >= maxCountAfter || startTimestamp - timestamp > maxTimeAfter)
                        reset = true;
                }
            }

            return myList;
        }

        /// <summary>
        /// Get MetadataPlayback nearest at timestamp.
        /// This will the be list entry closest in time to the specified timestamp.
        /// </summary>
        /// <param name="timestamp">DateTime to get data from</param>
        /// <returns>Metadata</returns>
        public MetadataPlaybackData GetNearest(DateTime timestamp)
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetNearest() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                MetadataPlaybackData cacheItem = _metadataCache.GetNearest(timestamp);
                if (cacheItem != null)
                    return cacheItem;

                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawGetNearest(_sessionId,
                    Item.FQID, timestamp, false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                // Clamps to the ends of the fetched list before asking the cache, so a timestamp
                // outside the list still yields its first or last entry. This assumes the server
                // returned at least one entry, since a non-null but empty list reaches here.
                if (timestamp <= _metadataCache.FirstEntry.DateTime)
                    return _metadataCache.FirstEntry; // out left side
                if (timestamp >= _metadataCache.LastEntry.DateTime)
                    return _metadataCache.LastEntry; // out of right side
                return _metadataCache.GetNearest(timestamp);
            }
        }

        /// <summary>
        /// Get MetadataPlayback at or before this timestamp.
        /// </summary>
        /// <param name="timestamp">DateTime to get data from</param>
        /// <returns>Metadata</returns>
        public MetadataPlaybackData GetAtOrBefore(DateTime timestamp)
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetAtOrBefore() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                MetadataPlaybackData cacheItem = _metadataCache.GetAtOrBefore(timestamp);
                if (cacheItem != null)
                    return cacheItem;

                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawGetAtOrBefore(_sessionId,
                    Item.FQID, timestamp, false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));

                // A timestamp at or past the last fetched entry returns that last entry directly.
                if (timestamp >= _metadataCache.LastEntry.DateTime)
                    return _metadataCache.LastEntry;

                return _metadataCache.GetAtOrBefore(timestamp);
            }
        }


        /// <summary>
        /// Positions to a specific point in time. Next operation (GetNext) will provide the data at this timestamp.
        /// </summary>
        /// <param name="timestamp">DateTime to position to</param>
        /// <param name="playbackPlayModeData"></param>
        /// <returns>True if exact position is found, and False if approximate position applies.</returns>
        public bool GoToWithResult(DateTime timestamp, string playbackPlayModeData)
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GoToWithResult() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                bool result = InternalCommandService.Instance.ImageExporterGoTo2(_sessionId, timestamp,
                    playbackPlayModeData);
                // The cache is cleared after repositioning because cached entries no longer follow
                // the new position for GetNext and GetPrevious.
                _metadataCache.Clear();
                return result;
            }
        }

        /// <summary>
        /// Positions to a specific point in time. Next operation (GetNext) will provide the data at this timestamp.
        /// </summary>
        /// <param name="timestamp">DateTime to position to</param>
        /// <param name="playbackPlayModeData"></param>
        public void GoTo(DateTime timestamp, string playbackPlayModeData)
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GoTo() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                InternalCommandService.Instance.ImageExporterGoTo(_sessionId, timestamp, playbackPlayModeData);
                _metadataCache.Clear();
            }
        }

        /// <summary>
        /// Get next MetadataPlayback according to the current motion (forward/reverse/pause).
        /// </summary>
        /// <returns>Metadata</returns>
        public MetadataPlaybackData GetNext()
        {
            MetadataPlaybackData playItem = GetNextViaLowerLevel();
            if (playItem != null)
            {
                _lastReceived = playItem.DateTime;

                return playItem;
            }
            return null;
        }

        /// <summary>
        /// Get next MetadataPlayback at or after specific point in time.
        /// </summary>
        /// <param name="timestamp">The point in time</param>
        /// <returns>Metadata</returns>
        public MetadataPlaybackData GetNext(DateTime timestamp)
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetNext() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                MetadataPlaybackData cacheItem = _metadataCache.FindCacheEntryAfter(timestamp);
                if (cacheItem != null)
                    return cacheItem;

                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawGetAfter(_sessionId,
                    Item.FQID, timestamp, false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                // Stepping forward, the earliest entry of the new batch is the one after the
                // timestamp.
                return _metadataCache.FirstEntry;
            }
        }

        /// <summary>
        /// Gets the previous MetaPlayback, only valid when playback is paused.
        /// This can be used in, for example, smart search to step backwards Metadata chunks
        /// </summary>
        /// <returns>Metadata</returns>
        public MetadataPlaybackData GetPrevious()
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetPrevious() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                // Steps back within the cached batch first; the server is asked only when the
                // cache has no earlier entry.
                MetadataPlaybackData cacheItem = _metadataCache.GetPrevious();
                if (cacheItem != null)
                    return cacheItem;

                // Ok - go to Media Server for data
                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId,
                    "Previous", false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                // Stepping backwards, the newest entry of the new batch is the one adjacent to the
                // previous position, so the last entry is returned.
                return _metadataCache.LastEntry;
            }
        }

        /// <summary>
        /// Get MetadataPlayback before specific point in time.
        /// </summary>
        /// <param name="timestamp">The point in time</param>
        /// <returns>Metadata</returns>
        public MetadataPlaybackData GetPrevious(DateTime timestamp)
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetPrevious() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                MetadataPlaybackData cacheItem = _metadataCache.FindCacheEntryBefore(timestamp);
                if (cacheItem != null)
                    return cacheItem;

                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawGetBefore(_sessionId,
                    Item.FQID, timestamp, false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                // The last entry of a batch fetched before the timestamp is the one closest to it.
                return _metadataCache.LastEntry;
            }
        }

        private MetadataPlaybackData GetNextViaLowerLevel()
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetNextViaLowerLevel() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                // Steps forward within the cached batch first, so consecutive calls to GetNext
                // only reach the server once a batch is used up.
                MetadataPlaybackData cacheItem = _metadataCache.GetNext();
                if (cacheItem != null)
                    return cacheItem;

                // Ok - go to Media Server for data
                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId,
                    "Next", false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                // The first entry of a new forward batch is the next one in playback order.
                return _metadataCache.FirstEntry;
            }
        }

        /// <summary>
        /// Check to see if there is a previous sequence.
        /// If there is, it will step to the previous chunk of Metadata
        /// </summary>
        /// <returns>MetadataPlaybackData</returns>
        public MetadataPlaybackData GetPreviousSequence()
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetPreviousSequence() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                // Sequence, begin and end commands always go to the server and replace the cache,
                // since they move outside the cached batch.
                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId,
                    "PreviousSequence", false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                return _metadataCache.FirstEntry;
            }
        }

        /// <summary>
        /// Check to see if there is a next sequence.
        /// If there is, it will step to the next chunk of Metadata
        /// </summary>
        /// <returns>MetadataPlaybackData</returns>
        public MetadataPlaybackData GetNextSequence()
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "RawideoSource:GetNextSequence() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId,
                    "NextSequence", false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                return _metadataCache.FirstEntry;
            }
        }

        /// <summary>
        /// Position to start of stream
        /// </summary>
        /// <returns>MetadataPlaybackData</returns>
        public MetadataPlaybackData GetBegin()
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetBegin() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId,
                    "Begin", false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                return _metadataCache.FirstEntry;
            }
        }

        /// <summary>
        /// Position to end of stream
        /// </summary>
        /// <returns>MetadataPlaybackData</returns>
        public MetadataPlaybackData GetEnd()
        {
            if (_sessionId == null)
                throw new InvalidOperationException(
                    "MetadataPlaybackSource:GetEnd() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                RawVideoSourceDataList rec = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId,
                    "End", false);

                if (rec == null || rec.List == null)
                {
                    _metadataCache.Clear();
                    return null; // we are out of luck ;(
                }

                _metadataCache.SetCacheContents(rec.List.Select(ConvertToMetadataPlaybackContent));
                // The end command returns the final batch, whose last entry is the newest data.
                return _metadataCache.LastEntry;
            }
        }

        /// <summary>
        /// Token is changed, update the session handle.
        /// </summary>
        private void TokenChangedEvent(object sender, EventArgs e)
        {
            lock (_syncObject)
            {
                // The session may have been closed before the event arrived; then there is nothing
                // to renew.
                if (_sessionId == null) // session closed
                    return;
                // Tries up to three times to hand the new token to the session, logging each
                // failure; if all three fail the session keeps the old token.
                int countDown = 3;
                var update2 = false;
                while (!update2 && countDown-- > 0)
                {
                    try
                    {
                        InternalCommandService.Instance.SetNewToken(_sessionId, ((LoginSettings) sender).Token);
                        update2 = true;
                    }
                    catch (Exception e2)
                    {
                        EnvironmentManager.Instance.Log(true, "MetadataPlaybackSource:TokenChangedEvent", e2.Message,
                            e2);
                    }
                }
            }
        }

        private MetadataPlaybackData ConvertToMetadataPlaybackContent(RawVideoSourceData input)
        {
            // Empty or missing content gives a null Content rather than an empty MetadataContent.
            MetadataContent cont = input.Content != null && input.Content.Any()
                ? new MetadataContent(input.Content)
                : null;
            return new MetadataPlaybackData
            {
                SequenceNumber = input.SequenceNumber,
                DateTime = input.DateTime,
                NextDateTime = input.IsNextAvailable ? input.NextDateTime : (DateTime?) null,
                PreviousDateTime = input.IsPreviousAvailable ? input.PreviousDateTime : (DateTime?) null,
                Content = cont
            };
        }

        private object SystemConfigChangedEvent(Message message, FQID dest, FQID sender)
        {
            var updates = message.Data as List<FQID>;
            if (updates == null || _item == null)
                return null;
            foreach (var fqid in updates)
            {
                // Matches on object id only, so an update of the same device under a changed
                // server identity is still picked up.
                if (fqid.ObjectId != _item.FQID.ObjectId)
                    continue;
                // Items from a server with its own user context are resolved through that
                // context's configuration rather than the global one.
                Item updItem = fqid.ServerId.UserContext != null
                    ? fqid.ServerId.UserContext.Configuration.GetItem(fqid)
                    : Configuration.Instance.GetItem(fqid);
                // Only the FQID is replaced, keeping the same Item instance; the loop stops at the
                // first match.
                if (updItem != null)
                    _item.FQID = updItem.FQID;
                break;
            }
            return null;
        }
    }
}
