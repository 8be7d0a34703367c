using System;
using System.Drawing;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// ContextMenuItem allows for creating context menu items for nodes of the
    /// Basic Management Client. The clickable text is defined by the DisplayName.
    /// When clicked, the OnClick event is triggered.
    /// </summary>
    public class ContextMenuItem
    {
        /// <summary>
        /// Determines whether the context menu item is valid for the selected node.
        /// </summary>
        public virtual bool IsContextMenuValid()
        {
            // By default the item is shown for every node; override this to hide it on nodes where
            // it does not apply.
            return true;
        }
        /// <summary>
        /// Visible, not NULL, text
        /// </summary>
        public virtual string DisplayName { get; set; }

        /// <summary>
        /// Visible, not NULL, icon
        /// </summary>
        public virtual Image Icon { get; set; }

        /// <summary>
        /// OnClickEvent event is triggered when the context menu item
        /// is selected.
        /// </summary>
        public event EventHandler OnClickEvent;

        /// <summary>
        /// Triggers the OnClickEvent, which indicates the selected item
        /// is clicked.
        /// </summary>
        public void FireOnClickEvent()
        {
            // Clicks with no subscribers are ignored.
            OnClickEvent?.Invoke(this, new EventArgs());
        }
    }
}
