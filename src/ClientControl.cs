using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy.AlarmClient;
using VideoOS.Platform.Util;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.Platform.Admin;

// Platform namespace is a subset of MIP functionality that should work for any VMS configuration

namespace VideoOS.Platform
{
    /// <summary>
    /// Client control
    /// </summary>
    public class ClientControl
    {
        /// <summary>
        /// The export time intervals
        /// </summary>
        public static readonly string ExportTimeIntervals = "ExportTimeIntervals";

        /// <summary>
        /// The embedded camera FQID property name.
        /// </summary>
        public static string EmbeddedCameraFQIDProperty = "EmbeddedCameraFQID";

        /// <summary>
        /// Id of the built-in live work space.
        /// </summary>
        public static Guid LiveBuildInWorkSpaceId = new Guid("B8C936BF-815D-4D5D-BAAF-1CEAFC7428C0");

        /// <summary>
        /// Id of the built-in playback work space.
        /// </summary>
        public static Guid PlaybackBuildInWorkSpaceId = new Guid("DA486915-863C-4ECE-B301-5FC7FD80A2B0");

        /// <summary>
        /// Id of the built-in sequence explorer work space.
        /// </summary>
        public static Guid SequenceExplorerBuildInWorkSpaceId = new Guid("955323C5-2ECC-48CE-93A9-3CF1835A4A23");

        /// <summary>
        /// Id of the built-in system monitor work space.
        /// </summary>
        public static Guid SystemMonitorBuildInWorkSpaceId = new Guid("FFFA9495-2D44-4183-97CB-550837441294");

        /// <summary>
        /// Id of the built-in alarm management work space.
        /// </summary>
        public static Guid AlarmManagementBuildInWorkSpaceId = new Guid("5A77E227-1A5E-4D7B-B345-46A7BB993037");

        /// <summary>
        /// Id of the built-in access control work space.
        /// </summary>
        public static Guid AccessControlBuildInWorkSpaceId = new Guid("CE411EB1-3593-4681-A3E1-1BA2D1A761B8");

        /// <summary>
        /// Id of the built-in transact work space.
        /// </summary>
        public static Guid TransactBuildInWorkSpaceId = new Guid("952F54A2-08EE-44F7-B010-86DCA20BA2B2");

        private object _msg1;
        private object _msg2;
        private object _msg3;
        private object _msg4;

        /// <summary>
        /// A default instance exists from type load; a host environment can replace it through the
        /// Instance setter.
        /// </summary>
        private static ClientControl _instance = new ClientControl();
        private AlarmClientManager _alarmClientManager = new AlarmClientManager();

        /// <summary>
        /// Prevent self-issuing.
        /// </summary>
        protected ClientControl()
        {
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public virtual void Init()
        {
            // Any existing controller is reused, but its FQID is cleared and it is re-initialized
            // on every Init.
            if (PlaybackControllerBase == null)
                PlaybackControllerBase = new PlaybackControllerBase();
            PlaybackControllerBase.FQID = null;
            PlaybackControllerBase.Init();
            RegisterReceivers();
        }

        /// <summary>
        /// Register the event receivers.
        /// </summary>
        protected void RegisterReceivers()
        {
            // Alarm and event forwarding is registered only in the Smart Client environment; the
            // log-on receiver is registered in every environment.
            if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.SmartClient)
            {
                _msg1 = EnvironmentManager.Instance.RegisterReceiver(NewAlarmHandler, new MessageIdListFilter(new string[] { "Server.NewAlarmCommand", "Server.NewAlarmAsEventCommand" }));
                _msg2 = EnvironmentManager.Instance.RegisterReceiver(NewEventHandler, new VideoOS.Platform.Messaging.MessageIdFilter("Server.NewEventCommand"));
                _msg3 = EnvironmentManager.Instance.RegisterReceiver(NewEventAsAlarmHandler, new VideoOS.Platform.Messaging.MessageIdFilter("Server.NewEventAsAlarmHandlerCommand"));
            }
            _msg4 = EnvironmentManager.Instance.RegisterReceiver(ApplicationLoggedOnHandler, new VideoOS.Platform.Messaging.MessageIdFilter(MessageId.System.ApplicationLoggedOnIndication));
        }

