using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// This is the BaseClass for UserControl defining a View Item.
    /// Views may be filled with ViewItems.
    /// The ViewItems are instantiated through the Item Plugin interface defined in
    /// the Plugin class PluginDefinition.GenerateViewItemPlugin().<see cref="ItemPlugin.GenerateViewItemPlugin()"/>
    /// </summary>
    public class ViewItemUserControl : UserControl
    {
        /// <summary>
        /// Triggers by the event <see cref="SelectRequestEvent"/> of this object.
        /// </summary>
        public event EventHandler SelectRequestEvent;

        /// <summary>
        /// Triggers the select request event.
        /// </summary>
        protected virtual void FireSelectRequestEvent()
        {
            if (SelectRequestEvent != null)
                SelectRequestEvent(this, new EventArgs());
        }

        /// <summary>
        /// Triggers by the event <see cref="DeselectRequestEvent"/> of this object.
        /// </summary>
        public event EventHandler DeselectRequestEvent;

        /// <summary>
        /// Triggers the deselect request event.
        /// </summary>
        protected virtual void FireDeselectRequestEvent()
        {
            if (DeselectRequestEvent != null)
                DeselectRequestEvent(this, new EventArgs());
        }

        /// <summary>
        /// Triggers by the event <see cref="MaximizeRequestEvent"/> of this object.
        /// </summary>
        public event EventHandler MaximizeRequestEvent;

        /// <summary>
        /// Triggers the maximize request event.
        /// </summary>
        protected virtual void FireMaximizeRequestEvent()
        {
            if (MaximizeRequestEvent != null)
                MaximizeRequestEvent(this, new EventArgs());
        }

        /// <summary>
        /// Triggers by the event <see cref="RestoreRequestEvent"/> of this object.
        /// </summary>
        public event EventHandler RestoreRequestEvent;

        /// <summary>
        /// Triggers the restore request event.
        /// </summary>
        protected virtual void FireRestoreRequestEvent()
        {
            if (RestoreRequestEvent != null)
                RestoreRequestEvent(this, new EventArgs());
        }

        /// <summary>
        /// Triggers by the event <see cref="ClickEvent"/> of this object.
        /// </summary>
        public event EventHandler ClickEvent;

        /// <summary>
        /// Triggers the click event.
        /// </summary>
        protected virtual void FireClickEvent()
        {
            if (ClickEvent != null)
                ClickEvent(this, new EventArgs());
        }

        /// <summary>
        /// Triggers by the event <see cref="DoubleClickEvent"/> of this object.
        /// </summary>
        public event EventHandler DoubleClickEvent;

        /// <summary>
        /// Triggers the double click event
        /// </summary>
        protected virtual void FireDoubleClickEvent()
        {
            if (DoubleClickEvent != null)
                DoubleClickEvent(this, new EventArgs());
        }

        /// <summary>
        /// The selected state of this item.
        /// </summary>
        protected bool _selected;

        /// <summary>
        /// Return the selected/active state of this item.
        /// </summary>
        public virtual bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// The maximized state of this item.
        /// </summary>
        protected bool _maximized;

        /// <summary>
        /// Return the maximized state of this item.
        /// </summary>
        public virtual bool Maximized
        {
            get { return _maximized; }
            set { _maximized = value; }
        }

        /// <summary>
        /// The hidden state of this item.
        /// </summary>
        protected bool _hidden;

        /// <summary>
        /// Return the hidden state of this item.
        /// </summary>
        public virtual bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; }
        }

        /// <summary>
        /// Return True if this window is selectable (if the user can select it as an item to view)
        /// </summary>
        public virtual bool Selectable
        {
            get { return true; }
        }

        /// <summary>
        /// Return True if this window can be maximized
        /// </summary>
        public virtual bool Maximizable
        {
            get { return true; }
        }

        /// <summary>
        /// Return True if this window can have a toolbar
        /// </summary>
        public virtual bool ShowToolbar
        {
            get { return true; }
        }

        /// <summary>
        /// Header font size is the control height divided by this factor before clamping. For
        /// example, a height of 350 gives 100.
        /// </summary>
        private float FontDivFactor = 3.5F;

        /// <summary>
        /// Calculates the header height depending on the size of the window.
        /// return the calculcated header height.
        /// </summary>
        public virtual int CalculateHeaderHeight
        {
            get
            {
                //Look at the window height
                if (Height < 20) return 0;
                // Height is an int, so the division is done in float. A height of 100 gives about
                // 28.6, which is raised to 68; a height of 700 gives 200, which is capped at 120.
                float FontSize = Height / FontDivFactor;
                // The clamp keeps the font between 68 and 120 whatever the height, once the height
                // is 20 or more.
                if (FontSize < 68) FontSize = 68;
                if (FontSize > 120) FontSize = 120;
                Font f = new Font(Font.FontFamily, FontSize);
                // Integer division: the header is one tenth of the clamped font's line height plus
                // 2 pixels.
                return f.Height / 10 + 2;
            }
        }

        /// <summary>
        /// Calculates the header font depending on the size of the window.
        /// return the calculcated header font.
        /// </summary>
        public virtual Font CalculateHeaderFont
        {
            get
            {
                // Below a height of 20 the control's own Font is returned, not a new Font
                // instance.
                if (Height < 20) return Font;

                // This uses the same factor and clamp as CalculateHeaderHeight, so the font and
                // the header height stay in step.
                float FontSize = Height / FontDivFactor;

                if (FontSize < 68) FontSize = 68;
                if (FontSize > 120) FontSize = 120;
                return new Font(Font.FontFamily, FontSize);
            }
        }

        /// <summary>
        /// This will be called directly after this object has been instantiated.
        /// The default implementation of this method does nothing.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// This will be called when this object is being closed.
        /// The default implementation of this method does nothing.
        /// </summary>
        public virtual void Close()
        {
        }

        /// <summary>
        /// Gets or sets the WindowInformation.
        /// This property is needed for some operations. Do not change the value.
        /// </summary>
        public WindowInformation WindowInformation { get; set; }

        /// <summary>
        /// Print this window.
        /// </summary>
        /// <param name="name">The name corrosponding to the header used for printing.</param>
        /// <param name="information">The information used for for printing.</param>
        /// <param name="cameraName">The cameraName used for for printing.</param>
        public virtual void Print(string name, string information, string cameraName)
        {
            // The snapshot is the control's current client size. The bitmap is disposed once Print
            // returns.
            using (Bitmap bitmap = new Bitmap(Width, Height))
            {
                // DrawToBitmap paints the control and its children into the bitmap at the origin.
                DrawToBitmap(bitmap, new Rectangle(0, 0, Width, Height));
                ClientControl.Instance.Print(bitmap, name, information, cameraName);
            }
        }

        /// <summary>
        /// Print this window
        /// </summary>
        public virtual void Print(string name, string information)
        {
            Print(name, information, "");
        }

        /// <summary>
        /// Print this window
        /// </summary>
        public virtual void Print()
        {
            Print(this.Name, "");
        }
    }
}
