using System.Windows.Forms;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Base class for user controls displaying item node properties in the Properties panel of the Management Client.
    /// </summary>
    public class ItemNodeUserControl : UserControl
    {
        /// <summary>
        /// Will be called as the selected item changes.
        /// </summary>
        /// <param name="item">Item to be displayed, null means to clear.</param>
        public virtual void Init(Item item)
        {
        }

        /// <summary>
        /// Will be called before the control is destroyed (and thus should also be unsubscribed from the Node if any subscription was done in Init).
        /// </summary>
        public virtual void Close()
        {
        }
    }
}
