namespace VideoOS.Platform.SDK.Interface
{
    /// <summary>
    /// Handlers for the Completed events of IServerService; calls that return nothing, or whose
    /// result has no interface of its own, pass the plain IAsyncCompletedEventArgs.
    /// </summary>
    public delegate void AlertsGetAroundWithSpanCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void CheckSmartClientVersionCompletedEventHandler(object sender, ICheckSmartClientVersionCompletedEventArgs e);

    public delegate void EventTriggerCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void EventTriggerWithMetadataCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void GetClientProfileCompletedEventHandler(object sender, IGetClientProfileCompletedEventArgs e);

    public delegate void GetConfigurationCompletedEventHandler(object sender, IGetConfigurationCompletedEventArgs e);

    public delegate void GetCustomSettingDataGlobalCompletedEventHandler(object sender, IGetCustomSettingDataGlobalCompletedEventArgs e);

    public delegate void GetCustomSettingDataUserCompletedEventHandler(object sender, IGetCustomSettingDataUserCompletedEventArgs e);

    public delegate void GetProductInfoCompletedEventHandler(object sender, IGetProductInfoCompletedEventArgs e);

    public delegate void GetServerVersionCompletedEventHandler(object sender, IGetServerVersionCompletedEventArgs e);

    public delegate void GetSmartClientVersionCompletedEventHandler(object sender, IGetSmartClientVersionCompletedEventArgs e);

    public delegate void GetSystemLicenseInfoCompletedEventHandler(object sender, IGetSystemLicenseInfoCompletedEventArgs e);

    public delegate void GetUserInfoCompletedEventHandler(object sender, IGetUserInfoCompletedEventArgs e);

    public delegate void GetVersionCompletedEventHandler(object sender, IGetVersionCompletedEventArgs e);

    public delegate void GetVmoServicesListCompletedEventHandler(object sender, IGetVmoServicesListCompletedEventArgs e);

    public delegate void LoginCompletedEventHandler(object sender, ILoginCompletedEventArgs e);

    public delegate void LogoutCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void MatrixMonitorActivateCameraCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void QueryChangesCompletedEventHandler(object sender, IQueryChangesCompletedEventArgs e);

    public delegate void QueryRecorderInfoCompletedEventHandler(object sender, IQueryRecorderInfoCompletedEventArgs e);

    public delegate void SetCustomSettingDataGlobalCompletedEventHandler(object sender, ISetCustomSettingDataGlobalCompletedEventArgs e);

    public delegate void SetCustomSettingDataUserCompletedEventHandler(object sender, ISetCustomSettingDataUserCompletedEventArgs e);

    public delegate void BookmarkCreateCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void BookmarkUpdateCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void BookmarkSearchTimeCompletedEventHandler(object sender, IBookmarkSearchTimeCompletedEventArgs e);

    public delegate void BookmarkSearchFromBookmarkCompletedEventHandler(object sender, IBookmarkSearchFromBookmarkCompletedEventArgs e);

    public delegate void BookmarkGetNewReferenceCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void BookmarkDeleteCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void BookmarkGetCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void MarkedDataGetNewReferenceCompletedEventHandler(object sender, IMarkedDataGetNewReferenceCompletedEventArgs e);

    public delegate void MarkedDataCreateCompletedEventHandler(object sender, IMarkedDataCreateCompletedEventArgs e);

    public delegate void MarkedDataUpdateCompletedEventHandler(object sender, IMarkedDataUpdateCompletedEventArgs e);

    public delegate void MarkedDataDeleteCompletedEventHandler(object sender, IMarkedDataDeleteCompletedEventArgs e);

    public delegate void MarkedDataGetCompletedEventHandler(object sender, IMarkedDataGetCompletedEventArgs e);

    public delegate void MarkedDataSearchCompletedEventHandler(object sender, IMarkedDataSearchCompletedEventArgs e);

    public delegate void GetPresetsCompletedEventHandler(object sender, IGetPresetsCompletedEventArgs e);

    public delegate void OrderPresetsCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void UpdatePresetNameCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void UpdatePresetPositionCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);

    public delegate void CreatePresetCompletedEventHandler(object sender, ICreatePresetCompletedEventArgs e);

    public delegate void DeletePresetCompletedEventHandler(object sender, IAsyncCompletedEventArgs e);
}
