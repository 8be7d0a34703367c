/*
 * Sends a set of server operations, such as version and license queries, login and logout,
 * authorization and configuration lookups, to a WCF service through the ClientBase channel. Each
 * operation comes in three forms. The synchronous and Begin/End forms pass straight to
 * base.Channel. The event-based XxxAsync form lazily caches three delegates, packs its arguments
 * into an object array and hands everything to ClientBase.InvokeAsync. InvokeAsync calls the
 * OnBegin adapter to unpack and start the request, calls the OnEnd adapter to wrap the reply in an
 * object array, then posts OnXxxCompleted, which raises the typed Completed event only when a
 * handler is attached.
 */
namespace VideoOS.Common.Proxy.Server.WCF {
    
    
    public partial class ServerCommandServiceClient : System.ServiceModel.ClientBase<IServerCommandService>, IServerCommandService {
        
        /// <summary>
        /// Event-based start of the parameterless server version call. It passes null as the input
        /// array because the begin adapter has nothing to unpack. The userState object comes back
        /// unchanged in the completed event args, so a caller with several calls in flight can tell
        /// which one finished.
        /// </summary>
        public void GetServerVersionAsync(object userState) {
            // Each of the three delegates is created on the first call only and kept in a field,
            // so later calls reuse the same delegate instances instead of allocating new ones.
            if ((this.onBeginGetServerVersionDelegate == null)) {
                this.onBeginGetServerVersionDelegate = new BeginOperationDelegate(this.OnBeginGetServerVersion);
            }
            if ((this.onEndGetServerVersionDelegate == null)) {
                this.onEndGetServerVersionDelegate = new EndOperationDelegate(this.OnEndGetServerVersion);
            }
            if ((this.onGetServerVersionCompletedDelegate == null)) {
                // InvokeAsync posts this callback through the synchronization context captured
                // when the call started. In a UI application the completed event is therefore
                // raised on the UI thread, not on the thread that finished the network request.
                this.onGetServerVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerVersionCompleted);
            }
            // Returns at once without waiting for the service. Exceptions thrown while starting or
            // ending the request are caught by InvokeAsync and reported as the Error of the
            // completed args, not thrown to this caller.
            base.InvokeAsync(this.onBeginGetServerVersionDelegate, null, this.onEndGetServerVersionDelegate, this.onGetServerVersionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: the calling thread waits until the service replies, and any communication
        /// error or service fault is thrown from here as an exception.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.ProductInfo GetProductInfo() {
            return base.Channel.GetProductInfo();
        }
        
        /// <summary>
        /// The Advanced browsable state only hides this method from default IntelliSense lists; it
        /// stays public. Pass its IAsyncResult to EndGetProductInfo to get the ProductInfo or the
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProductInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProductInfo(callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginGetProductInfo has finished when it has not yet
        /// done so. It rethrows any failure of the request, so every Begin call needs a matching
        /// End call to observe the outcome.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.ProductInfo EndGetProductInfo(System.IAsyncResult result) {
            return base.Channel.EndGetProductInfo(result);
        }
        
