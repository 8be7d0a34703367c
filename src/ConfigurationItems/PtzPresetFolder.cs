/*
 * Represents a PTZ preset folder item on a server. It lists the folder's PtzPreset children and
 * runs the AddPtzPreset, RemovePtzPreset and DefaultPtzPreset methods on it. Each method comes in
 * two forms. The form with arguments gets the method's wrapper from the folder's Wrapper, fills it
 * and runs it in one go. The parameterless form hands that wrapper to a task class, whose setters
 * fill it and mark it dirty until the caller calls Execute. All six folder methods log an
 * ArgumentException and return null instead.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
	/// <summary>
	/// Wrapper and ServerId come from the base class. The three constructors locate the item by a
	/// ConfigurationItem, a path string or an FQID.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class PtzPresetFolder : IConfigurationItem
	{
		public PtzPresetFolder(ServerId serverId, ConfigurationItem ptzPresetFolder)
			: base(serverId, ptzPresetFolder)
		{
		}
		
		public PtzPresetFolder(ServerId serverId, string path)
			: base(serverId, path)
		{
		}
		
		public PtzPresetFolder(FQID fqid)
			: base(fqid)
		{
		}

		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		public System.Collections.Generic.ICollection<PtzPreset> PtzPresets
		{
			// Builds a fresh list on every read by fetching the children again. Adding to or
			// removing from the returned list does not add or remove presets.
			get
			{
				ConfigurationItem[] items = Wrapper.Children();
				List<PtzPreset> result = new List<PtzPreset>();
				foreach (ConfigurationItem item in items)
				{
					// The type match is an exact, case-sensitive string comparison. Other child
					// types are skipped, and a folder without presets yields an empty list rather
					// than null.
					if (item.ItemType == "PtzPreset")
					{
						result.Add(new PtzPreset(ServerId, item));
					}
				}
				return result;
			}
		}

		/// <summary>
		/// This is a two-step call. The first ExecuteMethod returns a wrapper for AddPtzPreset, the
		/// properties are filled on it, and ExecuteMethod with the same name on that wrapper
		/// produces what the returned ServerTask holds.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		public ServerTask AddPtzPreset(string name,string description,double pan,double tilt,double zoom)
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("AddPtzPreset");
				w.SetProperty("Name",name);
				w.SetProperty("Description",description);
				// Invariant culture keeps the decimal point fixed, so 12.5 becomes "12.5" even
				// where the local culture would write "12,5". The task class parses the values
				// back with the same culture.
				w.SetProperty("Pan",pan.ToString(CultureInfo.InvariantCulture));
				w.SetProperty("Tilt",tilt.ToString(CultureInfo.InvariantCulture));
				w.SetProperty("Zoom",zoom.ToString(CultureInfo.InvariantCulture));
				return new ServerTask(w.ExecuteMethod("AddPtzPreset"));
			}
			catch (ArgumentException ex)
			{
				// Only ArgumentException is caught. It is logged and turned into a null result, so
				// callers must check for null; any other exception from the wrapper reaches the
				// caller.
				EnvironmentManager.Instance.Log(false, "PtzPresetFolder", "Unable to call method 'AddPtzPreset':" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Returns the task without running anything. The caller sets Name, Description, Pan, Tilt
		/// and Zoom and then calls Execute.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public AddPtzPresetServerTask AddPtzPreset()
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("AddPtzPreset");
				return new AddPtzPresetServerTask(w);
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "PtzPresetFolder", "Unable to call method 'AddPtzPreset':" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// itemSelection is passed through unchanged. RemovePtzPresetServerTask.ItemSelectionValues
		/// lists the values the wrapper reports for that parameter.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask RemovePtzPreset(string itemSelection)
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("RemovePtzPreset");
				w.SetProperty("ItemSelection",itemSelection);
				return new ServerTask(w.ExecuteMethod("RemovePtzPreset"));
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "PtzPresetFolder", "Unable to call method 'RemovePtzPreset':" + ex.Message);
			}
			return null;
		}

		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public RemovePtzPresetServerTask RemovePtzPreset()
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("RemovePtzPreset");
				return new RemovePtzPresetServerTask(w);
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "PtzPresetFolder", "Unable to call method 'RemovePtzPreset':" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Same two-step pattern as RemovePtzPreset, but it runs DefaultPtzPreset for the given
		/// item selection.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask DefaultPtzPreset(string itemSelection)
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("DefaultPtzPreset");
				w.SetProperty("ItemSelection",itemSelection);
				return new ServerTask(w.ExecuteMethod("DefaultPtzPreset"));
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "PtzPresetFolder", "Unable to call method 'DefaultPtzPreset':" + ex.Message);
			}
			return null;
		}

		[SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public DefaultPtzPresetServerTask DefaultPtzPreset()
		{
			try
			{
				ConfigurationApiItemWrapper w = Wrapper.ExecuteMethod("DefaultPtzPreset");
				return new DefaultPtzPresetServerTask(w);
			}
			catch (ArgumentException ex)
			{
				EnvironmentManager.Instance.Log(false, "PtzPresetFolder", "Unable to call method 'DefaultPtzPreset':" + ex.Message);
			}
			return null;
		}
	}

	/// <summary>
	/// Holds the AddPtzPreset wrapper between PtzPresetFolder.AddPtzPreset() and Execute. The
	/// constructor is internal, so instances are created inside the assembly.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class AddPtzPresetServerTask : ServerTask
	{
		internal AddPtzPresetServerTask(ConfigurationApiItemWrapper paramWrapper)
			:base(paramWrapper)
		{
		}

		/// <summary>
		/// Set the parameters first. This sends AddPtzPreset on the filled wrapper and returns a
		/// new ServerTask around the result, without catching ArgumentException.
		/// </summary>
		public ServerTask Execute()
		{
			return new ServerTask(Wrapper.ExecuteMethod("AddPtzPreset"));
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
		public string Name
		{
			get
			{
				return Wrapper.GetPropertyValue("Name");
			}
			set
			{
				// Each setter writes to the wrapper and then sets IsDirty, so the change is
				// flagged before Execute.
				Wrapper.SetPropertyValue("Name", value);
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string Description
		{
			get
			{
				return Wrapper.GetPropertyValue("Description");
			}
			set
			{
				Wrapper.SetPropertyValue("Description", value);
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public double Pan
		{
			get
			{
				string val = Wrapper.GetPropertyValue("Pan");
				double res;
				// NumberStyles.Any with invariant culture accepts text such as "-3.5" or "1e2". A
				// missing or unparsable value reads as 0.0, which cannot be told apart from a
				// stored 0.
				if (Double.TryParse(val, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
					return res;
				return 0.0;
			}
			set
			{
				Wrapper.SetPropertyValue("Pan", value.ToString(CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public double Tilt
		{
			get
			{
				string val = Wrapper.GetPropertyValue("Tilt");
				double res;
				if (Double.TryParse(val, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
					return res;
				return 0.0;
			}
			set
			{
				Wrapper.SetPropertyValue("Tilt", value.ToString(CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public double Zoom
		{
			get
			{
				string val = Wrapper.GetPropertyValue("Zoom");
				double res;
				if (Double.TryParse(val, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
					return res;
				return 0.0;
			}
			set
			{
				Wrapper.SetPropertyValue("Zoom", value.ToString(CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
		}    
	}

	/// <summary>
	/// Parameter holder for RemovePtzPreset: the caller sets ItemSelection and then calls Execute.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class RemovePtzPresetServerTask : ServerTask
	{
		internal RemovePtzPresetServerTask(ConfigurationApiItemWrapper paramWrapper)
			:base(paramWrapper)
		{
		}

		public ServerTask Execute()
		{
			return new ServerTask(Wrapper.ExecuteMethod("RemovePtzPreset"));
		}

		/// <summary>
		/// Fetched from the wrapper on each read, as the values GetEnumValues reports for the
		/// ItemSelection parameter.
		/// </summary>
		public Dictionary<string, string> ItemSelectionValues
		{
			get
			{
				return Wrapper.GetEnumValues("ItemSelection");
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string ItemSelection
		{
			get
			{
				return Wrapper.GetPropertyValue("ItemSelection");
			}
			set
			{
				Wrapper.SetPropertyValue("ItemSelection", value);
				Wrapper.IsDirty = true;
			}
		}
	}

	/// <summary>
	/// Same shape as RemovePtzPresetServerTask, but Execute runs DefaultPtzPreset.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class DefaultPtzPresetServerTask : ServerTask
	{
		internal DefaultPtzPresetServerTask(ConfigurationApiItemWrapper paramWrapper)
			: base(paramWrapper)
		{
		}

		public ServerTask Execute()
		{
			return new ServerTask(Wrapper.ExecuteMethod("DefaultPtzPreset"));
		}

		public Dictionary<string, string> ItemSelectionValues
		{
			get
			{
				return Wrapper.GetEnumValues("ItemSelection");
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public string ItemSelection
		{
			get
			{
				return Wrapper.GetPropertyValue("ItemSelection");
			}
			set
			{
				Wrapper.SetPropertyValue("ItemSelection", value);
				Wrapper.IsDirty = true;
			}
		}
	}
} //end namespace VideoOS.Platform.ConfigurationItems
