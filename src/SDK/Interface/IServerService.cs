/*
 * Declares the client-side contract for talking to a server about alerts, events, configuration,
 * custom settings, view groups, login and logout, matrix monitors, bookmarks, presets and marked
 * data. Most operations come in five forms: a blocking call, two XxxAsync overloads whose outcome
 * is raised through the matching XxxCompleted event, and a BeginXxx/EndXxx pair in which EndXxx
 * takes the IAsyncResult from BeginXxx and returns what the blocking call would. The four Create
 * overloads turn Config.Svc data objects into the interface types that later calls take as
 * parameters. Most calls carry a string token, while a handful of version and product queries take
 * none. Implementations are IDisposable, so whoever creates one should dispose it when finished.
 */
namespace VideoOS.Platform.SDK.Interface
{
    using System;
    using System.Net;

    using VideoOS.Platform.SDK.Config.Svc;

    /// <summary>
    /// Server service interface.
    /// </summary>
    public interface IServerService : IDisposable
    {
        /// <summary>
        /// Produces the ICustomSettingData that SetCustomSettingDataGlobal and
        /// SetCustomSettingDataUser take, in all their sync, Async and Begin forms, so a
        /// CustomSettingData is built first and passed through here.
        /// </summary>
        ICustomSettingData Create(CustomSettingData customSetting);

        /// <summary>
        /// Produces the IKeyValue[] that EventTriggerWithMetadata and its async and Begin variants
        /// take as their metadata argument.
        /// </summary>
        IKeyValue[] Create(KeyValue[] metadata);

        /// <summary>
        /// Produces the IViewGroupData that SetViewGroupData and its Async and Begin forms take as
        /// viewGroupdata.
        /// </summary>
        IViewGroupData Create(ViewGroupData viewGroupData);

        /// <summary>
        /// Produces the IRetentionOption passed as the last data argument of MarkedDataCreate and
        /// MarkedDataUpdate, next to useRetention and retentionExpire.
        /// </summary>
        IRetentionOption Create(RetentionOption retentionOption);

        /// <summary>
        /// Read-write credentials of the System.Net ICredentials type; none of the operations below
        /// take credentials as a parameter, only tokens, instance ids or authorization strings.
        /// </summary>
        ICredentials Credentials { get; set; }

        /// <summary>
        /// Read-write address string; no operation signature carries a server address, so this
        /// property is the only place on the interface where one can be given.
        /// </summary>
        string Url { get; set; }

        /// <summary>
        /// Raised with the outcome of AlertsGetAroundWithSpanAsync; attach the handler before
        /// starting the call, and use the userState overload when several calls overlap so the
        /// handler can tell which one finished.
        /// </summary>
        event AlertsGetAroundWithSpanCompletedEventHandler AlertsGetAroundWithSpanCompleted;

        event CheckSmartClientVersionCompletedEventHandler CheckSmartClientVersionCompleted;

        event EventTriggerCompletedEventHandler EventTriggerCompleted;

        event EventTriggerWithMetadataCompletedEventHandler EventTriggerWithMetadataCompleted;

        event GetClientProfileCompletedEventHandler GetClientProfileCompleted;

        event GetConfigurationCompletedEventHandler GetConfigurationCompleted;

        event GetCustomSettingDataGlobalCompletedEventHandler GetCustomSettingDataGlobalCompleted;

        event GetCustomSettingDataUserCompletedEventHandler GetCustomSettingDataUserCompleted;

        event GetProductInfoCompletedEventHandler GetProductInfoCompleted;

        event GetServerVersionCompletedEventHandler GetServerVersionCompleted;

        event GetSmartClientVersionCompletedEventHandler GetSmartClientVersionCompleted;

        event GetSystemLicenseInfoCompletedEventHandler GetSystemLicenseInfoCompleted;

        event GetUserInfoCompletedEventHandler GetUserInfoCompleted;

        event GetVersionCompletedEventHandler GetVersionCompleted;

        event GetVmoServicesListCompletedEventHandler GetVmoServicesListCompleted;

        /// <summary>
        /// LoginCompleted and LogoutCompleted report the outcome of LoginAsync and LogoutAsync, the
        /// only async operations keyed by an instance id rather than a token.
        /// </summary>
        event LoginCompletedEventHandler LoginCompleted;

        event LogoutCompletedEventHandler LogoutCompleted;

        event MatrixMonitorActivateCameraCompletedEventHandler MatrixMonitorActivateCameraCompleted;

        event QueryChangesCompletedEventHandler QueryChangesCompleted;

        event QueryRecorderInfoCompletedEventHandler QueryRecorderInfoCompleted;

