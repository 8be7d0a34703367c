using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// This is the BaseClass for UserControl defining a View Item for a wpf user control.
    /// Views may be filled with ViewItems where WpfUserControls are possible members.
    /// The ViewItems are instantiated through the Item Plugin interface defined in
    /// the Plugin class GeneratePlugin().<see cref="ItemPlugin.GenerateViewItemPlugin()"/>
    /// </summary>
    public class ViewItemWpfUserControl : UserControl
    {
        /// <summary>
        /// Triggers by the event <see cref="SelectRequestEvent"/> of this object.
        /// </summary>
        public event EventHandler SelectRequestEvent;

        /// <summary>
        /// Triggers the select request event.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
            Justification = "It is for triggering the event")]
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
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
            Justification = "It is for triggering the event")]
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
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
            Justification = "It is for triggering the event")]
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
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
            Justification = "It is for triggering the event")]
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
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
            Justification = "It is for triggering the event")]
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
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
            Justification = "It is for triggering the event")]
        protected virtual void FireDoubleClickEvent()
        {
            if (DoubleClickEvent != null)
                DoubleClickEvent(this, new EventArgs());
        }

        /// <summary>
        /// Return the selected/active state of this item.
        /// </summary>
        public virtual bool Selected { get; set; }

        /// <summary>
        /// Return the maximized state of this item.
        /// </summary>
        public virtual bool Maximized { get; set; }

        /// <summary>
        /// Return the hidden state of this item.
        /// </summary>
        public virtual bool Hidden { get; set; }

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
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Maximizable",
            Justification = "To stay aligned with ViewItemUserControl")]
        public virtual bool Maximizable
        {
            get { return true; }
        }

        /// <summary>
        /// Return True if this window can have a toolbar
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Toolbar",
            Justification = "To stay aligned with ViewItemUserControl")]
        public virtual bool ShowToolbar
        {
            get { return true; }
        }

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
                // Height is a double. When it is unset (NaN), every comparison is false and the
                // full height of 23 is returned.
                if (Height < 350) return 13;
                return 23;
            }
        }

        /// <summary>
        /// Calculates the header font size depending on the size of the window.
        /// return the calculcated header font size.
        /// </summary>
        public virtual double CalculateHeaderFontSize
        {
            get
            {
                // With a NaN Height this also falls through and returns 16.
                if (Height < 350) return 10;
                return 16;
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
            // Bounds cover this control and all its descendants in device-independent units, and
            // the casts below drop any fraction. For example, 300.7 x 200.4 gives a 300 x 200
            // bitmap.
            Rect bounds = VisualTreeHelper.GetDescendantBounds(this);
            // At 96 DPI one device-independent unit maps to one pixel, so the bitmap size equals
            // the truncated bounds.
            RenderTargetBitmap rtb = new RenderTargetBitmap((int) bounds.Width,
                (int) bounds.Height, 96, 96, PixelFormats.Pbgra32);
            // needed otherwise the image output is black
            DrawingVisual dv = new DrawingVisual();
            // The control is painted through a VisualBrush into a rectangle anchored at the
            // origin. This way the snapshot starts at (0,0) even when the descendant bounds have
            // an offset.
            using (DrawingContext ctx = dv.RenderOpen())
            {
                VisualBrush vb = new VisualBrush(this);
                ctx.DrawRectangle(vb, null, new Rect(new System.Windows.Point(), bounds.Size));
            }
            // Render only after the DrawingContext is closed by the using block; a still-open
            // context has not committed its drawing.
            rtb.Render(dv);

            // Encode the bitmap using the BMP encoder
            using (MemoryStream ms = new MemoryStream())
            {
                // The WPF bitmap is turned into BMP bytes so it can be rebuilt as a
                // System.Drawing.Bitmap, which is the type ClientControl.Print takes.
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(rtb));
                encoder.Save(ms);
                // The Bitmap is built from the stream, so printing must finish inside this using
                // block while the stream is still open.
                ClientControl.Instance.Print(new System.Drawing.Bitmap(ms), name, information, cameraName);
            }
        }

        /// <summary>
        /// Print this window
        /// </summary>
        public virtual void Print(string name, string information)
        {
            // An empty camera name is passed on, not null.
            Print(name, information, "");
        }

        /// <summary>
        /// Print this window
        /// </summary>
        public virtual void Print()
        {
            // The control's own Name is used as the print header.
            Print(this.Name, "");
        }
    }
}
