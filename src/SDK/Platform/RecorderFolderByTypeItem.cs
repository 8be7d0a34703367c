/*
 * Represents one recording server inside a system's by-type tree. The constructor stores the
 * system info, recorder and filter kind, rewrites the FQID so its parent is the system and its
 * object is the recorder, and fills connection and credential properties before copying every
 * system property over them. GetChildren populates the system info and returns fresh per-kind
 * folders for this recorder, each limited by the filter and by product support. GetParent returns
 * a new, unfiltered ServerFolderByTypeItem for the same system.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Resources;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// This is folder in the information tree of SDK, representing a XProtect recorder and its configuration.
    /// </summary>

    public class RecorderFolderByTypeItem : Item
    {       
        private ISystemInfo _sysInfo;
        private IRecorder _recorder;
        /// <summary>
        /// Guid.Empty means every kind; a Kind value keeps only the matching folder, and a kind
        /// that no branch checks gives no children.
        /// </summary>
        private Guid _filterKind;

        /// <summary>
        /// Make instance.
        /// </summary>
        /// <param name="systemInfo">the system info</param>
        /// <param name="recorder">the recoding server</param>
        /// <param name="filterKind">Only generate according to filter, which should be Kind.XXXX of Guid.Empty</param>
        public RecorderFolderByTypeItem(ISystemInfo systemInfo, IRecorder recorder, Guid filterKind) :
            base(recorder.ServerId ,recorder.Name, FolderType.SystemDefined, Kind.Server) // Server is used to indicate a special icon
        {
            _sysInfo = systemInfo;
            _recorder = recorder;
            _filterKind = filterKind;

            // Overwrites what the base constructor set, so the item is identified by the
            // recorder's Guid under the system's Id.
            FQID.ParentId = systemInfo.Id; // Parent is the system folder
            FQID.ObjectId = recorder.Guid; // Object is the recorder itself
            // URL is assembled from scheme, host name and port, while Address parses HostName
            // alone and keeps only its host part, so a plain name such as rec1 stays rec1.
            Properties["URL"] = (new UriBuilder("http://", recorder.HostName, recorder.Port)).ToString();
            Properties["Address"] = new UriBuilder(recorder.HostName).Host;
            Properties["Guid"] = recorder.Guid.ToString();
            Properties["Port"] = recorder.Port.ToString();
            if (systemInfo.Credentials != null)
            {
                // Without a domain the user name is used as is; with Domain CORP and UserName op
                // the value is CORP\op. Missing credentials give empty strings.
                Properties["UserName"] = string.IsNullOrEmpty(systemInfo.Credentials.Domain) ? systemInfo.Credentials.UserName : systemInfo.Credentials.Domain + "\\" + systemInfo.Credentials.UserName;
                Properties["Password"] = systemInfo.Credentials.Password;
            }
            else
            {
                Properties["UserName"] = "";
                Properties["Password"] = "";
            }
            Properties["MacAddress"] = systemInfo.MacAddress != null ? systemInfo.MacAddress : "";
            // System properties are copied last, so any key they share with the values above
            // replaces the recorder-specific value.
            foreach (string key in systemInfo.Properties.Keys)
            {
                Properties[key] = systemInfo.Properties[key];
            }
        }

        /// <summary>
        /// Calculate the children. They are filtered according to the filter kind in the
        /// constructor.
        /// </summary>
        /// <returns></returns>
        public override List<Item> GetChildren()
        {
            // Populate is called on every expansion; if the system is still not populated
            // afterwards, an empty list is returned instead of partial folders.
            _sysInfo.Populate();
            List<Item> result = new List<Item>();

            if (!_sysInfo.Populated)
                return result;

            // The camera folder is added without a ProductSupportOfKind check, unlike the other
            // kinds.
            if (_filterKind == Guid.Empty  || _filterKind == Kind.Camera)
                result.Add(new AllRSFolderItem(FQID.ServerId, String.Format(Strings.AllCameras, _recorder.Name), Kind.Camera, _recorder));
            if (_filterKind == Guid.Empty  || _filterKind == Kind.InputEvent)
                if (_sysInfo.ProductSupportOfKind(Kind.InputEvent))
                    result.Add(new AllRSFolderItem(FQID.ServerId, String.Format(Strings.AllInputs, _recorder.Name), Kind.InputEvent, _recorder));
            if (_filterKind == Guid.Empty  || _filterKind == Kind.Output)
                if (_sysInfo.ProductSupportOfKind(Kind.Output))
                    result.Add(new AllRSFolderItem(FQID.ServerId, String.Format(Strings.AllOutputs, _recorder.Name), Kind.Output, _recorder));
            if (_filterKind == Guid.Empty  || _filterKind == Kind.Microphone)
                if (_sysInfo.ProductSupportOfKind(Kind.Microphone))
                    result.Add(new AllRSFolderItem(FQID.ServerId, String.Format(Strings.AllMicrophones, _recorder.Name), Kind.Microphone, _recorder));
            if (_filterKind == Guid.Empty  || _filterKind == Kind.Metadata)
                if (_sysInfo.ProductSupportOfKind(Kind.Metadata))
                    result.Add(new AllRSFolderItem(FQID.ServerId, String.Format(Strings.AllMetadataDevices, _recorder.Name), Kind.Metadata, _recorder));
            if (_filterKind == Guid.Empty  || _filterKind == Kind.Speaker)
                if (_sysInfo.ProductSupportOfKind(Kind.Speaker))
                    result.Add(new AllRSFolderItem(FQID.ServerId, String.Format(Strings.AllSpeakers, _recorder.Name), Kind.Speaker, _recorder));
            // Event and alert folders also require the server type XPE; for other server types
            // they never appear here.
            if (_filterKind == Guid.Empty  || _filterKind == Kind.TriggerEvent)
                if (_sysInfo.ProductSupportOfKind(Kind.TriggerEvent)  &&  FQID.ServerId.ServerType == "XPE")
                    result.Add(new AllRSFolderItem(FQID.ServerId, String.Format(Strings.AllEvents, _recorder.Name), Kind.TriggerEvent, _recorder));
            // Hardware uses HardwareFolderItem, which builds its children at once in its
            // constructor, instead of an AllRSFolderItem.
            if (_filterKind == Guid.Empty  ||  _filterKind == Kind.Hardware)
                if (_sysInfo.ProductSupportOfKind(Kind.Hardware))
                    result.Add(new HardwareFolderItem(FQID.ServerId, String.Format(Strings.AllHardware, _recorder.Name), _recorder));
            if (FQID.ServerId.ServerType == "XPE")
                if (_filterKind == Guid.Empty || _filterKind == Kind.Alert)
                    if (_sysInfo.ProductSupportOfKind(Kind.Alert) && FQID.ServerId.ServerType == "XPE")
                        result.Add(new AllRSFolderItem(_recorder.ServerId, String.Format(Strings.AllAlerts, _recorder.Name), Kind.Alert, _recorder));

            return result;
        }

        public override Item GetParent()
        {
            return new ServerFolderByTypeItem(_sysInfo, Guid.Empty);
        }

    }
}
