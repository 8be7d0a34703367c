using System;
using VideoOS.Platform.Live;

namespace VideoOS.Platform.Util.Pcm
{
    /// <summary>
    /// Corrects overlapping PCM content.
    /// </summary>
    public class OverlappingPcmContentCorrector
    {
        /// <summary>
        /// The PCM source settings.
        /// </summary>
        private readonly PcmSourceSettings _pcmSourceSettings;

        /// <summary>
        /// The actual corrector method.
        /// </summary>
        private readonly Action<LiveSourcePcmContent, LiveSourcePcmContent, int, IPcmSourceSettings> _actualCorrector;

        /// <summary>
        /// The PCM content before last.
        /// </summary>
        private LiveSourcePcmContent _previous = null;

        /// <summary>
        /// Called on corrected content.
        /// </summary>
        public Action<LiveSourcePcmContent> OnCorrectedPcmContent;

        /// <summary>
        /// Initializes a new instance of the <see cref="OverlappingPcmContentCorrector"/> class.
        /// </summary>
        /// <param name="pcmSourceSettings">The PCM source settings.</param>
        /// <param name="actualCorrector">The actual corrector.</param>
        public OverlappingPcmContentCorrector(PcmSourceSettings pcmSourceSettings, Action<LiveSourcePcmContent, LiveSourcePcmContent, int, IPcmSourceSettings> actualCorrector)
        {
            _pcmSourceSettings = pcmSourceSettings;
            _actualCorrector = actualCorrector;
        }

        /// <summary>
        /// Gets the PCM source settings.
        /// </summary>
        public IPcmSourceSettings PcmSourceSettings { get { return _pcmSourceSettings; } }

        /// <summary>
        /// Handles a PCM content.
        /// </summary>
        /// <param name="pcmContent">Content of the PCM.</param>
        public void OnPcmContent(LiveSourcePcmContent pcmContent)
        {
            // A null chunk is dropped without changing the pending chunk.
            if (pcmContent == null)
                return;
            if (_previous != null)
            {
                // The overlap is turned into bytes, e.g. 10 ms at 8000 Hz, mono, 16-bit gives 80
                // samples times 2 bytes = 160 bytes.
                if (_previous.EndTime > pcmContent.BeginTime) // overlap
                {
                    _actualCorrector(
                        _previous,
                        pcmContent,
                        PcmHelper.MillisecondsToBytesCount(
                        (int)(_previous.EndTime - pcmContent.BeginTime).TotalMilliseconds,
                        (int)_pcmSourceSettings.SamplingRate,
                        (int)_pcmSourceSettings.Channels,
                        (int)_pcmSourceSettings.BitsPerSample >> 3),
                        _pcmSourceSettings);
                }
                else if (_previous.EndTime < pcmContent.BeginTime) // gap
                {
                    // A gap moves the new chunk back to start where the previous ended; its length
                    // stays the same.
                    AdjustNextSampleTime(_previous, pcmContent);
                }
                // Output is delayed by one chunk, because the pending chunk may still be cut by
                // the next one. It throws if no handler is attached.
                OnCorrectedPcmContent(_previous);
            }
            // The new chunk is held back until the next arrives or PopLast takes it.
            _previous = pcmContent;
        }

        /// <summary>
        /// Adjusts the next sample time to shift it to previous period preserving the duration (in order to eliminate the gap).
        /// </summary>
        /// <param name="previous">The previous.</param>
        /// <param name="next">The next.</param>
        public static void AdjustNextSampleTime(LiveSourcePcmContent previous, LiveSourcePcmContent next)
        {
            if (previous == null || next == null)
                return;
            var adv = next.EndTime - next.BeginTime;
            next.BeginTime = previous.EndTime;
            // The duration is taken before BeginTime moves, e.g. 100..140 after prev end 90
            // becomes 90..130.
            next.EndTime = next.BeginTime + adv;
        }

        /// <summary>
        /// Pops the last corrected PCM content (if exists).
        /// </summary>
        /// <returns></returns>
        public LiveSourcePcmContent PopLast()
        {
            // Takes the held-back chunk, which was never passed to OnCorrectedPcmContent, so the
            // stream can be flushed.
            var last = _previous;
            _previous = null;
            return last;
        }
    }

    /// <summary>
    /// Strategy for resolving overlapping PCM content: first content is reduced (overlapping is removed).
    /// </summary>
    public class OverlappingPcmContentCorrectorPrevious : OverlappingPcmContentCorrector
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OverlappingPcmContentCorrectorPrevious"/> class.
        /// </summary>
        /// <param name="pcmSourceSettings">The PCM source settings.</param>
        public OverlappingPcmContentCorrectorPrevious(PcmSourceSettings pcmSourceSettings)
            : base(pcmSourceSettings, ActualCorrector)
        {
        }

