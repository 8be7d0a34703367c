using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Method definition in order to identify where a WorkSpaceToolbarPluginInstance
    /// should be visible/usable. This is for internal VideoOS usage only.
    /// </summary>
    public class WorkSpaceToolbarPlaceDefinition
    {
        /// <summary>
        /// Gets or sets the list of view groups Ids where the toolbar plugin should be visible/usable for.
        /// </summary>
        public List<Guid> WorkSpaceIds
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the list of WorkspaceStates where the toolbar plugin should be visible/usable for. 
        /// </summary>
        public List<WorkSpaceState> WorkSpaceStates
        {
            get; set;
        }
    }

    /// <summary>
    /// Plugin to place custom buttons on the work space toolbar of the Smart Client.
    /// </summary>
    public abstract class WorkSpaceToolbarPlugin : PropertyClass
    {
        /// <summary>
        /// Created once and exposed read-only, so callers can change its lists but cannot replace
        /// the definition object; both lists start out null.
        /// </summary>
        private WorkSpaceToolbarPlaceDefinition _workSpaceToolbarPlaceDefinition = new WorkSpaceToolbarPlaceDefinition();

        /// <summary>
        /// For internal VideoOS use only.
        /// </summary>
        public WorkSpaceToolbarPlaceDefinition WorkSpaceToolbarPlaceDefinition
        {
            get { return _workSpaceToolbarPlaceDefinition; }
        }

        /// <summary>
        /// Id identifying this type of Plugin.
        /// </summary>
        public abstract Guid Id { get; }

        /// <summary>
        /// Name identifying this type of Plugin (display name).
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Load settings in the WorkSpaceToolbarPlaceDefinition from configuration objects.
        /// </summary>
        /// <param name="userPrivate"></param>
        /// <returns></returns>
        public bool LoadProperties(bool userPrivate)
        {
            // Settings are keyed by Id, so Id must stay stable for saved properties to load again.
            System.Xml.XmlNode node = Configuration.Instance.GetOptionsConfiguration(Id, userPrivate);
            if (node != null)
            {
                Deserialize(node);
                // True only when a stored node existed and was deserialized; false leaves the
                // current property values unchanged.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Save settings in the WorkSpaceToolbarPlaceDefinition (classes derived from PropertyClass) to configuration objects.
        /// </summary>
        /// <param name="userPrivate"></param>
        /// <returns></returns>
        public bool SaveProperties(bool userPrivate)
        {
            // Always reports success; errors from serialization or saving propagate as exceptions.
            Configuration.Instance.SaveOptionsConfiguration(Id, userPrivate, SerializeToXmlNode());
            return true;
        }

        /// <summary>
        /// Called once when the client starts. Do not use any ImageServer or network resources here.
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// Called once when the client exits.
        /// </summary>
        public abstract void Close();


        /// <summary>
        /// Generate a WorkSpaceToolbarPluginInstance to be added to workspace toolbar.
        /// </summary>
        /// <returns>A class derived from WorkSpaceToolbarPluginInstance with instance information.</returns>
        public abstract WorkSpaceToolbarPluginInstance GenerateWorkSpaceToolbarPluginInstance();

    }

    /// <summary>
    /// Method definition in order to identify where a ViewItemToolbarPluginInstance
    /// should be visible/usable. This is for internal VideoOS usage only.
    /// </summary>
    public class ViewItemToolbarPlaceDefinition
    {
        /// <summary>
        /// Gets or sets the list of view item Ids where the toolbar plugin should be visible/usable for.
        /// </summary>
        public List<Guid> ViewItemIds
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the list of view group Ids where the toolbar plugin should be visible/usable for.
        /// </summary>
        public List<Guid> WorkSpaceIds
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the list of workspace states where the toolbar plugin should be visible/usable for.
        /// </summary>
        public List<WorkSpaceState> WorkSpaceStates
        {
            get;
            set;
        }
    }
}
