using System;
using System.Collections.Generic;
using VideoOS.Platform;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.ConfigurationApi.ClientService;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Alarm definitions contains alarm rule information.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AlarmDefinition : IConfigurationItem
    {
        /// <summary>
        /// Creates the live configration item AlarmDefinition
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="alarmDefinition"></param>
        public AlarmDefinition(ServerId serverId, ConfigurationItem alarmDefinition)
            : base(serverId, alarmDefinition)
        {
        }

        /// <summary>
        /// Get the configuration item via the server
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="path"></param>
        public AlarmDefinition(ServerId serverId, string path) : base (serverId, path)
        {
        }

        /// <summary>
        /// Get the configuration item by its FQID
        /// </summary>
        /// <param name="fqid"></param>
        public AlarmDefinition(FQID fqid) : base (fqid)
        {
        }

        /// <summary>Gets or sets whether the item is enabled.</summary>
        /// <value>The enabled state.</value>
        public bool Enabled
        {
            // Enabled is held in EnableProperty rather than the property list, so it is read and
            // written through the configuration item directly.
            get { return this.Wrapper.ConfigurationItem.EnableProperty.Enabled; }
            set
            {
                this.Wrapper.ConfigurationItem.EnableProperty.Enabled = value; 
                // Every setter in this class marks the wrapper dirty after writing, so Save knows
                // there are changes; a new setter must do the same.
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Identification of the alarm definition.</summary>
        /// <value>The id.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // Read only: there is no setter, so the id cannot be changed through this class.
            get { return this.Wrapper.GetPropertyValue("Id"); }
        }

        /// <summary>Available event type group values.</summary>
        /// <value>A dictionary of the property key and value.</value>
        public Dictionary<string, string> EventTypeGroupValues
        {
            // Gives the allowed choices for EventTypeGroup; the setter expects one of these keys,
            // not the display value.
            get { return this.Wrapper.GetEnumValues("EventTypeGroup"); }
        }


        /// <summary>event type group value.</summary>
        /// <value>The Key given to the value that should be set to.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EventTypeGroup
        {
            get { return this.Wrapper.GetPropertyValue("EventTypeGroup"); }
            set
            {
                this.Wrapper.SetPropertyValue("EventTypeGroup", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Available event type values.</summary>
        /// <value>A dictionary of the property key and value.</value>
        public Dictionary<string, string> EventTypeValues
        {
            // Gives the allowed choices for EventType; set EventType to one of these keys.
            get { return this.Wrapper.GetEnumValues("EventType"); }
        }


        /// <summary>event type value.</summary>
        /// <value>The Key given to the value that should be set to.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EventType
        {
            get { return this.Wrapper.GetPropertyValue("EventType"); }
            set
            {
                this.Wrapper.SetPropertyValue("EventType", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Source list of the alarm definition.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string SourceList
        {
            get { return this.Wrapper.GetPropertyValue("SourceList"); }
            set
            {
                this.Wrapper.SetPropertyValue("SourceList", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Available enable rule values.</summary>
        /// <value>A dictionary of the property key and value.</value>
        public Dictionary<string, string> EnableRuleValues
        {
            // Gives the allowed choices for EnableRule; set EnableRule to one of these keys.
            get { return this.Wrapper.GetEnumValues("EnableRule"); }
        }


        /// <summary>enable rule value.</summary>
        /// <value>The Key given to the value that should be set to.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EnableRule
        {
            get { return this.Wrapper.GetPropertyValue("EnableRule"); }
            set
            {
                this.Wrapper.SetPropertyValue("EnableRule", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Time profile of the alarm definition.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TimeProfile
        {
            get { return this.Wrapper.GetPropertyValue("TimeProfile"); }
            set
            {
                this.Wrapper.SetPropertyValue("TimeProfile", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Events that enable the alarm definition.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EnableEventList
        {
            get { return this.Wrapper.GetPropertyValue("EnableEventList"); }
            set
            {
                this.Wrapper.SetPropertyValue("EnableEventList", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Events that disable the alarm definition.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DisableEventList
        {
            get { return this.Wrapper.GetPropertyValue("DisableEventList"); }
            set
            {
                this.Wrapper.SetPropertyValue("DisableEventList", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Management timeout time.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ManagementTimeoutTime
        {
            get { return this.Wrapper.GetPropertyValue("ManagementTimeoutTime"); }
            set
            {
                this.Wrapper.SetPropertyValue("ManagementTimeoutTime", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Events triggered on management timeout.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ManagementTimeoutEventList
        {
            get { return this.Wrapper.GetPropertyValue("ManagementTimeoutEventList"); }
            set
            {
                this.Wrapper.SetPropertyValue("ManagementTimeoutEventList", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Cameras related to the alarm.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string RelatedCameraList
        {
            get { return this.Wrapper.GetPropertyValue("RelatedCameraList"); }
            set
            {
                this.Wrapper.SetPropertyValue("RelatedCameraList", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Available related map values.</summary>
        /// <value>A dictionary of the property key and value.</value>
        public Dictionary<string, string> RelatedMapValues
        {
            // Gives the allowed choices for RelatedMap; set RelatedMap to one of these keys.
            get { return this.Wrapper.GetEnumValues("RelatedMap"); }
        }


        /// <summary>Map related to the alarm.</summary>
        /// <value>The Key given to the value that should be set to.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string RelatedMap
        {
            get { return this.Wrapper.GetPropertyValue("RelatedMap"); }
            set
            {
                this.Wrapper.SetPropertyValue("RelatedMap", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Owner of the alarm.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Owner
        {
            get { return this.Wrapper.GetPropertyValue("Owner"); }
            set
            {
                this.Wrapper.SetPropertyValue("Owner", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Available priority values.</summary>
        /// <value>A dictionary of the property key and value.</value>
        public Dictionary<string, string> PriorityValues
        {
            // Gives the allowed choices for Priority; set Priority to one of these keys.
            get { return this.Wrapper.GetEnumValues("Priority"); }
        }


        /// <summary>priority value.</summary>
        /// <value>The Key given to the value that should be set to.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Priority
        {
            get { return this.Wrapper.GetPropertyValue("Priority"); }
            set
            {
                this.Wrapper.SetPropertyValue("Priority", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Available category values.</summary>
        /// <value>A dictionary of the property key and value.</value>
        public Dictionary<string, string> CategoryValues
        {
            // Gives the allowed choices for Category; set Category to one of these keys.
            get { return this.Wrapper.GetEnumValues("Category"); }
        }


        /// <summary>category value.</summary>
        /// <value>The Key given to the value that should be set to.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Category
        {
            get { return this.Wrapper.GetPropertyValue("Category"); }
            set
            {
                this.Wrapper.SetPropertyValue("Category", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Events triggered by the alarm.</summary>
        /// <value>The property value.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TriggerEventlist
        {
            // The key is spelled "TriggerEventlist" with a lower-case l and must match the server
            // property name exactly.
            get { return this.Wrapper.GetPropertyValue("TriggerEventlist"); }
            set
            {
                this.Wrapper.SetPropertyValue("TriggerEventlist", value);
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>Whether the alarm is closed automatically.</summary>
        /// <value>The property value, false if it can not be parsed.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool AutoClose
        {
            get 
            {
                // The value arrives as a string; null, empty or anything that is not "true" or
                // "false" (in any case) reads as false.
                string str = this.Wrapper.GetPropertyValue("AutoClose");
                bool autoClose = false;
                if (Boolean.TryParse(str, out autoClose))
                    return autoClose;
                else
                    return false; 
            }
        }
    }
}
