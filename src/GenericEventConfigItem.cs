using System;
using System.Collections.Generic;
using V = VideoOS.Platform;

namespace VideoOS.Platform
{
    /// <summary>
    /// Generic base class for Custom Event and Analytics Event
    /// </summary>
    public class GenericEventConfigItem : ConfigItem
    {
        /// <summary>
        /// Generator ID for Generic events
        /// </summary>
        protected const string GENERIC_GENERATOR_ID = "D1AF534B-1048-4D15-BC4D-A88AF82E8D5B";
        /// <summary>
        /// Event shadow ID in properties
        /// </summary>
        protected const string SHADOW_ID = "ShadowId";
        private Guid _userdefinedEventId = Guid.Empty;

        /// <summary>
        /// Standard constructor for Generic Event Configuration item
        /// </summary>
        /// <param name="fqid">FQID of item</param>
        /// <param name="name">Name (display name) of item</param>
        protected GenericEventConfigItem(FQID fqid, string name) : base(fqid, name) { }
        /// <summary>
        /// Constructor for Generic Event Configuration item based on a VideoOS Item
        /// </summary>
        /// <param name="item"></param>
        protected GenericEventConfigItem(Item item) : base(item.FQID, item.Name) {
            foreach (KeyValuePair<string,string> keyValuePair in item.Properties)
                Properties.Add(keyValuePair.Key, keyValuePair.Value);
        }

        /// <summary>
        /// Remove link to Shadow event (but retain knowledge about what to look for based on history in Management Server)
        /// </summary>
        public virtual void RemoveShadowEvent()
        {
            ShadowId = Guid.Empty;
        }
        /// <summary>
        /// Rename event
        /// </summary>
        /// <param name="newName">New name</param>
        /// <returns>True if ok</returns>
        public virtual bool Rename(string newName)
        {
            return true;
        }
        /// <summary>
        /// Used by the plugin manager to create a shadow event
        /// </summary>
        /// <returns>True if changes are actually made</returns>
        public virtual bool Create()
        {
            if (!Properties.ContainsKey(SHADOW_ID) && ShadowId != Guid.Empty)
            {
                Properties.Add(SHADOW_ID, _userdefinedEventId.ToString());
                return true;
            }
            return false;
        }


        /// <summary>
        /// Id for the linked shadow event
        /// </summary>
        public Guid ShadowId
        {
            get { return _userdefinedEventId; }
            protected set
            {
                _userdefinedEventId = value;
            }
        }
    }
}
