using System;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Data read from a source at a point in time, with the times of its neighbours.
    /// </summary>
    public interface ISourceData
    {
        /// <summary>The time of this data.</summary>
        DateTime DateTime { get; }

        /// <summary>Whether data after this is available.</summary>
        bool IsNextAvailable { get; }

        /// <summary>The time of the next data.</summary>
        DateTime NextDateTime { get; }

        /// <summary>Whether data before this is available.</summary>
        bool IsPreviousAvailable { get; }

        /// <summary>The time of the previous data.</summary>
        DateTime PreviousDateTime { get; }
    }

    /// <summary>
    /// Video data read from a source.
    /// </summary>
    public interface IVideoSourceData : ISourceData
    {
        /// <summary>The hardware decoding status of the frame.</summary>
        string HardwareDecodingStatus { get; }
    }

    /// <summary>
    /// PCM audio data read from a source.
    /// </summary>
    public interface IPcmAudioData : ISourceData
    {
        /// <summary>The length of the audio.</summary>
        TimeSpan Duration { get; }

        /// <summary>The time of the end of the audio.</summary>
        DateTime EndDateTime { get; }

        /// <summary>The channels, rate and depth of the audio.</summary>
        VideoOS.Platform.Util.IPcmSourceSettings PcmSourceSettings { get; set; }
    }
}
