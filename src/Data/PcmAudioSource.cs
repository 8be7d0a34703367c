using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Source for retrieving PcmAudioDatalists from server.
    /// </summary>
    public class PcmAudioSource : GenericVideoSource<PcmAudioDataList>
    {
        /// <summary>
        /// PcmSourceSetting for this source.
        /// </summary>
        public PcmSourceSettings PcmSourceSettings { get; private set; }

        /// <summary>
        /// Create an PcmAudioSource for a Item.
        /// </summary>
        /// <param name="item">The Item from which to fetch PcmAudioDataLists.</param>
        public PcmAudioSource(Item item)
            : this(item, new PcmSourceSettings(null))
        {
        }

        /// <summary>
        /// The same settings object is shared with the implementer, so later changes to
        /// PcmSourceSettings reach every list it converts.
        /// </summary>
        private PcmAudioSource(Item item, PcmSourceSettings pcmSourceSettings)
            : base(item, new[] { Kind.Microphone, Kind.Speaker }, new InternalCommandServiceImplementerPcmAudioDataList(pcmSourceSettings))
        {
            PcmSourceSettings = pcmSourceSettings;
        }

        /// <summary>
        /// Initilize the source.
        /// </summary>
        public override void Init(int width, int height)
        {
            // PCM audio has no picture size, so the dimensions are logged and dropped.
            EnvironmentManager.Instance.Log(false, "PcmAudioSource:Init", "Width and Height ignored");
            Init();
        }

        /// <summary>
        /// Initilize the source.
        /// </summary>
        public override void Init()
        {
            // Connects with the current settings each time Init runs, so settings changed before
            // Init take effect on connect.
            InitInternal(() => InternalCommandService.Instance.PcmAudioConnect(new InternalMediaService.PcmAudioConnectParams(PcmSourceSettings) { DeviceFqid = Item.FQID }), null);
        }
    }
}
