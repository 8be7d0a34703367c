using System.Linq;
using System.Windows.Controls;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// (For setup mode only) The user control that the plugin should return from GeneratePropertiesUserControl method when the component
    /// is a Standard plugin panel plugin and the WPF option is checked in plugin definition.
    /// </summary>
    /// <remarks>
    /// <para>The WPF user control that the plugin returns for user input when the WPF option is checked, will automatically get
    /// this type as its base class instead of just UserControl. This contains empty implementations of the Init and Close methods,
    /// which can be overwritten in the plugin customer class.</para>
    /// <para>Plugins can add an element to the Controls collection in the constructor and a TabControl.TabItem element when their
    /// user interface for configuration is inside the Content property of the TabItem element.</para>
    /// </remarks>
    public class PropertiesWpfUserControl : UserControl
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
    }

    internal partial class PropertiesUserControlWpfWrapper : PropertiesWpfUserControl
    {
        private PropertiesUserControl _winFormsControl;

        public PropertiesUserControlWpfWrapper()
        {
            // InitializeComponent creates _childHost from the XAML, so it must run before
            // WinFormsControl is set.
            InitializeComponent();
        }

        /// <summary>
        /// Set-only and meant to be assigned once. The host height is taken from the WinForms
        /// control before it is docked to fill, so the hosted panel keeps its designed height
        /// inside the scrollable host.
        /// </summary>
        public PropertiesUserControl WinFormsControl
        {
            set
            {
                _winFormsControl = value;

                _childHost.Height = _winFormsControl.Height;
                _winFormsControl.Dock = System.Windows.Forms.DockStyle.Fill;

                _childHost.Child = value;
            }
        }

        public override void Init()
        {
            // Init may run before any control is assigned; then only the base class runs.
            if (_winFormsControl != null)
                _winFormsControl.Init();

            base.Init();
        }

        public override void Close()
        {
            // The child is detached from the host before the host is disposed, so that disposing
            // the host does not also dispose the control; the control is then closed and disposed
            // here. After Close, the wrapper cannot be used again.
            _childHost.Child = null;
            _childHost.Dispose();

            if (_winFormsControl != null)
            {
                _winFormsControl.Close();
                _winFormsControl.Dispose();
                _winFormsControl = null;
            }

            base.Close();
        }
    }
}
