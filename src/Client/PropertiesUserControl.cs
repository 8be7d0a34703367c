using System.Windows.Forms;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// (For setup mode only) The user control that the plugin should return from GeneratePropertiesUserControl method,
    /// when the component is a Standard plugin panel plugin.
    /// </summary>
    /// <remarks>
    /// <para>Plugins can add an element to the Controls collection in the constructor and a TabControl.TabItem element when their
    /// user interface for configuration is inside the Content property of the TabItem element.</para>
    /// </remarks>
    public class PropertiesUserControl : UserControl
    {
        /// <summary>
        /// Called after the user control is created in configuration mode.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Called right before the user control is destroyed in configuration mode.
        /// </summary>
        public virtual void Close()
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout for the base control, 267 by 71 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PropertiesUserControl
            // 
            this.Name = "PropertiesUserControl";
            this.Size = new System.Drawing.Size(267, 71);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
