using System;

using VideoOS.Platform.Messaging;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Properties about an Image Viewer Window. Applications must be either maximized or not maximized.
    /// </summary>
	public abstract class WindowInformation
    {
        /// <summary>
        /// The mode of the window.
        /// </summary>
        public abstract Mode Mode { get; }

        /// <summary>
        /// The combination of Server Id and View and Layout Item Id.
        /// </summary>
        public abstract ViewAndLayoutItem ViewAndLayoutItem { get; }

        /// <summary>
        /// The FQID of the Playback Controller currently used for this ImageViewer.
        /// 
        /// The kind of the FQID indicates the kind/source of playback control, and other parameters of the FQID are dependent on the FQIDKind. This information in FQID overrides the 
        /// detection of RecorderFQID done according to the SupportsRemoteRecordedImages parameter.
        /// </summary>
        public FQID PlaybackControllerFQID
        {
            // Not cached: each read asks ClientControl, so the value follows playback controller
            // changes.
            get { return ClientControl.Instance.GetPlaybackController(this); }
        }

        /// <summary>
        /// Determines whether the given sender refers to this window, by comparing its ObjectId with <see cref="WindowId"/>.
        /// </summary>
        /// <param name="sender">FQID of the sender</param>
        /// <returns>True if the FQID is from this window</returns>
        public bool IsSentFromMyWindow(FQID sender)
        {
            // A window without an id matches only a null sender, so two unidentified sources count
            // as the same window.
            if (this.WindowId == Guid.Empty && sender == null) return true;
            // If only one side is missing an id, they cannot match, and sender.ObjectId is never
            // read on a null sender.
            if (this.WindowId == Guid.Empty || sender == null) return false;
            return this.WindowId == sender.ObjectId;
        }

        /// <summary>
        /// Optional method to implement to control the window.
        /// </summary>
        /// <returns>
        /// null, indicating no control (or: no window returned).
        /// </returns>
        public virtual Item Window
        {
            get
            {
                // Null means no window item; WindowId defaults to Guid.Empty to match.
                return null;
            }
        }

        /// <summary>
        /// Property containing the Id of the <see cref="Window"/>.
        /// </summary>
        public virtual Guid WindowId
        {
            get
            {
                // Guid.Empty is how IsSentFromMyWindow recognises a window with no id.
                return Guid.Empty;
            }
        }
    }
}