        event SetCustomSettingDataGlobalCompletedEventHandler SetCustomSettingDataGlobalCompleted;

        event SetCustomSettingDataUserCompletedEventHandler SetCustomSettingDataUserCompleted;

        /// <summary>
        /// The bookmark events each pair with one BookmarkXxxAsync method; note they are declared
        /// in a different order from the methods further down.
        /// </summary>
        event BookmarkCreateCompletedEventHandler BookmarkCreateCompleted;

        event BookmarkUpdateCompletedEventHandler BookmarkUpdateCompleted;

        event BookmarkSearchTimeCompletedEventHandler BookmarkSearchTimeCompleted;

        event BookmarkSearchFromBookmarkCompletedEventHandler BookmarkSearchFromBookmarkCompleted;

        event BookmarkGetNewReferenceCompletedEventHandler BookmarkGetNewReferenceCompleted;

        event BookmarkDeleteCompletedEventHandler BookmarkDeleteCompleted;

        event BookmarkGetCompletedEventHandler BookmarkGetCompleted;

        /// <summary>
        /// The marked-data events each report one MarkedDataXxxAsync call, including the delete
        /// event whose payload corresponds to an array of results.
        /// </summary>
        event MarkedDataGetNewReferenceCompletedEventHandler MarkedDataGetNewReferenceCompleted;

        event MarkedDataCreateCompletedEventHandler MarkedDataCreateCompleted;

        event MarkedDataUpdateCompletedEventHandler MarkedDataUpdateCompleted;

        event MarkedDataDeleteCompletedEventHandler MarkedDataDeleteCompleted;

        event MarkedDataGetCompletedEventHandler MarkedDataGetCompleted;

        event MarkedDataSearchCompletedEventHandler MarkedDataSearchCompleted;

        /// <summary>
        /// The preset events cover listing, reordering, renaming, repositioning, creating and
        /// deleting presets, one event per operation.
        /// </summary>
        event GetPresetsCompletedEventHandler GetPresetsCompleted;

        event OrderPresetsCompletedEventHandler OrderPresetsCompleted;

        event UpdatePresetNameCompletedEventHandler UpdatePresetNameCompleted;

        event UpdatePresetPositionCompletedEventHandler UpdatePresetPositionCompleted;

        event CreatePresetCompletedEventHandler CreatePresetCompleted;

        event DeletePresetCompletedEventHandler DeletePresetCompleted;

        /// <summary>
        /// Blocking form. centerTime splits the search into a before side and an after side, and
        /// each side has its own time limit (an ITimeDuration, not a TimeSpan) and its own count
        /// limit, so the two sides can be bounded differently.
        /// </summary>
        IAlertOccurrence[] AlertsGetAroundWithSpan(string token, Guid[] alertIds, DateTime centerTime, ITimeDuration maxTimeBefore, int maxCountBefore, ITimeDuration maxTimeAfter, int maxCountAfter);

        /// <summary>
        /// Returns at once without a value; the IAlertOccurrence[] arrives through
        /// AlertsGetAroundWithSpanCompleted instead.
        /// </summary>
        void AlertsGetAroundWithSpanAsync(string token, Guid[] alertIds, DateTime centerTime, ITimeDuration maxTimeBefore, int maxCountBefore, ITimeDuration maxTimeAfter, int maxCountAfter);

        /// <summary>
        /// Same as the overload above plus a userState object that is handed back with the
        /// completion so overlapping calls can be matched up.
        /// </summary>
        void AlertsGetAroundWithSpanAsync(string token, Guid[] alertIds, DateTime centerTime, ITimeDuration maxTimeBefore, int maxCountBefore, ITimeDuration maxTimeAfter, int maxCountAfter, object userState);

        /// <summary>
        /// The returned IAsyncResult must be passed to EndAlertsGetAroundWithSpan to obtain the
        /// array; callback and asyncState follow the standard AsyncCallback pattern.
        /// </summary>
        IAsyncResult BeginAlertsGetAroundWithSpan(string token, Guid[] alertIds, DateTime centerTime, ITimeDuration maxTimeBefore, int maxCountBefore, ITimeDuration maxTimeAfter, int maxCountAfter, AsyncCallback callback, object asyncState);

        IAlertOccurrence[] EndAlertsGetAroundWithSpan(IAsyncResult asyncResult);

        /// <summary>
        /// Takes no token. The version is split into two integers and a string, so the revision
        /// part is not required to be numeric.
        /// </summary>
        ISmartClientVersion CheckSmartClientVersion(int major, int minor, string revision);