        /// <summary>
        /// Unregister events.
        /// </summary>
        public virtual void Close()
        {
            if (PlaybackControllerBase != null)
                PlaybackControllerBase.Close();
            if (_msg1 != null)
                EnvironmentManager.Instance.UnRegisterReceiver(_msg1);
            if (_msg2 != null)
                EnvironmentManager.Instance.UnRegisterReceiver(_msg2);
            if (_msg3 != null)
                EnvironmentManager.Instance.UnRegisterReceiver(_msg3);
            if (_msg4 != null)
                EnvironmentManager.Instance.UnRegisterReceiver(_msg4);
            // The handles are cleared so a second Close does not unregister them again.
            _msg4 = _msg3 = _msg2 = _msg1 = null;
            _alarmClientManager.Close();
        }

        /// <summary>
        /// Gets or sets the client control instance.
        /// </summary>
        /// <value>The client control instance.</value>
        public static ClientControl Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        private void MoveImageToSnapshot(BaseEvent baseEvent)
        {
            EventData eventData = baseEvent as EventData;
            if (eventData != null && eventData.EventSequence != null && eventData.EventSequence.SnapshotImages != null)
            {
                // Existing JPEG snapshots are kept, and the converted images are appended after
                // them.
                List<byte[]> result = new List<byte[]>(eventData.EventSequence.SnapshotJPEGs ?? new byte[0][]);
                foreach (Image image in eventData.EventSequence.SnapshotImages)
                    result.Add(ImageToBytes(image));
                eventData.EventSequence.SnapshotJPEGs = result.ToArray();
                // Images are replaced with an empty array instead of null, so later readers can
                // iterate without a null check, and a second call adds no duplicates.
                eventData.EventSequence.SnapshotImages = new Image[] {};
            }
        }

        private byte[] ImageToBytes(Image image)
        {
            // A null image becomes a null entry in the JPEG list.
            if (image == null)
                return null;
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                // ToArray returns the whole buffer whatever the position, so this Seek has no
                // effect on the result.
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                byte[] bytes = memoryStream.ToArray();
                return bytes;
            }
        }

        private object NewEventHandler(VideoOS.Platform.Messaging.Message message, FQID dest, FQID source)
        {
            try
            {
                BaseEvent baseEvent = message.Data as BaseEvent;
                if (baseEvent != null)
                {
                    // move any image content into JPEG snapshots before the event is sent
                    MoveImageToSnapshot(baseEvent);

                    // The event goes to the event server of its source item's site, falling back
                    // to the configured server when the source is unknown.
                    ServerId serverId = Configuration.Instance.ServerFQID.ServerId;
                    if (baseEvent.EventHeader != null && baseEvent.EventHeader.Source != null && baseEvent.EventHeader.Source.FQID != null)
                        serverId = baseEvent.EventHeader.Source.FQID.ServerId;
                    IAlarmClient alarmClient = _alarmClientManager.GetAlarmClient(serverId);
                    // When no alarm client exists for that site, the master site's client is tried
                    // instead.
                    if (alarmClient == null)
                        alarmClient = _alarmClientManager.GetAlarmClient(EnvironmentManager.Instance.MasterSite.ServerId);
                    if (alarmClient != null)
                        alarmClient.AddEvent(baseEvent);
                    else
                        EnvironmentManager.Instance.Log(false, "NewEventHandler:",
                            "Event not issued - the EventServer could not be found based on the ServerId:" + serverId.ToString());
                }
                // Returning null means no reply is sent to the sender.
                return null;
            }
            catch (Exception exc)
            {
                // Exceptions are reported and swallowed, so a failing event never reaches the
                // message dispatcher.
                VideoOS.Platform.EnvironmentManager.Instance.ExceptionHandler("NewEventHandler: Event not issued", exc);
            }

            return null;
        }

        private static object ApplicationLoggedOnHandler(VideoOS.Platform.Messaging.Message message, FQID dest, FQID source)
        {
            // Plug-in derived items are rebuilt once the user is logged on.
            PluginManager.RebuildFromPlugins();

            return null;
        }

