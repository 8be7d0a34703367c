using System.Drawing;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Class for configuring the context menu item on the Map Control.
    /// </summary>
    public class MapAlarmContextMenu
    {
        /// <summary>
        /// Context menu item shown on the map; Enabled defaults to true, while IsChecked and
        /// IsCheckable default to false.
        /// </summary>
        private Icon _icon;
        private bool _isChecked;
        private bool _isCheckable;
        /// <summary>
        /// True by default, so a newly built menu item is usable until Enabled is set to false.
        /// </summary>
        private bool _enabled = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="displayName">Display name for the context menu item.</param>
        /// <param name="command">The command that will need to be executed by the Alarm Manager plugin when the context menu item is clicked on the Map Control.</param>
        /// <param name="icon">Icon for the context menu item.</param>
        public MapAlarmContextMenu(string displayName, string command, Icon icon)
        {
            // Nothing is validated, so a null display name, command or icon is stored as given.
            _icon = icon;
            DisplayName = displayName;
            Command = command;
        }

        /// <summary>
        /// Gets or sets the icon for the context menu item.
        /// </summary>
        public virtual Icon Icon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
            }
        }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        public string Command
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the menu item is enabled in the context menu.
        /// </summary>
        public virtual bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the menu item is initially checked.
        /// </summary>
        public virtual bool IsChecked 
        { 
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the menu item is checkable.
        /// </summary>
        public virtual bool IsCheckable 
        {
            get
            {
                return _isCheckable;
            }
            set
            {
               _isCheckable = value;
            }
        }
    }
}
