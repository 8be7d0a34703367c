/*
 * Follows playback-time messages from this window's playback controller, or global ones without a
 * window, and looks up the metadata at or before each time on a background thread. The message
 * handler only pushes times into a short queue under a lock; the thread polls it every 10 ms,
 * skipping the time it served last. For each time it either forwards the found data, invalidates
 * what is shown, or both, treating data as valid for validTimeInSecondsGreatest seconds after its
 * own timestamp. Stop sets a flag the thread checks on every loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform.Data.MetadataSuppliersInternal
{
    internal class PlaybackMetadataSupplier : InternalMetadataSupplier
    {
        /// <summary>
        /// When a fourth time arrives the oldest is dropped, so fast scrubbing keeps only the
        /// newest times.
        /// </summary>
        private const int MaximalQueueLength = 3;
        private const double DataTimeoutStoppedSeconds = 0.1;
        private Thread _fetchThread;
        /// <summary>
        /// Set by Stop, checked by the fetch thread on every loop, and cleared by the thread when
        /// it exits.
        /// </summary>
        private bool _stopFetchThread;
        private readonly Queue<DateTime> _timeQueue = new Queue<DateTime>();// Queue is not thread-safe so a lock is needed around it
        private readonly object _queueLocker = new object();
        private MetadataPlaybackSource _metadataSource;
        /// <summary>
        /// Last time served, in UTC, used to skip repeated indications of the same time.
        /// </summary>
        private DateTime _lastPresentedTimeUtc = DateTime.MinValue;
        private object _playbackTimeChangedHandler;
        private VideoOS.Platform.Client.WindowInformation _windowInformation;
        /// <summary>
        /// Controller whose time messages are accepted; null when no window information was given.
        /// </summary>
        private FQID _playbackControllerFqid;

        internal PlaybackMetadataSupplier(Item metadataSourceItem, WindowInformation windowInformation)
            : base(metadataSourceItem)
        {
            _windowInformation = windowInformation;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal override bool Start()
        {
            // Tears down any previous registration and queue before setting up again.
            var result = Stop();

            try
            {
                if (_windowInformation != null)
                    _playbackControllerFqid = ClientControl.Instance.GetPlaybackController(_windowInformation);
                // Registered before the fetch thread starts so no time indication is missed.
                _playbackTimeChangedHandler = EnvironmentManager.Instance.RegisterReceiver(PlaybackTimeChangedHandler, new MessageIdFilter("SmartClient.PlaybackCurrentTimeIndication"));
                _metadataSource = new MetadataPlaybackSource(_metadataSourceItem);
                _metadataSource.Init();
                // Drops times queued for an earlier session.
                ClearQueue();
                _stopFetchThread = false;
                _fetchThread = new Thread(MetadataFetchThread);
                _fetchThread.Start();
            }
            catch (Exception)
            {
                // Any failure closes the source so no half-opened source stays behind, and Start
                // reports false.
                CloseMetaDataSource();
                result = false;
            }
            return result;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal override bool Stop()
        {
            var result = true;

            try
            {
                // Set first so the fetch thread leaves its loop on its next check.
                _stopFetchThread = true;
                if (_playbackTimeChangedHandler != null)
                {
                    EnvironmentManager.Instance.UnRegisterReceiver(_playbackTimeChangedHandler);
                    _playbackTimeChangedHandler = null;
                }
                _playbackControllerFqid = null;
                ClearQueue();
            }
            catch (Exception)
            {
                result = false;
            }
            // Outside the try so the source is closed even when unregistering fails.
            CloseMetaDataSource();
            return result;
        }

        private void CloseMetaDataSource()
        {
            if (_metadataSource != null)
            {
                _metadataSource.Close();
                _metadataSource = null;
            }
        }

        /// <summary>
        /// With a controller only its messages match; without one, a null sender or one with an
        /// empty ObjectId is accepted.
        /// </summary>
        private bool IsForMe(FQID sender)
        {
            if (_playbackControllerFqid == null)
                return sender == null || sender.ObjectId == Guid.Empty;
            return _playbackControllerFqid.EqualGuids(sender);
        }

        private object PlaybackTimeChangedHandler(Message message, FQID dest, FQID sender)
        {
            if (IsForMe(sender))
            {
                // The message payload is expected to be a DateTime; any other payload makes the
                // cast throw.
                var time = (DateTime)message.Data;
                TimeChangedHandler(time);
            }
            return null;
        }

        private void TimeChangedHandler(DateTime time)
        {
            AddTimeToQueue(time);
        }


        private void ClearQueue()
        {
            lock (_queueLocker)
            {
                _timeQueue.Clear();
            }
        }

        /// <summary>
        /// E.g. queue t1, t2, t3 plus t4 becomes t2, t3, t4.
        /// </summary>
        private void AddTimeToQueue(DateTime time)
        {
            lock(_queueLocker)
            {
                _timeQueue.Enqueue(time);
                if (_timeQueue.Count > MaximalQueueLength)
                {
                    _timeQueue.Dequeue();
                }
            }
        }

        /// <summary>
        /// Discards entries equal to currentTime and returns the first different one, e.g. queue A,
        /// A, B with current A returns B and leaves it empty; null when none remains.
        /// </summary>
        private DateTime? RemoveTimeFromQueue(DateTime currentTime)
        {
            DateTime? result = null;
            lock(_queueLocker)
            {
                while (_timeQueue.Count > 0)
                {
                    // don't want to service the same time twice, probably not totally right, but diminishes double indications
                    var queueTime = _timeQueue.Dequeue();
                    if (queueTime != currentTime)
                    {
                        result = queueTime;
                        break;
                    }
                }
            }
            return result;
        }

        private void MetadataFetchThread()
        {
            var validTime = TimeSpan.FromSeconds(validTimeInSecondsGreatest);
            // DateTime.MaxValue means no validity deadline is pending.
            DateTime timeOutTime = DateTime.MaxValue;
            try
            {
                while (!_stopFetchThread)
                {
                    var todoTime = RemoveTimeFromQueue(_lastPresentedTimeUtc);
                    if (todoTime.HasValue)
                    {
                        var time = todoTime.Value;
                        // Local times are converted to UTC; Utc and Unspecified kinds are used as
                        // they are.
                        _lastPresentedTimeUtc = time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : time;
                        var timeUtc = _lastPresentedTimeUtc;
                        var metadataPlaybackData = _metadataSource.GetAtOrBefore(timeUtc);
                        if (metadataPlaybackData != null)
                        {
                            var metadataTime = metadataPlaybackData.DateTime;
                            var diff = timeUtc - metadataTime;
                            // Seeking back before the shown metadata makes it invalid.
                            if (timeUtc < LatestMetadataTimeUtc)
                            {
                                OnInvalidMetadata(LatestMetadataTimeUtc);
                                LatestMetadataTimeUtc = DateTime.MinValue;
                            }
                            // Playback has passed the deadline of the shown data, so it is
                            // invalidated and cleared.
                            if (timeUtc > timeOutTime)
                            {
                                OnInvalidMetadata(LatestMetadataTimeUtc);
                                timeOutTime = DateTime.MaxValue;
                                LatestMetadataTimeUtc = DateTime.MinValue;
                            }
                            // E.g. valid 5 s, data at 12:00:00, time 12:00:03: diff 3 s is sent
                            // and the deadline becomes 12:00:05; at 12:00:06 the same data is
                            // invalidated and, with diff 6 s, not resent.
                            if (LatestMetadataTimeUtc != metadataTime && diff < validTime)
                            {
                                ProcessMetadataContent(metadataPlaybackData.Content, metadataPlaybackData.DateTime, metadataPlaybackData.PreviousDateTime, metadataPlaybackData.NextDateTime);
                                timeOutTime = metadataTime + validTime;
                                LatestMetadataTimeUtc = metadataTime;
                            }
                        }
                        else
                        {
                            // No data at or before this time; only a backward seek invalidates
                            // what is shown.
                            if (timeUtc < LatestMetadataTimeUtc)
                            {
                                OnInvalidMetadata(LatestMetadataTimeUtc);
                                LatestMetadataTimeUtc = DateTime.MinValue;
                            }
                        }
                    }
                    // Polling pause so an empty queue does not spin the CPU.
                    Thread.Sleep(10);
                }
            }
            catch (ThreadInterruptedException te)
            {
                OnError("Unexpected error. Playback thread has been shut down. Exception: " + te.Message);
            }
            // Reset on exit so a later Start sees a cleared flag and no thread.
            _stopFetchThread = false;
            _fetchThread = null;
        }

        /// <summary>
        /// Nothing to release here; Stop closes the source and unregisters the receiver.
        /// </summary>
        public override void Dispose()
        {
            
        }
    }
}