        /// <summary>
        /// Unlike the other handlers, this one always uses the configured server and ignores the
        /// event's source site.
        /// </summary>
        private object NewEventAsAlarmHandler(VideoOS.Platform.Messaging.Message message, FQID dest, FQID source)
        {
            //Event event was received
            try
            {
                //Is alarm client running, get it
                IAlarmClient alarmClient = _alarmClientManager.GetAlarmClient(Configuration.Instance.ServerFQID.ServerId);
                if (alarmClient != null)
                {
                    //Create alarm object
                    BaseEvent baseEvent = message.Data as BaseEvent;
                    if(baseEvent != null)
                    {
                        Alarm alarm = AlarmBuilder.CreateAlarmFromEvent(baseEvent);

                        //Add alarm to alarm client
                        if (alarm != null)
                            alarmClient.Add(alarm);
                    }
                }
            }
            catch(Exception exc)
            {
                VideoOS.Platform.EnvironmentManager.Instance.ExceptionHandler("NewEventAsAlarmHandler:Event not issued", exc);
            }
            return null;
        }

        /// <summary>
        /// The message id decides between a normal alarm and an alarm sent as an event; any other
        /// id is silently ignored.
        /// </summary>
        private object NewAlarmHandler(VideoOS.Platform.Messaging.Message message, FQID dest, FQID sender)
        {
            //Is alarm client running, get it
            try
            {
                Alarm alarm = message.Data as Alarm;
                if (alarm == null)
                    VideoOS.Platform.EnvironmentManager.Instance.Log(true, "NewAlarmHandler", "Message.Data is not an Alarm", null);
                else
                {
                    // The alarm goes to the server of its source's site, or to the master site
                    // when the source is unknown.
                    ServerId serverId = EnvironmentManager.Instance.MasterSite.ServerId;
                    if (alarm.EventHeader != null && alarm.EventHeader.Source != null && alarm.EventHeader.Source.FQID != null)
                        serverId = alarm.EventHeader.Source.FQID.ServerId;
                    IAlarmClient alarmClient = _alarmClientManager.GetAlarmClient(serverId);
                    if (alarmClient != null)
                    {
                        if (message.MessageId == "Server.NewAlarmCommand")
                            alarmClient.Add(alarm);
                        else if (message.MessageId == "Server.NewAlarmAsEventCommand")
                            alarmClient.AddAsEvent(alarm);
                        return null;
                    }
                }
            }
            catch (Exception exc)
            {
                VideoOS.Platform.EnvironmentManager.Instance.ExceptionHandler("NewAlarmHandler:Alarm not created", exc);
            }
            return null;
        }

        #region "ImageviewerControls&Events"

        /// <summary>
        /// Represents the method that will handle the NewImageViewerControlEvent event.
        /// </summary>
        /// <param name="imageViewerAddOn">The image viewer add-on.</param>
        public delegate void NewImageViewerControlHandler(ImageViewerAddOn imageViewerAddOn);

        /// <summary>
        /// Occurs when an image viewer control with a balloon window is created.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009")]
        public virtual event NewImageViewerControlHandler NewImageViewerControlEvent;

        #endregion "ImageviewerControls&Events"

        #region "ApplicationCloseEvent"

        /// <summary>
        /// Occurs when the application is closed.
        /// </summary>
        public virtual event System.EventHandler ApplicationCloseEvent;

        #endregion "ApplicationCloseEvent"

        /// <summary>
        /// Controller used by ImageViewerControl.
        /// </summary>
        protected VideoOS.Platform.Client.PlaybackControllerBase PlaybackControllerBase;

