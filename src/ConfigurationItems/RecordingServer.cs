/*
 * Represents a recording server configuration item. It finds its hardware driver, hardware and
 * storage folders among its children, and exposes its enabled flag and server properties. It also
 * runs the AddHardware, HardwareScan, HardwareScanExpress, GetOtherDevicesWithMediaOnRecorder and
 * LoadTasks methods. Property reads go through Wrapper.GetPropertyValue and parse numbers, dates
 * and flags with fallbacks, while setters write text back and set IsDirty. Each method first gets
 * a method wrapper from ExecuteMethod, which is then either filled and run at once or handed to a
 * task class for the caller to fill and Execute.
 */
#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;
using System.Collections.ObjectModel;

namespace VideoOS.Platform.ConfigurationItems
{
	/// <summary>
	/// Wrapper and ServerId come from the base class. The three constructors locate the item by a
	/// ConfigurationItem, a path or an FQID.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class RecordingServer : IConfigurationItem
	{
		public RecordingServer(ServerId serverId, ConfigurationItem recordingServer)
			: base(serverId, recordingServer)
		{
		}
		
		public RecordingServer(ServerId serverId, string path)
			: base(serverId, path)
		{
		}
		
		public RecordingServer(FQID fqid)
			: base(fqid)
		{
		}

		public HardwareDriverFolder HardwareDriverFolder
		{
			// Re-reads the children on every access and returns the first HardwareDriverFolder
			// found, or null when there is none. HardwareFolder and StorageFolder work the same
			// way with their own type names.
			get
			{
				ConfigurationItem[] items = Wrapper.Children();
				foreach (ConfigurationItem item in items)
				{
					if (item.ItemType == "HardwareDriverFolder")
					{
						return new HardwareDriverFolder(ServerId, item);
					}
				}
				return null;
			}
		}
		
		public HardwareFolder HardwareFolder
		{
			get
			{
				ConfigurationItem[] items = Wrapper.Children();
				foreach (ConfigurationItem item in items)
				{
					if (item.ItemType == "HardwareFolder")
					{
						return new HardwareFolder(ServerId, item);
					}
				}
				return null;
			}
		}
		
		public StorageFolder StorageFolder
		{
			get
			{
				ConfigurationItem[] items = Wrapper.Children();
				foreach (ConfigurationItem item in items)
				{
					if (item.ItemType == "StorageFolder")
					{
						return new StorageFolder(ServerId, item);
					}
				}
				return null;
			}
		}

        public bool Enabled
        {
            // Unlike the other properties, this flag is read and written on the
            // ConfigurationItem's EnableProperty rather than through GetPropertyValue. Setting it
            // still marks the wrapper dirty.
            get { return Wrapper.ConfigurationItem.EnableProperty.Enabled; }
            set {
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                Wrapper.IsDirty = true;
            }
        }
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string Id
		{
			get
			{
				return Wrapper.GetPropertyValue("Id");
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public DateTime LastModified
		{
			get
			{
				string val = Wrapper.GetPropertyValue("LastModified");
				DateTime res;
				// DateTime.TryParse here uses the current culture. Text that does not parse yields
				// DateTime.MinValue, so that value stands for a missing or unreadable timestamp.
				if (DateTime.TryParse(val, out res))
					return res;
				return DateTime.MinValue;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public int SynchronizationTime
		{
			get
			{
				string val = Wrapper.GetPropertyValue("SynchronizationTime");
				int res;
				// "30" reads as 30, but a value that is missing or not an integer also falls back
				// to 0. The setter writes the number with invariant culture.
				if (Int32.TryParse(val, out res))
					return res;
				return 0;
			}
			set
			{
				Wrapper.SetPropertyValue("SynchronizationTime", value.ToString(CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string TimeZoneName
		{
			get
			{
				return Wrapper.GetPropertyValue("TimeZoneName");
			}
		}
		/// <summary>
		/// Id, LastModified, TimeZoneName, HostName and PortNumber have no setters and can only be
		/// read from the wrapper.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string HostName
		{
			get
			{
				return Wrapper.GetPropertyValue("HostName");
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public int PortNumber
		{
			get
			{
				string val = Wrapper.GetPropertyValue("PortNumber");
				int res;
				// A port that is missing or not an integer reads as 0.
				if (Int32.TryParse(val, out res))
					return res;
				return 0;
			}
		}

		/// <summary>
		/// Address, driver path and credentials are set on the method wrapper before the second
		/// ExecuteMethod runs AddHardware. The returned ServerTask wraps the result of that second
		/// call.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask AddHardware(string hardwareAddress,string hardwareDriverPath,string userName,string password)
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("AddHardware");
				w.SetProperty("HardwareAddress",hardwareAddress);
				w.SetProperty("HardwareDriverPath",hardwareDriverPath);
				w.SetProperty("UserName",userName);
				w.SetProperty("Password",password);
				return new ServerTask(w.ExecuteMethod("AddHardware"));
			}
			catch (ArgumentException ex)
			{
				// Only ArgumentException is caught and logged under the RecordingServer source,
				// after which the method returns null. Any other exception reaches the caller.
				EnvironmentManager.Instance.Log(false, "RecordingServer", "Unable to call method 'AddHardware':" + ex.Message);
			}
			return null;
		}

		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public AddHardwareServerTask AddHardware()
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("AddHardware");
				return new AddHardwareServerTask(w);
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "RecordingServer", "Unable to call method 'AddHardware':" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// The method takes no parameters, so the wrapper from the first ExecuteMethod is run
		/// straight away with nothing set on it.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		public ServerTask GetOtherDevicesWithMediaOnRecorder()
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("GetOtherDevicesWithMediaOnRecorder");
			w = w.ExecuteMethod("GetOtherDevicesWithMediaOnRecorder");
				return new ServerTask(w);
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "RecordingServer", "Unable to call method 'GetOtherDevicesWithMediaOnRecorder':" + ex.Message);
			}
			return null;
		}

		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		public ServerTask HardwareScan(string hardwareAddress,string hardwareDriverIds,string userName,string password,bool useDefaultCredentials)
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("HardwareScan");
				w.SetProperty("HardwareAddress",hardwareAddress);
				// Here the driver ids are one string. HardwareScanServerTask exposes them as a
				// collection split on ';', so "12;34" there gives two entries.
				w.SetProperty("HardwareDriverIds",hardwareDriverIds);
				w.SetProperty("UserName",userName);
				w.SetProperty("Password",password);
				// bool.ToString writes "True" or "False".
				// HardwareScanServerTask.UseDefaultCredentials reads it back with
				// Boolean.TryParse, which ignores case.
				w.SetProperty("UseDefaultCredentials",useDefaultCredentials.ToString());
				return new ServerTask(w.ExecuteMethod("HardwareScan"));
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "RecordingServer", "Unable to call method 'HardwareScan':" + ex.Message);
			}
			return null;
		}

		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		public HardwareScanServerTask HardwareScan()
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("HardwareScan");
				return new HardwareScanServerTask(w);
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "RecordingServer", "Unable to call method 'HardwareScan':" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Takes three user name and password pairs instead of an address and driver list. All
		/// seven values are set before the second ExecuteMethod runs the scan.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		public ServerTask HardwareScanExpress(string primaryUserName,string primaryPassword,string secondaryUserName,string secondaryPassword,string tertiaryUserName,string tertiaryPassword,bool useDefaultCredentials)
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("HardwareScanExpress");
				w.SetProperty("PrimaryUserName",primaryUserName);
				w.SetProperty("PrimaryPassword",primaryPassword);
				w.SetProperty("SecondaryUserName",secondaryUserName);
				w.SetProperty("SecondaryPassword",secondaryPassword);
				w.SetProperty("TertiaryUserName",tertiaryUserName);
				w.SetProperty("TertiaryPassword",tertiaryPassword);
				w.SetProperty("UseDefaultCredentials",useDefaultCredentials.ToString());
				return new ServerTask(w.ExecuteMethod("HardwareScanExpress"));
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "RecordingServer", "Unable to call method 'HardwareScanExpress':" + ex.Message);
			}
			return null;
		}

		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public HardwareScanExpressServerTask HardwareScanExpress()
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("HardwareScanExpress");
				return new HardwareScanExpressServerTask(w);
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "RecordingServer", "Unable to call method 'HardwareScanExpress':" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Like GetOtherDevicesWithMediaOnRecorder, this runs the method without parameters, but it
		/// wraps the result in a ClassCollectionServerTask.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		public ClassCollectionServerTask LoadTasks()
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("LoadTasks");
			w = w.ExecuteMethod("LoadTasks");
				return new ClassCollectionServerTask(w);
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "RecordingServer", "Unable to call method 'LoadTasks':" + ex.Message);
			}
			return null;
		}
	} //end class RecordingServer

	/// <summary>
	/// Parameter holder for AddHardware. The caller fills HardwareAddress, HardwareDriverPath,
	/// UserName and Password, then calls Execute; each setter marks the wrapper dirty.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class AddHardwareServerTask : ServerTask
	{
		internal AddHardwareServerTask(ConfigurationApiItemWrapper paramWrapper)
			:base(paramWrapper)
		{
		}

		/// <summary>
		/// Sends AddHardware on this task's wrapper and returns a new ServerTask. It does not catch
		/// ArgumentException the way the RecordingServer methods do.
		/// </summary>
		public ServerTask Execute()
		{
			return new ServerTask(Wrapper.ExecuteMethod("AddHardware"));
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string HardwareAddress
		{
			get
			{
				return Wrapper.GetPropertyValue("HardwareAddress");
			}
			set
			{
				Wrapper.SetPropertyValue("HardwareAddress", value);
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string HardwareDriverPath
		{
			get
			{
				return Wrapper.GetPropertyValue("HardwareDriverPath");
			}
			set
			{
				Wrapper.SetPropertyValue("HardwareDriverPath", value);
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string UserName
		{
			get
			{
				return Wrapper.GetPropertyValue("UserName");
			}
			set
			{
				Wrapper.SetPropertyValue("UserName", value);
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string Password
		{
			get
			{
				return Wrapper.GetPropertyValue("Password");
			}
			set
			{
				Wrapper.SetPropertyValue("Password", value);
				Wrapper.IsDirty = true;
			}
		}
	}

	/// <summary>
	/// Parameter holder for HardwareScan. It has the same address and credential fields as
	/// AddHardwareServerTask, plus a driver id list and a default-credentials flag.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class HardwareScanServerTask : ServerTask
	{
		internal HardwareScanServerTask(ConfigurationApiItemWrapper paramWrapper)
			:base(paramWrapper)
		{
		}

		public ServerTask Execute()
		{
			return new ServerTask(Wrapper.ExecuteMethod("HardwareScan"));
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string HardwareAddress
		{
			get
			{
				return Wrapper.GetPropertyValue("HardwareAddress");
			}
			set
			{
				Wrapper.SetPropertyValue("HardwareAddress", value);
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Usage", "CA2227: CollectionPropertiesShouldBeReadOnly")]
		public Collection<string> HardwareDriverIds
		{
			get
			{
				// Rebuilds the collection from the stored text on every read, so "7;9" gives two
				// entries. Changing the returned collection leaves the wrapper unchanged until it
				// is assigned back through the setter.
				string val = Wrapper.GetPropertyValue("HardwareDriverIds");
				string[] array = val.Split(new char[] { ';' });
				return new Collection<string>(array);
			}
			set
			{
				// The collection is turned into one string by
				// ConfigurationApiUtil.ToSeparatorString before it is stored and the wrapper is
				// marked dirty.
				Wrapper.SetPropertyValue("HardwareDriverIds", ConfigurationApiUtil.ToSeparatorString(value));
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string UserName
		{
			get
			{
				return Wrapper.GetPropertyValue("UserName");
			}
			set
			{
				Wrapper.SetPropertyValue("UserName", value);
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string Password
		{
			get
			{
				return Wrapper.GetPropertyValue("Password");
			}
			set
			{
				Wrapper.SetPropertyValue("Password", value);
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public bool UseDefaultCredentials
		{
			get
			{
				string val = Wrapper.GetPropertyValue("UseDefaultCredentials");
				bool res;
				// A missing or unrecognised value makes this property report false, the same as a
				// stored "False".
				if (Boolean.TryParse(val, out res))
					return res;
				return false;
			}
			set
			{
				Wrapper.SetPropertyValue("UseDefaultCredentials", value.ToString());
				Wrapper.IsDirty = true;
			}
		}
	}
} //end namespace VideoOS.Platform.ConfigurationItems
