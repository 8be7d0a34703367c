/*
 * Represents a recorder's hardware folder whose children, one HardwareItem per entry in the
 * recorder's Hardware dictionary, are computed once in the constructor and stored with
 * SetChildren, so later hardware changes are not reflected. Each child receives this folder as its
 * parent item. GetParent resolves the server item through Configuration.Instance using the
 * folder's ServerId.
 */
using System.Collections.Generic;
using System.Drawing;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Resources;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// This item is used to show hardware for a recorder
    /// </summary>
    public class HardwareFolderItem : Item
    {
        private Image _icon;
        private ServerId _serverId;
        private IRecorder _recorder;

        public HardwareFolderItem(ServerId serverId, string name, IRecorder recorder) :
            base(new FQID(serverId, serverId.Id, Kind.Hardware, FolderType.SystemDefined, Kind.Hardware), name)
        {
            _serverId = serverId;
            _recorder = recorder;
            // BuildChildren needs only _recorder, which is assigned just above.
            BuildChildren();
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            _icon = new Bitmap(assembly.GetManifestResourceStream(assembly.GetName().Name + ".Resources.Hardware16ni8.ico"));

        }


        private void BuildChildren()
        {
            List<Item> newitems = new List<Item>();
            // A null Hardware dictionary still results in SetChildren being called, with an empty
            // list.
            if (_recorder.Hardware != null)
            {
                foreach (VideoOS.Platform.SDK.Interface.IHardwareInfo hardware in _recorder.Hardware.Values)
                {
                    newitems.Add(new HardwareItem(this, _recorder, hardware));
                }
            }

            SetChildren(newitems);
        }

        public override Item GetParent()
        {
            return Configuration.Instance.GetItem(FQID.ServerId, FQID.ServerId.Id, Kind.Server);
        }

        public override Image Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

    }
}
