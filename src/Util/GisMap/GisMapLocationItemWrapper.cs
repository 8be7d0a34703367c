/*
 * Presents configuration items as Items: each instance keeps a ConfigurationApiItemWrapper, which
 * is passed in or built from a ConfigurationItem whose FQID and display name come from it.
 * GetChildren asks that wrapper for child configuration items and wraps each one in the same way,
 * so the tree below can be expanded one level at a time. HasChildren is worked out from the folder
 * type, and GetParent gives no parent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Data;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.Platform.UI;
using VideoOS.Platform.Util.Map;
using VideoOS.Platform.Util.VideoWall;
using Property = VideoOS.ConfigurationApi.ClientService.Property;

namespace VideoOS.Platform.Util.GisMap
{
    class GisMapLocationItemWrapper : Item
    {
        private ConfigurationApiItemWrapper _wrapper;

        public GisMapLocationItemWrapper(ServerId serverId, Guid parentId, Guid objectId, string name, FolderType folderType, Guid kind,
            ConfigurationApiItemWrapper wrapper)
            : base(serverId, parentId, objectId, name, folderType, kind)
        {
            _wrapper = wrapper;
        }

        public GisMapLocationItemWrapper(FQID fqid, ConfigurationItem configurationItem)
            : base(ConfigurationApiClassConverter.ConvertToFQID(fqid.ServerId, configurationItem), configurationItem.DisplayName)
        {
            _wrapper = new ConfigurationApiItemWrapper(FQID.ServerId, configurationItem);
            // Copies every configuration property except "Id" into Properties, with a later
            // duplicate key overwriting an earlier one; these values then take part in the
            // Item.Contains search.
            foreach (Property configProperty in configurationItem.Properties)
                if (configProperty.Key != "Id")
                    Properties[configProperty.Key] = configProperty.Value;
        }

        public override HasChildren HasChildren
        {
            get
            {
                // The answer follows only the FQID folder type: FolderType.No gives
                // HasChildren.No, and any other folder type gives Maybe, so the tree may try to
                // expand it.
                if (FQID.FolderType == FolderType.No)
                    return HasChildren.No;
                else
                    return HasChildren.Maybe;
            }
            // Assigned values are discarded, so HasChildren always follows the folder type.
            set
            {
                // omit
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.EndsWith(System.String)")]
        public override List<Item> GetChildren()
        {
            List<Item> resultlst = new List<Item>();
            foreach (ConfigurationItem ci in _wrapper.Children())
            {
                try
                {
                    GisMapLocationItemWrapper item = new GisMapLocationItemWrapper(FQID, ci);
                    item.HasChildren = HasChildren.No; // Not supporting grandchild for GIS right now.
                    resultlst.Add(item);
                }
                catch (Exception ex)
                {
                    // A child that fails to convert is logged and skipped, so the remaining
                    // children are still returned.
                    EnvironmentManager.Instance.Log(true, "ItemWrapper", ex.Message);
                }
            }
            return resultlst;
        }

        public override Item GetParent()
        {
            // Always null, so the base lookup of the parent through Configuration is never used
            // for these items.
            return null;
        }
    }
}
