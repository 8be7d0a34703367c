using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Collections.Generic;
using VideoOS.Platform.Util.GisMap;
using VideoOS.Platform.Admin;

namespace VideoOS.Platform.Util.GisMap
{
    /// <summary>
    /// Helper plugin for GisMapLocations
    /// </summary>
    class GisMapLocationHelperPlugin : VideoOS.Platform.PluginDefinition
    {
        /// <summary>
        /// The image is static and shared by all instances. Each constructor call reassigns it from
        /// resources.
        /// </summary>
        private static Image _image;
        /// <summary>
        /// The Id property returns this fixed value, which the management side uses to register the
        /// plugin.
        /// </summary>
        private System.Guid _id = new System.Guid("5E0119E3-37A6-413B-907C-08DF9C84525E");
        private List<VideoOS.Platform.Admin.ItemNode> _list = new List<VideoOS.Platform.Admin.ItemNode>();

        internal GisMapLocationHelperPlugin()
        {
            _image = Properties.Resources.GisMapLocation;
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
            get { return "GisMapLocationHelper"; }
        }

        /// <summary>
        ///	Icon of plugin.
        /// </summary>
        public override Image Icon
        {
            get { return _image; }
        }

        /// <summary>
        /// Called when plugin is starting. 
        /// Initialization of general resource needed by the plug-in should be made at this point.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId="System.String.StartsWith(System.String)")]
        public override void Init()
        {
            if (VideoOS.Platform.EnvironmentManager.Instance != null)
            {
                string name = VideoOS.Platform.EnvironmentManager.Instance.GetType().Name;
                // An environment whose type name starts with "XPE" gets no item nodes. The ordinal
                // comparison keeps this check independent of culture.
                if (name.StartsWith("XPE", StringComparison.Ordinal))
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
            // This empties the same list instance that ItemNodes returns, so callers holding it
            // will see it become empty.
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
            // This returns the live list, not a copy.
            get { return _list; }
        }

        /// <summary>
        /// Determines how to place the AdminPlugin in the Management Application TreeView.
        /// </summary>
        public override AdminPlacementHint AdminPlacementHint
        {
            get { return VideoOS.Platform.AdminPlacementHint.Hidden; }
            // The setter is ignored, so the placement is always Hidden.
            set {}
        }

        /// <summary>
        /// Name of the Manufacturer of plugin.
        /// </summary>
        public override string Manufacturer
        {
            get { return "Internal MIP Component"; }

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
            // The list is cleared first so that a repeated Init does not add the node twice. A
            // single hidden node with no children is added only when the license lists "SmartMap".
            _list.Clear();
            if (VideoOS.Platform.EnvironmentManager.Instance == null)
                return;

            // Check for "SmartMap" feature - enables GisMapLocation support
            if (VideoOS.Platform.EnvironmentManager.Instance.LicenseManager.Features.Contains("SmartMap"))
                _list.Add(new VideoOS.Platform.Admin.ItemNode(Kind.GisMapLocation, Guid.Empty, "GIS map location", _image, "GIS map locations", _image,
                                            Category.Unknown, true, ItemsAllowed.Many,
                                            new GisMapLocationItemManager(), null) { PlacementHint = PlacementHint.Hidden});
        }
    }
}
