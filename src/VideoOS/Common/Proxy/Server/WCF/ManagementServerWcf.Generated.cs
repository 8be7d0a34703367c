/*
 * Wraps calls to a remote IServerCommandService through the WCF ClientBase channel, offering each
 * operation in three forms: a blocking call, a Begin/End pair, and an event-based Async method
 * that raises a matching Completed event. The blocking and Begin/End forms forward straight to
 * base.Channel. The Async form packs its arguments into an object array and passes it, with three
 * cached delegates, to ClientBase.InvokeAsync. InvokeAsync then calls the OnBegin helper, which
 * unpacks the array by position and calls Begin; next the OnEnd helper, which calls End and boxes
 * the result; and last it posts the OnCompleted helper, which builds event args and raises the
 * event. Every operation shown takes a token string as its first argument.
 */
namespace VideoOS.Common.Proxy.Server.WCF
{
    public partial class ServerCommandServiceClient : System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>, VideoOS.Common.Proxy.Server.WCF.IServerCommandService
    {

        /// <summary>
        /// Completes the alert query started by the Begin counterpart. result must be the
        /// IAsyncResult that call returned, and a fault from the server is thrown here rather than
        /// when the call starts. The attribute hides the method from the default editor member
        /// lists, which points callers toward the blocking or event-based forms.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.AlertOccurrence[] EndAlertsGetAroundWithSpan(System.IAsyncResult result)
        {
            // Forwards straight to the channel, so the IAsyncResult has to come from the channel's
            // own Begin call, which is what the Begin wrapper returns.
            return base.Channel.EndAlertsGetAroundWithSpan(result);
        }

        /// <summary>
        /// InvokeAsync calls this with the array built in AlertsGetAroundWithSpanAsync. Each index
        /// must match the position used there: a mismatch makes a cast throw InvalidCastException
        /// or hands a value to the wrong parameter. callback and asyncState belong to InvokeAsync
        /// and must be passed on unchanged so that it can run the end step later.
        /// </summary>
        private System.IAsyncResult OnBeginAlertsGetAroundWithSpan(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Reference-type slots such as the token and the Guid array cast without error when
            // they hold null, and the null is sent as is.
            string token = ((string)(inValues[0]));
            System.Guid[] alertIds = ((System.Guid[])(inValues[1]));
            // Value-type slots such as this DateTime are unboxed. The array built by
            // AlertsGetAroundWithSpanAsync holds boxed values taken from typed parameters, so
            // these slots match their types.
            System.DateTime centerTime = ((System.DateTime)(inValues[2]));
            VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeBefore = ((VideoOS.Common.Proxy.Server.WCF.TimeDuration)(inValues[3]));
            // The before and after limits alternate as time, count, time, count across slots 3 to
            // 6. Swapping slots 4 and 5 would fail the casts, because an int cannot be cast to
            // TimeDuration.
            int maxCountBefore = ((int)(inValues[4]));
            VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeAfter = ((VideoOS.Common.Proxy.Server.WCF.TimeDuration)(inValues[5]));
            int maxCountAfter = ((int)(inValues[6]));
            // The Begin call returns the IAsyncResult that InvokeAsync waits on; when it
            // completes, InvokeAsync runs OnEndAlertsGetAroundWithSpan.
            return this.BeginAlertsGetAroundWithSpan(token, alertIds, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, callback, asyncState);
        }

