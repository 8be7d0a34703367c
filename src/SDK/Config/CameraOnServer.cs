using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using VideoOS.Platform.Data;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.RecorderServices;
using VideoOS.Platform.SDK.Proxy.Server;
using VideoOS.Platform.SDK.Export;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Config
{
	/// <summary>
	/// The class is used to create an instance representing a Camera belonging to the PublicSDK.
	/// </summary>
	public class CameraOnServer : ICamera, IDevice
	{
		private string _guidString = "";
		private XmlElement _node;
		private ISystemInfo _systemInfo;
		private ICameraInfo _cameraInfo;
		private SequenceCollection _sequence;
		private CameraSecurity _cameraAccess;
		private Ptz _ptzSettings;
		private int _channel;
		private TimeLineCache _timeLineCacheRecordings = null;
		private TimeLineCache _timeLineCacheMotions = null;
		private PresetCollection _presetCollection;
		private PositioningInformation _posInfo;

		#region Internal constructors

		/// <exclude />
		internal CameraOnServer(ISystemInfo systemInfo, IRecorder recorder, XmlElement node)
		{
			// Built from a configuration XML node; the camera-info fields stay null, so members
			// fall back to the node. The node must contain a guid element holding a valid GUID or
			// construction throws.
			_systemInfo = systemInfo;
			_node = node;
			Recorder = recorder;

			//nice to have when browsing:
			_guidString = _node["guid"].InnerText;
			Guid = new Guid(_guidString);

			// The channel is always 0 for XML-node cameras, and no positioning information is set.
			Name = _node.GetAttribute("cameraid");
			_channel = 0;
			_presetCollection = new PresetCollection(this, _systemInfo, _node);
		}

		/// <exclude />
		internal CameraOnServer(ISystemInfo systemInfo, IRecorder recorder, ICameraInfo cameraInfo)
		{
			// Built from camera info; _node stays null, so every member that checks the node takes
			// the camera-info branch.
			_systemInfo = systemInfo;
			_cameraInfo = cameraInfo;
			Recorder = recorder;
			Guid = _cameraInfo.DeviceId;
			_guidString = Guid.ToString();
			Name = _cameraInfo.Name;
			_channel = cameraInfo.DeviceIndex;
			_presetCollection = new PresetCollection(this, _systemInfo, _cameraInfo);

			_posInfo = new PositioningInformation(_cameraInfo.GisPoint, _cameraInfo.CoverageDirection,
					_cameraInfo.CoverageDepth, _cameraInfo.CoverageFieldOfView);
		}
		#endregion

		#region Public properties

		///<summary>
		/// The current server related to this Camera
		/// </summary>
		public ISystemInfo SystemInfo
		{
			get { return _systemInfo; }
		}

		///<summary>
		/// If found the ID of the item found. May be null.
		/// </summary>
		public string Id
		{
			get { return _guidString; }
		}
		///<summary>
		/// The name of the item found. May be null.
		/// </summary>
		public string Name { get; set; }
		///<summary>
		/// The Recorder identification of the item found. May be null.
		/// </summary>
		public IRecorder Recorder { get; set; }
		///<summary>
		/// The type of the item found. May be null.
		/// </summary>
		public Guid Guid { get; set; }
		///<summary>
		/// Is the item disabled. May be null.
		/// </summary>
		public bool Disabled { get; set; }

		/// <summary>
		/// Name used for backup VideoOS Database Export/Import, not used anymore.
		/// </summary>
		public string DBExportName { get { return null; } }

		///<summary>
		/// Position information (projection) for ce. Primarily for SmartMaps.
		/// </summary>
		public PositioningInformation PositioningInformation { get { return _posInfo; } }

		/// <summary>
		/// Collection of event devices defined on a camera.<br>
		/// Defined events represent incoming events when the event state is active.
		/// </summary>
		public XpeEventCollection Events
		{
			get
			{
				// With no event right the collection is empty rather than null, so callers can
				// enumerate it without checks.
				if (!CameraAccess.Events)
					return new XpeEventCollection();

				if (_node != null)
					return new XpeEventCollection(_systemInfo, _node, this);

				return new XpeEventCollection(_systemInfo);
			}
		}

		/// <summary>
		/// Ipix enabled setting.
		/// </summary>
		public bool IpixEnabled
		{
			get
			{
				// Only the exact text "yes" counts as enabled; a missing element reads as
				// disabled.
				if (_node != null)
				{
					string ipixEnabled = string.Empty;
					XmlNode ipixEnabledNode = _node.SelectSingleNode("ipix/enabled");
					if (ipixEnabledNode != null)
						ipixEnabled = ipixEnabledNode.InnerText;
					return (ipixEnabled == "yes");

				}
				// Reached only when _node is null, so _cameraInfo is assumed to be set.
				return _cameraInfo.IpixSettings.IpixEnabled;
			}
		}

		/// <summary>
		/// Panoramic lens settings.
		/// </summary>
		public PanoramicLens PanoramicLens
		{
			get
			{
				// The camera info takes precedence over the node; with neither, a default lens
				// info is used, which reads as not enabled.
				if (_cameraInfo != null)
					return new PanoramicLens(_cameraInfo.PanoramicLensSettings);
				if (_node != null)
					return new PanoramicLens(DataConvert.GetPanoramicLensInfo(_node));
				return new PanoramicLens(new PanoramicLensInfo());
			}
		}

		internal bool PtzGetPositionEnabled
		{
			get {
				// For node cameras this follows the parsed Ptz settings; otherwise the camera
				// info's PTZ flag is read directly.
				if(_node != null)
					return PtzEnabled;
				return _cameraInfo.PtzSettings.PtzEnabled;
			}
		}

		/// <summary>
		/// Is ptz enabled setting.
		/// </summary>
		bool PtzEnabled { get { return PtzSettings.PtzEnabled; } }

		/// <summary>
		/// Is Center on position in view supported.
		/// </summary>
		bool CenterOnPositionInViewSupported { get { return PtzSettings.IsCenterOnPositionInViewSupported; } }
		/// <summary>
		/// Ptz settings.
		/// </summary>
		public Ptz PtzSettings
		{
			get
			{
				// Parsed once and cached; later changes to the node or camera info are not picked
				// up.
				if (_ptzSettings != null)
					return _ptzSettings;
				if (_node != null)
					_ptzSettings = new Ptz(_node);
				else
					_ptzSettings = new Ptz(_cameraInfo.PtzSettings);
				return _ptzSettings;
			}
		}
		/// <summary>
		/// Hostname extracted from XML-data
		/// </summary>
		public string HostName { get { return Recorder.ServerId.ServerHostname; } }
		/// <summary>
		/// Channel extracted from XML-data
		/// </summary>
		public int Channel { get { return _channel; } }
		/// <summary>
		/// Shortcut extracted from XML-data
		/// </summary>
		public string Shortcut
		{
			get
			{
				if (_node != null)
					return _node.SelectSingleNode("shortcut").InnerText;
				return _cameraInfo.Shortcut;
			}
		}

		/// <summary>
		/// Indicates if the camera supports Edge.
		/// </summary>
		public bool EdgeSupported
		{
			get
			{
				if(_cameraInfo != null)
					return _cameraInfo.EdgeStorageSupported;
				return false;
			}
		}

		/// <summary>
		/// Port extracted from XML-data
		/// </summary>
		public int Port { get { return Recorder.ServerId.Serverport; } }
		/// <summary>
		/// Microphone object related to this camera - if any
		/// </summary>
		public IMicrophone Microphone
		{
			get
			{
				try
				{
					// Node cameras search the whole owning document's device mappings in both
					// directions, since the camera may be stored as either device1 or device2. The
					// first mapping that names a known microphone wins.
					if (_node != null && _node.OwnerDocument != null)
					{
						string micGuid = null;
						// Id is upper-cased because the XPath comparison is case-sensitive and the
						// mapping GUIDs are matched in upper case.
						XmlNodeList deviceMappingNodes = _node.OwnerDocument.SelectNodes("//devicemappings/devicemapping[device2guid=\"" + Id.ToUpper() + "\"]");
						if (deviceMappingNodes != null)
							foreach (XmlElement deviceMappingNode in deviceMappingNodes)
							{
								micGuid = deviceMappingNode["device1guid"].InnerText;
								IMicrophone microphone = _systemInfo.Microphones[new Guid(micGuid)];
								if (microphone != null)
									return microphone;
							}

						deviceMappingNodes = _node.OwnerDocument.SelectNodes("//devicemappings/devicemapping[device1guid=\"" + Id.ToUpper() + "\"]");
						if (deviceMappingNodes != null)
							foreach (XmlElement deviceMappingNode in deviceMappingNodes)
							{
								micGuid = deviceMappingNode["device2guid"].InnerText;
								IMicrophone microphone = _systemInfo.Microphones[new Guid(micGuid)];
								if (microphone != null)
									return microphone;
							}
						return null;
					}
					else
					{
						// Camera-info cameras match only mappings where this camera is DeviceA.
						foreach (IDeviceMappingInfo dmi in _systemInfo.ConfigurationInfo.DeviceMappings)
							if (dmi.DeviceA == this.Guid && _systemInfo.Microphones.ContainsKey(dmi.DeviceB))
								return _systemInfo.Microphones[dmi.DeviceB];
					}
				}
				catch (Exception e)
				{
					// Any lookup failure, such as a malformed GUID in a mapping, is logged and
					// reported as no microphone.
					EnvironmentManager.Instance.Log(true, "SDK.Platform.Camera.Microphone", e.Message);
				}
				return null;
			}
			// Assignments are ignored; the microphone is always derived from the device mappings.
			set { }
		}
		/// <summary>
		/// The OutputDeviceCollection related to this camera - if any
		/// </summary>
		public OutputDeviceCollection Outputs
		{
			get
			{
				if (_node != null)
					return new OutputDeviceCollection(_systemInfo, Recorder, _node);
				return null;
			}
		}
		/// <summary>
		/// Speaker object related to the current camera
		/// </summary>
		public Speaker Speaker
		{
			get
			{
				try
				{
					if (_node != null)
					{
						string speakerGuid = null;
						// Unlike Microphone, OwnerDocument is not checked here; a detached node
						// throws and is logged as no speaker.
						XmlNodeList deviceMappingNodes = _node.OwnerDocument.SelectNodes("//devicemappings/devicemapping[device2guid=\"" + Id.ToUpper() + "\"]");
						if (deviceMappingNodes != null)
							foreach (XmlElement deviceMappingNode in deviceMappingNodes)
							{
								speakerGuid = deviceMappingNode["device1guid"].InnerText;
								Speaker speaker = _systemInfo.Speakers[new Guid(speakerGuid)];
								if (speaker != null)
									return speaker;
							}
						deviceMappingNodes = _node.OwnerDocument.SelectNodes("//devicemappings/devicemapping[device1guid=\"" + Id.ToUpper() + "\"]");
						if (deviceMappingNodes != null)
							foreach (XmlElement deviceMappingNode in deviceMappingNodes)
							{
								speakerGuid = deviceMappingNode["device2guid"].InnerText;
								Speaker speaker = _systemInfo.Speakers[new Guid(speakerGuid)];
								if (speaker != null)
									return speaker;
							}
						return null;
					}
					else
					{
						foreach (IDeviceMappingInfo dmi in _systemInfo.ConfigurationInfo.DeviceMappings)
							if (dmi.DeviceA == this.Guid && _systemInfo.Speakers.ContainsKey(dmi.DeviceB))
								return _systemInfo.Speakers[dmi.DeviceB];
					}
				}
				catch (Exception e)
				{
					EnvironmentManager.Instance.Log(true, "SDK.Platform.Camera.Speaker", e.Message);
				}
				return null;
			}
		}

		/// <summary>
		/// Metadata device related to the current camera
		/// </summary>
		public IEnumerable<IMetadataDevice> RelatedMetadataDevices
		{
			get
			{
				// Missing configuration yields an empty sequence instead of null.
				if (_systemInfo.ConfigurationInfo == null || _systemInfo.ConfigurationInfo.DeviceMappings == null ||
					_systemInfo.MetadataDevices == null)
					return Enumerable.Empty<IMetadataDevice>();

				// The query is deferred, so it reads the device mappings each time it is
				// enumerated, not when the property is read.
				return _systemInfo.ConfigurationInfo.DeviceMappings
					.Where(dmi => dmi != null)
					.Where(dmi => dmi.DeviceA == this.Guid)
					.Where(dmi => _systemInfo.MetadataDevices.ContainsKey(dmi.DeviceB))
					.Select(dmi => _systemInfo.MetadataDevices[dmi.DeviceB]);
			}
		}
		#endregion    //Public properties

		#region Public methods

		/// <summary>
		/// Creates an XmlDocument containing connection data for the current VideoOSCameraItem.
		/// </summary>
		/// <param name="streamId">Optional. If VersionToken is different than None the connect paramter will contain this information.</param>
		/// <returns>XmlDocument built from the contents of Connect member</returns>
		public XmlDocument ConfigurationXml(Guid streamId)
		{
			return BuildCameraConfigurationXml(_systemInfo.Token, streamId);
		}

		/// <summary>
		/// Returns IpixData part of ConfigurationXml <see cref="ConfigurationXml"/> as a string. 
		/// If IpixEnabled, XML data related to IPIX will be present in the Connect part.
		/// </summary>
		public string GetIpixData()
		{
			// Writes the ipix fields into a standalone IpixData root and reloads it to return
			// normalized XML text.
			MemoryStream stream = new MemoryStream();
			XmlTextWriter writer = new XmlTextWriter(stream, UTF8Encoding.UTF8);

			writer.WriteStartDocument(true);
			writer.WriteStartElement("IpixData");

			WriteIpixInnerXml(writer);

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Flush();
			stream.Position = 0;
			XmlDocument xtDoc = new XmlDocument();
			xtDoc.Load(stream);
			return xtDoc.OuterXml;
		}

		/// <summary>
		/// Returns PanoramicLens part of ConfigurationXml <see cref="ConfigurationXml"/> as a string. 
		/// </summary>
		public string GetPanoramicLensData()
		{
			MemoryStream stream = new MemoryStream();
			XmlTextWriter writer = new XmlTextWriter(stream, UTF8Encoding.UTF8);

			writer.WriteStartDocument(true);
			writer.WriteStartElement("PanoramicLensData");

			WritePanoramicLensInnerXml(writer, PanoramicLens);

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Flush();
			stream.Position = 0;
			XmlDocument xtDoc = new XmlDocument();
			xtDoc.Load(stream);
			return xtDoc.OuterXml;
		}

		/// <summary>
		/// Returns PanoramicLensData part in format needed for XProtect Corporate only (XPCO). 
		/// </summary>
		public string GetPanoramicLensDataForXpco()
		{
			// Returns an empty string, not null, when no panoramic lens is enabled.
			if (PanoramicLens != null && PanoramicLens.PanoramicLensEnabled)
			{
				MemoryStream stream = new MemoryStream();
				XmlTextWriter writer = new XmlTextWriter(stream, UTF8Encoding.UTF8);

				writer.WriteStartDocument(true);

				WritePanoramicLensInformation(writer);

				writer.WriteEndDocument();
				writer.Flush();
				stream.Position = 0;
				XmlDocument xtDoc = new XmlDocument();
				xtDoc.Load(stream);
				return xtDoc.OuterXml;
			}
			return "";
		}

		/// <summary>
		/// Information about presets for a camera.
		/// </summary>
		public PresetCollection Presets
		{
			get { return _presetCollection; }
		}

		///<summary>
		/// Indicates if the camera is browsable.
		/// </summary>
		public bool Browsable
		{
			get { return PtzSettings.Browsable; }
		}

		#endregion    //Public methods

		#region Internal properties
		/// <exclude />
		public CameraSecurity CameraAccess
		{
			// Created once from the node or the camera info and reused afterwards.
			get
			{
				if (_cameraAccess != null)
					return _cameraAccess;
				if (_node != null)
					_cameraAccess = new CameraSecurity(_node);
				else
					_cameraAccess = new CameraSecurity(_cameraInfo.CameraSecurity);
				return _cameraAccess;
			}
		}


		/// <summary>
		/// Indicates if Multicast is enabled for this camera.
		/// </summary>
		public bool MulticastEnabled
		{
			get
			{
				if (_cameraInfo != null)
					return _cameraInfo.MulticastEnabled;
				return false;
			}
		}
		#endregion    //Internal properties

		private XmlDocument BuildCameraConfigurationXml(string securityToken, Guid streamId)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				XmlTextWriter writer = new XmlTextWriter(stream, UTF8Encoding.UTF8);

				writer.WriteStartDocument(true);
				writer.WriteStartElement("camera");
				writer.WriteAttributeString("cameraid", Name);
				writer.WriteElementString("guid", Id);
				writer.WriteElementString("hostname", HostName);
				writer.WriteElementString("port", Port.ToString());
                
                IStreamInfo stream2stream = null;
				//special treatment of the *DEFINED* stream
				if (_cameraInfo != null && streamId != Guid.Empty)
				{
					foreach (var aaa in _cameraInfo.Streams)
						if (aaa.StreamId == streamId) {
							stream2stream = aaa;
						    break;
						}
				}
                string connectparam;
				// The token is escaped because it is placed inside a query-style string; an
				// unescaped '&' or '=' in it would split the parameters.
				if (stream2stream != null)
					connectparam = String.Format("id={0}&streamid={1}&connectiontoken={2}", Id, stream2stream.StreamId, Uri.EscapeDataString(securityToken));
				else
					connectparam = String.Format("id={0}&connectiontoken={1}", Id, Uri.EscapeDataString(securityToken));
				writer.WriteElementString("connectparam", connectparam);
				if (_cameraInfo != null)
					writer.WriteElementString("maxfps", _cameraInfo.MaxFPS.ToString());
				writer.WriteStartElement("transcode");
				writer.WriteElementString("allframes", "yes");
				writer.WriteEndElement(); // transcode

				writer.WriteStartElement("ipix");
				// The ipix details are written only for the camera-info source, even when the XML
				// node reports ipix enabled; the node path then gets enabled=no.
				if (IpixEnabled && _cameraInfo != null)
				{
					writer.WriteElementString("enabled", "yes");
					WriteIpixInnerXml(writer);							
				}
				else
					writer.WriteElementString("enabled", "no");
				writer.WriteEndElement(); // ipix

				writer.WriteStartElement("panoramiclens");
				PanoramicLens panoramicLens = PanoramicLens;
				if (panoramicLens.PanoramicLensEnabled)
				{
					writer.WriteElementString("enabled", "yes");
					WritePanoramicLensInnerXml(writer, panoramicLens);
					// no properties for handling here.
				}
				else
					writer.WriteElementString("enabled", "no");
				writer.WriteEndElement(); // panoramiclens

				writer.WriteStartElement("ptz");
				if (PtzEnabled)
				{
					// An ipix camera is steered in software, so pan, tilt and zoom are all
					// reported as "ipix" and the capability checks below are skipped.
					if (IpixEnabled)
					{
						writer.WriteElementString("pan", "ipix");
						writer.WriteElementString("tilt", "ipix");
						writer.WriteElementString("zoom", "ipix");
					}
					else
					{
						bool hasRelativePan = false;
						bool hasRelativeTilt = false;
						var pcapability = PtzSettings.GetCapability("pan");
						if (pcapability != null)
						{
							// Relative wins over absolute when a device reports both; with
							// neither, no pan element is written at all.
							if (pcapability.Relative)
								writer.WriteElementString("pan", "relative");
							else if (pcapability.Absolute)
								writer.WriteElementString("pan", "absolute");
							hasRelativePan = pcapability.Relative;
						}
						pcapability = PtzSettings.GetCapability("tilt");
						if (pcapability != null)
						{
							if (pcapability.Relative)
								writer.WriteElementString("tilt", "relative");
							else if (pcapability.Absolute)
								writer.WriteElementString("tilt", "absolute");
							hasRelativeTilt = pcapability.Relative;
						}
						pcapability = PtzSettings.GetCapability("zoom");
						if (pcapability != null)
							if (pcapability.Relative)
								writer.WriteElementString("zoom", "relative");
							else if (pcapability.Absolute)
								writer.WriteElementString("zoom", "absolute");

						// The camera info is consulted directly for centering and rectangle
						// support, and PtzSettings is used only when the camera was built from an
						// XML node.
						if (_cameraInfo != null)
						{
							string ptzcenterValue = _cameraInfo.PtzSettings.IsCenterOnPositionInViewSupported ? "yes" : "no";
							writer.WriteElementString("ptzcenter", ptzcenterValue);
							if (_cameraInfo.PtzSettings.IsCenterOnPositionInViewSupported)
							{
								// Scaled zoom on center is reported only when zoom supports
								// absolute positioning, because the zoom step must be set to an
								// exact level.
								pcapability = PtzSettings.GetCapability("zoom");
								string ptzscalezoomValue = (pcapability != null && pcapability.Absolute) ? "yes" : "no";
								writer.WriteElementString("ptzscalezoom", ptzscalezoomValue);
							}

							string ptzrectangleValue = _cameraInfo.PtzSettings.IsPtzCenterAndZoomToRectangleSupported ? "yes" : "no";
							writer.WriteElementString("ptzrectangle", ptzrectangleValue);
						}
						else
						{
							string ptzcenterValue = PtzSettings.IsCenterOnPositionInViewSupported ? "yes" : "no";
							writer.WriteElementString("ptzcenter", ptzcenterValue);
							if (PtzSettings.IsCenterOnPositionInViewSupported)
							{
								pcapability = PtzSettings.GetCapability("zoom");
								string ptzscalezoomValue = (pcapability != null && pcapability.Absolute) ? "yes" : "no";
								writer.WriteElementString("ptzscalezoom", ptzscalezoomValue);
							}

							string ptzrectangleValue = PtzSettings.IsPtzCenterAndZoomToRectangleSupported ? "yes" : "no";
							writer.WriteElementString("ptzrectangle", ptzrectangleValue);
						}

						// The virtual joystick needs relative motion on both axes; relative pan
						// alone is not enough.
						if (hasRelativePan && hasRelativeTilt)
						{
							writer.WriteElementString("ptzvirtualjoystick", "yes");
						}
					}
					writer.WriteElementString("ptzjoystick", "no");
				}
				else
				{
					writer.WriteElementString("pan", "none");
					writer.WriteElementString("tilt", "none");
					writer.WriteElementString("zoom", "none");

					writer.WriteElementString("ptzcenter", "no");
					writer.WriteElementString("ptzscalezoom", "no");
					writer.WriteElementString("ptzrectangle", "no");
					writer.WriteElementString("ptzjoystick", "no");
				}
				writer.WriteEndElement(); // ptz

				writer.WriteStartElement("presets");
				writer.WriteEndElement(); // presets

				writer.WriteStartElement("userrights");
				// With no camera info every right defaults to "yes"; only the camera-info path can
				// deny a right.
				writer.WriteElementString("aviexport", ((_cameraInfo != null) && (!_cameraInfo.CameraSecurity.ExportAvi)) ? "no" : "yes");
				writer.WriteElementString("jpegexport", ((_cameraInfo != null) && (!_cameraInfo.CameraSecurity.ExportJpeg)) ? "no" : "yes");
				writer.WriteElementString("live", ((_cameraInfo != null) && (!_cameraInfo.CameraSecurity.Live)) ? "no" : "yes");
				writer.WriteElementString("browse", ((_cameraInfo != null) && (!_cameraInfo.CameraSecurity.Browse)) ? "no" : "yes");
				writer.WriteElementString("ptz", ((_cameraInfo != null) && (!_cameraInfo.CameraSecurity.PtzSecurity.ManualControl)) ? "no" : "yes");
				writer.WriteElementString("outputs", "yes");
				writer.WriteElementString("presets",((_cameraInfo!=null) && (!_cameraInfo.CameraSecurity.PtzSecurity.PresetControl))?"no":"yes");
				writer.WriteEndElement(); // userrights

				// Microphone and Speaker are each looked up again below, so the device mappings
				// are searched twice per device; the result must not change between the calls for
				// the element to be non-empty.
				if (Microphone != null || Speaker != null)
				{
					writer.WriteStartElement("devicemappings");

					IMicrophone microphone = Microphone;
					if(microphone != null)
					{
						writer.WriteStartElement("devicemapping");
						// GUIDs are upper-cased here to match the upper-case form the node lookups
						// search for.
						writer.WriteElementString("device1guid", Guid.ToString().ToUpper());
						writer.WriteElementString("device2guid", microphone.Guid.ToString().ToUpper());
						writer.WriteEndElement();
					}
                    
					Speaker speaker = Speaker;
					if(speaker != null)
					{
						writer.WriteStartElement("devicemapping");
						writer.WriteElementString("device1guid", Guid.ToString().ToUpper());
						writer.WriteElementString("device2guid", speaker.Guid.ToString().ToUpper());
						writer.WriteEndElement();
					}
					writer.WriteEndElement(); // devicemappings
				}
				writer.WriteEndElement(); // camera
				writer.WriteEndDocument();

				writer.Flush();
				stream.Position = 0;
				XmlDocument xtDoc = new XmlDocument();
				xtDoc.Load(stream);
				return xtDoc;
			}
		}

		void WriteIpixInnerXml(XmlTextWriter xmlTextWriter)
		{
			// The node path is read only when no camera info exists; "homeposistion" is written
			// exactly as spelled because the reader matches that name.
			IIpixInfo ipixinfo = _cameraInfo != null ? _cameraInfo.IpixSettings : DataConvert.GetIpixInfo(_node);

			xmlTextWriter.WriteStartElement("hemisphere");
			// Invariant formatting keeps a '.' decimal separator regardless of the current
			// culture.
			xmlTextWriter.WriteElementString("radiusx", Convert.ToString(ipixinfo.Hemisphere.RadiusX, NumberFormatInfo.InvariantInfo));
			xmlTextWriter.WriteElementString("radiusy", Convert.ToString(ipixinfo.Hemisphere.RadiusY, NumberFormatInfo.InvariantInfo));
			xmlTextWriter.WriteElementString("centerx", Convert.ToString(ipixinfo.Hemisphere.CenterX, NumberFormatInfo.InvariantInfo));
			xmlTextWriter.WriteElementString("centery", Convert.ToString(ipixinfo.Hemisphere.CenterY, NumberFormatInfo.InvariantInfo));
			xmlTextWriter.WriteEndElement(); // hemisphere

			if (ipixinfo.CeilingMounted)
				xmlTextWriter.WriteElementString("ceilingmount", "yes");
			else
				xmlTextWriter.WriteElementString("ceilingmount", "no");

			xmlTextWriter.WriteStartElement("homeposistion");
			xmlTextWriter.WriteElementString("pan", Convert.ToString(ipixinfo.Homeposition.Pan, NumberFormatInfo.InvariantInfo));
			xmlTextWriter.WriteElementString("tilt", Convert.ToString(ipixinfo.Homeposition.Tilt, NumberFormatInfo.InvariantInfo));
			xmlTextWriter.WriteElementString("zoom", Convert.ToString(ipixinfo.Homeposition.Zoom, NumberFormatInfo.InvariantInfo));
			xmlTextWriter.WriteEndElement(); // homeposition
		}

		void WritePanoramicLensInnerXml(XmlTextWriter xmlTextWriter, PanoramicLens panoramicLens)
		{
			switch (panoramicLens.PanoramicLensType)
			{
				// Undefined falls through to the ImmerVision case; any other lens type writes no
				// type element.
				case PanoramicLensType.Undefined:
					// default to ImmerVision
				case PanoramicLensType.ImmerVision:
					xmlTextWriter.WriteElementString("type", "immervision");
					break;
			}

			switch (panoramicLens.CameraMount)
			{
				case CameraMountType.Wall:
					xmlTextWriter.WriteElementString("cameramount", "wall");
					break;
				case CameraMountType.Ground:
					xmlTextWriter.WriteElementString("cameramount", "ground");
					break;
				case CameraMountType.Ceiling:
					xmlTextWriter.WriteElementString("cameramount", "ceiling");
					break;
				default:
					// should not happen, Undefined Mount to ceiling mount.
					xmlTextWriter.WriteElementString("cameramount", "ceiling");
					break;
			}

			xmlTextWriter.WriteStartElement("immervision");		// open immervision
			xmlTextWriter.WriteStartElement("lensprofile");		// open lensprofile
			xmlTextWriter.WriteElementString("rpl", panoramicLens.ImmerVision.LensProfileRpl);
			xmlTextWriter.WriteElementString("name", panoramicLens.ImmerVision.LensProfileName);
			xmlTextWriter.WriteElementString("data", panoramicLens.ImmerVision.LensProfileData);
			xmlTextWriter.WriteEndElement();					// close lensprofile
			xmlTextWriter.WriteEndElement();					// close immervision
		}

		void WritePanoramicLensInformation(XmlTextWriter writer)
		{
			if (PanoramicLens != null && PanoramicLens.PanoramicLensEnabled)
			{
				writer.WriteStartElement("entry");			//	open entry
				writer.WriteAttributeString("key", "panoramicLensInformation");
				writer.WriteStartElement("PanoramicLensSettings");  // open PanoramicLensSettings
				if (PanoramicLens.PanoramicLensEnabled)
				{
					writer.WriteStartElement("PanoramicLensEnabled");	// open PanoramicLensEnabled
					writer.WriteValue(PanoramicLens.PanoramicLensEnabled);
					writer.WriteEndElement();	// close PanoramicLensEnabled

					writer.WriteStartElement("PanoramicLensType");		// open PanoramicLensType
					writer.WriteValue(PanoramicLens.PanoramicLensType.ToString());
					writer.WriteEndElement();	// close PanoramicLensType

					writer.WriteStartElement("CameraMount");			// open CameraMount
					writer.WriteValue(PanoramicLens.CameraMount.ToString());
					writer.WriteEndElement();	// close CameraMount

					if (PanoramicLens.ImmerVision != null)
					{
						writer.WriteStartElement("ImmerVision");		// open immervision
						writer.WriteStartElement("LensProfileName");	// open lensprofilename
						writer.WriteValue(PanoramicLens.ImmerVision.LensProfileName);
						writer.WriteEndElement();					// close lensprofilename
						writer.WriteStartElement("LensProfileData");	// open lensprofiledata
						writer.WriteValue(PanoramicLens.ImmerVision.LensProfileData);
						writer.WriteEndElement();					// close lensprofiledata
						writer.WriteStartElement("LensProfileRpl");		// open lensprofilerpl
						writer.WriteValue(PanoramicLens.ImmerVision.LensProfileRpl);
						writer.WriteEndElement();					// close lensprofilerpl
						writer.WriteEndElement();					// close immervision
					}
				}
				writer.WriteEndElement(); // close PanoramicLensSettings
				writer.WriteEndElement();	// close entry
			}
		}

		///<summary>
		/// The overloaded ToString() that returns the attribute name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Gets the set of sequence types available from the Recording Server for the camera.
		/// </summary>
		/// <returns>The sequence types.</returns>
		public SequenceType[] GetSequenceTypes()
		{
			return Recorder.GetSequenceTypes(Guid);
		}

		/// <summary>
		/// Gets the stream types supported by the camera.<br>
		/// All the stream types should be delivered from the playback functions that will use the value as a parameter.<br>
		/// - Stream type is now mandatory when using playback functions, and must be a value from this list.
		/// </summary>
		/// <returns>The stream types.</returns>
		public StreamType[] GetStreamTypes()
		{
			if (_cameraInfo != null && _cameraInfo.Streams != null)
			{
				StreamType[] streamTypes = new StreamType[_cameraInfo.Streams.Length];
				for (int i = 0; i < _cameraInfo.Streams.Length; i++)
				{
					IStreamInfo streamInfo = _cameraInfo.Streams[i];
					streamTypes[i] = new StreamType { Id = streamInfo.StreamId, Name = streamInfo.Name, Properties = new Dictionary<string, string> { { "Default", streamInfo.Default ? "Yes" : "No" } } };
				}
				return streamTypes;
			}
			return new StreamType[0];
		}

		/// <summary>
		/// Gets the entire sequence where the specified time is included
		/// as well as the neighbouring videosequence(s).
		/// </summary>
		/// <param name="time">The time used to find the information.</param>
		/// <param name="minutesBefore">The maximum amount of minutes before the input time to include a videosequence. If no videosequence
		/// is found within this interval it will not be included even if its limit counter is not exceeded.</param>
		/// <param name="maxCountBefore">The maximum amount of videosequences to include before the input time.</param>
		/// <param name="minutesAfter">The maximum amount of minutes after the input time to include a videosequence. If no videosequence
		/// is found within this interval it will not be included even if its limit counter is not exceeded.</param>
		/// <param name="maxCountAfter">The maximum amount of videosequences to include after the input time.</param>
		/// <param name="seqType">Gets data of the requested sequence type.</param>
		public SequenceCollection GetSequenceAtTimeMinutes(DateTime time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType)
		{
			try
			{
				_sequence = new SequenceCollection();

				// Timeline types come from a per-camera cache created on first use and kept for
				// the object's lifetime. The time is truncated to whole minutes, e.g. 10:42:37
				// becomes 10:42:00, so cached minute buckets line up.
				if (seqType == DataType.SequenceTypeGuids.TimelineRecording || seqType == DataType.SequenceTypeGuids.TimelineMotionDetected)
				{   // optimized cached data for timelines in XProtect Corporate/Enterprise/Essential/Professional
                    // Sequences are changed to be minute precision instead of possibly bogus seconds
                    // allows the tabletts to be used for these sequences
					time = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0, time.Kind);
					if (seqType == DataType.SequenceTypeGuids.TimelineRecording)
					{
						if (_timeLineCacheRecordings == null)
							_timeLineCacheRecordings = new TimeLineCache(Recorder, Guid, DataType.TimeLineInformationTypeGuids.RecordedDataAvailable);
						_sequence = _timeLineCacheRecordings.GetSequenceAtTimeMinutes(time, minutesBefore, maxCountBefore, minutesAfter, maxCountAfter);
					}
					else if (seqType == DataType.SequenceTypeGuids.TimelineMotionDetected)
					{
						if (_timeLineCacheMotions == null)
							_timeLineCacheMotions = new TimeLineCache(Recorder, Guid, DataType.TimeLineInformationTypeGuids.ActivitiesDetected);
						_sequence = _timeLineCacheMotions.GetSequenceAtTimeMinutes(time, minutesBefore, maxCountBefore, minutesAfter, maxCountAfter);
					}
				}
				else
				{
					_sequence = Recorder.GetSequenceAtTimeMinutes(Guid, time, minutesBefore, maxCountBefore,
															  minutesAfter, maxCountAfter, seqType);
					// A null result from the recorder is passed straight to the caller without the
					// fix-ups below.
					if (_sequence == null)
						return _sequence;
					// Order matters: the earlier sequence is prepended first, the count is then
					// trimmed from the end, and only then is the last sequence shortened.
					_sequence = AddTheMissingFirst(time - minutesBefore, _sequence, minutesBefore, seqType);
					// With maxCountBefore 2 and maxCountAfter 3, a sixth sequence is dropped from
					// the end; only one extra is removed even if more are present.
					if (_sequence.Count > maxCountBefore + maxCountAfter) // another hack to fix cases where database returns extra sequence
						_sequence.Remove(_sequence.Count - 1); //  when command is for XProtect Corporate
					_sequence = CutOffLastSequence(_sequence, seqType);
				}
				return _sequence;
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.GetType() + ": " + e.Message + "\n" + e.StackTrace);
			}
			return null;
		}

		/// <summary>
		/// For XPE and ARCUS servers, fetches the single sequence that begins up to ten days before
		/// beginTime so that a sequence already running at the window start is included. It is
		/// skipped when it equals the first result or ended before beginTime.
		/// </summary>
		private SequenceCollection AddTheMissingFirst(DateTime beginTime, SequenceCollection result, TimeSpan minutesBefore, Guid seqType)
		{
			if (Recorder.ServerId.ServerType == "XPE" || 
                Recorder.ServerId.ServerType == "ARCUS")
			{
				SequenceCollection s = Recorder.GetSequenceAtTimeMinutes(Guid, beginTime, TimeSpan.FromDays(10), 1,
																	  TimeSpan.FromDays(0), 0, seqType);
				if (s.Count > 0)
				{
					Sequence sequence = s[0];
					bool addIt = true;
					if (result.Count > 0)
					{
						Sequence sequence2 = result[0];
						if (sequence2.BeginTime == sequence.BeginTime && sequence2.EndTime == sequence.EndTime)
							addIt = false;
					}
					if (sequence.EndTime < beginTime)
						addIt = false;
					if (addIt)
					{
						// The results are appended after the found sequence, so the returned
						// collection keeps chronological order with the earlier sequence first.
						foreach (Sequence sequence1 in result)
							s.AddInternal(sequence1);
						result = s;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// For XPE, a final sequence ending within 15 seconds of now is shortened to the time of
		/// the last stored JPEG frame at or before its end minus 15 seconds. The end changes only
		/// when that frame falls strictly inside the sequence.
		/// </summary>
		private SequenceCollection CutOffLastSequence(SequenceCollection result, Guid seqType)
		{
			// leave a few seconds without video for XPE
			if (Recorder.ServerId.ServerType == "XPE")
			{
				if (result != null && result.Count > 0)
				{
					Sequence last = result[result.Count - 1];
					if (last.EndTime + TimeSpan.FromSeconds(15) > DateTime.UtcNow)
					{
						Item camItem = new CameraItem(Recorder.ServerId, this);
						JPEGVideoSource jpeg = new JPEGVideoSource(camItem);
						// The video source is opened only for this lookup; Close is not reached if
						// GetAtOrBefore throws.
						jpeg.Init();
						JPEGData data = jpeg.GetAtOrBefore(last.EndTime - TimeSpan.FromSeconds(15)) as JPEGData;
						if (data != null)
						{
							if (data.DateTime < last.EndTime && data.DateTime > last.BeginTime)
								last.EndTime = data.DateTime;
						}
						jpeg.Close();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Moves the PTZ camera to a preset position. This method cannot be used to control Ipix cameras.<br>
		/// Note: The feature "object tracking" will be disabled.
		/// </summary>
		/// <param name="presetName">
		/// If the preset is stored on the device, the name must match a name fetched from GetPresets(), otherwise
		/// the PTZ camera will not move.
		/// </param>
		public void MoveToPreset(string presetName)
		{
			Recorder.MoveToPreset(Id, presetName);
		}

		/// <summary>
		/// Sends a move relative command to the current camera. Pan and tilt are based on the middle of the Image.<br>
		/// Method does not return until the PTZ movement has completed.
		/// </summary>
		/// <param name="moveRelative">The direction where to move the camera.</param>
		public void PtzMoveRelative(PtzMoveRelativeTypes moveRelative)
		{
			Recorder.CameraPtzMoveAction(this, moveRelative);
		}

		/// <summary>
		/// Sends a move relative command to the current camera. Pan and tilt are based on the middle of the Image.<br>
		/// Method does not return until the PTZ movement has completed.
		/// </summary>
		/// <param name="moveRelative">The direction where to move the camera.</param>
		/// <param name="speed">The Speed argument is valid only when MoveRelative is called as a Joystick or VirtualJoystick call.</param>
		/// <param name="step">
		/// The Step argument is valid when MoveRelative is called as a joystick or VirtualJoystick call,
		/// or when MoveRelative Pan, Tilt, or Zoom is called.<br>
		/// The Step is measured in degrees for pan and tilt and the normalized amount of zoom the camera will perform if the camera supports Zoom.
		/// </param>
		public void PtzMoveRelative(PtzMoveRelativeTypes moveRelative, double speed, double step)
		{
			Recorder.CameraPtzMoveAction(this, moveRelative, speed, step);
		}

		/// <summary>
		/// Sends a move absolute command to the current camera. Most PTZ cameras support pan (left/right), tilt (up/down) and zoom.<br>
		/// Values are specified in form of a normalized value, except for the Pan value which is in degrees.<br>
		/// A zoom value of 1 will cause the camera to zoom 100% in Value(Zoom)<br>
		/// A pan value of 180 will cause the camera to centre on a position 180 degrees to the left or the right of the current position for unlimited pan, and -360 to 360 for limited pan.<br>
		/// A tilt value of 1 will cause the camera to tilt 90% of the way down from centre<br>
		/// A tilt value of -1 will cause the camera to tilt 90% of the way up from centre<br>
		/// NOTE: This method does not return until the PTZ movement has completed.
		/// </summary>
		/// <param name="pan">Pan value. Corresponds to moving the camera left/right.</param>
		/// <param name="tilt">Tilt value. Corresponds to moving the camera up/down.</param>
		/// <param name="zoom">Zoom value. Corresponds to zooming in or out with a camera.</param>
		public void PtzMoveAbsolute(double pan, double tilt, double zoom)
		{
			Recorder.CameraPtzMoveActionAbsolute(this, pan, tilt, zoom);
		}

		/// <summary>
		/// Sends a Move Absolute command to the current camera using the PTZArgs class. Moves the camera to a PTZ position.
		/// </summary>
		/// <param name="ptzArgs">Class containing the Pan, Tilt and Zoom values as well as the ZoomSpeed.</param>
		public void PtzMoveAbsolute(PTZArgs ptzArgs)
		{
			Recorder.CameraPtzMoveActionAbsolute(this, ptzArgs);
		}

		/// <summary>
		/// Gets the current position for a camera. Returns null if camera is IPIX or Generic.
		/// </summary>
		public PTZArgs PtzGetAbsolutePosition()
		{
			// Returns null instead of querying when PTZ is not enabled for the camera.
			return PtzGetPositionEnabled ? Recorder.PtzGetAbsolutePosition(this) : null;
		}

		/// <summary>
		/// Sends the camera to the home position. This method only works if the camera is a PTZ camera.
		/// </summary>
		public void PtzMoveHome()
		{
			if (PtzGetPositionEnabled)
				Recorder.PtzMoveHome(this);
		}

		/// <summary>
		/// Moves the PTZ camera to a continuous non-stopping PTZ direction as specified using the PTZArgs class.
		/// </summary>
		/// <param name="ptzArgs">Pan speed, Tilt speed and Zoom speed parameters to pass to the Move Start PTZ method.</param>
		public void PtzMoveStart(PTZArgs ptzArgs)
		{
			Recorder.CameraPtzMoveStart(this, ptzArgs);
		}

		/// <summary>
		/// Activates the camera Aux commands 1-8, activating one Aux command per number.
		/// </summary>
		/// <param name="auxNumber">Aux command number 1-8.</param>
		public void PtzAuxOn(int auxNumber)
		{
			if (IpixEnabled)
			{
				Trace.WriteLine("Unable to aux for ipix camera!");
				return;
			}

			// Aux numbers outside 1 to 8, including 0 and negatives, are only traced and never
			// sent.
			if (auxNumber > 0 && auxNumber < 9)
			{
				Recorder.CameraPtzAuxOn(this, auxNumber);
			}
			else
			{
				Trace.WriteLine("Unknown aux command: Aux" + auxNumber);
			}
		}

		/// <summary>
		/// Turns off the camera Aux commands 1-8.
		/// </summary>
		/// <param name="auxNumber">Aux command number 1-8.</param>
		public void PtzAuxOff(int auxNumber)
		{
			if (IpixEnabled)
			{
				Trace.WriteLine("Unable to aux for ipix camera!");
				return;
			}

			if ((auxNumber > 0) && (auxNumber <= 8))
			{
				Recorder.CameraPtzAuxOff(this, auxNumber);
			}
			else
			{
				Trace.WriteLine("Unknown aux command: Aux" + auxNumber);
			}
		}

		/// <summary>
		/// Stops the current ongoing PTZ command
		/// </summary>
		public void PtzMoveStop()
		{
			Recorder.CameraPtzMoveStop(this);
		}

		/// <summary>
		/// Request to center the camera on the specified position of the image referenced by CenterX and CenterY.<br>
		/// All calculated pan and tilt degrees are relative to the camera's "home" position. Adjustments
		/// made by the device operator during runtime does not influence the result of the centering process.<br>
		/// The camera's motors are the used to center on the requested position in the video image referenced
		/// by the given CenterX and CenterY parameters.<br>
		/// Optionally the zoom factor can be adjusted for the entire image to cover the same scene.<br>
		/// <b>Note:</b><br>
		///   Not all cameras will understand this command, even if the two coordinate
		///   parameters are given correctly. Check whether the current camera supports the
		///   PTZ command using method GetPtzCenter.
		/// </summary>
		/// <param name="refWidth">
		/// The width resolution of the coordinate system used to return using
		/// the parameters (x,y). (Only the relative proportions of the coordinates
		/// are preserved by the server).
		/// </param>
		/// <param name="refHeight">
		/// The height resolution of the coordinate system used to return using
		/// the parameters (x,y). (Only the relative proportions of the coordinate
		/// are preserved by the server).
		/// </param>
		/// <param name="centerX">The X (width) coordinate of where to center on in the coordinate system (ref...) given above.</param>
		/// <param name="centerY">The Y (height) coordinate of where to center on in the coordinate system (ref...) given above.</param>
		/// <param name="zoom">
		/// &gt;0 (greater than zero) is Zoom In, that is increase the zoom factor.<br>
		/// 0 (zero) is do nothing.<br>
		/// &lt;0 (less than zero) is Zoom Out.
		/// </param>
		public void PtzCenter(double refWidth, double refHeight, double centerX, double centerY,
							  double zoom)
		{
			// The request is dropped without notice when the camera does not report
			// center-on-position support.
			if (CenterOnPositionInViewSupported)
				Recorder.CameraPtzCenter(this, refWidth, refHeight, centerX, centerY, zoom);
		}

		/// <summary>
		/// Zooms the camera to the selected rectangle.
		/// </summary>
		/// <param name="refWidth">Width of the specified rectangle.</param>
		/// <param name="refHeight">Height of the specified rectangle.</param>
		/// <param name="left">Left border of the rectangle to zoom into.</param>
		/// <param name="top">Top border of the rectangle to zoom into.</param>
		/// <param name="bottom">Bottom border of the rectangle to zoom into.</param>
		/// <param name="right">Right border of the rectangle to zoom into.</param>
		public void PtzRectangle(double refWidth, double refHeight, double left, double top, double bottom, double right)
		{
			Recorder.CameraPtzRectangle(this, refWidth, refHeight, left, top, bottom, right);
		}
	}
}
