using System;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Represents a Bookmark
	/// </summary>
	public class Bookmark
	{
		/// <summary>
		/// The Bookmark FQID. May be ServerId.None and ObjectId.Empty if not saved
		/// </summary>
        public FQID BookmarkFQID { get; set; }

		/// <summary>
		/// Description of the bookmark
		/// </summary>
        public string Description { get; set; }

		/// <summary>
		/// The header stored for the bookmark
		/// </summary>
        public string Header { get; set; }

		/// <summary>
		/// The bookmark reference
		/// </summary>
        public string Reference { get; set; }

		/// <summary>
		/// Timestamp for beginning of the bookmarked clip
        /// if not assigned a value it is DateTime.MaxValue
		/// </summary>
        public DateTime TimeBegin { get; set; }

        /// <summary>
        /// Timestamp for the end of the bookmarked clip
        /// if not assigned a value it is DateTime.MaxValue
        /// </summary>
        public DateTime TimeEnd { get; set; }

        /// <summary>
        /// Timestamp for when bookmark was triggered.
        /// if not assigned a value it is DateTime.MaxValue
        /// </summary>
        public DateTime TimeTrigged { get; set; }

        /// <summary>
        /// Name of the user
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Utility method. Gets the device item (camera, Mic, or speaker),
        /// which this bookmark refers to
        /// </summary>
        /// <returns>Device item</returns>
        public Item GetDeviceItem()
        {
            // Tries camera, then microphone, then speaker under the parent id, and returns the
            // first match or null.
            Item item = GetDeviceItem(BookmarkFQID.ParentId, Kind.Camera);

            if (item == null)
            {
                item = GetDeviceItem(BookmarkFQID.ParentId, Kind.Microphone);
            }

            if (item == null)
            {
                item = GetDeviceItem(BookmarkFQID.ParentId, Kind.Speaker);
            }
            return item;
        }

        private Item GetDeviceItem(Guid id, Guid kind)
        {
            // A server-specific user context takes priority over the global configuration.
            if (BookmarkFQID.ServerId.UserContext != null)
                return BookmarkFQID.ServerId.UserContext.Configuration.GetItem(id, kind);
           
            return Configuration.Instance.GetItem(id, kind);
        }
    }
}
