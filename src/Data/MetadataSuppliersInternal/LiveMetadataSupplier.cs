/*
 * Forwards live metadata from a MetadataLiveSource only while it is no older than the valid time,
 * measured against the current UTC clock. Each accepted item restarts a one-shot timer set to that
 * item's remaining validity; if no newer item arrives first, the timer raises invalidation for the
 * latest delivered time. Stop closes the live source and Dispose releases the timer, which
 * MetadataSupplier does in that order.
 */
using System;
using System.Timers;
using VideoOS.Platform.Live;

namespace VideoOS.Platform.Data.MetadataSuppliersInternal
{
    internal class LiveMetadataSupplier : InternalMetadataSupplier
    {
        private MetadataLiveSource _metadataLiveSource;
        /// <summary>
        /// One-shot timer that marks the end of the current item's validity; its Elapsed runs on a
        /// thread-pool thread.
        /// </summary>
        private Timer _timer;

        internal LiveMetadataSupplier(Item metadataSourceItem)
            : base(metadataSourceItem)
        {
        }

        internal override bool Start()
        {
            // Closes any previous source first; Stop here always returns true, so Start does as
            // well.
            var result = Stop();

            // The timer exists before the content handler is attached, since the handler restarts
            // it for each accepted item.
            SetupTimer();
            _metadataLiveSource = new MetadataLiveSource(_metadataSourceItem);
            _metadataLiveSource.LiveModeStart = true;
            _metadataLiveSource.Init();
            _metadataLiveSource.LiveContentEvent += MetadataLiveSourceLiveNotificationEvent;
            _metadataLiveSource.ErrorEvent += MetadataLiveSourceErrorEvent;
            return result;
        }

        private void SetupTimer()
        {
            _timer = new Timer();
            _timer.Elapsed += _timer_Elapsed;
            // AutoReset off makes each Start fire Elapsed at most once.
            _timer.AutoReset = false;
        }

        internal override bool Stop()
        {
            if (_metadataLiveSource != null)
            {
                _metadataLiveSource.LiveModeStart = false;
                _metadataLiveSource.LiveContentEvent -= MetadataLiveSourceLiveNotificationEvent;
                _metadataLiveSource.ErrorEvent -= MetadataLiveSourceErrorEvent;
                _metadataLiveSource.Close();
                _metadataLiveSource = null;
            }
            return true;
        }

        private void MetadataLiveSourceLiveNotificationEvent(MetadataLiveSource sender, MetadataLiveContent e)
        {
            if (e.Content != null)
            {
                var now = DateTime.UtcNow;
                // Accepts items whose age is within the valid time, e.g. with 10 s valid, now
                // 12:00:10 and begin 12:00:03 the age is 7 s, so it passes.
                if (e.BeginTime >= now - new TimeSpan(0, 0, validTimeInSecondsGreatest))
                {
                    // metadata not older than validtime, restart timer
                    _timer.Stop();
                    double time = validTimeInSecondsGreatest;
                    var nowMinusBegintime = now - e.BeginTime;
                    // Remaining validity: in the example 10 − 7 = 3 s, so the interval becomes
                    // 3000 ms.
                    var timeToWait = time - nowMinusBegintime.TotalSeconds;
                    _timer.Interval = timeToWait * 1000;
                    _timer.Start();
                    // Raised before LatestMetadataTimeUtc is updated, so the timer's invalidation
                    // uses this item's begin time once this handler finishes.
                    ProcessMetadataContent(e.Content, e.BeginTime);
                    LatestMetadataTimeUtc = e.BeginTime;
                }
            }
        }

        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _timer.Stop();
            // No newer item arrived within the valid time, so the last delivered time is
            // invalidated.
            OnInvalidMetadata(LatestMetadataTimeUtc);
        }

        private void MetadataLiveSourceErrorEvent(MetadataLiveSource arg1, Exception arg2)
        {
            OnError(arg2.Message);
        }

        /// <summary>
        /// Only the timer is released here; the live source is closed by Stop.
        /// </summary>
        public override void Dispose()
        {
            if (_timer != null)
            {
                _timer.Elapsed -= _timer_Elapsed;
                _timer.Dispose();
                _timer = null;
            }
        }
    }
}
