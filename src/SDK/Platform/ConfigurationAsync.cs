/*
 * Resolves configuration items from the sites held in a user context: top-level folders, devices,
 * groups, events and plugin items. It also reads and writes per-plugin custom settings on a site's
 * login server. Each lookup and GetItems first runs EnsureAllConfigurationLoaded under a lock so
 * that site discovery has finished. The FQID and per-server lookups then search populated site
 * data through LookupWithinSystemInfo before falling back to plugin item managers. The Request
 * methods queue GetItems or LookupItem on the thread pool and hand the result to the caller's
 * handler, on the UI control's thread when a control is given, while the static Build and Add
 * helpers turn device configuration into Item properties, authorization flags and related-device
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Server;
using VideoOS.Platform.Util;
using ISystemInfo = VideoOS.Platform.SDK.Config.ISystemInfo;
using SystemInfo = VideoOS.Platform.SDK.Config.SystemInfo;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// Loads configuration from Enterprise and Standard servers
    /// </summary>
    internal class ConfigurationAsync
    {
        /// <summary>
        /// The context whose Configuration is cast to SDKConfiguration throughout to reach
        /// SystemInfoList and FindSystemInfo; all site data used by the lookups comes through it.
        /// </summary>
        private readonly UserContext _userContext;
        /// <summary>
        /// Serializes EnsureAllConfigurationLoaded so that lookups from the UI thread and from pool
        /// threads run discovery one at a time; a caller that arrives during discovery waits for
        /// the lock and then makes its own populate pass.
        /// </summary>
        private object _lockObject = new object();

        internal ConfigurationAsync(UserContext userContext)
        {
            _userContext = userContext;
        }

        /// <summary>
        /// Returns at once; the top-level item list is built on a thread-pool thread. When control
        /// is non-null the handler runs on that control's thread through BeginInvoke, otherwise
        /// directly on the pool thread, so the handler must cope with either. callerreference is
        /// passed back unchanged so the caller can match the reply to its request.
        /// </summary>
        internal void RequestAsyncItems(AsyncItemsHandler handler, Control control, Object callerreference)
        {
            ThreadPoolContainer threadPoolContainer = new ThreadPoolContainer(handler, control, callerreference);

            // UnsafeQueueUserWorkItem does not flow the caller's execution context to the work
            // item, so GetItems runs without the calling thread's ambient context.
            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(RespondAsyncItems), threadPoolContainer);
        }

        private void RespondAsyncItems(Object threadPoolContainer)
        {
            ThreadPoolContainer tpc = (ThreadPoolContainer)threadPoolContainer;
            // The async path always asks GetItems for the top level (an empty kind) in the
            // UserDefined hierarchy; callers get no choice of kind or hierarchy.
            List<Item> items = new List<Item>();

            items = GetItems(Guid.Empty, ItemHierarchy.UserDefined);

            // BeginInvoke posts the call to the control's thread and returns without waiting, so
            // the pool thread finishes before the handler runs; the control needs a created window
            // handle for this to work.
            if (tpc.Control != null)
                tpc.Control.BeginInvoke(tpc.AsyncItemsHandler, items, tpc.CallerReference);
            else
                tpc.AsyncItemsHandler(items, tpc.CallerReference);
        }

        /// <summary>
        /// Same pattern as RequestAsyncItems, but it resolves a single FQID through LookupItem; a
        /// null fqid makes the handler receive a null item.
        /// </summary>
        internal void RequestAsyncLookupItem(FQID fqid, AsyncItemHandler handler, Control control, Object callerreference)
        {
            AsyncLokupItemContainer asyncLookupItemContainer = new AsyncLokupItemContainer(handler, control, callerreference, fqid);

            ThreadPool.UnsafeQueueUserWorkItem(new WaitCallback(RespondAsyncLookupItem), asyncLookupItemContainer);
        }

        private void RespondAsyncLookupItem(Object threadPoolContainer)
        {
            AsyncLokupItemContainer tpc = (AsyncLokupItemContainer)threadPoolContainer;
            // LookupItem catches exceptions raised during its search and returns null, so the
            // handler gets null both for an item that does not exist and for a search that failed.
            Item item = LookupItem(tpc.FQID);

            if (tpc.Control != null)
                tpc.Control.BeginInvoke(tpc.AsyncItemHandler, item, tpc.CallerReference);
            else
                tpc.AsyncItemHandler(item, tpc.CallerReference);
        }

        /// <summary>
        /// Makes sure site discovery has run before any lookup reads SystemInfoList. GetItems and
        /// every LookupItem overload call it first.
        /// </summary>
        private void EnsureAllConfigurationLoaded()
        {
            lock (_lockObject)
            {
                Exception availableException;
                // The site count before discovery is the only signal for a second pass. For
                // example, 1 site before and 3 after triggers a second PopulateUserContext call,
                // while 3 before and 3 after does not.
                int preCount = ((SDKConfiguration)_userContext.Configuration).SystemInfoList.Count;

                ParallelHandler.PopulateUserContext(_userContext, out availableException);
                if (preCount != ((SDKConfiguration)_userContext.Configuration).SystemInfoList.Count)
                {
                    //repeat the discover if we added Standards to the XPE (in the child thread)
                    ParallelHandler.PopulateUserContext(_userContext, out availableException);
                }

                // Runs only in the Standalone environment type, on every call, after both
                // discovery passes and still under the same lock.
                if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Standalone)
                {
                    PluginManager.PluginInitCheckForStandalone();
                }
            }
        }

        /// <summary>
        /// TransactSource counts as built-in in addition to the kinds IsBuiltInKind accepts.
        /// GetItems therefore gives a TransactSource request server folders and skips the plugin
        /// item-node scan for it.
        /// </summary>
        private static bool HandleAsBuiltInKind(Guid kind)
        {
            return (kind == Kind.TransactSource || UI.Util.IsBuiltInKind(kind));
        }

        /// <summary>
        /// Plugin id passed to Configuration.Instance.GetItemConfiguration whenever a
        /// TransactSource item is looked up; those items are resolved through the item
        /// configuration instead of site tables.
        /// </summary>
        static internal Guid TransactPluginId = new Guid("71E86D1A-30EE-4D58-8AD6-2CF7245DDA9F");

        /// <summary>
        /// Builds the item list for one kind, or for the top level when kind is Guid.Empty. An
        /// empty kind runs both passes below: server folders for master sites, then the root items
        /// of selectable plugin item nodes. A built-in kind, TransactSource included, runs only the
        /// server-folder pass. Any other kind runs only the plugin pass, limited to nodes whose
        /// kind is the root of the requested kind.
        /// </summary>
        internal List<Item> GetItems(Guid kind, ItemHierarchy itemHierarchy)
        {
            EnsureAllConfigurationLoaded();

            // kindNode ends as the topmost ancestor of the requested kind, because the loop
            // follows ParentKind until a node's parent is Guid.Empty. For example, asking for a
            // child kind C under root R compares plugin nodes against R. If GetItemNode returns
            // null at any step, kindNode is null and the plugin pass adds nothing for a non-empty
            // kind.
            Admin.ItemNode kindNode = null;
            if (kind != Guid.Empty)
            {
                kindNode = PluginManager.GetItemNode(kind);
                while (kindNode != null && kindNode.ParentKind != Guid.Empty)
                    kindNode = PluginManager.GetItemNode(kindNode.ParentKind);
            }

            // The loops below enumerate a snapshot list of the sites rather than the live
            // SystemInfoList values.
            List<ISystemInfo> systemInfoArray = new List<ISystemInfo>(((SDKConfiguration)_userContext.Configuration).SystemInfoList.Values);
            List<Item> itemList = new List<Item>();
            if (kind == Guid.Empty || HandleAsBuiltInKind(kind))
            {
                try
                {
                    foreach (ISystemInfo systemInfo in systemInfoArray)
                    {
                        // Only sites whose SiteServerType is Master contribute top-level folders;
                        // all other sites are skipped.
                        if (systemInfo.SiteServerType != SiteServerType.Master)
                            continue;
                        // A server type that does not start with "XPCO" always gets a by-type
                        // folder, whatever itemHierarchy is. A type that starts with "XPCO" but is
                        // not exactly "XPCO", such as "XPCORS", passes neither test and adds
                        // nothing.
                        if (!systemInfo.ServerId.ServerType.StartsWith("XPCO"))
                            itemList.Add(new ServerFolderByTypeItem(systemInfo, kind));
                        // For exactly "XPCO" the hierarchy decides what is added. UserDefined adds
                        // only the by-group folder and SystemDefined only the by-type folder. Any
                        // other ItemHierarchy value adds both, by-type first.
                        if (systemInfo.ServerId.ServerType.Equals("XPCO"))
                        {
                            if (itemHierarchy != ItemHierarchy.UserDefined)
                            {
                                itemList.Add(new ServerFolderByTypeItem(systemInfo, kind));
                            }

                            if (itemHierarchy != ItemHierarchy.SystemDefined)
                            {
                                itemList.Add(new ServerFolderByGroupItem(systemInfo, kind));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception ends the rest of the server-folder pass but keeps the folders
                    // already added, and the plugin pass below still runs.
                    EnvironmentManager.Instance.Log(true, "Configuration.GetItems()", e.Message, e);
                }
            }
            if (kind == Guid.Empty || !HandleAsBuiltInKind(kind))
            {
                // The plugin pass is skipped entirely for the SmartClient environment type and
                // when the master site's server type is "XPE"; in those cases the list holds at
                // most the server folders.
                if (EnvironmentManager.Instance.EnvironmentType != EnvironmentType.SmartClient && EnvironmentManager.Instance.MasterSite.ServerId.ServerType != "XPE")
                {
                    foreach (PluginDefinition plugin in PluginManager.GetPluginDefinitions())
                    {
                        try
                        {
                            // Only each plugin's top-level item nodes are examined here; child
                            // nodes are not searched, unlike in the LookupItem overloads.
                            if (plugin.ItemNodes != null)
                            {
                                foreach (Admin.ItemNode itemNode in plugin.ItemNodes)
                                {
                                    // With an empty kind every top-level node qualifies. Otherwise
                                    // a node qualifies only when its kind equals the root kind
                                    // found above, so a request for a child kind returns its
                                    // root's item.
                                    if (kind == Guid.Empty || (kindNode != null && kindNode.ItemKind == itemNode.ItemKind))
                                    {
                                        if (itemNode.Selectable)
                                        {
                                            // The FQID is on the configuration's own server, with
                                            // an empty parent, SystemDefined folder type, and the
                                            // node's kind as both object id and kind. The item
                                            // manager decides which item that names, and a null
                                            // result is dropped.
                                            Item item = itemNode.ItemManager.GetItem(new FQID(_userContext.Configuration.ServerFQID.ServerId, Guid.Empty, itemNode.ItemKind, FolderType.SystemDefined, itemNode.ItemKind));
                                            if (item != null)
                                                itemList.Add(item);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Failures are caught per plugin, so one item manager throwing does
                            // not stop the other plugins' items from being listed.
                            EnvironmentManager.Instance.ExceptionHandler("ConfigurationAsync::BuildTopLevelItems LoadPlugin Loop", e);
                        }
                    }
                }
            }
            return itemList;
        }

        /// <summary>
        /// Resolves one FQID. A populated site found for the FQID's server is searched first; a
        /// missing or unpopulated site hands the search to LookupItem(objectId, kind), which visits
        /// every site. When the populated site has no match, TransactSource goes through the
        /// transact plugin, and then the platform content types' item nodes are searched
        /// depth-first.
        /// </summary>
        public Item LookupItem(FQID fqid)
        {
            // This method is called to initiate the load and populate of the named fqid
            if (fqid == null)
                return null;

            EnsureAllConfigurationLoaded();

            ISystemInfo systemInfo = ((SDKConfiguration)_userContext.Configuration).FindSystemInfo(fqid.ServerId, true);
            try
            {
                if (systemInfo != null && systemInfo.Populated)
                {
                    Item item = LookupWithinSystemInfo(systemInfo, fqid);
                    if (item != null)
                        return item;
                }
                else
                {
                    // The broader lookup builds its own FQIDs from the object id and kind alone,
                    // so this FQID's parent and folder type play no part there, and an empty
                    // object id returns null.
                    return LookupItem(fqid.ObjectId, fqid.Kind);
                }

                // Reached only when the populated site held no match; TransactSource items are
                // then fetched by plugin id, kind and object id from the shared Configuration
                // instance.
                if (fqid.Kind == Kind.TransactSource)
                {
                    return Configuration.Instance.GetItemConfiguration(TransactPluginId, fqid.Kind, fqid.ObjectId);
                }

                // Content types and their nodes are searched in order. The first node whose kind
                // matches ends the search with its manager's result, even when that result is
                // null, so a later node of the same kind is never consulted.
                foreach (PluginDefinition plugin in PlatformManager.PlatformContentTypes())
                {
                    if (plugin.ItemNodes != null)
                    {
                        foreach (Admin.ItemNode itemNode in plugin.ItemNodes)
                        {
                            if (fqid.Kind == itemNode.ItemKind)
                            {
                                return itemNode.ItemManager.GetItem(fqid);
                            }

                            // The children of a node whose kind does not match are searched
                            // recursively before the next sibling node is tried.
                            Item x = null;
                            if (itemNode.ItemNodes != null)
                                x = SearchChildItemNodes(plugin, itemNode.ItemNodes, fqid);

                            if (x != null)
                                return x;
                        }
                    }
                }

                return null;
            }
            catch (Exception x)
            {
                // Any exception raised inside the try is logged and reported as null.
                // EnsureAllConfigurationLoaded and FindSystemInfo run before the try, so
                // exceptions from them reach the caller.
                EnvironmentManager.Instance.Log(true, "Configuration.GetItem()", x.Message, x);
                return null;
            }
        }

        /// <summary>
        /// Searches one populated site for the item an FQID names, trying rules in a fixed order.
        /// The order is server and recorder folders, system-defined "All" folders, user-defined
        /// group folders, then devices, presets, events, alerts, matrix monitors and hardware. The
        /// first rule that matches returns. Null means this site has no such item, and callers then
        /// try another source.
        /// </summary>
        private static Item LookupWithinSystemInfo(ISystemInfo systemInfo, FQID fqid)
        {
            // Server FQIDs are settled inside this block. When none of its cases returns, no later
            // block accepts Kind.Server, so the method ends with null.
            if (fqid.Kind == Kind.Server)
            {
                // A server FQID may carry either an empty object id or the server's own id; any
                // other object id is rejected at once.
                if (fqid.ObjectId != Guid.Empty &&
                    fqid.ObjectId != fqid.ServerId.Id)
                    return null;

                // For server type "XPCORS" the server id is looked up among this site's recorders,
                // and only a recorder folder can result. An id that is not in Recorders gives null
                // rather than a server folder.
                if (fqid.ServerId.ServerType == "XPCORS")
                {
                    if (systemInfo.Recorders.ContainsKey(fqid.ServerId.Id))
                    {
                        IRecorder recorder = systemInfo.Recorders[fqid.ServerId.Id];
                        if (recorder != null)
                            return new RecorderFolderByTypeItem(systemInfo, recorder, Guid.Empty);
                    }
                    return null;
                }
                // System-defined or folder-less server FQIDs get the by-type server folder,
                // without comparing the site id to the FQID's server id. The exception is "XPE"
                // and "PQZ" servers that name a parent and whose id is one of this site's
                // recorders; those get that recorder's folder instead.
                if (fqid.FolderType == FolderType.SystemDefined || fqid.FolderType == FolderType.No)
                {
                    if (fqid.ServerId.ServerType == "XPE" || fqid.ServerId.ServerType == "PQZ")
                    {
                        if (fqid.ParentId != Guid.Empty && systemInfo.Recorders.ContainsKey(fqid.ServerId.Id))
                        {
                            IRecorder recorder = systemInfo.Recorders[fqid.ServerId.Id];
                            if (recorder != null)
                                return new RecorderFolderByTypeItem(systemInfo, recorder, Guid.Empty);
                        }
                    }
                    return new ServerFolderByTypeItem(systemInfo, Guid.Empty);
                }
                else if (fqid.ServerId.ServerType == "XPE" && systemInfo.Id == fqid.ServerId.Id)
                {
                    return new ServerFolderByTypeItem(systemInfo, Guid.Empty);
                }
                else
                {
                    if (systemInfo.Id == fqid.ServerId.Id)
                    {
                        return new ServerFolderByGroupItem(systemInfo, Guid.Empty);
                    }
                }
            }

            // Logic below assumes 'systemInfo' is the server hosting the item
            if (fqid.FolderType == FolderType.SystemDefined && fqid.Kind != Kind.Server)
            {
                if (systemInfo.Recorders.ContainsKey(fqid.ServerId.Id))
                {
                    // Kinds not listed below fall through to the site-wide folders and then to the
                    // group and device rules.
                    IRecorder recorder = systemInfo.Recorders[fqid.ServerId.Id];

                    if (fqid.Kind == Kind.Camera)
                        return new AllRSFolderItem(recorder.ServerId, string.Format(SDK.Resources.Strings.AllCameras, recorder.Name), fqid.Kind, recorder);
                    if (fqid.Kind == Kind.Output)
                        return new AllRSFolderItem(recorder.ServerId, string.Format(SDK.Resources.Strings.AllOutputs, recorder.Name), fqid.Kind, recorder);
                    if (fqid.Kind == Kind.InputEvent)
                        return new AllRSFolderItem(recorder.ServerId, string.Format(SDK.Resources.Strings.AllInputs, recorder.Name), fqid.Kind, recorder);
                    if (fqid.Kind == Kind.Microphone)
                        return new AllRSFolderItem(recorder.ServerId, string.Format(SDK.Resources.Strings.AllMicrophones, recorder.Name), fqid.Kind, recorder);
                    if (fqid.Kind == Kind.Metadata)
                        return new AllRSFolderItem(recorder.ServerId, string.Format(SDK.Resources.Strings.AllMetadataDevices, recorder.Name), fqid.Kind, recorder);
                    if (fqid.Kind == Kind.Speaker)
                        return new AllRSFolderItem(recorder.ServerId, string.Format(SDK.Resources.Strings.AllSpeakers, recorder.Name), fqid.Kind, recorder);
                    if (fqid.Kind == Kind.Alert)
                        return new AllRSFolderItem(recorder.ServerId, string.Format(SDK.Resources.Strings.AllAlerts, systemInfo.Name), fqid.Kind, recorder);

                    if (fqid.Kind == Kind.Hardware)
                        return new HardwareFolderItem(recorder.ServerId, string.Format(SDK.Resources.Strings.AllHardware, recorder.Name), recorder);
                }
                // TriggerEvent, Matrix and TransactSource always get a site-wide folder here,
                // whatever the server id is. Alert gets one only when the server id was not a
                // recorder, since the recorder branch returns first for Alert.
                if (fqid.Kind == Kind.TriggerEvent)
                    return new AllFolderItem(systemInfo, string.Format(SDK.Resources.Strings.AllEvents, systemInfo.Name), fqid.Kind);
                if (fqid.Kind == Kind.Alert)
                    return new AllFolderItem(systemInfo, string.Format(SDK.Resources.Strings.AllAlerts, systemInfo.Name), fqid.Kind);

                if (fqid.Kind == Kind.Matrix)
                    return new AllFolderItem(systemInfo, string.Format(SDK.Resources.Strings.AllMatrix, systemInfo.Name), fqid.Kind);

                if (fqid.Kind == Kind.TransactSource)
                    return new AllFolderItem(systemInfo, string.Format(SDK.Resources.Strings.AllTransactionSources, systemInfo.Name), fqid.Kind);

            }

            // Lookup user-defined groups within a server--------------------------------
            if (fqid.Kind != Kind.Server && fqid.ServerId.Id == systemInfo.Id)
            {
                // An object id equal to its kind constant names the root group folder for that
                // kind; for example, kind Camera with object id Kind.Camera returns the tree built
                // by BuildCameraGroup. No root is built here for kinds outside this list.
                if (fqid.Kind == Kind.Camera && fqid.ObjectId == Kind.Camera)
                    return ServerFolderByGroupItem.BuildCameraGroup(systemInfo);
                if (fqid.Kind == Kind.InputEvent && fqid.ObjectId == Kind.InputEvent)
                    return ServerFolderByGroupItem.BuildInputGroup(systemInfo);
                if (fqid.Kind == Kind.Output && fqid.ObjectId == Kind.Output)
                    return ServerFolderByGroupItem.BuildOutputGroup(systemInfo);
                if (fqid.Kind == Kind.Microphone && fqid.ObjectId == Kind.Microphone)
                    return ServerFolderByGroupItem.BuildMicrophoneGroup(systemInfo);
                if (fqid.Kind == Kind.Speaker && fqid.ObjectId == Kind.Speaker)
                    return ServerFolderByGroupItem.BuildSpeakerGroup(systemInfo);
                if (fqid.Kind == Kind.Metadata && fqid.ObjectId == Kind.Metadata)
                    return ServerFolderByGroupItem.BuildMetadataDeviceGroup(systemInfo);
                if (fqid.Kind == Kind.TriggerEvent && fqid.ObjectId == Kind.TriggerEvent)
                    return ServerFolderByGroupItem.BuildEventGroup(systemInfo);
                if (fqid.Kind == Kind.Alert && fqid.ObjectId == Kind.Alert)
                    return ServerFolderByGroupItem.BuildAlertGroup(systemInfo);

                // Without ConfigurationInfo no group can be found by id, and the lookup goes on to
                // the device rules.
                if (systemInfo.ConfigurationInfo != null)
                {
                    Item item = null;
                    // Kind.Folder searches every group family in the order camera, input, output,
                    // event, microphone, speaker, metadata, alert, and returns the first group
                    // whose id matches. A device kind with a folder type other than No searches
                    // only its own family. item is still null at each later check, because every
                    // non-null result returns at once.
                    if (fqid.Kind == Kind.Folder || (fqid.FolderType != FolderType.No && fqid.Kind == Kind.Camera))
                        item = FindCameraGroup(systemInfo, systemInfo.ConfigurationInfo.CameraGroups, Kind.Camera, fqid.ObjectId);
                    if (item != null)
                        return item;

                    if (fqid.Kind == Kind.Folder || (fqid.FolderType != FolderType.No && fqid.Kind == Kind.InputEvent))
                        item = FindInputGroup(systemInfo, systemInfo.ConfigurationInfo.InputGroups, Kind.InputEvent, fqid.ObjectId);
                    if (item != null)
                        return item;

                    if (fqid.Kind == Kind.Folder || (fqid.FolderType != FolderType.No && fqid.Kind == Kind.Output))
                        item = FindOutputGroup(systemInfo, systemInfo.ConfigurationInfo.OutputGroups, Kind.Output, fqid.ObjectId);
                    if (item != null)
                        return item;

                    if (fqid.Kind == Kind.Folder || (fqid.FolderType != FolderType.No && fqid.Kind == Kind.TriggerEvent))
                        item = FindEventGroup(systemInfo, systemInfo.ConfigurationInfo.EventTypeGroups, Kind.TriggerEvent, fqid.ObjectId);
                    if (item != null)
                        return item;

                    if (fqid.Kind == Kind.Folder || (fqid.FolderType != FolderType.No && fqid.Kind == Kind.Microphone))
                        item = FindMicrophoneGroup(systemInfo, systemInfo.ConfigurationInfo.MicrophoneGroups, Kind.Microphone, fqid.ObjectId);
                    if (item != null)
                        return item;

                    if (fqid.Kind == Kind.Folder || (fqid.FolderType != FolderType.No && fqid.Kind == Kind.Speaker))
                        item = FindSpeakerGroup(systemInfo, systemInfo.ConfigurationInfo.SpeakerGroups, Kind.Speaker, fqid.ObjectId);
                    if (item != null)
                        return item;

                    if (fqid.Kind == Kind.Folder || (fqid.FolderType != FolderType.No && fqid.Kind == Kind.Metadata))
                        item = FindMetadataDeviceGroup(systemInfo, systemInfo.ConfigurationInfo.MetadataDeviceGroups, Kind.Metadata, fqid.ObjectId);
                    if (item != null)
                        return item;

                    if (fqid.Kind == Kind.Folder || (fqid.FolderType != FolderType.No && fqid.Kind == Kind.Alert))
                        item = FindAlertGroup(systemInfo, systemInfo.ConfigurationInfo.AlertTypeGroups, Kind.Alert, fqid.ObjectId);
                    if (item != null)
                        return item;
                }
            }

            // A folder-typed FQID with an empty object id that no folder rule matched cannot name
            // a device, so the search ends here instead of probing the device tables with
            // Guid.Empty.
            if (fqid.ObjectId == Guid.Empty && fqid.FolderType != FolderType.No)
                return null;

            // Lookup cameras - by server/recorder/channel/hardware------------------------------------
            if (fqid.Kind == Kind.Camera && systemInfo.Cameras.ContainsKey(fqid.ObjectId))
            {
                // The camera item is bound to its recorder's ServerId rather than the site's, so
                // it carries the server of the recorder that owns the camera.
                ICamera camera = systemInfo.Cameras[fqid.ObjectId];
                return new CameraItem(camera.Recorder.ServerId, camera);
            }

            // Lookup camera presets-------------------------------------------------
            if (fqid.Kind == Kind.Preset)
            {
                // With a parent id that is a known camera, the preset is matched by name within
                // that camera only. When the parent is empty or not a known camera, every camera
                // is scanned and the first preset whose Guid equals the object id wins. The
                // per-server lookup always sends presets down the scanning path.
                if (fqid.ParentId != Guid.Empty && systemInfo.Cameras.ContainsKey(fqid.ParentId))
                {
                    ICamera camera = systemInfo.Cameras[fqid.ParentId];
                    foreach (Preset preset in camera.Presets)
                    {
                        // we do not have object ids for all presets, therefore do matching manually using names....
                        if (preset.Name.Equals(fqid.ObjectIdString))
                        {
                            return new PresetItem(camera.Recorder.ServerId, camera.Guid, preset.Guid, preset.Name);
                        }
                    }
                }
                else
                {
                    foreach (ICamera camera in systemInfo.Cameras)
                    {
                        foreach (Preset preset in camera.Presets)
                        {
                            if (preset.Guid == fqid.ObjectId)
                            {
                                return new PresetItem(camera.Recorder.ServerId, camera.Guid, preset.Guid, preset.Name);
                            }
                        }
                    }
                }
            }

            // Lookup microphone-------------------------------------------------
            if (fqid.Kind == Kind.Microphone && systemInfo.Microphones.ContainsKey(fqid.ObjectId))
            {
                // Microphones, metadata devices, outputs and speakers are reported under their
                // recorder's ServerId and Guid, like cameras. Metadata items also get the
                // properties from BuildMetadataProperties.
                IMicrophone microphone = systemInfo.Microphones[fqid.ObjectId];
                return new DeviceItem(microphone.Recorder.ServerId, microphone.Recorder.Guid, microphone.Guid, microphone.Name, Kind.Microphone, null, null, null, microphone);
            }

            // Lookup Metadata-------------------------------------------------
            if (fqid.Kind == Kind.Metadata && systemInfo.MetadataDevices.ContainsKey(fqid.ObjectId))
            {
                IMetadataDevice metadataDevice = systemInfo.MetadataDevices[fqid.ObjectId];
                return new DeviceItem(metadataDevice.Recorder.ServerId, metadataDevice.Recorder.Guid, metadataDevice.Guid, metadataDevice.Name, Kind.Metadata, null, null, BuildMetadataProperties(metadataDevice), metadataDevice);
            }

            // A TransactSource FQID that is not a system-defined folder is resolved through the
            // transact plugin configuration rather than the site tables.
            if (fqid.Kind == Kind.TransactSource)
            {
                return Configuration.Instance.GetItemConfiguration(TransactPluginId, fqid.Kind, fqid.ObjectId);
            }

            // Lookup Events-------------------------------------------------
            if (fqid.Kind == Kind.InputEvent)
            {
                // Input events are looked for in three places in turn: the site's event table, its
                // input-event table, and the external system event types. EventType and SubType
                // are always set to the same value.
                if (systemInfo.Events.ContainsKey(fqid.ObjectId))
                {
                    XpeEvent xpeEvent = systemInfo.Events[fqid.ObjectId];
                    ServerId sid = systemInfo.ServerId;
                    IRecorder rec = xpeEvent.Recorder;
                    // A "Generic" event, or one without a recorder, stays on the site's ServerId;
                    // any other event moves to its recorder's server.
                    if (rec != null && xpeEvent.EventType != "Generic")
                        sid = rec.ServerId;
                    var item = new DeviceItem(sid, sid.Id, fqid.ObjectId, xpeEvent.Name, Kind.InputEvent, null, null, null, null);
                    item.Properties["EventType"] = xpeEvent.EventType;
                    item.Properties["SubType"] = xpeEvent.EventType;
                    return item;
                }
                if (systemInfo.Events.InputEvents.ContainsKey(fqid.ObjectId))
                {
                    InputEvent xpeEvent = systemInfo.Events.InputEvents[fqid.ObjectId];
                    // Only an input event whose recorder resolves to a non-null recorder yields an
                    // item, which then carries that recorder's ServerId and the fixed type
                    // "Input".
                    IRecorder rec = systemInfo.Recorders[xpeEvent.RecorderGuid];
                    if (rec != null)
                    {
                        ServerId sid = rec.ServerId;
                        var item = new DeviceItem(sid, sid.Id, fqid.ObjectId, xpeEvent.Name, Kind.InputEvent, null, null, null, null);
                        item.Properties["EventType"] = "Input";
                        item.Properties["SubType"] = "Input";
                        return item;
                    }
                }
                if (systemInfo.ConfigurationInfo != null)
                {
                    // Only event types whose source is External qualify. They are reported on the
                    // site's server with type "Generic".
                    foreach (var at in systemInfo.ConfigurationInfo.SystemEventTypes)
                        if (at.EventSource == VideoOS.Platform.SDK.Interface.EventSource.External && at.EventTypeId == fqid.ObjectId)
                        {
                            ServerId sid = systemInfo.ServerId;
                            var item = new DeviceItem(sid, sid.Id, fqid.ObjectId, at.Name, Kind.InputEvent, null, null, null, null);
                            item.Properties["EventType"] = "Generic";
                            item.Properties["SubType"] = "Generic";
                            return item;
                        }
                }
            }

            // Lookup Output-------------------------------------------------
            if (fqid.Kind == Kind.Output && systemInfo.OutputDevices.ContainsKey(fqid.ObjectId))
            {
                OutputDevice outputDevice = systemInfo.OutputDevices[fqid.ObjectId];
                return new DeviceItem(outputDevice.Recorder.ServerId, outputDevice.Recorder.Guid, outputDevice.Guid, outputDevice.Name, Kind.Output, null, null, null, null);
            }

            // Lookup Speaker-------------------------------------------------
            if (fqid.Kind == Kind.Speaker && systemInfo.Speakers.ContainsKey(fqid.ObjectId))
            {
                Speaker speaker = systemInfo.Speakers[fqid.ObjectId];
                return new DeviceItem(speaker.Recorder.ServerId, speaker.Recorder.Guid, speaker.Guid, speaker.Name, Kind.Speaker, null, null, null, speaker);
            }

            // Lookup Alert-------------------------------------------------
            if (fqid.Kind == Kind.Alert && systemInfo.Alerts.ContainsKey(fqid.ObjectId))
            {
                // An alert takes its name from the alert table, but its server comes from the
                // event with the same id when that event exists and has a recorder; otherwise the
                // site's ServerId is used. EventType is set only when such an event exists.
                Alert alert = systemInfo.Alerts[fqid.ObjectId];
                XpeEvent xpeEvent = null;
                if (systemInfo.Events.ContainsKey(fqid.ObjectId))
                    xpeEvent = systemInfo.Events[fqid.ObjectId];

                ServerId sid = systemInfo.ServerId;
                IRecorder rec = null;
                if (xpeEvent != null)
                    rec = xpeEvent.Recorder;
                if (rec != null)
                    sid = rec.ServerId;
                var item = new DeviceItem(sid, sid.Id, fqid.ObjectId, alert.Name, Kind.Alert, null, null, null, null);
                if (xpeEvent != null)
                    item.Properties["EventType"] = xpeEvent.EventType;
                return item;
            }

            // Lookup Event-------------------------------------------------
            if (fqid.Kind == Kind.TriggerEvent)
            {
                // Trigger events are looked for at site level first, then in each recorder's own
                // event table in recorder order. The first match wins, and a recorder match takes
                // that recorder's ServerId.
                if (systemInfo.Events.ContainsKey(fqid.ObjectId))
                {
                    XpeEvent xpeEvent = systemInfo.Events[fqid.ObjectId];
                    ServerId sid = systemInfo.ServerId;
                    IRecorder rec = xpeEvent.Recorder;
                    if (rec != null)
                        sid = rec.ServerId;
                    var item = new DeviceItem(sid, sid.Id, fqid.ObjectId, xpeEvent.Name, Kind.TriggerEvent, null, null, null, null);
                    item.Properties["EventType"] = xpeEvent.EventType;
                    item.Properties["SubType"] = xpeEvent.EventType;
                    return item;
                }

                foreach (IRecorder recorder in systemInfo.Recorders)
                {
                    if (recorder.Events.ContainsKey(fqid.ObjectId))
                    {
                        XpeEvent xpeEvent = recorder.Events[fqid.ObjectId];
                        ServerId sid = recorder.ServerId;
                        var item = new DeviceItem(sid, sid.Id, fqid.ObjectId, xpeEvent.Name, Kind.TriggerEvent, null, null, null, null);
                        item.Properties["EventType"] = xpeEvent.EventType;
                        item.Properties["SubType"] = xpeEvent.EventType;
                        return item;
                    }
                }
            }

            // Lookup matrix-------------------------------------------------
            if (fqid.Kind == Kind.Matrix && systemInfo.MatrixMonitors.ContainsKey(fqid.ObjectId))
            {
                MatrixMonitor matrixMonitor = systemInfo.MatrixMonitors[fqid.ObjectId];

                // Matrix monitor items always use the site's ServerId and id, never a recorder's.
                ServerId sid = systemInfo.ServerId;
                return new DeviceItem(sid, sid.Id, fqid.ObjectId, matrixMonitor.Name, Kind.Matrix, null, null, null, null);
            }

            // Lookup hardware-------------------------------------------------
            if (fqid.Kind == Kind.Hardware)
            {
                // Hardware is found by scanning the recorders whose Hardware table is non-null.
                // The matching recorder's by-type folder is built and passed with the recorder to
                // HardwareItem.
                foreach (IRecorder recorder in systemInfo.Recorders)
                {
                    if (recorder.Hardware != null && recorder.Hardware.ContainsKey(fqid.ObjectId))
                    {
                        Item recorderItem = new RecorderFolderByTypeItem(systemInfo, recorder, Guid.Empty);
                        return new HardwareItem(recorderItem, recorder, recorder.Hardware[fqid.ObjectId]);
                    }
                }
            }

            // Reaching this point means no rule matched for this site; callers treat null as a
            // miss and try another source or site.
            return null;
        }

        /// <summary>
        /// For the given ObjectID and Kind, look in all known sites for a match. The config is populated as necessary.
        /// </summary>
        public Item LookupItem(Guid objectId, Guid kind)
        {
            // This method is called to initiate the load and populate of the named fqid

            if (objectId == Guid.Empty)
            {
                // An empty object id never names an item here, so the method returns before
                // discovery runs.
                return null;
            }

            EnsureAllConfigurationLoaded();
            // Server lookups compare the object id with each site's id and its recorder ids
            // directly. Every other kind goes through the per-server overload for each site. Sites
            // are visited in SystemInfoList order and the first match wins.
            if (kind == Kind.Server)
            {

                List<ISystemInfo> systemInfoArray = new List<ISystemInfo>(((SDKConfiguration)_userContext.Configuration).SystemInfoList.Values);
                foreach (ISystemInfo systemInfo in systemInfoArray)
                {
                    // A site is searched only when its Populate call returns true; otherwise it is
                    // skipped.
                    if (systemInfo.Populate())
                    {
                        // onlyInRecorders decides whether recorder ids are checked before or after
                        // the site's own id. When it is true, a recorder with the object id wins,
                        // and a site id match is still accepted. When it is false, a recorder is
                        // tried only after the site id fails to match.
                        bool onlyInRecorders = kind == Kind.TriggerEvent || kind == Kind.Matrix || kind == Kind.Alert;
                        if (onlyInRecorders && systemInfo.Recorders.ContainsKey(objectId))
                        {
                            IRecorder recorder = systemInfo.Recorders[objectId];
                            if (recorder != null)
                                return new RecorderFolderByTypeItem(systemInfo, recorder, Guid.Empty);
                        }
                        if (systemInfo.Id == objectId)
                        {
                            return new ServerFolderByTypeItem(systemInfo, Guid.Empty);
                        }
                        else if (!onlyInRecorders && systemInfo.Recorders.ContainsKey(objectId))
                        {
                            IRecorder recorder = systemInfo.Recorders[objectId];
                            if (recorder != null)
                                return new RecorderFolderByTypeItem(systemInfo, recorder, Guid.Empty);
                        }
                    }
                }
            }
            else
            {
                List<ISystemInfo> systemInfoArray = new List<ISystemInfo>(((SDKConfiguration)_userContext.Configuration).SystemInfoList.Values);
                foreach (ISystemInfo systemInfo in systemInfoArray)
                {
                    if (systemInfo.Populate())
                    {
                        // Each populated site is asked in turn through the per-server overload,
                        // which also searches plugin item nodes; the first non-null result is
                        // returned.
                        Item result = LookupItem(systemInfo.ServerId, objectId, kind);
                        if (result != null)
                            return result;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// For the given server, ID and Kind, look for a matching item. The config is populated as necessary.
        /// </summary>
        public Item LookupItem(ServerId serverId, Guid objectId, Guid kind)
        {
            // This method is called to initiate the load and populate of the named fqid

            if (objectId == Guid.Empty)
            {
                // An empty object id returns null before discovery, as in the other overloads.
                return null;
            }

            EnsureAllConfigurationLoaded();
            // Only a populated site is searched with LookupWithinSystemInfo. When the site is
            // missing or unpopulated, or that search misses, the plugin item nodes are searched
            // with a folder-less FQID.
            ISystemInfo systemInfo = ((SDKConfiguration)_userContext.Configuration).FindSystemInfo(serverId, true);
            try
            {
                if (systemInfo != null && systemInfo.Populated)
                {
                    FQID fqid;
                    // The FQID is shaped from the arguments. An object id equal to the kind asks
                    // for that kind's system-defined root folder on this server. A preset gets an
                    // empty parent, so presets are scanned by Guid. Anything else becomes a
                    // folder-less FQID with the server id as parent. For example, kind Camera with
                    // object id Kind.Camera yields a recorder's "All cameras" folder or the site's
                    // camera group root.
                    if (objectId == kind)
                        fqid = new FQID(serverId, serverId.Id, objectId, FolderType.SystemDefined, kind);
                    else if (kind == Kind.Preset)
                        fqid = new FQID(serverId, Guid.Empty, objectId, FolderType.No, kind);
                    else
                        fqid = new FQID(serverId, serverId.Id, objectId, FolderType.No, kind);

                    Item item = LookupWithinSystemInfo(systemInfo, fqid);
                    if (item != null)
                        return item;
                    // A miss is retried as UserDefined, which opens the group-by-id search for
                    // device kinds. The same FQID is changed in place, so the second search sees
                    // the same ids with only the folder type altered.
                    fqid.FolderType = FolderType.UserDefined;
                    item = LookupWithinSystemInfo(systemInfo, fqid);
                    if (item != null)
                        return item;
                }

                // The plugin search always uses a fresh folder-less FQID, whatever folder type the
                // searches above ended with.
                FQID query = new FQID(serverId, serverId.Id, objectId, FolderType.No, kind);

                // Same first-matching-kind rule as the FQID overload: a node whose kind matches
                // ends the search with its manager's result, null included.
                foreach (PluginDefinition plugin in PlatformManager.PlatformContentTypes())
                {
                    if (plugin.ItemNodes != null)
                    {
                        foreach (Admin.ItemNode itemNode in plugin.ItemNodes)
                        {
                            if (kind == itemNode.ItemKind)
                            {
                                return itemNode.ItemManager.GetItem(query);
                            }

                            Item x = null;
                            if (itemNode.ItemNodes != null)
                                x = SearchChildItemNodes(plugin, itemNode.ItemNodes, query);

                            if (x != null)
                                return x;
                        }
                    }
                }

                return null;
            }
            catch (Exception x)
            {
                // Exceptions inside the try are logged and reported as null; those raised by
                // EnsureAllConfigurationLoaded or FindSystemInfo before the try reach the caller.
                EnvironmentManager.Instance.Log(true, "Configuration.GetItem", x.Message, x);
                return null;
            }
        }

        /// <summary>
        /// Depth-first search of a camera group tree for groupId: each group's children are
        /// searched before its later siblings, and the first group with that id at any depth wins.
        /// parentId becomes the found folder's parent, which is the kind constant for a top-level
        /// group and the enclosing group's id below it. For example, group B inside group A gives a
        /// CameraFolderItem with parent A.GroupId. cameraGroups must not be null.
        /// </summary>
        private static Item FindCameraGroup(ISystemInfo systemInfo, VideoOS.Platform.SDK.Interface.ICameraGroupInfo[] cameraGroups, Guid parentId, Guid groupId)
        {
            foreach (VideoOS.Platform.SDK.Interface.ICameraGroupInfo cameraGroupInfo in cameraGroups)
            {
                if (cameraGroupInfo.GroupId == groupId)
                    return new CameraFolderItem(systemInfo, parentId, cameraGroupInfo, cameraGroupInfo.Name);
                if (cameraGroupInfo.CameraGroups != null && cameraGroupInfo.CameraGroups.Length > 0)
                {
                    Item item = FindCameraGroup(systemInfo, cameraGroupInfo.CameraGroups, cameraGroupInfo.GroupId, groupId);
                    if (item != null)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The same depth-first search over input groups, producing an InputFolderItem whose parent
        /// is the enclosing group's id or the top-level kind constant.
        /// </summary>
        private static Item FindInputGroup(ISystemInfo systemInfo, VideoOS.Platform.SDK.Interface.IInputGroupInfo[] groups, Guid parentId, Guid groupId)
        {
            foreach (VideoOS.Platform.SDK.Interface.IInputGroupInfo groupInfo in groups)
            {
                if (groupInfo.GroupId == groupId)
                    return new InputFolderItem(systemInfo, parentId, groupInfo, groupInfo.Name);
                if (groupInfo.InputGroups != null && groupInfo.InputGroups.Length > 0)
                {
                    Item item = FindInputGroup(systemInfo, groupInfo.InputGroups, groupInfo.GroupId, groupId);
                    if (item != null)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The output group form of the same search, producing an OutputFolderItem.
        /// </summary>
        private static Item FindOutputGroup(ISystemInfo systemInfo, VideoOS.Platform.SDK.Interface.IOutputGroupInfo[] groups, Guid parentId, Guid groupId)
        {
            foreach (VideoOS.Platform.SDK.Interface.IOutputGroupInfo groupInfo in groups)
            {
                if (groupInfo.GroupId == groupId)
                    return new OutputFolderItem(systemInfo, parentId, groupInfo, groupInfo.Name);
                if (groupInfo.OutputGroups != null && groupInfo.OutputGroups.Length > 0)
                {
                    Item item = FindOutputGroup(systemInfo, groupInfo.OutputGroups, groupInfo.GroupId, groupId);
                    if (item != null)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The microphone group form of the same search, producing a MicrophoneFolderItem.
        /// </summary>
        private static Item FindMicrophoneGroup(ISystemInfo systemInfo, VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo[] groups, Guid parentId, Guid groupId)
        {
            foreach (VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo groupInfo in groups)
            {
                if (groupInfo.GroupId == groupId)
                    return new MicrophoneFolderItem(systemInfo, parentId, groupInfo, groupInfo.Name);
                if (groupInfo.MicrophoneGroups != null && groupInfo.MicrophoneGroups.Length > 0)
                {
                    Item item = FindMicrophoneGroup(systemInfo, groupInfo.MicrophoneGroups, groupInfo.GroupId, groupId);
                    if (item != null)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The speaker group form of the same search, producing a SpeakerFolderItem.
        /// </summary>
        private static Item FindSpeakerGroup(ISystemInfo systemInfo, VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo[] groups, Guid parentId, Guid groupId)
        {
            foreach (VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo groupInfo in groups)
            {
                if (groupInfo.GroupId == groupId)
                    return new SpeakerFolderItem(systemInfo, parentId, groupInfo, groupInfo.Name);
                if (groupInfo.SpeakerGroups != null && groupInfo.SpeakerGroups.Length > 0)
                {
                    Item item = FindSpeakerGroup(systemInfo, groupInfo.SpeakerGroups, groupInfo.GroupId, groupId);
                    if (item != null)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The metadata device group form of the search. Unlike the others it accepts any sequence
        /// and returns null for a null collection, so a site without metadata groups simply misses.
        /// </summary>
        private static Item FindMetadataDeviceGroup(ISystemInfo systemInfo, IEnumerable<VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo> groups, Guid parentId, Guid groupId)
        {
            if (groups == null)
                return null;

            foreach (VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo groupInfo in groups)
            {
                if (groupInfo.GroupId == groupId)
                    return new MetadataDeviceFolderItem(systemInfo, parentId, groupInfo, groupInfo.Name);
                if (groupInfo.MetadataDeviceGroups != null && groupInfo.MetadataDeviceGroups.Length > 0)
                {
                    Item item = FindMetadataDeviceGroup(systemInfo, groupInfo.MetadataDeviceGroups, groupInfo.GroupId, groupId);
                    if (item != null)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The event type group form of the same search, producing an EventTypeFolderItem.
        /// </summary>
        private static Item FindEventGroup(ISystemInfo systemInfo, VideoOS.Platform.SDK.Interface.IEventTypeGroupInfo[] groups, Guid parentId, Guid groupId)
        {
            foreach (VideoOS.Platform.SDK.Interface.IEventTypeGroupInfo groupInfo in groups)
            {
                if (groupInfo.GroupId == groupId)
                    return new EventTypeFolderItem(systemInfo, parentId, groupInfo, groupInfo.Name);
                if (groupInfo.EventTypeGroups != null && groupInfo.EventTypeGroups.Length > 0)
                {
                    Item item = FindEventGroup(systemInfo, groupInfo.EventTypeGroups, groupInfo.GroupId, groupId);
                    if (item != null)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The alert type group form of the same search, producing an AlertTypeFolderItem.
        /// </summary>
        private static Item FindAlertGroup(ISystemInfo systemInfo, VideoOS.Platform.SDK.Interface.IAlertTypeGroupInfo[] groups, Guid parentId, Guid groupId)
        {
            foreach (VideoOS.Platform.SDK.Interface.IAlertTypeGroupInfo groupInfo in groups)
            {
                if (groupInfo.GroupId == groupId)
                    return new AlertTypeFolderItem(systemInfo, parentId, groupInfo, groupInfo.Name);
                if (groupInfo.AlertTypeGroups != null && groupInfo.AlertTypeGroups.Length > 0)
                {
                    Item item = FindAlertGroup(systemInfo, groupInfo.AlertTypeGroups, groupInfo.GroupId, groupId);
                    if (item != null)
                        return item;
                }
            }
            return null;
        }

        internal List<Item> GetAllOfKind(Guid kind, ItemHierarchy itemHierarchy)
        {
            // Gives the same result as GetItems for the same arguments, including root-kind
            // matching and the top level for Guid.Empty.
            return GetItems(kind, itemHierarchy);
        }

        /// <summary>
        /// Depth-first search of plugin item nodes. The first node whose kind equals the FQID's
        /// kind returns its manager's GetItem result, null included, and stops the search, so no
        /// later node is tried.
        /// </summary>
        private static Item SearchChildItemNodes(PluginDefinition plugin, List<Admin.ItemNode> itemNodes, FQID fqid)
        {
            foreach (Admin.ItemNode itemNode in itemNodes)
            {
                if (fqid.Kind == itemNode.ItemKind)
                    return itemNode.ItemManager.GetItem(fqid);

                Item x = null;
                if (itemNode.ItemNodes != null)
                    x = SearchChildItemNodes(plugin, itemNode.ItemNodes, fqid);
                if (x != null)
                    return x;
            }
            return null;
        }

        /// <summary>
        /// Reads one plugin's custom setting XML from a site's login server and returns it with its
        /// data version. It returns null, with dataVersion 0, when the site is unknown, login
        /// fails, the server id belongs to a sub-site, or no setting exists. Exceptions are logged
        /// and rethrown rather than swallowed.
        /// </summary>
        internal System.Xml.XmlNode GetConfiguration(ServerId serverId, Guid platformDefinitionId, out int dataVersion, bool privateUser = false)
        {
            // This will get Configuration per plugin
            try
            {
                // dataVersion is set before any early return, so the out parameter holds 0 on
                // every null result.
                dataVersion = 0;
                ISystemInfo systemInfo = ((SDKConfiguration)_userContext.Configuration).FindSystemInfo(serverId, false);
                if (systemInfo == null)
                    return null;

                // A site without a login server is logged in on demand; the second null check
                // covers a login that did not produce one.
                if (systemInfo.LoginServer == null)
                {
                    systemInfo.Login();
                    if (systemInfo.LoginServer == null)
                        return null;
                }

                // FindSystemInfo can return a site whose id differs from the requested server id.
                // The log message treats that case as a sub-site that was not added directly, and
                // custom settings are refused for it.
                if (serverId.Id != systemInfo.Id)
                {
                    EnvironmentManager.Instance.Log(true, "GetConfiguration", "Unable to get item configuration from sub-site, as the site has not been added specifically.");
                    return null;
                }

                // privateUser false reads the global setting for the plugin id, while true reads
                // the current user's own setting.
                VideoOS.Platform.SDK.Interface.ICustomSetting customSetting = privateUser == false ? systemInfo.LoginServer.GetCustomSettingDataGlobal(platformDefinitionId) : systemInfo.LoginServer.GetCustomSettingDataUser(platformDefinitionId);
                if (customSetting == null)
                    return null;

                dataVersion = customSetting.CustomSettingData.DataVersion;

                return customSetting.CustomSettingData.CustomSettingDataXml;
            }
            catch (System.Exception e)
            {
                EnvironmentManager.Instance.Log(true, "GetConfiguration", e.Message, null);
                throw;
            }
        }

        /// <summary>
        /// Writes one plugin's custom setting XML with the same site, login and sub-site guards as
        /// GetConfiguration. A guard that fails returns silently with nothing written, while
        /// exceptions are logged and rethrown. version and the global flag are passed on to
        /// SetCustomSettingGlobal unchanged.
        /// </summary>
        internal void SaveCustomSetting(ServerId serverId, Guid id, int version, System.Xml.XmlNode xml, bool global)
        {
            try
            {
                ISystemInfo systemInfo = ((SDKConfiguration)_userContext.Configuration).FindSystemInfo(serverId, false);
                if (systemInfo == null)
                    return;
                if (systemInfo.LoginServer == null)
                {
                    systemInfo.Login();
                    if (systemInfo.LoginServer == null)
                        return;
                }
                if (serverId.Id != systemInfo.Id)
                {
                    EnvironmentManager.Instance.Log(true, "GetConfiguration", "Unable to get item configuration from sub-site, as the site has not been added specifically.");
                    return;
                }

                systemInfo.LoginServer.SetCustomSettingGlobal(id, xml, version, global);
            }
            catch (System.Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "SaveCustomSetting", ex.Message, null);
                throw;
            }
        }

        /// <summary>
        /// Returns null when the camera has no preset collection, and otherwise a list, possibly
        /// empty, with one PresetItem built from cameraItem per preset. Callers must tell null
        /// apart from empty.
        /// </summary>
        internal static List<Item> BuildPresets(ServerId recorderServerId, VideoOS.Platform.SDK.Config.ICamera camera, ConfigItem cameraItem)
        {
            List<Item> list = new List<Item>();
            if (camera.Presets != null)
            {
                foreach (Preset p in camera.Presets)
                    list.Add(new PresetItem(cameraItem, p.Guid, p.Name));
                return list;
            }
            return null;
        }

        /// <summary>
        /// Lists the devices related to a camera in this order: its microphone, speaker, related
        /// metadata devices and outputs, each under its recorder's server. It always returns a
        /// list, empty for a null camera. After an exception is logged, the items gathered before
        /// it are still returned.
        /// </summary>
        internal static List<Item> BuildRelated(VideoOS.Platform.SDK.Config.ICamera camera)
        {
            List<Item> list = new List<Item>();

            if (camera != null)
            {
                try
                {
                    IMicrophone micropone = camera.Microphone;
                    if (micropone != null)
                        list.Add(new DeviceItem(micropone.Recorder.ServerId, micropone.Recorder.Guid, micropone.Guid, micropone.Name, Kind.Microphone, null, null, null, micropone));

                    Speaker speaker = camera.Speaker;
                    if (speaker != null)
                        list.Add(new DeviceItem(speaker.Recorder.ServerId, speaker.Recorder.Guid, speaker.Guid, speaker.Name, Kind.Speaker, null, null, null, speaker));

                    // Related Metadata devices !!!
                    IEnumerable<DeviceItem> metadataDevices = camera.RelatedMetadataDevices.Select(metadataDevice =>
                    new DeviceItem(metadataDevice.Recorder.ServerId, metadataDevice.Recorder.Guid, metadataDevice.Guid, metadataDevice.Name, Kind.Metadata, null, null, BuildMetadataProperties(metadataDevice), metadataDevice));

                    list.AddRange(metadataDevices);

                    OutputDeviceCollection outputs = camera.Outputs;
                    if (outputs != null)
                    {
                        foreach (OutputDevice outputDevice in outputs)
                            list.Add(new DeviceItem(outputDevice.Recorder.ServerId, outputDevice.Recorder.Guid, outputDevice.Guid, outputDevice.Name, Kind.Output, null, null, null, null));
                    }
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.Log(true, "ConfigurationAsync.BuildRelated", e.Message, e);
                }
            }

            return list;
        }

        /// <summary>
        /// Copies a device's security rights into item.Authorization as "Yes" or "No", with Browse
        /// stored under the key "Playback"; a null deviceSecurity adds none. "Enabled" is written
        /// only as "No" for a disabled device, and no entry is written for an enabled one.
        /// </summary>
        internal static void AddProperties(IDevice device, IDeviceSecurity deviceSecurity, Item item)
        {
            if (deviceSecurity != null)
            {
                item.Authorization.Add("Live", deviceSecurity.Live ? "Yes" : "No");
                item.Authorization.Add("Playback", deviceSecurity.Browse ? "Yes" : "No");
                item.Authorization.Add("StartRecording", deviceSecurity.StartRecording ? "Yes" : "No");

                item.Authorization.Add("BookmarkAdd", deviceSecurity.BookmarkAdd ? "Yes" : "No");
                item.Authorization.Add("BookmarkDelete", deviceSecurity.BookmarkDelete ? "Yes" : "No");
                item.Authorization.Add("BookmarkEdit", deviceSecurity.BookmarkEdit ? "Yes" : "No");
                item.Authorization.Add("BookmarkView", deviceSecurity.BookmarkView ? "Yes" : "No");
                item.Authorization.Add("RetentionCreate", deviceSecurity.RetentionCreate ? "Yes" : "No");
                item.Authorization.Add("RetentionRemove", deviceSecurity.RetentionRemove ? "Yes" : "No");
                item.Authorization.Add("RetentionView", deviceSecurity.RetentionView ? "Yes" : "No");
                item.Authorization.Add("ExportDatabase", deviceSecurity.ExportDatabase ? "Yes" : "No");
                item.Authorization.Add("GetSequences", deviceSecurity.GetSequences ? "Yes" : "No");
                item.Authorization.Add("RetrieveEdgeRecordings", deviceSecurity.RetrieveEdgeRecordings ? "Yes" : "No");
            }
            if (device != null && device.Disabled)
                item.Properties.Add("Enabled", "No");
        }

        internal static void AddCameraProperties(VideoOS.Platform.SDK.Config.ICamera camera, Item item)
        {
            // PTZ sub-capabilities are recorded only for PTZ-enabled cameras. Otherwise PTZ is
            // "No" and the PTZCenter, PTZRectangle, PTZHome and PTZDiagonal keys are absent.
            if (camera.PtzSettings.PtzEnabled)
            {
                item.Properties.Add("PTZ", "Yes");
                item.Properties.Add("PTZCenter", camera.PtzSettings.IsCenterOnPositionInViewSupported ? "Yes" : "No");
                item.Properties.Add("PTZRectangle", camera.PtzSettings.IsPtzCenterAndZoomToRectangleSupported ? "Yes" : "No");
                item.Properties.Add("PTZHome", camera.PtzSettings.IsPtzHomeSupported ? "Yes" : "No");
                item.Properties.Add("PTZDiagonal", camera.PtzSettings.IsPtzDiagonalSupported ? "Yes" : "No");
            }
            else
                item.Properties.Add("PTZ", "No");

            // Each PTZ capability gets an entry under its own name: "Absolute" when it is
            // absolute, even if it is also relative; "Relative" when it is only relative; no entry
            // when neither holds. The list is read whether or not PTZ is enabled.
            foreach (Capability capability in camera.PtzSettings.CapabilityList)
            {
                if (capability.Absolute)
                    item.Properties.Add(capability.Name, "Absolute");
                else
                    if (capability.Relative)
                    item.Properties.Add(capability.Name, "Relative");
            }

            // The Yes/No flag is always written, but the lens data is added only when the feature
            // is enabled.
            item.Properties.Add("Ipix", camera.IpixEnabled ? "Yes" : "No");
            if (camera.IpixEnabled)
                item.Properties.Add("IpixData", camera.GetIpixData());

            item.Properties.Add("PanoramicLens", camera.PanoramicLens.PanoramicLensEnabled ? "Yes" : "No");
            if (camera.PanoramicLens.PanoramicLensEnabled)
                item.Properties.Add("PanoramicLensData", camera.GetPanoramicLensData());

            // A null shortcut is stored as an empty string, so the ShortCut key is always present.
            item.Properties.Add("ShortCut", camera.Shortcut ?? "");

            // Channel is a camera's "channel", but the property name serves double duty in the metadata device.
            item.Properties.Add("EdgeSupported", camera.EdgeSupported ? "Yes" : "No");
            item.Properties.Add("Channel", camera.Channel.ToString());

            // Camera-specific rights from CameraAccess are written as "Yes"/"No" authorization
            // entries; PTZ and Preset come from the PTZ security settings.
            item.Authorization.Add("PTZ", camera.CameraAccess.PtzSecurity.ManualControl ? "Yes" : "No");
            item.Authorization.Add("Preset", camera.CameraAccess.PtzSecurity.PresetControl ? "Yes" : "No");
            item.Authorization.Add("Output", camera.CameraAccess.Outputs ? "Yes" : "No");
            item.Authorization.Add("Event", camera.CameraAccess.Events ? "Yes" : "No");
            item.Authorization.Add("ExportAvi", camera.CameraAccess.ExportAvi ? "Yes" : "No");
            item.Authorization.Add("ExportJpeg", camera.CameraAccess.ExportJpeg ? "Yes" : "No");
            item.Authorization.Add("SmartSearch", camera.CameraAccess.SmartSearch ? "Yes" : "No");
        }

        /// <summary>
        /// Adds the Speak right only when both the speaker and its access data are present;
        /// otherwise the item is left unchanged.
        /// </summary>
        internal static void AddSpeakerProperties(VideoOS.Platform.SDK.Config.ISpeaker speaker, Item item)
        {
            if (speaker != null && speaker.SpeakerAccess != null)
            {
                item.Authorization.Add("Speak", speaker.SpeakerAccess.Speak ? "Yes" : "No");
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call, holding Channel and, for a disabled device only,
        /// Enabled "No". It supplies the properties of the metadata DeviceItems created in
        /// LookupWithinSystemInfo and BuildRelated.
        /// </summary>
        internal static Dictionary<string, string> BuildMetadataProperties(VideoOS.Platform.SDK.Config.IMetadataDevice metadataDevice)
        {
            Dictionary<string, string> metadataDeviceProperties = new Dictionary<string, string>();

            // Channel is a camera's "channel", but the property name serves double duty in the metadata device.
            metadataDeviceProperties.Add("Channel", metadataDevice.Channel.ToString());

            if (metadataDevice.Disabled)
                metadataDeviceProperties.Add("Enabled", "No");

            return metadataDeviceProperties;
        }
    }
}