        void CheckSmartClientVersionAsync(int major, int minor, string revision);

        void CheckSmartClientVersionAsync(int major, int minor, string revision, object userState);

        IAsyncResult BeginCheckSmartClientVersion(int major, int minor, string revision, AsyncCallback callback, object asyncState);

        ISmartClientVersion EndCheckSmartClientVersion(IAsyncResult asyncResult);

        /// <summary>
        /// Returns nothing on success, but in the Begin form EndEventTrigger must still be called
        /// with the IAsyncResult to finish the call.
        /// </summary>
        void EventTrigger(string token, Guid eventId);

        void EventTriggerAsync(string token, Guid eventId);

        void EventTriggerAsync(string token, Guid eventId, object userState);

        IAsyncResult BeginEventTrigger(string token, Guid eventId, AsyncCallback callback, object asyncState);

        void EndEventTrigger(IAsyncResult asyncResult);

        /// <summary>
        /// Same as EventTrigger plus metadata; build that array with Create(KeyValue[]) since this
        /// method takes the IKeyValue interface type.
        /// </summary>
        void EventTriggerWithMetadata(string token, Guid eventId, IKeyValue[] metadata);

        void EventTriggerWithMetadataAsync(string token, Guid eventId, IKeyValue[] metadata);

        void EventTriggerWithMetadataAsync(string token, Guid eventId, IKeyValue[] metadata, object userState);

        IAsyncResult BeginEventTriggerWithMetadata(string token, Guid eventId, IKeyValue[] metadata, AsyncCallback callback, object asyncState);

        void EndEventTriggerWithMetadata(IAsyncResult asyncResult);

        /// <summary>
        /// The withSetting flag is passed through to the server call and is part of every form of
        /// this operation, including the Begin form.
        /// </summary>
        IClientProfile GetClientProfile(string token, bool withSetting);

        void GetClientProfileAsync(string token, bool withSetting);

        void GetClientProfileAsync(string token, bool withSetting, object userState);

        IAsyncResult BeginGetClientProfile(string token, bool withSetting, AsyncCallback callback, object asyncState);

        IClientProfile EndGetClientProfile(IAsyncResult asyncResult);

        /// <summary>
        /// Takes only a token and returns the whole configuration as one IConfigurationInfo.
        /// </summary>
        IConfigurationInfo GetConfiguration(string token);

        void GetConfigurationAsync(string token);

        void GetConfigurationAsync(string token, object userState);

        IAsyncResult BeginGetConfiguration(string token, AsyncCallback callback, object asyncState);

        IConfigurationInfo EndGetConfiguration(IAsyncResult asyncResult);

        /// <summary>
        /// Global and User reads share exactly the same parameters, so the scope is chosen only by
        /// which method is called; swapping them compiles without complaint.
        /// </summary>
        ICustomSetting GetCustomSettingDataGlobal(string token, Guid customSettingId);

        void GetCustomSettingDataGlobalAsync(string token, Guid customSettingId);

        void GetCustomSettingDataGlobalAsync(string token, Guid customSettingId, object userState);

        IAsyncResult BeginGetCustomSettingDataGlobal(string token, Guid customSettingId, AsyncCallback callback, object asyncState);

        ICustomSetting EndGetCustomSettingDataGlobal(IAsyncResult asyncResult);

        /// <summary>
        /// Counterpart of GetCustomSettingDataGlobal, with the same token and customSettingId
        /// arguments and the same ICustomSetting result.
        /// </summary>
        ICustomSetting GetCustomSettingDataUser(string token, Guid customSettingId);

        void GetCustomSettingDataUserAsync(string token, Guid customSettingId);

        void GetCustomSettingDataUserAsync(string token, Guid customSettingId, object userState);

        IAsyncResult BeginGetCustomSettingDataUser(string token, Guid customSettingId, AsyncCallback callback, object asyncState);

        ICustomSetting EndGetCustomSettingDataUser(IAsyncResult asyncResult);

        /// <summary>
        /// This and the GetServerVersion, GetSmartClientVersion, GetSystemLicenseInfo, GetVersion
        /// and GetVmoServicesList queries take no token at all.
        /// </summary>
        IProductInfo GetProductInfo();

        void GetProductInfoAsync();

        void GetProductInfoAsync(object userState);

        IAsyncResult BeginGetProductInfo(AsyncCallback callback, object asyncState);

        IProductInfo EndGetProductInfo(IAsyncResult asyncResult);

        /// <summary>
        /// Version as a string, unlike GetVersion below which returns an int; the two are separate
        /// calls with separate events.
        /// </summary>
        string GetServerVersion();

        void GetServerVersionAsync();

