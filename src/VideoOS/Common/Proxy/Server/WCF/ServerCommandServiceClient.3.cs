/*
 * Exposes server command operations (version queries, bookmarks, marked data, presets, client
 * profile) as a WCF client, offering three call styles that reach the same channel. Synchronous
 * methods call base.Channel directly, and Begin/End pairs forward the asynchronous programming
 * model to it. The ...Async methods go through ClientBase.InvokeAsync, which runs the private
 * OnBegin delegate, then the OnEnd delegate to pack the reply into an object array, then the
 * OnCompleted callback. That callback unwraps the InvokeAsyncCompletedEventArgs and raises the
 * matching Completed event. Each delegate is created on first use and then reused.
 */
namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.ServiceModel;
    using System.ComponentModel;
    using System;

    public partial class ServerCommandServiceClient : System.ServiceModel.ClientBase<IServerCommandService>, IServerCommandService
    {
        /// <summary>
        /// Field-like events: the matching completed callback raises each one only if it is
        /// non-null.
        /// </summary>
        public event System.EventHandler<BookmarkGetNewReferenceCompletedEventArgs> BookmarkGetNewReferenceCompleted;
        public event System.EventHandler<BookmarkCreateCompletedEventArgs> BookmarkCreateCompleted;
        public event System.EventHandler<BookmarkUpdateCompletedEventArgs> BookmarkUpdateCompleted;
        /// <summary>
        /// Operations whose completion carries no result use plain AsyncCompletedEventArgs rather
        /// than a typed args class.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BookmarkDeleteCompleted;
        public event System.EventHandler<BookmarkGetCompletedEventArgs> BookmarkGetCompleted;
        public event System.EventHandler<BookmarkSearchTimeCompletedEventArgs> BookmarkSearchTimeCompleted;
        public event System.EventHandler<BookmarkSearchFromBookmarkCompletedEventArgs> BookmarkSearchFromBookmarkCompleted;
        public event System.EventHandler<MarkedDataGetNewReferenceCompletedEventArgs> MarkedDataGetNewReferenceCompleted;
        public event System.EventHandler<MarkedDataCreateCompletedEventArgs> MarkedDataCreateCompleted;
        public event System.EventHandler<MarkedDataUpdateCompletedEventArgs> MarkedDataUpdateCompleted;
        public event System.EventHandler<MarkedDataDeleteCompletedEventArgs> MarkedDataDeleteCompleted;
        public event System.EventHandler<MarkedDataGetCompletedEventArgs> MarkedDataGetCompleted;
        public event System.EventHandler<MarkedDataSearchCompletedEventArgs> MarkedDataSearchCompleted;
        public event System.EventHandler<GetClientProfileCompletedEventArgs> GetClientProfileCompleted;
        public event System.EventHandler<GetPresetsCompletedEventArgs> GetPresetsCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeletePresetCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdatePresetNameCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdatePresetPositionCompleted;
        public event System.EventHandler<CreatePresetCompletedEventArgs> CreatePresetCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OrderPresetsCompleted;
        /// <summary>
        /// Blocks the calling thread until the server replies; nothing here catches, so any
        /// exception thrown by the channel call propagates to the caller.
        /// </summary>
        public int GetVersion()
        {
            return base.Channel.GetVersion();
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetVersion(callback, asyncState);
        }
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetVersion; it yields the integer version
        /// or rethrows a failure from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetVersion(System.IAsyncResult result)
        {
            return base.Channel.EndGetVersion(result);
        }
        /// <summary>
        /// inValues is ignored because GetVersion takes no arguments, and GetVersionAsync passes
        /// null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetVersion(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetVersion(callback, asyncState);
        }
        /// <summary>
        /// Wraps the single return value in an array so InvokeAsync can carry it as the Results of
        /// its completed event args, which OnGetVersionCompleted then hands to
        /// GetVersionCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetVersion(System.IAsyncResult result)
        {
            int retVal = this.EndGetVersion(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs built by InvokeAsync; when nobody has
        /// subscribed, the outcome, including any error, is not reported anywhere.
        /// </summary>
        private void OnGetVersionCompleted(object state)
        {
            if ((this.GetVersionCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetVersionCompleted(this, new GetVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null user state, so handlers cannot tell overlapping calls apart by UserState.
        /// </summary>
        public void GetVersionAsync()
        {
            this.GetVersionAsync(null);
        }
        
        public void GetVersionAsync(object userState)
        {
            // Each delegate is built only when its field is still null, so later calls reuse the
            // cached instance.
            if ((this.onBeginGetVersionDelegate == null))
            {
                this.onBeginGetVersionDelegate = new BeginOperationDelegate(this.OnBeginGetVersion);
            }
            if ((this.onEndGetVersionDelegate == null))
            {
                this.onEndGetVersionDelegate = new EndOperationDelegate(this.OnEndGetVersion);
            }
            if ((this.onGetVersionCompletedDelegate == null))
            {
                this.onGetVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVersionCompleted);
            }
            // Passes null as inValues since the operation has no arguments; userState is returned
            // to handlers through the completed event args.
            base.InvokeAsync(this.onBeginGetVersionDelegate, null, this.onEndGetVersionDelegate, this.onGetVersionCompletedDelegate, userState);
        }
        
        public string GetServerVersion()
        {
            return base.Channel.GetServerVersion();
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerVersion(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetServerVersion(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetServerVersion(System.IAsyncResult result)
        {
            return base.Channel.EndGetServerVersion(result);
        }
        /// <summary>
        /// Same adapter shape as OnBeginGetVersion: the unused inValues array is dropped and only
        /// the callback and state reach the channel.
        /// </summary>
        private System.IAsyncResult OnBeginGetServerVersion(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetServerVersion(callback, asyncState);
        }
        /// <summary>
        /// Packs the string version into a one-element array, the same way OnEndGetVersion does,
        /// for GetServerVersionCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetServerVersion(System.IAsyncResult result)
        {
            string retVal = this.EndGetServerVersion(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises GetServerVersionCompleted only when it has subscribers, passing on results,
        /// error, cancellation flag and user state.
        /// </summary>
        private void OnGetServerVersionCompleted(object state)
        {
            if ((this.GetServerVersionCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetServerVersionCompleted(this, new GetServerVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload that takes a user state, passing null.
        /// </summary>
        public void GetServerVersionAsync()
        {
            this.GetServerVersionAsync(null);
        }
    }
}
