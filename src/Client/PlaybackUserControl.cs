using System;
using System.Windows.Forms;
using VideoOS.Platform;
using System.Collections.Generic;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Base playback control bar. Derived controls override the virtual members
    /// to provide the actual playback behaviour.
    /// </summary>
    public partial class PlaybackUserControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PlaybackUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize component with PlaybackController Id
        /// </summary>
        /// <param name="playbackControllerFQID">FQID containing Id of the PlaybackController</param>
        public virtual void Init(FQID playbackControllerFQID)
        {
        }

        /// <summary>
        /// Close plug-in, called to clean up resources.
        /// </summary>
        public virtual void Close()
        {
        }

        /// <summary>
        /// List of Camera FQIDs to be played back
        /// </summary>
        /// <param name="sources">List of FQID</param>
        public virtual void SetCameras(List<FQID> sources)
        {
        }

        /// <summary>
        /// Toggle enable/disable status
        /// </summary>
        /// <param name="enable">true = enable</param>
        public virtual void SetEnabled(bool enable)
        {
        }

        /// <summary>
        /// Adjust control to have room for alerts or not
        /// </summary>
        public virtual bool ShowTallUserControl
        {
            // The setter ignores the value, so flags stay false until a derived control overrides
            // both accessors.
            get { return false; }
            set { }
        }

        /// <summary>
        /// Adjust control to have room for speed control or not
        /// </summary>
        public virtual bool ShowSpeedControl
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Adjust control to have room for time span control or not
        /// </summary>
        public virtual bool ShowTimeSpanControl
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// The start time of the playback control bar.
        /// </summary>
        public virtual DateTime SelectionFromTime
        {
            // Reads the clock on every get, so two reads differ and a value set here is never
            // kept; derived controls must override both times to hold a selection.
            get { return DateTime.UtcNow; }
            set { }
        }
        /// <summary>
        /// The end time of the playback control bar.
        /// </summary>
        public virtual DateTime SelectionToTime
        {
            // Same as SelectionFromTime, so by default the "to" time can read earlier than a
            // "from" time read later, and From equals To only by chance.
            get { return DateTime.UtcNow; }
            set { }
        }
        /// <summary>
        /// Set the time span on the control bar. Set times in UTC.
        /// </summary>
        /// <param name="startTime">DateTime</param>
        /// <param name="endTime">DateTime</param>
        public virtual void SetSequence(DateTime startTime, DateTime endTime)
        {
        }

        /// <summary>
        /// The total length of the time span in control bar.
        /// </summary>
        public virtual TimeSpan TimeSpan
        {
            // A fixed one hour is returned whatever is set or passed to SetSequence, so base-class
            // span and selection times never agree with each other.
            get { return TimeSpan.FromHours(1d); }
            set { }
        }

        /// IContainer for "dispose/release of resources".
        private System.ComponentModel.IContainer components = null;

        /// Release of resources held by the components container.
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed components container is released, and only when disposing; on the
            // finalizer path it is left to the runtime.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must run even when components is null so the UserControl handle and
            // its children are released.
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PlaybackUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlaybackUserControl";
            this.Size = new System.Drawing.Size(465, 75);
            this.ResumeLayout(false);
          }
        #endregion
    }
}
