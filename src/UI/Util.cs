using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform.Admin;

namespace VideoOS.Platform.UI
{
    /// <summary>
    /// The built-in item images, their overlays, and the tables that map an item kind to its image and category.
    /// The images are blank placeholders.
    /// </summary>
    internal static class Util
    {
        /// <summary>Index of the server image; the other kinds follow in the order of KindToImageIndex.</summary>
        internal const int ServerIx = 0;
        /// <summary>Index of the plug-in image.</summary>
        internal const int PluginIx = 1;
        /// <summary>Index of the view group image.</summary>
        internal const int ViewGroupIx = 2;
        /// <summary>Index of the SDK tool image.</summary>
        internal const int SDK_ToolIx = 3;

        private static readonly Guid[] ImageKinds =
        {
            Kind.Camera, Kind.Microphone, Kind.Speaker, Kind.InputEvent, Kind.Output, Kind.TriggerEvent, Kind.Preset,
            Kind.Folder, Kind.View, Kind.ViewItemInstance, Kind.Window, Kind.Screen, Kind.User, Kind.Role,
            Kind.Alert, Kind.Matrix, Kind.TransactSource, Kind.VideoWall, Kind.VideoWallPreset, Kind.GisMapLocation
        };

        private static ImageList _imageList;
        private static Dictionary<Guid, int> _kindToImageIndex;
        private static Dictionary<Guid, Category> _kindToCategory;

        /// <summary>Overlay drawn on the image of a disabled item.</summary>
        internal static readonly Bitmap DisabledOverlay = new Bitmap(16, 16);
        /// <summary>Overlay drawn on the image of an item that needs attention.</summary>
        internal static readonly Bitmap AttentionOverlay = new Bitmap(16, 16);
        /// <summary>Overlay drawn on the image of an active item.</summary>
        internal static readonly Bitmap ActiveOverlay = new Bitmap(16, 16);

        /// <summary>
        /// The built-in images: server, plug-in, view group, SDK tool, then one for each kind of KindToImageIndex.
        /// </summary>
        internal static ImageList ImageList
        {
            get
            {
                if (_imageList == null)
                {
                    var imageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
                    for (int i = 0; i < SDK_ToolIx + 1 + ImageKinds.Length; i++)
                        imageList.Images.Add(new Bitmap(16, 16));
                    _imageList = imageList;
                }
                return _imageList;
            }
        }

        /// <summary>
        /// A copy of ImageList, for a tree that adds images of its own.
        /// </summary>
        internal static ImageList ImageListClone
        {
            get
            {
                var clone = new ImageList { ImageSize = ImageList.ImageSize, ColorDepth = ImageList.ColorDepth };
                foreach (Image image in ImageList.Images)
                    clone.Images.Add((Image)image.Clone());
                return clone;
            }
        }

        /// <summary>
        /// The image index of each built-in kind.
        /// </summary>
        internal static Dictionary<Guid, int> KindToImageIndex
        {
            get
            {
                if (_kindToImageIndex == null)
                {
                    var table = new Dictionary<Guid, int> { { Kind.Server, ServerIx } };
                    for (int i = 0; i < ImageKinds.Length; i++)
                        table[ImageKinds[i]] = SDK_ToolIx + 1 + i;
                    _kindToImageIndex = table;
                }
                return _kindToImageIndex;
            }
        }

        /// <summary>
        /// The category of each built-in kind, read from Kind.DefaultTypeToCategoryTable.
        /// </summary>
        internal static Dictionary<Guid, Category> KindToCategory
        {
            get
            {
                if (_kindToCategory == null)
                {
                    var table = new Dictionary<Guid, Category>();
                    foreach (DictionaryEntry entry in Kind.DefaultTypeToCategoryTable)
                        table[(Guid)entry.Key] = (Category)entry.Value;
                    _kindToCategory = table;
                }
                return _kindToCategory;
            }
        }

        /// <summary>
        /// Whether kind is one of the built-in kinds.
        /// </summary>
        internal static bool IsBuiltInKind(Guid kind)
        {
            return Kind.DefaultTypeToCategoryTable.ContainsKey(kind);
        }

        /// <summary>
        /// The image index of an item's kind; 0 when the kind has no built-in image.
        /// </summary>
        internal static int BuiltInItemToImageIndex(Item item)
        {
            int index;
            if (item != null && item.FQID != null && KindToImageIndex.TryGetValue(item.FQID.Kind, out index))
                return index;
            return 0;
        }
    }
}
