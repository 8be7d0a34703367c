namespace VideoOS.Platform.SDK.Interface
{
    using System;
    using System.Xml;

    /// <summary>
    /// The token of a login and how long it lives.
    /// </summary>
    public interface ILoginInfo
    {
        ITimeDuration TimeToLive { get; set; }

        DateTime RegistrationTime { get; set; }

        string Token { get; set; }
    }

    /// <summary>
    /// The logged in user.
    /// </summary>
    public interface IUserInfo
    {
    }

    /// <summary>
    /// The product of the server.
    /// </summary>
    public interface IProductInfo
    {
    }

    /// <summary>
    /// The license of the system.
    /// </summary>
    public interface ISystemLicenseInfo
    {
        bool Expires { get; set; }

        DateTime ExpiryDate { get; set; }

        string[] Features { get; set; }

        bool HasLicense { get; set; }

        string ProductSku { get; set; }

        string SLC { get; set; }
    }

    /// <summary>
    /// A client version and the upgrade offered for it.
    /// </summary>
    public interface ISmartClientVersion
    {
        IUpgradeInfo UpgradeInfo { get; set; }
    }

    /// <summary>
    /// Where and how a client upgrade is had.
    /// </summary>
    public interface IUpgradeInfo
    {
    }

    /// <summary>
    /// The client profile of the user with its settings.
    /// </summary>
    public interface IClientProfile
    {
        IClientProfileSetting[] ClientProfileSettings { get; set; }
    }

    /// <summary>
    /// One setting of a client profile.
    /// </summary>
    public interface IClientProfileSetting
    {
    }

    /// <summary>
    /// Custom setting data with its info.
    /// </summary>
    public interface ICustomSetting
    {
        ICustomSettingData CustomSettingData { get; set; }

        ICustomSettingInfo CustomSettingInfo { get; set; }
    }

    /// <summary>
    /// Versioned XML of a custom setting.
    /// </summary>
    public interface ICustomSettingData
    {
        XmlNode CustomSettingDataXml { get; set; }

        int DataVersion { get; set; }
    }

    /// <summary>
    /// Info on a custom setting.
    /// </summary>
    public interface ICustomSettingInfo
    {
    }

    /// <summary>
    /// A view group with its data.
    /// </summary>
    public interface IViewGroup
    {
        IViewGroupData ViewGroupData { get; set; }

        IViewGroupInfo ViewGroupInfo { get; set; }
    }

    /// <summary>
    /// Versioned XML of a view group.
    /// </summary>
    public interface IViewGroupData
    {
        XmlNode ViewGroupDataXml { get; set; }

        int DataVersion { get; set; }

        int XmlVersion { get; set; }
    }

    /// <summary>
    /// Info on a view group.
    /// </summary>
    public interface IViewGroupInfo
    {
        ViewGroupType ViewGroupType { get; set; }

        Guid Id { get; set; }

        DateTime LastModifiedTime { get; set; }

        string LastModifiedUser { get; set; }

        string Name { get; set; }

        bool ReadOnly { get; set; }
    }

    /// <summary>
    /// A key/value pair of event metadata.
    /// </summary>
    public interface IKeyValue
    {
        string Key { get; set; }

        string Value { get; set; }
    }

    /// <summary>
    /// One entry of the VMO service list.
    /// </summary>
    public interface IDictionaryEntry
    {
    }

    /// <summary>
    /// A change of the configuration since a given time.
    /// </summary>
    public interface IChange
    {
        IChangeType ChangeType { get; set; }

        string Id { get; set; }
    }

    /// <summary>
    /// What a configuration change touched.
    /// </summary>
    public interface IChangeType
    {
        bool Hardware { get; set; }

        bool Recorder { get; set; }
    }
}
