using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Collections.Generic;
using VideoOS.Platform.Util.VideoWall;
using VideoOS.Platform.Admin;

namespace VideoOS.Platform.Util.VideoWall
{
    /// <summary>
    /// Helper plugin for layout
    /// </summary>
    class VideoWallHelperPlugin : VideoOS.Platform.PluginDefinition
    {
        private static Image _image;
        private System.Guid _id = new System.Guid("7DA29D2F-04EF-4913-B886-FE148BC1A99C");
        private List<VideoOS.Platform.Admin.ItemNode> _list = new List<VideoOS.Platform.Admin.ItemNode>();
        private VideoWallMessageHandler _messageHandler;

        internal VideoWallHelperPlugin()
        {
        }

        

        /// <summary>
        /// Plugin ID used by Management application and Management Server when registering plugins.
        /// </summary>
        public override System.Guid Id
        {
            get { return _id; }
        }

        /// <summary>
        ///	Name of plugin.
        /// </summary>
        public override string Name
        {
            get { return "VideoWallHelper"; }
        }

        /// <summary>
        ///	Icon of plugin.
        /// </summary>
        public override Image Icon
        {
            // The icon comes from a shared image list rather than from _image.
            get { return VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.ViewGroupIx]; }
        }

        /// <summary>
        /// Called when plugin is starting. 
        /// Initialization of general resource needed by the plug-in should be made at this point.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId="System.String.StartsWith(System.String)")]
        public override void Init()
        {
            // The handler is created before the environment checks, so it exists even when no
            // nodes are registered. Close releases it.
            _messageHandler = new VideoWallMessageHandler();
            if (VideoOS.Platform.EnvironmentManager.Instance != null)
            {
                string name = VideoOS.Platform.EnvironmentManager.Instance.GetType().Name;
                // An environment whose type name starts with "XPE" gets no item nodes.
                if (name.StartsWith("XPE", StringComparison.Ordinal))
                    return;
                // Nodes are registered only when the master site's server type is "XPCO".
                if (VideoOS.Platform.EnvironmentManager.Instance.MasterSite.ServerId.ServerType != "XPCO")
                    return;
                InitializeItemNodes();
            }
        }

        /// <summary>
        /// Called when plugin is stopped. 
        /// De-initialization of resource used by the plug-in should be done at this point. 
        /// </summary>
        public override void Close()
        {
            // The handler is nulled after closing, so a second Close does nothing.
            if (_messageHandler != null)
                _messageHandler.Close();
            _messageHandler = null;

            _list.Clear();
        }

        /// <summary>
        /// Flag that shows if plugin is exclude from About Box in Management application
        /// </summary>
        public override bool ExcludeFromAboutBox
        {
            get { return true; }
            set { }
        }

        // ItemNodes

        /// <summary>
        /// Plugin creates the ItemNodes that must be visible in "Calbevia Administration" window.
        /// </summary>
        public override List<VideoOS.Platform.Admin.ItemNode> ItemNodes
        {
            get { return _list; }
        }

        /// <summary>
        /// Determines how to place the AdminPlugin in the Management Application TreeView.
        /// </summary>
        public override AdminPlacementHint AdminPlacementHint
        {
            get { return VideoOS.Platform.AdminPlacementHint.Hidden; }
            set {}
        }

        /// <summary>
        /// Name of the Manufacturer of plugin.
        /// </summary>
        public override string Manufacturer
        {
            get { return "Internal MIP Component";}

        }

        /// <summary>
        /// Version of Management Application plug-in as shown in the GUI.
        /// </summary>
        public override string VersionString
        {
            get { return "1.0.0.0"; }
        }

        private void InitializeItemNodes()
        {
            // With no environment, this returns before clearing, so any existing nodes stay in
            // place.
            if (VideoOS.Platform.EnvironmentManager.Instance == null)
                return;
            _list.Clear();

            // The static _image is assigned here rather than in the constructor, so it stays null
            // until nodes are initialized.
            _image = Platform.Properties.Resources.ViewItem.ToBitmap();

            // The layout group node is always registered, with a Layout child. The child node does
            // not set PlacementHint.
            _list.Add(new VideoOS.Platform.Admin.ItemNode(Kind.LayoutGroup, Guid.Empty, "Layout Group", _image, "Layout Groups", _image,
                                            Category.Layout, true, ItemsAllowed.Many, new LayoutGroupItemManager(),
                                            new List<VideoOS.Platform.Admin.ItemNode>() {
                                                new VideoOS.Platform.Admin.ItemNode(Kind.Layout, Kind.LayoutGroup, "Layout", _image, "Layouts", _image, Category.Layout, true, ItemsAllowed.Many, new LayoutItemManager(), null),
                                            }) { PlacementHint = PlacementHint.Hidden});
            // Check for "SmartWall" feature - enables Video Wall
            if (VideoOS.Platform.EnvironmentManager.Instance.LicenseManager.Features.Contains("SmartWall"))
            {
                // The video wall node and its monitor and preset children are added only when the
                // license lists "SmartWall".
                Image imageMonitors = Platform.Properties.Resources.Video_Wall_16_n_i8.ToBitmap();
                Image imageMonitorPreset = Platform.Properties.Resources.Single_View_16_h_p;
                Image imageVideoWallPreset = Platform.Properties.Resources.Smart_Wall_Preset;
                _list.Add(new VideoOS.Platform.Admin.ItemNode(Kind.VideoWall, Guid.Empty, "Video Wall", imageMonitors, "Video Walls", imageMonitors,
                                            Category.Layout, true, ItemsAllowed.Many, new VideoWallItemManager(),
                                            new List<VideoOS.Platform.Admin.ItemNode>() {
                                                new VideoOS.Platform.Admin.ItemNode(Kind.VideoWallMonitor, Kind.VideoWall, "Monitor", imageMonitorPreset, "Monitors", imageMonitorPreset, Category.Layout, true, ItemsAllowed.Many, new MonitorItemManager(), null) { PlacementHint = PlacementHint.Hidden},
                                                new VideoOS.Platform.Admin.ItemNode(Kind.VideoWallPreset, Kind.VideoWall, "MonitorPreset", imageVideoWallPreset, "MonitorPresets", imageVideoWallPreset, Category.Layout, true, ItemsAllowed.Many, new MonitorPresetItemManager(), null) { PlacementHint = PlacementHint.Hidden},
                                            }) { PlacementHint = PlacementHint.Hidden});
            }
        }
    }
}
