using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.Proxy.ConfigApi
{
	/// <summary>
	/// Class wrapping ConfigurationItem, used in ConfigurationAPI 
	/// </summary>
	internal class ConfigurationApiItemWrapper
	{
		/// <summary>
		/// Null when the service returned no item; every public member checks IsValid before
		/// touching it, but the internal property helpers do not.
		/// </summary>
		private ConfigurationItem _configItem;

		private readonly ServerId _serverId;
		private ConfigurationApiItemWrapper _parentWrapper;
		/// <summary>
		/// Set by every edit and cleared only after a successful validate or save; Save does
		/// nothing while it is false.
		/// </summary>
		private bool _isDirty;

		#region public properties

		/// <summary>
		/// The wrapped <see cref="ConfigurationItem"/>.
		/// </summary>
		public ConfigurationItem ConfigurationItem
		{
			get { return _configItem; }
			set { _configItem = value; }
		}

		/// <summary>
		/// if True, then the <see cref="ConfigurationItem"/> is valid (when opened by the Configuration API and returned data is not null it is valid)
		/// </summary>
		public bool IsValid => !(_configItem == null);

		/// <summary>
		/// A collection of methods supported by the associated <see cref="ConfigurationItem"/>.
		/// </summary>
		public string[] MethodIds
		{
			get
			{
				return _configItem == null ? null : _configItem.MethodIds;
			}
		}

		/// <summary>
		/// Is true if anything on the ConfigurationItem is changed
		/// </summary>
		public bool IsDirty
		{
			get
			{
				return _isDirty;
			}
			set
			{
				_isDirty = value;
				// Dirtiness only spreads upward and never clears a parent: a clean child leaves a
				// dirty parent dirty.
				if (_parentWrapper != null)
					_parentWrapper.IsDirty = _parentWrapper.IsDirty || value;
			}
		}

		#endregion

		#region private properties

		internal ServerId ServerId => _serverId;

		/// <summary>
		/// The properties of the <see cref="ConfigurationItem"/>, or an empty array if there are none.
		/// </summary>
		internal Property[] PropertyArray
		{
			get
			{
				// Returns a fresh empty array so callers can iterate without a null check.
				if (!IsValid || _configItem.Properties == null)
					return new Property[] { };
				return _configItem.Properties;
			}
		}

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ConfigurationApiItemWrapper"/> class.
		/// </summary>
		/// <param name="serverId">The <see cref="ServerId"/> for where the ConfigurationItem is located.</param>
		/// <param name="configItem">The <see cref="ConfigurationItem"/> that has been created</param>
		/// <param name="parentWrapper">The parent <see cref="ConfigurationApiItemWrapper"/>.</param>
		internal ConfigurationApiItemWrapper(ServerId serverId, ConfigurationItem configItem, ConfigurationApiItemWrapper parentWrapper)
		{
			// The constructors reject a null server id, so ServerId is never null on a built
			// wrapper.
			if (serverId == null) throw new ArgumentException("serverId is null, cannot create ConfigurationApiItemWrapper");
			_serverId = serverId;
			_configItem = configItem;
			_parentWrapper = parentWrapper;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConfigurationApiItemWrapper"/> class.
		/// </summary>
		/// <param name="serverId">The <see cref="ServerId"/> for where the ConfigurationItem is located.</param>
		/// <param name="configItem">The <see cref="ConfigurationItem"/> that has been created</param>
		internal ConfigurationApiItemWrapper(ServerId serverId, ConfigurationItem configItem)
		{
			if (serverId == null) throw new ArgumentException("serverId is null, cannot create ConfigurationApiItemWrapper");
            _serverId = serverId;
			_configItem = configItem;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConfigurationApiItemWrapper"/> class.
		/// </summary>
		/// <param name="serverId">The <see cref="ServerId"/> for where the ConfigurationItem is located.</param>
		/// <param name="path">The path for the ConfigurationItem</param>
		/// <exception cref="T:System.ServiceModel.FaultException`1">If the item could not be created the method will throw an exception</exception>
		internal ConfigurationApiItemWrapper(ServerId serverId, string path)
		{
			if (serverId == null) throw new ArgumentException("serverId is null, cannot create ConfigurationApiItemWrapper");
			if (string.IsNullOrEmpty(path))
				throw new ArgumentNullException(nameof(path));

			_serverId = serverId;

			// Only the management server type can serve configuration items; any other type fails
			// before a connection is made.
			if (_serverId.ServerType != "XPCO")
			{
				_configItem = null;
				throw new ArgumentException(string.Format("Server type:{0} does not support ConfigurationAPI", _serverId.ServerType));
			}

			ConfigurationServiceClientDecorator con = ConfigurationApiUtil.GetConfiguration(_serverId).ConfigurationApiManager.GetConfigurationService(serverId);

			try
			{
				_configItem = con.GetItem(path);
			}
			catch (Exception ex)
			{
				// The raw exception is logged and rethrown unconverted, unlike the other calls,
				// which go through ExceptionHandler.
				EnvironmentManager.Instance.Log(true, "ConfigurationApiItemWrapper", "ConfigAPI GetItem(): " + ex.Message);
				_configItem = null;
				throw;
			}
		}
		#endregion

		#region public method

		/// <summary>
		/// Get the id property of <see cref="ConfigurationItem"/> 
		/// </summary>
		public Guid Id
		{
			get
			{
				if (!IsValid)
					return Guid.Empty;
				else
				{
					string id = GetPropertyValue("Id");

					// With no "Id" property the id comes from the first bracketed part of the
					// path, e.g. "Camera[1234...]" gives the text between '[' and ']'.
					if (string.IsNullOrEmpty(id))
					{
						int start = _configItem.Path.IndexOf('[');
						int end = start < 0 ? -1 : _configItem.Path.IndexOf(']', start);
						// Also covers "[]" where start + 1 equals end, so an empty id string never
						// reaches the Guid constructor.
						if (start < 0 || start >= end)
							return Guid.Empty;
						if (end > start)
							id = _configItem.Path.Substring(start + 1, end - start - 1);
					}

					// Throws FormatException when the property or bracketed text is not a valid
					// Guid.
					return new Guid(id);
				}
			}
		}

		/// <summary>
		/// Get the display name of the <see cref="ConfigurationItem"/> 
		/// </summary>
		public string DisplayName
		{
			get
			{
				return !IsValid ? "" : _configItem.DisplayName;
			}

			set
			{
				if (IsValid)
				{
					_configItem.DisplayName = value;
					IsDirty = true;
					// Setting the name on an invalid wrapper is silently ignored.
					return;
				}

				return;
			}
		}

		/// <summary>
		/// Get the path of the <see cref="ConfigurationItem"/> from the root of configuration of the server
		/// </summary>
		public string Path
		{
			get
			{
				return !IsValid ? "" : _configItem.Path;
			}
		}

		/// <summary>
		/// Get a value for <see cref="ConfigurationItem"/> identified by the key.
		/// </summary>
		/// <param name="key">the key of the item to be fetched</param>
		public string GetPropertyValue(string key)
		{
			if (!IsValid)
				return null;

			if (key == null)
				throw new ArgumentException("You must provide a valid key", nameof(key));

			if (_configItem.Properties != null)
			{
				foreach (Property prop in _configItem.Properties)
				{
					// Only an exact key match counts here; GetProperty also accepts a key embedded
					// as "/key/".
					if (prop.Key == key)
						return prop.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Get a bool value for <see cref="ConfigurationItem"/> identified by the key.
		/// </summary>
		/// <param name="key">the key of the item to be fetched</param>
		public bool GetPropertyValueBool(string key)
		{
			if (!IsValid)
				return false;

			string value = GetPropertyValue(key);
			bool boolValue;
			// Anything other than "true" or "false", ignoring case, including a missing property,
			// reads as false.
			if (bool.TryParse(value, out boolValue))
				return boolValue;

			return false;
		}
		#endregion

		#region internal methods
		/// <summary>
		/// Get all the children underneath the current <see cref="ConfigurationItem"/> (the children of the current item)
		/// </summary>
		/// <returns>A list of <see cref="ConfigurationItem"/> or an empty list is there are no children</returns>
		/// <exception cref="T:System.ServiceModel.FaultException`1">\
		/// <exception cref="Exception">The method will also throw any <see cref="Exception"/>thrown by the server (as exception type <see cref="Exception"/> from the .Net framework</exception>
		public ConfigurationItem[] Children()
		{
			if (!IsValid)
				return new ConfigurationItem[] { };

			// Children are fetched once and cached on the item until ClearChildrenCache resets the
			// flag.
			if (!_configItem.ChildrenFilled)
			{
				try
				{
					ConfigurationServiceClientDecorator con = ConfigurationApiUtil.GetConfiguration(_serverId).ConfigurationApiManager.GetConfigurationService(_serverId);
					_configItem.Children = con.GetChildItems(_configItem.Path);
					// The flag is set only after the fetch succeeds, so a failed call is retried
					// next time.
					_configItem.ChildrenFilled = true;
				}
				catch (Exception ex)
				{
					throw ConfigurationApiUtil.ExceptionHandler(ex);
				}
			}
			return _configItem.Children;
		}

		/// <summary>
		/// Clears the cache. After this call the configuration will be asked again from the server.
		/// </summary>
		public void ClearChildrenCache()
		{
			if (IsValid)
			{
				_configItem.Children = new ConfigurationItem[] { };
				_configItem.ChildrenFilled = false;
			}
		}

		/// <summary>
		/// Execute the method identified by methodId, return also a <see cref="ConfigurationApiItemWrapper"/> 
		/// containing the new item created by this method (can be an empty Item). The methodId can be one of those 
		/// provided by the value in MethodIds, for this <see cref="ConfigurationApiItemWrapper"/>.
		/// </summary>
		/// <param name="methodId"></param>
		/// <returns>A <see cref="ConfigurationApiItemWrapper"/></returns>
		public ConfigurationApiItemWrapper ExecuteMethod(string methodId)
		{
			if (!IsValid)
				return null;

			// Throws NullReferenceException if the item carries no method list.
			if (_configItem.MethodIds.Contains(methodId))
			{
				try
				{
					ConfigurationServiceClientDecorator con = ConfigurationApiUtil.GetConfiguration(_serverId).ConfigurationApiManager.GetConfigurationService(_serverId);
					// The result wrapper has no parent, so its edits do not mark this wrapper
					// dirty.
					var wrapper = new ConfigurationApiItemWrapper(_serverId, con.InvokeMethod(_configItem, methodId));
					return wrapper;
				}
				catch (Exception ex)
				{
					throw ConfigurationApiUtil.ExceptionHandler(ex);
				}
			}

			throw new ArgumentException("Unknown Method", nameof(methodId));
		}


		/// <summary>
		/// Get a Item from the ServerApi
		/// </summary>
		/// <param name="path">A path to the item that shall be fetched</param>
		/// <returns> The fetched item</returns>
		/// <exception cref="T:System.ServiceModel.FaultException`1">If the item could not be fetched the method will throw an exception</exception>
		internal ConfigurationItem GetItem(string path)
		{
			try
			{
				ConfigurationServiceClientDecorator con = ConfigurationApiUtil.GetConfiguration(_serverId).ConfigurationApiManager.GetConfigurationService(_serverId);
				ConfigurationItem configurationItem = con.GetItem(path);
				return configurationItem;
			}
			catch (Exception ex)
			{
				throw ConfigurationApiUtil.ExceptionHandler(ex);
			}
		}

		/// <summary>
		/// Validate the item against the API. After this call the "Message" and MessageId are potentially changed in the <see cref="ConfigurationItem"/>. 
		/// As well as the ValidatedOk property is set.
		/// </summary>
		/// <returns><see cref="ValidateResult"/> The result of the validation</returns>
		/// <exception cref="T:System.ServiceModel.FaultException`1">An exception is thrown on server error</exception>
		/// <exception cref="Exception">An exception are thrown if the server does not support the call.</exception>
		internal ValidateResult ValidateItem()
		{
			try
			{
				ConfigurationServiceClientDecorator con = ConfigurationApiUtil.GetConfiguration(_serverId).ConfigurationApiManager.GetConfigurationService(_serverId);
				ValidateResult validateResult = con.ValidateItem(_configItem);
				// The server's copy replaces the local one only when it is the same item type,
				// keeping this wrapper bound to the same kind of item.
				if (validateResult.ResultItem != null && validateResult.ResultItem.ItemType == _configItem.ItemType)
					_configItem = validateResult.ResultItem;
				// Validation clears the dirty flag even when ValidatedOk is false.
				IsDirty = false;

				return validateResult;
			}
			catch (Exception ex)
			{
				throw ConfigurationApiUtil.ExceptionHandler(ex);
			}
		}

		/// <summary>
		/// Get a value for <see cref="ConfigurationItem"/> identified by the key.
		/// </summary>
		/// <param name="key">the key of the item to be fetched</param>
		internal string GetProperty(string key)
		{
			if (_configItem.Properties != null)
			{
				foreach (Property property in _configItem.Properties)
				{
					if (property.Key == key)
						return property.Value;
					// Matches full key names such as "prefix/key/suffix"; the first property
					// matching either way wins.
					if (property.Key.Contains("/" + key + "/"))
						return property.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Get all property keys
		/// </summary>
		internal List<string> GetPropertyKeys()
		{
			List<string> keys = new List<string>();

			if (_configItem.Properties != null)
			{
				foreach (Property property in _configItem.Properties)
				{
					keys.Add(property.Key);
				}
			}
			return keys;
		}

		/// <summary>
		/// Set a new value for an existing <see cref="ConfigurationItem"/>'s property identified by the key (old value will be overwritten), or value will be added as new property
		/// </summary>
		/// <param name="keyOrKeyFullName">the key or fullkeyname of the property to be set. If it is the fullkeyname, it can contain / in front and at the end of the keyname</param>
		/// <param name="newValue">the new value of the property, if null, the property will be removed</param>
		internal void SetPropertyValue(string keyOrKeyFullName, string newValue)
		{
			SetProperty(keyOrKeyFullName, newValue);
		}

		/// <summary>
		/// Set a new value for an existing <see cref="ConfigurationItem"/>'s property identified by the key (old value will be overwritten), or value will be added as new property
		/// </summary>
		/// <param name="keyOrKeyFullName">the key or fullkeyname of the property to be set. If it is the fullkeyname, it can contain / in front and at the end of the keyname</param>
		/// <param name="newValue">the new value of the property, if null, the property will be removed</param>
		internal void SetProperty(string keyOrKeyFullName, string newValue)
		{
			if (_configItem.Properties != null)
			{
				bool done = false;
				foreach (Property property in _configItem.Properties)
				{
					// Removal with a null value drops every property matching the key, not only
					// the first.
					if (property.Key == keyOrKeyFullName || property.Key.Contains("/" + keyOrKeyFullName + "/"))
					{
						done = true;
						if (newValue != null)
						{
							property.Value = newValue;
							IsDirty = true;
							break;
						}
						var newList = new List<Property>();
						foreach (Property p in _configItem.Properties)
						{
							if (p.Key != keyOrKeyFullName && !p.Key.Contains("/" + keyOrKeyFullName + "/"))
								newList.Add(p);
						}
						_configItem.Properties = newList.ToArray();
						IsDirty = true;
						break;
					}
				}

				// A null value for a missing key changes nothing; when Properties is null nothing
				// is added either.
				if (!done && newValue != null)
				{
					var newList = new List<Property>(_configItem.Properties);
					newList.Add(new Property { Key = keyOrKeyFullName, Value = newValue });
					_configItem.Properties = newList.ToArray();
					IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets a copy of list of ValueTypeInfos for a propertyKey.
		/// </summary>
		/// <param name="propertyKey">The property key.</param>
		internal List<ValueTypeInfo> GetValueTypeInfoList(string propertyKey)
		{
			if (_configItem.Properties == null)
				return new List<ValueTypeInfo>();
			var find = _configItem.Properties.FirstOrDefault(p => p.Key == propertyKey);
			if (find == null)
				return new List<ValueTypeInfo>();
			if (find.ValueTypeInfos == null)
				return new List<ValueTypeInfo>();
			// Returns a new list so callers can change it without touching the item's own
			// ValueTypeInfos.
			return new List<ValueTypeInfo>(find.ValueTypeInfos);
		}

		/// <summary>
		/// Save the <see cref="ConfigurationItem"/> in current connection. 
		/// If <see cref="IsDirty"/> is True, set the property values without calling Validate.
		/// </summary>
		/// <exception cref="T:System.ServiceModel.FaultException`1">\
		/// <exception cref="Exception">The method will also throw any <see cref="Exception"/>thrown by the server</exception>
		internal void Save()
		{
			if (IsDirty)
			{
				try
				{
					ConfigurationServiceClientDecorator con = ConfigurationApiUtil.GetConfiguration(_serverId).ConfigurationApiManager.GetConfigurationService(_serverId);
					var item = con.SetItem(_configItem);
					// A rejected save throws with the server's result and leaves IsDirty true so
					// the edit can be saved again.
					if (!item.ValidatedOk)
						throw new ValidateResultException(item);
					if (item.ResultItem != null && item.ResultItem.ItemType == _configItem.ItemType)
						_configItem = item.ResultItem;
					IsDirty = false;
				}
				catch (Exception ex)
				{
					throw ConfigurationApiUtil.ExceptionHandler(ex);
				}
			}
		}

		/// <summary>
		/// key=name, value=enum value
		/// </summary>
		internal Dictionary<string, string> GetEnumValues(string key)
		{
			Dictionary<string, string> ret = new Dictionary<string, string>();
			if (_configItem.Properties != null)
			{
				foreach (Property prop in _configItem.Properties)
				{
					if (prop.Key == key)
					{
						if (prop.ValueTypeInfos == null)
							break;

						foreach (ValueTypeInfo valueTypeInfo in prop.ValueTypeInfos)
						{
							// Duplicate names keep the first value seen; the Dictionary would
							// otherwise throw on Add.
							if (!ret.ContainsKey(valueTypeInfo.Name))
								ret.Add(valueTypeInfo.Name, valueTypeInfo.Value);
						}
						break;
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// key=enum value, value=name
		/// </summary>
		internal Dictionary<string, string> GetEnumKeys(string key)
		{
			Dictionary<string, string> ret = new Dictionary<string, string>();
			if (_configItem.Properties != null)
			{
				foreach (Property prop in _configItem.Properties)
				{
					if (prop.Key == key)
					{
						if (prop.ValueTypeInfos == null)
							break;

						foreach (ValueTypeInfo valueTypeInfo in prop.ValueTypeInfos)
						{
							// Duplicate values keep the first name seen.
							if (!ret.ContainsKey(valueTypeInfo.Value))
								ret.Add(valueTypeInfo.Value, valueTypeInfo.Name);
						}
						break;
					}
				}
			}

			return ret;
		}
		#endregion
	}
}
