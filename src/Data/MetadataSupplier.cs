/*
 * Wraps one internal live or playback supplier and re-raises its events as public ones, choosing
 * the kind by the mode of the given window or, without one, the environment's mode. Start
 * registers for mode-changed messages and then builds and starts the matching supplier. A mode
 * change from this supplier's window invalidates any metadata already delivered, tears the
 * supplier down and builds a new one for the new mode. Exceptions thrown by subscribers of the
 * new-metadata and error events are logged instead of passed back to the supplier. Stop
 * unregisters the receiver and disposes the supplier, so it must be called to release both.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data.MetadataSuppliersInternal;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Represents a metadata supplier for client modes
    /// </summary>
    /// <remarks>
    /// Make sure to call Stop to ensure the internal supplier always is disposed.
    /// <para>Can only be used in Smart Client Driver and client plugin where Environment Manager instance is available</para>
    /// </remarks>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class MetadataSupplier
    {
        /// <summary>
        /// The metadata source every supplier created here streams for; never null after
        /// construction.
        /// </summary>
        private readonly Item _metadataSourceItem;
        /// <summary>
        /// Null before Start, after Stop, and while the mode is neither ClientLive nor
        /// ClientPlayback.
        /// </summary>
        private InternalMetadataSupplier _supplier;
        /// <summary>
        /// May be null; the environment's mode and the sender rule in IsSentFromMyWindow then apply
        /// instead of this window's.
        /// </summary>
        private readonly WindowInformation _windowInformation;
        /// <summary>
        /// Registration handle returned by RegisterReceiver and kept only so Stop can unregister
        /// it; null when not registered.
        /// </summary>
        private object _modeChanged;

        /// <summary>
        /// New metadata event happens when a new piece of metadata is available for the selected item
        /// </summary>
        public event EventHandler<MetadataSupplierEventArgs> NewMetadataEvent;

        /// <summary>
        /// Error event may happen when an error occurs
        /// </summary>
        public event EventHandler<MetadataSupplierErrorEventArgs> ErrorEvent;

        /// <summary>
        /// On metadata invalidated may happen when metadata in client isn't considered valid
        /// </summary>
        public event EventHandler<MetadataSupplierMetadataInvalidatedEventArgs> MetadataInvalidatedEvent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="metadataSourceItem">Metadata item to stream data for</param>
        public MetadataSupplier(Item metadataSourceItem) : this(metadataSourceItem, null)
        {
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="metadataSourceItem">Metadata item to stream data for</param>
        /// <param name="windowInformation">Window information</param>
        public MetadataSupplier(Item metadataSourceItem, WindowInformation windowInformation)
        {
            _metadataSourceItem = metadataSourceItem ?? throw new ArgumentNullException("metadataSourceItem");
            _windowInformation = windowInformation;
        }

        /// <summary>
        /// Start fetching data
        /// </summary>
        /// <returns>True if succeeded else False</returns>
        public bool Start()
        {
            // A running supplier makes a second Start report false instead of creating another
            // one.
            if (_supplier != null)
                return false;


            // Registering happens even when the current mode creates no supplier, so a later
            // switch into live or playback can still start one.
            _modeChanged =
                EnvironmentManager.Instance.RegisterReceiver(ModeChangedReceiver,
                    new MessageIdFilter(MessageId.System.ModeChangedIndication));

            return DoStart();
        }

        /// <summary>
        /// Stop fetching data
        /// </summary>
        public void Stop()
        {
            // Unregistering before DoStop means a mode change handled after this point no longer
            // rebuilds the supplier that is being stopped.
            if (_modeChanged != null)
            {
                EnvironmentManager.Instance.UnRegisterReceiver(_modeChanged);
                _modeChanged = null;
            }
            DoStop();
        }

        /// <summary>
        /// In any mode other than ClientLive or ClientPlayback no supplier is created and true is
        /// returned, so Start succeeds with nothing streaming.
        /// </summary>
        private bool DoStart()
        {
            Mode mode = _windowInformation == null ? EnvironmentManager.Instance.Mode : _windowInformation.Mode;
            if (mode == Mode.ClientLive || mode == Mode.ClientPlayback)
            {
                // The cast gives both branches of the conditional a common type.
                _supplier = mode == Mode.ClientLive
                    ? new LiveMetadataSupplier(_metadataSourceItem)
                    : (InternalMetadataSupplier)
                        new PlaybackMetadataSupplier(_metadataSourceItem, _windowInformation);

                // Handlers are attached before Start so the first items the supplier raises are
                // not lost.
                _supplier.EventHandler += SupplierOnEventHandler;
                _supplier.ErrorEvent += SupplierOnErrorEvent;
                _supplier.MetadataInvalidatedEvent += SupplierOnMetadataInvalidatedEvent;

                return _supplier.Start();
            }
            return true;
        }

        private void SupplierOnMetadataInvalidatedEvent(object sender,
            InternalMetadataSupplierMetadataInvalidatedEventArgs e)
        {
            OnMetadataSupplierMetadataInvalidatedEvent(new MetadataSupplierMetadataInvalidatedEventArgs(e.InvalidDataDateTime));
        }

        /// <summary>
        /// Detaches after Stop; the finally block disposes and clears the supplier even if Stop or
        /// a detach throws, so Start can run again afterwards.
        /// </summary>
        private void DoStop()
        {
            if (_supplier != null)
            {
                try
                {
                    _supplier.Stop();
                    _supplier.EventHandler -= SupplierOnEventHandler;
                    _supplier.ErrorEvent -= SupplierOnErrorEvent;
                    _supplier.MetadataInvalidatedEvent -= SupplierOnMetadataInvalidatedEvent;
                }
                finally
                {
                    _supplier.Dispose();
                    _supplier = null;
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "No way to know which exception can be thrown by partner code")]
        private void SupplierOnErrorEvent(object sender, InternalMetadataSupplierErrorEventArgs e)
        {
            // Catching here keeps a failing subscriber from throwing back into the internal
            // supplier's thread or timer.
            if (ErrorEvent != null)
            {
                try
                {
                    ErrorEvent(this, new MetadataSupplierErrorEventArgs(e.ErrorText));
                }
                catch (Exception ex)
                {
                    EnvironmentManager.Instance.Log(true, "MetadataSupplier.SupplierOnErrorEvent",
                            "Exception when calling event handler: " + ex.Message);
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "No way to know which exception can be thrown by partner code")]
        private void SupplierOnEventHandler(object sender, InternalMetadataSupplierEventArgs e)
        {
            if (NewMetadataEvent != null)
            {
                try
                {
                    NewMetadataEvent(this,
                        new MetadataSupplierEventArgs(e.Data, e.Time, e.PreviousTime, e.NextTime));
                }
                catch (Exception ex)
                {
                    EnvironmentManager.Instance.Log(true, "MetadataSupplier.SupplierOnEventHandler",
                            "Exception when calling event handler: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Copying the delegate to a local avoids a null call if the last subscriber detaches
        /// between the check and the call.
        /// </summary>
        private void OnMetadataSupplierMetadataInvalidatedEvent(MetadataSupplierMetadataInvalidatedEventArgs e)
        {
            var validatingMetadataEvent = MetadataInvalidatedEvent;

            if (validatingMetadataEvent != null) validatingMetadataEvent(this, e);
        }

        /// <summary>
        /// With window information the window decides; without it, only a null sender or one whose
        /// ObjectId is Guid.Empty counts as ours.
        /// </summary>
        private bool IsSentFromMyWindow(FQID sender)
        {
            if (_windowInformation != null) return _windowInformation.IsSentFromMyWindow(sender);
            if (sender != null) return sender.ObjectId == Guid.Empty;
            return true;
        }

        private object ModeChangedReceiver(Message message, FQID destination, FQID sender)
        {
            if (IsSentFromMyWindow(sender))
            {
                // Mode changed, restart the supplier to match the new mode
                if (_supplier != null)
                {
                    // DateTime.MinValue means nothing is currently shown, so invalidation is
                    // raised only when metadata was delivered.
                    if (_supplier.LatestMetadataTimeUtc != DateTime.MinValue)
                        OnMetadataSupplierMetadataInvalidatedEvent(new MetadataSupplierMetadataInvalidatedEventArgs(_supplier.LatestMetadataTimeUtc));
                    DoStop();
                }
                // Runs even when no supplier existed, e.g. a switch from a non-client mode into
                // ClientLive creates one here.
                DoStart();
            }
            return null;
        }
    }

    namespace MetadataSuppliersInternal
    {
        /// <summary>
        /// Signatures for the internal new-metadata and error events declared by
        /// InternalMetadataSupplier.
        /// </summary>
        internal delegate void InternalMetadataSupplierEventHandler(object sender,
            InternalMetadataSupplierEventArgs e);

        internal delegate void InternalMetadataSupplierErrorEventHandler(object sender,
            InternalMetadataSupplierErrorEventArgs e);
    }
}
