using System;
using VideoOS.Platform.Data;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.Server;


namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// This service provides access to Bookmarks from the client. 
    /// The basic idea is that the caller controls how the search for sequences take place.
    /// The returned Bookmark contains information about media; device id, time and
    /// how it was triggered. From the data returned it is possible for the builder of a SmartClient
    /// to open tabs on a client application that directs the users transition from regular Smart Client Views
    /// to corresponding Bookmark Views (selected media time displaying reason for being included).
    /// </summary>
    public class SDKBookmarkService : VideoOS.Platform.Data.BookmarkService
    {
        /// <summary>
        /// Build a SDKBookmarkService.
        /// </summary>
        public SDKBookmarkService()
            : base()
        {
        }

        /// <summary>
        /// Removes the two completion handlers that the async searches add. Delegate.Remove matches
        /// on target and method, so a new delegate for the same method on this instance still takes
        /// out the one added earlier.
        /// </summary>
        internal void Close(ILoginServer loginServer)
        {
            loginServer.BookmarkSearchTimeCompletedEventHandler = (BookmarkSearchTimeCompletedEventHandler)Delegate.Remove(loginServer.BookmarkSearchTimeCompletedEventHandler, new BookmarkSearchTimeCompletedEventHandler(BookmarkSearchTimeCompletedEventHandler));
            loginServer.BookmarkSearchFromBookmarkCompletedEventHandler = (BookmarkSearchFromBookmarkCompletedEventHandler)Delegate.Remove(loginServer.BookmarkSearchFromBookmarkCompletedEventHandler, new BookmarkSearchFromBookmarkCompletedEventHandler(BookmarkSearchBookmarkCompletedEventHandler));
        }

        /// <summary>
        /// Create a Bookmark object on the server for a specific time interval and media.
        /// </summary>
        /// <param name="deviceFqid">FQID of the device for which the Bookmark should be created.</param>
        /// <param name="timeBegin">The start time of sequence included in the Bookmark or DateTime.MinValue if not known.</param>
        /// <param name="timeTrigged">The nominal trigg time for the sequence/media included in the Bookmark. DateTime.MinValue is NOT allowed</param>
        /// <param name="timeEnd">The stop time of sequence included in the Bookmark or DateTime.MinValue if not known.</param>
        /// <param name="reference">Unique reference (ie. a String with the recording id) assigned for the bookmark creater (ie. a plugin or the system application)</param>
        /// <param name="header">Bookmark header.</param>
        /// <param name="description">Bookmark description.</param>
        /// <returns>Bookmark structure or null if creation failed.</returns>
        public override Bookmark BookmarkCreate(FQID deviceFqid, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description)
        {
            // Bookmarks are created on the server that owns the device. With no reachable login
            // server, null is returned instead of throwing.
            ILoginServer loginServer = GetLoginServer(deviceFqid);
            if (loginServer == null)
                return null;

            String token = loginServer.LoginInfo.Token;

            // The time is read once, so every fallback below uses the same instant and the
            // defaults stay consistent with each other.
            DateTime now = DateTime.UtcNow;
            // Replace unknown times with effective times
            if (timeBegin == DateTime.MinValue)
                timeBegin = now.AddSeconds(-10);
            // Only an unknown trigger time gets a default. The later check against now can never
            // be true here, because the value was just set to now.
            if (timeTrigged == DateTime.MinValue)
            {
                timeTrigged = now;
                if (timeTrigged > now)
                    timeTrigged = now;
            }
            // MaxValue counts as an open end too. The end defaults to ten seconds after the
            // trigger but is held at now, since the media has not been recorded yet. With both
            // times unknown, trigger = now and end = now, so the span runs from now-10s to now.
            if (timeEnd == DateTime.MinValue || timeEnd == DateTime.MaxValue)
            {
                timeEnd = timeTrigged.AddSeconds(10);

                if (timeEnd > now)
                    timeEnd = now;
            }

            // A null reference asks the server for a new one, using the live flag. If the server
            // returns no reference, creation is abandoned and null is returned.
            if (reference == null)
            {
                IBookmarkReference br = loginServer.BookmarkGetNewReference(deviceFqid.ObjectId, true);
                if (br == null)
                    return null;
                reference = br.Reference;
            }

            IBookmark xi_bookmark = loginServer.BookmarkCreate(deviceFqid.ObjectId, timeBegin, timeTrigged, timeEnd, reference, header, description);
            if (xi_bookmark == null)
                return null;

            // Build the SDK Bookmark
            ServerId serverId = GetServerId(deviceFqid.ServerId);
            // GetServerId can return null. The FQID is then built with a null ServerId, unlike the
            // search results, which use the ServerId they were given.
            FQID bookmarkFQID = new FQID(serverId, deviceFqid.ObjectId, xi_bookmark.Id, FolderType.No, Kind.Bookmark);

            Bookmark bookmark = new Bookmark
            {
                BookmarkFQID = bookmarkFQID,
                Description = xi_bookmark.Description,
                Header = xi_bookmark.Header,
                Reference = xi_bookmark.Reference,
                TimeBegin = xi_bookmark.TimeBegin,
                TimeEnd = xi_bookmark.TimeEnd,
                TimeTrigged = xi_bookmark.TimeTrigged,
                User = xi_bookmark.User
            };

            return bookmark;
        }

        /// <summary>
        /// Runs on whatever thread the login server raises the completion on. Results are only
        /// turned into Bookmarks when the UserState is the BookmarkSearchData set by
        /// BookmarkSearchTimeAsync; anything else is ignored.
        /// </summary>
        private void BookmarkSearchTimeCompletedEventHandler(object sender, IBookmarkSearchTimeCompletedEventArgs e)
        {
            BookmarkSearchData bsdata = e.UserState as BookmarkSearchData;

            if (bsdata != null && bsdata.AsyncHandler != null)
            {
                // Build a set of Bookmarks
                Bookmark[] result = new Bookmark[e.Result.Length];

                // e.Result is read even when e.Error or e.Cancelled is set, so the handler depends
                // on Result being non-null in those cases.
                for (int i = 0; i < e.Result.Length; ++i)
                {
                    IBookmark xi_bookmark = e.Result[i];

                    FQID bookmarkFQID = new FQID(bsdata.ServerId, xi_bookmark.DeviceId, xi_bookmark.Id, FolderType.No,
                                                 Kind.Bookmark);
                    
                    result[i] = new Bookmark()
                    {
                        BookmarkFQID = bookmarkFQID,
                        Description = xi_bookmark.Description,
                        Header = xi_bookmark.Header,
                        Reference = xi_bookmark.Reference,
                        TimeBegin = xi_bookmark.TimeBegin,
                        TimeTrigged = xi_bookmark.TimeTrigged,
                        TimeEnd = xi_bookmark.TimeEnd,
                        User = xi_bookmark.User
                    };
                }

                // Invoke client handler
                BookmarkSearchCompletedEventArgs evArg = new BookmarkSearchCompletedEventArgs(result, e.Error, e.Cancelled, e.UserState);
                // The client gets its own AsyncState back as a separate argument. The event args
                // keep the internal BookmarkSearchData as UserState.
                bsdata.AsyncHandler(evArg, bsdata.AsyncState);
            }
        }

        /// <summary>
        /// Same conversion as for the time search, but for completions of
        /// BookmarkSearchFromBookmarkAsync.
        /// </summary>
        private void BookmarkSearchBookmarkCompletedEventHandler(object sender, IBookmarkSearchFromBookmarkCompletedEventArgs e)
        {
            BookmarkSearchData bsdata = e.UserState as BookmarkSearchData;

            if (bsdata != null && bsdata.AsyncHandler != null)
            {
                // Build a set of Bookmarks
                Bookmark[] result = new Bookmark[e.Result.Length];

                for (int i = 0; i < e.Result.Length; ++i)
                {
                    IBookmark xi_bookmark = e.Result[i];

                    FQID bookmarkFQID = new FQID(bsdata.ServerId, xi_bookmark.DeviceId, xi_bookmark.Id, FolderType.No,
                                                 Kind.Bookmark);

                    result[i] = new Bookmark()
                    {
                        BookmarkFQID = bookmarkFQID,
                        Description = xi_bookmark.Description,
                        Header = xi_bookmark.Header,
                        Reference = xi_bookmark.Reference,
                        TimeBegin = xi_bookmark.TimeBegin,
                        TimeTrigged = xi_bookmark.TimeTrigged,
                        TimeEnd = xi_bookmark.TimeEnd,
                        User = xi_bookmark.User
                    };
                }

                // Invoke client handler
                BookmarkSearchCompletedEventArgs evArg = new BookmarkSearchCompletedEventArgs(result, e.Error, e.Cancelled, e.UserState);
                bsdata.AsyncHandler(evArg, bsdata.AsyncState);
            }
        }

        /// <summary>
        /// This request will search for the most recent Bookmark at the specified input time.
        /// A result is only delivered when a Bookmark can be found within the timeLimitUSec period. 
        /// When one Bookmark is found, a continued search is performed from the result Bookmark
        /// until the time limit is reached or there is no data.
        /// If not Bookmark is found within the specific time limit, no result is returned.
        /// </summary>
        /// <param name="serverId">ServerId for server where the Bookmarks resides</param>
        /// <param name="time">The actual time to start the search from (utc).</param>
        /// <param name="timeLimitUSec">The search should not go longer than this limit (microseconds).</param>
        /// <param name="countLimit">The search should not return more than this limit (maximum nof bookmarks to be found).</param>
        /// <param name="kinds">Optional array of MediaTypes that must match for the Bookmark (null will match all media types).</param>
        /// <param name="fqids">List of devices/media for which to search Bookmarks (null will match all media).</param>
        /// <param name="optUsers">List of users for which to match the Bookmarks (null or empty array will match all user specifiecations).</param>
        /// <param name="optSearchStr">Search string to match the Bookmarks (if not null search will examine Reference, Header, Descriptions and Users. Matching ignore case).</param>
        /// <returns>List of Bookmark structures with all relevant data when found, otherwise null is returned.</returns>
        public override Bookmark[] BookmarkSearchTime(ServerId serverId, DateTime time, long timeLimitUSec, int countLimit, Guid[] kinds, FQID[] fqids, string[] optUsers, string optSearchStr)
        {
            // The owning server is found through GetServerId, which walks up to the XPCO-type
            // server.
            ILoginServer loginServer = GetLoginServer(serverId);
            if (loginServer == null)
                return null;

            // Create server arguments
            IMediaDeviceType[] sms_types = DeviceType2SMS(kinds);

            // The limit is passed to the server unchanged, in microseconds; for example, 60
            // seconds is 60,000,000.
            TimeDuration timeDuration = new TimeDuration() { MicroSeconds = timeLimitUSec };

            IBookmark[] xi_bookmarks = loginServer.BookmarkSearchTime(time, timeDuration, countLimit, sms_types, FQIDToDeviceId(fqids), optUsers, optSearchStr);
            if (xi_bookmarks == null)
                return null;

            // Build a set of Bookmarks
            Bookmark[] result = new Bookmark[xi_bookmarks.Length];

            // Results from any device keep the caller's serverId in their FQID. Only DeviceId and
            // Id come from the server.
            for (int i = 0; i < xi_bookmarks.Length; ++i)
            {
                IBookmark xi_bookmark = xi_bookmarks[i];

                FQID bookmarkFQID = new FQID(serverId, xi_bookmark.DeviceId, xi_bookmark.Id, FolderType.No,
                                             Kind.Bookmark);

                result[i] = new Bookmark()
                {
                    BookmarkFQID = bookmarkFQID,
                    Description = xi_bookmark.Description,
                    Header = xi_bookmark.Header,
                    Reference = xi_bookmark.Reference,
                    TimeBegin = xi_bookmark.TimeBegin,
                    TimeTrigged = xi_bookmark.TimeTrigged,
                    TimeEnd = xi_bookmark.TimeEnd,
                    User = xi_bookmark.User
                };
            }
            return result;
        }

        /// <summary>
        /// Asynchronous version of BookmarkSearchTime()
        /// </summary>
        /// <param name="serverId">ServerId for server where the Bookmark resides</param>
        /// <param name="time">The actual time to start the search from (utc).</param>
        /// <param name="timeLimitUSec">The search should not go longer than this limit (microseconds).</param>
        /// <param name="countLimit">The search should not return more than this limit (maximum nof bookmarks to be found).</param>
        /// <param name="kinds">Optional array of MediaTypes that must match for the Bookmark (null will match all media types).</param>
        /// <param name="fqids">List of devices/media for which to search Bookmarks (null will match all media).</param>
        /// <param name="optUsers">List of users for which to match the Bookmarks (null or empty array will match all user specifiecations).</param>
        /// <param name="optSearchStr">Search string to match the Bookmarks (if not null search will examine Reference, Header, Descriptions and Users. Matching ignore case).</param>
        /// <param name="resultCallbackEventHandler">Will be called when result is available</param>
        /// <param name="asyncState">State to be forwarded as is in the delegate invokation.</param>
        public override void BookmarkSearchTimeAsync(ServerId serverId, DateTime time, long timeLimitUSec, int countLimit, Guid[] kinds, FQID[] fqids, string[] optUsers, string optSearchStr, AsyncCallbackHandler resultCallbackEventHandler, object asyncState)
        {
            // A null login server returns silently, so the callback is never invoked in that case.
            ILoginServer loginServer = GetLoginServer(serverId);
            if (loginServer == null)
                return;

            // Add us to the server invokation delegate
            if (loginServer.BookmarkSearchTimeCompletedEventHandler == null)
                loginServer.BookmarkSearchTimeCompletedEventHandler = (BookmarkSearchTimeCompletedEventHandler)Delegate.Combine(loginServer.BookmarkSearchTimeCompletedEventHandler, new BookmarkSearchTimeCompletedEventHandler(BookmarkSearchTimeCompletedEventHandler));

            // Each call gets its own state object. It travels with the request, so results from
            // concurrent searches reach the right callback.
            BookmarkSearchData bsdata = new BookmarkSearchData(serverId, resultCallbackEventHandler, asyncState);

            // Create server arguments
            IMediaDeviceType[] sms_types = DeviceType2SMS(kinds);

            TimeDuration timeDuration = new TimeDuration();
            timeDuration.MicroSeconds = timeLimitUSec;

            loginServer.BookmarkSearchTimeAsync(time, timeDuration, countLimit, sms_types, FQIDToDeviceId(fqids), optUsers, optSearchStr, bsdata);
        }

        /// <summary>
        /// This request will search for other Bookmarks before and after the current Bookmark.
        /// A result is delivered when a Bookmark other Bookmarks can be found within the timeLimitUSec 
        /// period. If no other Bookmarks can be found within the time limit, no result is delivered.
        /// </summary>        
        /// <param name="fromBookmarkFQID">FQID of the Bookmark around which to search.</param>
        /// <param name="timeLimitUSec">The search should not go longer than this limit (microseconds).</param>
        /// <param name="countLimit">The search should not return more than this limit (maximum nof bookmarks to be found).</param>
        /// <param name="kinds">Optional array of MediaTypes that must match for the Bookmark (null will match all media types).</param>
        /// <param name="fqids">List of devices/media for which to search Bookmarks (null will match all media).</param>
        /// <param name="optUsers">List of users for which to match the Bookmarks (null or empty array will match all user specifiecations).</param>
        /// <param name="optSearchStr">Search string to match the Bookmarks (if not null search will examine Reference, Header, Descriptions and Users. Matching ignore case).</param>
        /// <returns>List of Bookmark structures with all relevant data when found, otherwise null is returned.</returns>
        public override Bookmark[] BookmarkSearchFromBookmark(FQID fromBookmarkFQID, long timeLimitUSec, int countLimit, Guid[] kinds, FQID[] fqids, string[] optUsers, string optSearchStr)
        {
            // The server that holds the starting bookmark decides where the search runs. Every
            // result FQID reuses that ServerId.
            ILoginServer loginServer = GetLoginServer(fromBookmarkFQID);
            if (loginServer == null)
                return null;

            String token = loginServer.LoginInfo.Token;

            IMediaDeviceType[] sms_types = DeviceType2SMS(kinds);

            TimeDuration timeDuration = new TimeDuration() { MicroSeconds = timeLimitUSec };

            // Only the bookmark's ObjectId is sent; the server finds neighbours of that id.
            IBookmark[] xi_bookmarks = loginServer.BookmarkSearchFromBookmark(fromBookmarkFQID.ObjectId, timeDuration, countLimit, sms_types, FQIDToDeviceId(fqids), optUsers, optSearchStr);
            if (xi_bookmarks == null)
                return null;

            // Build a set of Bookmarks
            Bookmark[] result = new Bookmark[xi_bookmarks.Length];

            for (int i = 0; i < xi_bookmarks.Length; ++i)
            {
                IBookmark xi_bookmark = xi_bookmarks[i];

                FQID bookmarkFQID = new FQID(fromBookmarkFQID.ServerId, xi_bookmark.DeviceId, xi_bookmark.Id, FolderType.No,
                                             Kind.Bookmark);

                result[i] = new Bookmark()
                {
                    BookmarkFQID = bookmarkFQID,
                    Description = xi_bookmark.Description,
                    Header = xi_bookmark.Header,
                    Reference = xi_bookmark.Reference,
                    TimeBegin = xi_bookmark.TimeBegin,
                    TimeTrigged = xi_bookmark.TimeTrigged,
                    TimeEnd = xi_bookmark.TimeEnd,
                    User = xi_bookmark.User
                };
            }
            return result;
        }

        /// <summary>
        /// Asynchronous version of BookmarkSearchFromBookmark()
        /// </summary>
        /// <param name="fromBookmarkFQID">FQID of the Bookmark around which to search.</param>
        /// <param name="timeLimitUSec">The search should not go longer than this limit (microseconds).</param>
        /// <param name="countLimit">The search should not return more than this limit (maximum nof bookmarks to be found).</param>
        /// <param name="kinds">Optional array of MediaTypes that must match for the Bookmark (null will match all media types).</param>
        /// <param name="fqids">List of devices/media for which to search Bookmarks (null will match all media).</param>
        /// <param name="optUsers">List of users for which to match the Bookmarks (null or empty array will match all user specifiecations).</param>
        /// <param name="optSearchStr">Search string to match the Bookmarks (if not null search will examine Reference, Header, Descriptions and Users. Matching ignore case).</param>
        /// <param name="resultCallbackEventHandler">Will be called when result is available</param>
        /// <param name="asyncState">State to be forwarded as is in the delegate invokation.</param>
        public override void BookmarkSearchFromBookmarkAsync(FQID fromBookmarkFQID, long timeLimitUSec, int countLimit, Guid[] kinds, FQID[] fqids, string[] optUsers, string optSearchStr, AsyncCallbackHandler resultCallbackEventHandler, object asyncState)
        {
            ILoginServer loginServer = GetLoginServer(fromBookmarkFQID);
            if (loginServer == null)
                return;

            // Add us to the server invokation delegate
            if (loginServer.BookmarkSearchFromBookmarkCompletedEventHandler == null)
                loginServer.BookmarkSearchFromBookmarkCompletedEventHandler = (BookmarkSearchFromBookmarkCompletedEventHandler)Delegate.Combine(loginServer.BookmarkSearchFromBookmarkCompletedEventHandler, new BookmarkSearchFromBookmarkCompletedEventHandler(BookmarkSearchBookmarkCompletedEventHandler));

            BookmarkSearchData bsdata = new BookmarkSearchData(fromBookmarkFQID.ServerId, resultCallbackEventHandler, asyncState);

            IMediaDeviceType[] sms_types = DeviceType2SMS(kinds);

            TimeDuration timeDuration = new TimeDuration();
            timeDuration.MicroSeconds = timeLimitUSec;

            loginServer.BookmarkSearchFromBookmarkAsync(fromBookmarkFQID.ObjectId, timeDuration, countLimit, sms_types, FQIDToDeviceId(fqids), optUsers, optSearchStr, bsdata);
        }

        /// <summary>
        /// Get a previously created Bookmark
        /// </summary>
        /// <param name="bookmarkFQID">Identifies the Bookmark to be fetched</param>
        /// <returns>The Bookmark struct or null if not found</returns>
        public override Bookmark BookmarkGet(FQID bookmarkFQID)
        {
            if (bookmarkFQID == null)
                return null;

            ILoginServer loginServer = GetLoginServer(bookmarkFQID);

            if (loginServer == null)
                return null;

            String token = loginServer.LoginInfo.Token;

            // The returned Bookmark reuses the caller's FQID as given, not one rebuilt from the
            // server's reply.
            IBookmark xi_bookmark = loginServer.BookmarkGet(bookmarkFQID.ObjectId);
            if (xi_bookmark == null)
                return null;
            // Build the SDK Bookmark

            Bookmark bookmark = new Bookmark()
            {
                BookmarkFQID = bookmarkFQID,
                Description = xi_bookmark.Description,
                Header = xi_bookmark.Header,
                Reference = xi_bookmark.Reference,
                TimeBegin = xi_bookmark.TimeBegin,
                TimeEnd = xi_bookmark.TimeEnd,
                TimeTrigged = xi_bookmark.TimeTrigged,
                User = xi_bookmark.User
            };

            return bookmark;
        }

        /// <summary>
        /// Update an existing Bookmark on the server.
        /// </summary>
        /// <param name="bookmark">Bookmark structure containing id (FQID) and data to be updated (replaced).</param>
        /// <returns>New Bookmark structure from the server with updated values.</returns>
        public override Bookmark BookmarkUpdate(Bookmark bookmark)
        {
            if (bookmark == null)
                return null;

            ILoginServer loginServer = GetLoginServer(bookmark.BookmarkFQID);

            if (loginServer == null)
                return null;

            // ParentId of the bookmark FQID is passed as the device. The FQIDs built in this class
            // put the device id there.
            IBookmark xi_bookmark = loginServer.BookmarkUpdate(bookmark.BookmarkFQID.ObjectId, bookmark.BookmarkFQID.ParentId, bookmark.TimeBegin, bookmark.TimeTrigged, bookmark.TimeEnd, bookmark.Reference, bookmark.Header, bookmark.Description);
            if (xi_bookmark == null)
                return null;

            // Build the SDK Bookmark

            Bookmark updated = new Bookmark
            {
                BookmarkFQID = bookmark.BookmarkFQID,
                Description = xi_bookmark.Description,
                Header = xi_bookmark.Header,
                Reference = xi_bookmark.Reference,
                TimeBegin = xi_bookmark.TimeBegin,
                TimeTrigged = xi_bookmark.TimeTrigged,
                TimeEnd = xi_bookmark.TimeEnd,
                User = xi_bookmark.User
            };

            return updated;
        }

        /// <summary>
        /// Delete a previously generated Bookmark.
        /// </summary>
        public override void BookmarkDelete(FQID bookmarkFQID)
        {
            if (bookmarkFQID == null)
                return;

            ILoginServer loginServer = GetLoginServer(bookmarkFQID);

            if (loginServer == null)
                return;

            String token = loginServer.LoginInfo.Token;

            loginServer.BookmarkDelete(bookmarkFQID.ObjectId);
        }

        /// <summary>
        /// Delete a previously generated Bookmark.
        /// </summary>
        /// <param name="bookmark">The Bookmark to delete</param>
        public override void BookmarkDelete(Bookmark bookmark)
        {
            if (bookmark == null)
                return;

            BookmarkDelete(bookmark.BookmarkFQID);
        }

        /// <summary>
        /// Gets a new reference from the server side.
        /// </summary>
        /// <param name="deviceFQID">Device/camera for which to create the reference.</param>
        /// <param name="live">True identifies a live snapshot.</param>
        public override BookmarkReference BookmarkGetNewReference(FQID deviceFQID, bool live)
        {
            if (deviceFQID == null)
                throw new System.ArgumentException("device FQID cannot be null", "deviceFQID");

            ILoginServer loginServer = GetLoginServer(deviceFQID);
            if (loginServer == null)
                throw new System.ArgumentException("Server for device is not online", "deviceFQID");

            // Unlike BookmarkCreate, a null server reply is not checked here; a null xi_br throws
            // NullReferenceException on the next line.
            IBookmarkReference xi_br = loginServer.BookmarkGetNewReference(deviceFQID.ObjectId, live);

            BookmarkReference br = new BookmarkReference() { Reference = xi_br.Reference, Time = xi_br.Time };
            return br;
        }

        //
        // Converte a SDK3 ServerId to a SDK2 ServerId. A valid SDK3 id is sometimes not
        // recognized by the underlaying SDK2 execution framework.
        //
        private ServerId GetServerId(ServerId serverId)
        {
            // An XPCO-type id is already one the lower layer accepts, so it is returned as is.
            if (serverId.ServerType == "XPCO")
                return serverId;
            
            SDKConfiguration config;
            // Ids with no UserContext use the global configuration. Otherwise the per-user
            // configuration is used. A configuration of another type gives null here and throws
            // InvalidCastException in the else branch.
            if (serverId.UserContext == null)
                config = Configuration.Instance as SDKConfiguration;
            else
                config = (SDKConfiguration)serverId.UserContext.Configuration;

            if (config == null)
                return null;

            Item item = config.GetItem(serverId.Id, Kind.Server);

            // Up to recorder is enough...
            for (int i = 5; (item != null) && (item.FQID.ServerId.ServerType != "XPCO") && i-- > 0; item = item.GetParent())
                ;

            if (item == null)
                return null;

            // Return the server id we where looking for...
            return item.FQID.ServerId;
        }

        //
        // Find the login server for server with the given server id.
        //     
        private ILoginServer GetLoginServer(ServerId serverId)
        {
            ServerId _serverId = GetServerId(serverId);
            if (_serverId == null)
                return null;

            SDKConfiguration config = serverId.UserContext == null ? Configuration.Instance as SDKConfiguration : (SDKConfiguration)serverId.UserContext.Configuration;
            if (config == null)
                return null;

            foreach (ISystemInfo si in config.SystemInfoList.Values)
            {
                // Systems that fail to populate are skipped, so they can never match, even if
                // their id is the one wanted.
                if (!si.Populate())
                    continue;

                // The match is on the converted id. The configuration, however, is picked from the
                // caller's original serverId.
                if (si.Id != _serverId.Id)
                    continue;

                return si.LoginServer;
            }
            return null;
        }

        //
        // Find the login server for server for the given fqid.
        //
        private ILoginServer GetLoginServer(FQID fqid)
        {
            // The FQID version repeats the ServerId lookup. A null fqid throws
            // NullReferenceException here, so callers check for null first.
            ServerId _serverId = GetServerId(fqid.ServerId);
            if (_serverId == null)
                return null;

            SDKConfiguration config = fqid.ServerId.UserContext == null ? Configuration.Instance as SDKConfiguration : (SDKConfiguration)fqid.ServerId.UserContext.Configuration;
            if (config == null)
                return null;

            foreach (ISystemInfo si in config.SystemInfoList.Values)
            {
                if (!si.Populate())
                    continue;

                if (si.Id != _serverId.Id)
                    continue;

                return si.LoginServer;
            }
            return null;
        }


        //
        // Extract device id from list (fqid's)
        //
        private Guid[] FQIDToDeviceId(FQID[] fqids)
        {
            if (fqids == null)
                return null;

            // The output keeps the input order and length. A null element in fqids throws
            // NullReferenceException.
            Guid[] deviceids = new Guid[fqids.Length];

            for (int i = 0; i < fqids.Length; ++i)
                deviceids[i] = fqids[i].ObjectId;

            return deviceids;
        }

        //
        // Translate SDK2 SF DeviceType to SMS MediaDeviceType
        //
        internal IMediaDeviceType[] DeviceType2SMS(Guid[] types)
        {
            if (types == null)
                return null;

            IMediaDeviceType[] res = new IMediaDeviceType[types.Length];

            // Any kind other than Microphone or Speaker becomes Camera, including unknown Guids,
            // so an unrecognized kind filters for cameras and is not rejected.
            for (int i = 0; i < types.Length; ++i)
                res[i] = types[i] == Kind.Microphone ? IMediaDeviceType.Microphone :
                         types[i] == Kind.Speaker    ? IMediaDeviceType.Speaker :
                                                       IMediaDeviceType.Camera;
            return res;
        }

        /// <summary>
        /// Holds everything the completion handler needs. It is passed to the server as the async
        /// user state and recovered with an 'as' cast.
        /// </summary>
        private class BookmarkSearchData
        {
            /// <summary>
            /// Create a BookmarkSearchData struct
            /// </summary>
            /// <param name="serverId">ServerId of the Server that manages this bookmark</param>
            /// <param name="asyncHdlr">Client hander that should be invoked when results are ready</param>
            /// <param name="asyncState">Client state that should be restored when user invoked handler</param>
            public BookmarkSearchData(ServerId serverId, AsyncCallbackHandler asyncHdlr, Object asyncState)
            {
                ServerId = serverId;
                AsyncHandler = asyncHdlr;
                AsyncState = asyncState;
            }

            /// <summary>
            /// Server id of Bookmark server
            /// </summary>
            public ServerId ServerId;
            /// <summary>
            /// User provided handler
            /// </summary>
            public AsyncCallbackHandler AsyncHandler;
            /// <summary>
            /// User provided context
            /// </summary>
            public Object AsyncState;
        }
    }
}
