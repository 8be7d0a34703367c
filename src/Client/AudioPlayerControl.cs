/*
 * An abstract WinForms audio player base that leaves connecting, the live, browse and setup modes,
 * volume and mute to subclasses, while it keeps its microphone reference current when the local
 * configuration changes. Initialize registers a receiver for local configuration change messages
 * and stores the registration in a field. Close unregisters it and clears the field, so a later
 * Initialize can register again. When a change message names the current microphone, the handler
 * reads the item again and replaces MicrophoneFQID, or sets it to null if the item is not found.
 */
#pragma warning disable 1591
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Client
{
    using System.Windows.Forms;
    using VideoOS.Platform.Messaging;

    public abstract class AudioPlayerControl : UserControl
    {

        public delegate void ConnectionStateChangedHandler(object sender, ConnectionState connectionState);
        #region Instance members
        /// <summary>
        /// Holds the handle from RegisterReceiver; null means no receiver is registered.
        /// </summary>
        private object _regObj1 = null;

        #endregion


        #region Constructors

        public AudioPlayerControl()
        {
            InitializeComponent();
        }

        #endregion


        #region Public members

        public abstract FQID MicrophoneFQID { get; set; }

        /// <summary>
        /// The default getter returns null and the setter discards the value, so a speaker is only
        /// supported where a subclass overrides this.
        /// </summary>
        public virtual FQID SpeakerFQID
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public virtual FQID PlaybackControllerFQID
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }
        public abstract void Connect();
        public abstract void Disconnect();

        public abstract void StartLive();
        public abstract void StartBrowse();
        public abstract void StartSetup();

        public abstract double Volume { get; set; }
        public abstract bool Mute { get; set; }

        
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public abstract event ConnectResponseEventHandler ConnectResponseEvent;

        public abstract int ConnectionState { get; }


        public virtual void Initialize()
        {
            // This guard stops repeated Initialize calls from registering a second receiver for
            // the same control.
            if (_regObj1 == null)
                _regObj1 = EnvironmentManager.Instance.RegisterReceiver(SystemConfigChangedEvent, new MessageIdFilter(MessageId.System.LocalConfigurationChangedIndication));
        }

        public virtual void Close()
        {
            EnvironmentManager.Instance.UnRegisterReceiver(_regObj1);
            // Clearing the handle lets a later Initialize register again.
            _regObj1 = null;
        }

        [SuppressMessage("Microsoft.Design", "CA1009")]
        public virtual event ConnectionStateChangedHandler ConnectionStateChangedEvent;

        #endregion


        #region Protected members
        #endregion


        #region Private members

        private object SystemConfigChangedEvent(VideoOS.Platform.Messaging.Message message, FQID dest, FQID sender)
        {
            // The message data should be a list of changed identities; any other type gives null,
            // and the handler then leaves the microphone unchanged.
            System.Collections.Generic.List<FQID> conFQIDs = message.Data as System.Collections.Generic.List<FQID>;
            if (conFQIDs != null)
            {
                // A match needs both the same object id and the same user context, so an item with
                // the same id under another login context is ignored.
                foreach (FQID fqid in conFQIDs)
                {
                    //find out which item type the changes had been done
                    if (fqid.ObjectId == this.MicrophoneFQID.ObjectId && fqid.ServerId.UserContext == this.MicrophoneFQID.ServerId.UserContext)
                    {
                        Item item;
                        // An item under a user context is read from that context's configuration;
                        // otherwise the shared Configuration instance is used.
                        if (fqid.ServerId.UserContext != null)
                            item = fqid.ServerId.UserContext.Configuration.GetItem(fqid);
                        else
                            item = Configuration.Instance.GetItem(fqid);
                        // Only the first match is handled because of the break that follows.
                        this.MicrophoneFQID = (item != null) ? item.FQID : null;
                        break;
                    }
                }
            }
            return null;
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        #endregion
    }
}
#pragma warning restore 1591
