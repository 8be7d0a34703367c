/*
 * Runs a background thread that polls the management server's configuration index and announces
 * changed, added or removed entries to the rest of the client. Init starts the thread once and may
 * apply an interval from the environment options; Close sets the stop flag and waits for the
 * thread to end. Each check loads a map of entry id to data version, compares it with the previous
 * map, refreshes the affected plugin configurations and posts a configuration-changed message per
 * entry, sending parents before children. Entries with the fixed license or authentication kind
 * also trigger reloads of those parts.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Util.Security;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// This class implements a thread that checks the version number on the configuration items on the manager and send const
    /// </summary>
    public class ConfigurationChangedService
    {
        /// <summary>
        /// Written by Close on the caller's thread and read by the polling loop, which checks it
        /// every 100 ms.
        /// </summary>
        private bool _stopNow;
        private Thread _thread;
        /// <summary>
        /// Absolute DateTime ticks at which the next check is due; both CheckInterval and Run move
        /// it forward.
        /// </summary>
        private long _tick;
        /// <summary>
        /// 60 seconds at 10,000,000 ticks per second gives 600,000,000; kept in step with _seconds
        /// by the CheckInterval setter.
        /// </summary>
        private long _checkIntervalInTicks = 600000000; // 1 Minute
        private long _seconds = 60;
        static private readonly Guid _licenseId = new Guid("E145597A-ECAF-40A1-99E6-14BB9D45A09E");

        private Guid ConfigServiceId = new Guid("7BA35BDA-87DA-4D9B-9403-A1EDAE42DAA8");
        private Guid ConfigServiceKind = new Guid("E05DDF5B-EB39-41F3-A0EF-420277AB6C39");

        /// <summary>
        /// The initialization function mustBe called once in order to start the Thread.
        /// </summary>
        public void Init()
        {
            // Resetting the flag allows Init after Close; since Run clears _thread as it exits and
            // Close joins it, a second Init then starts a fresh thread.
            _stopNow = false;
            if (_thread == null)
            {
                _thread = new Thread(Run);
                _thread.Name = "MIP:ConfigurationChangedService";
                _thread.IsBackground = true;
                _thread.Start();
            }
            // A value that does not parse, or is 3 or less, leaves the 60-second default in place.
            if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("ConfigurationChangeCheckInterval"))
            {
                string interval = EnvironmentManager.Instance.EnvironmentOptions["ConfigurationChangeCheckInterval"];
                long newValue = 60;
                if (Int64.TryParse(interval, out newValue))
                    CheckInterval = newValue;
            }
        }
        /// <summary>
        /// This function stops the thread, it must be called during application shutdown to close the thread.
        /// </summary>
        public void Close()
        {
            _stopNow = true;
            if (_thread != null)
                _thread.Join();
        }
        /// <summary>
        /// Defines in seconds how often the service check for changes in the mangagement server, default 60 seconds.
        /// </summary>
        public long CheckInterval
        {
            get { return _seconds; }
            set
            {
                // Values of 3 seconds or less are ignored without notice; for example 10 gives
                // 100,000,000 ticks and schedules the next check 10 seconds from now.
                if (value > 3) //Secons - Thread sleep should be 100ms so to be on the safe just just be above 3 seconds
                {
                    _seconds = value;
                    _checkIntervalInTicks = 10000000 * _seconds;
                    _tick = DateTime.Now.Ticks + _checkIntervalInTicks;
                }
            }
        }
        private void Run()
        {
            try
            {
                // The first index is only a baseline; nothing is reported for it, and the first
                // comparison happens one interval later.
                Dictionary<Guid, long> currentConfig = LoadConfigIndex();
                _tick = DateTime.Now.Ticks + _checkIntervalInTicks;
                while (_stopNow == false)
                {
                    // Checking the clock every 100 ms instead of sleeping the whole interval lets
                    // the stop flag be noticed between checks within about 100 ms.
                    if (DateTime.Now.Ticks > _tick)
                    {
                        try
                        {
                            Dictionary<Guid, long> newConfig = LoadConfigIndex();

                            List<FQID> changedConfigs = CompareConfigs(currentConfig, newConfig);
                            // An empty new index reports nothing and keeps the baseline, so a load
                            // that returns no items does not show every entry as removed.
                            if (changedConfigs.Count > 0 && newConfig.Count > 0)
                            {
                                //Reload kind and Root nodes
                                System.Collections.Hashtable allReloadedKinds = new System.Collections.Hashtable();
                                foreach (FQID fqid in changedConfigs)
                                {
                                    EnvironmentManager.Instance.Log(false, "ConfigChg", "Check Kind=" + fqid.Kind.ToString() + ", ObjectId=" + fqid.ObjectId.ToString(), null);
                                    // The refresh key is the owning plugin's id when a plugin
                                    // handles this kind, otherwise the kind itself.
                                    PluginDefinition first = PluginManager.GetPluginDefinitionFromKind(fqid.Kind);
                                    if (first != null)
                                        allReloadedKinds[first.Id] = "yes";
                                    else
                                        allReloadedKinds[fqid.Kind] = "yes"; //Add kind so if a plugin with this kind is loaded it will be handled
                                }
                                foreach (Guid guid in allReloadedKinds.Keys)
                                    Configuration.Instance.RefreshConfiguration(guid);

                                // Entries are sent in rounds: one whose item node has an ancestor
                                // kind also in the current list is held back for the next round,
                                // so parents are announced before children. Example: kinds A and B
                                // change and B's parent kind is A; round one sends A and defers B,
                                // round two sends B.
                                while (changedConfigs.Count > 0)
                                {
                                    List<FQID> tmpList = new List<FQID>();

                                    EnvironmentManager.Instance.Log(false, "ConfigurationChangedCheck", changedConfigs.Count + " Changes found", null);
                                    foreach (FQID fqid in changedConfigs)
                                    {
                                        VideoOS.Platform.Admin.ItemNode configType = PluginManager.GetItemNode(fqid.Kind);
                                        if (configType != null)
                                        {                                        
                                            if (ListContainsParents(changedConfigs, configType))
                                            {
                                                tmpList.Add(fqid);
                                            }
                                            else
                                            {
                                                EnvironmentManager.Instance.Log(false, "ConfigurationChangedCheck", "Sending ConfigurationChangedIndication for Kind:" + configType.Name, null);
                                                EnvironmentManager.Instance.PostMessage(new Message("Server.ConfigurationChangedIndication", fqid));
                                            }
                                            // The pause runs once per entry that has an item node,
                                            // whether it was sent or deferred, so a round with
                                            // five such entries takes at least five seconds.
                                            Thread.Sleep(1000);  //Allow time for the clients to react and reload this this point possibly multiple time prevent deleted from hiding elsewhere.
                                        }
                                        else if (fqid.Kind == _licenseId)
                                        {
                                            EnvironmentManager.Instance.LicenseManager.ReloadActivatedLicense();
                                            EnvironmentManager.Instance.PostMessage(new Message(Messaging.MessageId.System.LicenseChangedIndication));
                                        }
                                        else if (fqid.Kind == Util.Security.SecurityClientXPE.AuthenticationId)
                                        {
                                            VideoOS.Platform.Util.SecurityAccess.Reload();
                                            EnvironmentManager.Instance.PostMessage(new Message("Server.ConfigurationChangedIndication", fqid));
                                        }
                                        else
                                            EnvironmentManager.Instance.PostMessage(new Message("Server.ConfigurationChangedIndication", fqid));
                                    }
                                    changedConfigs = tmpList;
                                }
                                
                                // The baseline advances only after every round has been posted; if
                                // an exception occurs first, the old baseline stays and the same
                                // changes are found again at the next check.
                                currentConfig = newConfig;
                            }
                        }
                        catch (Exception ex)
                        {
                            EnvironmentManager.Instance.ExceptionHandler("ConfigurationChangedServiceInner", ex);
                        }
                        // Rescheduled after every check, successful or not, so a failing check is
                        // retried one interval later rather than every 100 ms.
                        _tick = DateTime.Now.Ticks + _checkIntervalInTicks;
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("ConfigurationChangedService", ex);
            }
            // Cleared when the loop ends, including after an outer exception, so a later Init can
            // start a new thread.
            _thread = null;
        }

        /// <summary>
        /// Returns true when any ancestor kind of the node, followed through ParentKind links,
        /// equals the Kind of some entry in the list; a node without a parent kind gives false.
        /// </summary>
        private static bool ListContainsParents(List<FQID> changedConfigs, VideoOS.Platform.Admin.ItemNode itemNode)
        {
            if (itemNode == null)
                return false;
            if (itemNode.ParentKind == Guid.Empty)
                return false;

            foreach (FQID fqid in changedConfigs)
            {
                if (itemNode.ParentKind == fqid.Kind)
                    return true;
                // Climbs one level by looking up the parent kind's item node; a null lookup ends
                // the climb with false.
                if (itemNode.ParentKind != Guid.Empty &&
                    ListContainsParents(changedConfigs, PluginManager.GetItemNode(itemNode.ParentKind)) == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Refreshes the configuration-service items, then maps each item's ObjectId to its
        /// DataVersion property; for a repeated id the first item wins.
        /// </summary>
        private Dictionary<Guid, long> LoadConfigIndex()
        {
            Dictionary<Guid, long> configIndex = new Dictionary<Guid, long>();
            Configuration.Instance.RefreshConfiguration(ConfigServiceId);
            List<VideoOS.Platform.Item> systemIndex = Configuration.Instance.GetItemConfigurations(ConfigServiceId, null, ConfigServiceKind);

            if (systemIndex != null)
            {
                foreach (VideoOS.Platform.Item item in systemIndex)
                {
                    if (configIndex.ContainsKey(item.FQID.ObjectId) == false)
                    {
                        long dataVersion = 0;
                        if (item.Properties.ContainsKey("DataVersion"))
                            long.TryParse(item.Properties["DataVersion"], out dataVersion);

                        configIndex.Add(item.FQID.ObjectId, dataVersion);
                    }
                }
            }

            return configIndex;
        }

        /// <summary>
        /// Reports three cases: ids in both maps whose versions differ or whose locally cached
        /// version is non-zero and older than the new one, ids only in the new map, and ids only in
        /// the current map. Example: current 5, new 5, cached 3 counts as changed; with cached 0 it
        /// does not.
        /// </summary>
        private List<FQID> CompareConfigs(Dictionary<Guid, long> currentConfig, Dictionary<Guid, long> newConfig)
        {
            List<FQID> changedConfigs = new List<FQID>();
            foreach (Guid guid in newConfig.Keys)
            {
                if (currentConfig.ContainsKey(guid))
                {
                    long cachedVersion = Configuration.Instance.GetItemConfigurationDataVersion(guid);

                    if (currentConfig[guid] != newConfig[guid] ||
                        (cachedVersion != 0 && cachedVersion < newConfig[guid]))
                        changedConfigs.Add(BuildFQID(guid));
                }
                else
                {
                    changedConfigs.Add(BuildFQID(guid));
                }
            }
            foreach (Guid guid in currentConfig.Keys)
            {
                if (!newConfig.ContainsKey(guid))
                    changedConfigs.Add(BuildFQID(guid));
            }

            return changedConfigs;
        }

        /// <summary>
        /// Every reported FQID gets the same fixed ServerId and UserDefined folder type, so entries
        /// differ only by the index id passed in as Kind.
        /// </summary>
        private static FQID BuildFQID(Guid kind)
        {
            VideoOS.Platform.ServerId serverId = new VideoOS.Platform.ServerId("N/A", "unknown", 80, Guid.Empty);
            return new VideoOS.Platform.FQID(serverId, VideoOS.Platform.FolderType.UserDefined, kind);
        }
    }
}