        /// <summary>
        /// Returns an ImageViewer with some control functionality. Predefined controls are: time-ruler, play, progress bar and export.
        /// </summary>
        /// <remarks>There can only exist one ImageViewer object at a time</remarks>
        /// <returns>The Image Viewer user control</returns>
        public virtual VideoOS.Platform.Client.ImageViewerControl GenerateImageViewerControl()
        {
            // Throws in every environment; the return statement is never reached.
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Returns an ImageViewer with some control functionality. Predefined controls are: time-ruler, play, progress bar and export.
        /// </summary>
        /// <remarks>There can only exist one ImageViewer object at a time</remarks>
        /// <returns>The Image Viewer user control</returns>
        /// <param name="windowInformation">The window information.</param>
        public virtual VideoOS.Platform.Client.ImageViewerControl GenerateImageViewerControl(VideoOS.Platform.Client.WindowInformation windowInformation)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// To create a ImageViewerWpfControlInternal object.
        /// </summary>
        /// <param name="windowInformation">The window information</param>
        /// <returns>The ImageViewerWpfControlInternal object</returns>
        public virtual VideoOS.Platform.Client.ImageViewerWpfControlInternal CreateImageViewerWpfControlInternal(VideoOS.Platform.Client.WindowInformation windowInformation)
        {
            // The base class returns a placeholder control; client environments override this.
            return new VideoOS.Platform.Client.DummyImageViewerWpfControlInternal(windowInformation);
        }

        /// <summary>
        /// To create a PlaybackWpfUserControlInternal object.
        /// </summary>
        /// <param name="windowInformation">The window information</param>
        /// <returns>The PlaybackWpfUserControlInternal object</returns>
        public virtual VideoOS.Platform.Client.PlaybackWpfUserControlInternal CreatePlaybackWpfUserControlInternal(VideoOS.Platform.Client.WindowInformation windowInformation)
        {
            return new VideoOS.Platform.Client.PlaybackWpfUserControlMini();
        }

        /// <summary>
        /// Returns a control with search functionality.
        /// </summary>
        /// <remarks>This control is only functional on XProtect Smart Client</remarks>
        /// <returns>The Search Control</returns>
        /// <value>The generate video control.</value>
        public virtual VideoOS.Platform.Client.VideoControl GenerateVideoControl()
        {
            throw new MIPException("Method not supported for this Environment");
        }

        /// <summary>
        /// Returns a control to view cameras in a customer specific camera layout.
        /// </summary>
        /// <remarks>
        /// This methode is only functional on XProtect Smart Client.
        /// Use overloaded method to supply a client specififc window context.
        /// </remarks>
        /// <returns>The view control</returns>
        public virtual VideoOS.Platform.Client.ViewControl GenerateViewControl(List<VideoOS.Platform.Client.ViewControlItem> items, List<System.Drawing.Rectangle> viewLayout)
        {
            throw new MIPException("Method not supported for this Environment");
        }

        /// <summary>
        /// Returns a control to view cameras in a customer specific camera layout.
        /// </summary>
        /// <remarks>Only functional on XProtect Smart Client</remarks>
        /// <returns>The view control</returns>
        /// <param name="items">The items.</param>
        /// <param name="viewLayout">The view layout.</param>
        /// <param name="windowInformation">The window information.</param>
        public virtual VideoOS.Platform.Client.ViewControl GenerateViewControl(List<VideoOS.Platform.Client.ViewControlItem> items, List<System.Drawing.Rectangle> viewLayout, VideoOS.Platform.Client.WindowInformation windowInformation)
        {
            throw new MIPException("Method not supported for this Environment");
        }

        /// <summary>
        /// Returns a player that can replay audio stream announcements and audio messages. This methods takes and argument with client specific function in play audio announcements.
        /// </summary>
        /// <remarks>Use overloaded method to supply a client specififc window context.</remarks>
        /// <returns>The audio player control</returns>
        public virtual VideoOS.Platform.Client.AudioPlayerControl GenerateAudioPlayerControl()
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Returns a player that can replay audio stream announcements and audio messages. This methods takes and argument with client specific function in play audio announcements.
        /// </summary>
        /// <returns>The audio player control</returns>
        /// <param name="windowInformation">The window information.</param>
        public virtual VideoOS.Platform.Client.AudioPlayerControl GenerateAudioPlayerControl(VideoOS.Platform.Client.WindowInformation windowInformation)
        {
            // This goes through the current Instance, so an override installed via the Instance
            // setter is used instead of this object's own method.
            return ClientControl.Instance.GenerateAudioPlayerControl();
        }

        /// <summary>
        /// Creates IAudioRecorder that records audio from microphone attached to the PC.
        /// </summary>
        /// <returns>IAudioRecorder</returns>
        public virtual VideoOS.Platform.Data.IAudioRecorder GeneratePcAudioRecorder()
        {
            throw new NotImplementedException("GeneratePcAudioRecorder not available in this MIP Environment");
        }

        /// <summary>
        /// Generates the admin image viewer control.
        /// </summary>
        /// <returns></returns>
        public virtual VideoOS.Platform.Admin.AdminImageViewerControl GenerateAdminImageViewerControl()
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Returns a playback user control. Use instead of ImageViewerControl for playback.
        /// </summary>
        /// <returns>The playback user control</returns>
        public virtual PlaybackUserControl GeneratePlaybackUserControl()
        {
            return new VideoOS.Platform.Client.PlaybackUserControlMini();
        }

        /// <summary>
        /// Gets the FQID of an existing playback controller.
        /// </summary>
        /// <param name="windowInformation">The window information.</param>
        /// <returns></returns>
        public virtual VideoOS.Platform.FQID GetPlaybackController(WindowInformation windowInformation)
        {
            return null;
        }

        /// <summary>
        /// Returns a playback user control. Use instead of ImageViewerControl for playback.
        /// If the windowInformation obj is not null and matches an existing Playback, it shares that Playback info
        /// </summary>
        /// <returns>The playback user control</returns>
        public virtual PlaybackUserControl GeneratePlaybackUserControl(WindowInformation windowInformation)
        {
            return new VideoOS.Platform.Client.PlaybackUserControlMini();
        }

        private Dictionary<Guid, WeakReference> _extraPlaybackControllers = new Dictionary<Guid, WeakReference>();

        /// <summary>
        /// Generates an extra playback controller that can be associated with one or more playback user controls.
        /// </summary>
        /// <returns>An FQID of the controller. Use GetPlaybackController(FQID fqid) to get the controller with that Id.</returns>
        public virtual FQID GeneratePlaybackController()
        {
            // Each call creates a new controller, and its FQID.ObjectId becomes the key used for
            // lookups.
            VideoOS.Platform.Client.PlaybackControllerBase controller = new VideoOS.Platform.Client.PlaybackControllerBase();
            controller.Init();
            // A weak reference is stored, so the dictionary alone does not keep the controller
            // alive. Callers must hold the controller for as long as they use it.
            _extraPlaybackControllers[controller.FQID.ObjectId] = new WeakReference(controller);
            return controller.FQID;
        }

        /// <summary>
        /// Gets the playback controller associated with playback user control(s).
        /// </summary>
        /// <param name="fqid">The FQID. null gets last playback controller created (by PlaybackUserControl or by GeneratePlaybackController).</param>
        /// <returns>The playback controller</returns>
        public virtual VideoOS.Platform.Client.PlaybackController GetPlaybackController(FQID fqid)
        {
            // A null FQID or an empty ObjectId means the default controller, which is created on
            // first use.
            if (fqid == null || fqid.ObjectId == Guid.Empty)
            {
                if (PlaybackControllerBase == null)
                {
                    PlaybackControllerBase = new VideoOS.Platform.Client.PlaybackControllerBase();
                    PlaybackControllerBase.FQID = null;
                    PlaybackControllerBase.Init();
                }
                // Always the last instance created
                return PlaybackControllerBase;
            }
            if (_extraPlaybackControllers.ContainsKey(fqid.ObjectId))
            {
                WeakReference weakRef = _extraPlaybackControllers[fqid.ObjectId];
                // Dead entries are removed on lookup, and null is returned. A weak target can also
                // die between IsAlive and Target, which likewise gives null.
                if (weakRef.IsAlive)
                    return weakRef.Target as VideoOS.Platform.Client.PlaybackController;
                else
                    _extraPlaybackControllers.Remove(fqid.ObjectId);
            }
            return null;
        }

        /// <summary>
        /// Releases the playback controller.
        /// </summary>
        /// <param name="fqid">The FQID of the playback controller to release.</param>
        public virtual void ReleasePlaybackController(FQID fqid)
        {
            // Unknown or already released ids are ignored, and the default controller cannot be
            // released here.
            if (fqid != null && _extraPlaybackControllers.ContainsKey(fqid.ObjectId))
            {
                WeakReference weakRef = _extraPlaybackControllers[fqid.ObjectId];
                if (weakRef.IsAlive)
                {
                    VideoOS.Platform.Client.PlaybackControllerBase controllerBase = weakRef.Target as VideoOS.Platform.Client.PlaybackControllerBase;
                    if (controllerBase != null)
                        controllerBase.Close();
                }
                // The entry is removed even when the controller was already collected.
                _extraPlaybackControllers.Remove(fqid.ObjectId);
            }
        }

        private static void HandleNotImplemented()
        {
            // In a standalone process this exception means the UI environment was never
            // initialized; in other environments the feature is simply unavailable.
            if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Standalone)
            {
                EnvironmentManager.Instance.Log(true, "TryLoad", "VideoOS.Platform.SDK.UI.Environment.Initialize() not called.", null);
                throw new MIPException("VideoOS.Platform.SDK.UI.Environment.Initialize() not called.");
            }
            throw new MIPException("Method not supported for this Environment");
        }

