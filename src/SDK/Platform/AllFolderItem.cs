/*
 * Builds a flat, system-wide list of every item of one kind, chosen by the kind Guid given at
 * construction. GetChildren reads the stored ISystemInfo on each call and creates new DeviceItem
 * objects for matrix monitors, alerts, manual events and ungrouped external event types, or asks
 * Configuration.Instance for transaction sources. Any kind other than these four gives an empty
 * list. GetParent returns a fresh, unfiltered ServerFolderByTypeItem for the same system rather
 * than a stored parent.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Resources;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// All-folder folder item.
    /// Shows all items of one type on a system
    /// </summary>
    
    public class AllFolderItem : Item
    {
        /// <summary>
        /// Source of every child list; nothing is cached, so each GetChildren call reflects its
        /// current contents.
        /// </summary>
        VideoOS.Platform.SDK.Config.ISystemInfo _systemInfo;

        /// <summary>
        /// Compared against Kind constants to pick which branches of GetChildren run.
        /// </summary>
        Guid _itemKind;

        public AllFolderItem(VideoOS.Platform.SDK.Config.ISystemInfo systemInfoEx, string name, Guid itemKind) :
                        base(systemInfoEx.ServerId, systemInfoEx.ServerId.Id, itemKind, name, FolderType.SystemDefined, itemKind) // Object should point to itself - all folders can have children (otherwise we cannot navigate)
        {
            _systemInfo = systemInfoEx;
            _itemKind = itemKind;
        }

        /// <summary>
        /// The branches are independent ifs, and TriggerEvent runs two of them, so the generic
        /// external event types are appended after the manual events.
        /// </summary>
        public override List<Item> GetChildren()
        {
            List<Item> newitems = new List<Item>();
            if (_itemKind == Kind.Matrix)
            {
                foreach (MatrixMonitor matrix in _systemInfo.MatrixMonitors)
                {
                    // Every matrix monitor item takes the system's own ServerId.
                    ServerId s = _systemInfo.ServerId;
                    newitems.Add(new DeviceItem(s, s.Id, matrix.Guid, matrix.Name, Kind.Matrix, null, null, null, null));
                }
            }
            if (_itemKind == Kind.Alert)
            {
                foreach (Alert alert in _systemInfo.Alerts)
                {
                    XpeEvent ev = null;
                    // An alert is matched to an event by sharing its Guid; with no matching event
                    // the item keeps the system ServerId and gets no EventType property.
                    if (_systemInfo.Events.ContainsKey(alert.Guid))
                        ev = _systemInfo.Events[alert.Guid];
                    ServerId s = _systemInfo.ServerId;
                    IRecorder rec = null;
                    if (ev != null)
                        rec = ev.Recorder;
                    // When the matched event has a recorder, the alert item is placed under that
                    // recorder's ServerId instead of the system's.
                    if (rec != null)
                        s = rec.ServerId;
                    Item item = new DeviceItem(s, s.Id, alert.Guid, alert.Name, Kind.Alert, null, null, null, null);
                    if (ev != null)
                        item.Properties["EventType"] = ev.EventType;
                    newitems.Add(item);
                }
            }
            if (_itemKind == Kind.TriggerEvent)
            {
                foreach (XpeEvent ev in _systemInfo.Events)
                {
                    // Only events whose EventType is exactly "Manual" are listed, and both
                    // EventType and SubType are set to that value.
                    if (ev.EventType == "Manual")
                    {
                        IRecorder rec = ev.Recorder;
                        ServerId s = (rec != null ? rec.ServerId : _systemInfo.ServerId);
                        Item item = new DeviceItem(s, s.Id, ev.Guid, ev.Name, Kind.TriggerEvent, null, null, null, null);
                        item.Properties["EventType"] = ev.EventType;
                        item.Properties["SubType"] = ev.EventType;
                        newitems.Add(item);
                    }
                }
            }
            if (_itemKind == Kind.TriggerEvent)
            {
                // Ids to exclude: the three message-manager ids plus every event type already in
                // an event group, so only ungrouped external types become generic items; an
                // external type placed in any group is skipped here.
                HashSet<Guid> numbersSet = new HashSet<Guid>();
                numbersSet.Add(MessageManager.StartRecordingGuid);
                numbersSet.Add(MessageManager.StopRecordingGuid);
                numbersSet.Add(MessageManager.RequestPlayAudioGuid);
                // Without configuration info the generic part is skipped, leaving only the manual
                // events.
                if (_systemInfo.ConfigurationInfo != null)
                {
                    foreach (IEventTypeGroupInfo eventGroup in _systemInfo.ConfigurationInfo.EventTypeGroups)
                    {
                        foreach (Guid typeGuid in eventGroup.EventTypes)
                        {
                            numbersSet.Add(typeGuid);
                        }
                    }
                    foreach (ISystemEventTypeInfo sysEventType in _systemInfo.ConfigurationInfo.SystemEventTypes)
                    {
                        if (sysEventType.EventSource == VideoOS.Platform.SDK.Interface.EventSource.External && !numbersSet.Contains(sysEventType.EventTypeId))
                        {
                            ServerId s2 = _systemInfo.ServerId;
                            // Generic items use Kind.InputEvent and pass the system Id, not the
                            // ServerId's Id, as the second argument, matching BuildEventGroup in
                            // ServerFolderByGroupItem.
                            Item item = new DeviceItem(s2, _systemInfo.Id, sysEventType.EventTypeId, sysEventType.Name, Kind.InputEvent, null, null, null, null);
                            item.Properties["EventType"] = "Generic";
                            item.Properties["SubType"] = "Generic";
                            newitems.Add(item);
                        }
                    }
                }
            }
            if (_itemKind == Kind.TransactSource)
            {
                // Transaction sources come from the global configuration under the transact
                // plug-in id, not from _systemInfo.
                newitems.AddRange(Configuration.Instance.GetItemConfigurations(ConfigurationAsync.TransactPluginId, null, Kind.TransactSource));
            }
            return newitems;
        }

        public override Item GetParent()
        {
            return new ServerFolderByTypeItem(_systemInfo, Guid.Empty);
        }
    }
}
