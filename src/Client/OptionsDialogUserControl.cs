using System.Windows.Forms;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Standard WindowsUserControl to be used by SetupDialogPlugins to present an GUI to the user.
    /// </summary>
	public class OptionsDialogUserControl : UserControl
    {
        /// <summary>
        /// Called when the dialog is being shown to the user.
        /// </summary>
		public virtual void Init()
        {
        }

        /// <summary>
        /// Called when the dialog closes.
        /// </summary>
		public virtual void Close()
        {
        }
    }
}
