/*
 * Wraps a camera, its presets and plain folders as items in a configuration tree. A CameraItem is
 * built from an ICamera in one pass. The constructor builds its preset children and related items,
 * copies the camera properties and caches positioning data, and later reads return those cached
 * values. Adding or removing a preset calls the login server first and only then changes the local
 * child list, so a failing server call leaves the list as it was. PresetItem pushes name and
 * position updates to the server when its properties change, and FolderItem finds its parent by
 * searching the server items for the same server id.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.SDK.Platform
{
    public class CameraItem : ConfigItem
    {
        /// <summary>
        /// Set only in the constructor, because the PositioningInformation setter discards
        /// assignments.
        /// </summary>
        private PositioningInformation _posInfo;
        public CameraItem(ServerId serverId, ICamera camera)
            :
            base(new FQID(serverId, camera.Recorder.Guid, camera.Guid, FolderType.No, Kind.Camera), camera.Name)
        {
            // These lists are built once here, and the AddChild and RemoveChild overloads later
            // modify the same children list in place.
            _children = ConfigurationAsync.BuildPresets(serverId, camera, this);
            _related = ConfigurationAsync.BuildRelated(camera);
            ConfigurationAsync.AddProperties(camera, camera.CameraAccess, this);
            ConfigurationAsync.AddCameraProperties(camera, this);
            // Both flags treat a null list the same as an empty one and are set only here.
            HasChildren = (_children != null && _children.Count > 0) ? HasChildren.Yes : HasChildren.No;
            HasRelated = (_related != null && _related.Count > 0) ? HasRelated.Yes : HasRelated.No;
            // A camera read from an export file gets its export name as the object id string
            // instead.
            CameraInFile cif = camera as CameraInFile;
            if (cif != null)
                FQID.ObjectIdString = cif.DBExportName;
            _posInfo = camera.PositioningInformation;
        }

        public override Item GetParent()
        {
            // The parent is chosen in three steps, and the first match wins: the server folder for
            // that server type, a recorder folder, or the server item found by parent id.
            ISystemInfo sysInfo = (FQID.ServerId.UserContext.Configuration as SDKConfiguration).FindSystemInfo(FQID.ServerId, false);

            //check for XProtect Essential, the parent can be the server
            if (FQID.ServerId.ServerType == "XPE" && sysInfo.Id == FQID.ServerId.Id)
                return new ServerFolderByTypeItem(sysInfo, Guid.Empty);

            //check if the parentid is the server-guid, in that case the camera belongs directly to a server
            if (sysInfo.Recorders.ContainsKey(FQID.ParentId))
            {
                // The ContainsKey test alone is not enough, because the stored recorder may be
                // null, and then the code falls through to the general lookup.
                IRecorder rec = sysInfo.Recorders[FQID.ParentId];
                if (rec != null)
                    return new RecorderFolderByTypeItem(sysInfo, rec, Guid.Empty);
            }
            //otherwise get the appropriate item
            return (FQID.ServerId.UserContext.Configuration as SDKConfiguration).GetItem(FQID.ServerId, FQID.ParentId, Kind.Server);
        }
        public override DataSource GetDataSource()
        {
            // Only camera-kind FQIDs get a sequence data source, so any other kind yields null.
            if (FQID.Kind == Kind.Camera)
                return new SequenceDataSource(this);
            return null;
        }

        /// <summary>
        /// Callers get the stored list itself, so changes they make show up in this item. When
        /// there is no list, a new empty list is returned on each call.
        /// </summary>
        public override List<Item> GetChildren()
        {
            if (_children == null)
                return new List<Item>();
            return _children;
        }
        public override List<Item> GetRelated()
        {
            if (_related == null)
                return new List<Item>();
            return _related;
        }

        /// <summary>
        /// The server creates the preset under this camera's object id and returns its id, which
        /// overwrites the id the item came with before the item joins the children. Every failure,
        /// server errors included, is rethrown as MIPException with the original message appended.
        /// </summary>
        public override ConfigItem AddChild(ConfigItem item)
        {
            try
            {
                ISystemInfo sysInfo = (item.FQID.ServerId.UserContext.Configuration as SDKConfiguration).FindSystemInfo(item.FQID.ServerId, true);
                Guid presetId = sysInfo.LoginServer.CreatePreset(FQID.ObjectId, item.Name);
                item.FQID.ObjectId = presetId;
                _children.Add(item);
                return item;
            }
            catch (Exception ex)
            {
                throw new MIPException("Unable to add new preset:" + ex.Message);
            }
        }

        /// <summary>
        /// The given item is not stored itself: AddChild(FQID, string) wraps its id and name in a
        /// new PresetItem whose parent is this camera.
        /// </summary>
        public override Item AddChild(Item item)
        {
            return AddChild(item.FQID, item.Name);
        }
        /// <summary>
        /// Items are added one at a time, so a failure keeps the earlier additions and skips the
        /// rest.
        /// </summary>
        public override void AddRangeChild(ICollection<ConfigItem> items)
        {
            foreach (var item in items)
                AddChild(item);
        }
        public override void AddRangeChild(ICollection<Item> items)
        {
            foreach (var item in items)
                AddChild(item);
        }
        /// <summary>
        /// Membership is checked with List.Contains. The server delete runs before the local
        /// removal, so if DeletePreset throws, the child stays in the list, and the exception comes
        /// out as MIPException.
        /// </summary>
        public override void RemoveChild(Item item)
        {
            try
            {
                if (!_children.Contains(item))
                    throw new MIPException("No child to remove");
                ISystemInfo sysInfo = (FQID.ServerId.UserContext.Configuration as SDKConfiguration).FindSystemInfo(FQID.ServerId, true);
                sysInfo.LoginServer.DeletePreset(item.FQID.ObjectId, FQID.ObjectId);
                _children.Remove(item);
            }
            catch (Exception ex)
            {
                throw new MIPException("Unable to remove new preset:" + ex.Message);
            }
        }

        public override ConfigItem AddChild(FQID fqid, string name)
        {
            return AddChild(new PresetItem(this, fqid.ObjectId, name));
        }

        /// <summary>
        /// The new Guid is only provisional, because AddChild(ConfigItem) replaces it with the id
        /// the server returns.
        /// </summary>
        public override ConfigItem AddChild(string name, Guid kind, FolderType folderType)
        {
            if (kind != Kind.Preset)
                throw new MIPException("Only Kind.Preset can be used");
            if (folderType != FolderType.No)
                throw new MIPException("Only FolderType.No can be used");

            return AddChild(new PresetItem(this, Guid.NewGuid(), name));
        }

        /// <summary>
        /// Changes to camera properties are not sent anywhere.
        /// </summary>
        public override void PropertiesModified()
        {
        }

        public override PositioningInformation PositioningInformation
        {
            get { return _posInfo; }
            set { }
        }
    }

    public class PresetItem : ConfigItem
    {
        private ConfigItem _cameraItem;
        /// <summary>
        /// The camera's ObjectId becomes this preset's ParentId, which PropertiesModified later
        /// passes to the server with the preset id.
        /// </summary>
        public PresetItem(Item cameraItem, Guid id, string name)
            :
            base(new FQID(cameraItem.FQID.ServerId, cameraItem.FQID.ObjectId, id, FolderType.No, Kind.Preset), name)
        {
            // If the given item is not a ConfigItem, this is null, and GetParent then returns
            // null.
            _cameraItem = cameraItem as ConfigItem;
            _children = new List<Item>();
            _related = new List<Item>();
            HasChildren = HasChildren.No;
            HasRelated = HasRelated.No;

            FQID.ObjectIdString = name;
        }

        /// <summary>
        /// This constructor sets neither the camera reference nor the child and related lists, so
        /// GetParent returns null for presets built this way.
        /// </summary>
        public PresetItem(ServerId serverId, Guid parentId, Guid id, string name)
            :
            base(new FQID(serverId, parentId, id, FolderType.No, Kind.Preset), name)
        {
            FQID.ObjectIdString = name;
        }

        public override Item GetParent()
        {
            return _cameraItem;
        }
        /// <summary>
        /// Two server calls run in sequence: the name update goes first, then the position update,
        /// both keyed by preset id and camera id. If the first call throws, the second does not
        /// run.
        /// </summary>
        public override void PropertiesModified()
        {
            ISystemInfo sysInfo = (FQID.ServerId.UserContext.Configuration as SDKConfiguration).FindSystemInfo(FQID.ServerId, true);
            sysInfo.LoginServer.UpdatePresetName(FQID.ObjectId, FQID.ParentId, Name);
            sysInfo.LoginServer.UpdatePresetPosition(FQID.ObjectId, FQID.ParentId);
        }
    }
    public class FolderItem : Item
    {
        /// <summary>
        /// The parent id is the server's own id and the folder type is UserDefined, while the other
        /// constructor lets the caller choose the folder type.
        /// </summary>
        public FolderItem(ServerId serverId, Guid id, string name, Guid itemKind, List<Item> children)
            :
            base(new FQID(serverId, serverId.Id, id, FolderType.UserDefined, itemKind), name)
        {
            _children = children;
        }

        public FolderItem(ServerId serverId, Guid id, string name, FolderType folderType, Guid itemKind, List<Item> children)
            :
            base(new FQID(serverId, serverId.Id, id, folderType, itemKind), name)
        {
            _children = children;
        }

        /// <summary>
        /// This is a linear search of user-defined server items, and the first one with the same
        /// server id is returned; null means none matched.
        /// </summary>
        public override Item GetParent()
        {
            List<Item> servers = (FQID.ServerId.UserContext.Configuration as SDKConfiguration).GetItemsByKind(Kind.Server, ItemHierarchy.UserDefined);
            foreach (Item server in servers)
            {
                if (server.FQID.ServerId.Id == FQID.ServerId.Id)
                    return server;
            }
            return null;
        }
        public override List<Item> GetChildren()
        {
            if (_children == null)
                return new List<Item>();
            return _children;
        }
    }
}