        void GetServerVersionAsync(object userState);

        IAsyncResult BeginGetServerVersion(AsyncCallback callback, object asyncState);

        string EndGetServerVersion(IAsyncResult asyncResult);

        ISmartClientVersion GetSmartClientVersion();

        void GetSmartClientVersionAsync();

        void GetSmartClientVersionAsync(object userState);

        IAsyncResult BeginGetSmartClientVersion(AsyncCallback callback, object asyncState);

        ISmartClientVersion EndGetSmartClientVersion(IAsyncResult asyncResult);

        ISystemLicenseInfo GetSystemLicenseInfo();

        void GetSystemLicenseInfoAsync();

        void GetSystemLicenseInfoAsync(object userState);

        IAsyncResult BeginGetSystemLicenseInfo(AsyncCallback callback, object asyncState);

        ISystemLicenseInfo EndGetSystemLicenseInfo(IAsyncResult asyncResult);

        /// <summary>
        /// Needs a token, unlike the neighbouring info queries, and returns the details as one
        /// IUserInfo.
        /// </summary>
        IUserInfo GetUserInfo(string token);

        void GetUserInfoAsync(string token);

        void GetUserInfoAsync(string token, object userState);

        IAsyncResult BeginGetUserInfo(string token, AsyncCallback callback, object asyncState);

        IUserInfo EndGetUserInfo(IAsyncResult asyncResult);

        /// <summary>
        /// Integer version; EndGetVersion returns the same int for the Begin form.
        /// </summary>
        int GetVersion();

        void GetVersionAsync();

        void GetVersionAsync(object userState);

        IAsyncResult BeginGetVersion(AsyncCallback callback, object asyncState);

        int EndGetVersion(IAsyncResult asyncResult);

        /// <summary>
        /// Fetches one view group's full data by id, in contrast to GetViewGroups which returns the
        /// list as IViewGroupInfo entries.
        /// </summary>
        IViewGroup GetViewGroupData(string token, Guid viewGroupId);

        void GetViewGroupDataAsync(string token, Guid viewGroupId);

        void GetViewGroupDataAsync(string token, Guid viewGroupId, object userState);

        IAsyncResult BeginGetViewGroupData(string token, Guid viewGroupId, AsyncCallback callback, object asyncState);

        IViewGroup EndGetViewGroupData(IAsyncResult asyncResult);

        IViewGroupInfo[] GetViewGroups(string token);

        void GetViewGroupsAsync(string token);

        void GetViewGroupsAsync(string token, object userState);

        IAsyncResult BeginGetViewGroups(string token, AsyncCallback callback, object asyncState);

        IViewGroupInfo[] EndGetViewGroups(IAsyncResult asyncResult);

        /// <summary>
        /// Returns the list as IDictionaryEntry pairs rather than a dedicated service type.
        /// </summary>
        IDictionaryEntry[] GetVmoServicesList();

        void GetVmoServicesListAsync();

        void GetVmoServicesListAsync(object userState);

        IAsyncResult BeginGetVmoServicesList(AsyncCallback callback, object asyncState);

        IDictionaryEntry[] EndGetVmoServicesList(IAsyncResult asyncResult);

        /// <summary>
        /// Only a blocking form exists, with no Async overloads, Begin/End pair or Completed event,
        /// and it returns nothing.
        /// </summary>
        void SetDualAuthorizationId(string authorizationId);

        /// <summary>
        /// Like SetDualAuthorizationId, only synchronous; it takes a user-domain name plus an
        /// AuthorizationActionType and returns a string.
        /// </summary>
        string Authorize(string userDomainName, AuthorizationActionType type);

        /// <summary>
        /// Keyed by an instance Guid plus the current token, rather than a token alone; the result
        /// comes back as ILoginInfo.
        /// </summary>
        ILoginInfo Login(Guid instanceId, string currentToken);

        void LoginAsync(Guid instanceId, string currentToken);

        void LoginAsync(Guid instanceId, string currentToken, object userState);

        IAsyncResult BeginLogin(Guid instanceId, string currentToken, AsyncCallback callback, object asyncState);

        ILoginInfo EndLogin(IAsyncResult asyncResult);

        /// <summary>
        /// Takes the same instanceId and currentToken pair as Login and returns nothing.
        /// </summary>
        void Logout(Guid instanceId, string currentToken);

        void LogoutAsync(Guid instanceId, string currentToken);

        void LogoutAsync(Guid instanceId, string currentToken, object userState);

        IAsyncResult BeginLogout(Guid instanceId, string currentToken, AsyncCallback callback, object asyncState);

