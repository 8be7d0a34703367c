/*
 * Wraps server configuration items for input events, their folders and groups, and layouts as
 * typed objects, plus task objects that hold the parameters for adding and removing layouts. Every
 * property reads or writes a named string value through the inherited Wrapper, and getters parse
 * that string, falling back to 0, false or DateTime.MinValue when it does not parse. Child
 * properties call Wrapper.Children() on every read and build a new wrapper for each child whose
 * ItemType string matches. Server methods use two steps: Wrapper.ExecuteMethod(name) returns a
 * parameter wrapper, then calling ExecuteMethod on that wrapper after setting its properties runs
 * the method; parameterless overloads return the unrun parameter wrapper as a typed task. Defining
 * CODE_ANALYSIS keeps the SuppressMessage attributes in the compiled output, since that attribute
 * is conditional on this symbol.
 */
#define CODE_ANALYSIS
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
	using System;
	using System.Collections.Generic;
	using VideoOS.Platform.Proxy.ConfigApi;
	
	
	/// <summary>
	/// Device Event
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class InputEvent : IConfigurationItem
	{
		/// <summary>
		/// Builds the object from an already fetched configuration item;
		/// InputEventFolder.InputEvents passes each matching child here, so no path lookup is
		/// needed.
		/// </summary>
		public InputEvent(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem inputEvent) : 
				base(serverId, inputEvent)
		{
		}

		/// <summary>
		/// Builds the object from a configuration path string on the given server.
		/// </summary>
		public InputEvent(ServerId serverId, string path) : 
				base(serverId, path)
		{
		}

		/// <summary>
		/// Builds the object from an FQID alone; the server comes from the FQID rather than a
		/// separate ServerId argument.
		/// </summary>
		public InputEvent(FQID fqid) : 
				base(fqid)
		{
		}
		
		public CustomPropertiesFolder CustomPropertiesFolder
		{
			get
			{
                // Children are fetched again on every read and nothing is cached here, so two
                // reads return two separate objects.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] childItems = Wrapper.Children();
                // Only the first child whose ItemType equals "CustomPropertiesFolder" exactly
                // (ordinal, case-sensitive) is returned; any later matches are ignored.
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childItem in childItems) 
                    { if (childItem.ItemType == "CustomPropertiesFolder") return new CustomPropertiesFolder(ServerId, childItem); }
                // Null, not an exception, when no child of that type exists, so callers must check
                // before use.
                return null;
			}
		}
		public DeviceDriverSettingsFolder DeviceDriverSettingsFolder
		{
			get
			{
                // Same first-match lookup as CustomPropertiesFolder, keyed on the
                // "DeviceDriverSettingsFolder" item type.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] childItems = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childItem in childItems) 
                    { if (childItem.ItemType == "DeviceDriverSettingsFolder") return new DeviceDriverSettingsFolder(ServerId, childItem); }
                return null;
			}
		}
		/// <summary>
		/// Get the Enabled property, Set the Enabled property.
		/// <para>If nothing has been configured in the server the default value for this property is True.</para>
		/// </summary>
		public bool Enabled
		{
			get
			{
				// Enabled is read from the item's EnableProperty object, not through
				// GetPropertyValue as the other properties are.
				return Wrapper.ConfigurationItem.EnableProperty.Enabled;
			}
			set
			{
				Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
				// The item is marked dirty on every assignment, even when the new value equals the
				// old one.
				Wrapper.IsDirty = true;
			}
		}
		/// <summary>
		/// Get the Id property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Id")]
		public string Id
		{
			get
			{
				// Returned as the raw stored string with no parsing, and there is no setter, so Id
				// is read-only through this class.
				return Wrapper.GetPropertyValue("Id");
			}
		}
		/// <summary>
		/// Get the Channel property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Channel")]
		public int Channel
		{
			get
			{
                string value = Wrapper.GetPropertyValue("Channel");
                int intValue = 0;
                // int.TryParse uses the current culture; null, empty, non-numeric or out-of-range
                // text all fail, e.g. "3" gives 3 but "abc" gives 0.
                if (int.TryParse(value, out intValue))
                    return intValue;
                // A failed parse gives 0, so a stored channel 0 and an unreadable value look the
                // same to callers.
                return 0;
			}
		}
		/// <summary>
		/// Get the CreatedDate property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Created")]
		public DateTime CreatedDate
		{
			get
			{
                string value = Wrapper.GetPropertyValue("CreatedDate");
                DateTime dateValue;
                // DateTime.TryParse here uses the current culture, unlike the coverage values
                // below, which parse with the invariant culture.
                if (DateTime.TryParse(value, out dateValue))
                    return dateValue;
                // DateTime.MinValue marks a missing or unparsable date; test for it rather than
                // treating it as a real timestamp.
                return DateTime.MinValue;
			}
		}
		/// <summary>
		/// Get the LastModified property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Last")]
		public DateTime LastModified
		{
			get
			{
                // Same parse-or-MinValue rule as CreatedDate, applied to the "LastModified" value.
                string value = Wrapper.GetPropertyValue("LastModified");
                DateTime dateValue;
                if (DateTime.TryParse(value, out dateValue))
                    return dateValue;
                return DateTime.MinValue;
			}
		}
		/// <summary>
		/// Get the GisPoint property.
		/// <para>If nothing has been configured in the server the default value for this property is empty string.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Point")]
		public string GisPoint
		{
			get
			{
				// Passed through as a string with no parsing or validation in either direction.
				return Wrapper.GetPropertyValue("GisPoint");
			}
			set
			{
				// The value is stored exactly as given; any format checking would happen outside
				// this class.
				Wrapper.SetPropertyValue("GisPoint", value);
				Wrapper.IsDirty = true;
			}
		}
		/// <summary>
		/// Get the ShortName property.
		/// <para>If nothing has been configured in the server the default value for this property is empty string.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Short")]
		public string ShortName
		{
			get
			{
				return Wrapper.GetPropertyValue("ShortName");
			}
			set
			{
				// Stored unchanged and the item marked dirty, like the GisPoint setter.
				Wrapper.SetPropertyValue("ShortName", value);
				Wrapper.IsDirty = true;
			}
		}
		/// <summary>
		/// Get the Icon property, Set the Icon property.
		/// <para>If nothing has been configured in the server the default value for this property is 0.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Icon")]
		public int Icon
		{
			get
			{
                string value = Wrapper.GetPropertyValue("Icon");
                int intValue = 0;
                // Parsed with the current culture, while the setter writes with the invariant
                // culture; for plain integers such as 12 both give "12".
                if (int.TryParse(value, out intValue))
                    return intValue;
                return 0;
			}
			set
			{
				// Writing with InvariantCulture keeps the stored text free of culture-specific
				// digits or signs, so the getter can read it back.
				Wrapper.SetPropertyValue("Icon", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
		}
		/// <summary>
		/// Get the CoverageDirection property, Set the CoverageDirection property.
		/// <para>If nothing has been configured in the server the default value for this property is 0.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Coverage")]
		public double CoverageDirection
		{
			get
			{
                string value = Wrapper.GetPropertyValue("CoverageDirection");
                double doubleValue = 0.0;
                // NumberStyles.Any with the invariant culture accepts a leading sign, exponent and
                // group separators, and a comma is taken as a group separator, not a decimal
                // point; "45.5" parses to 45.5.
                if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out doubleValue))
                    return doubleValue;
                // Any failed parse, including null or empty text, yields 0.0, the same as the
                // documented default.
                return 0.0;
			}
			set
			{
				// InvariantCulture always writes "." as the decimal point, so 45.5 is stored as
				// "45.5" on any machine and round-trips through the getter.
				Wrapper.SetPropertyValue("CoverageDirection", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
		}
		/// <summary>
		/// Get the CoverageDepth property, Set the CoverageDepth property.
		/// <para>If nothing has been configured in the server the default value for this property is 0.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Coverage")]
		public double CoverageDepth
		{
			get
			{
                string value = Wrapper.GetPropertyValue("CoverageDepth");
                double doubleValue = 0.0;
                // Same invariant, any-style parse as CoverageDirection; unreadable text falls back
                // to 0.0.
                if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out doubleValue))
                    return doubleValue;
                return 0.0;
			}
			set
			{
				// Written in invariant form so the getter's invariant parse reads it back.
				Wrapper.SetPropertyValue("CoverageDepth", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
		}
		/// <summary>
		/// Get the CoverageFieldOfView property, Set the CoverageFieldOfView property.
		/// <para>If nothing has been configured in the server the default value for this property is 0.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Coverage")]
		public double CoverageFieldOfView
		{
			get
			{
                string value = Wrapper.GetPropertyValue("CoverageFieldOfView");
                double doubleValue = 0.0;
                // Same parse rule as the other coverage values; null or bad text gives 0.0.
                if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out doubleValue))
                    return doubleValue;
                return 0.0;
			}
			set
			{
				// Invariant formatting matches the getter's invariant parse.
				Wrapper.SetPropertyValue("CoverageFieldOfView", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask ChangeSecurityPermissions(string userPath)
		{
			// Only ArgumentException is caught; any other exception from the wrapper calls
			// propagates to the caller.
			try
			{
				// The first ExecuteMethod call does not run the method; it returns a wrapper that
				// holds the method's parameters.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("ChangeSecurityPermissions");

				// The parameter must be set on the returned wrapper before the second
				// ExecuteMethod call, or the method would run without it.
				t.SetProperty("UserPath", userPath);
				// The second ExecuteMethod, called on the parameter wrapper, runs the method, and
				// its result is wrapped as a ServerTask.
				return new ServerTask(t.ExecuteMethod("ChangeSecurityPermissions"));
			}
			catch (ArgumentException e)
			{
				// The failure is only logged, with the class and method names in the message, and
				// execution falls through to return null.
				EnvironmentManager.Instance.Log(false, "InputEvent", "Unable to call method 'ChangeSecurityPermissions':" + e.Message);
			}
			// Null tells the caller the call could not be started; callers must check for it
			// before using the task.
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ChangeSecurityPermissionsServerTask ChangeSecurityPermissions()
		{
			try
			{
				// Only the parameter wrapper is fetched; the method is not run here.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
				// The caller receives the unrun parameter wrapper in a typed task, sets its values
				// and runs it later.
				return new ChangeSecurityPermissionsServerTask(t);
			}
			catch (ArgumentException e)
			{
				// On ArgumentException the failure is logged and null is returned, as in the
				// overload that takes a user path.
				EnvironmentManager.Instance.Log(false, "InputEvent", "Unable to call method 'ChangeSecurityPermissions':" + e.Message);
			}
			return null;
		}
		}

	/// <summary>
	/// Devices Event Folder
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class InputEventFolder : IConfigurationItem
	{
		/// <summary>
		/// Called for each "InputEventFolder" child found by InputEventGroup.InputEventFolder.
		/// </summary>
		public InputEventFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem inputEventFolder) : 
				base(serverId, inputEventFolder)
		{
		}

		public InputEventFolder(ServerId serverId, string path) : 
				base(serverId, path)
		{
		}

		public InputEventFolder(FQID fqid) : 
				base(fqid)
		{
		}
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId="Event")]
		public ICollection<InputEvent> InputEvents
		{
			get
			{
                // Children are read afresh each time, so the collection reflects the item's
                // current children.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] childItems = Wrapper.Children();
                // A new list is built on every read; changing it adds or removes nothing on the
                // server, and it is empty rather than null when there are no input events.
                List<InputEvent> itemList = new List<InputEvent>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childItem in childItems)
                    { if (childItem.ItemType == "InputEvent") itemList.Add(new InputEvent(ServerId, childItem)); }
                return itemList;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Selection")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask AddDeviceGroupMember(string itemSelection)
		{
			try
			{
				// Same two-step call as ChangeSecurityPermissions: fetch the parameter wrapper,
				// set "ItemSelection", then execute it.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("AddDeviceGroupMember");

				// The selection string is passed through unchanged; it is not checked here.
				t.SetProperty("ItemSelection", itemSelection);
				// Running the parameter wrapper starts the server method, returned as a
				// ServerTask.
				return new ServerTask(t.ExecuteMethod("AddDeviceGroupMember"));
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "InputEventFolder", "Unable to call method 'AddDeviceGroupMember':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public AddDeviceGroupMemberServerTask AddDeviceGroupMember()
		{
			try
			{
				// Returns the unrun parameter wrapper so the caller can set the selection through
				// the typed task before running it.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("AddDeviceGroupMember");
				return new AddDeviceGroupMemberServerTask(t);
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "InputEventFolder", "Unable to call method 'AddDeviceGroupMember':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Selection")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask RemoveDeviceGroupMember(string itemSelection)
		{
			try
			{
				// Mirrors AddDeviceGroupMember but names the "RemoveDeviceGroupMember" method.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");

				// The ItemSelection parameter is required before execution, as for adding a
				// member.
				t.SetProperty("ItemSelection", itemSelection);
				return new ServerTask(t.ExecuteMethod("RemoveDeviceGroupMember"));
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "InputEventFolder", "Unable to call method 'RemoveDeviceGroupMember':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public RemoveDeviceGroupMemberServerTask RemoveDeviceGroupMember()
		{
			try
			{
				// Returns the parameter holder without running the removal.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
				return new RemoveDeviceGroupMemberServerTask(t);
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "InputEventFolder", "Unable to call method 'RemoveDeviceGroupMember':" + e.Message);
			}
			return null;
		}
		}

	/// <summary>
	/// Device Event Group
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class InputEventGroup : IConfigurationItem
	{
		/// <summary>
		/// Used by InputEventGroupFolder.InputEventGroups for each matching child.
		/// </summary>
		public InputEventGroup(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem inputEventGroup) : 
				base(serverId, inputEventGroup)
		{
		}

		public InputEventGroup(ServerId serverId, string path) : 
				base(serverId, path)
		{
		}

		public InputEventGroup(FQID fqid) : 
				base(fqid)
		{
		}
		
		public InputEventFolder InputEventFolder
		{
			get
			{
                // First child of type "InputEventFolder" only; null when the group has none.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] childItems = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childItem in childItems) 
                    { if (childItem.ItemType == "InputEventFolder") return new InputEventFolder(ServerId, childItem); }
                return null;
			}
		}
		public InputEventGroupFolder InputEventGroupFolder
		{
			get
			{
                // A group can hold a nested group folder; null when there is no child of that
                // type.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] childItems = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childItem in childItems) 
                    { if (childItem.ItemType == "InputEventGroupFolder") return new InputEventGroupFolder(ServerId, childItem); }
                return null;
			}
		}
		/// <summary>
		/// Get the Id property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Id")]
		public string Id
		{
			get
			{
				return Wrapper.GetPropertyValue("Id");
			}
		}
		/// <summary>
		/// Get the LastModified property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Last")]
		public DateTime LastModified
		{
			get
			{
                // Same parse-or-MinValue rule as the input event dates.
                string value = Wrapper.GetPropertyValue("LastModified");
                DateTime dateValue;
                if (DateTime.TryParse(value, out dateValue))
                    return dateValue;
                return DateTime.MinValue;
			}
		}
				/// <summary>
		/// Get the BuiltIn property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Built")]
		public bool BuiltIn
		{
			get
			{
                // Boolean.TryParse accepts "True" or "false" in any letter case with surrounding
                // whitespace; "1", "yes", empty or null all give false.
                string value = Wrapper.GetPropertyValue("BuiltIn");
                bool boolValue = false;
                if (Boolean.TryParse(value, out boolValue))
                    return boolValue;
                // A value that does not parse reads as false, the same as a group explicitly
                // marked not built in.
                return false;
			}
		}
		}

	/// <summary>
	/// Group for events with shared characteristics
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class InputEventGroupFolder : IConfigurationItem
	{
		/// <summary>
		/// Called for each "InputEventGroupFolder" child found by
		/// InputEventGroup.InputEventGroupFolder.
		/// </summary>
		public InputEventGroupFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem inputEventGroupFolder) : 
				base(serverId, inputEventGroupFolder)
		{
		}

		public InputEventGroupFolder(ServerId serverId, string path) : 
				base(serverId, path)
		{
		}

		public InputEventGroupFolder(FQID fqid) : 
				base(fqid)
		{
		}
		
		/// <summary>
		/// Addresses the fixed path "/InputEventGroupFolder" on the master site, so
		/// EnvironmentManager.Instance.MasterSite must be available before this constructor runs.
		/// </summary>
		public InputEventGroupFolder() : 
				base(EnvironmentManager.Instance.MasterSite.ServerId, "/InputEventGroupFolder")
		{
		}
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId="Event")]
		public ICollection<InputEventGroup> InputEventGroups
		{
			get
			{
                // Read afresh on each access; the result is a new list, empty when there are no
                // matching children.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] childItems = Wrapper.Children();
                List<InputEventGroup> itemList = new List<InputEventGroup>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childItem in childItems)
                    { if (childItem.ItemType == "InputEventGroup") itemList.Add(new InputEventGroup(ServerId, childItem)); }
                return itemList;
			}
		}
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Selection")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask AddDeviceGroup(string groupName, string groupDescription)
		{
			try
			{
				// Fetches the parameter wrapper for "AddDeviceGroup"; nothing has run yet.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("AddDeviceGroup");

				// Both name and description are set on the parameter wrapper before the single
				// execute call that follows.
				t.SetProperty("GroupName", groupName);
				t.SetProperty("GroupDescription", groupDescription);
				// Executing the parameter wrapper creates the group on the server and returns its
				// task.
				return new ServerTask(t.ExecuteMethod("AddDeviceGroup"));
			}
			catch (ArgumentException e)
			{
				// Only ArgumentException is logged and turned into a null result; other exceptions
				// still propagate.
				EnvironmentManager.Instance.Log(false, "InputEventGroupFolder", "Unable to call method 'AddDeviceGroup':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public AddDeviceGroupServerTask AddDeviceGroup()
		{
			try
			{
				// Returns the parameters without running them, for callers that set name and
				// description through the typed task.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("AddDeviceGroup");
				return new AddDeviceGroupServerTask(t);
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "InputEventGroupFolder", "Unable to call method 'AddDeviceGroup':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Selection")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask RemoveDeviceGroup(string itemSelection)
		{
			try
			{
				// Removal takes a single "ItemSelection" value naming the group to remove.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("RemoveDeviceGroup");

				t.SetProperty("ItemSelection", itemSelection);
				// The removal runs only here, after the selection is set.
				return new ServerTask(t.ExecuteMethod("RemoveDeviceGroup"));
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "InputEventGroupFolder", "Unable to call method 'RemoveDeviceGroup':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public RemoveDeviceGroupServerTask RemoveDeviceGroup()
		{
			try
			{
				// Gives the caller the unrun removal parameters as a typed task.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("RemoveDeviceGroup");
				return new RemoveDeviceGroupServerTask(t);
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "InputEventGroupFolder", "Unable to call method 'RemoveDeviceGroup':" + e.Message);
			}
			return null;
		}
		}
	/// <summary>
	/// A Layout
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class Layout : IConfigurationItem
	{
		/// <summary>
		/// Used by LayoutFolder.Layouts for each "Layout" child.
		/// </summary>
		public Layout(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem layout) : 
				base(serverId, layout)
		{
		}

		public Layout(ServerId serverId, string path) : 
				base(serverId, path)
		{
		}

		public Layout(FQID fqid) : 
				base(fqid)
		{
		}
		
		/// <summary>
		/// Get the Id property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Id")]
		public string Id
		{
			get
			{
				// Read-only string, returned as stored.
				return Wrapper.GetPropertyValue("Id");
			}
		}
		/// <summary>
		/// Get the LastModified property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Last")]
		public DateTime LastModified
		{
			get
			{
                // Current-culture parse; MinValue when missing or unreadable.
                string value = Wrapper.GetPropertyValue("LastModified");
                DateTime dateValue;
                if (DateTime.TryParse(value, out dateValue))
                    return dateValue;
                return DateTime.MinValue;
			}
		}
		/// <summary>
		/// Get the CreatedDate property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Created")]
		public DateTime CreatedDate
		{
			get
			{
                // Same parse-or-MinValue rule as LastModified.
                string value = Wrapper.GetPropertyValue("CreatedDate");
                DateTime dateValue;
                if (DateTime.TryParse(value, out dateValue))
                    return dateValue;
                return DateTime.MinValue;
			}
		}
		/// <summary>
		/// Get the DefinitionXml property
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Definition")]
		public string DefinitionXml
		{
			get
			{
				// The layout definition is returned as the raw stored string; no XML parsing or
				// validation happens here, and there is no setter on this class.
				return Wrapper.GetPropertyValue("DefinitionXml");
			}
		}
		}
	/// <summary>
	/// Layout Folder
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class LayoutFolder : IConfigurationItem
	{
		public LayoutFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem layoutFolder) : 
				base(serverId, layoutFolder)
		{
		}

		public LayoutFolder(ServerId serverId, string path) : 
				base(serverId, path)
		{
		}

		public LayoutFolder(FQID fqid) : 
				base(fqid)
		{
		}
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Layout")]
		public ICollection<Layout> Layouts
		{
			get
			{
                // Children are read on every access; the list is new each time and empty when the
                // folder has no layouts.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] childItems = Wrapper.Children();
                List<Layout> itemList = new List<Layout>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childItem in childItems)
                    { if (childItem.ItemType == "Layout") itemList.Add(new Layout(ServerId, childItem)); }
                return itemList;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask AddLayout(string name, string description, string definitionXml)
		{
			try
			{
				// The add parameters are fetched first, then filled with name, description and
				// definition before execution.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("AddLayout");

				t.SetProperty("Name", name);
				t.SetProperty("Description", description);
				// The definition string is passed through unchanged; it is not checked as XML
				// here.
				t.SetProperty("DefinitionXml", definitionXml);
				// Runs "AddLayout" on the filled parameter wrapper and returns the resulting task.
				return new ServerTask(t.ExecuteMethod("AddLayout"));
			}
			catch (ArgumentException e)
			{
				// The layout is not created when this path is reached; null is returned to the
				// caller.
				EnvironmentManager.Instance.Log(false, "LayoutFolder", "Unable to call method 'AddLayout':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public AddLayoutServerTask AddLayout()
		{
			try
			{
				// Returns the unrun parameters wrapped in AddLayoutServerTask, whose Name,
				// Description and DefinitionXml setters fill them before Execute runs the method.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("AddLayout");
				return new AddLayoutServerTask(t);
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "LayoutFolder", "Unable to call method 'AddLayout':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public ServerTask RemoveLayout(string itemSelection)
		{
			try
			{
				// Removal uses a single "ItemSelection" parameter to pick the layout.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("RemoveLayout");

				t.SetProperty("ItemSelection", itemSelection);
				return new ServerTask(t.ExecuteMethod("RemoveLayout"));
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "LayoutFolder", "Unable to call method 'RemoveLayout':" + e.Message);
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Item")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
		public RemoveLayoutServerTask RemoveLayout()
		{
			try
			{
				// Returns RemoveLayoutServerTask so the caller can read the allowed ItemSelection
				// values and choose one before calling Execute.
				VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper t = Wrapper.ExecuteMethod("RemoveLayout");
				return new RemoveLayoutServerTask(t);
			}
			catch (ArgumentException e)
			{
				EnvironmentManager.Instance.Log(false, "LayoutFolder", "Unable to call method 'RemoveLayout':" + e.Message);
			}
			return null;
		}
		}

	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class AddLayoutServerTask : ServerTask
	{
		/// <summary>
		/// Internal, so outside this assembly the task is obtained only through
		/// LayoutFolder.AddLayout() rather than built directly.
		/// </summary>
		internal AddLayoutServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : 
				base(paramWrapper)
		{
		}
		
		public ServerTask Execute()
		{
			// Runs "AddLayout" with whatever values are set on this wrapper at call time; each
			// call executes again and returns a new ServerTask.
			return new ServerTask(Wrapper.ExecuteMethod("AddLayout"));
		}

		/// <summary>
		/// Get the Name property, Set the Name property.
		/// <para>If nothing has been configured in the server the default value for this property is empty string.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Name")]
		public string Name
		{
			get
			{
				return Wrapper.GetPropertyValue("Name");
			}
			set
			{
				Wrapper.SetPropertyValue("Name", value);
				// Marks the parameter wrapper dirty so the change is recorded on it.
				Wrapper.IsDirty = true;
			}
		}
		/// <summary>
		/// Get the Description property, Set the Description property.
		/// <para>If nothing has been configured in the server the default value for this property is empty string.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Description")]
		public string Description
		{
			get
			{
				return Wrapper.GetPropertyValue("Description");
			}
			set
			{
				Wrapper.SetPropertyValue("Description", value);
				// Stored unchanged; the empty-string default applies when it is never set.
				Wrapper.IsDirty = true;
			}
		}
		/// <summary>
		/// Get the DefinitionXml property, Set the DefinitionXml property.
		/// <para>If nothing has been configured in the server the default value for this property is empty string.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Definition")]
		public string DefinitionXml
		{
			get
			{
				return Wrapper.GetPropertyValue("DefinitionXml");
			}
			set
			{
				Wrapper.SetPropertyValue("DefinitionXml", value);
				// The definition is stored as given with no XML check, the same as the string
				// overload of AddLayout.
				Wrapper.IsDirty = true;
			}
		}
		}
	
		
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class RemoveLayoutServerTask : ServerTask
	{
		/// <summary>
		/// Internal; created by LayoutFolder.RemoveLayout() around the unrun removal parameters.
		/// </summary>
		internal RemoveLayoutServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : 
				base(paramWrapper)
		{
		}
		
		public ServerTask Execute()
		{
			// Runs "RemoveLayout" with the current ItemSelection; set that property before
			// calling.
			return new ServerTask(Wrapper.ExecuteMethod("RemoveLayout"));
		}

		/// <summary>
		/// Item selection values
		/// </summary>
		public Dictionary<string, string> ItemSelectionValues
		{
			get
			{
				// The choices the wrapper offers for the ItemSelection parameter, fetched on every
				// read, for picking a value to assign to ItemSelection.
				return Wrapper.GetEnumValues("ItemSelection");
			}
		}
		/// <summary>
		/// Get the ItemSelection property, Set the ItemSelection property.
		/// <para>If nothing has been configured in the server the default value for this property is GUID.Empty.</para>
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Selection")]
		public string ItemSelection
		{
			get
			{
				return Wrapper.GetPropertyValue("ItemSelection");
			}
			set
			{
				// The selection string is stored as given; it is not checked against
				// ItemSelectionValues here.
				Wrapper.SetPropertyValue("ItemSelection", value);
				Wrapper.IsDirty = true;
			}
		}
		}
	
	/// <summary>
	/// A layout group
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class LayoutGroupFolder : IConfigurationItem
	{
		public LayoutGroupFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem layoutGroupFolder) : 
				base(serverId, layoutGroupFolder)
		{
		}

		public LayoutGroupFolder(ServerId serverId, string path) : 
				base(serverId, path)
		{
		}

		public LayoutGroupFolder(FQID fqid) : 
				base(fqid)
		{
		}
		
		/// <summary>
		/// Addresses the fixed path "/LayoutGroupFolder" on the master site, which must be
		/// available in EnvironmentManager before construction.
		/// </summary>
		public LayoutGroupFolder() : 
				base(EnvironmentManager.Instance.MasterSite.ServerId, "/LayoutGroupFolder")
		{
		}
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Group")]
		public ICollection<LayoutGroup> LayoutGroups
		{
			get
			{
                // Read afresh on each access; a new list, empty when there are no children of the
                // "LayoutGroup" type.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] childItems = Wrapper.Children();
                List<LayoutGroup> itemList = new List<LayoutGroup>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childItem in childItems)
                    { if (childItem.ItemType == "LayoutGroup") itemList.Add(new LayoutGroup(ServerId, childItem)); }
                return itemList;
			}
		}
		}
}

#pragma warning restore 1591
