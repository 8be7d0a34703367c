/*
 * Translates between Configuration API item type strings and platform Kind Guids for layout, video
 * wall and GIS map location items. ConvertToFQID turns a configuration item into an FQID by
 * choosing the kind from ItemType and reading the object and parent ids from its paths.
 * ConvertToItemType maps a kind back to a type string, and HasChildren tells which kinds have
 * child items.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.Util.VideoWall
{
    class ConfigurationApiClassConverter
    {
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.Guid.TryParse(System.String,System.Guid@)")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal static FQID ConvertToFQID(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem configurationItem)
        {
            // Every id starts as Guid.Empty, and Guid.TryParse also yields Guid.Empty when parsing
            // fails. So an unparsable path id, or an ItemType with no case, gives an FQID with an
            // empty id or kind rather than an exception. FolderType is never changed, so results
            // are always FolderType.No.
            Guid kind = Guid.Empty;
            Guid parentId = Guid.Empty;
            Guid objectId = Guid.Empty;
            FolderType folderType = FolderType.No;

            Platform.Proxy.ConfigApi.ConfigurationItemPath configurationItemPath = new VideoOS.Platform.Proxy.ConfigApi.ConfigurationItemPath(configurationItem.Path);
            Platform.Proxy.ConfigApi.ConfigurationItemPath configurationItemParentPath = new VideoOS.Platform.Proxy.ConfigApi.ConfigurationItemPath(configurationItem.ParentPath);

            // Folder item types throw InternalMIPException. Only Layout, Monitor, VideoWallPreset
            // and MonitorPreset take a parent id from ParentPath; the other mapped types keep
            // parentId empty.
            switch (configurationItem.ItemType)
            {
                case "LayoutGroupFolder":
                    throw new InternalMIPException("Should not be a MIP item", null);
                case "LayoutGroup":
                    kind = Kind.LayoutGroup;
                    Guid.TryParse(configurationItemPath.Id, out objectId);
                    break;
                case "LayoutFolder":
                    throw new InternalMIPException("Should not be a MIP item", null);
                case "Layout":
                    kind = Kind.Layout;
                    Guid.TryParse(configurationItemParentPath.Id, out parentId);
                    Guid.TryParse(configurationItemPath.Id, out objectId);
                    break;
                case "VideoWall":
                    kind = Kind.VideoWall;
                    Guid.TryParse(configurationItemPath.Id, out objectId);
                    break;
                case "VideoWallFolder":
                    throw new InternalMIPException("Should not be a MIP item", null);
                case "Monitor":
                    kind = Kind.VideoWallMonitor;
                    Guid.TryParse(configurationItemParentPath.Id, out parentId);
                    Guid.TryParse(configurationItemPath.Id, out objectId);
                    break;
                case "MonitorFolder":
                    throw new InternalMIPException("Should not be a MIP item", null);
                case "VideoWallPreset":
                    kind = Kind.VideoWallPreset;
                    Guid.TryParse(configurationItemParentPath.Id, out parentId);
                    Guid.TryParse(configurationItemPath.Id, out objectId);
                    break;
                case "VideoWallPresetFolder":
                    throw new InternalMIPException("Should not be a MIP item", null);
                // A MonitorPreset item becomes Kind.View, a kind that ConvertToItemType does not
                // map back.
                case "MonitorPreset":
                    kind = Kind.View;
                    Guid.TryParse(configurationItemParentPath.Id, out parentId);
                    Guid.TryParse(configurationItemPath.Id, out objectId);
                    break;
                case "MonitorPresetFolder":
                    throw new InternalMIPException("Should not be a MIP item", null);
                case "GisMapLocationFolder":
                    throw new InternalMIPException("Should not be a MIP item", null);
                case "GisMapLocation":
                    kind = Kind.GisMapLocation;
                    Guid.TryParse(configurationItemPath.Id, out objectId);
                    break;
            }

            return new FQID(serverId, parentId, objectId, folderType, kind);
        }

        /// <summary>
        /// Compares the kind against each listed kind in turn and returns an empty string for any
        /// kind not listed, including Kind.View. Camera has a type string here although
        /// ConvertToFQID has no Camera case.
        /// </summary>
        public static string ConvertToItemType(Guid kind)
        {
            if (kind == Kind.LayoutGroup)
                return "LayoutGroup";
            if (kind == Kind.Layout)
                return "Layout";
            if (kind == Kind.VideoWall)
                return "VideoWall";
            if (kind == Kind.VideoWallMonitor)
                return "Monitor";
            if (kind == Kind.VideoWallPreset)
                return "VideoWallPreset";
            if (kind == Kind.Camera)
                return "Camera";
            if (kind == Kind.GisMapLocation)
                return "GisMapLocation";
            return "";
        }

        /// <summary>
        /// Only the VideoWall and LayoutGroup kinds report children; every other kind, Guid.Empty
        /// included, gets HasChildren.No.
        /// </summary>
        public static HasChildren HasChildren(Guid kind)
        {
            if (kind == Kind.VideoWall || kind == Kind.LayoutGroup)
                return VideoOS.Platform.HasChildren.Yes;
            return VideoOS.Platform.HasChildren.No;
        }
    }
}
