using System.Collections.Generic;

using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// Methods for access to get information about different (server) versions of the
    /// surveillance platform.
    /// </summary>
    public static class PlatformManager
    {
        /// <summary>
        /// Returns the collection of types that is supported by the platform
        /// </summary>
        public static List<PluginDefinition> PlatformContentTypes()
        {
            // GetPluginDefinitions returns an untyped ArrayList, so each entry is cast to
            // PluginDefinition while copying; an entry of another type throws
            // InvalidCastException.
            System.Collections.ArrayList definitions = PluginManager.GetPluginDefinitions();

            // The caller gets a new list on each call, so changing it does not touch the plugin
            // manager's own collection.
            List<PluginDefinition> retList = new List<PluginDefinition>();

            foreach (VideoOS.Platform.PluginDefinition definition in definitions)
            {
                retList.Add(definition);
            }
            return retList;
        }
    }
}
