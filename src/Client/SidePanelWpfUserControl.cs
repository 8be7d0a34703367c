using System.Windows.Controls;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The WPF user control base class for side panel plugins.
    /// </summary>
    /// <remarks>
    /// <para>This contains empty implementations of the Init and Close methods,
    /// which can be overwritten in the plugin class.</para>
    /// </remarks>
    public class SidePanelWpfUserControl : UserControl
    {
        /// <summary>
        /// Called after the user control is created.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Called right before the user control is destroyed.
        /// </summary>
        public virtual void Close()
        {
        }
    }

    internal partial class SidePanelUserControlWpfWrapper : SidePanelWpfUserControl
    {
        private SidePanelUserControl _winFormsControl;

        public SidePanelUserControlWpfWrapper()
        {
            InitializeComponent();
        }

        public SidePanelUserControl WinFormsControl
        {
            set
            {
                _winFormsControl = value;

                // Unlike the properties wrapper, the WinForms control is not docked to fill; it
                // keeps its own size, and the host height matches it.
                _childHost.Height = _winFormsControl.Height;

                _childHost.Child = value;
            }
        }

        public override void Init()
        {
            if (_winFormsControl != null)
                _winFormsControl.Init();

            base.Init();
        }

        public override void Close()
        {
            // Detach before disposing the host, then close and dispose the hosted control
            // ourselves. This order avoids a double dispose.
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

    /// <summary>
    /// The winforms user control base class for side panel plugins.
    /// </summary>
    public class SidePanelUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Called after the user control is created.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Called right before the user control is destroyed.
        /// </summary>
        public virtual void Close()
        {
        }
    }
}
