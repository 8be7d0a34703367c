using System;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Generic data object that may contain any kind of video, audio or sequence data
    /// </summary>
    public class GenericData : ISourceData
    {
        /// <summary>
        /// Media data
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// DateTime that will be set in the audio output channel item to mark the current item played back.
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// Indicate if the next data is available in queue
        /// </summary>
        public bool IsNextAvailable { get; set; }

        /// <summary>
        /// Next data's time in datetime format
        /// </summary>
        public DateTime NextDateTime { get; set; }

        /// <summary>
        /// Indicate if this is the earliest data
        /// </summary>
        public bool IsPreviousAvailable { get; set; }

        /// <summary>
        /// Previous data's time in datetime format
        /// </summary>
        public DateTime PreviousDateTime { get; set; }
    }
}
