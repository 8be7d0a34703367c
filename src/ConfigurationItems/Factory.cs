/*
 * Builds configuration API path strings from an item type and an optional id, and maps a platform
 * FQID to such a path through the KindToItemType table. A specific item comes out as "Type[id]",
 * the folder of a type as "/TypeFolder", and the system root as "/". The string-id overloads
 * follow the Guid rules and also treat an empty string as no id.
 */
namespace VideoOS.Platform.ConfigurationItems
{
    public static class Factory
    {
        /// <summary>
        /// Prefixes the type with a slash exactly as given, so "Camera" gives "/Camera". No Folder
        /// suffix is added here, unlike the two-argument overloads.
        /// </summary>
        public static string CreatePath(string itemType)
        {
            if (itemType == null) throw new System.ArgumentNullException("itemType");
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "/{0}", itemType);
        }

        public static string CreatePath(string itemType, System.Guid id)
        {
            if (itemType == null) throw new System.ArgumentNullException("itemType");
            // The "System" type is the root. With no id it maps to "/", otherwise to "System[id]",
            // and no Folder suffix is ever added for it.
            if (itemType == "System")
            {
                if (id == System.Guid.Empty) return "/";
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}[{1}]", itemType, id);
            }

            // An empty Guid means the folder holding items of this type. "Camera" becomes
            // "/CameraFolder", while "CameraFolder" is left as is. The suffix check is ordinal and
            // case-sensitive, so "Camerafolder" would still gain the suffix.
            if (id == System.Guid.Empty)
            {
                if (!itemType.EndsWith("Folder", System.StringComparison.Ordinal))
                    itemType += "Folder";
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "/{0}", itemType);
            }

            // The Guid is inserted in its default text form, lower-case hex with hyphens, inside
            // square brackets after the type.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}[{1}]", itemType, id);
        }

        /// <summary>
        /// Mirrors the Guid overload for ids held as text. A null id throws rather than counting as
        /// empty, and a non-empty id string is inserted unchanged, keeping whatever case it has.
        /// </summary>
        public static string CreatePath(string itemType, string id)
        {
            if (itemType == null) throw new System.ArgumentNullException("itemType");
            if (id == null) throw new System.ArgumentNullException("id");
            if (itemType == "System")
            {
                if (string.IsNullOrEmpty(id) || id == System.Guid.Empty.ToString()) return "/";
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}[{1}]", itemType, id);
            }

            if (string.IsNullOrEmpty(id) || id == System.Guid.Empty.ToString())
            {
                if (!itemType.EndsWith("Folder", System.StringComparison.Ordinal))
                    itemType += "Folder";
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "/{0}", itemType);
            }

            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}[{1}]", itemType, id);
        }

        /// <summary>
        /// Builds "Type[id]/FolderType", the path of a folder beneath one specific item. Unlike
        /// CreatePath, no suffix is appended and an empty id gets no special handling.
        /// </summary>
        public static string CreateFolderPath(string itemType, System.Guid id, string folderItemType)
        {
            if (itemType == null) throw new System.ArgumentNullException("itemType");
            if (folderItemType == null) throw new System.ArgumentNullException("folderItemType");

            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}[{1}]/{2}", itemType, id, folderItemType);
        }

        /// <summary>
        /// Does the same as the Guid overload, with the id text inserted verbatim. A null id
        /// throws.
        /// </summary>
        public static string CreateFolderPath(string itemType, string id, string folderItemType)
        {
            if (itemType == null) throw new System.ArgumentNullException("itemType");
            if (id == null) throw new System.ArgumentNullException("id");
            if (folderItemType == null) throw new System.ArgumentNullException("folderItemType");

            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}[{1}]/{2}", itemType, id, folderItemType);
        }

        /// <summary>
        /// Converts an FQID into a path, or returns null when its Kind has no item type in the
        /// table.
        /// </summary>
        public static string CreatePath(FQID fqid)
        {
            if (fqid == null) throw new System.ArgumentNullException("fqid");

            // Upper-cases the id text, so FQID-derived paths carry upper-case hex, unlike the
            // lower-case text of the Guid overload of CreatePath.
            string objectId = fqid.ObjectId.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            // A Server kind whose ServerType is "XPCORS" becomes a "RecordingServer[ID]" path.
            // Every other Server kind falls through to the table, where Kind.Server maps to the
            // "System" root.
            if (fqid.Kind == Kind.Server && fqid.ServerId.ServerType == "XPCORS")
                return Factory.CreatePath("RecordingServer", objectId);
            if (KindToItemType.ContainsKey(fqid.Kind))
            {
                string itemType = KindToItemType[fqid.Kind];
                return Factory.CreatePath(itemType, objectId);
            }

            // Kinds missing from the table yield null rather than an exception.
            return null;
        }

        /// <summary>
        /// This field is public, static and not read-only, so any entry a caller adds or changes
        /// alters what CreatePath(FQID) returns for every caller. Several item types differ from
        /// their Kind names: Preset maps to "PtzPreset", TriggerEvent to "UserDefinedEvent" and
        /// SmartWall to "VideoWall".
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
        public static System.Collections.Generic.Dictionary<System.Guid, string> KindToItemType = new System.Collections.Generic.Dictionary<System.Guid, string>()
        {
            { Kind.Camera,               "Camera" },
            { Kind.Folder,               "Folder" },
            { Kind.Hardware,             "Hardware" },
            { Kind.InputEvent,           "InputEvent" },
            { Kind.Layout,               "Layout" },
            { Kind.LayoutGroup,          "LayoutGroup" },
            { Kind.Matrix,               "Matrix" },
            { Kind.Metadata,             "Metadata" },
            { Kind.Microphone,           "Microphone" },
            { Kind.Output,               "Output" },
            { Kind.Preset,               "PtzPreset" },
            { Kind.Role,                 "Role" },
            { Kind.Server,               "System" },
            { Kind.SmartWall,            "VideoWall" },
            { Kind.SmartWallMonitor,     "Monitor" },
            { Kind.SmartWallPreset,      "VideoWallPreset" },
            { Kind.Speaker,              "Speaker" },
            { Kind.TimeProfile,          "TimeProfile" },
            { Kind.TriggerEvent,         "UserDefinedEvent" },
            { Kind.User,                 "User" },
            { Kind.View,                 "View" },
        };
    }
}
