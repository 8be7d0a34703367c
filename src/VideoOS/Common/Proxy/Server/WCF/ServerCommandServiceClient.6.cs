namespace VideoOS.Common.Proxy.Server.WCF {
    
    
    public partial class ServerCommandServiceClient : System.ServiceModel.ClientBase<IServerCommandService>, IServerCommandService {
        
        public Bookmark[] BookmarkSearchFromBookmark(string token, System.Guid fromBookmarkId, TimeDuration timeLimit, int countLimit, MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr) {
            return base.Channel.BookmarkSearchFromBookmark(token, fromBookmarkId, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookmarkSearchFromBookmark(string token, System.Guid fromBookmarkId, TimeDuration timeLimit, int countLimit, MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBookmarkSearchFromBookmark(token, fromBookmarkId, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Bookmark[] EndBookmarkSearchFromBookmark(System.IAsyncResult result) {
            return base.Channel.EndBookmarkSearchFromBookmark(result);
        }
        
        private System.IAsyncResult OnBeginBookmarkSearchFromBookmark(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid fromBookmarkId = ((System.Guid)(inValues[1]));
            TimeDuration timeLimit = ((TimeDuration)(inValues[2]));
            int countLimit = ((int)(inValues[3]));
            MediaDeviceType[] deviceTypes = ((MediaDeviceType[])(inValues[4]));
            System.Guid[] optDeviceIds = ((System.Guid[])(inValues[5]));
            string[] optUsers = ((string[])(inValues[6]));
            string optSearchStr = ((string)(inValues[7]));
            return this.BeginBookmarkSearchFromBookmark(token, fromBookmarkId, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr, callback, asyncState);
        }
        
        private object[] OnEndBookmarkSearchFromBookmark(System.IAsyncResult result) {
            Bookmark[] retVal = this.EndBookmarkSearchFromBookmark(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBookmarkSearchFromBookmarkCompleted(object state) {
            if ((this.BookmarkSearchFromBookmarkCompleted != null)) {
                System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.BookmarkSearchFromBookmarkCompleted(this, new BookmarkSearchFromBookmarkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void BookmarkSearchFromBookmarkAsync(string token, System.Guid fromBookmarkId, TimeDuration timeLimit, int countLimit, MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr) {
            this.BookmarkSearchFromBookmarkAsync(token, fromBookmarkId, timeLimit, countLimit, deviceTypes, optDeviceIds, optUsers, optSearchStr, null);
        }
        
        /// <remarks/>
        public void BookmarkSearchFromBookmarkAsync(string token, System.Guid fromBookmarkId, TimeDuration timeLimit, int countLimit, MediaDeviceType[] deviceTypes, System.Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object userState) {
            if ((this.onBeginBookmarkSearchFromBookmarkDelegate == null)) {
                this.onBeginBookmarkSearchFromBookmarkDelegate = new BeginOperationDelegate(this.OnBeginBookmarkSearchFromBookmark);
            }
            if ((this.onEndBookmarkSearchFromBookmarkDelegate == null)) {
                this.onEndBookmarkSearchFromBookmarkDelegate = new EndOperationDelegate(this.OnEndBookmarkSearchFromBookmark);
            }
            if ((this.onBookmarkSearchFromBookmarkCompletedDelegate == null)) {
                this.onBookmarkSearchFromBookmarkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookmarkSearchFromBookmarkCompleted);
            }
            base.InvokeAsync(this.onBeginBookmarkSearchFromBookmarkDelegate, new object[] {
                        token,
                        fromBookmarkId,
                        timeLimit,
                        countLimit,
                        deviceTypes,
                        optDeviceIds,
                        optUsers,
                        optSearchStr}, this.onEndBookmarkSearchFromBookmarkDelegate, this.onBookmarkSearchFromBookmarkCompletedDelegate, userState);
        }
        
        public MarkedDataReference MarkedDataGetNewReference(string token, System.Guid[] deviceId, bool live) {
            return base.Channel.MarkedDataGetNewReference(token, deviceId, live);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkedDataGetNewReference(string token, System.Guid[] deviceId, bool live, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkedDataGetNewReference(token, deviceId, live, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarkedDataReference EndMarkedDataGetNewReference(System.IAsyncResult result) {
            return base.Channel.EndMarkedDataGetNewReference(result);
        }
        
        private System.IAsyncResult OnBeginMarkedDataGetNewReference(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid[] deviceId = ((System.Guid[])(inValues[1]));
            bool live = ((bool)(inValues[2]));
            return this.BeginMarkedDataGetNewReference(token, deviceId, live, callback, asyncState);
        }
        
        private object[] OnEndMarkedDataGetNewReference(System.IAsyncResult result) {
            MarkedDataReference retVal = this.EndMarkedDataGetNewReference(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkedDataGetNewReferenceCompleted(object state) {
            if ((this.MarkedDataGetNewReferenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkedDataGetNewReferenceCompleted(this, new MarkedDataGetNewReferenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void MarkedDataGetNewReferenceAsync(string token, System.Guid[] deviceId, bool live) {
            this.MarkedDataGetNewReferenceAsync(token, deviceId, live, null);
        }
        
        /// <remarks/>
        public void MarkedDataGetNewReferenceAsync(string token, System.Guid[] deviceId, bool live, object userState) {
            if ((this.onBeginMarkedDataGetNewReferenceDelegate == null)) {
                this.onBeginMarkedDataGetNewReferenceDelegate = new BeginOperationDelegate(this.OnBeginMarkedDataGetNewReference);
            }
            if ((this.onEndMarkedDataGetNewReferenceDelegate == null)) {
                this.onEndMarkedDataGetNewReferenceDelegate = new EndOperationDelegate(this.OnEndMarkedDataGetNewReference);
            }
            if ((this.onMarkedDataGetNewReferenceCompletedDelegate == null)) {
                this.onMarkedDataGetNewReferenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkedDataGetNewReferenceCompleted);
            }
            base.InvokeAsync(this.onBeginMarkedDataGetNewReferenceDelegate, new object[] {
                        token,
                        deviceId,
                        live}, this.onEndMarkedDataGetNewReferenceDelegate, this.onMarkedDataGetNewReferenceCompletedDelegate, userState);
        }
        
        public MarkedDataResult MarkedDataCreate(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption) {
            return base.Channel.MarkedDataCreate(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkedDataCreate(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkedDataCreate(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarkedDataResult EndMarkedDataCreate(System.IAsyncResult result) {
            return base.Channel.EndMarkedDataCreate(result);
        }
        
        private System.IAsyncResult OnBeginMarkedDataCreate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid markedDataId = ((System.Guid)(inValues[1]));
            System.Guid[] deviceIds = ((System.Guid[])(inValues[2]));
            System.DateTime timeStart = ((System.DateTime)(inValues[3]));
            System.DateTime timeTag = ((System.DateTime)(inValues[4]));
            System.DateTime timeEnd = ((System.DateTime)(inValues[5]));
            string reference = ((string)(inValues[6]));
            string header = ((string)(inValues[7]));
            string description = ((string)(inValues[8]));
            int markedDataType = ((int)(inValues[9]));
            bool useRetention = ((bool)(inValues[10]));
            System.DateTime retentionExpire = ((System.DateTime)(inValues[11]));
            RetentionOption retentionOption = ((RetentionOption)(inValues[12]));
            return this.BeginMarkedDataCreate(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption, callback, asyncState);
        }
        
        private object[] OnEndMarkedDataCreate(System.IAsyncResult result) {
            MarkedDataResult retVal = this.EndMarkedDataCreate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkedDataCreateCompleted(object state) {
            if ((this.MarkedDataCreateCompleted != null)) {
                System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkedDataCreateCompleted(this, new MarkedDataCreateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void MarkedDataCreateAsync(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption) {
            this.MarkedDataCreateAsync(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption, null);
        }
        
        /// <remarks/>
        public void MarkedDataCreateAsync(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption, object userState) {
            if ((this.onBeginMarkedDataCreateDelegate == null)) {
                this.onBeginMarkedDataCreateDelegate = new BeginOperationDelegate(this.OnBeginMarkedDataCreate);
            }
            if ((this.onEndMarkedDataCreateDelegate == null)) {
                this.onEndMarkedDataCreateDelegate = new EndOperationDelegate(this.OnEndMarkedDataCreate);
            }
            if ((this.onMarkedDataCreateCompletedDelegate == null)) {
                this.onMarkedDataCreateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkedDataCreateCompleted);
            }
            base.InvokeAsync(this.onBeginMarkedDataCreateDelegate, new object[] {
                        token,
                        markedDataId,
                        deviceIds,
                        timeStart,
                        timeTag,
                        timeEnd,
                        reference,
                        header,
                        description,
                        markedDataType,
                        useRetention,
                        retentionExpire,
                        retentionOption}, this.onEndMarkedDataCreateDelegate, this.onMarkedDataCreateCompletedDelegate, userState);
        }
        
        public MarkedDataResult MarkedDataUpdate(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption) {
            return base.Channel.MarkedDataUpdate(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkedDataUpdate(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkedDataUpdate(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarkedDataResult EndMarkedDataUpdate(System.IAsyncResult result) {
            return base.Channel.EndMarkedDataUpdate(result);
        }
        
        private System.IAsyncResult OnBeginMarkedDataUpdate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid markedDataId = ((System.Guid)(inValues[1]));
            System.Guid[] deviceIds = ((System.Guid[])(inValues[2]));
            System.DateTime timeStart = ((System.DateTime)(inValues[3]));
            System.DateTime timeTag = ((System.DateTime)(inValues[4]));
            System.DateTime timeEnd = ((System.DateTime)(inValues[5]));
            string reference = ((string)(inValues[6]));
            string header = ((string)(inValues[7]));
            string description = ((string)(inValues[8]));
            int markedDataType = ((int)(inValues[9]));
            bool useRetention = ((bool)(inValues[10]));
            System.DateTime retentionExpire = ((System.DateTime)(inValues[11]));
            RetentionOption retentionOption = ((RetentionOption)(inValues[12]));
            return this.BeginMarkedDataUpdate(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption, callback, asyncState);
        }
        
        private object[] OnEndMarkedDataUpdate(System.IAsyncResult result) {
            MarkedDataResult retVal = this.EndMarkedDataUpdate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkedDataUpdateCompleted(object state) {
            if ((this.MarkedDataUpdateCompleted != null)) {
                System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkedDataUpdateCompleted(this, new MarkedDataUpdateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void MarkedDataUpdateAsync(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption) {
            this.MarkedDataUpdateAsync(token, markedDataId, deviceIds, timeStart, timeTag, timeEnd, reference, header, description, markedDataType, useRetention, retentionExpire, retentionOption, null);
        }
        
        /// <remarks/>
        public void MarkedDataUpdateAsync(string token, System.Guid markedDataId, System.Guid[] deviceIds, System.DateTime timeStart, System.DateTime timeTag, System.DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, System.DateTime retentionExpire, RetentionOption retentionOption, object userState) {
            if ((this.onBeginMarkedDataUpdateDelegate == null)) {
                this.onBeginMarkedDataUpdateDelegate = new BeginOperationDelegate(this.OnBeginMarkedDataUpdate);
            }
            if ((this.onEndMarkedDataUpdateDelegate == null)) {
                this.onEndMarkedDataUpdateDelegate = new EndOperationDelegate(this.OnEndMarkedDataUpdate);
            }
            if ((this.onMarkedDataUpdateCompletedDelegate == null)) {
                this.onMarkedDataUpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkedDataUpdateCompleted);
            }
            base.InvokeAsync(this.onBeginMarkedDataUpdateDelegate, new object[] {
                        token,
                        markedDataId,
                        deviceIds,
                        timeStart,
                        timeTag,
                        timeEnd,
                        reference,
                        header,
                        description,
                        markedDataType,
                        useRetention,
                        retentionExpire,
                        retentionOption}, this.onEndMarkedDataUpdateDelegate, this.onMarkedDataUpdateCompletedDelegate, userState);
        }
        
        public MarkedDataResult[] MarkedDataDelete(string token, System.Guid[] markedDataIds) {
            return base.Channel.MarkedDataDelete(token, markedDataIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkedDataDelete(string token, System.Guid[] markedDataIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkedDataDelete(token, markedDataIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarkedDataResult[] EndMarkedDataDelete(System.IAsyncResult result) {
            return base.Channel.EndMarkedDataDelete(result);
        }
        
        private System.IAsyncResult OnBeginMarkedDataDelete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid[] markedDataIds = ((System.Guid[])(inValues[1]));
            return this.BeginMarkedDataDelete(token, markedDataIds, callback, asyncState);
        }
        
        private object[] OnEndMarkedDataDelete(System.IAsyncResult result) {
            MarkedDataResult[] retVal = this.EndMarkedDataDelete(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkedDataDeleteCompleted(object state) {
            if ((this.MarkedDataDeleteCompleted != null)) {
                System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkedDataDeleteCompleted(this, new MarkedDataDeleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void MarkedDataDeleteAsync(string token, System.Guid[] markedDataIds) {
            this.MarkedDataDeleteAsync(token, markedDataIds, null);
        }
        
        /// <remarks/>
        public void MarkedDataDeleteAsync(string token, System.Guid[] markedDataIds, object userState) {
            if ((this.onBeginMarkedDataDeleteDelegate == null)) {
                this.onBeginMarkedDataDeleteDelegate = new BeginOperationDelegate(this.OnBeginMarkedDataDelete);
            }
            if ((this.onEndMarkedDataDeleteDelegate == null)) {
                this.onEndMarkedDataDeleteDelegate = new EndOperationDelegate(this.OnEndMarkedDataDelete);
            }
            if ((this.onMarkedDataDeleteCompletedDelegate == null)) {
                this.onMarkedDataDeleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkedDataDeleteCompleted);
            }
            base.InvokeAsync(this.onBeginMarkedDataDeleteDelegate, new object[] {
                        token,
                        markedDataIds}, this.onEndMarkedDataDeleteDelegate, this.onMarkedDataDeleteCompletedDelegate, userState);
        }
        
        public MarkedData MarkedDataGet(string token, System.Guid markedDataId) {
            return base.Channel.MarkedDataGet(token, markedDataId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkedDataGet(string token, System.Guid markedDataId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkedDataGet(token, markedDataId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarkedData EndMarkedDataGet(System.IAsyncResult result) {
            return base.Channel.EndMarkedDataGet(result);
        }
        
        private System.IAsyncResult OnBeginMarkedDataGet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid markedDataId = ((System.Guid)(inValues[1]));
            return this.BeginMarkedDataGet(token, markedDataId, callback, asyncState);
        }
        
        private object[] OnEndMarkedDataGet(System.IAsyncResult result) {
            MarkedData retVal = this.EndMarkedDataGet(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkedDataGetCompleted(object state) {
            if ((this.MarkedDataGetCompleted != null)) {
                System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkedDataGetCompleted(this, new MarkedDataGetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void MarkedDataGetAsync(string token, System.Guid markedDataId) {
            this.MarkedDataGetAsync(token, markedDataId, null);
        }
        
        /// <remarks/>
        public void MarkedDataGetAsync(string token, System.Guid markedDataId, object userState) {
            if ((this.onBeginMarkedDataGetDelegate == null)) {
                this.onBeginMarkedDataGetDelegate = new BeginOperationDelegate(this.OnBeginMarkedDataGet);
            }
            if ((this.onEndMarkedDataGetDelegate == null)) {
                this.onEndMarkedDataGetDelegate = new EndOperationDelegate(this.OnEndMarkedDataGet);
            }
            if ((this.onMarkedDataGetCompletedDelegate == null)) {
                this.onMarkedDataGetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkedDataGetCompleted);
            }
            base.InvokeAsync(this.onBeginMarkedDataGetDelegate, new object[] {
                        token,
                        markedDataId}, this.onEndMarkedDataGetDelegate, this.onMarkedDataGetCompletedDelegate, userState);
        }
        
        public MarkedData[] MarkedDataSearch(string token, System.Guid[] deviceIds, string searchText, string[] users, System.DateTime createdFromTime, System.DateTime createdToTime, System.DateTime markedDataFromTime, System.DateTime markedDataToTime, System.DateTime tagTimeFromTime, System.DateTime tagTimeToTime, System.DateTime retentionExpireFrom, System.DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending) {
            return base.Channel.MarkedDataSearch(token, deviceIds, searchText, users, createdFromTime, createdToTime, markedDataFromTime, markedDataToTime, tagTimeFromTime, tagTimeToTime, retentionExpireFrom, retentionExpireTo, pageIndex, pageSize, sortOrder, sortAscending);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkedDataSearch(string token, System.Guid[] deviceIds, string searchText, string[] users, System.DateTime createdFromTime, System.DateTime createdToTime, System.DateTime markedDataFromTime, System.DateTime markedDataToTime, System.DateTime tagTimeFromTime, System.DateTime tagTimeToTime, System.DateTime retentionExpireFrom, System.DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkedDataSearch(token, deviceIds, searchText, users, createdFromTime, createdToTime, markedDataFromTime, markedDataToTime, tagTimeFromTime, tagTimeToTime, retentionExpireFrom, retentionExpireTo, pageIndex, pageSize, sortOrder, sortAscending, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MarkedData[] EndMarkedDataSearch(System.IAsyncResult result) {
            return base.Channel.EndMarkedDataSearch(result);
        }
        
        private System.IAsyncResult OnBeginMarkedDataSearch(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid[] deviceIds = ((System.Guid[])(inValues[1]));
            string searchText = ((string)(inValues[2]));
            string[] users = ((string[])(inValues[3]));
            System.DateTime createdFromTime = ((System.DateTime)(inValues[4]));
            System.DateTime createdToTime = ((System.DateTime)(inValues[5]));
            System.DateTime markedDataFromTime = ((System.DateTime)(inValues[6]));
            System.DateTime markedDataToTime = ((System.DateTime)(inValues[7]));
            System.DateTime tagTimeFromTime = ((System.DateTime)(inValues[8]));
            System.DateTime tagTimeToTime = ((System.DateTime)(inValues[9]));
            System.DateTime retentionExpireFrom = ((System.DateTime)(inValues[10]));
            System.DateTime retentionExpireTo = ((System.DateTime)(inValues[11]));
            int pageIndex = ((int)(inValues[12]));
            int pageSize = ((int)(inValues[13]));
            SortOrderOption sortOrder = ((SortOrderOption)(inValues[14]));
            bool sortAscending = ((bool)(inValues[15]));
            return this.BeginMarkedDataSearch(token, deviceIds, searchText, users, createdFromTime, createdToTime, markedDataFromTime, markedDataToTime, tagTimeFromTime, tagTimeToTime, retentionExpireFrom, retentionExpireTo, pageIndex, pageSize, sortOrder, sortAscending, callback, asyncState);
        }
        
        private object[] OnEndMarkedDataSearch(System.IAsyncResult result) {
            MarkedData[] retVal = this.EndMarkedDataSearch(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkedDataSearchCompleted(object state) {
            if ((this.MarkedDataSearchCompleted != null)) {
                System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.MarkedDataSearchCompleted(this, new MarkedDataSearchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void MarkedDataSearchAsync(string token, System.Guid[] deviceIds, string searchText, string[] users, System.DateTime createdFromTime, System.DateTime createdToTime, System.DateTime markedDataFromTime, System.DateTime markedDataToTime, System.DateTime tagTimeFromTime, System.DateTime tagTimeToTime, System.DateTime retentionExpireFrom, System.DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending) {
            this.MarkedDataSearchAsync(token, deviceIds, searchText, users, createdFromTime, createdToTime, markedDataFromTime, markedDataToTime, tagTimeFromTime, tagTimeToTime, retentionExpireFrom, retentionExpireTo, pageIndex, pageSize, sortOrder, sortAscending, null);
        }
        
        /// <remarks/>
        public void MarkedDataSearchAsync(string token, System.Guid[] deviceIds, string searchText, string[] users, System.DateTime createdFromTime, System.DateTime createdToTime, System.DateTime markedDataFromTime, System.DateTime markedDataToTime, System.DateTime tagTimeFromTime, System.DateTime tagTimeToTime, System.DateTime retentionExpireFrom, System.DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending, object userState) {
            if ((this.onBeginMarkedDataSearchDelegate == null)) {
                this.onBeginMarkedDataSearchDelegate = new BeginOperationDelegate(this.OnBeginMarkedDataSearch);
            }
            if ((this.onEndMarkedDataSearchDelegate == null)) {
                this.onEndMarkedDataSearchDelegate = new EndOperationDelegate(this.OnEndMarkedDataSearch);
            }
            if ((this.onMarkedDataSearchCompletedDelegate == null)) {
                this.onMarkedDataSearchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkedDataSearchCompleted);
            }
            base.InvokeAsync(this.onBeginMarkedDataSearchDelegate, new object[] {
                        token,
                        deviceIds,
                        searchText,
                        users,
                        createdFromTime,
                        createdToTime,
                        markedDataFromTime,
                        markedDataToTime,
                        tagTimeFromTime,
                        tagTimeToTime,
                        retentionExpireFrom,
                        retentionExpireTo,
                        pageIndex,
                        pageSize,
                        sortOrder,
                        sortAscending}, this.onEndMarkedDataSearchDelegate, this.onMarkedDataSearchCompletedDelegate, userState);
        }
        
        public ClientProfile GetClientProfile(string token, bool withSetting) {
            return base.Channel.GetClientProfile(token, withSetting);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetClientProfile(string token, bool withSetting, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetClientProfile(token, withSetting, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ClientProfile EndGetClientProfile(System.IAsyncResult result) {
            return base.Channel.EndGetClientProfile(result);
        }
        
        private System.IAsyncResult OnBeginGetClientProfile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            bool withSetting = ((bool)(inValues[1]));
            return this.BeginGetClientProfile(token, withSetting, callback, asyncState);
        }
        
        private object[] OnEndGetClientProfile(System.IAsyncResult result) {
            ClientProfile retVal = this.EndGetClientProfile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetClientProfileCompleted(object state) {
            if ((this.GetClientProfileCompleted != null)) {
                System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerCommandService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetClientProfileCompleted(this, new GetClientProfileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetClientProfileAsync(string token, bool withSetting) {
            this.GetClientProfileAsync(token, withSetting, null);
        }
        
        /// <remarks/>
        public void GetClientProfileAsync(string token, bool withSetting, object userState) {
            if ((this.onBeginGetClientProfileDelegate == null)) {
                this.onBeginGetClientProfileDelegate = new BeginOperationDelegate(this.OnBeginGetClientProfile);
            }
            if ((this.onEndGetClientProfileDelegate == null)) {
                this.onEndGetClientProfileDelegate = new EndOperationDelegate(this.OnEndGetClientProfile);
            }
            if ((this.onGetClientProfileCompletedDelegate == null)) {
                this.onGetClientProfileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetClientProfileCompleted);
            }
            base.InvokeAsync(this.onBeginGetClientProfileDelegate, new object[] {
                        token,
                        withSetting}, this.onEndGetClientProfileDelegate, this.onGetClientProfileCompletedDelegate, userState);
        }

        public PresetInfo[] GetPresets(string token, System.Guid deviceId)
        {
            return base.Channel.GetPresets(token, deviceId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPresets(string token, System.Guid deviceId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPresets(token, deviceId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PresetInfo[] EndGetPresets(System.IAsyncResult result)
        {
            return base.Channel.EndGetPresets(result);
        }
    }
}
