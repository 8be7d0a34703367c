using System;
using System.Net;
using System.Xml;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// A connection to one management server (or a local database), as held by a SystemInfo:
    /// login and token handling plus the server commands that the configuration and bookmark code call.
    /// </summary>
    public interface ILoginServer
    {
        /// <summary>Type of the connected server.</summary>
        ServerTypes ServerType { get; set; }
        /// <summary>Login info (token) of the current login.</summary>
        ILoginInfo LoginInfo { get; set; }
        /// <summary>User context of the login.</summary>
        UserContext UserContext { get; set; }
        /// <summary>Configuration of an XProtect Expert/Enterprise server, or null.</summary>
        XmlDocument EnterpriseSystemInfo { get; }
        /// <summary>Configuration of an XProtect Corporate server, or null.</summary>
        IConfigurationInfo CorporateSystemInfo { get; }

        /// <summary>Log in to the given system.</summary>
        bool Login(Uri uri);
        /// <summary>True while logged in.</summary>
        bool IsLoggedIn();
        /// <summary>Log out.</summary>
        void Logout();
        /// <summary>Identify the server type behind the uri.</summary>
        void CoordinateServertype(Uri uri, bool throwexception);
        /// <summary>True if the server answers.</summary>
        bool IsServerAvailable(Uri uri);
        /// <summary>Renew the token soon.</summary>
        void RequestNewToken();
        /// <summary>Log in if needed and read the configuration.</summary>
        bool GetSystemInfoAndLogin();

        ISystemLicenseInfo GetSystemLicenseInfo();
        IRecorderInfo[] GetRecorderInfos(Guid[] recorderIds);
        IHardwareInfo[] GetHardwareInfos(Guid[] hardwareIds);
        IRecorderInfo QueryRecorderInfo(Guid recorderId);
        IChange[] QueryChanges(DateTime changesFrom);
        IDeviceDisabledInfo[] GetDisabledDevices();
        IViewGroupInfo[] GetViewGroups();
        IViewGroup GetViewGroupData(Guid groupId);
        ICustomSetting GetCustomSettingDataUser(Guid platformDefinitionId);
        ICustomSetting GetCustomSettingDataGlobal(Guid platformDefinitionId);
        void SetCustomSettingGlobal(Guid id, XmlNode xml, int version, bool global);
        IAlertOccurrence[] GetAlerts(Guid guid, DateTime time, ITimeDuration timeBefore, int maxCountBefore, ITimeDuration timeAfter, int maxCountAfter);
        SequenceCollection GetSequences(Guid deviceId, DateTime time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType);
        void EventTrigger(Guid eventGuid);
        void EventTriggerWithMetadata(Guid eventGuid, IKeyValue[] metadata);
        void MatrixMonitorActivateCamera(Guid matrixGuid, Guid cameraGuid);
        void PTZMove(Guid deviceGuid, string direction);
        Guid CreatePreset(Guid deviceId, string name);
        void DeletePreset(Guid id, Guid deviceId);
        void UpdatePresetName(Guid id, Guid deviceId, string newName);
        void UpdatePresetPosition(Guid id, Guid deviceId);

        BookmarkSearchTimeCompletedEventHandler BookmarkSearchTimeCompletedEventHandler { get; set; }
        BookmarkSearchFromBookmarkCompletedEventHandler BookmarkSearchFromBookmarkCompletedEventHandler { get; set; }
        IBookmark BookmarkCreate(Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description);
        IBookmark BookmarkUpdate(Guid bookmarkId, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description);
        IBookmark BookmarkGet(Guid bookmarkId);
        void BookmarkDelete(Guid bookmarkId);
        IBookmarkReference BookmarkGetNewReference(Guid deviceId, bool live);
        IBookmark[] BookmarkSearchTime(DateTime time, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr);
        IBookmark[] BookmarkSearchFromBookmark(Guid fromBookmarkId, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr);
        void BookmarkSearchTimeAsync(DateTime time, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object searchData);
        void BookmarkSearchFromBookmarkAsync(Guid fromBookmarkId, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object searchData);
    }
}
