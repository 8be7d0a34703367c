/*
 * Represents a system in a tree organised by configured groups rather than by recorder. The
 * constructor stores the system info and filter and copies connection, credential and system
 * properties onto the item, duplicating ServerType as ProductCode. GetChildren populates the
 * system info and calls one static Build helper per kind allowed by the filter, keeping the
 * non-null results in a fixed order. Each helper turns the matching group list of
 * ConfigurationInfo into a FolderItem of group folders and returns null when there are no groups
 * or when anything throws.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Client;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Resources;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// This is recording server in the information tree of SDK
    /// </summary>

    public class ServerFolderByGroupItem : Item
    {
        private ISystemInfo _sysInfo;
        /// <summary>
        /// Guid.Empty means all kinds; a Kind value keeps only its group folder, and kinds without
        /// a helper, such as Hardware, give an empty list.
        /// </summary>
        private Guid _filterKind;

        /// <summary>
        /// Make instance.
        /// </summary>
        /// <param name="systemInfo">the system info</param>
        /// <param name="filterKind">Only generate according to filter, which should be Kind.XXXX of Guid.Empty</param>
        public ServerFolderByGroupItem(ISystemInfo systemInfo, Guid filterKind) :
            base(systemInfo.ServerId, Guid.Empty, systemInfo.Id, systemInfo.Name, FolderType.UserDefined, Kind.Server) // Server is used to indicate a special icon
        {
            _sysInfo = systemInfo;
            _filterKind = filterKind;

            Properties["URL"] = systemInfo.Url;
            // Address keeps only the host part of the system URL, dropping scheme, port and path.
            Properties["Address"] = new UriBuilder(systemInfo.Url).Host;
            Properties["Port"] = systemInfo.Port.ToString();
            Properties["Guid"] = systemInfo.Id.ToString();
            // Credentials are read without a null check here, so the system info must carry
            // credentials or the constructor throws a NullReferenceException.
            Properties["UserName"] = string.IsNullOrEmpty(systemInfo.Credentials.Domain) ? systemInfo.Credentials.UserName : systemInfo.Credentials.Domain + "\\" + systemInfo.Credentials.UserName;
            Properties["Password"] = systemInfo.Credentials.Password;
            Properties["MacAddress"] = systemInfo.MacAddress != null ? systemInfo.MacAddress : "";
            foreach (string key in systemInfo.Properties.Keys)
            {
                Properties[key] = systemInfo.Properties[key];
                // ServerType is kept under its own key and also under ProductCode, so both names
                // read the same value.
                if (key == "ServerType")
                    Properties["ProductCode"] = systemInfo.Properties[key];
            }
        }

        /// <summary>
        /// Calculate the children. They are filtered according to the filter kind in the
        /// constructor.
        /// </summary>
        /// <returns></returns>
        public override List<Item> GetChildren()
        {
            // Populate runs on each call; when the system is still not populated an empty list is
            // returned.
            _sysInfo.Populate();
            List<Item> newitems = new List<Item>();

            if (!_sysInfo.Populated)
                return newitems;

            // Each helper returns null when it has nothing to show or fails, and such results are
            // skipped, so the list holds only non-empty group folders, in the order camera, input,
            // output, microphone, metadata, event, alert, speaker.
            Item newitem;
            if (_filterKind == Guid.Empty|| _filterKind == Kind.Camera)
            {
                newitem = BuildCameraGroup(_sysInfo);
                if (newitem != null)
                    newitems.Add(newitem);
            }
            if (_filterKind == Guid.Empty|| _filterKind == Kind.InputEvent)
            {
                newitem = BuildInputGroup(_sysInfo);
                if (newitem != null)
                    newitems.Add(newitem);
            }
            if (_filterKind == Guid.Empty|| _filterKind == Kind.Output)
            {
                newitem = BuildOutputGroup(_sysInfo);
                if (newitem != null)
                    newitems.Add(newitem);
            }
            if (_filterKind == Guid.Empty|| _filterKind == Kind.Microphone)
            {
                newitem = BuildMicrophoneGroup(_sysInfo);
                if (newitem != null)
                    newitems.Add(newitem);
            }
            if (_filterKind == Guid.Empty || _filterKind == Kind.Metadata)
            {
                newitem = BuildMetadataDeviceGroup(_sysInfo);
                if (newitem != null)
                    newitems.Add(newitem);
            }
            if (_filterKind == Guid.Empty  || _filterKind == Kind.TriggerEvent)
            {
                newitem = BuildEventGroup(_sysInfo);
                if (newitem != null)
                    newitems.Add(newitem);
            }
            if (_filterKind == Guid.Empty|| _filterKind == Kind.Alert)
            {
                newitem = BuildAlertGroup(_sysInfo);
                if (newitem != null)
                    newitems.Add(newitem);
            }
            if (_filterKind == Guid.Empty  || _filterKind == Kind.Speaker)
            {
                newitem = BuildSpeakerGroup(_sysInfo);
                if (newitem != null)
                    newitems.Add(newitem);
            }
            return newitems;
        }

        /// <summary>
        /// Wraps one CameraFolderItem per camera group in a folder titled Strings.CameraGroups. No
        /// groups, or any exception such as a null ConfigurationInfo or group list, gives null, and
        /// the caller then omits the folder.
        /// </summary>
        internal static Item BuildCameraGroup(ISystemInfo systemInfo)
        {
            try
            {
                List<Item> newitems = new List<Item>();
                foreach (ICameraGroupInfo cameraGroup in systemInfo.ConfigurationInfo.CameraGroups)
                {
                    newitems.Add(new CameraFolderItem(systemInfo, Kind.Camera, cameraGroup, cameraGroup.Name));
                }
                if (newitems.Count > 0)
                    return new FolderItem(systemInfo.ServerId, Kind.Camera, Strings.CameraGroups, Kind.Camera, newitems);
            }
            catch
            {
            }
            return null;
        }


        /// <summary>
        /// Same pattern as BuildCameraGroup, with InputFolderItem children under a Kind.InputEvent
        /// folder.
        /// </summary>
        internal static Item BuildInputGroup(ISystemInfo systemInfo)
        {
            try
            {
                List<Item> newitems = new List<Item>();
                foreach (IInputGroupInfo inputGroup in systemInfo.ConfigurationInfo.InputGroups)
                {
                    newitems.Add(new InputFolderItem(systemInfo, Kind.InputEvent, inputGroup, inputGroup.Name));
                }
                if (newitems.Count > 0)
                    return new FolderItem(systemInfo.ServerId, Kind.InputEvent, Strings.InputGroups, Kind.InputEvent, newitems);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Same pattern, with OutputFolderItem children under a Kind.Output folder.
        /// </summary>
        internal static Item BuildOutputGroup(ISystemInfo systemInfo)
        {
            try
            {
                List<Item> newitems = new List<Item>();
                foreach (IOutputGroupInfo outputGroup in systemInfo.ConfigurationInfo.OutputGroups)
                {
                    newitems.Add(new OutputFolderItem(systemInfo, Kind.Output, outputGroup, outputGroup.Name));
                }
                if (newitems.Count > 0)
                    return new FolderItem(systemInfo.ServerId, Kind.Output, Strings.OutputGroups, Kind.Output, newitems);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Same pattern, with MicrophoneFolderItem children under a Kind.Microphone folder.
        /// </summary>
        internal static Item BuildMicrophoneGroup(ISystemInfo systemInfo)
        {
            try
            {
                List<Item> newitems = new List<Item>();
                foreach (IMicrophoneGroupInfo microphoneGroup in systemInfo.ConfigurationInfo.MicrophoneGroups)
                {
                    newitems.Add(new MicrophoneFolderItem(systemInfo, Kind.Microphone, microphoneGroup, microphoneGroup.Name));
                }
                if (newitems.Count > 0)
                    return new FolderItem(systemInfo.ServerId, Kind.Microphone, Strings.MicrophoneGroups, Kind.Microphone, newitems);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Build metadata device group
        /// </summary>
        /// <param name="systemInfo"></param>
        /// <returns></returns>
        public static Item BuildMetadataDeviceGroup(ISystemInfo systemInfo)
        {
            try
            {
                List<Item> newitems = new List<Item>();
                // A null group list returns null directly; in the other helpers the same case
                // throws inside foreach and the catch returns null.
                if (systemInfo.ConfigurationInfo.MetadataDeviceGroups == null)
                    return null;

                foreach (IMetadataDeviceGroupInfo microphoneGroup in systemInfo.ConfigurationInfo.MetadataDeviceGroups)
                {
                    newitems.Add(new MetadataDeviceFolderItem(systemInfo, Kind.Metadata, microphoneGroup, microphoneGroup.Name));
                }
                if (newitems.Count > 0)
                    return new FolderItem(systemInfo.ServerId, Kind.Metadata, Strings.MetadataDeviceGroups, Kind.Metadata, newitems);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Same pattern, with SpeakerFolderItem children under a Kind.Speaker folder.
        /// </summary>
        internal static Item BuildSpeakerGroup(ISystemInfo systemInfo)
        {
            try
            {
                List<Item> newitems = new List<Item>();
                foreach (ISpeakerGroupInfo speakerGroup in systemInfo.ConfigurationInfo.SpeakerGroups)
                {
                    newitems.Add(new SpeakerFolderItem(systemInfo, Kind.Speaker, speakerGroup, speakerGroup.Name));
                }
                if (newitems.Count > 0)
                    return new FolderItem(systemInfo.ServerId, Kind.Speaker, Strings.SpeakerGroups, Kind.Speaker, newitems);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Builds the event tree: one EventTypeFolderItem per event type group, plus a generic
        /// events folder for external system event types that belong to no group, all inside one
        /// Kind.TriggerEvent folder.
        /// </summary>
        internal static Item BuildEventGroup(ISystemInfo systemInfo)
        {
            try
            {
                List<Item> newitems = new List<Item>();
                // Starts with the three message-manager ids, then adds every grouped event type,
                // so none of these is listed as generic. An external type in group A appears only
                // under A's folder, while an ungrouped external type appears under the generic
                // folder.
                HashSet<Guid> numbersSet = new HashSet<Guid>();
                numbersSet.Add(MessageManager.StartRecordingGuid);
                numbersSet.Add(MessageManager.StopRecordingGuid);
                numbersSet.Add(MessageManager.RequestPlayAudioGuid);
                foreach (IEventTypeGroupInfo eventGroup in systemInfo.ConfigurationInfo.EventTypeGroups)
                {
                    newitems.Add(new EventTypeFolderItem(systemInfo, Kind.TriggerEvent, eventGroup, eventGroup.Name));
                    foreach (Guid typeGuid in eventGroup.EventTypes)
                    {
                        numbersSet.Add(typeGuid);
                    }
                }

                List<Item> systemItems = new List<Item>();
                // Only EventSource.External types qualify, and each becomes a DeviceItem of
                // Kind.InputEvent tagged with EventType and SubType Generic.
                foreach (ISystemEventTypeInfo sysEventType in systemInfo.ConfigurationInfo.SystemEventTypes)
                {
                    if (sysEventType.EventSource == VideoOS.Platform.SDK.Interface.EventSource.External && !numbersSet.Contains(sysEventType.EventTypeId))
                    {
                        ServerId s2 = systemInfo.ServerId;
                        Item item = new DeviceItem(s2, systemInfo.Id, sysEventType.EventTypeId, sysEventType.Name, Kind.InputEvent, null, null, null, null);
                        item.Properties["EventType"] = "Generic";
                        item.Properties["SubType"] = "Generic";
                        systemItems.Add(item);
                    }
                }
                // The generic subfolder is added only when it has items, and the outer folder is
                // built only when groups or generic items exist; with neither, null is returned.
                if (systemItems.Count > 0)
                    newitems.Add(new FolderItem(systemInfo.ServerId, Kind.InputEvent, Strings.GenericEvents, Kind.InputEvent, systemItems));

                if (newitems.Count > 0)
                    return new FolderItem(systemInfo.ServerId, Kind.TriggerEvent, Strings.EventGroups, Kind.TriggerEvent, newitems);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Same pattern as BuildCameraGroup, with AlertTypeFolderItem children under a Kind.Alert
        /// folder.
        /// </summary>
        internal static Item BuildAlertGroup(ISystemInfo systemInfo)
        {
            try
            {
                List<Item> newitems = new List<Item>();
                foreach (IAlertTypeGroupInfo alertGroup in systemInfo.ConfigurationInfo.AlertTypeGroups)
                {
                    newitems.Add(new AlertTypeFolderItem(systemInfo, Kind.Alert, alertGroup, alertGroup.Name));
                }
                if (newitems.Count > 0)
                    return new FolderItem(systemInfo.ServerId, Kind.Alert, Strings.AlertGroups, Kind.Alert, newitems);
            }
            catch
            {
            }
            return null;
        }
    }
}
