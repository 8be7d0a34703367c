using System;
using System.Windows;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// This is the BaseClass for UserControl defining a View Item.
    /// Views may be filled with ViewItems.
    /// The ViewItems are instantiated through the Item Plugin interface defined in
    /// the Plugin class PluginDefinition.GenerateViewItemPlugin().<see cref="ItemPlugin.GenerateViewItemPlugin()"/>
    /// </summary>
    internal partial class ViewItemWpfUserControlWinFormsWrapper : ViewItemUserControl
    {
        private ViewItemWpfUserControl _wpfControl;

        public ViewItemWpfUserControlWinFormsWrapper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This will be called directly after this object has been instantiated.
        /// </summary>
        public override void Init()
        {
            if (_wpfControl != null)
                _wpfControl.Init();
            base.Init();
        }

        /// <summary>
        /// This will be called when this object is being closed.
        /// </summary>
        public override void Close()
        {
            // The WPF child is detached from the ElementHost before the host is disposed.
            _childHost.Child = null;
            _childHost.Dispose();

            if (_wpfControl != null)
            {
                // Handlers are removed before the child's Close, so events raised during closing
                // are not forwarded.
                UnsubscribeChildEvents();
                _wpfControl.Close();
                // After this every null check in the wrapper falls back to the base state.
                _wpfControl = null;
            }
            base.Close();
        }

        /// <summary>
        /// Print this window
        /// </summary>
        public override void Print()
        {
            // With no WPF child nothing is printed. The WPF control prints itself using its own
            // Name.
            if (_wpfControl != null)
                _wpfControl.Print();
        }

        /// <summary>
        /// Print this window.
        /// </summary>
        /// <param name="name">The name corrosponding to the header used for printing.</param>
        /// <param name="information">The information used for for printing.</param>
        public override void Print(string name, string information)
        {
            // Only this overload and Print() are forwarded. The three-argument Print is not
            // overridden and prints the wrapper through the WinForms DrawToBitmap.
            if (_wpfControl != null)
                _wpfControl.Print(name, information);
        }

        /// <summary>
        /// WpfControl
        /// </summary>
        public ViewItemWpfUserControl WpfControl
        {
            set
            {
                // The previous child is unhooked first so it no longer raises events through this
                // wrapper.
                UnsubscribeChildEvents();
                _wpfControl = value;
                // A null value clears the hosted child; SubscribeChildEvents then does nothing.
                _childHost.Child = value;
                SubscribeChildEvents();
            }
        }

        /// <summary>
        /// Return the hidden state of this item.
        /// </summary>
        public override bool Hidden
        {
            get
            {
                // While a WPF child is set, its state is used and the base fields are ignored.
                if (_wpfControl != null)
                    return _wpfControl.Hidden;
                return base.Hidden;
            }
            set
            {
                // The value goes either to the child or to the base field, never to both.
                if (_wpfControl != null)
                    _wpfControl.Hidden = value;
                else
                    base.Hidden = value;
            }
        }

        /// <summary>
        /// Return True if this window can be maximized
        /// </summary>
        public override bool Maximizable
        {
            get
            {
                if (_wpfControl != null)
                    return _wpfControl.Maximizable;
                return base.Maximizable;
            }
        }

        /// <summary>
        /// Return the maximized state of this item.
        /// </summary>
        public override bool Maximized
        {
            get
            {
                if (_wpfControl != null)
                    return _wpfControl.Maximized;
                return base.Maximized;
            }
            set
            {
                if (_wpfControl != null)
                    _wpfControl.Maximized = value;
                else
                    base.Maximized = value;
            }
        }

        /// <summary>
        /// Return True if this window is selectable (if the user can select it as an item to view)
        /// </summary>
        public override bool Selectable
        {
            get
            {
                if (_wpfControl != null)
                    return _wpfControl.Selectable;
                return base.Selectable;
            }
        }

        /// <summary>
        /// Return the selected/active state of this item.
        /// </summary>
        public override bool Selected
        {
            get
            {
                if (_wpfControl != null)
                    return _wpfControl.Selected;
                return base.Selected;
            }
            set
            {
                if (_wpfControl != null)
                    _wpfControl.Selected = value;
                else
                    base.Selected = value;
            }
        }

        /// <summary>
        /// Return True if this window can have a toolbar
        /// </summary>
        public override bool ShowToolbar
        {
            get
            {
                if (_wpfControl != null)
                    return _wpfControl.ShowToolbar;
                return base.ShowToolbar;
            }
        }

        /// <summary>
        /// The subscribe and unsubscribe lists must stay identical, or a replaced child keeps
        /// forwarding through this wrapper.
        /// </summary>
        private void SubscribeChildEvents()
        {
            if (_wpfControl != null)
            {
                _wpfControl.SelectRequestEvent += _wpfControl_SelectRequestEvent;
                _wpfControl.DeselectRequestEvent += _wpfControl_DeselectRequestEvent;
                _wpfControl.MaximizeRequestEvent += _wpfControl_MaximizeRequestEvent;
                _wpfControl.RestoreRequestEvent += _wpfControl_RestoreRequestEvent;
                _wpfControl.ClickEvent += _wpfControl_ClickEvent;
                _wpfControl.DoubleClickEvent += _wpfControl_DoubleClickEvent;
            }
        }

        private void UnsubscribeChildEvents()
        {
            if (_wpfControl != null)
            {
                _wpfControl.SelectRequestEvent -= _wpfControl_SelectRequestEvent;
                _wpfControl.DeselectRequestEvent -= _wpfControl_DeselectRequestEvent;
                _wpfControl.MaximizeRequestEvent -= _wpfControl_MaximizeRequestEvent;
                _wpfControl.RestoreRequestEvent -= _wpfControl_RestoreRequestEvent;
                _wpfControl.ClickEvent -= _wpfControl_ClickEvent;
                _wpfControl.DoubleClickEvent -= _wpfControl_DoubleClickEvent;
            }
        }

        /// <summary>
        /// Each handler below re-raises the child's event with the wrapper as sender.
        /// </summary>
        private void _wpfControl_DoubleClickEvent(object sender, EventArgs e)
        {
            FireDoubleClickEvent();
        }

        private void _wpfControl_ClickEvent(object sender, EventArgs e)
        {
            FireClickEvent();
        }

        private void _wpfControl_RestoreRequestEvent(object sender, EventArgs e)
        {
            FireRestoreRequestEvent();
        }

        private void _wpfControl_MaximizeRequestEvent(object sender, EventArgs e)
        {
            FireMaximizeRequestEvent();
        }

        private void _wpfControl_DeselectRequestEvent(object sender, EventArgs e)
        {
            FireDeselectRequestEvent();
        }

        private void _wpfControl_SelectRequestEvent(object sender, EventArgs e)
        {
            FireSelectRequestEvent();
        }

        private void ViewItemWpfUserControlWinFormsWrapper_Load(object sender, EventArgs e)
        {
            // The wrapper's WindowInformation is copied only when the child has none. A child set
            // after Load does not receive it here.
            if (_wpfControl != null && _wpfControl.WindowInformation == null)
                _wpfControl.WindowInformation = WindowInformation;
        }
    }
}