        void EndLogout(IAsyncResult asyncResult);

        /// <summary>
        /// Both ids are Guids in the order matrixMonitorId then deviceId, so swapping them compiles
        /// silently; keep that order in every form.
        /// </summary>
        void MatrixMonitorActivateCamera(string token, Guid matrixMonitorId, Guid deviceId);

        void MatrixMonitorActivateCameraAsync(string token, Guid matrixMonitorId, Guid deviceId);

        void MatrixMonitorActivateCameraAsync(string token, Guid matrixMonitorId, Guid deviceId, object userState);

        IAsyncResult BeginMatrixMonitorActivateCamera(string token, Guid matrixMonitorId, Guid deviceId, AsyncCallback callback, object asyncState);

        void EndMatrixMonitorActivateCamera(IAsyncResult asyncResult);

        /// <summary>
        /// changesFrom is a DateTime starting point; the changes come back as an IChange array.
        /// </summary>
        IChange[] QueryChanges(string token, DateTime changesFrom);

        void QueryChangesAsync(string token, DateTime changesFrom);

        void QueryChangesAsync(string token, DateTime changesFrom, object userState);

        IAsyncResult BeginQueryChanges(string token, DateTime changesFrom, AsyncCallback callback, object asyncState);

        IChange[] EndQueryChanges(IAsyncResult asyncResult);

        /// <summary>
        /// Looks up one recorder by its Guid and returns an IRecorderInfo.
        /// </summary>
        IRecorderInfo QueryRecorderInfo(string token, Guid recorderId);

        void QueryRecorderInfoAsync(string token, Guid recorderId);

        void QueryRecorderInfoAsync(string token, Guid recorderId, object userState);

        IAsyncResult BeginQueryRecorderInfo(string token, Guid recorderId, AsyncCallback callback, object asyncState);

        IRecorderInfo EndQueryRecorderInfo(IAsyncResult asyncResult);

        /// <summary>
        /// The outcome is a SetCustomSettingResultType, the same type that
        /// ISetCustomSettingDataGlobalCompletedEventArgs exposes as Result; forceOverride is a
        /// plain flag passed with the data.
        /// </summary>
        SetCustomSettingResultType SetCustomSettingDataGlobal(string token, Guid customSettingId, ICustomSettingData customSettingData, bool forceOverride);

        void SetCustomSettingDataGlobalAsync(string token, Guid customSettingId, ICustomSettingData customSettingData, bool forceOverride);

        void SetCustomSettingDataGlobalAsync(string token, Guid customSettingId, ICustomSettingData customSettingData, bool forceOverride, object userState);

        IAsyncResult BeginSetCustomSettingDataGlobal(string token, Guid customSettingId, ICustomSettingData customSettingData, bool forceOverride, AsyncCallback callback, object asyncState);

        SetCustomSettingResultType EndSetCustomSettingDataGlobal(IAsyncResult asyncResult);

        /// <summary>
        /// Same parameters and result type as the Global setter; the User scope is chosen only by
        /// the method name.
        /// </summary>
        SetCustomSettingResultType SetCustomSettingDataUser(string token, Guid customSettingId, ICustomSettingData customSettingData, bool forceOverride);

        void SetCustomSettingDataUserAsync(string token, Guid customSettingId, ICustomSettingData customSettingData, bool forceOverride);

        void SetCustomSettingDataUserAsync(string token, Guid customSettingId, ICustomSettingData customSettingData, bool forceOverride, object userState);

        IAsyncResult BeginSetCustomSettingDataUser(string token, Guid customSettingId, ICustomSettingData customSettingData, bool forceOverride, AsyncCallback callback, object asyncState);

        SetCustomSettingResultType EndSetCustomSettingDataUser(IAsyncResult asyncResult);

        /// <summary>
        /// Takes the IViewGroupData made by Create(ViewGroupData) and reports a
        /// SetViewGroupDataResultType, the type ISetViewGroupDataCompletedEventArgs exposes as
        /// Result.
        /// </summary>
        SetViewGroupDataResultType SetViewGroupData(string token, Guid viewGroupId, IViewGroupData viewGroupdata);

        void SetViewGroupDataAsync(string token, Guid viewGroupId, IViewGroupData viewGroupdata);

        void SetViewGroupDataAsync(string token, Guid viewGroupId, IViewGroupData viewGroupdata, object userState);

        IAsyncResult BeginSetViewGroupData(string token, Guid viewGroupId, IViewGroupData viewGroupdata, AsyncCallback callback, object asyncState);

        SetViewGroupDataResultType EndSetViewGroupData(IAsyncResult asyncResult);

