using System.Windows.Forms;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Base class for user controls displayed in the Options dialog.
    /// </summary>
    public class ToolsOptionsDialogUserControl : UserControl
    {
        /// <summary>
        /// Initialize the user control.
        /// All interaction with the managment server should be done here, as SaveChanges
        /// can be called directly after message loop has started.
        /// <para>Will be called every time the Options dialog is opened.</para>
        /// </summary>
        public virtual void Init()
        {
        }


        /// <summary>
        /// Close the user control.
        /// </summary>
        public virtual void Close()
        {
        }


    }
}
