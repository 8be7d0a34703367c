using System;
using System.Windows.Forms;

// Platform namespace is a subset of MIP functionality that should work for any VMS configuration

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Just a placeholder in case future versions of MIP will add more functionality
    /// </summary>
    public class TabUserControl : UserControl
    {
        /// <summary>
        /// Called after plugin has been added into container and the containers Init() has been called.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Called before the plugin gets removed from the panel.
        /// </summary>
        public virtual void Close()
        {
        }

        /// <summary>
        /// Occurs when any changes are done in a user control that needs a call to Save
        /// </summary>
        public event EventHandler ConfigurationChangedByUser;

        /// <summary>
        /// Used to trigger the ConfigurationChangedByUser event in cases where it may not already been called.
        /// </summary>
        public void FireConfigurationChanged()
        {
            // Reading the delegate into a local before the null check would avoid a race if
            // handlers are removed on another thread; as written, the check and invoke read the
            // field twice.
            if (ConfigurationChangedByUser != null)
                ConfigurationChangedByUser(this, new EventArgs());
        }

        /// <summary>
        /// Tells the UserControl to perform save action
        /// </summary>
        /// <returns>true if save was successful</returns>
        public virtual bool ValidateAndSave()
        {
            // The base class has nothing to save, so it always reports success.
            return true;
        }
    }
}
