using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.Data;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Platform
{
	#region All items of a type from recording server

	/// <summary>
	/// Item that represents all items of a type from recording server.
	/// </summary>
	public class AllRSFolderItem : Item
	{
		private VideoOS.Platform.SDK.Config.ISystemInfo _recordingServerSystemInfo;
		private Guid _itemKind;
		private VideoOS.Platform.SDK.Config.IRecorder _recorder;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="serverId"></param>
		/// <param name="name"></param>
		/// <param name="itemKind"></param>
		/// <param name="recorder"></param>
		public AllRSFolderItem(ServerId serverId, string name, Guid itemKind, VideoOS.Platform.SDK.Config.IRecorder recorder)
			: base(serverId, serverId.Id, itemKind, name, FolderType.SystemDefined, itemKind)
		{
			// The system info is looked up once at construction and reused by GetParent.
			_recordingServerSystemInfo = ((SDKConfiguration)serverId.UserContext.Configuration).FindSystemInfo(serverId, true);
			_recorder = recorder;
			_itemKind = itemKind;
		}

		/// <summary>
		/// Get all items of the folder's kind on the associated recording server.
		/// </summary>
		/// <returns></returns>
		public override List<Item> GetChildren()
		{
			List<Item> ret = new List<Item>();
			// Every enumeration of the recorder's collections happens inside the recorder's lock,
			// so the item kinds below are read from one consistent view.
			lock (_recorder.LockObject)
			{
				if (_itemKind == Kind.Camera)
				{
					foreach (Config.ICamera camera in _recorder.Cameras)
					{
						ret.Add(new CameraItem(_recorder.ServerId, camera));
					}
				}
				// Per-camera input events are grouped into one folder per camera. Manual events
				// are listed under TriggerEvent and Output events are excluded, so the two folder
				// kinds do not overlap.
				if (_itemKind == Kind.InputEvent)
				{
					foreach (Config.ICamera camera in _recorder.Cameras)
					{
						List<Item> events = new List<Item>();

						foreach (Config.XpeEvent e in camera.Events)
						{
							if (e.EventType != "Manual" && e.EventType != "Output")
							{
								Item ieItem = new DeviceItem(_recorder.ServerId, _recorder.Guid, e.Guid, e.Name, Kind.InputEvent, null, null, null, null);
								ieItem.Properties["EventType"] = e.EventType; // used for icon selection
								ieItem.Properties["SubType"] = e.EventType; // used for icon selection
								events.Add(ieItem);
							}
						}
						// A camera with no matching events gets no folder, so the tree has no
						// empty camera nodes.
						if (events.Count > 0)
						{
							ret.Add(new FolderItem(_recorder.ServerId, camera.Guid, camera.Name, FolderType.SystemDefined, Kind.Folder, events));
						}
					}
					// Only servers of type "XPCORS" also list recorder-level input events,
					// directly under this folder and not inside a camera folder.
					if (_recorder.ServerId.ServerType == "XPCORS")
					{
						foreach (VideoOS.Platform.SDK.Config.InputEvent ie in _recorder.Events.InputEvents.Values)
						{
							ret.Add(new DeviceItem(_recorder.ServerId, _recorder.Guid, ie.Guid, ie.Name, Kind.InputEvent, null, null, null, null));
						}
					}
				}
				if (_itemKind == Kind.Output)
				{
					foreach (Config.OutputDevice o in _recorder.OutputDevices)
					{
						ret.Add(new DeviceItem(_recorder.ServerId, _recorder.Guid, o.Guid, o.Name, Kind.Output, null, null, null, null));
					}
				}
				if (_itemKind == Kind.Microphone)
				{
					foreach (Config.IMicrophone mic in _recorder.Microphones)
					{
						ret.Add(new DeviceItem(_recorder.ServerId, _recorder.Guid, mic.Guid, mic.Name, Kind.Microphone, null, null, null, mic));
					}
				}
				if (_itemKind == Kind.Metadata)
				{
					foreach (var metadata in _recorder.MetadataDevices.Values)
					{
						var deviceItem = new DeviceItem(_recorder.ServerId, _recorder.Guid, metadata.Guid, metadata.Name, Kind.Metadata, null, null, ConfigurationAsync.BuildMetadataProperties(metadata), metadata);
						ret.Add(deviceItem);
					}
				}
				if (_itemKind == Kind.Speaker)
				{
					foreach (Config.Speaker sp in _recorder.Speakers)
					{
						ret.Add(new DeviceItem(_recorder.ServerId, _recorder.Guid, sp.Guid, sp.Name, Kind.Speaker, null, null, null, null));
					}
				}
				if (_itemKind == Kind.Matrix)
				{
					foreach (Config.MatrixMonitor mon in _recorder.MatrixMonitors)
					{
						ret.Add(new DeviceItem(_recorder.ServerId, _recorder.Guid, mon.Guid, mon.Name, Kind.Matrix, null, null, null, null));
					}
				}
				if (_itemKind == Kind.TriggerEvent)
				{
					// Trigger events are taken from the recorder's own events and not per camera.
					// Only the "Manual" type qualifies.
					foreach (Config.XpeEvent e in _recorder.Events)
					{
						if (e.EventType == "Manual")
						{
							Item teItem = new DeviceItem(_recorder.ServerId, _recorder.Guid, e.Guid, e.Name, Kind.TriggerEvent, null, null, null, null);
							teItem.Properties["EventType"] = e.EventType; // used for icon selection
							teItem.Properties["SubType"] = e.EventType; // used for icon selection
							ret.Add(teItem);
						}
					}
				}
				if (_itemKind == Kind.Alert)
				{
					foreach (Config.ICamera camera in _recorder.Cameras)
					{
						List<Item> events = new List<Item>();

						foreach (Config.XpeEvent e in camera.Events)
						{
							// Alerts are grouped by camera, like input events. Only events of type
							// "Alert" are included, and only EventType is set because there is no
							// SubType property for alerts.
							if (e.EventType == "Alert")
							{
								Item aeItem = new DeviceItem(_recorder.ServerId, _recorder.Guid, e.Guid, e.Name, Kind.Alert, null, null, null, null);
								aeItem.Properties["EventType"] = e.EventType; // used for icon selection
								events.Add(aeItem);
							}
						}
						if (events.Count > 0)
						{
							ret.Add(new FolderItem(_recorder.ServerId, camera.Guid, camera.Name, FolderType.SystemDefined, Kind.Folder, events));
						}
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Create a container pointing to recorder type folder.
		/// </summary>
		/// <returns></returns>
		public override Item GetParent()
		{
			// The parent is rebuilt on each call from the stored system info and recorder.
			// Guid.Empty is passed as the last argument.
			return new RecorderFolderByTypeItem(_recordingServerSystemInfo, _recorder, Guid.Empty);
		}
		#endregion
	}
	#endregion

	#region ICameraGroupInfo

	/// <summary>
	/// Item that represent a folder of cameras in a server.
	/// </summary>
	public class CameraFolderItem : Item
	{
		private ICameraGroupInfo _group;
		private Config.ISystemInfo _systemInfoEx;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="systemInfoEx"></param>
		/// <param name="parentId"></param>
		/// <param name="group"></param>
		/// <param name="name"></param>
		public CameraFolderItem(Config.ISystemInfo systemInfoEx, Guid parentId, ICameraGroupInfo group, string name)
			: base(systemInfoEx.ServerId, parentId, group.GroupId, name, FolderType.UserDefined, Kind.Folder)
		{
			_group = group;
			_systemInfoEx = systemInfoEx;
		}

		/// <summary>
		/// Get all children of the group from the element attributes whether its a leaf or not.
		/// </summary>
		/// <returns></returns>
		public override List<Item> GetChildren()
		{
			List<Item> ret = new List<Item>();
			// Subgroups come first, followed by the cameras directly in this group. Camera groups
			// are added even when they are empty.
			foreach (ICameraGroupInfo camGroupInfo in _group.CameraGroups)
			{
				ret.Add(new CameraFolderItem(_systemInfoEx, _group.GroupId, camGroupInfo, camGroupInfo.Name));
			}
			foreach (Guid guid in _group.Cameras)
			{
				// The camera is looked up by id in the system info, and its own recorder supplies
				// the server id, so a group can hold cameras from several recorders.
				Config.ICamera camera = _systemInfoEx.Cameras[guid];
				ret.Add(new CameraItem(camera.Recorder.ServerId, camera));
			}
			return ret;
		}
		#endregion
	}
	#endregion

	#region IInputGroupInfo

	/// <summary>
	/// Item that represent a folder of inputs in a server.
	/// </summary>
	public class InputFolderItem : Item
	{
		private IInputGroupInfo _group;
		private Config.ISystemInfo _systemInfoEx;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="systemInfoEx"></param>
		/// <param name="parentId"></param>
		/// <param name="group"></param>
		/// <param name="name"></param>
		public InputFolderItem(Config.ISystemInfo systemInfoEx, Guid parentId, IInputGroupInfo group, string name)
			: base(systemInfoEx.ServerId, parentId, group.GroupId, name, FolderType.UserDefined, Kind.Folder)
		{
			_group = group;
			_systemInfoEx = systemInfoEx;
		}

		public override List<Item> GetChildren()
		{
			List<Item> ret = new List<Item>();
			foreach (IInputGroupInfo inGroupInfo in _group.InputGroups)
			{
				ret.Add(new InputFolderItem(_systemInfoEx, _group.GroupId, inGroupInfo, inGroupInfo.Name));
			}
			foreach (Guid guid in _group.Inputs)
			{
				// An input whose lookup throws or returns null, or whose recorder is unknown, is
				// dropped from the list and the remaining inputs are still shown.
				try
				{
					Config.InputEvent inputEvent = _systemInfoEx.Events.InputEvent(guid);
					if (inputEvent != null)
					{
						Config.IRecorder recorder = _systemInfoEx.Recorders[inputEvent.RecorderGuid];
						if (recorder != null)
						{
							// The parent id here is the recorder's server id, not the recorder
							// GUID used for outputs and other devices.
							ret.Add(new DeviceItem(recorder.ServerId, recorder.ServerId.Id, inputEvent.Guid, inputEvent.Name, Kind.InputEvent, null, null, null, null));
						}
					}
				}
				catch (Exception)
				{ }
			}
			return ret;
		}
		#endregion
	}
	#endregion

	#region IOutputGroupInfo

	/// <summary>
	/// Item that represent a folder of outputs in a server.
	/// </summary>
	public class OutputFolderItem : Item
	{
		private IOutputGroupInfo _group;
		private Config.ISystemInfo _systemInfoEx;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="systemInfoEx"></param>
		/// <param name="parentId"></param>
		/// <param name="group"></param>
		/// <param name="name"></param>
		public OutputFolderItem(Config.ISystemInfo systemInfoEx, Guid parentId, IOutputGroupInfo group, string name)
			: base(systemInfoEx.ServerId, parentId, group.GroupId, name, FolderType.UserDefined, Kind.Folder)
		{
			_group = group;
			_systemInfoEx = systemInfoEx;
		}

		public override List<Item> GetChildren()
		{
			List<Item> ret = new List<Item>();
			foreach (IOutputGroupInfo group in _group.OutputGroups)
			{
				// Subgroups with neither child groups nor outputs are hidden. A group holding only
				// empty subgroups still counts as non-empty at this level.
				if (group.OutputGroups.Length > 0 || group.Outputs.Length > 0)
				{
					ret.Add(new OutputFolderItem(_systemInfoEx, _group.GroupId, group, group.Name));
				}
			}
			foreach (Guid iGuid in _group.Outputs)
			{
				// Ids that are missing from the system info are skipped without an error.
				if (_systemInfoEx.OutputDevices.ContainsKey(iGuid))
				{
					Config.OutputDevice output = _systemInfoEx.OutputDevices[iGuid];
					ret.Add(new DeviceItem(output.Recorder.ServerId, output.Recorder.Guid, output.Guid, output.Name, Kind.Output, null, null, null, null));
				}
			}
			return ret;
		}
		#endregion
	}
	#endregion

	#region IEventTypeGroupInfo

	/// <summary>
	/// Item that represent a folder of event types in a server.
	/// </summary>
	public class EventTypeFolderItem : Item
	{
		private IEventTypeGroupInfo _group;
		private Config.ISystemInfo _systemInfoEx;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="systemInfoEx"></param>
		/// <param name="parentId"></param>
		/// <param name="group"></param>
		/// <param name="name"></param>
		public EventTypeFolderItem(Config.ISystemInfo systemInfoEx, Guid parentId, IEventTypeGroupInfo group, string name)
			: base(systemInfoEx.ServerId, parentId, group.GroupId, name, FolderType.UserDefined, Kind.Folder)
		{
			_group = group;
			_systemInfoEx = systemInfoEx;
		}

		public override List<Item> GetChildren()
		{
			List<Item> ret = new List<Item>();
			foreach (IEventTypeGroupInfo group in _group.EventTypeGroups)
			{
				if (group.EventTypeGroups.Length > 0 || group.EventTypes.Length > 0)
				{
					ret.Add(new EventTypeFolderItem(_systemInfoEx, _group.GroupId, group, group.Name));
				}
			}
			foreach (Guid eGuid in _group.EventTypes)
			{
				if (_systemInfoEx.Events.ContainsKey(eGuid))
				{
					Config.XpeEvent eventType = _systemInfoEx.Events[eGuid];
					var recorder = eventType.Recorder;
					// Events with no recorder are attached to the system itself, using its server
					// id and its system id as parent.
					ServerId serverId = recorder != null ? recorder.ServerId : _systemInfoEx.ServerId;
					Item teItem = new DeviceItem(serverId, recorder != null ? recorder.Guid : _systemInfoEx.Id, eventType.Guid, eventType.Name, Kind.TriggerEvent, null, null, null, null);
					teItem.Properties["EventType"] = eventType.EventType; // used for icon selection
					teItem.Properties["SubType"] = eventType.EventType; // used for icon selection
					ret.Add(teItem);
				}
			}
			return ret;
		}
		#endregion
	}
	#endregion

	#region IAlertTypeGroupInfo

	/// <summary>
	/// Item that represent a folder of alert types in a server.
	/// </summary>
	public class AlertTypeFolderItem : Item
	{
		private IAlertTypeGroupInfo _group;
		private Config.ISystemInfo _systemInfoEx;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="systemInfoEx"></param>
		/// <param name="parentId"></param>
		/// <param name="group"></param>
		/// <param name="name"></param>
		public AlertTypeFolderItem(Config.ISystemInfo systemInfoEx, Guid parentId, IAlertTypeGroupInfo group, string name)
			: base(systemInfoEx.ServerId, parentId, group.GroupId, name, FolderType.UserDefined, Kind.Folder)
		{
			_group = group;
			_systemInfoEx = systemInfoEx;
		}

		public override List<Item> GetChildren()
		{
			List<Item> ret = new List<Item>();
			foreach (IAlertTypeGroupInfo group in _group.AlertTypeGroups)
			{
				if (group.AlertTypeGroups.Length > 0 || group.AlertTypes.Length > 0)
				{
					ret.Add(new AlertTypeFolderItem(_systemInfoEx, _group.GroupId, group, group.Name));
				}
			}
			foreach (Guid aGuid in _group.AlertTypes)
			{
				if (_systemInfoEx.Alerts.ContainsKey(aGuid))
				{
					Config.Alert alertType = _systemInfoEx.Alerts[aGuid];
					// Alerts are parented to this folder's server id and not to a recorder.
					ret.Add(new DeviceItem(FQID.ServerId, this.FQID.ServerId.Id, alertType.Guid, alertType.Name, Kind.Alert, null, null, null, null));
				}
			}
			return ret;
		}
		/// <summary>
		/// Get the datasource associated with the alert folder.
		/// </summary>
		/// <returns></returns>
		public override DataSource GetDataSource()
		{
			// The whole alert folder acts as a data source, in addition to the individual alert
			// items.
			return new AlertDataSource(this);
		}
		#endregion
	}
	#endregion

	#region IMicrophoneGroupInfo

	/// <summary>
	/// Item that represent a folder of microphones in a server.
	/// </summary>
	public class MicrophoneFolderItem : Item
	{
		private IMicrophoneGroupInfo _group;
		private Config.ISystemInfo _systemInfoEx;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="systemInfoEx"></param>
		/// <param name="parentId"></param>
		/// <param name="group"></param>
		/// <param name="name"></param>
		public MicrophoneFolderItem(Config.ISystemInfo systemInfoEx, Guid parentId, IMicrophoneGroupInfo group, string name)
			: base(systemInfoEx.ServerId, parentId, group.GroupId, name, FolderType.UserDefined, Kind.Folder)
		{
			_group = group;
			_systemInfoEx = systemInfoEx;
		}

		/// <summary>
		/// Get all children of the group from the element attributes whether its a leaf or not.
		/// </summary>
		/// <returns></returns>
		public override List<Item> GetChildren()
		{
			List<Item> ret = new List<Item>();
			foreach (IMicrophoneGroupInfo micGroupInfo in _group.MicrophoneGroups)
			{
				if (micGroupInfo.MicrophoneGroups.Length > 0 || micGroupInfo.Microphones.Length > 0)
					ret.Add(new MicrophoneFolderItem(_systemInfoEx, _group.GroupId, micGroupInfo, micGroupInfo.Name));
			}
			foreach (Guid guid in _group.Microphones)
			{
				if (_systemInfoEx.Microphones.ContainsKey(guid))
				{
					Config.IMicrophone microphone = _systemInfoEx.Microphones[guid];
					ret.Add(new DeviceItem(microphone.Recorder.ServerId, microphone.Recorder.Guid, microphone.Guid, microphone.Name, Kind.Microphone, null, null, null, microphone));
				}
			}
			return ret;
		}
		#endregion
	}
	#endregion

	#region IMetadataDeviceGroupInfo

	/// <summary>
	/// Item that represent a folder of metadata devices in a server.
	/// </summary>
	public class MetadataDeviceFolderItem : Item
	{
		private readonly IMetadataDeviceGroupInfo _group;
		private readonly Config.ISystemInfo _systemInfo;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="systemInfo"></param>
		/// <param name="parentId"></param>
		/// <param name="group"></param>
		/// <param name="name"></param>
		public MetadataDeviceFolderItem(Config.ISystemInfo systemInfo, Guid parentId, IMetadataDeviceGroupInfo group, string name)
			: base(systemInfo.ServerId, parentId, group.GroupId, name, FolderType.UserDefined, Kind.Folder)
		{
			_group = group;
			_systemInfo = systemInfo;
		}

		/// <summary>
		/// Get all children of the group from the element attributes whether its a leaf or not.
		/// </summary>
		/// <returns></returns>
		public override List<Item> GetChildren()
		{
			var items = new List<Item>();

			// The queries are deferred and only run inside AddRange, so folders always come before
			// devices in the result.
			var groups = _group.MetadataDeviceGroups.Where(group => group.MetadataDeviceGroups.Length > 0 || group.MetadataDevices.Length > 0)
								  .Select(group => new MetadataDeviceFolderItem(_systemInfo, _group.GroupId, group, group.Name));

			// Ids that are not present in the metadata device table are filtered out before the
			// lookup, so the indexer never receives an unknown id.
			var devices = _group.MetadataDevices.Where(id => _systemInfo.MetadataDevices.ContainsKey(id))
								 .Select(id => new { id, device = _systemInfo.MetadataDevices[id] })
								 .Select(
									  a => new DeviceItem(
										  a.device.Recorder.ServerId,
											a.device.Recorder.Guid,
											a.device.Guid,
											a.device.Name,
											Kind.Metadata,
											null,
											null,
											ConfigurationAsync.BuildMetadataProperties(a.device),
											a.device));
			items.AddRange(groups);
			items.AddRange(devices);
			return items;
		}
		#endregion
	}
	#endregion

	#region ISpeakerGroupInfo

	/// <summary>
	/// Item that represent a folder of speakers in a server.
	/// </summary>
	public class SpeakerFolderItem : Item
	{
		private ISpeakerGroupInfo _group;
		private Config.ISystemInfo _systemInfoEx;
		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="systemInfoEx"></param>
		/// <param name="parentId"></param>
		/// <param name="group"></param>
		/// <param name="name"></param>
		public SpeakerFolderItem(Config.ISystemInfo systemInfoEx, Guid parentId, ISpeakerGroupInfo group, string name)
			: base(systemInfoEx.ServerId, parentId, group.GroupId, name, FolderType.UserDefined, Kind.Folder)
		{
			_group = group;
			_systemInfoEx = systemInfoEx;
		}

		public override List<Item> GetChildren()
		{
			List<Item> ret = new List<Item>();
			foreach (ISpeakerGroupInfo group in _group.SpeakerGroups)
			{
				if (group.SpeakerGroups.Length > 0 || group.Speakers.Length > 0)
				{
					ret.Add(new SpeakerFolderItem(_systemInfoEx, _group.GroupId, group, group.Name));
				}
			}
			// Every id in the group is looked up directly in the Speakers table, with no presence
			// check as the other folders have.
			foreach (Guid iGuid in _group.Speakers)
			{
				Config.Speaker speaker = _systemInfoEx.Speakers[iGuid];
				ret.Add(new DeviceItem(speaker.Recorder.ServerId, speaker.Recorder.Guid, speaker.Guid, speaker.Name, Kind.Speaker, null, null, null, speaker));
			}
			return ret;
		}
		#endregion
	}
	#endregion

	#region Device

	/// <summary>
	/// General class for devices, such as cameras/microphones/speakers/metadata devices.
	/// Custom/named presets are also devices.
	/// </summary>
	public class DeviceItem : Item
	{
		private PositioningInformation _posInfo;
		private Dictionary<string, string> _authorization;

		#region Item interface

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="serverId"></param>
		/// <param name="parentId"></param>
		/// <param name="id"></param>
		/// <param name="name"></param>
		/// <param name="itemKind"></param>
		/// <param name="children"></param>
		/// <param name="related"></param>
		/// <param name="properties"></param>
		/// <param name="device"></param>
		public DeviceItem(ServerId serverId, Guid parentId, Guid id, string name, Guid itemKind, List<Item> children, List<Item> related, Dictionary<string, string> properties = null, Config.IDevice device = null)
			: base(new FQID(serverId, parentId, id, FolderType.No, itemKind), name)
		{
			_children = children;
			_related = related;
			// A non-null but empty children list is reported as having no children.
			HasChildren = (_children != null && _children.Count > 0) ? HasChildren.Yes : HasChildren.No;
			// A null related list means it has not been computed yet, so HasRelated stays Unknown
			// and GetRelated builds the list on first call. An empty list given here means there
			// are known to be none.
			HasRelated = (_related == null) ? HasRelated.Unknown : ((_related.Count > 0) ? HasRelated.Yes : HasRelated.No);
			if (itemKind == Kind.Preset)
			{
				// Presets are identified by name rather than by GUID, so the name goes into
				// ObjectIdString and ObjectId is reset to Guid.Empty; lookups for a preset must
				// use the string.
				FQID.ObjectIdString = name; // special for presets
				FQID.ObjectId = Guid.Empty;
			}
			if (itemKind == Kind.Microphone)
			{
				var mic = (device as Config.IMicrophone);
				if (mic != null)
				{
					ConfigurationAsync.AddProperties(device, mic.MicrophoneAccess, this);
				}
			}
			if (itemKind == Kind.Speaker)
			{
				var speaker = device as Config.ISpeaker;
				if (speaker != null)
				{
					ConfigurationAsync.AddProperties(device, speaker.SpeakerAccess, this);
					ConfigurationAsync.AddSpeakerProperties(speaker, this);
				}
			}
			// Properties passed by the caller are applied after the access properties and
			// overwrite any entry with the same key.
			if (properties != null)
			{
				foreach (string s in properties.Keys)
				{
					Properties[s] = properties[s];
				}
			}
			// On servers of type "BLK", microphones, speakers and metadata devices are addressed
			// by their DBExportName, which overwrites ObjectIdString. This runs after the property
			// copy, so a caller's properties cannot affect it.
			if (serverId.ServerType == "BLK")
			{
				if (itemKind == Kind.Microphone || itemKind == Kind.Speaker || itemKind == Kind.Metadata)
				{
					if (device != null)
						FQID.ObjectIdString = device.DBExportName;
				}
			}
			// Position information comes only from the device passed in. The setter ignores every
			// value, so the position cannot be changed from outside.
			if (device != null)
				_posInfo = device.PositioningInformation;
		}

		/// <summary>
		/// Constructor called by search mechanism.
		/// </summary>
		/// <param name="serverId"></param>
		/// <param name="parentId"></param>
		/// <param name="id"></param>
		/// <param name="name"></param>
		/// <param name="folderType"></param>
		/// <param name="itemKind"></param>
		/// <param name="children"></param>
		/// <param name="related"></param>
		public DeviceItem(ServerId serverId, Guid parentId, Guid id, string name, FolderType folderType, Guid itemKind, List<Item> children, List<Item> related)
			: base(new FQID(serverId, parentId, id, folderType, itemKind), name)
		{
			_children = children;
			_related = related;
			HasChildren = (_children != null && _children.Count > 0) ? HasChildren.Yes : HasChildren.No;
			HasRelated = (_related == null) ? HasRelated.Unknown : ((_related.Count > 0) ? HasRelated.Yes : HasRelated.No);
			if (itemKind == Kind.Preset)
			{
				FQID.ObjectIdString = name; // special for presets
				FQID.ObjectId = Guid.Empty;
			}
		}

		/// <summary>
		/// Parent is defined by where the device is from in the server.
		/// </summary>
		/// <returns></returns>
		public override Item GetParent()
		{
			Config.ISystemInfo systemInfo = ((SDKConfiguration)FQID.ServerId.UserContext.Configuration).FindSystemInfo(FQID.ServerId, true);
			// A device whose parent id equals the system's own id on a server of type "XPE"
			// belongs to the management server itself, so its parent is the server-level folder
			// rather than a recorder folder.
			if (FQID.ServerId.ServerType == "XPE" && systemInfo.Id == FQID.ServerId.Id)
				return new ServerFolderByTypeItem(systemInfo, Guid.Empty);
			// Otherwise the parent id is tried as a recorder id. If it is not a recorder, the item
			// is looked up as a Server kind under that id.
			if (systemInfo.Recorders.ContainsKey(FQID.ParentId))
			{
				Config.IRecorder recorder = systemInfo.Recorders[FQID.ParentId] as Config.IRecorder;
				if (recorder != null)
					return new RecorderFolderByTypeItem(systemInfo, recorder, Guid.Empty);
			}
			return FQID.ServerId.UserContext.Configuration.GetItem(FQID.ServerId, FQID.ParentId, Kind.Server);
		}

		/// <summary>
		/// Get datasource for devices (cameras/microphones/speakers/metadata devices).
		/// </summary>
		/// <returns></returns>
		public override DataSource GetDataSource()
		{
			// Cameras, microphones and speakers share the sequence data source. Kinds not listed
			// here, such as outputs and events, have no data source and return null.
			if (FQID.Kind == Kind.Camera)
				return new SequenceDataSource(this);
			if (FQID.Kind == Kind.Microphone)
				return new SequenceDataSource(this);
			if (FQID.Kind == Kind.Speaker)
				return new SequenceDataSource(this);
			if (FQID.Kind == Kind.Alert)
				return new AlertDataSource(this);
			if (FQID.Kind == Kind.Metadata)
				return new MetadataSource(this);
			return null;
		}

		/// <summary>
		/// Get the predefined children.
		/// </summary>
		/// <returns></returns>
		public override List<Item> GetChildren()
		{
			// A null children list is returned as a fresh empty list, while an existing list is
			// returned as the same instance.
			if (_children == null)
				return new List<Item>();
			return _children;
		}

		/// <summary>
		/// Dynamically generate the related cameras that use this device.
		/// </summary>
		/// <returns></returns>
		public override List<Item> GetRelated()
		{
			// The related cameras are computed once and cached in _related. Later calls return the
			// same list even if the camera configuration changes afterwards.
			if (_related == null)
			{
				_related = new List<Item>();
				Config.ISystemInfo systemInfo = ((SDKConfiguration)FQID.ServerId.UserContext.Configuration).FindSystemInfo(FQID.ServerId, true);
				foreach (Config.ICamera camera in systemInfo.Cameras)
				{
					// A camera counts as related if this device is its microphone, its speaker or
					// one of its related metadata devices. Each camera is added at most once even
					// if several of these match.
					bool found = false;
					if (camera.Microphone != null && camera.Microphone.Guid == FQID.ObjectId)
						found = true;
					if (camera.Speaker != null && camera.Speaker.Guid == FQID.ObjectId)
						found = true;
					if (camera.RelatedMetadataDevices != null)
					{
						foreach (Config.IMetadataDevice metadataDevice in camera.RelatedMetadataDevices)
						{
							if (metadataDevice.Guid == FQID.ObjectId)
							{
								found = true;
								break;
							}
						}
					}
					if (found)
						_related.Add(FQID.ServerId.UserContext.Configuration.GetItem(camera.Guid, Kind.Camera));
				}
				// This replaces the Unknown state set by the constructor once the scan is done.
				HasRelated = (_related.Count > 0) ? HasRelated.Yes : HasRelated.No;
			}
			return _related;
		}

		/// <summary>
		/// Security restrictions calculated from server specific permissions.
		/// </summary>
		public override Dictionary<string, string> Authorization
		{
			get
			{
				// The permissions are built once per item and cached. Later changes to server
				// permissions are not seen by this instance.
				if (_authorization != null)
					return _authorization;
				_authorization = new Dictionary<string, string>();
				if (FQID.Kind == Kind.Output)
				{
					Config.ISystemInfo systemInfo = ((SDKConfiguration)FQID.ServerId.UserContext.Configuration).FindSystemInfo(FQID.ServerId, true);
					// When the output is not in the system info, no "Activate" entry is added at
					// all, which is different from an explicit "No".
					if (systemInfo.OutputDevices.ContainsKey(FQID.ObjectId))
					{
						Config.OutputDevice outputDevice = systemInfo.OutputDevices[FQID.ObjectId] as Config.OutputDevice;
						_authorization.Add("Activate", ((outputDevice != null && outputDevice.CanActivate) ? "Yes" : "No"));
					}
				}
				else if (FQID.Kind == Kind.TriggerEvent)
				{
					// CheckPermission signals denial by throwing, so any exception here is
					// recorded as "No" rather than passed to the caller.
					try
					{
						SecurityAccess.CheckPermission(this, "Trigger", FQID.ServerId);
						_authorization["Trigger"] = "Yes";
					}
					catch (Exception)
					{
						_authorization["Trigger"] = "No";
					}
				}
				return _authorization;
			}
		}

		public override PositioningInformation PositioningInformation
		{
			get { return _posInfo; }
			set { }
		}
		#endregion
	}
	#endregion
}