        /// <summary>
        /// Gets the view group items.
        /// </summary>
        /// <returns>View groups</returns>
        public virtual List<Item> GetViewGroupItems()
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the views in a SmartWall in XProtect Smart Client
        /// </summary>
        /// <returns>SmartWall views</returns>
        public virtual List<Item> GetSmartWallItems()
        {
            return null;
        }

        /// <summary>
        /// Gets all work spaces.
        /// </summary>
        /// <returns>All worksapces</returns>
        public virtual List<Item> GetWorkSpaceItems()
        {
            return null;
        }

        /// <summary>
        /// Creates a temporary group item, parent to all items, with the specified name
        /// </summary>
        /// <param name="name">The name for the returned group item</param>
        /// <returns>The corresponding temporary group item. GetRelatedItems() returns all items for a RelatedKindGroup</returns>
        public virtual Item CreateTemporaryGroupItem(string name)
        {
            return null;
        }

        /// <summary>
        /// Deletes a temporary group item previously created with CreateTemporaryGroupItem
        /// </summary>
        /// <remarks>
        /// Has no effect on non-Expert clients.
        /// The temporary group item will also be deleted automatically at end of session, using the full client.
        /// </remarks>
        /// <param name="groupItem">
        /// The temporary group item to delete. Must be an item previously created with CreateTemporaryGroupItem.
        /// </param>
        public virtual void DeleteTemporaryGroupItem(Item groupItem)
        {
        }