        /// <summary>
        /// Matches the BeginOperationDelegate signature InvokeAsync expects. inValues is ignored
        /// because GetProductInfoAsync passes null. callback and asyncState are supplied by
        /// InvokeAsync for its own tracking, so they are not the caller's userState.
        /// </summary>
        private System.IAsyncResult OnBeginGetProductInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetProductInfo(callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate must return object[], so the single ProductInfo reply is wrapped in
        /// a one-element array that reaches the completed args as e.Results.
        /// </summary>
        private object[] OnEndGetProductInfo(System.IAsyncResult result) {
            VideoOS.Common.Proxy.Server.WCF.ProductInfo retVal = this.EndGetProductInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured at the start of the call. The state object is the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync posts, which is why the direct cast below
        /// is used.
        /// </summary>
        private void OnGetProductInfoCompleted(object state) {
            // With no subscriber the outcome, errors included, is dropped without notice. A caller
            // must attach a GetProductInfoCompleted handler before the call completes to see
            // either the result or the failure.
            if ((this.GetProductInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // All four parts are passed through as received. When the end step threw, e.Error
                // carries that exception and there is no usable result array.
                this.GetProductInfoCompleted(this, new GetProductInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that sends a null user state, so the completed args report null for
        /// UserState.
        /// </summary>
        public void GetProductInfoAsync() {
            this.GetProductInfoAsync(null);
        }
        
        public void GetProductInfoAsync(object userState) {
            if ((this.onBeginGetProductInfoDelegate == null)) {
                this.onBeginGetProductInfoDelegate = new BeginOperationDelegate(this.OnBeginGetProductInfo);
            }
            if ((this.onEndGetProductInfoDelegate == null)) {
                this.onEndGetProductInfoDelegate = new EndOperationDelegate(this.OnEndGetProductInfo);
            }
            if ((this.onGetProductInfoCompletedDelegate == null)) {
                this.onGetProductInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProductInfoCompleted);
            }
            // Null input array again, because the product info operation takes no arguments; the
            // delegates cached above are reused on every later call.
            base.InvokeAsync(this.onBeginGetProductInfoDelegate, null, this.onEndGetProductInfoDelegate, this.onGetProductInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous license query forwarded unchanged to the channel; a fault from the service
        /// is thrown here rather than returned.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.SystemLicenseInfo GetSystemLicenseInfo() {
            return base.Channel.GetSystemLicenseInfo();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemLicenseInfo(System.AsyncCallback callback, object asyncState) {
            // The caller owns the returned IAsyncResult and must end it with
            // EndGetSystemLicenseInfo to receive the SystemLicenseInfo or the exception.
            return base.Channel.BeginGetSystemLicenseInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.SystemLicenseInfo EndGetSystemLicenseInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSystemLicenseInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetSystemLicenseInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Ignores inValues because the license query has no parameters; only InvokeAsync's
            // callback and state are forwarded.
            return this.BeginGetSystemLicenseInfo(callback, asyncState);
        }
        
        /// <summary>
        /// Calling EndGetSystemLicenseInfo here is what finishes the request. A fault from the
        /// service is raised inside InvokeAsync's end step, which catches it and reports it as the
        /// completed event's Error.
        /// </summary>
        private object[] OnEndGetSystemLicenseInfo(System.IAsyncResult result) {
            VideoOS.Common.Proxy.Server.WCF.SystemLicenseInfo retVal = this.EndGetSystemLicenseInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemLicenseInfoCompleted(object state) {
            // Without a GetSystemLicenseInfoCompleted handler the license result is discarded.
            if ((this.GetSystemLicenseInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Wraps the generic completion data in GetSystemLicenseInfoCompletedEventArgs, the
                // type this event is raised with.
                this.GetSystemLicenseInfoCompleted(this, new GetSystemLicenseInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemLicenseInfoAsync() {
            this.GetSystemLicenseInfoAsync(null);
        }
        
        /// <summary>
        /// Same lazy-delegate pattern as the other parameterless calls; the userState passed here
        /// is the value the completed handler sees.
        /// </summary>
        public void GetSystemLicenseInfoAsync(object userState) {
            if ((this.onBeginGetSystemLicenseInfoDelegate == null)) {
                this.onBeginGetSystemLicenseInfoDelegate = new BeginOperationDelegate(this.OnBeginGetSystemLicenseInfo);
            }
            if ((this.onEndGetSystemLicenseInfoDelegate == null)) {
                this.onEndGetSystemLicenseInfoDelegate = new EndOperationDelegate(this.OnEndGetSystemLicenseInfo);
            }
            if ((this.onGetSystemLicenseInfoCompletedDelegate == null)) {
                this.onGetSystemLicenseInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemLicenseInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetSystemLicenseInfoDelegate, null, this.onEndGetSystemLicenseInfoDelegate, this.onGetSystemLicenseInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the service's SmartClientVersion reply without sending any version of its own;
        /// CheckSmartClientVersion is the variant that sends one.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.SmartClientVersion GetSmartClientVersion() {
            return base.Channel.GetSmartClientVersion();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSmartClientVersion(System.AsyncCallback callback, object asyncState) {
            // Must be paired with EndGetSmartClientVersion on the same IAsyncResult to get the
            // reply.
            return base.Channel.BeginGetSmartClientVersion(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.SmartClientVersion EndGetSmartClientVersion(System.IAsyncResult result) {
            return base.Channel.EndGetSmartClientVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetSmartClientVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetSmartClientVersion(callback, asyncState);
        }
        
        /// <summary>
        /// The SmartClientVersion reply becomes element 0 of a one-element results array.
        /// </summary>
        private object[] OnEndGetSmartClientVersion(System.IAsyncResult result) {
            VideoOS.Common.Proxy.Server.WCF.SmartClientVersion retVal = this.EndGetSmartClientVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSmartClientVersionCompleted(object state) {
            // Without a subscriber the outcome, including errors, is lost.
            if ((this.GetSmartClientVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSmartClientVersionCompleted(this, new GetSmartClientVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSmartClientVersionAsync() {
            this.GetSmartClientVersionAsync(null);
        }
        
        /// <summary>
        /// Passes null inValues because OnBeginGetSmartClientVersion reads nothing from the array.
        /// </summary>
        public void GetSmartClientVersionAsync(object userState) {
            if ((this.onBeginGetSmartClientVersionDelegate == null)) {
                this.onBeginGetSmartClientVersionDelegate = new BeginOperationDelegate(this.OnBeginGetSmartClientVersion);
            }
            if ((this.onEndGetSmartClientVersionDelegate == null)) {
                this.onEndGetSmartClientVersionDelegate = new EndOperationDelegate(this.OnEndGetSmartClientVersion);
            }
            if ((this.onGetSmartClientVersionCompletedDelegate == null)) {
                this.onGetSmartClientVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSmartClientVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetSmartClientVersionDelegate, null, this.onEndGetSmartClientVersionDelegate, this.onGetSmartClientVersionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the client's version as two ints and a revision string and returns the service's
        /// SmartClientVersion answer. No check is done here, so a null or empty revision is sent to
        /// the service as given.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.SmartClientVersion CheckSmartClientVersion(int major, int minor, string revision) {
            return base.Channel.CheckSmartClientVersion(major, minor, revision);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckSmartClientVersion(int major, int minor, string revision, System.AsyncCallback callback, object asyncState) {
            // All three version values are forwarded unchanged together with the callback and
            // state; end with EndCheckSmartClientVersion.
            return base.Channel.BeginCheckSmartClientVersion(major, minor, revision, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.SmartClientVersion EndCheckSmartClientVersion(System.IAsyncResult result) {
            return base.Channel.EndCheckSmartClientVersion(result);
        }
        
        /// <summary>
        /// Reads the array built by CheckSmartClientVersionAsync by position: index 0 is major, 1
        /// is minor and 2 is revision. For a call with 5, 2 and "abc" the array is {5, 2, "abc"}.
        /// The two casts unbox 5 and 2, and the string cast yields "abc".
        /// </summary>
        private System.IAsyncResult OnBeginCheckSmartClientVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int major = ((int)(inValues[0]));
            int minor = ((int)(inValues[1]));
            // A null revision passes this cast and goes to the service as null; a non-string at
            // index 2 would throw InvalidCastException.
            string revision = ((string)(inValues[2]));
            return this.BeginCheckSmartClientVersion(major, minor, revision, callback, asyncState);
        }
        
        /// <summary>
        /// The end step takes no input values; the reply comes only from the IAsyncResult the begin
        /// step returned.
        /// </summary>
        private object[] OnEndCheckSmartClientVersion(System.IAsyncResult result) {
            VideoOS.Common.Proxy.Server.WCF.SmartClientVersion retVal = this.EndCheckSmartClientVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckSmartClientVersionCompleted(object state) {
            if ((this.CheckSmartClientVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The args type for CheckSmartClientVersionCompleted receives the one-element
                // results array built by OnEndCheckSmartClientVersion.
                this.CheckSmartClientVersionCompleted(this, new CheckSmartClientVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckSmartClientVersionAsync(int major, int minor, string revision) {
            this.CheckSmartClientVersionAsync(major, minor, revision, null);
        }
        
        /// <summary>
        /// The userState overload is the one that does the work; the three-argument overload above
        /// calls it with null.
        /// </summary>
        public void CheckSmartClientVersionAsync(int major, int minor, string revision, object userState) {
            if ((this.onBeginCheckSmartClientVersionDelegate == null)) {
                this.onBeginCheckSmartClientVersionDelegate = new BeginOperationDelegate(this.OnBeginCheckSmartClientVersion);
            }
            if ((this.onEndCheckSmartClientVersionDelegate == null)) {
                this.onEndCheckSmartClientVersionDelegate = new EndOperationDelegate(this.OnEndCheckSmartClientVersion);
            }
            if ((this.onCheckSmartClientVersionCompletedDelegate == null)) {
                this.onCheckSmartClientVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckSmartClientVersionCompleted);
            }
            // The array order here must match the indexes read in OnBeginCheckSmartClientVersion.
            // Swapping major and minor would swap them at the service without any error. Putting
            // revision first would make the int unboxing throw, and InvokeAsync would report that
            // as the call's Error.
            base.InvokeAsync(this.onBeginCheckSmartClientVersionDelegate, new object[] {
                        major,
                        minor,
                        revision}, this.onEndCheckSmartClientVersionDelegate, this.onCheckSmartClientVersionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the service's bool answer. An endpoint that cannot be reached produces a
        /// communication exception instead of false, so callers that treat the call as a probe must
        /// catch it.
        /// </summary>
        public bool IsOnline() {
            return base.Channel.IsOnline();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsOnline(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsOnline(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsOnline(System.IAsyncResult result) {
            return base.Channel.EndIsOnline(result);
        }
        
        private System.IAsyncResult OnBeginIsOnline(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginIsOnline(callback, asyncState);
        }
        
        /// <summary>
        /// The bool reply is boxed into the one-element results array, so a consumer reading the
        /// array must unbox it as bool.
        /// </summary>
        private object[] OnEndIsOnline(System.IAsyncResult result) {
            bool retVal = this.EndIsOnline(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsOnlineCompleted(object state) {
            // A failed online check with no IsOnlineCompleted subscriber leaves no trace.
            if ((this.IsOnlineCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.IsOnlineCompleted(this, new IsOnlineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsOnlineAsync() {
            this.IsOnlineAsync(null);
        }
        
        /// <summary>
        /// No parameters, so the input array is null, as in the other parameterless operations.
        /// </summary>
        public void IsOnlineAsync(object userState) {
            if ((this.onBeginIsOnlineDelegate == null)) {
                this.onBeginIsOnlineDelegate = new BeginOperationDelegate(this.OnBeginIsOnline);
            }
            if ((this.onEndIsOnlineDelegate == null)) {
                this.onEndIsOnlineDelegate = new EndOperationDelegate(this.OnEndIsOnline);
            }
            if ((this.onIsOnlineCompletedDelegate == null)) {
                this.onIsOnlineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsOnlineCompleted);
            }
            base.InvokeAsync(this.onBeginIsOnlineDelegate, null, this.onEndIsOnlineDelegate, this.onIsOnlineCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the instance Guid and the current token string and returns the service's
        /// LoginInfo. Neither value is checked here, so an empty Guid or a null token goes to the
        /// service as given.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.LoginInfo Login(System.Guid instanceId, string currentToken) {
            return base.Channel.Login(instanceId, currentToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogin(System.Guid instanceId, string currentToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(instanceId, currentToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.LoginInfo EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        /// <summary>
        /// The Guid was boxed when LoginAsync put it at index 0 and is unboxed here; index 1 holds
        /// the token string. Both positions must stay in step with LoginAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid instanceId = ((System.Guid)(inValues[0]));
            string currentToken = ((string)(inValues[1]));
            return this.BeginLogin(instanceId, currentToken, callback, asyncState);
        }
        
        /// <summary>
        /// EndLogin finishes the request, and a rejected login surfaces here as an exception that
        /// InvokeAsync turns into the completed event's Error.
        /// </summary>
        private object[] OnEndLogin(System.IAsyncResult result) {
            VideoOS.Common.Proxy.Server.WCF.LoginInfo retVal = this.EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Handlers of LoginCompleted receive the one-element array holding the LoginInfo
                // together with the error, cancellation flag and user state.
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginAsync(System.Guid instanceId, string currentToken) {
            this.LoginAsync(instanceId, currentToken, null);
        }
        
        public void LoginAsync(System.Guid instanceId, string currentToken, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            // Packs instanceId first and currentToken second, the order OnBeginLogin reads them
            // in.
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        instanceId,
                        currentToken}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Void operation, but it still blocks until the service replies and throws on failure.
        /// </summary>
        public void Logout(System.Guid instanceId, string currentToken) {
            base.Channel.Logout(instanceId, currentToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogout(System.Guid instanceId, string currentToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(instanceId, currentToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogout(System.IAsyncResult result) {
            base.Channel.EndLogout(result);
        }
        
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid instanceId = ((System.Guid)(inValues[0]));
            string currentToken = ((string)(inValues[1]));
            // Same positions as in login: Guid at index 0, token string at index 1, both packed by
            // LogoutAsync.
            return this.BeginLogout(instanceId, currentToken, callback, asyncState);
        }
        
        private object[] OnEndLogout(System.IAsyncResult result) {
            // Logout has no return value, yet EndLogout must still be called to complete the
            // request and raise any fault. The adapter then returns null because there is nothing
            // to place in a results array.
            this.EndLogout(result);
            return null;
        }
        
        private void OnLogoutCompleted(object state) {
            if ((this.LogoutCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Uses plain AsyncCompletedEventArgs, since there is no result to carry; handlers
                // see only the error, cancellation flag and user state.
                this.LogoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogoutAsync(System.Guid instanceId, string currentToken) {
            this.LogoutAsync(instanceId, currentToken, null);
        }
        
        public void LogoutAsync(System.Guid instanceId, string currentToken, object userState) {
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            // Packs the same two values as LoginAsync in the same order; the cached delegates are
            // separate logout fields.
            base.InvokeAsync(this.onBeginLogoutDelegate, new object[] {
                        instanceId,
                        currentToken}, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a user-domain name string and an AuthorizationActionType and returns the service's
        /// string reply unchanged.
        /// </summary>
        public string Authorize(string userDomainName, VideoOS.Common.Proxy.Server.WCF.AuthorizationActionType type) {
            return base.Channel.Authorize(userDomainName, type);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthorize(string userDomainName, VideoOS.Common.Proxy.Server.WCF.AuthorizationActionType type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthorize(userDomainName, type, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndAuthorize(System.IAsyncResult result) {
            return base.Channel.EndAuthorize(result);
        }
        
        private System.IAsyncResult OnBeginAuthorize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the user-domain name and index 1 the action type, which AuthorizeAsync
            // boxed and this cast unboxes; the order must match AuthorizeAsync.
            string userDomainName = ((string)(inValues[0]));
            VideoOS.Common.Proxy.Server.WCF.AuthorizationActionType type = ((VideoOS.Common.Proxy.Server.WCF.AuthorizationActionType)(inValues[1]));
            return this.BeginAuthorize(userDomainName, type, callback, asyncState);
        }
        
        private object[] OnEndAuthorize(System.IAsyncResult result) {
            // The string reply, which may be null if the service returns none, is stored as the
            // only result element.
            string retVal = this.EndAuthorize(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthorizeCompleted(object state) {
            if ((this.AuthorizeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Raises AuthorizeCompleted with the typed args; without a subscriber the reply
                // and any error are dropped.
                this.AuthorizeCompleted(this, new AuthorizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthorizeAsync(string userDomainName, VideoOS.Common.Proxy.Server.WCF.AuthorizationActionType type) {
            this.AuthorizeAsync(userDomainName, type, null);
        }
        
        public void AuthorizeAsync(string userDomainName, VideoOS.Common.Proxy.Server.WCF.AuthorizationActionType type, object userState) {
            if ((this.onBeginAuthorizeDelegate == null)) {
                this.onBeginAuthorizeDelegate = new BeginOperationDelegate(this.OnBeginAuthorize);
            }
            if ((this.onEndAuthorizeDelegate == null)) {
                this.onEndAuthorizeDelegate = new EndOperationDelegate(this.OnEndAuthorize);
            }
            if ((this.onAuthorizeCompletedDelegate == null)) {
                this.onAuthorizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthorizeCompleted);
            }
            // The enum value is boxed into the object array, and OnBeginAuthorize unboxes it at
            // index 1.
            base.InvokeAsync(this.onBeginAuthorizeDelegate, new object[] {
                        userDomainName,
                        type}, this.onEndAuthorizeDelegate, this.onAuthorizeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the token to the service and returns its UserInfo; the token is not inspected
        /// here.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.UserInfo GetUserInfo(string token) {
            return base.Channel.GetUserInfo(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserInfo(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserInfo(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.UserInfo EndGetUserInfo(System.IAsyncResult result) {
            return base.Channel.EndGetUserInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetUserInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The only input value is the token, at index 0 of the array built by
            // GetUserInfoAsync.
            string token = ((string)(inValues[0]));
            return this.BeginGetUserInfo(token, callback, asyncState);
        }
        
        private object[] OnEndGetUserInfo(System.IAsyncResult result) {
            // The UserInfo reply is wrapped in a one-element array for the completed args.
            VideoOS.Common.Proxy.Server.WCF.UserInfo retVal = this.EndGetUserInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserInfoCompleted(object state) {
            if ((this.GetUserInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserInfoCompleted(this, new GetUserInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserInfoAsync(string token) {
            this.GetUserInfoAsync(token, null);
        }
        
        public void GetUserInfoAsync(string token, object userState) {
            if ((this.onBeginGetUserInfoDelegate == null)) {
                this.onBeginGetUserInfoDelegate = new BeginOperationDelegate(this.OnBeginGetUserInfo);
            }
            if ((this.onEndGetUserInfoDelegate == null)) {
                this.onEndGetUserInfoDelegate = new EndOperationDelegate(this.OnEndGetUserInfo);
            }
            if ((this.onGetUserInfoCompletedDelegate == null)) {
                this.onGetUserInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserInfoCompleted);
            }
            // A single argument still goes in an array because BeginOperationDelegate always takes
            // object[].
            base.InvokeAsync(this.onBeginGetUserInfoDelegate, new object[] {
                        token}, this.onEndGetUserInfoDelegate, this.onGetUserInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches the ConfigurationInfo the service returns for the given token; any fault is
        /// thrown to the caller.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.ConfigurationInfo GetConfiguration(string token) {
            return base.Channel.GetConfiguration(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConfiguration(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConfiguration(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.ConfigurationInfo EndGetConfiguration(System.IAsyncResult result) {
            return base.Channel.EndGetConfiguration(result);
        }
        
        private System.IAsyncResult OnBeginGetConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reads the token from index 0, matching the one-element array built by
            // GetConfigurationAsync.
            string token = ((string)(inValues[0]));
            return this.BeginGetConfiguration(token, callback, asyncState);
        }
        
        private object[] OnEndGetConfiguration(System.IAsyncResult result) {
            // EndGetConfiguration completes the request, and a fault here becomes the Error of
            // GetConfigurationCompleted.
            VideoOS.Common.Proxy.Server.WCF.ConfigurationInfo retVal = this.EndGetConfiguration(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConfigurationCompleted(object state) {
            if ((this.GetConfigurationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetConfigurationCompleted(this, new GetConfigurationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConfigurationAsync(string token) {
            this.GetConfigurationAsync(token, null);
        }
        
        public void GetConfigurationAsync(string token, object userState) {
            if ((this.onBeginGetConfigurationDelegate == null)) {
                this.onBeginGetConfigurationDelegate = new BeginOperationDelegate(this.OnBeginGetConfiguration);
            }
            if ((this.onEndGetConfigurationDelegate == null)) {
                this.onEndGetConfigurationDelegate = new EndOperationDelegate(this.OnEndGetConfiguration);
            }
            if ((this.onGetConfigurationCompletedDelegate == null)) {
                this.onGetConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConfigurationCompleted);
            }
            // One-element array holding the token; the cached configuration delegates are reused
            // on later calls.
            base.InvokeAsync(this.onBeginGetConfigurationDelegate, new object[] {
                        token}, this.onEndGetConfigurationDelegate, this.onGetConfigurationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the token and an array of recorder Guids and returns the service's RecorderInfo
        /// array; what a null or empty id array yields is decided by the service.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.RecorderInfo[] GetConfigurationRecorders(string token, System.Guid[] recorderIds) {
            return base.Channel.GetConfigurationRecorders(token, recorderIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConfigurationRecorders(string token, System.Guid[] recorderIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConfigurationRecorders(token, recorderIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.RecorderInfo[] EndGetConfigurationRecorders(System.IAsyncResult result) {
            return base.Channel.EndGetConfigurationRecorders(result);
        }
        
        private System.IAsyncResult OnBeginGetConfigurationRecorders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 1 holds the Guid array itself, so this cast is a reference conversion, not
            // unboxing, and a null array passes through as null.
            string token = ((string)(inValues[0]));
            System.Guid[] recorderIds = ((System.Guid[])(inValues[1]));
            return this.BeginGetConfigurationRecorders(token, recorderIds, callback, asyncState);
        }
        
        private object[] OnEndGetConfigurationRecorders(System.IAsyncResult result) {
            // The RecorderInfo array becomes the single element of the results array, so the
            // results are nested: element 0 is the whole RecorderInfo[].
            VideoOS.Common.Proxy.Server.WCF.RecorderInfo[] retVal = this.EndGetConfigurationRecorders(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConfigurationRecordersCompleted(object state) {
            if ((this.GetConfigurationRecordersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Without a subscriber the recorder list and any error are discarded.
                this.GetConfigurationRecordersCompleted(this, new GetConfigurationRecordersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConfigurationRecordersAsync(string token, System.Guid[] recorderIds) {
            this.GetConfigurationRecordersAsync(token, recorderIds, null);
        }
        
        public void GetConfigurationRecordersAsync(string token, System.Guid[] recorderIds, object userState) {
            if ((this.onBeginGetConfigurationRecordersDelegate == null)) {
                this.onBeginGetConfigurationRecordersDelegate = new BeginOperationDelegate(this.OnBeginGetConfigurationRecorders);
            }
            if ((this.onEndGetConfigurationRecordersDelegate == null)) {
                this.onEndGetConfigurationRecordersDelegate = new EndOperationDelegate(this.OnEndGetConfigurationRecorders);
            }
            if ((this.onGetConfigurationRecordersCompletedDelegate == null)) {
                this.onGetConfigurationRecordersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConfigurationRecordersCompleted);
            }
            // Token at index 0 and the recorder id array at index 1, the order
            // OnBeginGetConfigurationRecorders reads.
            base.InvokeAsync(this.onBeginGetConfigurationRecordersDelegate, new object[] {
                        token,
                        recorderIds}, this.onEndGetConfigurationRecordersDelegate, this.onGetConfigurationRecordersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as the recorder lookup, keyed by hardware Guids and returning HardwareInfo
        /// entries from the service.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.HardwareInfo[] GetConfigurationHardware(string token, System.Guid[] hardwareIds) {
            return base.Channel.GetConfigurationHardware(token, hardwareIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConfigurationHardware(string token, System.Guid[] hardwareIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConfigurationHardware(token, hardwareIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.HardwareInfo[] EndGetConfigurationHardware(System.IAsyncResult result) {
            return base.Channel.EndGetConfigurationHardware(result);
        }
        
        private System.IAsyncResult OnBeginGetConfigurationHardware(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Token first, then the Guid array as a reference cast; the positions must match
            // GetConfigurationHardwareAsync.
            string token = ((string)(inValues[0]));
            System.Guid[] hardwareIds = ((System.Guid[])(inValues[1]));
            return this.BeginGetConfigurationHardware(token, hardwareIds, callback, asyncState);
        }
        
        private object[] OnEndGetConfigurationHardware(System.IAsyncResult result) {
            // The HardwareInfo array is stored whole as element 0 of the results array.
            VideoOS.Common.Proxy.Server.WCF.HardwareInfo[] retVal = this.EndGetConfigurationHardware(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConfigurationHardwareCompleted(object state) {
            if ((this.GetConfigurationHardwareCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetConfigurationHardwareCompleted(this, new GetConfigurationHardwareCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConfigurationHardwareAsync(string token, System.Guid[] hardwareIds) {
            this.GetConfigurationHardwareAsync(token, hardwareIds, null);
        }
        
        public void GetConfigurationHardwareAsync(string token, System.Guid[] hardwareIds, object userState) {
            if ((this.onBeginGetConfigurationHardwareDelegate == null)) {
                this.onBeginGetConfigurationHardwareDelegate = new BeginOperationDelegate(this.OnBeginGetConfigurationHardware);
            }
            if ((this.onEndGetConfigurationHardwareDelegate == null)) {
                this.onEndGetConfigurationHardwareDelegate = new EndOperationDelegate(this.OnEndGetConfigurationHardware);
            }
            if ((this.onGetConfigurationHardwareCompletedDelegate == null)) {
                this.onGetConfigurationHardwareCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConfigurationHardwareCompleted);
            }
            // Packs token and hardwareIds in the order the begin adapter unpacks them.
            base.InvokeAsync(this.onBeginGetConfigurationHardwareDelegate, new object[] {
                        token,
                        hardwareIds}, this.onEndGetConfigurationHardwareDelegate, this.onGetConfigurationHardwareCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the service's DeviceDisabledInfo array for the token; the reply is passed to the
        /// caller as received.
        /// </summary>
        public VideoOS.Common.Proxy.Server.WCF.DeviceDisabledInfo[] GetDevicesDisabled(string token) {
            return base.Channel.GetDevicesDisabled(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDevicesDisabled(string token, System.AsyncCallback callback, object asyncState) {
            // End this call with EndGetDevicesDisabled on the returned IAsyncResult to obtain the
            // array or the exception.
            return base.Channel.BeginGetDevicesDisabled(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VideoOS.Common.Proxy.Server.WCF.DeviceDisabledInfo[] EndGetDevicesDisabled(System.IAsyncResult result) {
            return base.Channel.EndGetDevicesDisabled(result);
        }
        
        /// <summary>
        /// Begin adapter for the event-based form: the token is read from index 0 of the input
        /// array, so whatever builds that array must place the token string first.
        /// </summary>
        private System.IAsyncResult OnBeginGetDevicesDisabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginGetDevicesDisabled(token, callback, asyncState);
        }
    }
}
