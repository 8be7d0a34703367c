using System;
using VideoOS.Platform.Util.Pcm;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// Wrapper for loading and processing Pcm Live content
    /// </summary>
    public class LiveSourcePcmContent : IDisposable
    {
        /// <summary>
        /// The time the data is stamped.
        /// </summary>
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>
        /// PCM live content - byte array
        /// </summary>
        public virtual byte[] Content { get; set; }
        /// <summary>
        /// Released on Dispose along with the frame slot of the owning source.
        /// </summary>
        internal IDisposable ObjectToDispose { get; set; }
        internal PcmLiveSource PcmLiveSource { get; set; }

        /// <summary>
        /// Dispose and unknown resources 
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (ObjectToDispose != null)
            {
                ObjectToDispose.Dispose();
                ObjectToDispose = null;
            }

            // Gives back the single-frame slot; skipped on the finalizer path, so undisposed
            // content keeps its slot.
            if (PcmLiveSource != null)
            {
                PcmLiveSource.FinishedProcessingFrame();
                PcmLiveSource = null;
            }
        }

        /// <summary>
        /// Dispose and unknown resources 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~LiveSourcePcmContent()
        {
            Dispose(false);
        }

        /// <summary>
        /// Recomputes EndTime from the byte count and the source's format; skipped without a source
        /// or start time.
        /// </summary>
        internal void CorrectTimeStamps()
        {
            if (PcmLiveSource == null || DateTime.MinValue == BeginTime)
                return;

            // Bits are shifted to bytes, e.g. 16 >> 3 = 2; at 8000 Hz mono 16-bit, 16000 bytes
            // give 1000 ms.
            EndTime = BeginTime.AddMilliseconds(PcmHelper.BytesCountToMilliseconds(Content.Length, (int)PcmLiveSource.PcmSourceSettings.SamplingRate, (int)PcmLiveSource.PcmSourceSettings.Channels, (int)PcmLiveSource.PcmSourceSettings.BitsPerSample >> 3));
        }
    }
}