        /// <summary>
        /// Positional order matters: timeBegin, timeTrigged, timeEnd, then reference, header,
        /// description. All three times are DateTime and all three texts are strings, so a mix-up
        /// still compiles.
        /// </summary>
        IBookmark BookmarkCreate(string token, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description);

        void BookmarkCreateAsync(string token, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description);

        void BookmarkCreateAsync(string token, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description, object userState);

        IAsyncResult BeginBookmarkCreate(string token, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description, AsyncCallback callback, object asyncState);

        IBookmark EndBookmarkCreate(IAsyncResult asyncResult);

        /// <summary>
        /// Returns nothing; the Begin form still needs EndBookmarkDelete to complete.
        /// </summary>
        void BookmarkDelete(string token, Guid bookmarkId);

        void BookmarkDeleteAsync(string token, Guid bookmarkId);

        void BookmarkDeleteAsync(string token, Guid bookmarkId, object userState);

        IAsyncResult BeginBookmarkDelete(string token, Guid bookmarkId, AsyncCallback callback, object asyncState);

        void EndBookmarkDelete(IAsyncResult asyncResult);

        IBookmark BookmarkGet(string token, Guid bookmarkId);

        void BookmarkGetAsync(string token, Guid bookmarkId);

        void BookmarkGetAsync(string token, Guid bookmarkId, object userState);

        IAsyncResult BeginBookmarkGet(string token, Guid bookmarkId, AsyncCallback callback, object asyncState);

        IBookmark EndBookmarkGet(IAsyncResult asyncResult);

        /// <summary>
        /// Takes a single device id and a live flag and returns an IBookmarkReference, a different
        /// type from the string reference that BookmarkCreate takes.
        /// </summary>
        IBookmarkReference BookmarkGetNewReference(string token, Guid deviceId, bool live);

        void BookmarkGetNewReferenceAsync(string token, Guid deviceId, bool live);

        void BookmarkGetNewReferenceAsync(string token, Guid deviceId, bool live, object userState);

        IAsyncResult BeginBookmarkGetNewReference(string token, Guid deviceId, bool live, AsyncCallback callback, object asyncState);

        IBookmarkReference EndBookmarkGetNewReference(IAsyncResult asyncResult);

        /// <summary>
        /// Searches outward from an existing bookmark id instead of from a time; the other filters
        /// match BookmarkSearchTime exactly, with both a time limit and a count limit.
        /// </summary>
        IBookmark[] BookmarkSearchFromBookmark(string token, Guid fromBookmarkId, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr);

        void BookmarkSearchFromBookmarkAsync(string token, Guid fromBookmarkId, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr);

        void BookmarkSearchFromBookmarkAsync(string token, Guid fromBookmarkId, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object userState);

        IAsyncResult BeginBookmarkSearchFromBookmark(string token, Guid fromBookmarkId, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, AsyncCallback callback, object asyncState);

        IBookmark[] EndBookmarkSearchFromBookmark(IAsyncResult asyncResult);

        /// <summary>
        /// Same filters as BookmarkSearchFromBookmark, but the starting point is a DateTime. The
        /// device types, device ids, users and search string narrow the result.
        /// </summary>
        IBookmark[] BookmarkSearchTime(string token, DateTime time, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr);

        void BookmarkSearchTimeAsync(string token, DateTime time, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr);

        void BookmarkSearchTimeAsync(string token, DateTime time, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object userState);

        IAsyncResult BeginBookmarkSearchTime(string token, DateTime time, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, AsyncCallback callback, object asyncState);

        IBookmark[] EndBookmarkSearchTime(IAsyncResult asyncResult);

        /// <summary>
        /// Like BookmarkCreate with bookmarkId placed first; bookmarkId and deviceId are both
        /// Guids, so keep them in this order.
        /// </summary>
        IBookmark BookmarkUpdate(string token, Guid bookmarkId, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description);

        void BookmarkUpdateAsync(string token, Guid bookmarkId, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description);

        void BookmarkUpdateAsync(string token, Guid bookmarkId, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description, object userState);

        IAsyncResult BeginBookmarkUpdate(string token, Guid bookmarkId, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description, AsyncCallback callback, object asyncState);

        IBookmark EndBookmarkUpdate(IAsyncResult asyncResult);

        /// <summary>
        /// Lists the presets of one device as IPresetInfo entries.
        /// </summary>
        IPresetInfo[] GetPresets(string token, Guid deviceId);

        void GetPresetsAsync(string token, Guid deviceId);

        void GetPresetsAsync(string token, Guid deviceId, object userState);

