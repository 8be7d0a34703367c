using System;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The playback controller that ClientControl creates for playback user controls, and for
    /// GeneratePlaybackController. Init gives it its own FQID.
    /// </summary>
    public class PlaybackControllerBase : PlaybackController
    {
        /// <summary>
        /// Gives the controller a new FQID when it has none.
        /// </summary>
        public override void Init()
        {
            if (FQID == null)
                FQID = new FQID(EnvironmentManager.Instance.MasterSite?.ServerId, Guid.Empty, Guid.NewGuid(), FolderType.No, Kind.PlaybackController);
            base.Init();
        }
    }
}
