using System;
using System.Collections.Generic;
using VideoOS.Platform.Admin;
using System.Xml;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Base class for all items that should have a <see cref="VideoOS.Platform.Client.PropertiesTab"/>, where they can show their configuration.
    /// </summary>
    public abstract class ConfigurationItemBase : PropertyClass
    {
        /// <summary>
        /// Holds a unique id defined by the plugin registering this view group.
        /// </summary>
        protected Guid _Id;
        /// <summary>
        /// Event that is raised when a control is part of a PropertyGrid.
        /// </summary>
        public event EventHandler PropertyChangedEvent;

        internal override bool Update(XmlNode xmlNode, List<Guid> idUpdateForChanges, bool force)
        {
            bool hadChanges = false;
            // Only delegates to the base class; it exists so the override can stay internal in
            // this type.
            hadChanges = base.Update(xmlNode, idUpdateForChanges, force);
            return hadChanges;
        }

        /// <summary>
        /// Handles saving of the <see cref="Item"/> when a controls value is changed,
        /// if the control is part of the PropertyGrid.
        /// </summary>
        protected virtual void SaveProperties()
        {
            // The event is read once, and that value is both tested and invoked; a subscriber
            // removed between the two steps would still be called.
            if (PropertyChangedEvent != null)
                PropertyChangedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Gets the id of the associated configuration item
        /// </summary>
        public Guid Id
        {
            get { return _Id; }
            // The setter is internal, so outside this assembly the id is fixed by the platform.
            internal set { _Id = value; }
        }

        /// <summary>
        /// Returns the type reference. Used for internal purpose.
        /// </summary>
        public virtual string SerializeTypeString
        {
            // Gives "Namespace.Type, AssemblyName" without version or key, which Type.GetType can
            // resolve when that assembly is loadable by its simple name.
            get { return GetType().FullName + ", " + GetType().Assembly.GetName().Name; }
        }
    }
}