        IAsyncResult BeginGetPresets(string token, Guid deviceId, AsyncCallback callback, object asyncState);

        IPresetInfo[] EndGetPresets(IAsyncResult asyncResult);

        /// <summary>
        /// Sets the order of a device's presets from the sequence of ids in the array.
        /// </summary>
        void OrderPresets(string token, Guid deviceId, Guid[] ids);

        void OrderPresetsAsync(string token, Guid deviceId, Guid[] ids);

        void OrderPresetsAsync(string token, Guid deviceId, Guid[] ids, object userState);

        IAsyncResult BeginOrderPresets(string token, Guid deviceId, Guid[] ids, AsyncCallback callback, object asyncState);

        void EndOrderPresets(IAsyncResult asyncResult);

        /// <summary>
        /// The preset id comes before deviceId here, the opposite of CreatePreset, which has
        /// deviceId first; both are Guids.
        /// </summary>
        void UpdatePresetName(string token, Guid id, Guid deviceId, string newName);

        void UpdatePresetNameAsync(string token, Guid id, Guid deviceId, string newName);

        void UpdatePresetNameAsync(string token, Guid id, Guid deviceId, string newName, object userState);

        IAsyncResult BeginUpdatePresetName(string token, Guid id, Guid deviceId, string newName, AsyncCallback callback, object asyncState);

        void EndUpdatePresetName(IAsyncResult asyncResult);

        /// <summary>
        /// Takes no position argument, only the preset id and deviceId, in the same order as
        /// UpdatePresetName.
        /// </summary>
        void UpdatePresetPosition(string token, Guid id, Guid deviceId);

        void UpdatePresetPositionAsync(string token, Guid id, Guid deviceId);

        void UpdatePresetPositionAsync(string token, Guid id, Guid deviceId, object userState);

        IAsyncResult BeginUpdatePresetPosition(string token, Guid id, Guid deviceId, AsyncCallback callback, object asyncState);

        void EndUpdatePresetPosition(IAsyncResult asyncResult);

        /// <summary>
        /// Returns the new preset's Guid, which is the id later passed to UpdatePresetName,
        /// UpdatePresetPosition and DeletePreset.
        /// </summary>
        Guid CreatePreset(string token, Guid deviceId, string name);

        void CreatePresetAsync(string token, Guid deviceId, string name);

        void CreatePresetAsync(string token, Guid deviceId, string name, object userState);

        IAsyncResult BeginCreatePreset(string token, Guid deviceId, string name, AsyncCallback callback, object asyncState);

        Guid EndCreatePreset(IAsyncResult asyncResult);

        /// <summary>
        /// Preset id first, then deviceId, matching the update methods.
        /// </summary>
        void DeletePreset(string token, Guid id, Guid deviceId);

        void DeletePresetAsync(string token, Guid id, Guid deviceId);

        void DeletePresetAsync(string token, Guid id, Guid deviceId, object userState);

        IAsyncResult BeginDeletePreset(string token, Guid id, Guid deviceId, AsyncCallback callback, object asyncState);

        void EndDeletePreset(IAsyncResult asyncResult);

        /// <summary>
        /// Unlike BookmarkGetNewReference, this takes an array of device ids, even though the
        /// parameter name is singular.
        /// </summary>
        IMarkedDataReference MarkedDataGetNewReference(string token, Guid[] deviceId, bool live);

        void MarkedDataGetNewReferenceAsync(string token, Guid[] deviceId, bool live);

        void MarkedDataGetNewReferenceAsync(string token, Guid[] deviceId, bool live, object userState);

        IAsyncResult BeginMarkedDataGetNewReference(string token, Guid[] deviceId, bool live, AsyncCallback callback, object asyncState);

        IMarkedDataReference EndMarkedDataGetNewReference(IAsyncResult asyncResult);

        /// <summary>
        /// The caller supplies markedDataId. The three DateTimes run start, tag, end;
        /// markedDataType is a plain int; useRetention, retentionExpire and retentionOption travel
        /// together.
        /// </summary>
        IMarkedDataResult MarkedDataCreate(string token, Guid markedDataId, Guid[] deviceIds, DateTime timeStart, DateTime timeTag, DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, DateTime retentionExpire, IRetentionOption retentionOption);

        void MarkedDataCreateAsync(string token, Guid markedDataId, Guid[] deviceIds, DateTime timeStart, DateTime timeTag, DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, DateTime retentionExpire, IRetentionOption retentionOption);

        void MarkedDataCreateAsync(string token, Guid markedDataId, Guid[] deviceIds, DateTime timeStart, DateTime timeTag, DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, DateTime retentionExpire, IRetentionOption retentionOption, object userState);