        /// <summary>
        /// The actual corrector method.
        /// </summary>
        /// <param name="previous">The previous.</param>
        /// <param name="next">The next.</param>
        /// <param name="bytesToBeRemoved">The bytes to be removed.</param>
        public static void ActualCorrector(LiveSourcePcmContent previous, LiveSourcePcmContent next, int bytesToBeRemoved, IPcmSourceSettings pcmSourceSettings)
        {
            if (previous == null || next == null)
                return;
            // The previous chunk now ends where the next begins, and its tail bytes are dropped to
            // match.
            previous.EndTime = next.BeginTime;
            // A newLen below zero, when the overlap is longer than the chunk, throws when the
            // array is created.
            var newLen = previous.Content.Length - bytesToBeRemoved;
            byte[] cropped = new byte[newLen];
            System.Array.Copy(previous.Content, cropped,
                Math.Min(previous.Content.Length, newLen));
            previous.Content = cropped;
        }
    }

    /// <summary>
    /// Strategy for resolving overlapping PCM content: last content is shifted forward (overlapping is removed).
    /// </summary>
    public class OverlappingPcmContentCorrectorNext : OverlappingPcmContentCorrector
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OverlappingPcmContentCorrectorNext"/> class.
        /// </summary>
        /// <param name="pcmSourceSettings">The PCM source settings.</param>
        public OverlappingPcmContentCorrectorNext(PcmSourceSettings pcmSourceSettings)
            : base(pcmSourceSettings, ActualCorrector)
        {
        }

        /// <summary>
        /// The actual corrector method.
        /// </summary>
        /// <param name="previous">The previous.</param>
        /// <param name="next">The next.</param>
        /// <param name="bytesToBeRemoved">The bytes to be removed.</param>
        public static void ActualCorrector(LiveSourcePcmContent previous, LiveSourcePcmContent next, int bytesToBeRemoved, IPcmSourceSettings pcmSourceSettings)
        {
            if (previous == null || next == null)
                return;
            // The next chunk now starts where the previous ends, and its first bytes are dropped.
            next.BeginTime = previous.EndTime;
            var newLen = next.Content.Length - bytesToBeRemoved;
            byte[] cropped = new byte[newLen];
            var countToBeCopied = Math.Min(newLen, next.Content.Length);
            // The tail of next is kept: from = bytesToBeRemoved and to = 0, e.g. 1000 bytes with
            // 160 removed keeps bytes 160..999.
            var from = next.Content.Length - countToBeCopied;
            var to = newLen - countToBeCopied;
            System.Array.Copy(next.Content, from, cropped, to, countToBeCopied);
            next.Content = cropped;
        }
    }

    /// <summary>
    /// Strategy for resolving overlapping PCM content: crossfade with length given by a number of overlapped values.
    /// </summary>
    public class OverlappingPcmContentCorrectorCrossfade : OverlappingPcmContentCorrector
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OverlappingPcmContentCorrectorCrossfade"/> class.
        /// </summary>
        /// <param name="pcmSourceSettings">The PCM source settings.</param>
        public OverlappingPcmContentCorrectorCrossfade(PcmSourceSettings pcmSourceSettings)
            : base(pcmSourceSettings, ActualCorrector)
        {
        }

        /// <summary>
        /// The actual corrector method.
        /// </summary>
        /// <param name="previous">The previous.</param>
        /// <param name="next">The next.</param>
        /// <param name="bytesToBeRemoved">The bytes to be removed.</param>
        public static void ActualCorrector(LiveSourcePcmContent previous, LiveSourcePcmContent next, int bytesToBeRemoved, IPcmSourceSettings pcmSourceSettings)
        {
            if (previous == null || next == null || pcmSourceSettings == null)
                return;

            // One sample per channel value, so with stereo the crossfade treats left and right
            // values as one sequence.
            var bytesPerSample = (int)pcmSourceSettings.BitsPerSample >> 3;
            var crossfadePartLength = bytesToBeRemoved / bytesPerSample;
            // The overlapping tail of previous lines up with the head of next, both
            // bytesToBeRemoved long.
            var crossfadePartStartIndex = previous.Content.Length - bytesToBeRemoved;

            int[] prev_data = ByteArrayHelper.ByteArrayToIntArray(previous.Content, crossfadePartStartIndex, crossfadePartLength, bytesPerSample);
            int[] next_data = ByteArrayHelper.ByteArrayToIntArray(next.Content, 0, crossfadePartLength, bytesPerSample);

            // The blended values are written over prev_data, which is then copied into the start
            // of next.
            Crossfade(prev_data, next_data, prev_data);

            // The tail of previous is cut before the blend goes into next, so the mixed samples
            // are played only once.
            OverlappingPcmContentCorrectorPrevious.ActualCorrector(previous, next, bytesToBeRemoved, pcmSourceSettings);

            ByteArrayHelper.IntArrayToByteArray(prev_data, 0, next.Content, 0, crossfadePartLength, bytesPerSample);
        }

        /// <summary>
        /// Crossfades the specified first.
        /// </summary>
        /// <param name="first">The first.</param>
        /// <param name="second">The second.</param>
        /// <param name="result">The result.</param>
        public static void Crossfade(int[] first, int[] second, int[] result)
        {
            int crossfadeLength = Math.Min(first.Length, Math.Min(second.Length, result.Length));

            for (int i = 0; i < crossfadeLength; i++)
                result[i] = ((crossfadeLength - i) * first[i] + i * second[i]) / crossfadeLength;
        }
    }
}
