using System;
using VideoOS.Platform.Util;
using VideoOS.Platform.Util.Pcm;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Pcm data object that contains PCM audio samples. 
    /// PcmAudioData is a logical concept that should not be serialized directly. 
    /// In practice we should not pull out small PcmAudioDatas from storage,
    /// instead it must be combined into chunks using PcmAudioDataList.
    /// </summary>
    public class PcmAudioData : GenericData, IPcmAudioData
    {
        /// <summary>
        /// PCM sound length.
        /// </summary>
        public TimeSpan Duration
        {
            // Data and PcmSourceSettings must be set before reading, since the duration is
            // computed from the byte count of Data and the PCM format.
            get { return TimeSpan.FromMilliseconds(PcmHelper.BytesCountToMilliseconds(Data.Length, PcmSourceSettings)); }
        }

        /// <summary>
        /// The DateTime for end of the sound item.
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {
                // DateTime is taken as the start of the sound, so the end is start plus the
                // computed duration.
                return DateTime + Duration;
            }
        }

        /// <summary>
        /// PCM format information. 
        /// </summary>
        public IPcmSourceSettings PcmSourceSettings { get; set; }
    }
}
