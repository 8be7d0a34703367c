using System;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Base class for bookmark handling.
	/// </summary>
	public class BookmarkService
	{
		private static BookmarkService _instance;

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>The instance.</value>
        public static BookmarkService Instance
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Created lazily on first access; the check is not locked, so simultaneous first
                // calls may each create one.
                if (_instance == null)
                {
                    // try to initialize (so it happens only once)
                    _instance = new BookmarkService();
                }
                return _instance;
            }
            // The setter lets a concrete implementation replace this no-op default.
            set { _instance = value; }
        }

        /// <summary>
        /// Bookmarks the create.
        /// </summary>
        /// <param name="deviceFqid">The device FQID.</param>
        /// <param name="timeBegin">The time begin.</param>
        /// <param name="timeTrigged">The time trigged.</param>
        /// <param name="timeEnd">The time end.</param>
        /// <param name="reference">The reference.</param>
        /// <param name="header">The header.</param>
        /// <param name="description">The description.</param>
        /// <returns></returns>
        public virtual Bookmark BookmarkCreate(FQID deviceFqid, DateTime timeBegin,DateTime timeTrigged,DateTime timeEnd, string reference, string header, string description)
        {
            // The base class does nothing and returns null; real behaviour comes from the instance
            // set through Instance.
            return null;
        }

        /// <summary>
		/// Search for bookmarks near a certain time.
		/// </summary>
		/// <param name="serverId">The Id of the server to search in. ServerId.None means all servers.</param>
		/// <param name="time">Time for searching</param>
		/// <param name="timeLimitUSec">Max time in microseconds from 'time' to search</param>
		/// <param name="countLimit">Max number of bookmarks to return</param>
        /// <param name="kinds">Device types to search for (Camera, Microphone or Speaker)</param>
		/// <param name="fqids">Device FQIDs to search for</param>
		/// <param name="optUsers">Search for these users</param>
		/// <param name="optSearchStr">If not null or empty search in Header or Description of bookmark for match</param>
		/// <returns>List of bookmarks</returns>
        public virtual Bookmark[] BookmarkSearchTime(ServerId serverId, DateTime time, long timeLimitUSec, int countLimit, Guid[] kinds, FQID[] fqids, string[] optUsers, string optSearchStr)
        {
            return null;
        }

        /// <summary>
        /// Search for bookmarks before a certain index. Use if you have eg. paging.
        /// </summary>
        /// <param name="fromBookmarkFQID">Search from this bookmark. If not given search from now.</param>
        /// <param name="timeLimitUSec">Max time in microseconds from 'fromBookmark' to search</param>
        /// <param name="countLimit">Max number of bookmarks to return</param>
        /// <param name="kinds">Device types to search for (Camera, Microphone or Speaker)</param>
        /// <param name="fqids">Device FQIDs to search for</param>
        /// <param name="optUsers">Search for these users</param>
        /// <param name="optSearchStr">If not null or empty search in Header or Description of bookmark for match</param>
        /// <returns>List of bookmarks</returns>
        public virtual Bookmark[] BookmarkSearchFromBookmark(FQID fromBookmarkFQID, long timeLimitUSec, int countLimit, Guid[] kinds, FQID[] fqids, string[] optUsers, string optSearchStr)
        {
            return null;
        }


        /// <summary>
        /// Search for bookmarks near a certain time - asynchronously.
        /// </summary>
        /// <param name="serverId">The Id of the server to search in. ServerId.None means all servers.</param>
        /// <param name="time">Time for searching</param>
        /// <param name="timeLimitUSec">Max time in microseconds from 'time' to search</param>
        /// <param name="countLimit">Max number of bookmarks to return</param>
        /// <param name="kinds">Device types to search for (Camera, Microphone or Speaker)</param>
        /// <param name="fqids">Device FQIDs to search for</param>
        /// <param name="optUsers">Search for these users</param>
        /// <param name="optSearchStr">If not null or empty search in Header or Description of bookmark for match</param>
        /// <param name="resultCallbackEventHandler">Callback for result</param>
        /// <param name="asyncState">User state</param>
        public virtual void BookmarkSearchTimeAsync(ServerId serverId, DateTime time, long timeLimitUSec, int countLimit, Guid[] kinds, FQID[] fqids, string[] optUsers, string optSearchStr, AsyncCallbackHandler resultCallbackEventHandler, object asyncState)
        {
        }

        /// <summary>
        /// Search for bookmarks before a certain index. Use if you have eg. paging - asynchronously.
        /// </summary>
        /// <param name="fromBookmarkFQID">Search from this bookmark. If not given search from now.</param>
        /// <param name="timeLimitUSec">Max time in microseconds from 'fromBookmark' to search</param>
        /// <param name="countLimit">Max number of bookmarks to return</param>
        /// <param name="kinds">Device types to search for (Camera, Microphone or Speaker)</param>
        /// <param name="fqids">Device FQIDs to search for</param>
        /// <param name="optUsers">Search for these users</param>
        /// <param name="optSearchStr">If not null or empty search in Header or Description of bookmark for match</param>
        /// <param name="resultCallbackEventHandler">Callback for results</param>
        /// <param name="asyncState">User state</param>
        public virtual void BookmarkSearchFromBookmarkAsync(FQID fromBookmarkFQID, long timeLimitUSec, int countLimit, Guid[] kinds, FQID[] fqids, string[] optUsers, string optSearchStr, AsyncCallbackHandler resultCallbackEventHandler, object asyncState)
        {
        }

        /// <summary>
        /// Event arguments used to return results to  resultCallbackEventHandler provided in BookmarkSearchTimeAsync and BookmarkSearchFromBookmarkAsync methods.
        /// </summary>
        public class BookmarkSearchCompletedEventArgs : AsyncResultEventArgs
        {
            /// <summary>
            /// Exception (if any error occurred during search).
            /// </summary>
            public Exception Exception { get; internal set; }
            /// <summary>
            /// True if BookmarkBookmarkSearchTimeAsync or BookmarkSearchFromBookmarkAsync was cancelled.
            /// </summary>
            public bool Cancelled { get; internal set; }
            /// <summary>
            /// Result array containing the found bookmarks.
            /// </summary>
            public Bookmark[] Result { get { return (Bookmark[])base.Result; } }
            /// <summary>
            /// Creates the event arguments for a completed search.
            /// </summary>
            /// <param name="results">Found bookmarks.</param>
            /// <param name="exception">Exception.</param>
            /// <param name="cancelled">True if cancelled.</param>
            /// <param name="userState">User state provided to BookmarkSearch methods.</param>
            public BookmarkSearchCompletedEventArgs(Bookmark[] results, Exception exception, bool cancelled, object userState) : base()
            {
                // Stored in the base Result, so the typed Result property casts it back to
                // Bookmark[].
                base.Result = results;
                this.Exception = exception;
                this.Cancelled = cancelled;
                AsyncState = userState;
            }
        }

        /// <summary>
        /// Returns information about the requested bookmark.
        /// </summary>
        /// <param name="bookmarkFQID">Get information for this bookmark</param>
        /// <returns>Information about the bookmark. Returns null if value is not available. This can be the case if you have asked for too much.</returns>
        public virtual Bookmark BookmarkGet(FQID bookmarkFQID)
        {
            return null;
        }

        /// <summary>
        /// Updates bookmark information in bookmark. Note, that header and description will only updated if user has rights to change them.
        /// </summary>
        /// <param name="bookmark">Get information for this bookmark</param>
        /// <returns>Updated information about the bookmark. Returns null if operation failed due to some reason.</returns>
        public virtual Bookmark BookmarkUpdate(Bookmark bookmark)
        {
            return null;
        }

        /// <summary>
        /// Deletes bookmark from the system.
        /// </summary>
        /// <param name="bookmarkFQID">Remove this bookmark</param>
        public virtual void BookmarkDelete(FQID bookmarkFQID)
        {
        }

        /// <summary>
        /// Deletes bookmark from the system.
        /// </summary>
        /// <param name="bookmark">Bookmark to remove</param>
        public virtual void BookmarkDelete(Bookmark bookmark)
        {
        }

        /// <summary>
        /// Returns information about the reference
        /// </summary>
        /// <param name="deviceFQID">Device FQID</param>
        /// <param name="live">True if the reference is for live video</param>
        /// <returns>Information about the reference. Returns null if value is not available.</returns>
        public virtual BookmarkReference BookmarkGetNewReference(FQID deviceFQID, bool live)
        {
            return null;
        }
    }
}
