using System;
using System.Collections;
using System.Collections.Generic;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Util.GisMap;
using VideoOS.Platform.Util.VideoWall;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Holds the plug-in definitions of this process (in a standalone environment the built-in helper plug-ins),
    /// and finds plug-ins and ItemNodes by id and kind.
    /// </summary>
    internal static class PluginManager
    {
        private static readonly object _lock = new object();
        private static readonly ArrayList _pluginDefinitions = new ArrayList();
        private static Dictionary<Guid, KeyValuePair<PluginDefinition, ItemNode>> _kindTable;

        /// <summary>
        /// The plug-in definitions loaded, as a new list.
        /// </summary>
        internal static ArrayList GetPluginDefinitions()
        {
            lock (_lock)
                return new ArrayList(_pluginDefinitions);
        }

        /// <summary>
        /// Loads and initializes the built-in helper plug-ins, once; a second call does nothing.
        /// </summary>
        internal static void PluginInitCheckForStandalone()
        {
            lock (_lock)
            {
                if (_pluginDefinitions.Count > 0)
                    return;
                PluginDefinition[] plugins = { new ServiceHelperPlugin(), new VideoWallHelperPlugin(), new GisMapLocationHelperPlugin() };
                foreach (PluginDefinition plugin in plugins)
                {
                    try
                    {
                        plugin.Init();
                        _pluginDefinitions.Add(plugin);
                    }
                    catch (Exception ex)
                    {
                        EnvironmentManager.Instance.ExceptionHandler("PluginManager.PluginInitCheckForStandalone " + plugin.Name, ex);
                    }
                }
                _kindTable = null;
            }
        }

        /// <summary>
        /// Closes and removes the plug-ins loaded by PluginInitCheckForStandalone.
        /// </summary>
        internal static void PluginCloseCheckForStandalone()
        {
            lock (_lock)
            {
                foreach (PluginDefinition plugin in _pluginDefinitions)
                {
                    try
                    {
                        plugin.Close();
                    }
                    catch (Exception ex)
                    {
                        EnvironmentManager.Instance.ExceptionHandler("PluginManager.PluginCloseCheckForStandalone " + plugin.Name, ex);
                    }
                }
                _pluginDefinitions.Clear();
                _kindTable = null;
            }
        }

        /// <summary>
        /// Reads the ItemNodes of the plug-ins again, after they may have changed (for example after login).
        /// </summary>
        internal static void RebuildFromPlugins()
        {
            lock (_lock)
                _kindTable = null;
        }

        /// <summary>
        /// The plug-in definition with the given id, or null.
        /// </summary>
        internal static PluginDefinition GetPluginDefinition(Guid pluginDefinitionId)
        {
            lock (_lock)
            {
                foreach (PluginDefinition plugin in _pluginDefinitions)
                    if (plugin.Id == pluginDefinitionId)
                        return plugin;
            }
            return null;
        }

        /// <summary>
        /// The plug-in definition whose ItemNodes define the kind, or null.
        /// </summary>
        internal static PluginDefinition GetPluginDefinitionFromKind(Guid kind)
        {
            KeyValuePair<PluginDefinition, ItemNode> entry;
            return KindTable.TryGetValue(kind, out entry) ? entry.Key : null;
        }

        /// <summary>
        /// The ItemNode that defines the kind, or null.
        /// </summary>
        internal static ItemNode GetItemNode(Guid kind)
        {
            KeyValuePair<PluginDefinition, ItemNode> entry;
            return KindTable.TryGetValue(kind, out entry) ? entry.Value : null;
        }

        private static Dictionary<Guid, KeyValuePair<PluginDefinition, ItemNode>> KindTable
        {
            get
            {
                lock (_lock)
                {
                    if (_kindTable == null)
                    {
                        var table = new Dictionary<Guid, KeyValuePair<PluginDefinition, ItemNode>>();
                        foreach (PluginDefinition plugin in _pluginDefinitions)
                            AddItemNodes(table, plugin, plugin.ItemNodes);
                        _kindTable = table;
                    }
                    return _kindTable;
                }
            }
        }

        private static void AddItemNodes(Dictionary<Guid, KeyValuePair<PluginDefinition, ItemNode>> table, PluginDefinition plugin, List<ItemNode> itemNodes)
        {
            if (itemNodes == null)
                return;
            foreach (ItemNode itemNode in itemNodes)
            {
                if (!table.ContainsKey(itemNode.ItemKind))
                    table[itemNode.ItemKind] = new KeyValuePair<PluginDefinition, ItemNode>(plugin, itemNode);
                AddItemNodes(table, plugin, itemNode.ItemNodes);
            }
        }
    }
}
