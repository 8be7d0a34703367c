using System;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// Live Source for connecting and retrieving Pcm Source from a Device
    /// </summary>
    public class PcmLiveSource : BaseLiveSource<LiveSourceContent, LiveContentPcmEventArgs>
    {
        /// <summary>
        /// PcmSourceSetting for setting the parameters
        /// </summary>
        public PcmSourceSettings PcmSourceSettings { get; private set; }
        /// <summary>
        /// Set from the settings callback and consumed on the poll thread, so changes reach the
        /// server on the next pass while live.
        /// </summary>
        private bool _settingsChanged;

        /// <summary>
        /// Create a PCM Live source instance.
        /// </summary>
        /// <param name="item">The Item to retrieve from.</param>
        public PcmLiveSource(Item item)
            : base(item, new Guid[] { Kind.Microphone, Kind.Speaker }, false)
        {
            PcmSourceSettings = new PcmSourceSettings(OnSettingsChange);
        }

        private void OnSettingsChange(PcmSourceSettings pcmSourceSettings)
        {
            _settingsChanged = true;
        }

        /// <summary>
        ///  Update Live Start - not used for Pcm Audio
        /// </summary>
        protected override void OnUpdateLiveStart()
        {
        }

        /// <summary>
        /// Update Settings for Live Pcm Source
        /// </summary>
        protected override void OnUpdateSettings()
        {
            if (_settingsChanged)
            {
                _settingsChanged = false;
                // Sends the new format to the open session; the flag is cleared first so a change
                // made during the call is sent on the next pass.
                InternalMediaService.Instance.SetPcmParameters(SessionId, (uint)PcmSourceSettings.Channels, PcmSourceSettings.SamplingRate, (uint)PcmSourceSettings.BitsPerSample);
            }
        }

        /// <summary>
        /// Handle the actual content from the Live Source
        /// Can be LiveVideo or LiveAudio
        /// </summary>
        /// <param name="data">Live data content</param>
        protected override void HandleLiveDataContent(LiveSourceContent data)
        {
            if (data == null)
                return;

            // Convert to Pcm specific LiveSourcePcmContent
            LiveContentPcmEventArgs eventArgs = new LiveContentPcmEventArgs { LiveContent = new LiveSourcePcmContent() };

            eventArgs.LiveContent.Content = data.Content;
            eventArgs.LiveContent.BeginTime = data.BeginTime;
            eventArgs.LiveContent.EndTime = data.EndTime;
            eventArgs.LiveContent.PcmLiveSource = this;
            eventArgs.LiveContent.CorrectTimeStamps();

            // If no one consumed the content, it is disposed at once to free its frame slot.
            if (!OnLiveContentEvent(eventArgs))
                eventArgs.LiveContent.Dispose();
        }


        /// <summary>
        /// Use Live Service to connect to a Live Source
        /// </summary>
        /// <param name="media">Media for connection</param>
        /// <returns></returns>
        protected override object ConnectLiveSource(string media)
        {
            return InternalMediaService.Instance.LiveAudioConnect(new InternalMediaService.PcmAudioConnectParams(PcmSourceSettings) { DeviceFqid = Item.FQID });
        }

        /// <summary>
        /// Builds PCM-typed args so exception events share the type of normal content events.
        /// </summary>
        internal override EventArgs CreateExceptionEventArgs(Exception ex)
        {
            return new LiveContentPcmEventArgs { Exception = ex };
        }
    }
}
