/*
 * Represents the root folder of a system in the by-type tree. The constructor copies connection,
 * credential and system properties onto the item. GetChildren populates the system info, then adds
 * system-wide AllFolderItem lists for events, alerts, matrix monitors and transaction sources. It
 * follows them with one RecorderFolderByTypeItem per recorder and one unfiltered
 * ServerFolderByTypeItem per slave system that can be resolved. AllFolderItem and
 * RecorderFolderByTypeItem both return a new instance of this class from GetParent.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Resources;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// This is parent folder in the information tree of SDK. It is the root item of the XProtect system (recording server)
    /// </summary>    
    public class ServerFolderByTypeItem : Item
    {
        private ISystemInfo _sysInfo;
        private Guid _filterKind;

        /// <summary>
        /// Make instance.
        /// </summary>
        /// <param name="systemInfo">the system info</param>
        /// <param name="filterKind">Only generate according to filter, which should be Kind.XXXX of Guid.Empty</param>
        public ServerFolderByTypeItem(ISystemInfo systemInfo, Guid filterKind) :
            base(systemInfo.ServerId, Guid.Empty, systemInfo.Id, systemInfo.Name, FolderType.SystemDefined, Kind.Server)
        {
            _sysInfo = systemInfo;
            _filterKind = filterKind;

            Properties["URL"] = systemInfo.Url;
            // URL and URL_Server hold the same value.
            Properties["URL_Server"] = systemInfo.Url;
            // The host is taken from UrlUtil.BuildUri here, whereas the other folder items parse
            // with UriBuilder.
            Properties["Address"] = UrlUtil.BuildUri(systemInfo.Url).Host;
            Properties["Port"] = systemInfo.Port.ToString();
            Properties["Guid"] = systemInfo.Id.ToString();
            if (systemInfo.Credentials != null)
            {
                Properties["UserName"] = string.IsNullOrEmpty(systemInfo.Credentials.Domain) ?  systemInfo.Credentials.UserName : systemInfo.Credentials.Domain + "\\" + systemInfo.Credentials.UserName;
                Properties["Password"] = systemInfo.Credentials.Password;
            }
            else
            {
                Properties["UserName"] = "";
                Properties["Password"] = "";
            }
            Properties["MacAddress"] = systemInfo.MacAddress != null ? systemInfo.MacAddress : "";
            foreach (string key in systemInfo.Properties.Keys)
            {
                Properties[key] = systemInfo.Properties[key];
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
            _sysInfo.Populate();
            List<Item> newitems = new List<Item>();

            if (!_sysInfo.Populated)
                return newitems;

            // System-wide lists depend only on the filter and ProductSupportOfKind, and they are
            // added before the recorder folders.
            if (_filterKind == Guid.Empty || _filterKind == Kind.TriggerEvent)
                if (_sysInfo.ProductSupportOfKind(Kind.TriggerEvent))
                    newitems.Add(new AllFolderItem(_sysInfo, String.Format(Strings.AllEvents, _sysInfo.Name), Kind.TriggerEvent));
            if (_filterKind == Guid.Empty || _filterKind == Kind.Alert)
                if (_sysInfo.ProductSupportOfKind(Kind.Alert))
                    newitems.Add(new AllFolderItem(_sysInfo, String.Format(Strings.AllAlerts, _sysInfo.Name), Kind.Alert));
            if (_filterKind == Guid.Empty || _filterKind == Kind.Matrix)
                if (_sysInfo.ProductSupportOfKind(Kind.Matrix))
                    newitems.Add(new AllFolderItem(_sysInfo, String.Format(Strings.AllMatrix, _sysInfo.Name), Kind.Matrix));
            if (_filterKind == Guid.Empty || _filterKind == Kind.TransactSource)
                if (_sysInfo.ProductSupportOfKind(Kind.TransactSource))
                    newitems.Add(new AllFolderItem(_sysInfo, String.Format(Strings.AllTransactionSources, _sysInfo.Name), Kind.TransactSource));
            // Recorder and slave folders appear for an empty filter or a device-level kind; Alert
            // matches both this check and the alert list above, while TriggerEvent, Matrix and
            // TransactSource never produce recorder folders.
            if (_filterKind == Guid.Empty || _filterKind == Kind.Camera || _filterKind == Kind.InputEvent || _filterKind == Kind.Output || _filterKind == Kind.Microphone || _filterKind == Kind.Speaker || _filterKind == Kind.Alert || _filterKind == Kind.Metadata || _filterKind == Kind.Hardware)
            {
                foreach (IRecorder rec in _sysInfo.Recorders)
                {
                    // Each recorder folder receives the same filter, so it shows only that kind's
                    // folder.
                    newitems.Add(new RecorderFolderByTypeItem(_sysInfo, rec, _filterKind));
                }
                foreach (Guid slaveId in _sysInfo.SlaveIds)   // these would be failover servers' id's
                {
                    // The cast requires the user context configuration to be an SDKConfiguration;
                    // ids it cannot resolve give null and are skipped.
                    ISystemInfo slaveSystemInfo =  ((SDKConfiguration)_sysInfo.UserContext.Configuration).GetSystemInfo(slaveId);

                    if (slaveSystemInfo != null)
                        newitems.Add(new ServerFolderByTypeItem(slaveSystemInfo, Guid.Empty));
                }
            }
            return newitems;
        }
    }
}
