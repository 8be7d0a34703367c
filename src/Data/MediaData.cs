using System;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Holder object for the raw media data pulled from database.
    /// </summary>
    public class MediaData
    {
		/// <summary>
		///   Bytes is the raw binary blob data
		/// </summary>
		public byte[] Bytes;

		/// <summary>
		///   MediaContent contains the interpretation of the binary blob data
		///   as well as additional meta data
		/// </summary>
		public MediaContent MediaContent;

        /// <summary>
        /// DateTime for the sequence, as given by recording server.
        /// </summary>
        public DateTime DateTime = DateTime.UtcNow;

        /// <summary>
        /// timespan.
        /// </summary>
        public TimeSpan TimeSpan = new TimeSpan(0);
    }
}
