#define CODE_ANALYSIS
using System;
using System.Diagnostics.CodeAnalysis;

using VideoOS.Platform;

using VideoOS.Platform.Util;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Microphone
    /// </summary>
	
    [ExcludeFromCodeCoverage]
    public class Microphone : IConfigurationItem
    {
        /// <param name="serverId">the server id of the Management Server (EnvironmentManager.Instance.MasterSite.ServerId)</param>
        public Microphone(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem microphone) : base(serverId, microphone)
        {
        }

        /// <param name="serverId">the server id of the Management Server (EnvironmentManager.Instance.MasterSite.ServerId)</param>
        public Microphone(ServerId serverId, string path) : base(serverId, path)
        {
        }

        public Microphone(FQID fqid) : base(fqid)
        {
        }

        #region Property Accessors
        /// <summary>
        /// Gets the configuration item under this configuration item associated with the given item category 'ClientSettingsFolder' and item type 'ClientSettingsFolder'.
        /// </summary>
        public ClientSettingsFolder ClientSettingsFolder
        {
            get
            {
                // Children are fetched again on every read. The first child of the matching type
                // is returned, or null if there is none, so callers must null-check.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] itemArr = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in itemArr)
                {
                    if (item.ItemType == "ClientSettingsFolder")
                        return new ClientSettingsFolder(ServerId, item);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the configuration item under this configuration item associated with the given item category 'CustomPropertiesFolder' and item type 'CustomPropertiesFolder'.
        /// </summary>
        public CustomPropertiesFolder CustomPropertiesFolder
        {
            get
            {
                // Same lookup as ClientSettingsFolder: re-queried on each read, first match wins,
                // null when absent.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] itemArr = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in itemArr)
                {
                    if (item.ItemType == "CustomPropertiesFolder")
                        return new CustomPropertiesFolder(ServerId, item);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the configuration item under this configuration item associated with the given item category 'DeviceDriverSettingsFolder' and item type 'DeviceDriverSettingsFolder'.
        /// </summary>
        public DeviceDriverSettingsFolder DeviceDriverSettingsFolder
        {
            get
            {
                // Same lookup as the other child folders: first match wins, null when absent.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] itemArr = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in itemArr)
                {
                    if (item.ItemType == "DeviceDriverSettingsFolder")
                        return new DeviceDriverSettingsFolder(ServerId, item);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the enabled state of the configuration item.<br/>
        /// Configuration items are by default enabled. In some cases selected set of configuration items are disabled.
        /// </summary>
        public bool Enabled
        {
			// Enabled is held on the item's EnableProperty rather than among the named property
			// values. It is therefore not read or written through GetPropertyValue or
			// SetPropertyValue.
			get { return Wrapper.ConfigurationItem.EnableProperty.Enabled; }
			set
            {
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
				// Every setter in this class sets IsDirty after writing its value. Keep that
				// pairing when adding or changing setters.
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets the value of the Id property. This is a read only property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // Returned as the raw server string and not parsed into any other type here.
            get { return Wrapper.GetPropertyValue("Id"); }
        }

        /// <summary>
        /// Gets the value of the Channel property. This is a read only property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Channel
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("Channel");
                int value = 0;
                // int.TryParse here uses the current culture. A missing or unparseable value gives
                // 0, which cannot be told apart from a real channel 0.
                if (int.TryParse(propertyValue, out value))
                    return value;
                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the CreatedDate property. This is a read only property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("CreatedDate");
                DateTime value;
                // DateTime.TryParse uses the current culture. A missing or unparseable value gives
                // DateTime.MinValue, which callers should treat as "no date".
                if (DateTime.TryParse(propertyValue, out value))
                    return value;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets the value of the LastModified property. This is a read only property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("LastModified");
                DateTime value;
                // Same fallback as CreatedDate: DateTime.MinValue when the value is missing or
                // unparseable.
                if (DateTime.TryParse(propertyValue, out value))
                    return value;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets or sets the value of the GisPoint property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string GisPoint
        {
            // Stored and returned as an opaque string. No format is checked here.
            get { return Wrapper.GetPropertyValue("GisPoint"); }
            set
            {
                Wrapper.SetPropertyValue("GisPoint", value);
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the ShortName property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ShortName
        {
            get { return Wrapper.GetPropertyValue("ShortName"); }
            set
            {
                Wrapper.SetPropertyValue("ShortName", value);
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the Icon property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Icon
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("Icon");
                int value = 0;
                // A missing or unparseable value reads as 0.
                if (int.TryParse(propertyValue, out value))
                    return value;
                return 0;
            }
            set
            {
                // Written with the invariant culture, so the digits carry no culture-specific
                // formatting.
                Wrapper.SetPropertyValue("Icon", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the CoverageDirection property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageDirection
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("CoverageDirection");
                double value = 0.0;
                // Parsed with NumberStyles.Any and the invariant culture, which matches the
                // setter. "12.5" reads as 12.5 and "1,200.5" as 1200.5, whatever the thread
                // culture is. A missing or unparseable value reads as 0.0, the same as a stored
                // zero.
                if (double.TryParse(propertyValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value))
                    return value;
                return 0.0;
            }
            set
            {
                // Written with the invariant culture so the getter can read it back. For example,
                // 45.5 is stored as "45.5" even where the UI culture uses a decimal comma.
                Wrapper.SetPropertyValue("CoverageDirection", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the CoverageDepth property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageDepth
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("CoverageDepth");
                double value = 0.0;
                // Same invariant-culture parsing and 0.0 fallback as CoverageDirection.
                if (double.TryParse(propertyValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value))
                    return value;
                return 0.0;
            }
            set
            {
                // Written with the invariant culture, as for CoverageDirection, so it round-trips
                // through the getter.
                Wrapper.SetPropertyValue("CoverageDepth", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the CoverageFieldOfView property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageFieldOfView
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("CoverageFieldOfView");
                double value = 0.0;
                // Same invariant-culture parsing and 0.0 fallback as CoverageDirection.
                if (double.TryParse(propertyValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value))
                    return value;
                return 0.0;
            }
            set
            {
                Wrapper.SetPropertyValue("CoverageFieldOfView", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the RecordingEnabled property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool RecordingEnabled
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("RecordingEnabled");
                bool value = false;
                // bool.TryParse accepts "True" or "false" in any letter case. Anything else,
                // including a missing value, reads as false, so false cannot tell "disabled" from
                // "unknown".
                if (bool.TryParse(propertyValue, out value))
                    return value;
                return false;
            }
            set
            {
                // bool.ToString writes "True" or "False", which the getter parses back.
                Wrapper.SetPropertyValue("RecordingEnabled", value.ToString());
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the PrebufferEnabled property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool PrebufferEnabled
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("PrebufferEnabled");
                bool value = false;
                // Same parsing as RecordingEnabled, so a missing value reads as prebuffering off.
                if (bool.TryParse(propertyValue, out value))
                    return value;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("PrebufferEnabled", value.ToString());
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the PrebufferInMemory property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool PrebufferInMemory
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("PrebufferInMemory");
                bool value = false;
                // A missing or unparseable value reads as false, the same as an explicit "False".
                if (bool.TryParse(propertyValue, out value))
                    return value;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("PrebufferInMemory", value.ToString());
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the PrebufferSeconds property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int PrebufferSeconds
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("PrebufferSeconds");
                int value = 0;
                // A missing or unparseable value reads as 0 seconds.
                if (int.TryParse(propertyValue, out value))
                    return value;
                return 0;
            }
            set
            {
                // Written with the invariant culture; for example, 30 is stored as "30".
                Wrapper.SetPropertyValue("PrebufferSeconds", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the EdgeStorageEnabled property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool EdgeStorageEnabled
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("EdgeStorageEnabled");
                bool value = false;
                if (bool.TryParse(propertyValue, out value))
                    return value;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("EdgeStorageEnabled", value.ToString());
				Wrapper.IsDirty = true;
			}
        }

        ///<summary>
        ///Edge Storage Playback Enabled
        ///</summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool EdgeStoragePlaybackEnabled
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("EdgeStoragePlaybackEnabled");
                bool value = false;
                // A missing or unparseable value reads as false, the same as playback disabled.
                if (bool.TryParse(propertyValue, out value))
                    return value;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("EdgeStoragePlaybackEnabled", value.ToString());
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the ManualRecordingTimeoutEnabled property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool ManualRecordingTimeoutEnabled
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("ManualRecordingTimeoutEnabled");
                bool value = false;
                if (bool.TryParse(propertyValue, out value))
                    return value;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("ManualRecordingTimeoutEnabled", value.ToString());
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets or sets the value of the ManualRecordingTimeoutMinutes property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int ManualRecordingTimeoutMinutes
        {
            get
            {
                String propertyValue = Wrapper.GetPropertyValue("ManualRecordingTimeoutMinutes");
                int value = 0;
                // A missing or unparseable value reads as 0 minutes, whatever
                // ManualRecordingTimeoutEnabled holds.
                if (int.TryParse(propertyValue, out value))
                    return value;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("ManualRecordingTimeoutMinutes", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				Wrapper.IsDirty = true;
			}
        }

        /// <summary>
        /// Gets the value of the RecordingStorage property. This is a read only property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string RecordingStorage
        {
            // There is no setter. The value is the raw string as stored on the server.
            get { return Wrapper.GetPropertyValue("RecordingStorage"); }
        }

        #endregion PropertyAccessors

        #region Method Accessors

        /// <summary>
        /// Invokes the GetOtherRecordingServersWithMedia method.
        /// </summary>
        /// <returns>A ServerTask object that can be used to track the progress of the method.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask GetOtherRecordingServersWithMedia()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("GetOtherRecordingServersWithMedia");

				// This method takes no parameters, so the prepared call is executed straight away.
				// The variable is reused to hold the running call.
				methodCall = methodCall.ExecuteMethod("GetOtherRecordingServersWithMedia");
				return new ServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                // Only ArgumentException is caught. It is logged and null is returned, so callers
                // must null-check every task these methods return. Other exceptions propagate to
                // the caller.
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'GetOtherRecordingServersWithMedia':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Invokes the GetOtherRecordingStoragesWithMedia method.
        /// </summary>
        /// <returns>A ClassCollectionServerTask object that can be used to track the progress of the method.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ClassCollectionServerTask GetOtherRecordingStoragesWithMedia()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("GetOtherRecordingStoragesWithMedia");

				methodCall = methodCall.ExecuteMethod("GetOtherRecordingStoragesWithMedia");
				// The executed call is wrapped in a ClassCollectionServerTask rather than a plain
				// ServerTask.
				return new ClassCollectionServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'GetOtherRecordingStoragesWithMedia':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Invokes the RetrieveEdgeStorage method.
        /// </summary>
        /// <returns>A ServerTask object that can be used to track the progress of the method.</returns>
        /// <param name="startTime">Parameter for the RetrieveEdgeStorage method.</param>
        /// <param name="endTime">Parameter for the RetrieveEdgeStorage method.</param>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RetrieveEdgeStorage(DateTime startTime, DateTime endTime)
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("RetrieveEdgeStorage");

                // Both bounds are sent as strings produced by Util.TimeConvert.ToGmtString, not as
                // DateTime values. Both must be set before the call runs.
                methodCall.SetProperty("startTime", Util.TimeConvert.ToGmtString(startTime));
                methodCall.SetProperty("endTime", Util.TimeConvert.ToGmtString(endTime));

                // The second ExecuteMethod with the same name runs the prepared call, so every
                // SetProperty must come before it.
                return new ServerTask(methodCall.ExecuteMethod("RetrieveEdgeStorage"));
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'RetrieveEdgeStorage':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates the RetrieveEdgeStorage method call.
        /// </summary>
        /// <returns>An RetrieveEdgeStorageServerTask object that can be used to configure and invoke the method.</returns>        
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RetrieveEdgeStorageServerTask RetrieveEdgeStorage()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("RetrieveEdgeStorage");

                // Returned without being executed. The caller sets the parameters and runs the
                // call through the returned task.
                return new RetrieveEdgeStorageServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'RetrieveEdgeStorage':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Invokes the TruncateStorage method.
        /// </summary>
        /// <returns>A ServerTask object that can be used to track the progress of the method.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask TruncateStorage()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("TruncateStorage");

				// Runs immediately with no parameters, and this wrapper has no separate
				// confirmation step.
				methodCall = methodCall.ExecuteMethod("TruncateStorage");
				return new ServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'TruncateStorage':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Invokes the TruncateStorageOnOtherRecordingServer method.
        /// </summary>
        /// <returns>A ServerTask object that can be used to track the progress of the method.</returns>
        /// <param name="itemSelection">Parameter for the TruncateStorageOnOtherRecordingServer method.</param>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask TruncateStorageOnOtherRecordingServer(String itemSelection)
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer");

                // The selection string is passed as given, with no check here on what it refers
                // to.
                methodCall.SetProperty("ItemSelection", itemSelection);

                return new ServerTask(methodCall.ExecuteMethod("TruncateStorageOnOtherRecordingServer"));
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'TruncateStorageOnOtherRecordingServer':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates the TruncateStorageOnOtherRecordingServer method call.
        /// </summary>
        /// <returns>An TruncateStorageOnOtherRecordingServerServerTask object that can be used to configure and invoke the method.</returns>        
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public TruncateStorageOnOtherRecordingServerServerTask TruncateStorageOnOtherRecordingServer()
        {
            try
            {
                // Not executed here, like the other overloads that take no arguments.
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer");

                return new TruncateStorageOnOtherRecordingServerServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'TruncateStorageOnOtherRecordingServer':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Invokes the ChangeDeviceRecordingStorage method.
        /// </summary>
        /// <returns>A ServerTask object that can be used to track the progress of the method.</returns>
        /// <param name="itemSelection">Parameter for the ChangeDeviceRecordingStorage method.</param>
        /// <param name="moveData">Parameter for the ChangeDeviceRecordingStorage method.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ChangeDeviceRecordingStorage(String itemSelection, Boolean moveData)
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage");

                methodCall.SetProperty("ItemSelection", itemSelection);
                // moveData is sent as "True" or "False", taken from bool.ToString.
                methodCall.SetProperty("moveData", moveData.ToString());

                return new ServerTask(methodCall.ExecuteMethod("ChangeDeviceRecordingStorage"));
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'ChangeDeviceRecordingStorage':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates the ChangeDeviceRecordingStorage method call.
        /// </summary>
        /// <returns>An ChangeDeviceRecordingStorageServerTask object that can be used to configure and invoke the method.</returns>        
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ChangeDeviceRecordingStorageServerTask ChangeDeviceRecordingStorage()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage");

                // Returned without being executed, so the caller can configure the call and run
                // it.
                return new ChangeDeviceRecordingStorageServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'ChangeDeviceRecordingStorage':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Invokes the ChangeSecurityPermissions method.
        /// </summary>
        /// <returns>A ServerTask object that can be used to track the progress of the method.</returns>
        /// <param name="userPath">Parameter for the ChangeSecurityPermissions method.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ChangeSecurityPermissions(String userPath)
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("ChangeSecurityPermissions");

                // The user path is passed through without being checked.
                methodCall.SetProperty("UserPath", userPath);

                return new ServerTask(methodCall.ExecuteMethod("ChangeSecurityPermissions"));
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'ChangeSecurityPermissions':" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates the ChangeSecurityPermissions method call.
        /// </summary>
        /// <returns>An ChangeSecurityPermissionsServerTask object that can be used to configure and invoke the method.</returns>        
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ChangeSecurityPermissionsServerTask ChangeSecurityPermissions()
        {
            try
            {
                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper methodCall = Wrapper.ExecuteMethod("ChangeSecurityPermissions");

                // Returned without being executed, so the caller can configure the call and run
                // it.
                return new ChangeSecurityPermissionsServerTask(methodCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, nameof(Microphone), "Unable to call method 'ChangeSecurityPermissions':" + e.Message);
                return null;
            }
        }
        #endregion MethodAccessors
    }
}
