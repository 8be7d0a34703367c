/*
 * Represents one piece of recorder hardware as an item whose FQID uses the hardware id as object
 * id, with the interconnect flag and address exposed as properties and an icon chosen by that
 * flag. GetParent returns the item passed to the constructor, which is the HardwareFolderItem when
 * built by that folder. GetRelated maps the hardware's device ids to configured device items by
 * checking which recorder collection holds each id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VideoOS.Platform.Client;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Resources;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// This item is used to show hardware for a recorder 
    /// </summary>
    public class HardwareItem : Item
    {
        Image _icon;
        private Item _recorderItem;
        private IRecorder _recorder;
        private VideoOS.Platform.SDK.Interface.IHardwareInfo _hardware;
        /// <summary>
        /// hardware must be non-null, since its name, id, flags and address are read directly.
        /// </summary>
        public HardwareItem(Item recorderItem, IRecorder recorder, VideoOS.Platform.SDK.Interface.IHardwareInfo hardware)
        {
            _hardware = hardware;
            _recorderItem = recorderItem;
            _recorder = recorder;
            Name = hardware.Name;
            // The server part comes from the parent item rather than from the recorder, and
            // FolderType.No differs from the SystemDefined used by the folder items.
            FQID = new FQID(_recorderItem.FQID.ServerId, _recorderItem.FQID.ServerId.Id, hardware.HardwareId, FolderType.No, Kind.Hardware);
            Properties.Add("IsInterconnectedProduct", hardware.Interconnected ? "Yes" : "No");
            Properties.Add("Address", hardware.Uri);
            if (hardware.Interconnected)
            {
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                _icon = new Bitmap(assembly.GetManifestResourceStream(assembly.GetName().Name + ".Resources.Interconnected_hardware_16x16.ico"));
            }
            else
            {
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                _icon = new Bitmap(assembly.GetManifestResourceStream(assembly.GetName().Name + ".Resources.Hardware16ni8.ico"));
            }
        }

        public override Item GetParent()
        {
            return _recorderItem;
        }

        public override Image Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// Get related items (devices) for hardware, i.e. camera, input etc. included in the hardware.
        /// </summary>
        /// <returns></returns>
        public override List<Item> GetRelated()
        {
            List<Item> newitems = new List<Item>();
            if (_hardware != null && _hardware.DeviceIds != null)
            {
                // All dictionary lookups, and the configuration lookups inside the loop, run while
                // holding the recorder's LockObject.
                lock (_recorder.LockObject)
                {
                    foreach (var deviceId in _hardware.DeviceIds)
                    {
                        // The first collection holding the id wins, in the order camera,
                        // microphone, speaker, input event, output, metadata; an id found in both
                        // Cameras and Speakers is reported as a camera. Ids found in none stay
                        // Guid.Empty and are skipped.
                        Guid kind = Guid.Empty;
                        if (_recorder.Cameras.ContainsKey(deviceId)) kind = Kind.Camera;
                        else if (_recorder.Microphones.ContainsKey(deviceId)) kind = Kind.Microphone;
                        else if (_recorder.Speakers.ContainsKey(deviceId)) kind = Kind.Speaker;
                        else if (_recorder.Events.InputEvents.ContainsKey(deviceId)) kind = Kind.InputEvent;
                        else if (_recorder.OutputDevices.ContainsKey(deviceId)) kind = Kind.Output;
                        else if (_recorder.MetadataDevices.ContainsKey(deviceId)) kind = Kind.Metadata;

                        if (kind != Guid.Empty)
                        {
                            // The lookup goes through the configuration of the parent's ServerId
                            // user context; a null result is left out.
                            Item i = _recorderItem.FQID.ServerId.UserContext.Configuration.GetItem(_recorderItem.FQID.ServerId, deviceId, kind);
                            if (i != null)
                                newitems.Add(i);
                        }
                    }
                }
            }
            return newitems;
        }    
    }
}
