using System;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Represents a new bookmark reference
	/// </summary>
	public class BookmarkReference
	{
		/// <summary>
		/// The bookmark reference
		/// </summary>
        public string Reference { get; set; }

		/// <summary>
		/// Timestamp of the reference
		/// </summary>
        public DateTime Time { get; set; }
	}
}