        /// <summary>
        /// Registers the UI control for client specific auto theming.
        /// </summary>
        /// <param name="uiControl">The control to be registered.</param>
        public virtual void RegisterUIControlForAutoTheming(Object uiControl)
        {
        }

        /// <summary>
        /// The current theme of the user interface.
        /// </summary>
        private Theme _theme = new Theme();
        /// <summary>
        /// Gets the theme.
        /// </summary>
        /// <value>The theme.</value>
        public virtual Theme Theme
        {
            get { return _theme; }
        }

        /// <summary>
        /// Gets or sets the selected time zone info.
        /// </summary>
        /// <value>The selected time zone info.</value>
        public virtual TimeZoneInfo SelectedTimeZoneInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Marks the ClientControl as Initialized. Read in smart client to make sure this is true.
        /// </summary>
        public virtual bool Initialized
        {
            // The base class never reports itself as initialized; only an overriding client
            // returns true.
            get { return false; }
        }

        #region Methods needed by MasterControl

        /// <summary>
        /// Gets the state of the work space.
        /// </summary>
        /// <value>The state of the work space.</value>
        public virtual VideoOS.Platform.WorkSpaceState WorkSpaceState
        {
            get { return WorkSpaceState.Normal; }
            set { }
        }

        /// <summary>
        /// Gets or sets the shown work space.
        /// </summary>
        /// <value>The shown work space.</value>
        public virtual VideoOS.Platform.Item ShownWorkSpace
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Calls an action on the Main thread in the running Client. Invokes the action directly if there is no main client running.
        /// </summary>
        /// <param name="actionToBeInvoked">The action to be invoked.</param>
        public virtual void CallOnUiThread(Action actionToBeInvoked)
        {
            // The base class has no UI thread to marshal to, so the action runs synchronously on
            // the caller's thread.
            actionToBeInvoked();
        }

        #endregion "Methods needed by MasterControl"

        /// <summary>
        /// Shows the help.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="id">The id.</param>
        public virtual void ShowHelp(Control control, int id)
        {
        }

        /// <summary>
        /// Fires the signal key down event.
        /// </summary>
        /// <param name="keys">The keys.</param>
        protected virtual void FireSignalKeyDownEvent(System.Windows.Forms.Keys keys)
        {
        }

        /// <summary>
        /// Used to forward key press events from MediaPanel to MainWindow.
        /// </summary>
        public virtual void RaiseKeyDownEvent(System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Print the specified bitmap.
        /// </summary>
        /// <param name="bitmap">The bitmap.</param>
        /// <param name="name">The name.</param>
        /// <param name="extraInformation">The extra information.</param>
        public virtual void Print(Bitmap bitmap, string name, string extraInformation)
        {
        }

        /// <summary>
        /// Print the specified bitmap.
        /// </summary>
        /// <param name="bitmap">The bitmap.</param>
        /// <param name="name">The name.</param>
        /// <param name="extraInformation">The extra information.</param>
        /// <param name="cameraName">Name of the camera, which the bitmap was taken from.</param>
        public virtual void Print(Bitmap bitmap, string name, string extraInformation, string cameraName)
        {
        }
    }
}
