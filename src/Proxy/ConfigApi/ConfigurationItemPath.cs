using System;
using System.Diagnostics;
using System.Globalization;

namespace VideoOS.Platform.Proxy.ConfigApi
{
    /// <summary>
    /// Used to make it easier using Configuration Api. Illustrates how path is built.
    /// </summary>
    /// <example>
    /// /ServerFolder/ServerFolder[Guid]/ServerFolder[Guid]/ServerFolder[Guid]/ServerFolder[Guid]/ServerFolder[Guid]/RecordingServer[Guid]/Device[Guid]/CameraFolder[Guid]/Camera[Guid]
    /// Use
    /// new ConfigurationItemPath(RecorderDevice.FQID) to get a valid path to provided item.
    /// </example>
    [DebuggerDisplay("{Path}")]
    public class ConfigurationItemPath
    {
        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <value>The path.</value>
        public string Path { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is folder.
        /// </summary>
        /// <value><c>true</c> if this instance is folder; otherwise, <c>false</c>.</value>
        public bool IsFolder { get; private set; }

        /// <summary>
        /// Gets the type of the parent item.
        /// </summary>
        /// <value>The type of the parent item.</value>
        public string ParentItemType { get; private set; }

        /// <summary>
        /// Gets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
        public string ItemType { get; private set; }

        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>The id.</value>
        public string Id { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationItemPath"/> class.
        /// </summary>
        /// <param name="path">The path to the item in ConfigurationAPI.</param>
        public ConfigurationItemPath(string path)
        {
            Path = path;
            // An empty path or "/" names the root "System" item with no id.
            if (string.IsNullOrEmpty(path) || path == "/")
            {
                Id = "";
                ItemType = "System";
                ParentItemType = "";
                IsFolder = false;
                return;
            }

            // A leading '/' yields an empty first element, so split[1] is the first real segment.
            var split = path.Split('/');
            // Example:
            // /SecurityGroupFolder/SecurityGroupFolder[Guid]/SecurityGroupFolder[Guid]/
            // SecurityGroupFolder[Guid]/RoleFolder[Guid]/Role[Guid]

            var start = path.IndexOf("[");
            var end = path.IndexOf("]");
            // For a rooted path Id stays null and only the first segment becomes ItemType.
            if (path.StartsWith("/"))
            {
                ParentItemType = "System";
                ItemType = split[1];
            }
            else if (split.Length == 1)
            {
                // A single segment like "Camera[ABC]" gives ItemType "Camera" and Id "ABC".
                if (start < 0 || end < 0 || start > end)
                {
                    // Invalid paths are logged, not thrown; the type and id properties stay null.
                    EnvironmentManager.Instance.Log(true, "ConfigurationItemPath", "Invalid Path:" + path);
                }
                else
                {
                    Id = path.Substring(start + 1, end - start - 1);
                    ItemType = path.Substring(0, start);
                    ParentItemType = "";
                }
            }
            else if (split.Length != 2 || start < 0 || end < 0 || start > end)
            {
                EnvironmentManager.Instance.Log(true, "ConfigurationItemPath", "Invalid Path:" + path);
            }
            else
            {
                ItemType = split[1];
                Id = path.Substring(start + 1, end - start - 1);
                ParentItemType = path.Substring(0, start);
            }

            // Folder status follows only from the item type name ending in "Folder".
            if (ItemType != null && ItemType.EndsWith("Folder"))
                IsFolder = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationItemPath"/> class.
        /// </summary>
        /// <param name="fqid">The FQID.</param>
        public ConfigurationItemPath(FQID fqid)
        {
            if (fqid == null)
                throw new ArgumentNullException(nameof(fqid));

            var itemType = VideoOS.Platform.Util.VideoWall.ConfigurationApiClassConverter.ConvertToItemType(fqid.Kind);

            // The id is upper-cased, so paths from an FQID always carry an upper-case Guid.
            Id = fqid.ObjectId.ToString().ToUpper();
            IsFolder = false;

            ItemType = itemType;
            ParentItemType = ItemType + "Folder";

            // IsFolder was just set false, so only the "Type[Id]" form is produced.
            if (IsFolder)
            {
                Path = string.Format(CultureInfo.InvariantCulture, "{0}[{1}]/{2}", ParentItemType, Id, ItemType);
            }
            else
            {
                // e.g. type "Camera" with id "ABC" gives "Camera[ABC]".
                Path = string.Format(CultureInfo.InvariantCulture, "{0}[{1}]", ItemType, Id);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationItemPath"/> class.
        /// </summary>
        /// <param name="itemType">Item Type</param>
        /// <param name="guid">The ID of the item</param>
        public ConfigurationItemPath(string itemType, Guid guid) : this(itemType, guid.ToString())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationItemPath"/> class.
        /// </summary>
        /// <param name="itemType">Item Type</param>
        /// <param name="id">The ID of the item</param>
        public ConfigurationItemPath(string itemType, string id)
        {
            // The id is used as given, with no case change, unlike the FQID constructor.
            Id = id;
            IsFolder = false; 

            ItemType = itemType;
            ParentItemType = ItemType + "Folder";

            if (IsFolder)
            {
                Path = string.Format(CultureInfo.InvariantCulture, "{0}[{1}]/{2}", ParentItemType, Id, ItemType);
            }
            else
            {
                Path = string.Format(CultureInfo.InvariantCulture, "{0}[{1}]", ItemType, Id);
            }
        }
    }
}