        IAsyncResult BeginMarkedDataCreate(string token, Guid markedDataId, Guid[] deviceIds, DateTime timeStart, DateTime timeTag, DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, DateTime retentionExpire, IRetentionOption retentionOption, AsyncCallback callback, object asyncState);

        IMarkedDataResult EndMarkedDataCreate(IAsyncResult asyncResult);

        /// <summary>
        /// Has exactly the same parameter list as MarkedDataCreate and the same IMarkedDataResult
        /// result, so only the method chosen tells create from update.
        /// </summary>
        IMarkedDataResult MarkedDataUpdate(string token, Guid markedDataId, Guid[] deviceIds, DateTime timeStart, DateTime timeTag, DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, DateTime retentionExpire, IRetentionOption retentionOption);
        
        void MarkedDataUpdateAsync(string token, Guid markedDataId, Guid[] deviceIds, DateTime timeStart, DateTime timeTag, DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, DateTime retentionExpire, IRetentionOption retentionOption);

        void MarkedDataUpdateAsync(string token, Guid markedDataId, Guid[] deviceIds, DateTime timeStart, DateTime timeTag, DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, DateTime retentionExpire, IRetentionOption retentionOption, object userState);

        IAsyncResult BeginMarkedDataUpdate(string token, Guid markedDataId, Guid[] deviceIds, DateTime timeStart, DateTime timeTag, DateTime timeEnd, string reference, string header, string description, int markedDataType, bool useRetention, DateTime retentionExpire, IRetentionOption retentionOption, AsyncCallback callback, object asyncState);

        IMarkedDataResult EndMarkedDataUpdate(IAsyncResult asyncResult);

        /// <summary>
        /// Takes an array of ids and returns an array of IMarkedDataResult rather than one combined
        /// result.
        /// </summary>
        IMarkedDataResult[] MarkedDataDelete(string token, Guid[] markedDataId);

        void MarkedDataDeleteAsync(string token, Guid[] markedDataId);

        void MarkedDataDeleteAsync(string token, Guid[] markedDataId, object userState);

        IAsyncResult BeginMarkedDataDelete(string token, Guid[] markedDataId, AsyncCallback callback, object asyncState);

        IMarkedDataResult[] EndMarkedDataDelete(IAsyncResult asyncResult);

        IMarkedData MarkedDataGet(string token, Guid markedDataId);

        void MarkedDataGetAsync(string token, Guid markedDataId);

        void MarkedDataGetAsync(string token, Guid markedDataId, object userState);

        IAsyncResult BeginMarkedDataGet(string token, Guid markedDataId, AsyncCallback callback, object asyncState);

        IMarkedData EndMarkedDataGet(IAsyncResult asyncResult);

        /// <summary>
        /// Filters by devices, text and users plus four from/to DateTime ranges (created,
        /// marked-data, tag time, retention expiry). Results are paged by pageIndex and pageSize
        /// and sorted by sortOrder, with sortAscending choosing the direction.
        /// </summary>
        IMarkedData[] MarkedDataSearch(string token, Guid[] deviceIds, string searchText, string[] users, DateTime createdFromTime, DateTime createdToTime, DateTime markedDataFromTime, DateTime markedDataToTime, DateTime tagTimeFromTime, DateTime tagTimeToTime, DateTime retentionExpireFrom, DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending);

        void MarkedDataSearchAsync(string token, Guid[] deviceIds, string searchText, string[] users, DateTime createdFromTime, DateTime createdToTime, DateTime markedDataFromTime, DateTime markedDataToTime, DateTime tagTimeFromTime, DateTime tagTimeToTime, DateTime retentionExpireFrom, DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending);

        void MarkedDataSearchAsync(string token, Guid[] deviceIds, string searchText, string[] users, DateTime createdFromTime, DateTime createdToTime, DateTime markedDataFromTime, DateTime markedDataToTime, DateTime tagTimeFromTime, DateTime tagTimeToTime, DateTime retentionExpireFrom, DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending, object userState);

        IAsyncResult BeginMarkedDataSearch(string token, Guid[] deviceIds, string searchText, string[] users, DateTime createdFromTime, DateTime createdToTime, DateTime markedDataFromTime, DateTime markedDataToTime, DateTime tagTimeFromTime, DateTime tagTimeToTime, DateTime retentionExpireFrom, DateTime retentionExpireTo, int pageIndex, int pageSize, SortOrderOption sortOrder, bool sortAscending, AsyncCallback callback, object asyncState);

        IMarkedData[] EndMarkedDataSearch(IAsyncResult asyncResult);

    }
}
