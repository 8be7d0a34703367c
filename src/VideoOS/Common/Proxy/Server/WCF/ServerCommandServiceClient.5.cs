/*
 * Client-side proxy for a group of server command operations, each offered in three styles that
 * reach the same WCF channel: a blocking call, a Begin/End pair that forwards straight to the
 * channel, and an event-based Async overload. Each Async overload hands ClientBase.InvokeAsync
 * three cached delegates. The first is an OnBegin adapter that unpacks a positional object array
 * into typed arguments and calls Begin. The second is an OnEnd adapter that calls End and wraps
 * the result in an object array. The third is an On...Completed callback that raises the matching
 * Completed event. The array built by each Async overload and the indexes read by its OnBegin
 * adapter must stay in the same order. Operations that return nothing end with a null result array
 * and raise plain AsyncCompletedEventArgs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;

namespace VideoOS.Common.Proxy.Server.WCF
{
    public partial class ServerCommandServiceClient : ClientBase<IServerCommandService>, IServerCommandService
    {
        /// <summary>
        /// End adapter for the event-based GetDevicesDisabled path. InvokeAsync calls it once the
        /// channel reports completion, and the array it returns becomes the Results of the
        /// completion event args.
        /// </summary>
        private object[] OnEndGetDevicesDisabled(System.IAsyncResult result)
        {
            // Calling End here rethrows any failure of the server call. InvokeAsync catches that
            // exception and passes it to the completion callback as Error instead of Results.
            DeviceDisabledInfo[] retVal = EndGetDevicesDisabled(result);
            // The result is the only element of the array, so index 0 is the one slot the typed
            // event args can draw from.
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// InvokeAsync posts this callback through the AsyncOperation it created when the call
        /// started. It therefore runs on the synchronization context that was current at that
        /// moment, such as a UI thread, rather than on the channel's completion thread.
        /// </summary>
        private void OnGetDevicesDisabledCompleted(object state)
        {
            // With no subscribers the outcome, including any Error, is dropped without notice,
            // because this check is the callback's only action.
            if (GetDevicesDisabledCompleted != null)
            {
                // The posted state is the InvokeAsyncCompletedEventArgs built by ClientBase. It
                // carries the array from OnEndGetDevicesDisabled in Results, or the caught
                // exception in Error.
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Results, Error, Cancelled and UserState are carried into the typed args.
                // Subscribers get back the userState given to the Async overload and can use it to
                // tell overlapping calls apart.
                GetDevicesDisabledCompleted(this, new GetDevicesDisabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.GetDevicesDisabledAsync(string)" />
        public void GetDevicesDisabledAsync(string token)
        {
            // Passing null userState means a completion handler cannot tell this call apart from
            // any other call started the same way.
            GetDevicesDisabledAsync(token, null);
        }

        /// <summary cref="IServerCommandService.GetDevicesDisabledAsync(string,System.Object)" />
        public void GetDevicesDisabledAsync(string token, object userState)
        {
            // Each of the three delegates is created on the first call and kept in its field, so
            // later calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginGetDevicesDisabledDelegate == null))
            {
                // Begin adapter. InvokeAsync calls it with the inValues array and its own
                // AsyncCallback, and it must return the channel's IAsyncResult.
                this.onBeginGetDevicesDisabledDelegate = new BeginOperationDelegate(this.OnBeginGetDevicesDisabled);
            }
            if ((this.onEndGetDevicesDisabledDelegate == null))
            {
                // End adapter. It turns the typed result into the object array that the generic
                // InvokeAsync machinery passes along.
                this.onEndGetDevicesDisabledDelegate = new EndOperationDelegate(this.OnEndGetDevicesDisabled);
            }
            if ((this.onGetDevicesDisabledCompletedDelegate == null))
            {
                // SendOrPostCallback is the form that AsyncOperation.PostOperationCompleted takes,
                // which is how the completion is marshalled back to the caller's context.
                this.onGetDevicesDisabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDevicesDisabledCompleted);
            }
            // The one-element array is handed unchanged to the begin delegate as inValues. This
            // method returns as soon as Begin is started, and the result arrives only through
            // GetDevicesDisabledCompleted.
            InvokeAsync(this.onBeginGetDevicesDisabledDelegate, new object[]
                {
                    token},
                this.onEndGetDevicesDisabledDelegate,
                this.onGetDevicesDisabledCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.GetVmoServicesList" />
        public System.Collections.DictionaryEntry[] GetVmoServicesList()
        {
            // Blocking call. It waits on the channel for the reply and lets any fault or
            // communication exception propagate straight to the caller.
            return Channel.GetVmoServicesList();
        }

        ///<summary cref="IServerCommandService.BeginGetVmoServicesList" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVmoServicesList(System.AsyncCallback callback, object asyncState)
        {
            // Forwards to the channel's Begin. The callback fires when the reply is ready, and the
            // returned IAsyncResult must later be passed to EndGetVmoServicesList.
            return Channel.BeginGetVmoServicesList(callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndGetVmoServicesList" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.Collections.DictionaryEntry[] EndGetVmoServicesList(System.IAsyncResult result)
        {
            // Expects the IAsyncResult from BeginGetVmoServicesList. Under the Begin/End pattern
            // it waits if the call has not finished, and it rethrows the call's failure.
            return Channel.EndGetVmoServicesList(result);
        }

        /// <summary>
        /// The operation takes no arguments, so inValues is never read. That is why
        /// GetVmoServicesListAsync can pass null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetVmoServicesList(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // The callback and asyncState both come from InvokeAsync and must be passed through
            // unchanged, because its completion hook reads its own context back from the
            // IAsyncResult before calling the end delegate.
            return BeginGetVmoServicesList(callback, asyncState);
        }

        /// <summary>
        /// Runs after the channel completes and makes the DictionaryEntry array the single element
        /// of Results.
        /// </summary>
        private object[] OnEndGetVmoServicesList(System.IAsyncResult result)
        {
            // Any exception thrown here replaces Results with Error in the completion event.
            System.Collections.DictionaryEntry[] retVal = EndGetVmoServicesList(result);
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// Raises GetVmoServicesListCompleted on the context captured when GetVmoServicesListAsync
        /// was called.
        /// </summary>
        private void OnGetVmoServicesListCompleted(object state)
        {
            // Skipped entirely when nobody has subscribed, so the outcome of an unobserved call is
            // lost.
            if (GetVmoServicesListCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Results is forwarded as the single-element array made by
                // OnEndGetVmoServicesList, and Error must be checked before the result is read.
                GetVmoServicesListCompleted(this, new GetVmoServicesListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.GetVmoServicesListAsync()" />
        public void GetVmoServicesListAsync()
        {
            // Convenience overload that starts the call with no userState.
            GetVmoServicesListAsync(null);
        }

        /// <summary cref="IServerCommandService.GetVmoServicesListAsync(System.Object)" />
        public void GetVmoServicesListAsync(object userState)
        {
            // The same lazily created triple of delegates is used here as in the other Async
            // overloads. After the first call, the cached instances are reused.
            if ((this.onBeginGetVmoServicesListDelegate == null))
            {
                this.onBeginGetVmoServicesListDelegate = new BeginOperationDelegate(this.OnBeginGetVmoServicesList);
            }
            if ((this.onEndGetVmoServicesListDelegate == null))
            {
                this.onEndGetVmoServicesListDelegate = new EndOperationDelegate(this.OnEndGetVmoServicesList);
            }
            if ((this.onGetVmoServicesListCompletedDelegate == null))
            {
                this.onGetVmoServicesListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVmoServicesListCompleted);
            }
            // A null inValues works only because OnBeginGetVmoServicesList ignores it. Adding a
            // parameter to this operation would mean building an array here and unpacking it
            // there.
            InvokeAsync(this.onBeginGetVmoServicesListDelegate,
                null,
                this.onEndGetVmoServicesListDelegate,
                this.onGetVmoServicesListCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.GetViewGroups" />
        public ViewGroupInfo[] GetViewGroups(string token)
        {
            // Blocking view-group query. The token is sent as given, and this method does no
            // checking of its own.
            return Channel.GetViewGroups(token);
        }

        ///<summary cref="IServerCommandService.BeginGetViewGroups" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetViewGroups(string token, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the view-group query. Pair each call with exactly one EndGetViewGroups
            // on the returned IAsyncResult.
            return Channel.BeginGetViewGroups(token, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndGetViewGroups" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ViewGroupInfo[] EndGetViewGroups(System.IAsyncResult result)
        {
            // Returns the ViewGroupInfo array for the matching Begin call, or rethrows that call's
            // failure.
            return Channel.EndGetViewGroups(result);
        }

        /// <summary>
        /// Unpacks the positional arguments built by GetViewGroupsAsync, where index 0 holds the
        /// token.
        /// </summary>
        private System.IAsyncResult OnBeginGetViewGroups(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // A non-string at index 0 makes this cast throw InvalidCastException. A null element
            // passes the cast and is sent as a null token.
            string token = ((string)(inValues[0]));
            return BeginGetViewGroups(token, callback, asyncState);
        }

        /// <summary>
        /// Wraps the ViewGroupInfo array as the single element of Results for
        /// GetViewGroupsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetViewGroups(System.IAsyncResult result)
        {
            ViewGroupInfo[] retVal = EndGetViewGroups(result);
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// InvokeAsync posts this back to the caller's context after OnEndGetViewGroups has
        /// returned or thrown.
        /// </summary>
        private void OnGetViewGroupsCompleted(object state)
        {
            // No subscribers means no notification, even when the call failed.
            if (GetViewGroupsCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // The typed args keep Error, so subscribers must inspect it before reading the
                // group list.
                GetViewGroupsCompleted(this, new GetViewGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.GetViewGroupsAsync(string)" />
        public void GetViewGroupsAsync(string token)
        {
            // Calls the full overload with a null userState.
            GetViewGroupsAsync(token, null);
        }

        /// <summary cref="IServerCommandService.GetViewGroupsAsync(string,System.Object)" />
        public void GetViewGroupsAsync(string token, object userState)
        {
            // The delegates are cached in fields on first use, so repeated GetViewGroupsAsync
            // calls build no new delegates.
            if ((this.onBeginGetViewGroupsDelegate == null))
            {
                this.onBeginGetViewGroupsDelegate = new BeginOperationDelegate(this.OnBeginGetViewGroups);
            }
            if ((this.onEndGetViewGroupsDelegate == null))
            {
                this.onEndGetViewGroupsDelegate = new EndOperationDelegate(this.OnEndGetViewGroups);
            }
            if ((this.onGetViewGroupsCompletedDelegate == null))
            {
                this.onGetViewGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetViewGroupsCompleted);
            }
            // The token is placed in slot 0, the index that OnBeginGetViewGroups reads it from.
            InvokeAsync(this.onBeginGetViewGroupsDelegate,
                new object[]
                    {
                        token},
                this.onEndGetViewGroupsDelegate,
                this.onGetViewGroupsCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.GetViewGroupData" />
        public ViewGroupInternal GetViewGroupData(string token, System.Guid viewGroupId)
        {
            // Fetches one view group by its Guid in a blocking call.
            return Channel.GetViewGroupData(token, viewGroupId);
        }

        ///<summary cref="IServerCommandService.BeginGetViewGroupData" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetViewGroupData(string token, System.Guid viewGroupId, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the view-group fetch. The returned IAsyncResult belongs to
            // EndGetViewGroupData.
            return Channel.BeginGetViewGroupData(token, viewGroupId, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndGetViewGroupData" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ViewGroupInternal EndGetViewGroupData(System.IAsyncResult result)
        {
            // Completes the Begin call and returns the ViewGroupInternal, or rethrows the call's
            // failure.
            return Channel.EndGetViewGroupData(result);
        }

        /// <summary>
        /// Reverses the array built by GetViewGroupDataAsync, with the token at index 0 and
        /// viewGroupId at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetViewGroupData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            // The Guid is unboxed here. A null slot would throw NullReferenceException and any
            // other boxed type InvalidCastException, but GetViewGroupDataAsync always places a
            // Guid at this index.
            System.Guid viewGroupId = ((System.Guid)(inValues[1]));
            return BeginGetViewGroupData(token, viewGroupId, callback, asyncState);
        }

        /// <summary>
        /// Single-element result array holding the ViewGroupInternal at index 0.
        /// </summary>
        private object[] OnEndGetViewGroupData(System.IAsyncResult result)
        {
            ViewGroupInternal retVal = EndGetViewGroupData(result);
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// Raises GetViewGroupDataCompleted on the context that was current when the Async call
        /// started.
        /// </summary>
        private void OnGetViewGroupDataCompleted(object state)
        {
            if (GetViewGroupDataCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Builds the typed args from the generic ones that InvokeAsync posted.
                GetViewGroupDataCompleted(this, new GetViewGroupDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.GetViewGroupDataAsync(string,System.Guid)" />
        public void GetViewGroupDataAsync(string token, System.Guid viewGroupId)
        {
            // Null-userState overload that defers to the four-argument form.
            GetViewGroupDataAsync(token, viewGroupId, null);
        }

        /// <summary cref="IServerCommandService.GetViewGroupDataAsync(string,System.Guid,System.Object)" />
        public void GetViewGroupDataAsync(string token, System.Guid viewGroupId, object userState)
        {
            // Same lazily created delegate triple as the other operations, kept in fields for
            // reuse.
            if ((this.onBeginGetViewGroupDataDelegate == null))
            {
                this.onBeginGetViewGroupDataDelegate = new BeginOperationDelegate(this.OnBeginGetViewGroupData);
            }
            if ((this.onEndGetViewGroupDataDelegate == null))
            {
                this.onEndGetViewGroupDataDelegate = new EndOperationDelegate(this.OnEndGetViewGroupData);
            }
            if ((this.onGetViewGroupDataCompletedDelegate == null))
            {
                this.onGetViewGroupDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetViewGroupDataCompleted);
            }
            // The slot order, token then viewGroupId, must match indexes 0 and 1 in
            // OnBeginGetViewGroupData. Swapping them would make the string cast there meet a boxed
            // Guid and throw.
            InvokeAsync(this.onBeginGetViewGroupDataDelegate,
                new object[]
                    {
                        token,
                        viewGroupId},
                this.onEndGetViewGroupDataDelegate,
                this.onGetViewGroupDataCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.SetViewGroupData" />
        public SetViewGroupDataResultType SetViewGroupData(string token, System.Guid viewGroupId, ViewGroupInternalData viewGroupdata)
        {
            // Blocking write of view group data. The outcome comes back as a
            // SetViewGroupDataResultType value, while transport and service exceptions are thrown
            // to the caller.
            return Channel.SetViewGroupData(token, viewGroupId, viewGroupdata);
        }

        ///<summary cref="IServerCommandService.BeginSetViewGroupData" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetViewGroupData(string token, System.Guid viewGroupId, ViewGroupInternalData viewGroupdata, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the write. Pair it with EndSetViewGroupData on the returned
            // IAsyncResult.
            return Channel.BeginSetViewGroupData(token, viewGroupId, viewGroupdata, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndSetViewGroupData" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SetViewGroupDataResultType EndSetViewGroupData(System.IAsyncResult result)
        {
            // Returns the result value of the write, or rethrows the failure of the call.
            return Channel.EndSetViewGroupData(result);
        }

        /// <summary>
        /// Three arguments are read by fixed index: 0 is the token, 1 is viewGroupId and 2 is
        /// viewGroupdata.
        /// </summary>
        private System.IAsyncResult OnBeginSetViewGroupData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid viewGroupId = ((System.Guid)(inValues[1]));
            // A null viewGroupdata passes this reference cast and is forwarded as null.
            ViewGroupInternalData viewGroupdata = ((ViewGroupInternalData)(inValues[2]));
            return BeginSetViewGroupData(token, viewGroupId, viewGroupdata, callback, asyncState);
        }

        /// <summary>
        /// The result value is boxed into the single slot of Results.
        /// </summary>
        private object[] OnEndSetViewGroupData(System.IAsyncResult result)
        {
            SetViewGroupDataResultType retVal = EndSetViewGroupData(result);
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// Completion callback for the write, posted to the context captured by
        /// SetViewGroupDataAsync.
        /// </summary>
        private void OnSetViewGroupDataCompleted(object state)
        {
            if (SetViewGroupDataCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Error, Cancelled and UserState travel with the boxed result, so a failed write
                // shows up in Error and not as a result value.
                SetViewGroupDataCompleted(this, new SetViewGroupDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.SetViewGroupDataAsync(string,System.Guid,VideoOS.Common.Proxy.Server.WCF.ViewGroupInternalData)" />
        public void SetViewGroupDataAsync(string token, System.Guid viewGroupId, ViewGroupInternalData viewGroupdata)
        {
            // Overload without userState, forwarding all three arguments plus null.
            SetViewGroupDataAsync(token, viewGroupId, viewGroupdata, null);
        }

        /// <summary cref="IServerCommandService.SetViewGroupDataAsync(string,System.Guid,VideoOS.Common.Proxy.Server.WCF.ViewGroupInternalData,System.Object)" />
        public void SetViewGroupDataAsync(string token, System.Guid viewGroupId, ViewGroupInternalData viewGroupdata, object userState)
        {
            // Delegates for the write path are cached separately from those of GetViewGroupData.
            if ((this.onBeginSetViewGroupDataDelegate == null))
            {
                this.onBeginSetViewGroupDataDelegate = new BeginOperationDelegate(this.OnBeginSetViewGroupData);
            }
            if ((this.onEndSetViewGroupDataDelegate == null))
            {
                this.onEndSetViewGroupDataDelegate = new EndOperationDelegate(this.OnEndSetViewGroupData);
            }
            if ((this.onSetViewGroupDataCompletedDelegate == null))
            {
                this.onSetViewGroupDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetViewGroupDataCompleted);
            }
            // The element order, token then viewGroupId then viewGroupdata, is what
            // OnBeginSetViewGroupData expects at indexes 0, 1 and 2.
            InvokeAsync(this.onBeginSetViewGroupDataDelegate,
                new object[]
                    {
                        token,
                        viewGroupId,
                        viewGroupdata},
                this.onEndSetViewGroupDataDelegate,
                this.onSetViewGroupDataCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.GetCustomSettingDataGlobal" />
        public CustomSettingInternal GetCustomSettingDataGlobal(string token, System.Guid customSettingId)
        {
            // Blocking read of the setting identified by customSettingId through the channel's
            // GetCustomSettingDataGlobal operation.
            return Channel.GetCustomSettingDataGlobal(token, customSettingId);
        }

        ///<summary cref="IServerCommandService.BeginGetCustomSettingDataGlobal" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCustomSettingDataGlobal(string token, System.Guid customSettingId, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the global read. Its IAsyncResult goes to
            // EndGetCustomSettingDataGlobal.
            return Channel.BeginGetCustomSettingDataGlobal(token, customSettingId, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndGetCustomSettingDataGlobal" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CustomSettingInternal EndGetCustomSettingDataGlobal(System.IAsyncResult result)
        {
            // Finishes the read and returns the CustomSettingInternal, or rethrows the call's
            // failure.
            return Channel.EndGetCustomSettingDataGlobal(result);
        }

        /// <summary>
        /// The token is at index 0 and customSettingId at index 1, as packed by
        /// GetCustomSettingDataGlobalAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCustomSettingDataGlobal(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            // Unboxing the Guid. This only succeeds because the Async overload always boxes a Guid
            // into slot 1.
            System.Guid customSettingId = ((System.Guid)(inValues[1]));
            return BeginGetCustomSettingDataGlobal(token, customSettingId, callback, asyncState);
        }

        /// <summary>
        /// Wraps the CustomSettingInternal as the only element of Results.
        /// </summary>
        private object[] OnEndGetCustomSettingDataGlobal(System.IAsyncResult result)
        {
            CustomSettingInternal retVal = EndGetCustomSettingDataGlobal(result);
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// Raises GetCustomSettingDataGlobalCompleted on the caller's captured context, or does
        /// nothing without subscribers.
        /// </summary>
        private void OnGetCustomSettingDataGlobalCompleted(object state)
        {
            if (GetCustomSettingDataGlobalCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Typed args built from the generic ones, with Error set when the end call threw.
                GetCustomSettingDataGlobalCompleted(this, new GetCustomSettingDataGlobalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.GetCustomSettingDataGlobalAsync(string,System.Guid)" />
        public void GetCustomSettingDataGlobalAsync(string token, System.Guid customSettingId)
        {
            // Starts the global read with a null userState.
            GetCustomSettingDataGlobalAsync(token, customSettingId, null);
        }

        /// <summary cref="IServerCommandService.GetCustomSettingDataGlobalAsync(string,System.Guid,System.Object)" />
        public void GetCustomSettingDataGlobalAsync(string token, System.Guid customSettingId, object userState)
        {
            // The three delegates for this operation are created once and reused afterwards.
            if ((this.onBeginGetCustomSettingDataGlobalDelegate == null))
            {
                this.onBeginGetCustomSettingDataGlobalDelegate = new BeginOperationDelegate(this.OnBeginGetCustomSettingDataGlobal);
            }
            if ((this.onEndGetCustomSettingDataGlobalDelegate == null))
            {
                this.onEndGetCustomSettingDataGlobalDelegate = new EndOperationDelegate(this.OnEndGetCustomSettingDataGlobal);
            }
            if ((this.onGetCustomSettingDataGlobalCompletedDelegate == null))
            {
                this.onGetCustomSettingDataGlobalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCustomSettingDataGlobalCompleted);
            }
            // Two slots, token then customSettingId, matching the two reads in
            // OnBeginGetCustomSettingDataGlobal.
            InvokeAsync(this.onBeginGetCustomSettingDataGlobalDelegate,
                new object[]
                    {
                        token,
                        customSettingId},
                this.onEndGetCustomSettingDataGlobalDelegate,
                this.onGetCustomSettingDataGlobalCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.GetCustomSettingDataUser" />
        public CustomSettingInternal GetCustomSettingDataUser(string token, System.Guid customSettingId)
        {
            // Mirrors the global variant, but every step calls the User operation. The two paths
            // share no delegate fields or events, so each is set up independently.
            return Channel.GetCustomSettingDataUser(token, customSettingId);
        }

        ///<summary cref="IServerCommandService.BeginGetCustomSettingDataUser" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCustomSettingDataUser(string token, System.Guid customSettingId, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the user-level read. Pair it with EndGetCustomSettingDataUser.
            return Channel.BeginGetCustomSettingDataUser(token, customSettingId, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndGetCustomSettingDataUser" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CustomSettingInternal EndGetCustomSettingDataUser(System.IAsyncResult result)
        {
            // Returns the CustomSettingInternal for the matching Begin call, or rethrows its
            // failure.
            return Channel.EndGetCustomSettingDataUser(result);
        }

        /// <summary>
        /// Reads index 0 as the token and index 1 as customSettingId, as packed by
        /// GetCustomSettingDataUserAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCustomSettingDataUser(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid customSettingId = ((System.Guid)(inValues[1]));
            return BeginGetCustomSettingDataUser(token, customSettingId, callback, asyncState);
        }

        /// <summary>
        /// The result becomes element 0 of the Results array that InvokeAsync posts.
        /// </summary>
        private object[] OnEndGetCustomSettingDataUser(System.IAsyncResult result)
        {
            CustomSettingInternal retVal = EndGetCustomSettingDataUser(result);
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// Posted to the captured context once the user-level read has ended.
        /// </summary>
        private void OnGetCustomSettingDataUserCompleted(object state)
        {
            if (GetCustomSettingDataUserCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // The userState given to GetCustomSettingDataUserAsync comes back here as
                // UserState.
                GetCustomSettingDataUserCompleted(this, new GetCustomSettingDataUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.GetCustomSettingDataUserAsync(string,System.Guid)" />
        public void GetCustomSettingDataUserAsync(string token, System.Guid customSettingId)
        {
            // Overload that supplies a null userState.
            GetCustomSettingDataUserAsync(token, customSettingId, null);
        }

        /// <summary cref="IServerCommandService.GetCustomSettingDataUserAsync(string,System.Guid,System.Object)" />
        public void GetCustomSettingDataUserAsync(string token, System.Guid customSettingId, object userState)
        {
            // Same lazy caching as the global read, in separate fields.
            if ((this.onBeginGetCustomSettingDataUserDelegate == null))
            {
                this.onBeginGetCustomSettingDataUserDelegate = new BeginOperationDelegate(this.OnBeginGetCustomSettingDataUser);
            }
            if ((this.onEndGetCustomSettingDataUserDelegate == null))
            {
                this.onEndGetCustomSettingDataUserDelegate = new EndOperationDelegate(this.OnEndGetCustomSettingDataUser);
            }
            if ((this.onGetCustomSettingDataUserCompletedDelegate == null))
            {
                this.onGetCustomSettingDataUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCustomSettingDataUserCompleted);
            }
            // The order, token then customSettingId, must stay aligned with
            // OnBeginGetCustomSettingDataUser.
            InvokeAsync(this.onBeginGetCustomSettingDataUserDelegate,
                new object[]
                    {
                        token,
                        customSettingId},
                this.onEndGetCustomSettingDataUserDelegate,
                this.onGetCustomSettingDataUserCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.SetCustomSettingDataGlobal" />
        public SetCustomSettingResultType SetCustomSettingDataGlobal(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride)
        {
            // Blocking write of a custom setting. This client only forwards forceOverride, and its
            // effect is decided by the service.
            return Channel.SetCustomSettingDataGlobal(token, customSettingId, customSettingData, forceOverride);
        }

        ///<summary cref="IServerCommandService.BeginSetCustomSettingDataGlobal" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCustomSettingDataGlobal(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the global write, taking the same four arguments as the blocking form
            // plus callback and state.
            return Channel.BeginSetCustomSettingDataGlobal(token, customSettingId, customSettingData, forceOverride, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndSetCustomSettingDataGlobal" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SetCustomSettingResultType EndSetCustomSettingDataGlobal(System.IAsyncResult result)
        {
            // Returns the SetCustomSettingResultType for the matching Begin call, or rethrows the
            // call's failure.
            return Channel.EndSetCustomSettingDataGlobal(result);
        }

        /// <summary>
        /// Four slots are read by position: 0 is the token, 1 is customSettingId, 2 is
        /// customSettingData and 3 is forceOverride.
        /// </summary>
        private System.IAsyncResult OnBeginSetCustomSettingDataGlobal(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid customSettingId = ((System.Guid)(inValues[1]));
            CustomSettingInternalData customSettingData = ((CustomSettingInternalData)(inValues[2]));
            // Unboxing to bool. A true boxed by the Async overload comes back as true here, and a
            // null slot would throw NullReferenceException.
            bool forceOverride = ((bool)(inValues[3]));
            return BeginSetCustomSettingDataGlobal(token, customSettingId, customSettingData, forceOverride, callback, asyncState);
        }

        /// <summary>
        /// The result value is boxed as the only element of Results.
        /// </summary>
        private object[] OnEndSetCustomSettingDataGlobal(System.IAsyncResult result)
        {
            SetCustomSettingResultType retVal = EndSetCustomSettingDataGlobal(result);
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// Raises SetCustomSettingDataGlobalCompleted on the context captured when the write was
        /// started.
        /// </summary>
        private void OnSetCustomSettingDataGlobalCompleted(object state)
        {
            if (SetCustomSettingDataGlobalCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Carries Error along with the result, so a failed write surfaces through Error.
                SetCustomSettingDataGlobalCompleted(this, new SetCustomSettingDataGlobalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.SetCustomSettingDataGlobalAsync(string,System.Guid,VideoOS.Common.Proxy.Server.WCF.CustomSettingInternalData,System.Boolean)" />
        public void SetCustomSettingDataGlobalAsync(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride)
        {
            // Forwards to the five-argument overload with a null userState.
            SetCustomSettingDataGlobalAsync(token, customSettingId, customSettingData, forceOverride, null);
        }

        /// <summary cref="IServerCommandService.SetCustomSettingDataGlobalAsync(string,System.Guid,VideoOS.Common.Proxy.Server.WCF.CustomSettingInternalData,System.Boolean,System.Object)" />
        public void SetCustomSettingDataGlobalAsync(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride, object userState)
        {
            // Delegates for the global write are created on first use and reused afterwards.
            if ((this.onBeginSetCustomSettingDataGlobalDelegate == null))
            {
                this.onBeginSetCustomSettingDataGlobalDelegate = new BeginOperationDelegate(this.OnBeginSetCustomSettingDataGlobal);
            }
            if ((this.onEndSetCustomSettingDataGlobalDelegate == null))
            {
                this.onEndSetCustomSettingDataGlobalDelegate = new EndOperationDelegate(this.OnEndSetCustomSettingDataGlobal);
            }
            if ((this.onSetCustomSettingDataGlobalCompletedDelegate == null))
            {
                this.onSetCustomSettingDataGlobalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCustomSettingDataGlobalCompleted);
            }
            // Worked case: SetCustomSettingDataGlobalAsync(t, id, data, true, s) builds {t, id,
            // data, true}, and OnBeginSetCustomSettingDataGlobal reads index 3 back as true. The
            // value s travels separately as userState to the completed event.
            InvokeAsync(this.onBeginSetCustomSettingDataGlobalDelegate,
                new object[]
                    {
                        token,
                        customSettingId,
                        customSettingData,
                        forceOverride},
                this.onEndSetCustomSettingDataGlobalDelegate,
                this.onSetCustomSettingDataGlobalCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.SetCustomSettingDataUser" />
        public SetCustomSettingResultType SetCustomSettingDataUser(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride)
        {
            // Blocking user-level write. Like the global form, it only forwards forceOverride.
            return Channel.SetCustomSettingDataUser(token, customSettingId, customSettingData, forceOverride);
        }

        ///<summary cref="IServerCommandService.BeginSetCustomSettingDataUser" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCustomSettingDataUser(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the user-level write. Pair it with EndSetCustomSettingDataUser.
            return Channel.BeginSetCustomSettingDataUser(token, customSettingId, customSettingData, forceOverride, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndSetCustomSettingDataUser" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SetCustomSettingResultType EndSetCustomSettingDataUser(System.IAsyncResult result)
        {
            // Finishes the user-level write and returns its result value, or rethrows the failure.
            return Channel.EndSetCustomSettingDataUser(result);
        }

        /// <summary>
        /// Unpacks four slots in the same order as the global write: token, customSettingId,
        /// customSettingData, forceOverride.
        /// </summary>
        private System.IAsyncResult OnBeginSetCustomSettingDataUser(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid customSettingId = ((System.Guid)(inValues[1]));
            CustomSettingInternalData customSettingData = ((CustomSettingInternalData)(inValues[2]));
            // The bool is unboxed from slot 3, which SetCustomSettingDataUserAsync always fills
            // with a bool.
            bool forceOverride = ((bool)(inValues[3]));
            return BeginSetCustomSettingDataUser(token, customSettingId, customSettingData, forceOverride, callback, asyncState);
        }

        /// <summary>
        /// Single-slot result array holding the boxed SetCustomSettingResultType.
        /// </summary>
        private object[] OnEndSetCustomSettingDataUser(System.IAsyncResult result)
        {
            SetCustomSettingResultType retVal = EndSetCustomSettingDataUser(result);
            return new object[]
                {
                    retVal};
        }

        /// <summary>
        /// Completion callback for the user-level write, run on the captured context.
        /// </summary>
        private void OnSetCustomSettingDataUserCompleted(object state)
        {
            if (SetCustomSettingDataUserCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // The typed args expose the posted Results, Error, Cancelled and UserState to
                // subscribers.
                SetCustomSettingDataUserCompleted(this, new SetCustomSettingDataUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.SetCustomSettingDataUserAsync(string,System.Guid,VideoOS.Common.Proxy.Server.WCF.CustomSettingInternalData,System.Boolean)" />
        public void SetCustomSettingDataUserAsync(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride)
        {
            // Supplies a null userState to the full overload.
            SetCustomSettingDataUserAsync(token, customSettingId, customSettingData, forceOverride, null);
        }

        /// <summary cref="IServerCommandService.SetCustomSettingDataUserAsync(string,System.Guid,VideoOS.Common.Proxy.Server.WCF.CustomSettingInternalData,System.Boolean,System.Object)" />
        public void SetCustomSettingDataUserAsync(string token, System.Guid customSettingId, CustomSettingInternalData customSettingData, bool forceOverride, object userState)
        {
            // Separate cached delegates for the user-level write, created once.
            if ((this.onBeginSetCustomSettingDataUserDelegate == null))
            {
                this.onBeginSetCustomSettingDataUserDelegate = new BeginOperationDelegate(this.OnBeginSetCustomSettingDataUser);
            }
            if ((this.onEndSetCustomSettingDataUserDelegate == null))
            {
                this.onEndSetCustomSettingDataUserDelegate = new EndOperationDelegate(this.OnEndSetCustomSettingDataUser);
            }
            if ((this.onSetCustomSettingDataUserCompletedDelegate == null))
            {
                this.onSetCustomSettingDataUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCustomSettingDataUserCompleted);
            }
            // Array order must match the indexes 0 to 3 read by OnBeginSetCustomSettingDataUser.
            InvokeAsync(this.onBeginSetCustomSettingDataUserDelegate,
                new object[]
                    {
                        token,
                        customSettingId,
                        customSettingData,
                        forceOverride},
                this.onEndSetCustomSettingDataUserDelegate,
                this.onSetCustomSettingDataUserCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.EventTrigger" />
        public void EventTrigger(string token, System.Guid eventId)
        {
            // Returns nothing, but still waits on the channel, and any exception from the call
            // reaches the caller.
            Channel.EventTrigger(token, eventId);
        }

        ///<summary cref="IServerCommandService.BeginEventTrigger" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEventTrigger(string token, System.Guid eventId, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the event trigger. Its IAsyncResult must go to EndEventTrigger.
            return Channel.BeginEventTrigger(token, eventId, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndEventTrigger" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndEventTrigger(System.IAsyncResult result)
        {
            // Has no result to return. It completes the call and rethrows any failure.
            Channel.EndEventTrigger(result);
        }

        /// <summary>
        /// The token is at index 0 and eventId at index 1, as packed by EventTriggerAsync.
        /// </summary>
        private System.IAsyncResult OnBeginEventTrigger(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid eventId = ((System.Guid)(inValues[1]));
            return BeginEventTrigger(token, eventId, callback, asyncState);
        }

        /// <summary>
        /// With no result to report, End must still be called so the channel completes the call and
        /// any failure is thrown and captured as Error.
        /// </summary>
        private object[] OnEndEventTrigger(System.IAsyncResult result)
        {
            EndEventTrigger(result);
            // Returning null works because OnEventTriggerCompleted does not read Results.
            return null;
        }

        /// <summary>
        /// Raises EventTriggerCompleted on the captured context when there are subscribers.
        /// </summary>
        private void OnEventTriggerCompleted(object state)
        {
            if (EventTriggerCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Plain AsyncCompletedEventArgs is used because there is no result, only Error,
                // Cancelled and UserState.
                EventTriggerCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.EventTriggerAsync(string,System.Guid)" />
        public void EventTriggerAsync(string token, System.Guid eventId)
        {
            // Fires the trigger without a userState.
            EventTriggerAsync(token, eventId, null);
        }

        /// <summary cref="IServerCommandService.EventTriggerAsync(string,System.Guid,System.Object)" />
        public void EventTriggerAsync(string token, System.Guid eventId, object userState)
        {
            // Delegates for the trigger path are cached after first use.
            if ((this.onBeginEventTriggerDelegate == null))
            {
                this.onBeginEventTriggerDelegate = new BeginOperationDelegate(this.OnBeginEventTrigger);
            }
            if ((this.onEndEventTriggerDelegate == null))
            {
                this.onEndEventTriggerDelegate = new EndOperationDelegate(this.OnEndEventTrigger);
            }
            if ((this.onEventTriggerCompletedDelegate == null))
            {
                this.onEventTriggerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEventTriggerCompleted);
            }
            // Two slots, token then eventId, matching the reads in OnBeginEventTrigger.
            InvokeAsync(this.onBeginEventTriggerDelegate,
                new object[]
                    {
                        token,
                        eventId},
                this.onEndEventTriggerDelegate,
                this.onEventTriggerCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.EventTriggerWithMetadata" />
        public void EventTriggerWithMetadata(string token, System.Guid eventId, KeyValue[] metadata)
        {
            // Sends the event with a KeyValue array. This method forwards null or empty metadata
            // unchanged.
            Channel.EventTriggerWithMetadata(token, eventId, metadata);
        }

        ///<summary cref="IServerCommandService.BeginEventTriggerWithMetadata" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEventTriggerWithMetadata(string token, System.Guid eventId, KeyValue[] metadata, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the trigger with metadata. Pair it with EndEventTriggerWithMetadata.
            return Channel.BeginEventTriggerWithMetadata(token, eventId, metadata, callback, asyncState);
        }

        ///<summary cref="IServerCommandService.EndEventTriggerWithMetadata" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndEventTriggerWithMetadata(System.IAsyncResult result)
        {
            // Completes the call and rethrows any failure, with nothing to return.
            Channel.EndEventTriggerWithMetadata(result);
        }

        /// <summary>
        /// Three slots: 0 is the token, 1 is eventId and 2 is metadata.
        /// </summary>
        private System.IAsyncResult OnBeginEventTriggerWithMetadata(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Guid eventId = ((System.Guid)(inValues[1]));
            // Reference cast on the KeyValue array. A null slot passes through as null metadata.
            KeyValue[] metadata = ((KeyValue[])(inValues[2]));
            return BeginEventTriggerWithMetadata(token, eventId, metadata, callback, asyncState);
        }

        /// <summary>
        /// No result, but calling End is what turns a failure into Error for the completed event.
        /// </summary>
        private object[] OnEndEventTriggerWithMetadata(System.IAsyncResult result)
        {
            EndEventTriggerWithMetadata(result);
            // Null results pair with the AsyncCompletedEventArgs raised below, which carry no
            // result.
            return null;
        }

        /// <summary>
        /// Raises EventTriggerWithMetadataCompleted on the captured context, or does nothing
        /// without subscribers.
        /// </summary>
        private void OnEventTriggerWithMetadataCompleted(object state)
        {
            if (EventTriggerWithMetadataCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Only Error, Cancelled and UserState are reported, because the operation returns
                // nothing.
                EventTriggerWithMetadataCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary cref="IServerCommandService.EventTriggerWithMetadataAsync(string,System.Guid,VideoOS.Common.Proxy.Server.WCF.KeyValue[])" />
        public void EventTriggerWithMetadataAsync(string token, System.Guid eventId, KeyValue[] metadata)
        {
            // Delegates to the full overload with a null userState.
            EventTriggerWithMetadataAsync(token, eventId, metadata, null);
        }

        /// <summary cref="IServerCommandService.EventTriggerWithMetadataAsync(string,System.Guid,VideoOS.Common.Proxy.Server.WCF.KeyValue[],System.Object)" />
        public void EventTriggerWithMetadataAsync(string token, System.Guid eventId, KeyValue[] metadata, object userState)
        {
            // Lazily created delegates for this operation, kept for reuse.
            if ((this.onBeginEventTriggerWithMetadataDelegate == null))
            {
                this.onBeginEventTriggerWithMetadataDelegate = new BeginOperationDelegate(this.OnBeginEventTriggerWithMetadata);
            }
            if ((this.onEndEventTriggerWithMetadataDelegate == null))
            {
                this.onEndEventTriggerWithMetadataDelegate = new EndOperationDelegate(this.OnEndEventTriggerWithMetadata);
            }
            if ((this.onEventTriggerWithMetadataCompletedDelegate == null))
            {
                this.onEventTriggerWithMetadataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEventTriggerWithMetadataCompleted);
            }
            // The order token, eventId, metadata must match indexes 0 to 2 in
            // OnBeginEventTriggerWithMetadata.
            InvokeAsync(this.onBeginEventTriggerWithMetadataDelegate,
                new object[]
                    {
                        token,
                        eventId,
                        metadata},
                this.onEndEventTriggerWithMetadataDelegate,
                this.onEventTriggerWithMetadataCompletedDelegate,
                userState);
        }

        /// <summary cref="IServerCommandService.AlertsGetAroundWithSpan" />
        public AlertOccurrence[] AlertsGetAroundWithSpan(string token, System.Guid[] alertIds, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter)
        {
            // Forwards all seven arguments unchanged. The client checks no ranges, so counts and
            // durations reach the service exactly as given.
            return Channel.AlertsGetAroundWithSpan(token, alertIds, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter);
        }

        ///<summary cref="IServerCommandService.BeginAlertsGetAroundWithSpan" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAlertsGetAroundWithSpan(string token, System.Guid[] alertIds, System.DateTime centerTime, TimeDuration maxTimeBefore, int maxCountBefore, TimeDuration maxTimeAfter, int maxCountAfter, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the alert query. The returned IAsyncResult must be handed to the
            // matching End call to get the AlertOccurrence array.
            return Channel.BeginAlertsGetAroundWithSpan(token, alertIds, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, callback, asyncState);
        }
    }
}
