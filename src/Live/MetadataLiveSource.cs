using System;
using System.Collections.Generic;
using System.Threading;
using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Util;
// ReSharper disable EmptyGeneralCatchClause

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// Provides to use MetadataLiveSource
    /// </summary>
    /// <remarks>
    /// MetadataLiveSource is used to recieve Metadata from the surveillance environment as part of a MIP plugin, or as default Matrix receiver.
    /// This is done by calling the Init method. After that method has been called, the application calls the LiveModeStart
    /// property to turn live streaming on, and calls the LiveModeStop to stop the live stream. The LiveContentEvent should report
    /// a received Metadata, on which the plugin can perform whatever necessary.
    /// </remarks>
    public class MetadataLiveSource
    {
        /// <summary>
        /// Each LiveGet waits at most this long, which bounds how quickly the thread notices a
        /// close or a start change.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(1);
        private LiveStatus _liveStatus = new LiveStatus(StatusFlags.ClientLiveStopped);
        private readonly Item _item;
        private LoginSettings _loginSettings;

        private volatile bool _errorRecovery;
        private Thread _thread;
        private volatile bool _running;
        private string _currentToken;
        private bool _changeToken;
        private volatile bool _closeRequest;
        private volatile bool _applicationWishLiveStart;
        private bool _liveModeStart;
        private object _sessionId;
        private object _regObj1;

        /// <summary>
        /// Constructor that takes the new Metadata Item ie Analytic Event, Generic Event or Metadata Object
        /// and creates a new MetadataLiveSource
        /// </summary>
        /// <param name="item">metadata Item that is can be an Analytic Event Item, Generic Event or Metadata objcect</param>
        public MetadataLiveSource(Item item)
        {
            if (item == null)
                throw (new ArgumentNullException("item"));
            if (item.FQID.Kind != Kind.Metadata)
                throw (new MIPException("Can only accept Metadata kind of Item"));

            _item = item;
        }

        /// <summary>
        /// True turns on Live streaming, which will then give
        /// callbacks on the LiveContentEvent.
        /// </summary>
        public bool LiveModeStart
        {
            get { return _liveModeStart; }
            set
            {
                _applicationWishLiveStart = value;
                if (_applicationWishLiveStart)
                {
                    StatusFlagManager.Register(this, _item.FQID.ObjectId);
                }

                // Restarting the thread is done only when it is idle in recovery with a session
                // and no thread is running.
                if (_errorRecovery && _sessionId != null && !_running && _thread == null)
                {
                    _running = true;
                    StartPollingThread();
                }
            }
        }

        /// <summary>
        /// When finished using a LiveSource, this method must be called 
        /// to cleanup connections in the Surveillance environment
        /// </summary>
        public void Close()
        {
            // Close only sets flags. The poll thread finishes on its own, disconnecting and
            // unregistering, so Close does not wait for it.
            _closeRequest = true;
            if (_regObj1 != null)
                EnvironmentManager.Instance.UnRegisterReceiver(_regObj1);
            _regObj1 = null;

            if (_running || _errorRecovery)
            {
                _running = false;
                _errorRecovery = false;
                if (_loginSettings != null)
                {
                    _loginSettings.TokenChangedEvent -= TokenChangedEvent;
                }

                if (_thread != null && _thread.IsAlive)
                {
                    _running = false;
                    _errorRecovery = false;
                }
            }
        }

        /// <summary>
        /// Must be called before starting streaming
        /// </summary>
        public void Init()
        {
            // A second Init does nothing while recovery or a thread is active.
            if (_errorRecovery)
                return;

            if (_thread != null)
                return;

            _regObj1 = EnvironmentManager.Instance.RegisterReceiver(SystemConfigChangedEvent, new MessageIdFilter(MessageId.System.LocalConfigurationChangedIndication));

            // Starting in recovery mode makes the first loop pass open the connection.
            _errorRecovery = true;
            _running = false;

            StartPollingThread();

            // Without login settings, streaming still works, but token refreshes are never sent on
            // to the session.
            _loginSettings = LoginSettingsCache.GetLoginSettings(_item.FQID);
            if (_loginSettings == null)
            {
                EnvironmentManager.Instance.Log(true, "MetadataLiveSource", "Unable to setup Token refresh up - LoginSettings not found", null);
                return;
            }

            _loginSettings.TokenChangedEvent += TokenChangedEvent;
        }

        #region Private methods

        private void PollThread()
        {
            bool firstException = true;
            // Live Source handling and Restart loop
            while ((_running || _errorRecovery) && !_closeRequest)
            {
                // Live Source running - do periodic Get calls
                if (!_errorRecovery)
                {
                    // Start and stop requests from any thread are applied here, so only this
                    // thread talks to the session.
                    if (_liveModeStart != _applicationWishLiveStart)
                    {
                        try
                        {
                            if (_sessionId != null)
                            {
                                InternalMediaService.Instance.SetLiveModeStart(_sessionId, _applicationWishLiveStart);
                                _liveModeStart = _applicationWishLiveStart;

                                // Don't wait for LiveGet to return. Initial flags we store indicate we know subscription state
                                _liveStatus = new LiveStatus(StatusFlagManager.GetInitialFlags(this, _item.FQID.ObjectId));
                                OnLiveStatusEvent(new LiveStatusEventArgs()
                                {
                                    ChangedStatusFlags = _liveStatus.CurrentStatus,
                                    CurrentStatusFlags = _liveStatus.CurrentStatus
                                });

                            }
                        }
                        catch (Exception ex)
                        {
                            LogLocal("MetadataLiveSource:PollThreadPaused", ex);
                            OnErrorEvent(ex);
                            // Pause Thread in live mode
                            _running = false;
                            _liveModeStart = false;
                            _errorRecovery = true;
                        }
                    }

                    try
                    {
                        // A token change is sent only while live; while stopped, the flag stays
                        // set until live starts.
                        if (_sessionId != null && _liveModeStart && _changeToken)
                        {
                            _changeToken = false;
                            InternalMediaService.Instance.SetNewToken(_sessionId, _currentToken);
                        }
                    }
                    catch(Exception)
                    {
                    }

                    if (!_liveModeStart)
                        Thread.Yield();
                    else
                    {
                        try
                        {
                            object lrp = InternalMediaService.Instance.LiveGet(_sessionId, Timeout);
                            if (lrp is LiveSourceContent)
                                HandleLiveSourceContent(lrp as LiveSourceContent);
                            else if (lrp is LiveSourceStatus)
                                HandleLiveSourceStatus(lrp as LiveSourceStatus);
                        }
                        catch (Exception ex)
                        {
                            LogLocal("MetadataLiveSource:PollThread", ex);
                            OnErrorEvent(ex);

                            // Lets try to recover from errors by reconnecting
                            // to the media service with some delay.
                            _running = false;
                            // Clearing the live state makes the start request get applied again
                            // once the new session exists.
                            _liveModeStart = false;
                            _errorRecovery = true;
                            // A 3-second pause between reconnect attempts keeps the loop from
                            // hammering a failed service.
                            WaitForRetry();
                        }
                    }


                    Thread.Sleep(1); // Don't starve GUI
                }
                // Error - free current connection and reconnect to media service
                if (_errorRecovery)
                {
                    // close current connection
                    if (_sessionId != null)
                    {
                        try
                        {
                            // Marking the session for no reuse stops a faulty connection from
                            // being handed out again.
                            InternalMediaService.Instance.MarkSessionForNoReuse(_sessionId);
                            InternalMediaService.Instance.LiveDisconnect(_sessionId);
                            _sessionId = null;
                        }
                        catch (Exception ex)
                        {
                            LogLocal("MetadataLiveSource:PollThread", ex);
                        }
                    }

                    // open new connection
                    try
                    {
                        _sessionId = InternalMediaService.Instance.LiveVideoRawConnect(_item.FQID, Guid.Empty, "METADATA", false);
                        StatusFlagManager.Register(this, _item.FQID.ObjectId);
                        if (_sessionId != null)
                        {
                            // The last applied live state is passed to the new session, which is
                            // false after an error, so the start request is then resent above.
                            InternalMediaService.Instance.SetLiveModeStart(_sessionId, LiveModeStart);
                            _running = true;
                            _errorRecovery = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the first connect failure of this thread is reported, so repeated
                        // retries don't flood ErrorEvent.
                        if (firstException)
                        {
                            firstException = false;
                            OnErrorEvent(ex);
                        }
                        WaitForRetry();
                    }
                }
            }

            if (_sessionId != null)
            {

                try
                {
                    InternalMediaService.Instance.LiveDisconnect(_sessionId);
                    _sessionId = null;
                }
                catch (Exception ex)
                {
                    LogLocal("MetadataLiveSource:PollThread.Disconnect", ex);
                }
            }
            StatusFlagManager.UnRegister(this);
            // Clearing the thread lets LiveModeStart or Init start a new poll thread later.
            _thread = null;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void LogLocal(string where, Exception ex)
        {
            // After Close the environment may already be torn down, so logging is skipped.
            if (_closeRequest) return; // EnvironmentManager.Instance may be null!

            if (EnvironmentManager.Instance == null) return;
            // this handling is done to make it possible to use the Plugin outside the FCA
            try
            {
                EnvironmentManager.Instance.Log(true, where, ex.Message, ex);
            }
            catch
            {
            }
        }

        private void WaitForRetry()
        {
            for (int i = 0; i < 30; i++)
            {
                if (_closeRequest) return;
                // The wait is checked in 100 ms steps, 30 of them, so a close cuts the 3-second
                // wait short.
                Thread.Sleep(100); // 100 milliseconds * 30 = 3 seconds
            }
        }

        private void HandleLiveSourceStatus(LiveSourceStatus lss)
        {
            StatusFlags oldFlags = StatusFlagManager.GetInitialFlags(this, _item.FQID.ObjectId);
            // The new flags are merged with the stored ones, and the merged set is stored back for
            // the next status.
            StatusFlags changedFlags = _liveStatus.UpdateStatus(lss, oldFlags);
            StatusFlagManager.StoreFlags(this, _item.FQID.ObjectId, _liveStatus.CurrentStatus);
            OnLiveStatusEvent(new LiveStatusEventArgs()
            {
                ChangedStatusFlags = changedFlags,
                CurrentStatusFlags = _liveStatus.CurrentStatus
            });
        }

        private void HandleLiveSourceContent(LiveSourceContent sourceContent)
        {
            var eventArgs = new MetadataLiveContent(sourceContent.BeginTime, sourceContent.EndTime,
                                        new Metadata.MetadataContent(sourceContent.Content), sourceContent.Properties);
            // Content is copied into MetadataLiveContent before disposing, so handlers never get
            // the disposed source.
            sourceContent.Dispose();
            OnLiveContentEvent(eventArgs);
        }

        private void TokenChangedEvent(object sender, EventArgs e)
        {
            _currentToken = ((LoginSettings) sender).Token;
            _changeToken = true;
        }

        private void OnErrorEvent(Exception exception)
        {
            if (ErrorEvent != null)
                ErrorEvent(this, exception);
            LiveStatusEventArgs eventArgs = new LiveStatusEventArgs();
            eventArgs.ChangedStatusFlags = StatusFlags.All;
            // Every flag is reported as changed, with connection lost as the current state.
            eventArgs.CurrentStatusFlags = StatusFlags.CameraConnectionLost;
            _liveStatus.CurrentStatus = StatusFlags.None;
            OnLiveStatusEvent(eventArgs);
        }

        private void OnLiveStatusEvent(LiveStatusEventArgs eventArgs)
        {
            // Events are not raised while the source is not running or after Close, so nothing
            // fires during recovery.
            if (LiveStatusEvent != null && _running && !_closeRequest)
                LiveStatusEvent(this, eventArgs);
        }

        private void OnLiveContentEvent(MetadataLiveContent eventArgs)
        {
            if (LiveContentEvent != null && _running && !_closeRequest)
                LiveContentEvent(this, eventArgs);
        }

        /// <summary>
        /// LiveContentEvent callback
        /// </summary>
        public event Action<MetadataLiveSource, MetadataLiveContent> LiveContentEvent;
        /// <summary>
        /// Exceptions that happend internally or from connection to server. Received stream status is signalled on LiveStatusEvent
        /// </summary>
        public event Action<MetadataLiveSource, Exception> ErrorEvent;
        /// <summary>
        /// Signalling status of stream and connection to the server
        /// </summary>
        public event Action<MetadataLiveSource, LiveStatusEventArgs> LiveStatusEvent;

        /// <summary>
        /// Start polling thread
        /// </summary>
        private void StartPollingThread()
        {
            _thread = new Thread(PollThread) { Name = "MetadataLiveSource.PollThread" };
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Root FQIDs or configuration are present in the message data.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="dest"></param>
        /// <param name="sender"></param>
        private object SystemConfigChangedEvent(Message message, FQID dest, FQID sender)
        {
            List<FQID> fqids = message.Data as List<FQID>;
            if (fqids != null)
            {
                foreach (FQID fqid in fqids)
                {
                    // A change applies only when it is for the same metadata object on the same
                    // user context.
                    if (fqid.Kind == Kind.Metadata && fqid.ObjectId == _item.FQID.ObjectId && fqid.ServerId.UserContext == _item.FQID.ServerId.UserContext)
                    {
                        Item item;
                        if (fqid.ServerId.UserContext != null)
                            item = fqid.ServerId.UserContext.Configuration.GetItem(fqid);
                        else
                            item = Configuration.Instance.GetItem(fqid);
                        if (item == null)
                        {
                            // item has been removed
                            break;
                        }
                        // Only the FQID is refreshed. If the item was removed, the old FQID is
                        // kept.
                        _item.FQID = item.FQID;
                        break;
                    }
                }
            }

            return null;
        }

        #endregion
    }
}