        /// <summary>
        /// Runs after the Begin operation completes. It calls End and wraps the returned array as
        /// the single element of a one-item object array, which InvokeAsync exposes as e.Results.
        /// InvokeAsync catches an exception from End and reports it through e.Error, so the
        /// exception does not escape on the completing thread.
        /// </summary>
        private object[] OnEndAlertsGetAroundWithSpan(System.IAsyncResult result)
        {
            // Even an empty AlertOccurrence array ends up as element 0, so the results array
            // always has exactly one item when End returns normally.
            VideoOS.Common.Proxy.Server.WCF.AlertOccurrence[] retVal = this.EndAlertsGetAroundWithSpan(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// InvokeAsync posts this to the synchronization context captured when
        /// AlertsGetAroundWithSpanAsync was called, so handlers started from a UI thread run on
        /// that thread. state carries Results, Error, Cancelled and UserState, and these are copied
        /// into the args type for this operation.
        /// </summary>
        private void OnAlertsGetAroundWithSpanCompleted(object state)
        {
            // With no subscriber the outcome is dropped, including any error. Callers that need to
            // see failures must subscribe before they call the Async method.
            if ((this.AlertsGetAroundWithSpanCompleted != null))
            {
                // The cast succeeds for calls started through InvokeAsync, because InvokeAsync
                // posts its own InvokeAsyncCompletedEventArgs as the state.
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the one-item array built by OnEndAlertsGetAroundWithSpan; the event
                // args object receives it together with the error and cancellation flags.
                this.AlertsGetAroundWithSpanCompleted(this, new VideoOS.Common.Proxy.Server.WCF.AlertsGetAroundWithSpanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        /// <summary>
        /// This overload passes a null userState, so handlers cannot use UserState to tell apart
        /// two calls of this operation that are in flight at the same time.
        /// </summary>
        public void AlertsGetAroundWithSpanAsync(string token, System.Guid[] alertIds, System.DateTime centerTime, VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeBefore, int maxCountBefore, VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeAfter, int maxCountAfter)
        {
            this.AlertsGetAroundWithSpanAsync(token, alertIds, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, null);
        }

        /// <summary>
        /// Starts the call without blocking and returns at once; the outcome arrives only through
        /// AlertsGetAroundWithSpanCompleted. userState comes back as e.UserState so that a
        /// completion can be matched to its request.
        /// </summary>
        public void AlertsGetAroundWithSpanAsync(string token, System.Guid[] alertIds, System.DateTime centerTime, VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeBefore, int maxCountBefore, VideoOS.Common.Proxy.Server.WCF.TimeDuration maxTimeAfter, int maxCountAfter, object userState)
        {
            // The three delegates are created on the first call and kept in fields, so later calls
            // reuse the same instances instead of allocating new ones.
            if ((this.onBeginAlertsGetAroundWithSpanDelegate == null))
            {
                this.onBeginAlertsGetAroundWithSpanDelegate = new BeginOperationDelegate(this.OnBeginAlertsGetAroundWithSpan);
            }
            if ((this.onEndAlertsGetAroundWithSpanDelegate == null))
            {
                this.onEndAlertsGetAroundWithSpanDelegate = new EndOperationDelegate(this.OnEndAlertsGetAroundWithSpan);
            }
            if ((this.onAlertsGetAroundWithSpanCompletedDelegate == null))
            {
                this.onAlertsGetAroundWithSpanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAlertsGetAroundWithSpanCompleted);
            }
            // The order of this array is the contract with OnBeginAlertsGetAroundWithSpan: token
            // at 0, alertIds at 1, centerTime at 2, then the before duration and count, then the
            // after duration and count.
            base.InvokeAsync(this.onBeginAlertsGetAroundWithSpanDelegate, new object[] {
                        token,
                        alertIds,
                        centerTime,
                        maxTimeBefore,
                        maxCountBefore,
                        maxTimeAfter,
                        maxCountAfter}, this.onEndAlertsGetAroundWithSpanDelegate, this.onAlertsGetAroundWithSpanCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form. The operation returns nothing, so the only sign of success is that the
        /// channel call raises no exception.
        /// </summary>
        public void MatrixMonitorActivateCamera(string token, System.Guid matrixMonitorId, System.Guid deviceId)
        {
            base.Channel.MatrixMonitorActivateCamera(token, matrixMonitorId, deviceId);
        }
        
        /// <summary>
        /// Starts the same call without blocking. callback runs when the call finishes, and
        /// asyncState can be read from the returned IAsyncResult, which the caller must later pass
        /// to EndMatrixMonitorActivateCamera.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMatrixMonitorActivateCamera(string token, System.Guid matrixMonitorId, System.Guid deviceId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginMatrixMonitorActivateCamera(token, matrixMonitorId, deviceId, callback, asyncState);
        }
        
        /// <summary>
        /// Call this once with the result of BeginMatrixMonitorActivateCamera to observe
        /// completion; a server fault surfaces here even though there is no return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMatrixMonitorActivateCamera(System.IAsyncResult result)
        {
            base.Channel.EndMatrixMonitorActivateCamera(result);
        }
        
        /// <summary>
        /// Slot 1 is the matrix monitor id and slot 2 is the device id. Both are Guids, so swapping
        /// them would still cast without error and would send each id to the wrong parameter.
        /// </summary>
        private System.IAsyncResult OnBeginMatrixMonitorActivateCamera(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid matrixMonitorId = ((System.Guid)(inValues[1]));
            System.Guid deviceId = ((System.Guid)(inValues[2]));
            return this.BeginMatrixMonitorActivateCamera(token, matrixMonitorId, deviceId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null instead of an array because the operation has no result. End is still
        /// called so that an error reaches InvokeAsync and then e.Error.
        /// </summary>
        private object[] OnEndMatrixMonitorActivateCamera(System.IAsyncResult result)
        {
            this.EndMatrixMonitorActivateCamera(result);
            return null;
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs because there is no result to carry; only Error,
        /// Cancelled and UserState are passed on.
        /// </summary>
        private void OnMatrixMonitorActivateCameraCompleted(object state)
        {
            // Skipped when nobody has subscribed, so a failed camera activation started through
            // the Async form goes unnoticed in that case.
            if ((this.MatrixMonitorActivateCameraCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.MatrixMonitorActivateCameraCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState on to the overload that does the work.
        /// </summary>
        public void MatrixMonitorActivateCameraAsync(string token, System.Guid matrixMonitorId, System.Guid deviceId)
        {
            this.MatrixMonitorActivateCameraAsync(token, matrixMonitorId, deviceId, null);
        }
        
        public void MatrixMonitorActivateCameraAsync(string token, System.Guid matrixMonitorId, System.Guid deviceId, object userState)
        {
            // Each delegate is created at most once per client instance, on the first Async call,
            // and reused afterwards.
            if ((this.onBeginMatrixMonitorActivateCameraDelegate == null))
            {
                this.onBeginMatrixMonitorActivateCameraDelegate = new BeginOperationDelegate(this.OnBeginMatrixMonitorActivateCamera);
            }
            if ((this.onEndMatrixMonitorActivateCameraDelegate == null))
            {
                this.onEndMatrixMonitorActivateCameraDelegate = new EndOperationDelegate(this.OnEndMatrixMonitorActivateCamera);
            }
            if ((this.onMatrixMonitorActivateCameraCompletedDelegate == null))
            {
                this.onMatrixMonitorActivateCameraCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMatrixMonitorActivateCameraCompleted);
            }
            // The three values must stay in this order, token, matrixMonitorId, deviceId, to match
            // the indexes read in OnBeginMatrixMonitorActivateCamera.
            base.InvokeAsync(this.onBeginMatrixMonitorActivateCameraDelegate, new object[] {
                        token,
                        matrixMonitorId,
                        deviceId}, this.onEndMatrixMonitorActivateCameraDelegate, this.onMatrixMonitorActivateCameraCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: the calling thread waits until the Change array for changesFrom comes
        /// back from the server.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.Change[] QueryChanges(string token, System.DateTime changesFrom)
        {
            return base.Channel.QueryChanges(token, changesFrom);
        }
        
        /// <summary>
        /// The Begin form of QueryChanges; the IAsyncResult it returns is the only handle that
        /// EndQueryChanges accepts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginQueryChanges(string token, System.DateTime changesFrom, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryChanges(token, changesFrom, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Change array, or throws the fault from the server if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.Change[] EndQueryChanges(System.IAsyncResult result)
        {
            return base.Channel.EndQueryChanges(result);
        }
        
        /// <summary>
        /// Only two slots are used: token at 0 and changesFrom at 1. Because DateTime is a value
        /// type, slot 1 is unboxed rather than cast as a reference.
        /// </summary>
        private System.IAsyncResult OnBeginQueryChanges(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.DateTime changesFrom = ((System.DateTime)(inValues[1]));
            return this.BeginQueryChanges(token, changesFrom, callback, asyncState);
        }
        
        /// <summary>
        /// The returned array is boxed whole as element 0 of the results array and is not spread
        /// out. A server reply of three Change items still gives a results array of length 1.
        /// </summary>
        private object[] OnEndQueryChanges(System.IAsyncResult result)
        {
            VideoOS.Common.Proxy.Server.WCF.Change[] retVal = this.EndQueryChanges(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured context; QueryChangesCompletedEventArgs receives the one-item
        /// results array along with the error and cancellation state.
        /// </summary>
        private void OnQueryChangesCompleted(object state)
        {
            if ((this.QueryChangesCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.QueryChangesCompleted(this, new VideoOS.Common.Proxy.Server.WCF.QueryChangesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void QueryChangesAsync(string token, System.DateTime changesFrom)
        {
            this.QueryChangesAsync(token, changesFrom, null);
        }
        
        /// <summary>
        /// Each call starts a separate request, so several can be in flight at once, and each one
        /// raises QueryChangesCompleted once when it finishes.
        /// </summary>
        public void QueryChangesAsync(string token, System.DateTime changesFrom, object userState)
        {
            if ((this.onBeginQueryChangesDelegate == null))
            {
                this.onBeginQueryChangesDelegate = new BeginOperationDelegate(this.OnBeginQueryChanges);
            }
            if ((this.onEndQueryChangesDelegate == null))
            {
                this.onEndQueryChangesDelegate = new EndOperationDelegate(this.OnEndQueryChanges);
            }
            if ((this.onQueryChangesCompletedDelegate == null))
            {
                this.onQueryChangesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnQueryChangesCompleted);
            }
            // token goes first and changesFrom second, matching the indexes read in
            // OnBeginQueryChanges.
            base.InvokeAsync(this.onBeginQueryChangesDelegate, new object[] {
                        token,
                        changesFrom}, this.onEndQueryChangesDelegate, this.onQueryChangesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a single RecorderInfo for recorderId, unlike the array-returning queries in this
        /// client.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.RecorderInfo QueryRecorderInfo(string token, System.Guid recorderId)
        {
            return base.Channel.QueryRecorderInfo(token, recorderId);
        }
        
        /// <summary>
        /// Starts the recorder lookup without blocking; EndQueryRecorderInfo must receive the
        /// IAsyncResult returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginQueryRecorderInfo(string token, System.Guid recorderId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryRecorderInfo(token, recorderId, callback, asyncState);
        }
        
        /// <summary>
        /// Throws the fault from the server for a failed lookup; otherwise it returns the
        /// RecorderInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.RecorderInfo EndQueryRecorderInfo(System.IAsyncResult result)
        {
            return base.Channel.EndQueryRecorderInfo(result);
        }
        
        /// <summary>
        /// Reads the token from slot 0 and the recorder Guid from slot 1, then starts the Begin
        /// call with the callback from InvokeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginQueryRecorderInfo(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid recorderId = ((System.Guid)(inValues[1]));
            return this.BeginQueryRecorderInfo(token, recorderId, callback, asyncState);
        }
        
        /// <summary>
        /// The single RecorderInfo becomes element 0. Even a null result from End gives a one-item
        /// array that holds null, so handlers see a result slot in both cases.
        /// </summary>
        private object[] OnEndQueryRecorderInfo(System.IAsyncResult result)
        {
            VideoOS.Common.Proxy.Server.WCF.RecorderInfo retVal = this.EndQueryRecorderInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds QueryRecorderInfoCompletedEventArgs from the state that InvokeAsync posts;
        /// nothing happens if the event has no handlers.
        /// </summary>
        private void OnQueryRecorderInfoCompleted(object state)
        {
            if ((this.QueryRecorderInfoCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.QueryRecorderInfoCompleted(this, new VideoOS.Common.Proxy.Server.WCF.QueryRecorderInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the userState overload with null.
        /// </summary>
        public void QueryRecorderInfoAsync(string token, System.Guid recorderId)
        {
            this.QueryRecorderInfoAsync(token, recorderId, null);
        }
        
        /// <summary>
        /// Returns as soon as the request is handed to InvokeAsync. The RecorderInfo is available
        /// only in the QueryRecorderInfoCompleted handler.
        /// </summary>
        public void QueryRecorderInfoAsync(string token, System.Guid recorderId, object userState)
        {
            if ((this.onBeginQueryRecorderInfoDelegate == null))
            {
                this.onBeginQueryRecorderInfoDelegate = new BeginOperationDelegate(this.OnBeginQueryRecorderInfo);
            }
            if ((this.onEndQueryRecorderInfoDelegate == null))
            {
                this.onEndQueryRecorderInfoDelegate = new EndOperationDelegate(this.OnEndQueryRecorderInfo);
            }
            if ((this.onQueryRecorderInfoCompletedDelegate == null))
            {
                this.onQueryRecorderInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnQueryRecorderInfoCompleted);
            }
            // Two-element array, token then recorderId, in the order OnBeginQueryRecorderInfo
            // expects.
            base.InvokeAsync(this.onBeginQueryRecorderInfoDelegate, new object[] {
                        token,
                        recorderId}, this.onEndQueryRecorderInfoDelegate, this.onQueryRecorderInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that asks the server for a BookmarkReference for deviceId; live is passed
        /// through unchanged.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.BookmarkReference BookmarkGetNewReference(string token, System.Guid deviceId, bool live)
        {
            return base.Channel.BookmarkGetNewReference(token, deviceId, live);
        }
        
        /// <summary>
        /// Begin form of BookmarkGetNewReference with the same three arguments plus the standard
        /// callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookmarkGetNewReference(string token, System.Guid deviceId, bool live, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBookmarkGetNewReference(token, deviceId, live, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the reference request and returns the BookmarkReference, or throws if the
        /// server call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.BookmarkReference EndBookmarkGetNewReference(System.IAsyncResult result)
        {
            return base.Channel.EndBookmarkGetNewReference(result);
        }
        
        /// <summary>
        /// The bool in slot 2 is unboxed like the Guid in slot 1. The array must hold three
        /// entries, because a shorter one would throw IndexOutOfRangeException here.
        /// </summary>
        private System.IAsyncResult OnBeginBookmarkGetNewReference(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid deviceId = ((System.Guid)(inValues[1]));
            bool live = ((bool)(inValues[2]));
            return this.BeginBookmarkGetNewReference(token, deviceId, live, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the BookmarkReference as the only element of the results array that the completed
        /// event reads.
        /// </summary>
        private object[] OnEndBookmarkGetNewReference(System.IAsyncResult result)
        {
            VideoOS.Common.Proxy.Server.WCF.BookmarkReference retVal = this.EndBookmarkGetNewReference(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises BookmarkGetNewReferenceCompleted with args built from e.Results, e.Error,
        /// e.Cancelled and e.UserState.
        /// </summary>
        private void OnBookmarkGetNewReferenceCompleted(object state)
        {
            if ((this.BookmarkGetNewReferenceCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.BookmarkGetNewReferenceCompleted(this, new VideoOS.Common.Proxy.Server.WCF.BookmarkGetNewReferenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void BookmarkGetNewReferenceAsync(string token, System.Guid deviceId, bool live)
        {
            this.BookmarkGetNewReferenceAsync(token, deviceId, live, null);
        }
        
        /// <summary>
        /// Non-blocking request for a new reference; the delegates are created on the first use
        /// only.
        /// </summary>
        public void BookmarkGetNewReferenceAsync(string token, System.Guid deviceId, bool live, object userState)
        {
            if ((this.onBeginBookmarkGetNewReferenceDelegate == null))
            {
                this.onBeginBookmarkGetNewReferenceDelegate = new BeginOperationDelegate(this.OnBeginBookmarkGetNewReference);
            }
            if ((this.onEndBookmarkGetNewReferenceDelegate == null))
            {
                this.onEndBookmarkGetNewReferenceDelegate = new EndOperationDelegate(this.OnEndBookmarkGetNewReference);
            }
            if ((this.onBookmarkGetNewReferenceCompletedDelegate == null))
            {
                this.onBookmarkGetNewReferenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookmarkGetNewReferenceCompleted);
            }
            // token, deviceId and live, in this order, match slots 0 to 2 of
            // OnBeginBookmarkGetNewReference.
            base.InvokeAsync(this.onBeginBookmarkGetNewReferenceDelegate, new object[] {
                        token,
                        deviceId,
                        live}, this.onEndBookmarkGetNewReferenceDelegate, this.onBookmarkGetNewReferenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends three timestamps and three strings for deviceId and waits for the Bookmark the
        /// server returns. The strings and DateTimes are passed as given, with no checks on the
        /// client side.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.Bookmark BookmarkCreate(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description)
        {
            return base.Channel.BookmarkCreate(token, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description);
        }
        
        /// <summary>
        /// Begin form of BookmarkCreate; the eight operation arguments keep the same order as in
        /// the blocking form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookmarkCreate(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBookmarkCreate(token, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the created Bookmark, or throws the fault from the server.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.Bookmark EndBookmarkCreate(System.IAsyncResult result)
        {
            return base.Channel.EndBookmarkCreate(result);
        }
        
        /// <summary>
        /// Eight slots: token, deviceId, then timeBegin, timeTrigged and timeEnd at 2 to 4, then
        /// reference, header and description at 5 to 7. The three DateTimes share a type, as do the
        /// three strings, so reordering within a group would cast without error and swap their
        /// meaning.
        /// </summary>
        private System.IAsyncResult OnBeginBookmarkCreate(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid deviceId = ((System.Guid)(inValues[1]));
            System.DateTime timeBegin = ((System.DateTime)(inValues[2]));
            System.DateTime timeTrigged = ((System.DateTime)(inValues[3]));
            System.DateTime timeEnd = ((System.DateTime)(inValues[4]));
            string reference = ((string)(inValues[5]));
            string header = ((string)(inValues[6]));
            string description = ((string)(inValues[7]));
            return this.BeginBookmarkCreate(token, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the Bookmark as element 0 so that BookmarkCreateCompletedEventArgs can receive it
        /// through e.Results.
        /// </summary>
        private object[] OnEndBookmarkCreate(System.IAsyncResult result)
        {
            VideoOS.Common.Proxy.Server.WCF.Bookmark retVal = this.EndBookmarkCreate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context; the Bookmark created by the server reaches handlers only
        /// through these event args.
        /// </summary>
        private void OnBookmarkCreateCompleted(object state)
        {
            if ((this.BookmarkCreateCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.BookmarkCreateCompleted(this, new VideoOS.Common.Proxy.Server.WCF.BookmarkCreateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState on to the full overload.
        /// </summary>
        public void BookmarkCreateAsync(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description)
        {
            this.BookmarkCreateAsync(token, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description, null);
        }
        
        /// <summary>
        /// Starts bookmark creation without blocking; the handler of BookmarkCreateCompleted
        /// receives the Bookmark or the error.
        /// </summary>
        public void BookmarkCreateAsync(string token, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description, object userState)
        {
            if ((this.onBeginBookmarkCreateDelegate == null))
            {
                this.onBeginBookmarkCreateDelegate = new BeginOperationDelegate(this.OnBeginBookmarkCreate);
            }
            if ((this.onEndBookmarkCreateDelegate == null))
            {
                this.onEndBookmarkCreateDelegate = new EndOperationDelegate(this.OnEndBookmarkCreate);
            }
            if ((this.onBookmarkCreateCompletedDelegate == null))
            {
                this.onBookmarkCreateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookmarkCreateCompleted);
            }
            // This order must match OnBeginBookmarkCreate slot for slot, especially inside the
            // DateTime and string groups, where the types cannot reveal a swap.
            base.InvokeAsync(this.onBeginBookmarkCreateDelegate, new object[] {
                        token,
                        deviceId,
                        timeBegin,
                        timeTrigged,
                        timeEnd,
                        reference,
                        header,
                        description}, this.onEndBookmarkCreateDelegate, this.onBookmarkCreateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the same fields as BookmarkCreate, plus bookmarkId before deviceId. Both ids are
        /// Guids, so the compiler would not catch the two being passed in the wrong order.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.Bookmark BookmarkUpdate(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description)
        {
            return base.Channel.BookmarkUpdate(token, bookmarkId, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description);
        }
        
        /// <summary>
        /// Begin form of BookmarkUpdate with bookmarkId in second position, as in the blocking
        /// form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookmarkUpdate(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBookmarkUpdate(token, bookmarkId, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the updated Bookmark from the server, or throws its fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.Bookmark EndBookmarkUpdate(System.IAsyncResult result)
        {
            return base.Channel.EndBookmarkUpdate(result);
        }
        
        /// <summary>
        /// Every slot after 0 sits one place later than in OnBeginBookmarkCreate, because
        /// bookmarkId takes slot 1. For example, timeBegin is read from slot 3 here and from slot 2
        /// there, so reusing the create layout would send deviceId as the bookmark id.
        /// </summary>
        private System.IAsyncResult OnBeginBookmarkUpdate(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid bookmarkId = ((System.Guid)(inValues[1]));
            System.Guid deviceId = ((System.Guid)(inValues[2]));
            System.DateTime timeBegin = ((System.DateTime)(inValues[3]));
            System.DateTime timeTrigged = ((System.DateTime)(inValues[4]));
            System.DateTime timeEnd = ((System.DateTime)(inValues[5]));
            string reference = ((string)(inValues[6]));
            string header = ((string)(inValues[7]));
            string description = ((string)(inValues[8]));
            return this.BeginBookmarkUpdate(token, bookmarkId, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description, callback, asyncState);
        }
        
        /// <summary>
        /// The updated Bookmark becomes the single element of the results array.
        /// </summary>
        private object[] OnEndBookmarkUpdate(System.IAsyncResult result)
        {
            VideoOS.Common.Proxy.Server.WCF.Bookmark retVal = this.EndBookmarkUpdate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds BookmarkUpdateCompletedEventArgs only when a handler is attached.
        /// </summary>
        private void OnBookmarkUpdateCompleted(object state)
        {
            if ((this.BookmarkUpdateCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.BookmarkUpdateCompleted(this, new VideoOS.Common.Proxy.Server.WCF.BookmarkUpdateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void BookmarkUpdateAsync(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description)
        {
            this.BookmarkUpdateAsync(token, bookmarkId, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description, null);
        }
        
        /// <summary>
        /// Starts the update without blocking; its three delegates are cached separately from those
        /// for BookmarkCreate.
        /// </summary>
        public void BookmarkUpdateAsync(string token, System.Guid bookmarkId, System.Guid deviceId, System.DateTime timeBegin, System.DateTime timeTrigged, System.DateTime timeEnd, string reference, string header, string description, object userState)
        {
            if ((this.onBeginBookmarkUpdateDelegate == null))
            {
                this.onBeginBookmarkUpdateDelegate = new BeginOperationDelegate(this.OnBeginBookmarkUpdate);
            }
            if ((this.onEndBookmarkUpdateDelegate == null))
            {
                this.onEndBookmarkUpdateDelegate = new EndOperationDelegate(this.OnEndBookmarkUpdate);
            }
            if ((this.onBookmarkUpdateCompletedDelegate == null))
            {
                this.onBookmarkUpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookmarkUpdateCompleted);
            }
            // Nine values, starting with token and bookmarkId, in the order OnBeginBookmarkUpdate
            // reads them.
            base.InvokeAsync(this.onBeginBookmarkUpdateDelegate, new object[] {
                        token,
                        bookmarkId,
                        deviceId,
                        timeBegin,
                        timeTrigged,
                        timeEnd,
                        reference,
                        header,
                        description}, this.onEndBookmarkUpdateDelegate, this.onBookmarkUpdateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns nothing, so an exception from the channel is the only sign that the delete
        /// failed.
        /// </summary>
        public void BookmarkDelete(string token, System.Guid bookmarkId)
        {
            base.Channel.BookmarkDelete(token, bookmarkId);
        }
        
        /// <summary>
        /// Begin form of BookmarkDelete; pass its IAsyncResult to EndBookmarkDelete.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookmarkDelete(string token, System.Guid bookmarkId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBookmarkDelete(token, bookmarkId, callback, asyncState);
        }
        
        /// <summary>
        /// Has no result, but must still be called to finish the operation and surface any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndBookmarkDelete(System.IAsyncResult result)
        {
            base.Channel.EndBookmarkDelete(result);
        }
        
        /// <summary>
        /// Reads the token and bookmarkId from slots 0 and 1.
        /// </summary>
        private System.IAsyncResult OnBeginBookmarkDelete(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid bookmarkId = ((System.Guid)(inValues[1]));
            return this.BeginBookmarkDelete(token, bookmarkId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because a delete has no result; calling End first lets an error reach
        /// e.Error.
        /// </summary>
        private object[] OnEndBookmarkDelete(System.IAsyncResult result)
        {
            this.EndBookmarkDelete(result);
            return null;
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs, so handlers check only Error and Cancelled to learn
        /// whether the delete succeeded.
        /// </summary>
        private void OnBookmarkDeleteCompleted(object state)
        {
            if ((this.BookmarkDeleteCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.BookmarkDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void BookmarkDeleteAsync(string token, System.Guid bookmarkId)
        {
            this.BookmarkDeleteAsync(token, bookmarkId, null);
        }
        
        /// <summary>
        /// Starts the delete without blocking; without a BookmarkDeleteCompleted handler, a failure
        /// is not reported anywhere.
        /// </summary>
        public void BookmarkDeleteAsync(string token, System.Guid bookmarkId, object userState)
        {
            if ((this.onBeginBookmarkDeleteDelegate == null))
            {
                this.onBeginBookmarkDeleteDelegate = new BeginOperationDelegate(this.OnBeginBookmarkDelete);
            }
            if ((this.onEndBookmarkDeleteDelegate == null))
            {
                this.onEndBookmarkDeleteDelegate = new EndOperationDelegate(this.OnEndBookmarkDelete);
            }
            if ((this.onBookmarkDeleteCompletedDelegate == null))
            {
                this.onBookmarkDeleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookmarkDeleteCompleted);
            }
            base.InvokeAsync(this.onBeginBookmarkDeleteDelegate, new object[] {
                        token,
                        bookmarkId}, this.onEndBookmarkDeleteDelegate, this.onBookmarkDeleteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of a single Bookmark by its id.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.Bookmark BookmarkGet(string token, System.Guid bookmarkId)
        {
            return base.Channel.BookmarkGet(token, bookmarkId);
        }
        
        /// <summary>
        /// Begin form of BookmarkGet.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookmarkGet(string token, System.Guid bookmarkId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBookmarkGet(token, bookmarkId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Bookmark for the id passed to Begin, or throws the fault from the server.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.Bookmark EndBookmarkGet(System.IAsyncResult result)
        {
            return base.Channel.EndBookmarkGet(result);
        }
        
        /// <summary>
        /// Same two-slot layout as OnBeginBookmarkDelete: token, then bookmarkId.
        /// </summary>
        private System.IAsyncResult OnBeginBookmarkGet(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid bookmarkId = ((System.Guid)(inValues[1]));
            return this.BeginBookmarkGet(token, bookmarkId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the Bookmark as element 0 for BookmarkGetCompletedEventArgs.
        /// </summary>
        private object[] OnEndBookmarkGet(System.IAsyncResult result)
        {
            VideoOS.Common.Proxy.Server.WCF.Bookmark retVal = this.EndBookmarkGet(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured context with the results array from OnEndBookmarkGet.
        /// </summary>
        private void OnBookmarkGetCompleted(object state)
        {
            if ((this.BookmarkGetCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.BookmarkGetCompleted(this, new VideoOS.Common.Proxy.Server.WCF.BookmarkGetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void BookmarkGetAsync(string token, System.Guid bookmarkId)
        {
            this.BookmarkGetAsync(token, bookmarkId, null);
        }
        
        /// <summary>
        /// Starts the lookup without blocking; the result arrives in BookmarkGetCompleted.
        /// </summary>
        public void BookmarkGetAsync(string token, System.Guid bookmarkId, object userState)
        {
            if ((this.onBeginBookmarkGetDelegate == null))
            {
                this.onBeginBookmarkGetDelegate = new BeginOperationDelegate(this.OnBeginBookmarkGet);
            }
            if ((this.onEndBookmarkGetDelegate == null))
            {
                this.onEndBookmarkGetDelegate = new EndOperationDelegate(this.OnEndBookmarkGet);
            }
            if ((this.onBookmarkGetCompletedDelegate == null))
            {
                this.onBookmarkGetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookmarkGetCompleted);
            }
            base.InvokeAsync(this.onBeginBookmarkGetDelegate, new object[] {
                        token,
                        bookmarkId}, this.onEndBookmarkGetDelegate, this.onBookmarkGetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Searches around time, bounded by timeLimit and countLimit, over deviceTypes. The
        /// opt-prefixed arrays and string are forwarded as given, null included, because the client
        /// does not inspect them.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.Bookmark[] BookmarkSearchTime(string token, System.DateTime time, VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit, int countLimit, VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr)
        {
            return base.Channel.BookmarkSearchTime(token, time, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr);
        }
        
        /// <summary>
        /// Begin form of BookmarkSearchTime; the callback and state follow the eight search
        /// arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookmarkSearchTime(string token, System.DateTime time, VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit, int countLimit, VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBookmarkSearchTime(token, time, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Bookmark array found by the search, or throws the fault from the server.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.Bookmark[] EndBookmarkSearchTime(System.IAsyncResult result)
        {
            return base.Channel.EndBookmarkSearchTime(result);
        }
        
        /// <summary>
        /// Slots 4 to 7 hold reference types, so a null in any of them casts without error and
        /// reaches the server as null. The value slots, time at 1 and countLimit at 3, are unboxed
        /// and match their types because the Async method fills them from typed parameters.
        /// </summary>
        private System.IAsyncResult OnBeginBookmarkSearchTime(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.DateTime time = ((System.DateTime)(inValues[1]));
            VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit = ((VideoOS.Common.Proxy.Server.WCF.TimeDuration)(inValues[2]));
            int countLimit = ((int)(inValues[3]));
            VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes = ((VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[])(inValues[4]));
            System.Guid[] optDeviceIds = ((System.Guid[])(inValues[5]));
            string[] optUsers = ((string[])(inValues[6]));
            string optSearchStr = ((string)(inValues[7]));
            return this.BeginBookmarkSearchTime(token, time, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr, callback, asyncState);
        }
        
        /// <summary>
        /// The whole Bookmark array, however long, is stored as the single element of the results
        /// array.
        /// </summary>
        private object[] OnEndBookmarkSearchTime(System.IAsyncResult result)
        {
            VideoOS.Common.Proxy.Server.WCF.Bookmark[] retVal = this.EndBookmarkSearchTime(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// BookmarkSearchTimeCompletedEventArgs receives the one-item results array together with
        /// the error, cancellation and user state.
        /// </summary>
        private void OnBookmarkSearchTimeCompleted(object state)
        {
            if ((this.BookmarkSearchTimeCompleted != null))
            {
                System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<VideoOS.Common.Proxy.Server.WCF.IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.BookmarkSearchTimeCompleted(this, new VideoOS.Common.Proxy.Server.WCF.BookmarkSearchTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void BookmarkSearchTimeAsync(string token, System.DateTime time, VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit, int countLimit, VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr)
        {
            this.BookmarkSearchTimeAsync(token, time, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr, null);
        }
        
        /// <summary>
        /// Starts the search without blocking; the matching Bookmark array reaches callers only
        /// through BookmarkSearchTimeCompleted.
        /// </summary>
        public void BookmarkSearchTimeAsync(string token, System.DateTime time, VideoOS.Common.Proxy.Server.WCF.TimeDuration timeLimit, int countLimit, VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object userState)
        {
            if ((this.onBeginBookmarkSearchTimeDelegate == null))
            {
                this.onBeginBookmarkSearchTimeDelegate = new BeginOperationDelegate(this.OnBeginBookmarkSearchTime);
            }
            if ((this.onEndBookmarkSearchTimeDelegate == null))
            {
                this.onEndBookmarkSearchTimeDelegate = new EndOperationDelegate(this.OnEndBookmarkSearchTime);
            }
            if ((this.onBookmarkSearchTimeCompletedDelegate == null))
            {
                this.onBookmarkSearchTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookmarkSearchTimeCompleted);
            }
            // The order token, time, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers,
            // optSearchStr must match the slot indexes read in OnBeginBookmarkSearchTime.
            base.InvokeAsync(this.onBeginBookmarkSearchTimeDelegate, new object[] {
                        token,
                        time,
                        timeLimit,
                        countLimit,
                        deviceTypes,
                        optDeviceIds,
                        optUsers,
                        optSearchStr}, this.onEndBookmarkSearchTimeDelegate, this.onBookmarkSearchTimeCompletedDelegate, userState);
        }
    }
}
