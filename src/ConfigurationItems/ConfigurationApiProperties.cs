/*
 * Exposes the Properties array of one ConfigurationApiItemWrapper's ConfigurationItem through
 * key-based reads and writes, and turns a server task's children into typed configuration items.
 * Every lookup rescans the live Properties array, so it sees values set earlier through SetValue.
 * A key matches either exactly or as the middle segment of a slash-separated full key. SetValue
 * writes into the shared wrapper and marks it dirty. ValueTypeInformation copies the value-type
 * entries of one matched property. ClassCollectionServerTask builds its child list once, on first
 * read, by switching on each child's ItemType.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// This class represents the ConfigurationApiProperties tree node within a Camera/Microphone node of the Configuration.
    /// </summary>
    public class ConfigurationApiProperties
    {
        /// <summary>
        /// Shared with whoever created this object; SetValue changes it in place.
        /// </summary>
        private ConfigurationApiItemWrapper _wrapper;

        internal ConfigurationApiProperties(ConfigurationApiItemWrapper wrapper)
        {
            _wrapper = wrapper;
        }

        /// <summary>
        /// Returns collection of allowed keys for ConfigurationApiProperties
        /// </summary>
        public Collection<string> Keys
        {
            get
            {
                Collection<string> c = new Collection<string>();
                if (_wrapper.ConfigurationItem.Properties != null)
                {
                    foreach (Property p in _wrapper.ConfigurationItem.Properties)
                    {
                        // A key containing '.', ':' or '/' is treated as a full name and reduced
                        // to its second '/' segment. For example, "x/Hue/y" splits into
                        // ["x","Hue","y"] and adds "Hue".
                        if (p.Key.Contains(@".") || p.Key.Contains(@":") || p.Key.Contains(@"/"))
                        {
                            string[] s = p.Key.Split('/');
                            // Needs at least three segments. "Hue/Hue" splits into only two and
                            // "a.b" into one, so both are logged and left out of the result.
                            if (s.Length > 2)
                                c.Add(s[1]);
                            else
                                EnvironmentManager.Instance.Log(true, "ConfigurationApi.Properties", "Key contains .: but no '/'" + p.Key);
                        }
                        else
                            c.Add(p.Key);
                    }
                }
                return c;
            }
        }

        /// <summary>
        /// Same as Keys except that keys have been returned with FullName
        /// </summary>
        public Collection<string> KeysFullName
        {
            get
            {
                Collection<string> c = new Collection<string>();
                if (_wrapper.ConfigurationItem.Properties != null)
                {
                    foreach (Property p in _wrapper.ConfigurationItem.Properties)
                    {
                        // Returns every raw key in array order, including the ones Keys logs and
                        // drops.
                        c.Add(p.Key);
                    }
                }
                return c;
            }
        }
        
        /// <summary>
        /// Return value for key.
        /// Note that key can be full name, e.g. Hue/Hue
        /// </summary>
        /// <param name="keyOrKeyFullName">key or FullKey name</param>
        /// <returns>value</returns>
        public string GetValue(string keyOrKeyFullName)
        {
            if (_wrapper.ConfigurationItem.Properties != null)
            {
                foreach (Property p in _wrapper.ConfigurationItem.Properties)
                {
                    // The first property in array order wins, whether by exact equality or by
                    // containing "/key/". A short key shared by several full keys therefore reads
                    // only the earliest. Null Properties or no match returns null.
                    if (p.Key == keyOrKeyFullName || p.Key.Contains("/" + keyOrKeyFullName + "/"))
                        return p.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Set new value for key
        /// Note that key can be full name, e.g. Hue/Hue
        /// </summary>
        /// <param name="keyOrKeyFullName">key or keyFullName</param>
        /// <param name="newValue">new value</param>
        public void SetValue(string keyOrKeyFullName, string newValue)
        {
            if (_wrapper.ConfigurationItem.Properties != null)
            {
                foreach (Property p in _wrapper.ConfigurationItem.Properties)
                {
                    if (p.Key == keyOrKeyFullName || p.Key.Contains("/" + keyOrKeyFullName + "/"))
                    {
                        p.Value = newValue;
                        // The dirty flag is set only when a key matched; an unknown key changes
                        // nothing and adds no property.
                        _wrapper.IsDirty = true;
                        // Returning here means only the first matching property is updated.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Return ValueTypeInformation collection for key
        /// Note that key can be full name, e.g. Hue/Hue
        /// </summary>
        public Collection<ValueTypeInformation> GetValueTypeInfoCollection(string keyOrKeyFullName)
        {
            Collection<ValueTypeInformation> c = new Collection<ValueTypeInformation>();
            if (_wrapper.ConfigurationItem.Properties != null)
            {
                foreach (Property p in _wrapper.ConfigurationItem.Properties)
                {
                    if (p.Key == keyOrKeyFullName || p.Key.Contains("/" + keyOrKeyFullName + "/"))
                    {
                        // Only the first matching property is used. If its ValueTypeInfos is null,
                        // the result is an empty collection.
                        if (p.ValueTypeInfos == null)
                            break;
                        foreach (ValueTypeInfo info in p.ValueTypeInfos)
                            c.Add(new ValueTypeInformation(info));
                        break;
                    }
                }
            }
            return c;
        }
    }
    
    /// <summary>
    /// A snapshot of three strings from a ValueTypeInfo; setting these properties does not write
    /// back to the source.
    /// </summary>
    public class ValueTypeInformation
    {
        internal ValueTypeInformation(ValueTypeInfo valueTypeInfo)
        {
            TranslationId = valueTypeInfo.TranslationId;
            Name = valueTypeInfo.Name;
            Value = valueTypeInfo.Value;
        }

        /// <summary>
        /// Translation id
        /// </summary>
        public string TranslationId { get; set; }
        /// <summary>
        /// Key for Value
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Value for Key
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Server task whose children are returned as configuration items.
    /// </summary>
    public class ClassCollectionServerTask : ServerTask
    {
        /// <summary>
        /// Null until the first read of ClassCollection, then cached for the object's lifetime.
        /// Children added on the server later are not picked up.
        /// </summary>
        private Collection<IConfigurationItem> _classes;

        internal ClassCollectionServerTask(ConfigurationApiItemWrapper wrapper) : base(wrapper)
        {
        }

        /// <summary>
        /// Returns the children of the task as configuration items
        /// </summary>
        public Collection<IConfigurationItem> ClassCollection
        {
            get
            {
                if (_classes == null)
                {
                    _classes = new Collection<IConfigurationItem>();
                    foreach (ConfigurationItem c in Wrapper.Children())
                    {
                        // Each listed ItemType is wrapped and 'continue' moves to the next child
                        // before the log line. Any other type falls through, is logged and is left
                        // out.
                        switch (c.ItemType)
                        {
                            case "Camera":
                                _classes.Add(new Camera(Wrapper.ServerId, c));                              
                                continue;
                            case "Metadata":
                                _classes.Add(new Metadata(Wrapper.ServerId, c));
                                continue;
                            case "Microphone":
                                _classes.Add(new Microphone(Wrapper.ServerId, c));
                                continue;
                            case "Speaker":
                                _classes.Add(new Speaker(Wrapper.ServerId, c));
                                continue;
                            case "Storage":
                                _classes.Add(new Storage(Wrapper.ServerId, c));
                                continue;
                            case "Task":
                                _classes.Add(new TaskDetail(Wrapper.ServerId, c));
                                continue;
                        }
                        EnvironmentManager.Instance.Log(true, "ServerTask","Missing handling of child with ItemType=" + c.ItemType);
                    }
                }
                // The same cached instance is returned on every read, so changes a caller makes to
                // it persist.
                return _classes;
            }
        }
    }
}
