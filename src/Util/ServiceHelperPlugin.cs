/*
 * A plugin definition with no user-facing role. It is excluded from the About box, hidden in
 * administration, and exposes one ServiceHelperBackground as its only background plugin. Its Init
 * does nothing, while its Close calls ServiceUtil.Close.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Background;

namespace VideoOS.Platform.Util
{
    internal class ServiceHelperPlugin : PluginDefinition
    {
        Guid _id = new Guid("A1C400F7-C61E-46FF-B8A9-F268EE3DD20C");
        List<BackgroundPlugin> _list = new List<BackgroundPlugin>();

        public override Guid Id
        {
            get
            {
                return _id;
            }
        }

        public override string Name
        {
            get
            {
                return "ServiceHelper";
            }
        }

        public override System.Drawing.Image Icon
        {
            get
            {
                // Reads the shared image list at index SDK_ToolIx on every get.
                return UI.Util.ImageList.Images[UI.Util.SDK_ToolIx];
            }
        }

        public override void Init()
        {
            //suppress init 
        }

        public override void Close()
        {
            //Make all services close Service connection
            ServiceUtil.Close();
        }

        public override bool ExcludeFromAboutBox
        {
            get
            {
                return true;
            }
            // The setter ignores its value, so ExcludeFromAboutBox always reads true.
            set
            {
            }
        }

        public override List<BackgroundPlugin> BackgroundPlugins
        {
            get
            {
                // The background plugin is created on the first read only, so every later read
                // returns the same list holding that one instance.
                if (_list.Count == 0)
                    _list.Add(new ServiceHelperBackground());

                return _list;
            }
        }

        public override string Manufacturer
        {
            get
            {
                return "Internal MIP Component";
            }
        }

        public override string VersionString
        {
            get
            {
                return "1.0.0.0";
            }
        }

        public override AdminPlacementHint AdminPlacementHint
        {
            get
            {
                return AdminPlacementHint.Hidden;
            }
            // Assignments are discarded, so the hint always stays Hidden.
            set
            {
            }
        }
    }
}
