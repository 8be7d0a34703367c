using System;

namespace VideoOS.Platform.Util.Pcm
{
    /// <summary>
    /// A collection of helper methods related to PCM.
    /// </summary>
    public static class PcmHelper
    {

        /// <summary>
        /// Calculates the count of milliseconds per specified bytesCount using the given PCM source settings.
        /// </summary>
        ///  <param name="bytesCount">bytes count.</param>
        /// <param name="pcmSourceSettings">PCM source settings.</param>
        /// <returns></returns>
        public static double BytesCountToMilliseconds(int bytesCount, IPcmSourceSettings pcmSourceSettings)
        {
            return BytesCountToMilliseconds(bytesCount, (int)pcmSourceSettings.SamplingRate, (int)pcmSourceSettings.Channels, (int)pcmSourceSettings.BitsPerSample >> 3);
        }

        /// <summary>
        /// Calculates the count of milliseconds per specified bytesCount whose sound is to be produced.
        /// </summary>
        /// <param name="bytesCount">bytes count</param>
        /// <param name="sampleRate">sample per second count</param>
        /// <param name="numberOfChannels">number of channels</param>
        /// <param name="bytesPerSample">bytes per sample</param>
        /// <returns></returns>
        public static double BytesCountToMilliseconds(int bytesCount, int sampleRate, int numberOfChannels, int bytesPerSample)
        {
            // Integer division comes first, so partial frames are truncated: 161 bytes at mono
            // 16-bit counts as 80 samples, 10 ms at 8000 Hz.
            double millisecondsCount = bytesCount / numberOfChannels / bytesPerSample * 1000f / sampleRate;
            return millisecondsCount;
        }

        /// <summary>
        /// The bytes count to be processed to the sound.
        /// </summary>
        /// <param name="milliseconds">The milliseconds count.</param>
        /// <param name="sampleRate">sample per second count</param>
        /// <param name="numberOfChannels">number of channels</param>
        /// <param name="bytesPerSample">bytes per sample</param>
        /// <returns></returns>
        public static int MillisecondsToBytesCount(double milliseconds, int sampleRate, int numberOfChannels, int bytesPerSample)
        {
            // Samples are rounded before scaling, so the result is always a whole number of
            // frames: 10 ms at 8000 Hz, stereo 16-bit gives 80*2*2 = 320.
            int value = ((int)(Math.Round(milliseconds / 1000.0 * sampleRate) * numberOfChannels * bytesPerSample));
            return value;
        }
    }
}
