namespace VideoOS.Platform.SDK.Interface
{
    using System;

    /// <summary>
    /// Common part of the event data of every Completed event of IServerService.
    /// </summary>
    public interface IAsyncCompletedEventArgs
    {
        bool Cancelled { get; }

        Exception Error { get; }

        object UserState { get; }
    }

    /// <summary>
    /// Event data for BookmarkSearchFromBookmarkAsync, carrying the bookmarks found.
    /// </summary>
    public interface IBookmarkSearchFromBookmarkCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IBookmark[] Result { get; }
    }

    /// <summary>
    /// Event data for BookmarkSearchTimeAsync, carrying the bookmarks found.
    /// </summary>
    public interface IBookmarkSearchTimeCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IBookmark[] Result { get; }
    }

    /// <summary>
    /// Event data for CheckSmartClientVersionAsync.
    /// </summary>
    public interface ICheckSmartClientVersionCompletedEventArgs : IAsyncCompletedEventArgs
    {
        ISmartClientVersion Result { get; }
    }

    /// <summary>
    /// Event data for CreatePresetAsync, carrying the id of the new preset.
    /// </summary>
    public interface ICreatePresetCompletedEventArgs : IAsyncCompletedEventArgs
    {
        Guid Result { get; }
    }

    /// <summary>
    /// Event data for GetClientProfileAsync.
    /// </summary>
    public interface IGetClientProfileCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IClientProfile Result { get; }
    }

    /// <summary>
    /// Event data for GetConfigurationAsync.
    /// </summary>
    public interface IGetConfigurationCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IConfigurationInfo Result { get; }
    }

    /// <summary>
    /// Event data for GetCustomSettingDataGlobalAsync.
    /// </summary>
    public interface IGetCustomSettingDataGlobalCompletedEventArgs : IAsyncCompletedEventArgs
    {
        ICustomSetting Result { get; }
    }

    /// <summary>
    /// Event data for GetCustomSettingDataUserAsync.
    /// </summary>
    public interface IGetCustomSettingDataUserCompletedEventArgs : IAsyncCompletedEventArgs
    {
        ICustomSetting Result { get; }
    }

    /// <summary>
    /// Event data for GetPresetsAsync.
    /// </summary>
    public interface IGetPresetsCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IPresetInfo[] Result { get; }
    }

    /// <summary>
    /// Event data for GetProductInfoAsync.
    /// </summary>
    public interface IGetProductInfoCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IProductInfo Result { get; }
    }

    /// <summary>
    /// Event data for GetServerVersionAsync.
    /// </summary>
    public interface IGetServerVersionCompletedEventArgs : IAsyncCompletedEventArgs
    {
        string Result { get; }
    }

    /// <summary>
    /// Event data for GetSmartClientVersionAsync.
    /// </summary>
    public interface IGetSmartClientVersionCompletedEventArgs : IAsyncCompletedEventArgs
    {
        ISmartClientVersion Result { get; }
    }

    /// <summary>
    /// Event data for GetSystemLicenseInfoAsync.
    /// </summary>
    public interface IGetSystemLicenseInfoCompletedEventArgs : IAsyncCompletedEventArgs
    {
        ISystemLicenseInfo Result { get; }
    }

    /// <summary>
    /// Event data for GetUserInfoAsync.
    /// </summary>
    public interface IGetUserInfoCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IUserInfo Result { get; }
    }

    /// <summary>
    /// Event data for GetVersionAsync.
    /// </summary>
    public interface IGetVersionCompletedEventArgs : IAsyncCompletedEventArgs
    {
        int Result { get; }
    }

    /// <summary>
    /// Event data for GetVmoServicesListAsync.
    /// </summary>
    public interface IGetVmoServicesListCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IDictionaryEntry[] Result { get; }
    }

    /// <summary>
    /// Event data for LoginAsync, carrying the login info with the new token.
    /// </summary>
    public interface ILoginCompletedEventArgs : IAsyncCompletedEventArgs
    {
        ILoginInfo Result { get; }
    }

    /// <summary>
    /// Event data for MarkedDataCreateAsync.
    /// </summary>
    public interface IMarkedDataCreateCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IMarkedDataResult Result { get; }
    }

    /// <summary>
    /// Event data for MarkedDataDeleteAsync, with one result per marked data.
    /// </summary>
    public interface IMarkedDataDeleteCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IMarkedDataResult[] Result { get; }
    }

    /// <summary>
    /// Event data for MarkedDataGetAsync.
    /// </summary>
    public interface IMarkedDataGetCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IMarkedData Result { get; }
    }

    /// <summary>
    /// Event data for MarkedDataGetNewReferenceAsync.
    /// </summary>
    public interface IMarkedDataGetNewReferenceCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IMarkedDataReference Result { get; }
    }

    /// <summary>
    /// Event data for MarkedDataSearchAsync.
    /// </summary>
    public interface IMarkedDataSearchCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IMarkedData[] Result { get; }
    }

    /// <summary>
    /// Event data for MarkedDataUpdateAsync.
    /// </summary>
    public interface IMarkedDataUpdateCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IMarkedDataResult Result { get; }
    }

    /// <summary>
    /// Event data for QueryChangesAsync.
    /// </summary>
    public interface IQueryChangesCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IChange[] Result { get; }
    }

    /// <summary>
    /// Event data for QueryRecorderInfoAsync.
    /// </summary>
    public interface IQueryRecorderInfoCompletedEventArgs : IAsyncCompletedEventArgs
    {
        IRecorderInfo Result { get; }
    }
}
